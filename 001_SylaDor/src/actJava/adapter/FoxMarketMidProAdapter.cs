/*
 * Lists selectable ActSearchTitle entries in a RecyclerView with a single row type. Each row shows
 * the entry's Value and switches background and text color according to IsCheck. A tap goes from
 * the holder through OnClick to ItemClick with the tapped layout position. Changes to IsCheck
 * appear only after the owner rebinds the row.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.entity;

namespace SylaDor.actJava.adapter
{
    public class FoxMarketMidProAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Stored by reference, so toggling IsCheck on an entry changes what the next bind draws.
        /// </summary>
        List<ActSearchTitle> mData;
        Context mContext;
        public event EventHandler<int> ItemClick;
        const int VIEW_ITEM = 0;

        public FoxMarketMidProAdapter(List<ActSearchTitle> data, Context context)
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

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Every position uses the same row type, so one holder class covers the whole list.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return VIEW_ITEM;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (holder is FoxMarketMidProHolder)
            {
                FoxMarketMidProHolder h = holder as FoxMarketMidProHolder;
                // Shows Value, not Key.
                h.actSearchView.Text = mData[position].Value;
                // Both branches set both the background and the text color, so a recycled row
                // never keeps the look of a previous entry. Checked rows get white text (#ffffff)
                // on the act_search_thin_orange_bg drawable.
                if (mData[position].IsCheck)
                {
                    h.actSearchView.Background = mContext.GetDrawable(Resource.Drawable.act_search_thin_orange_bg);
                    h.actSearchView.SetTextColor(Color.ParseColor("#ffffff"));
                }
                else
                {
                    h.actSearchView.SetTextColor(Color.ParseColor("#635F68"));
                    h.actSearchView.Background = mContext.GetDrawable(Resource.Drawable.act_search_text_transparen_bg);
                }

            }
        }

        /// <summary>
        /// Returns null for any viewType other than VIEW_ITEM, which is the only type
        /// GetItemViewType returns.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {

            //普通的市场
            if (viewType == VIEW_ITEM)
            {
                View view = LayoutInflater.From(mContext).Inflate(Resource.Layout.item_act_search, parent, false);
                return new FoxMarketMidProHolder(view, OnClick);
            }
            return null;
        }
        /// <summary>
        /// Passes the tapped position to ItemClick only when a handler is subscribed.
        /// </summary>
        void OnClick(int position)
        {
            if (ItemClick != null)
            {
                ItemClick(this, position);
            }
        }
    }
    /// <summary>
    /// Holds the single text cell of a row and reports taps with the holder's LayoutPosition read
    /// at click time.
    /// </summary>
    public class FoxMarketMidProHolder : RecyclerView.ViewHolder
    {
        public TextView actSearchView;
        public FoxMarketMidProHolder(View itemView, Action<int> listener)
       : base(itemView)
        {
            actSearchView = itemView.FindViewById<TextView>(Resource.Id.actSearchText);
            itemView.Click += (sender, e) => listener(base.LayoutPosition);

        }


    }
}
