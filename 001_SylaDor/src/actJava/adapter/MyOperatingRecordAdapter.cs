/*
 * Lists tTranLog records as rows, plus a header layout and a trailing load-more footer chosen by
 * view type. GetItemViewType decides from the list's content. If the first record's _tokenid is
 * "-99", every position becomes the header type; otherwise the last position is the footer and the
 * rest are item rows. The footer is itself an element of mArr: its _tokenid carries the footer
 * text and its _id selects the footer state. Item rows offer a copy action for _txhash and a look
 * action raised through lookClick, while the footer raises footClick.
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
    public class MyOperatingRecordAdapter : Android.Support.V7.Widget.RecyclerView.Adapter
    {
        /// <summary>
        /// The list belongs to the caller. Its last element is bound as the footer, so it must
        /// carry footer text in _tokenid and a state in _id rather than transaction data.
        /// </summary>
        private List<tTranLog> mArr;
        private Android.Content.Context mContext;
        private const int VIEW_ITEM = 0;
        private const int VIEW_HEADER = 1;
        private const int VIEW_FOOTER = 2;

        public event EventHandler<int> lookClick;
        public event EventHandler<int> footClick;
        public MyOperatingRecordAdapter(List<tTranLog> mList, Android.Content.Context context)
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
            // The position doubles as the item id, so ids change whenever records shift.
            return position;
        }

        /// <summary>
        /// With three records and no marker, positions 0 and 1 are items and position 2 is the
        /// footer. With _tokenid "-99" in mArr[0], positions 0, 1 and 2 all report the header type.
        /// The count check only guards the read of index 0.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (mArr.Count > 0)
            {
                if (mArr[0]._tokenid == "-99")
                    return VIEW_HEADER;
            }
            if (position == ItemCount - 1)
                return VIEW_FOOTER;
            return VIEW_ITEM;
        }

        /// <summary>
        /// Inflates a different layout for each view type and returns null for a type outside the
        /// three constants.
        /// </summary>
        public override Android.Support.V7.Widget.RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
        {
            if (viewType == VIEW_ITEM)
            {
                var item = Android.Views.LayoutInflater.From(mContext).Inflate(Resource.Layout.foxMyOperateItemLayout, parent, false);
                MyOperatingRecordHolder holder = new MyOperatingRecordHolder(item, OnLookClick);
                // The handler is attached once per created holder and reads holder.LayoutPosition
                // when tapped, so it copies the hash of whichever record that holder currently
                // shows.
                holder.fox_copy.Click += (a, b) =>
                {
                    // When PerfectClick.check returns true, the handler ends without copying.
                    if (PerfectClick.check())
                    {
                        return;
                    }
                    // An exception while getting the clipboard service, indexing mArr or setting
                    // the text is caught here, and no toast appears in that case.
                    try
                    {
                        var mClipboard = (Android.Content.ClipboardManager)mContext.GetSystemService(Android.Content.Context.ClipboardService);
                        mClipboard.Text = mArr[holder.LayoutPosition]._txhash;
                        Toast.MakeText(mContext, "已复制成功，已复制到剪切板!", ToastLength.Short).Show();
                    }
                    catch (Exception ee)
                    {
                    }
                };
                return holder;
            }
            else if (viewType == VIEW_HEADER)
            {
                var item = Android.Views.LayoutInflater.From(mContext).Inflate(Resource.Layout.headDecltexLayout, parent, false);
                return new MyOperatingRecordHeadHolder(item);
            }
            else if (viewType == VIEW_FOOTER)
            {
                var item = Android.Views.LayoutInflater.From(mContext).Inflate(Resource.Layout.loadMoreLayout, parent, false);
                return new MyOperatingRecordFootViewHolder(item, OnFootLoadMoreclik);
            }
            return null;
        }
        public override void OnBindViewHolder(Android.Support.V7.Widget.RecyclerView.ViewHolder holder, int position)
        {
            if (holder is MyOperatingRecordHolder)
            {
                MyOperatingRecordHolder vh = holder as MyOperatingRecordHolder;
                // Formats _addtime with a custom pattern that puts a slash and a space between the
                // date and time parts and uses a 24-hour clock.
                vh.fox_top_time.Text = (mArr[position]._addtime).ToString("yyyy-MM-dd/ HH:mm:ss");
                // The whole record is passed to getStyle along with _ttype so that type 4 can also
                // check _tokenid.
                vh.fox_top_status.Text = "[" + getStyle(mArr[position],mArr[position]._ttype) + "]";
                
                vh.fox_top_name.Text ="#"+ mArr[position]._tokenid + "狐狸";
                // A null hash shows as empty text instead of leaving the previous row's text on a
                // recycled holder.
                vh.fox_order.Text = mArr[position]._txhash ?? "";
                // getStatus also sets fox_status's text color as a side effect, so the label and
                // its color always change together on a recycled row.
                vh.fox_status.Text = "[" + getStatus(mArr[position]._sta, vh.fox_status) + "]";
            }
            else if (holder is MyOperatingRecordHeadHolder)
            {
                MyOperatingRecordHeadHolder vh = holder as MyOperatingRecordHeadHolder;              
            }
            else if (holder is MyOperatingRecordFootViewHolder)
            {
                MyOperatingRecordFootViewHolder vh = holder as MyOperatingRecordFootViewHolder;
                // The footer record's _tokenid is shown as the footer text.
                vh.footer_text_view.Text = mArr[position]._tokenid;
                // _id 1 keeps the container enabled so taps reach footClick. Values 2 and 3
                // disable the container, and a disabled view does not deliver clicks. Any other
                // value hides the footer text.
                switch (mArr[position]._id)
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
        /// Status 1 and status 0 each get their own label and color, and every other value,
        /// negative ones included, gets the failure label. The color is set on the passed TextView
        /// before the label is returned.
        /// </summary>
        string getStatus(int status, TextView textView)
        {
            string statusValue = "";

            if (status == 1)
            {
                statusValue = "交易完成";
                textView.SetTextColor(Android.Graphics.Color.ParseColor("#E89043"));

            }
            else if (status == 0)
            {
                statusValue = "打包中";
                textView.SetTextColor(Android.Graphics.Color.ParseColor("#716679"));
            }
            else
            {
                statusValue = "失败";
                textView.SetTextColor(Android.Graphics.Color.ParseColor("#716679"));
            }
            return statusValue;
        }
        string getStyle(tTranLog bean, int tranType)
        {
            // Starts from the same label that type 9 returns, so any type outside 1 to 11, such as
            // 0 or 12, shows that label.
            string style = "取消出售";
            if (tranType==1)
            {
                style = "出售";
            }
            else if (tranType == 2)
            {
                style = "出售生育";
            }
            else if (tranType == 3)
            {
                style = "购买";
            }
            else if (tranType == 4)
            {
                // Type 4 splits on _tokenid: null or empty picks one label, and any other value
                // picks the other.
                if (bean._tokenid=="" || bean._tokenid == null)
                {
                    style = "内部联姻";
                }
                else
                {
                    style = "购买生育";
                }
                
            }
            else if (tranType == 5)
            {
                style = "喂养";
            }
            else if (tranType == 6)
            {
                style = "吃宝石";
            }
            else if (tranType == 7)
            {
                style = "出生";
            }
            else if (tranType == 8)
            {
                style = "流浪";
            }
            else if (tranType == 9)
            {
                style = "取消出售";
            }
            else if (tranType == 10)
            {
                style = "取消出售生育";
            }
            else if (tranType == 11)
            {
                style = "报名拍卖";
            }

            return style;
        }
        /// <summary>
        /// Raised with the position reported by the item holder's look view, and only when
        /// something has subscribed.
        /// </summary>
        void OnLookClick(int position)
        {
            if (lookClick != null)
                lookClick(this, position);
        }
        /// <summary>
        /// Raised with the footer's layout position, and only when something has subscribed.
        /// </summary>
        void OnFootLoadMoreclik(int position)
        {
            if (footClick != null)
                footClick(this, position);
        }
    }


    public class MyOperatingRecordHolder : Android.Support.V7.Widget.RecyclerView.ViewHolder
    {
        public TextView fox_top_time, fox_top_status, fox_top_name, fox_order, fox_status, fox_copy,fox_look;
        public MyOperatingRecordHolder(View itemView, Action<int> listener) : base(itemView)
        {
            fox_top_time = itemView.FindViewById<TextView>(Resource.Id.fox_top_time);
            fox_top_status = itemView.FindViewById<TextView>(Resource.Id.fox_top_status);
            fox_top_name = itemView.FindViewById<TextView>(Resource.Id.fox_top_name);
            fox_order = itemView.FindViewById<TextView>(Resource.Id.fox_order);
            fox_status = itemView.FindViewById<TextView>(Resource.Id.fox_status);
            fox_copy = itemView.FindViewById<TextView>(Resource.Id.fox_copy);
            fox_look = itemView.FindViewById<TextView>(Resource.Id.fox_look);
            // Only the look view forwards taps to the listener; this holder wires no click on the
            // row as a whole.
            fox_look.Click += (sender, e) => listener(base.LayoutPosition);

        }
    }
    public class MyOperatingRecordHeadHolder : Android.Support.V7.Widget.RecyclerView.ViewHolder
    {
        public TextView mTopText;

        public MyOperatingRecordHeadHolder(View view) : base(view)
        {
            // The header text view is looked up here but not written by the adapter's binding, so
            // it keeps whatever the layout defines.
            mTopText = view.FindViewById<TextView>(Resource.Id.fox_recyle_top_head_text);

        }
    }
    public class MyOperatingRecordFootViewHolder : Android.Support.V7.Widget.RecyclerView.ViewHolder
    {
        public LinearLayout foot_container;
        public  TextView  footer_text_view;
        public MyOperatingRecordFootViewHolder(View view, Action<int> listener) : base(view)
        {
            foot_container = view.FindViewById<LinearLayout>(Resource.Id.foot_container);
            footer_text_view = view.FindViewById<TextView>(Resource.Id.footer_load_text);
            // Forwards the footer's current layout position. While binding has set the container
            // disabled, no clicks arrive.
            foot_container.Click += (sender, e) => listener(base.LayoutPosition);
        }
    }

}
