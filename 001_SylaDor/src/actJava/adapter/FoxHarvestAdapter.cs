/*
 * Drives a RecyclerView of income records (trecive) with the same item, header and footer scheme
 * used by the other fox list adapters. Each item row shows a short date, three wei amounts scaled
 * to ether with four decimals, a percentage, a type label and a status text. Rows alternate
 * between two background drawables. A footer entry at the end of mData carries its own text and
 * state, and taps go out through ItemClick and footClick with the holder's layout position.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SylaDor.WCF.Fox;
using NewFoxCom;

namespace SylaDor.actJava.adapter
{
    public class FoxHarvestAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Stored by reference from the constructor; every count, type and bind call reads the
        /// caller's list, which must be kept in step with adapter notifications.
        /// </summary>
        List<trecive> mData;
        Context mContext;
        public event EventHandler<int> ItemClick;
        public event EventHandler<int> footClick;
        /// <summary>
        /// Codes shared by GetItemViewType and OnCreateViewHolder to choose the layout and holder
        /// class.
        /// </summary>
        const int VIEW_ITEM = 0;
        const int VIEW_HEADER = 1;
        const int VIEW_FOOTER = 2;
        public FoxHarvestAdapter(List<trecive> data, Context context)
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
        /// The id is the position itself, so ids shift when entries ahead of a row are added or
        /// removed.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// A first entry whose _tokenid is "-99" triggers the header result. Otherwise only the
        /// last index is the footer: with 10 entries, position 9 is the footer.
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
        /// Fills the holder according to its runtime type, reading the entry at the same index in
        /// mData.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (holder is FoxHarvestHolder)
            {
                FoxHarvestHolder h = holder as FoxHarvestHolder;

                // Shows only month and day of _addtime.
                h.fox_harvest_shijian.Text = mData[position]._addtime.ToString("MM-dd");
                try
                {
                    // A null _allmoney is treated as "0" before parsing. The decimal is divided by
                    // 10^18, so "1500000000000000000" displays as 1.5000. Text that decimal.Parse
                    // rejects throws, and the catch leaves the previous text in place.
                    h.fox_harvest_weiyang.Text = (decimal.Parse(mData[position]._allmoney == null ? "0" : mData[position]._allmoney) / (new decimal(1000000000000000000))).ToString("0.0000");

                }
                catch (Exception)
                {
                }
                try
                {
                    // Same wei-to-ether scaling for _lefteth, with null read as zero and parse
                    // failures ignored.
                    h.fox_harvest_shengyu.Text = (decimal.Parse(mData[position]._lefteth == null ? "0" : mData[position]._lefteth) / (new decimal(1000000000000000000))).ToString("0.0000");

                }
                catch (Exception)
                {

                }
                try
                {
                    // Same scaling for _thiseth; each of the three amounts has its own try block,
                    // so one bad value does not stop the others from being set.
                    h.fox_harvest_shouyi.Text = (decimal.Parse(mData[position]._thiseth == null ? "0" : mData[position]._thiseth) / (new decimal(1000000000000000000))).ToString("0.0000");
                }
                catch (Exception)
                {

                }
                // _thispersnt is shown with exactly two decimals, e.g. 12.5 becomes 12.50.
                h.fox_harvest_baoji.Text = mData[position]._thispersnt.ToString("0.00");
                // _intype 1 selects the first label; every other value selects the second.
                h.fox_harvest_leibie.Text = mData[position]._intype == 1 ? "流浪" : "喂养";
                // StatusHelper turns the numeric _sta into display text.
                h.fox_harvest_zhuangtai.Text = StatusHelper.GetEthSta(mData[position]._sta);

                // Even positions get the tableShadowUp background and odd ones tableShadowDown,
                // giving striped rows. Because both branches set the background, a recycled row
                // always gets the stripe for its new position.
                if (position % 2 == 0)
                {
                    h.ifh_bg.Background = mContext.GetDrawable(Resource.Color.tableShadowUp);
                }
                else
                {
                    h.ifh_bg.Background = mContext.GetDrawable(Resource.Color.tableShadowDown);
                }
            }
            else if (holder is FoxHarvestHeadHolder)
            {
                FoxHarvestHeadHolder h = holder as FoxHarvestHeadHolder;

            }
            else if (holder is FoxHarvestFootViewHolder)
            {
                FoxHarvestFootViewHolder h = holder as FoxHarvestFootViewHolder;
                h.footer_text_view.Text = mData[position]._tokenid;
                // _id sets the footer state. 1 shows the text and enables taps, 2 and 3 show it
                // with taps disabled, and any other value hides the text.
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
                    default:
                        h.footer_text_view.Visibility = ViewStates.Gone;
                        break;
                }
            }
        }

        /// <summary>
        /// Gives null for an unrecognised viewType; the three constants are the only values
        /// GetItemViewType returns.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == VIEW_ITEM)
            {
                View view = LayoutInflater.From(mContext).Inflate(Resource.Layout.item_fox_income_record, parent, false);
                // Item holders receive OnClick, so a row tap reaches ItemClick.
                return new FoxHarvestHolder(view, OnClick);
            }
            else if (viewType == VIEW_HEADER)
            {
                View view = LayoutInflater.From(mContext).Inflate(Resource.Layout.item_fox_list_head, parent, false);
                return new FoxHarvestHeadHolder(view);
            }
            else if (viewType == VIEW_FOOTER)
            {
                View view = LayoutInflater.From(mContext).Inflate(Resource.Layout.item_swipe_footview, parent, false);
                return new FoxHarvestFootViewHolder(view, OnFootLoadMoreclik);
            }

            return null;
        }
        /// <summary>
        /// Forwards a row tap to ItemClick only if a handler is attached.
        /// </summary>
        void OnClick(int position)
        {
            if (ItemClick != null)
            {
                ItemClick(this, position);
            }
        }
        /// <summary>
        /// Forwards a footer tap to footClick only if a handler is attached.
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
    /// Looks up every cell of an income row once, when the holder is created. A tap on the row
    /// reports LayoutPosition as read at click time.
    /// </summary>
    public class FoxHarvestHolder : RecyclerView.ViewHolder
    {
        public TextView fox_harvest_shijian;//time
        public TextView fox_harvest_baoji;// bao爆机
        public TextView fox_harvest_leibie;//leibie

        public TextView fox_harvest_zhuangtai;//状态
        /// <summary>
        /// Container whose background is swapped per row to produce the alternating stripe.
        /// </summary>
        public LinearLayout ifh_bg ;
        public TextView fox_harvest_weiyang;
        public TextView fox_harvest_shengyu;
        public TextView fox_harvest_shouyi;
        public FoxHarvestHolder(View itemView, Action<int> listener)
       : base(itemView)
        {
            ifh_bg = itemView.FindViewById<LinearLayout>(Resource.Id.ifh_bg);
            fox_harvest_shijian = itemView.FindViewById<TextView>(Resource.Id.fox_harvest_shijian);
            fox_harvest_weiyang = itemView.FindViewById<TextView>(Resource.Id.fox_harvest_weiyang);
            fox_harvest_shengyu = itemView.FindViewById<TextView>(Resource.Id.fox_harvest_shengyu);
            fox_harvest_baoji = itemView.FindViewById<TextView>(Resource.Id.fox_harvest_baoji);
            fox_harvest_shouyi = itemView.FindViewById<TextView>(Resource.Id.fox_harvest_shouyi);
            fox_harvest_leibie = itemView.FindViewById<TextView>(Resource.Id.fox_harvest_leibie);
            fox_harvest_zhuangtai = itemView.FindViewById<TextView>(Resource.Id.fox_harvest_zhuangtai);
            itemView.Click += (sender, e) => listener(base.LayoutPosition);
        }


    }

    public class FoxHarvestHeadHolder : RecyclerView.ViewHolder
    {
        public TextView mTopText;


        public FoxHarvestHeadHolder(View view) : base(view)
        {
            mTopText = view.FindViewById<TextView>(Resource.Id.top_text);
        }
    }

    /// <summary>
    /// Tap handling is attached to foot_container, so the Enabled flag set in OnBindViewHolder
    /// controls whether footClick can fire.
    /// </summary>
    public class FoxHarvestFootViewHolder : RecyclerView.ViewHolder
    {
        public LinearLayout foot_container;
        public TextView footer_text_view;


        public FoxHarvestFootViewHolder(View view, Action<int> listener) : base(view)
        {
            foot_container = view.FindViewById<LinearLayout>(Resource.Id.foot_container);
            footer_text_view = view.FindViewById<TextView>(Resource.Id.footer_text_view);
            foot_container.Click += (sender, e) => listener(base.LayoutPosition);
        }

    }
}
