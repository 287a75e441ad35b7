/*
 * Binds a list of MarketModel listings to a RecyclerView as listing cards, a header panel or a
 * load-more footer. GetItemViewType picks the type, OnCreateViewHolder inflates the matching
 * holder, and OnBindViewHolder fills it from the entry at that position. Taps on cards and on the
 * footer reach ItemClick and footClick through the listener delegates handed to the holders. The
 * footer is the list's last MarketModel, whose Picture and Fight fields carry the footer text and
 * state.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.mineAct;
using SylaDor.actJava.news;
using SylaDor.actJava.utils;
using SylaDor.WCF.Fox;

namespace SylaDor.actJava.adapter
{
    public class FoxMarketVpLeftAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Only the reference is stored, so changes the caller makes show up after the RecyclerView
        /// is notified. The footer entry must stay last.
        /// </summary>
        private List<MarketModel> mData;
        private Context mContext;
        public event EventHandler<int> ItemClick;
        public event EventHandler<int> footClick;
        private const int VIEW_ITEM = 0;
        private const int VIEW_HEADER = 1;
        private const int VIEW_FOOTER = 2;

        public FoxMarketVpLeftAdapter(List<MarketModel> data, Context context)
        {
            mData = data;
            mContext = context;
        }


        public override int ItemCount
        {
            get
            {
                return mData.Count;
            }
        }

        /// <summary>
        /// Ids equal positions and do not follow an entry when it moves.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Only mData[0] decides the header case: a Tokenid of -99 there makes every position a
        /// header, whatever the position. Otherwise the last position is the footer. For example,
        /// with 4 entries, positions 0 to 2 are cards and 3 is the footer.
        /// </summary>
        public override int GetItemViewType(int position)
        {

            if (mData.Count > 0 && mData[0].Tokenid == -99)
            {
                return VIEW_HEADER;
            }
            else if (position == ItemCount - 1)
            {
                return VIEW_FOOTER;
            }
            else
            {
                return VIEW_ITEM;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (holder is FoxMarketVpLeftHolder)
            {
                var vh = holder as FoxMarketVpLeftHolder;
                // The "0.00" format rounds to two places using the current culture's decimal
                // separator, so Cprice 0.5 gives "0.50ETH". Geneation 2 gives "2代" and Tokenid 15
                // gives "#15".
                vh.market_left_price.Text = mData[position].Cprice.ToString("0.00") + "ETH";
                vh.market_left_gens.Text = mData[position].Geneation.ToString() + "代";
                vh.market_left_id.Text = "#" + mData[position].Tokenid;
                // Lucky, Fight and Grow each appear twice, as text and as bar progress.
                // ProgressBar clamps a value to its range, so the text can show a number the bar
                // cannot.
                vh.market_left_grow_fortune_text.Text = mData[position].Lucky.ToString();
                vh.market_left_birth_text.Text = mData[position].Fight.ToString();
                vh.market_left_grow_up_text.Text = mData[position].Grow.ToString();
                vh.market_left_grow_fortune_progress.Progress =mData[position].Lucky;
                vh.market_left_birth_progress.Progress = mData[position].Fight;
                vh.market_left_grow_up_progress.Progress =mData[position].Grow;
                // The card image URL is Picture with CommonUtils.IMG_SEVEN_NIU_SUFFIX appended,
                // loaded without rounding.
                GliderImageLoaderUtil.loadImg(mContext, mData[position].Picture + CommonUtils.IMG_SEVEN_NIU_SUFFIX, vh.mFoxHeadImg);

            }
            else if (holder is HeadViewMarketLeftHolder)
            {
                var vh = holder as HeadViewMarketLeftHolder;
                // The header binds no data; it only sets both of its texts to white.
                vh.mTopText.SetTextColor(Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.White));
                vh.nff_no_data_btm.SetTextColor(Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.White));
            }
            else if (holder is HeadViewMarketLeftFootViewHolder)
            {
                var vh = holder as HeadViewMarketLeftFootViewHolder;
                // The footer reuses fields: Picture is the text and Fight the state. 1 enables
                // foot_container so taps reach footClick, and 2 and 3 show the text but disable
                // the container. Any other value hides the text, so Fight 0 hides it.
                vh.footer_text_view.Text = mData[position].Picture;
                switch (mData[position].Fight)
                {
                    case 1:
                        vh.footer_text_view.Visibility = ViewStates.Visible;
                        vh.foot_container.Enabled = true;
                        vh.footer_text_view.Visibility = ViewStates.Visible;
                        break;
                    case 2:
                        vh.footer_text_view.Visibility = ViewStates.Visible;
                        vh.foot_container.Enabled = false;
                        vh.footer_text_view.Visibility = ViewStates.Visible;
                        break;
                    case 3:
                        vh.footer_text_view.Visibility = ViewStates.Visible;
                        vh.foot_container.Enabled = false;
                        vh.footer_text_view.Visibility = ViewStates.Visible;
                        break;
                    default:
                        vh.footer_text_view.Visibility = ViewStates.Gone;
                        break;
                }
            }
           
        }


        /// <summary>
        /// Returns the holder for the type from GetItemViewType; only item and footer holders
        /// receive a callback. A type outside 0 to 2 gives null, but GetItemViewType never returns
        /// one.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {

            if (viewType == VIEW_ITEM)
            {
                View view = LayoutInflater.From(mContext).Inflate(Resource.Layout.item_market_vp, parent, false);
                return new FoxMarketVpLeftHolder(view, OnClick);
            }
            else if (viewType == VIEW_HEADER)
            {
                View view = LayoutInflater.From(mContext).Inflate(Resource.Layout.item_market_header, parent, false);
                return new HeadViewMarketLeftHolder(view);
            }
            else if (viewType == VIEW_FOOTER)
            {
                View view = LayoutInflater.From(mContext).Inflate(Resource.Layout.item_foot_view, parent, false);
                return new HeadViewMarketLeftFootViewHolder(view, OnFootLoadMoreclik);
            }
            return null;


        }

        /// <summary>
        /// Raises ItemClick with the card's LayoutPosition, but only when a subscriber exists.
        /// </summary>
        void OnClick(int position)
        {
            if (ItemClick != null)
            {
                ItemClick(this, position);
            }
        }

        /// <summary>
        /// Raises footClick with the footer's LayoutPosition, which is ItemCount - 1 while the
        /// footer is last.
        /// </summary>
        void OnFootLoadMoreclik(int position)
        {
            if (footClick != null)
            {
                footClick(this, position);
            }
        }


    }

    /// <summary>
    /// Caches the views of one listing card. The field names match the ids looked up in
    /// item_market_vp.
    /// </summary>
    public class FoxMarketVpLeftHolder : RecyclerView.ViewHolder
    {
        public TextView market_left_price;
        public TextView market_left_gens;
        public TextView market_left_id;
        public TextView market_left_grow_fortune_text;
        public TextView market_left_birth_text;
        public TextView market_left_grow_up_text;
        public ImageView mFoxHeadImg;
        public ProgressBar market_left_grow_fortune_progress;
        public ProgressBar market_left_birth_progress;
        public ProgressBar market_left_grow_up_progress;
        

        public FoxMarketVpLeftHolder(View itemView, Action<int> listener) : base(itemView)
        {
            market_left_grow_fortune_text = itemView.FindViewById<TextView>(Resource.Id.market_left_grow_fortune_text);
            market_left_birth_text = itemView.FindViewById<TextView>(Resource.Id.market_left_birth_text);
            market_left_grow_up_text = itemView.FindViewById<TextView>(Resource.Id.market_left_grow_up_text);
            market_left_price = itemView.FindViewById<TextView>(Resource.Id.market_left_price);
            market_left_gens = itemView.FindViewById<TextView>(Resource.Id.market_left_gens);
            market_left_id = itemView.FindViewById<TextView>(Resource.Id.market_left_id);
            market_left_grow_fortune_progress = itemView.FindViewById<ProgressBar>(Resource.Id.market_left_grow_fortune_progress);
            market_left_birth_progress = itemView.FindViewById<ProgressBar>(Resource.Id.market_left_birth_progress);
            market_left_grow_up_progress = itemView.FindViewById<ProgressBar>(Resource.Id.market_left_grow_up_progress);
            mFoxHeadImg = itemView.FindViewById<ImageView>(Resource.Id.iv_item_fox_head);
            // LayoutPosition is read when the tap happens, so the reported position matches the
            // current layout.
            itemView.Click += (sender, e) => listener(base.LayoutPosition);
        }
    }

    /// <summary>
    /// Holds the header's two text views, found by nff_no_data_tv and nff_no_data_btm.
    /// </summary>
    public class HeadViewMarketLeftHolder : RecyclerView.ViewHolder
    {
        public TextView mTopText;
        public TextView nff_no_data_btm;

        public HeadViewMarketLeftHolder(View view) : base(view)
        {
            mTopText = view.FindViewById<TextView>(Resource.Id.nff_no_data_tv);
            nff_no_data_btm = view.FindViewById<TextView>(Resource.Id.nff_no_data_btm);
        }
    }

    public class HeadViewMarketLeftFootViewHolder : RecyclerView.ViewHolder
    {
        public LinearLayout foot_container;
        public TextView footer_text_view;

        public HeadViewMarketLeftFootViewHolder(View view, Action<int> listener) : base(view)
        {
            foot_container = view.FindViewById<LinearLayout>(Resource.Id.foot_container);
            footer_text_view = view.FindViewById<TextView>(Resource.Id.footer_text_view);
            // Only foot_container forwards taps, passing the holder's position at tap time.
            foot_container.Click += (sender, e) => listener(base.LayoutPosition);
        }
    }
}
