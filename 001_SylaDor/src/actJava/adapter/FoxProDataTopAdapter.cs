/*
 * Shows FoxAttrModel name/value pairs as two-column rows in a RecyclerView, inflating
 * item_fox_pro_data for every position. The adapter reads the caller's list by reference. It fills
 * the left cell with Attrname and the right cell with Attrvalue, and passes row taps to ItemClick
 * as the holder's layout position.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SylaDor.WCF.Fox;

namespace SylaDor.actJava.adapter
{
    public class FoxProDataTopAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Shared with the caller, not copied, so the owner's changes need an adapter notification
        /// before they show.
        /// </summary>
        List<FoxAttrModel> mData;
        Context mContext;
        public event EventHandler<int> ItemClick;
        const int VIEW_ITEM = 0;
        private int allcount;
        public FoxProDataTopAdapter(List<FoxAttrModel> data, Context context)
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
        /// One view type for every position, so recycled holders are interchangeable.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return VIEW_ITEM;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (holder is FoxProDataTopHolder)
            {
                FoxProDataTopHolder h = holder as FoxProDataTopHolder;

                // Name goes in the left cell and value in the right for every row.
                h.fox_data_left.Text = mData[position].Attrname;
                h.fox_data_right.Text = mData[position].Attrvalue;
            }

        }

        /// <summary>
        /// Builds the same holder type whatever viewType is passed in.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View view = LayoutInflater.From(mContext).Inflate(Resource.Layout.item_fox_pro_data, parent, false);
            return new FoxProDataTopHolder(view, OnClick);
        }

        /// <summary>
        /// ItemClick fires only when a handler is subscribed; otherwise the tap is dropped.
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
    /// Looks up both cells when the holder is created and forwards taps with the holder's current
    /// LayoutPosition.
    /// </summary>
    public class FoxProDataTopHolder : RecyclerView.ViewHolder
    {
        public TextView fox_data_left;

        public TextView fox_data_right;
        public FoxProDataTopHolder(View itemView, Action<int> listener)
       : base(itemView)
        {

            fox_data_left = itemView.FindViewById<TextView>(Resource.Id.fox_data_left);
            fox_data_right = itemView.FindViewById<TextView>(Resource.Id.fox_data_right);
            itemView.Click += (sender, e) => listener(base.LayoutPosition);

        }


    }
}
