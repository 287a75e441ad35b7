/*
 * Drives a RecyclerView of feeding-log entries (tFeedLog), giving each position an item row, a
 * header row or a load-more footer row. OnCreateViewHolder inflates the layout for the type
 * GetItemViewType reports. OnBindViewHolder then fills that holder from the mData entry at the
 * same index. The footer is itself an entry of mData: its _tokenid carries the footer text and its
 * _id sets visibility and whether it can be tapped. Taps go from holder click handlers through
 * OnClick and OnFootLoadMoreclik to the ItemClick and footClick events, carrying the holder's
 * layout position.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SylaDor.WCF.Fox;
using Nethereum.Util;
using Nethereum.Web3;

namespace SylaDor.actJava.adapter
{
    public class FoxFeedAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Stored by reference from the constructor, so ItemCount and every bind read the caller's
        /// list directly; the caller changes it and must notify the adapter afterwards.
        /// </summary>
        List<tFeedLog> mData;
        Context mContext;
        public event EventHandler<int> ItemClick;
        public event EventHandler<int> footClick;
        /// <summary>
        /// View-type codes returned by GetItemViewType and matched again in OnCreateViewHolder, so
        /// the two must stay in step and the values distinct.
        /// </summary>
        const int VIEW_ITEM = 0;
        const int VIEW_HEADER = 1;
        const int VIEW_FOOTER = 2;

        public FoxFeedAdapter(List<tFeedLog> data, Context context)
        {
            this.mData = data;
            this.mContext = context;
        }

        public override int ItemCount
        {
            get
            {
                return mData.Count;
            }

        }

        /// <summary>
        /// Ids are plain positions, so a row's id changes whenever entries are inserted or removed
        /// ahead of it.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// The header test reads only the first entry's _tokenid against the sentinel "-99".
        /// Otherwise the last index is the footer: with 6 entries, position 5 is the footer and 0
        /// to 4 are items.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if ((mData.Count > 0) && (mData[0]._tokenid == "-99"))
                return VIEW_HEADER;

            else if (position == ItemCount - 1)
                return VIEW_FOOTER;

            return VIEW_ITEM;
        }

        /// <summary>
        /// Branches on the holder's runtime type rather than on the view type; each branch reads
        /// the mData entry at the same position.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (holder is FoxFeedHolder)
            {
                FoxFeedHolder h = holder as FoxFeedHolder;

                h.fox_vagrancy_time.Text = mData[position]._addtime.ToString("yyyy-MM-dd HH:mm:ss");
                try
                {
                    // _eth is a decimal integer string in wei. BigInteger.Parse reads it and
                    // Web3.Convert.FromWei scales it down by 10^18, so "2500000000000000000" shows
                    // as 2.5000 inside the fixed message. A null or unparsable value throws, the
                    // catch ignores it, and the content text is left unchanged.
                    h.fox_vagrancy_content.Text = "喂食了" + Web3.Convert.FromWei(System.Numerics.BigInteger.Parse(mData[position]._eth)).ToString("0.0000") + "eth,魅力增加了";
                }
                catch (Exception)
                {

                }
                // The gift label is hidden for every feed row; the open button is not touched in
                // this list.
                h.fox_vagrancy_gift.Visibility = ViewStates.Gone;
            }
            else if (holder is FoxFeedHeadHolder)
            {
                FoxFeedHeadHolder h = holder as FoxFeedHeadHolder;

            }
            else if (holder is FoxFeedFootViewHolder)
            {
                FoxFeedFootViewHolder h = holder as FoxFeedFootViewHolder;
                // The footer text comes from the footer entry's _tokenid, not from a resource.
                h.footer_text_view.Text = mData[position]._tokenid;
                // _id sets the footer state. 1 shows the text and keeps the footer tappable; 2 and
                // 3 show it but disable taps. 4 hides the text without changing Enabled, and any
                // other value leaves the view as it was.
                switch (mData[position]._id)
                {
                    case 1:
                        h.footer_text_view.Visibility = ViewStates.Visible;
                        h.foot_container.Enabled = true;
                        h.footer_text_view.Visibility = ViewStates.Visible;
                        break;
                    case 2:
                        h.footer_text_view.Visibility = ViewStates.Visible;
                        h.foot_container.Enabled = false;
                        h.footer_text_view.Visibility = ViewStates.Visible;
                        break;
                    case 3:
                        h.footer_text_view.Visibility = ViewStates.Visible;
                        h.foot_container.Enabled = false;
                        h.footer_text_view.Visibility = ViewStates.Visible;
                        break;
                    case 4:
                        h.footer_text_view.Visibility = ViewStates.Gone;
                        break;
                    default:
                        break;
                }

            }
        }

        /// <summary>
        /// Returns null for any viewType other than the three constants, which are the only values
        /// GetItemViewType produces.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == VIEW_ITEM)
            {
                View view = LayoutInflater.From(mContext).Inflate(Resource.Layout.item_fox_vagrancy, parent, false);
                return new FoxFeedHolder(view, OnClick);
            }
            else if (viewType == VIEW_HEADER)
            {
                View view = LayoutInflater.From(mContext).Inflate(Resource.Layout.item_fox_list_head, parent, false);
                return new FoxFeedHeadHolder(view);
            }
            else if (viewType == VIEW_FOOTER)
            {
                View view = LayoutInflater.From(mContext).Inflate(Resource.Layout.item_swipe_footview, parent, false);
                // The footer holder reports taps through OnFootLoadMoreclik, so they surface on
                // footClick rather than ItemClick.
                return new FoxFeedFootViewHolder(view, OnFootLoadMoreclik);
            }

            return null;
        }
        /// <summary>
        /// Raises ItemClick with the tapped position only when at least one handler is subscribed.
        /// </summary>
        void OnClick(int position)
        {
            if (ItemClick != null)
            {
                ItemClick(this, position);
            }
        }
        void OnFootLoadMoreclik(int position)
        {
            if (footClick != null)
            {
                footClick(this, position);
            }
        }
    }
    /// <summary>
    /// Finds its child views once at creation. A tap anywhere on the row forwards LayoutPosition as
    /// read at click time, so the reported index follows the row's current layout.
    /// </summary>
    public class FoxFeedHolder : RecyclerView.ViewHolder
    {
        public TextView fox_vagrancy_time;
        public TextView fox_vagrancy_content;
        public TextView fox_vagrancy_gift;
        public Button fox_vagrancy_open;
        public FoxFeedHolder(View itemView, Action<int> listener)
       : base(itemView)
        {

            fox_vagrancy_time = itemView.FindViewById<TextView>(Resource.Id.fox_vagrancy_time);
            fox_vagrancy_content = itemView.FindViewById<TextView>(Resource.Id.fox_vagrancy_content);
            fox_vagrancy_gift = itemView.FindViewById<TextView>(Resource.Id.fox_vagrancy_gift);
            fox_vagrancy_open = itemView.FindViewById<Button>(Resource.Id.fox_vagrancy_open);
            itemView.Click += (sender, e) => listener(base.LayoutPosition);
        }


    }

    public class FoxFeedHeadHolder : RecyclerView.ViewHolder
    {
        public TextView mTopText;


        public FoxFeedHeadHolder(View view) : base(view)
        {
            mTopText = view.FindViewById<TextView>(Resource.Id.top_text);
        }
    }

    /// <summary>
    /// The click handler sits on foot_container, so disabling that container in OnBindViewHolder
    /// keeps footClick from firing.
    /// </summary>
    public class FoxFeedFootViewHolder : RecyclerView.ViewHolder
    {
        public LinearLayout foot_container;
        public TextView footer_text_view;


        public FoxFeedFootViewHolder(View view, Action<int> listener) : base(view)
        {
            foot_container = view.FindViewById<LinearLayout>(Resource.Id.foot_container);
            footer_text_view = view.FindViewById<TextView>(Resource.Id.footer_text_view);
            foot_container.Click += (sender, e) => listener(base.LayoutPosition);
        }


    }
}
