/*
 * Shows a list of string pairs as rows, each with a name, a value text and a progress bar, and
 * forwards row taps to subscribers of ItemClick. OnCreateViewHolder inflates each row and gives
 * the holder the private OnClick callback. The holder reports its layout position through that
 * callback, and OnClick raises the event with that position.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.entity;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.utils;
using SylaDor.WCF.User;
using static Android.Support.V7.Widget.RecyclerView;

namespace SylaDor.actJava.adapter
{
    public class FoxProPropertyAdapter : Android.Support.V7.Widget.RecyclerView.Adapter
    {
        /// <summary>
        /// Each entry holds the name at index 0 and an integer string at index 1. Both indexes are
        /// read when binding, so every array needs at least two elements.
        /// </summary>
        List<string[]> mData;
        Android.Content.Context mContext;
        private const int VIEW_ITEM = 0;
        public event EventHandler<int> ItemClick;
        public FoxProPropertyAdapter(List<string[]> data, Android.Content.Context context)
        {
            mData = data;
            mContext = context;
        }
        public override int ItemCount
        {
            get { return mData.Count; }
        }

        public override long GetItemId(int position)
        {
            // The position doubles as the item id, so ids are not stable if entries move within
            // mData.
            return position;
        }

        public override int GetItemViewType(int position)
        {
            return VIEW_ITEM;
        }
        /// <summary>
        /// Only FoxProPropertyHolder instances are bound, and this adapter creates no other holder
        /// type.
        /// </summary>
        public override void OnBindViewHolder(Android.Support.V7.Widget.RecyclerView.ViewHolder holder, int position)
        {

            if (holder is FoxProPropertyHolder)
            {
                FoxProPropertyHolder vh = holder as FoxProPropertyHolder;
                vh.fox_property_name.Text = mData[position][0];
                // Index 1 goes through int.Parse, so a non-numeric value throws FormatException
                // and a null value throws ArgumentNullException during binding. A value of 0 shows
                // fixed text and an empty bar. Any other value is shown as-is and also set as the
                // progress, so "35" shows 35 with progress 35, and the bar clamps values outside
                // its range.
                if (int.Parse(mData[position][1]) == 0)
                {
                    vh.fox_property_num.Text = "未开放";
                    vh.fox_property_progress.Progress = 0;
                }
                else
                {
                    vh.fox_property_num.Text = mData[position][1];
                    vh.fox_property_progress.Progress = int.Parse(mData[position][1]);
                }

            }


        }


        public override Android.Support.V7.Widget.RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
        {
            var item = Android.Views.LayoutInflater.From(mContext).Inflate(Resource.Layout.foxPropertyItemLayout, parent, false);
            return new FoxProPropertyHolder(item, OnClick);

        }

        /// <summary>
        /// Raises ItemClick only when something has subscribed, so a tap with no subscriber does
        /// nothing.
        /// </summary>
        void OnClick(int position)
        {
            if (ItemClick != null)
                ItemClick(this, position);
        }
    }

    public class FoxProPropertyHolder : Android.Support.V7.Widget.RecyclerView.ViewHolder
    {
        public TextView fox_property_name, fox_property_num;
        public ProgressBar fox_property_progress;

        public FoxProPropertyHolder(View itemView, Action<int> listener) : base(itemView)
        {
            fox_property_name = itemView.FindViewById<TextView>(Resource.Id.fox_property_name);
            fox_property_num = itemView.FindViewById<TextView>(Resource.Id.fox_property_num);
            fox_property_progress = itemView.FindViewById<ProgressBar>(Resource.Id.fox_property_progress);
            // LayoutPosition is read when the tap happens, so the reported index is the row's
            // current place in the layout, not the position it was bound at.
            itemView.Click += (sender, e) => listener(base.LayoutPosition);
        }
    }
}
