/*
 * Supplies ActSearchTitle entries to a classic list-style AdapterView through BaseAdapter. Views
 * are reused via convertView: a new row is inflated once, and a TitleView holder is stored in its
 * Tag so later calls skip the view lookup. Each row shows the entry's Key, and IsCheck chooses
 * between two background drawables and text colors.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.entity;


namespace SylaDor.actJava.adapter
{
    public class TitleAdapter : BaseAdapter<ActSearchTitle>
    {
        /// <summary>
        /// Caller's list, kept by reference; Count and the indexer read it directly.
        /// </summary>
        private List<ActSearchTitle> items;
        /// <summary>
        /// Created once from the context in the constructor and reused for every inflation in
        /// GetView.
        /// </summary>
        private LayoutInflater mInflater;
        private Context context;
        public TitleAdapter(Context context, List<ActSearchTitle> items)
        {
            this.items = items;
            this.context = context;
            this.mInflater = LayoutInflater.From(context);
        }
        public override int Count
        {
            get { return items.Count; }
        }
        public override ActSearchTitle this[int position]
        {
            get { return items[position]; }
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        /// <summary>
        /// The first call for a row inflates and tags a new view. Later calls reuse the TitleView
        /// stored in convertView.Tag, so each path ends with a holder whose actSearchView is ready
        /// to fill.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            TitleView holder;
            if (convertView == null)
            {
                holder = new TitleView();
                // Inflates with no parent, so the layout is not attached and its own root layout
                // parameters are not applied against the list.
                convertView = mInflater.Inflate(Resource.Layout.item_act_search, null);
                holder.actSearchView = convertView.FindViewById<TextView>(Resource.Id.actSearchText);
                convertView.Tag = holder;
            }
            else
                holder = (TitleView)convertView.Tag;
            // Row content is set only when the list has entries.
            if (items != null && items.Count > 0)
            {
                var model = items[position];
                holder.actSearchView.Text = model.Key;
                // Both branches set the background and the text color, so a reused row never shows
                // the previous entry's look. Checked rows use #635F68 text on
                // act_search_thin_orange_bg; unchecked rows use #FFB278 on the transparent
                // drawable.
                if (model.IsCheck)
                {
                    holder.actSearchView.Background = context.GetDrawable(Resource.Drawable.act_search_thin_orange_bg);
                    holder.actSearchView.SetTextColor(Color.ParseColor("#635F68"));
    
                }
                else
                {
                    holder.actSearchView.SetTextColor(Color.ParseColor("#FFB278"));
                    holder.actSearchView.Background = context.GetDrawable(Resource.Drawable.act_search_text_transparen_bg);
                }
            }
            return convertView;
        }
        /// <summary>
        /// Derives from Java.Lang.Object because Android's View.Tag holds only Java objects, and
        /// the holder is stored there.
        /// </summary>
        public class TitleView : Java.Lang.Object
        {
            public TextView actSearchView;
        }
    }
}
