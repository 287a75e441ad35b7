/*
 * Fills a RecyclerView with one row per string in the list, using the item_fox_generation layout.
 * Each row shows its own position number rather than the string, and row taps reach ItemClick as
 * the holder's layout position.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;

namespace SylaDor.actJava.adapter
{
    public class RecyclerViewAdapterTest : RecyclerView.Adapter
    {
        /// <summary>
        /// May be null; ItemCount then reports zero rows.
        /// </summary>
        List<string> data;
        Context mContext;
        public event EventHandler<int> ItemClick;
        public RecyclerViewAdapterTest(List<string> mdata, Context context)
        {
            this.data = mdata;
            this.mContext = context;
        }

        public override int ItemCount
        {
            get
            {

                // A null list gives 0, so the view shows nothing instead of throwing.
                return data != null ? data.Count : 0;
            }

        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (holder is ItemViewHolder)
            {
                ItemViewHolder h = holder as ItemViewHolder;

                // Writes the position as text, e.g. the third row shows "2"; the string entries
                // themselves are never displayed.
                h.mFoxGeneration.Text = position+"";
            }


        }

        /// <summary>
        /// Every position uses the same layout and holder, whatever viewType is passed in.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {

            View view = LayoutInflater.From(mContext).Inflate(Resource.Layout.item_fox_generation, parent, false);
            return new ItemViewHolder(view, OnClick);
        }
        void OnClick(int position)
        {
            
            if (ItemClick != null)
            {
                ItemClick(this, position);
            }
        }
    }

    /// <summary>
    /// Finds the generation text view once and forwards taps with LayoutPosition read at click
    /// time.
    /// </summary>
    public class ItemViewHolder : RecyclerView.ViewHolder
    {
        public TextView mFoxGeneration;
        public ItemViewHolder(View itemView, Action<int> listener)
       : base(itemView)
        {

            mFoxGeneration = itemView.FindViewById<TextView>(Resource.Id.tv_fox_generation);

            itemView.Click += (sender, e) => listener(base.LayoutPosition);

        }


    }
}
