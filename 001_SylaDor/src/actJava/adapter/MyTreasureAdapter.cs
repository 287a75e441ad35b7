/*
 * Lists v_UJuery records as rows showing an image, a title with a count and a score range. A
 * marker value in the first record switches every position to a header layout. Tapping a row
 * raises ItemClick with its position. Tapping a row's action text stores that position through
 * PCH.putXmlStr under "position" and then starts FoxUniteByMarriageInnerActivity with fixed
 * extras.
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
using SylaDor.actJava.mineAct;
using SylaDor.actJava.utils;
using SylaDor.WCF.User;
using static Android.Support.V7.Widget.RecyclerView;
using Android.Content;

namespace SylaDor.actJava.adapter
{
    public class MyTreasureAdapter : Android.Support.V7.Widget.RecyclerView.Adapter
    {
        private List<v_UJuery> mArr;
        private Android.Content.Context mContext;
        private const int VIEW_ITEM = 0;
        private const int VIEW_HEADER = 1;

        public event EventHandler<int> ItemClick;
        public event EventHandler<int> footClick;
        public MyTreasureAdapter(List<v_UJuery> mList, Android.Content.Context context)
        {
            mArr = mList;
            mContext = context;
        }
        public override int ItemCount
        {
            get { return mArr.Count; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// With mArr[0]._typeid equal to -99, every position is a header; otherwise every position
        /// is an item row. This adapter has no footer type.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (mArr.Count > 0)
            {
                if (mArr[0]._typeid == -99)
                    return VIEW_HEADER;
            }

            return VIEW_ITEM;
        }

        /// <summary>
        /// Inflates a different layout per view type and returns null for any type other than the
        /// two constants.
        /// </summary>
        public override Android.Support.V7.Widget.RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
        {
            if (viewType == VIEW_ITEM)
            {
                var item = Android.Views.LayoutInflater.From(mContext).Inflate(Resource.Layout.foxMyTreasureItemLayout, parent, false);
                MyTreasureHolder holder = new MyTreasureHolder(item, OnClick);
                // Attached once per created holder. It reads holder.LayoutPosition at tap time, so
                // it acts on the row the holder currently shows.
                holder.fox_do.Click += (a, b) =>
                {
                    // When PerfectClick.check returns true, nothing is stored and no activity
                    // starts.
                    if (PerfectClick.check())
                    {
                        return;
                    }
                    // The position is stored as a string before the activity starts, so the third
                    // row stores "2".
                    PCH.putXmlStr(mContext, "position", holder.LayoutPosition+"");
                    Intent intent = new Intent(mContext, typeof(FoxUniteByMarriageInnerActivity));
                    // The extras are fixed for every row: tokenid "0", tag "my" and a title. Only
                    // the stored position tells rows apart.
                    intent.PutExtra("tokenid", "0");
                    intent.PutExtra("tag", "my");
                    intent.PutExtra("title", "选择狐狸");
                    this.mContext.StartActivity(intent);
                };
                return holder;
            }
            else if (viewType == VIEW_HEADER)
            {
                var item = Android.Views.LayoutInflater.From(mContext).Inflate(Resource.Layout.headDecltexLayout, parent, false);
                return new MyTreasureHeadHolder(item);
            }
            return null;
        }
        public override void OnBindViewHolder(Android.Support.V7.Widget.RecyclerView.ViewHolder holder, int position)
        {
            if (holder is MyTreasureHolder)
            {
                MyTreasureHolder vh = holder as MyTreasureHolder;
                // The image address is a fixed prefix, then _imgurl, then a resize query, loaded
                // into market_right_img through GliderImageLoaderUtil.
                GliderImageLoaderUtil.loadWholeImg(mContext, "https://img.assets.example/bw/" + mArr[position]._imgurl + "?imageView/3/w/79", vh.market_right_img);
                // Joins _textcn, the letter X and _jherycount, so "A" with a count of 3 shows
                // "AX3".
                vh.fox_title.Text = mArr[position]._textcn + "X" + mArr[position]._jherycount;
                // _introcn is directly followed by _minscore, a hyphen and _maxscore, with no
                // separator before the range, so scores 10 and 20 append "10-20".
                vh.fox_marks.Text = mArr[position]._introcn +mArr[position]._minscore+"-"+ mArr[position]._maxscore;

            }
            else if (holder is MyTreasureHeadHolder)
            {
                MyTreasureHeadHolder vh = holder as MyTreasureHeadHolder;
            }
        }
        /// <summary>
        /// Raises ItemClick only when something has subscribed.
        /// </summary>
        void OnClick(int position)
        {
            if (ItemClick != null)
                ItemClick(this, position);
        }
        void OnFootLoadMoreclik(int position)
        {
            if (footClick != null)
                footClick(this, position);
        }
    }


    public class MyTreasureHolder : Android.Support.V7.Widget.RecyclerView.ViewHolder
    {
        public ImageView market_right_img;
        public TextView fox_title, fox_marks, fox_do;
        public MyTreasureHolder(View itemView, Action<int> listener) : base(itemView)
        {
            market_right_img = itemView.FindViewById<ImageView>(Resource.Id.market_right_img);
            fox_title = itemView.FindViewById<TextView>(Resource.Id.fox_title);
            fox_marks = itemView.FindViewById<TextView>(Resource.Id.fox_marks);
            fox_do = itemView.FindViewById<TextView>(Resource.Id.fox_do);
            // The whole row forwards its current layout position to OnClick, separately from the
            // action text's own handler.
            itemView.Click += (sender, e) => listener(base.LayoutPosition);
        }
    }
    public class MyTreasureHeadHolder : Android.Support.V7.Widget.RecyclerView.ViewHolder
    {
        public TextView mTopText;

        public MyTreasureHeadHolder(View view) : base(view)
        {
            mTopText = view.FindViewById<TextView>(Resource.Id.fox_recyle_top_head_text);

        }
    }

}
