/*
 * Shows the invited-friends list in a RecyclerView, where the entries of one list play three
 * roles. A sentinel first entry marks the empty state, the last entry acts as a load-more footer,
 * and the other entries are rows showing a phone and a time. The view type decides which holder is
 * created and how it is filled. Taps on the footer go through a callback to the footClick event,
 * which receives the footer's position.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SylaDor.WCF.User;

namespace SylaDor.actJava.adapter
{
    /// <summary>
    /// 已邀请好友列表适配器：MyInviteListActivity
    /// 第一项 _invitedphone == "-99" 时为空数据头部；最后一项为“查看更多”底部（_invitedphone 为文字，_id 为状态）
    /// </summary>
    public class FoxInviteListAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// The caller's list is held by reference, so later changes to that list show up once the
        /// adapter is notified.
        /// </summary>
        private List<tinvlog> mArr;
        private Context mContext;
        private const int VIEW_ITEM = 0;
        private const int VIEW_HEADER = 1;
        private const int VIEW_FOOTER = 2;

        /// <summary>
        /// Raised with the footer's layout position when the footer container is tapped.
        /// </summary>
        public event EventHandler<int> footClick;

        public FoxInviteListAdapter(List<tinvlog> mList, Context context)
        {
            mArr = mList;
            mContext = context;
        }

        public override int ItemCount
        {
            // Header and footer entries are counted too, because they live in the same list as the
            // rows.
            get { return mArr.Count; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int GetItemViewType(int position)
        {
            // When the first entry's phone is "-99", every position reports the header type, so a
            // list holding only that sentinel shows a single empty-state row.
            if (mArr.Count > 0)
            {
                if (mArr[0]._invitedphone == "-99")
                    return VIEW_HEADER;
            }
            // Otherwise the last position is the footer. With 5 entries, position 4 is the footer
            // and positions 0 to 3 are rows.
            if (position == ItemCount - 1)
                return VIEW_FOOTER;
            return VIEW_ITEM;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == VIEW_ITEM)
            {
                var item = LayoutInflater.From(mContext).Inflate(Resource.Layout.item_recyclerView, parent, false);
                return new FoxInviteListHolder(item);
            }
            else if (viewType == VIEW_HEADER)
            {
                var item = LayoutInflater.From(mContext).Inflate(Resource.Layout.headDecltexLayout, parent, false);
                return new FoxInviteListHeadHolder(item);
            }
            else if (viewType == VIEW_FOOTER)
            {
                var item = LayoutInflater.From(mContext).Inflate(Resource.Layout.loadMoreLayout, parent, false);
                return new FoxInviteListFootViewHolder(item, OnFootLoadMoreclik);
            }
            // Not reached for the three types this adapter reports.
            return null;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (holder is FoxInviteListHolder)
            {
                FoxInviteListHolder h = holder as FoxInviteListHolder;
                // A null phone shows as blank text, and the time uses a 24-hour format.
                h.fox_invite_phone.Text = mArr[position]._invitedphone ?? "";
                h.fox_invite_time.Text = mArr[position]._addtime.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else if (holder is FoxInviteListHeadHolder)
            {
                FoxInviteListHeadHolder h = holder as FoxInviteListHeadHolder;
                // Skipped when the layout lookup found no such view.
                if (h.mTopText != null)
                {
                    h.mTopText.Text = "暂无已邀请的好友";
                }
            }
            else if (holder is FoxInviteListFootViewHolder)
            {
                FoxInviteListFootViewHolder h = holder as FoxInviteListFootViewHolder;
                // In the footer entry, the phone field carries the text to show and _id carries
                // the footer state.
                h.footer_text_view.Text = mArr[position]._invitedphone;
                switch (mArr[position]._id)
                {
                    // State 1 shows the text and lets the footer be tapped. States 2 and 3 show
                    // the text but disable taps. Any other state hides the text.
                    case 1:
                        h.footer_text_view.Visibility = ViewStates.Visible;
                        h.foot_container.Enabled = true;
                        break;
                    case 2:
                        h.footer_text_view.Visibility = ViewStates.Visible;
                        h.foot_container.Enabled = false;
                        break;
                    case 3:
                        h.footer_text_view.Visibility = ViewStates.Visible;
                        h.foot_container.Enabled = false;
                        break;
                    default:
                        h.footer_text_view.Visibility = ViewStates.Gone;
                        break;
                }
            }
        }

        void OnFootLoadMoreclik(int position)
        {
            // Nothing happens when no handler is attached.
            if (footClick != null)
                footClick(this, position);
        }
    }

    public class FoxInviteListHolder : RecyclerView.ViewHolder
    {
        public TextView fox_invite_phone, fox_invite_time;

        public FoxInviteListHolder(View itemView) : base(itemView)
        {
            fox_invite_phone = itemView.FindViewById<TextView>(Resource.Id.fox_text);
            fox_invite_time = itemView.FindViewById<TextView>(Resource.Id.fox_time);
        }
    }

    public class FoxInviteListHeadHolder : RecyclerView.ViewHolder
    {
        public TextView mTopText;

        public FoxInviteListHeadHolder(View view) : base(view)
        {
            mTopText = view.FindViewById<TextView>(Resource.Id.fox_recyle_top_head_text);
        }
    }

    public class FoxInviteListFootViewHolder : RecyclerView.ViewHolder
    {
        public LinearLayout foot_container;
        public TextView footer_text_view;

        public FoxInviteListFootViewHolder(View view, Action<int> listener) : base(view)
        {
            foot_container = view.FindViewById<LinearLayout>(Resource.Id.foot_container);
            footer_text_view = view.FindViewById<TextView>(Resource.Id.footer_load_text);
            // LayoutPosition is read at tap time, so the reported position matches where the
            // footer currently sits, even after rows are inserted above it.
            foot_container.Click += (sender, e) => listener(base.LayoutPosition);
        }
    }
}
