/*
 * Binds a list of tFoxBase to a RecyclerView that shows three kinds of row: fox rows, an
 * empty-list header and a load-more footer. GetItemViewType picks each row's kind,
 * OnCreateViewHolder inflates the matching holder and OnBindViewHolder fills it. The header and
 * footer are entries in the same list as the foxes. For the footer, _tokenid holds the text and
 * _id holds the state. Taps on fox rows and on the footer reach the ItemClick and footClick events
 * as the row's layout position, through callbacks handed to each holder.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.utils;
using SylaDor.WCF.Fox;

namespace SylaDor.actJava.adapter
{
    /// <summary>
    /// 选择狐狸（内部联姻 / 使用宝物）列表适配器：FoxUniteByMarriageInnerActivity
    /// 第一项 _tokenid == "-99" 时为空数据头部；最后一项为“查看更多”底部（_tokenid 为文字，_id 为状态）
    /// </summary>
    public class FoxMarriageInnerAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Stores the caller's list reference, so later edits by the caller show up once the
        /// adapter is notified; header and footer entries count toward ItemCount.
        /// </summary>
        private List<tFoxBase> mData;
        private Context mContext;
        public event EventHandler<int> ItemClick;
        public event EventHandler<int> footClick;
        private const int VIEW_ITEM = 0;
        private const int VIEW_HEADER = 1;
        private const int VIEW_FOOTER = 2;

        public FoxMarriageInnerAdapter(List<tFoxBase> data, Context context)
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

        public override long GetItemId(int position)
        {
            // The id is just the position, so ids move whenever entries are inserted or removed.
            return position;
        }

        public override int GetItemViewType(int position)
        {
            // This is checked before the position: when the first entry's _tokenid is "-99",
            // VIEW_HEADER is returned for any position. Otherwise only the last index is the
            // footer; with 5 entries, index 4 is the footer and 0 to 3 are fox rows.
            if (mData.Count > 0 && mData[0]._tokenid == "-99")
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
            if (holder is FoxMarriageInnerHolder)
            {
                var vh = holder as FoxMarriageInnerHolder;
                var fox = mData[position];

                // _calls[1] is the image name and needs at least two entries; the avatar-size
                // suffix is appended. Without it an empty string is passed to the loader.
                if (fox._calls != null && fox._calls.Length > 1)
                {
                    GliderImageLoaderUtil.loadImgRound(mContext, fox._calls[1] + CommonUtils.IMG_SEVEN_NIU_SUFFIX2, vh.mFoxHeadImg);
                }
                else
                {
                    GliderImageLoaderUtil.loadImgRound(mContext, "", vh.mFoxHeadImg);
                }

                // The name is always written, empty when _calls is missing, so a recycled view
                // never keeps the previous fox's name.
                if (fox._calls != null && fox._calls.Length > 0)
                {
                    vh.mFoxName.Text = ToolsKit.foxToString(fox._calls[0], "");
                }
                else
                {
                    vh.mFoxName.Text = "";
                }

                // Generation 2 with token id "15" reads "2代 #15".
                vh.mFoxGeneration.Text = fox._generation + "代 #" + ToolsKit.foxToString(fox._tokenid, "");
                vh.mFoxStatus.Text = getStatus(fox._sta, fox._isgestating, fox._isready);
            }
            else if (holder is FoxMarriageInnerHeadHolder)
            {
                var vh = holder as FoxMarriageInnerHeadHolder;
                if (vh.mTopText != null)
                {
                    vh.mTopText.Text = "暂无可选择的狐狸";
                }
            }
            else if (holder is FoxMarriageInnerFootViewHolder)
            {
                var vh = holder as FoxMarriageInnerFootViewHolder;

                vh.footer_text_view.Text = mData[position]._tokenid;
                // State 1 is visible and tappable, 2 and 3 are visible but disabled, and 4 hides
                // the text without changing Enabled. Any other value leaves whatever the recycled
                // view last had.
                switch (mData[position]._id)
                {
                    case 1:
                        vh.footer_text_view.Visibility = ViewStates.Visible;
                        vh.foot_container.Enabled = true;
                        break;
                    case 2:
                        vh.footer_text_view.Visibility = ViewStates.Visible;
                        vh.foot_container.Enabled = false;
                        break;
                    case 3:
                        vh.footer_text_view.Visibility = ViewStates.Visible;
                        vh.foot_container.Enabled = false;
                        break;
                    case 4:
                        vh.footer_text_view.Visibility = ViewStates.Gone;
                        break;
                }
            }
        }

        /// <summary>
        /// 狐狸状态：0 空闲（怀孕中/可出生），-1 出售中，-2 相亲中，大于0 旅行中
        /// </summary>
        private string getStatus(int status, bool isgestating, bool isready)
        {
            // Only status 0 is split by the gestation flags, and isready counts only while
            // gestating: (0, true, false) gives "怀孕中", while (0, false, true) gives "空闲". Values
            // below -2 give "".
            if (status == 0)
            {
                if (isgestating && isready)
                {
                    return "可出生";
                }
                else if (isgestating && !isready)
                {
                    return "怀孕中";
                }
                return "空闲";
            }
            else if (status == -1)
            {
                return "出售中";
            }
            else if (status == -2)
            {
                return "相亲中";
            }
            else if (status > 0)
            {
                return "旅行中";
            }
            return "";
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == VIEW_ITEM)
            {
                View view = LayoutInflater.From(mContext).Inflate(Resource.Layout.item_marriage_inner, parent, false);
                return new FoxMarriageInnerHolder(view, OnClick);
            }
            else if (viewType == VIEW_HEADER)
            {
                View view = LayoutInflater.From(mContext).Inflate(Resource.Layout.item_fox_list_head, parent, false);
                return new FoxMarriageInnerHeadHolder(view);
            }
            else if (viewType == VIEW_FOOTER)
            {
                View view = LayoutInflater.From(mContext).Inflate(Resource.Layout.item_foot_view, parent, false);
                return new FoxMarriageInnerFootViewHolder(view, OnFootLoadMoreclik);
            }
            // An unknown view type yields no holder; GetItemViewType only returns the three known
            // types.
            return null;
        }

        /// <summary>
        /// Raises ItemClick only when something is subscribed; a tap with no listener does nothing.
        /// </summary>
        private void OnClick(int position)
        {
            if (ItemClick != null)
            {
                ItemClick(this, position);
            }
        }

        private void OnFootLoadMoreclik(int position)
        {
            if (footClick != null)
            {
                footClick(this, position);
            }
        }
    }

    public class FoxMarriageInnerHolder : RecyclerView.ViewHolder
    {
        public ImageView mFoxHeadImg;
        public TextView mFoxName;
        public TextView mFoxGeneration;
        public TextView mFoxStatus;

        public FoxMarriageInnerHolder(View itemView, Action<int> listener) : base(itemView)
        {
            mFoxHeadImg = itemView.FindViewById<ImageView>(Resource.Id.iff_head_icon);
            mFoxName = itemView.FindViewById<TextView>(Resource.Id.iff_fox_name);
            mFoxGeneration = itemView.FindViewById<TextView>(Resource.Id.iff_generation_num);
            mFoxStatus = itemView.FindViewById<TextView>(Resource.Id.iff_fox_status);
            // LayoutPosition is read at tap time, so a recycled holder reports its current row
            // rather than the row it was created for.
            itemView.Click += (sender, e) => listener(base.LayoutPosition);
        }
    }

    public class FoxMarriageInnerHeadHolder : RecyclerView.ViewHolder
    {
        public TextView mTopText;

        public FoxMarriageInnerHeadHolder(View view) : base(view)
        {
            mTopText = view.FindViewById<TextView>(Resource.Id.top_text);
        }
    }

    public class FoxMarriageInnerFootViewHolder : RecyclerView.ViewHolder
    {
        public LinearLayout foot_container;
        public TextView footer_text_view;

        public FoxMarriageInnerFootViewHolder(View view, Action<int> listener) : base(view)
        {
            foot_container = view.FindViewById<LinearLayout>(Resource.Id.foot_container);
            footer_text_view = view.FindViewById<TextView>(Resource.Id.footer_text_view);
            // States 2 and 3 disable this container, which keeps taps from reaching footClick.
            foot_container.Click += (sender, e) => listener(base.LayoutPosition);
        }
    }
}
