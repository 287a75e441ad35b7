/*
 * Renders a fixed menu of seven entries whose captions come from mItemTitles, each row with an
 * icon, a remark text, an arrow and a dot indicator. Binding runs two passes by position: a switch
 * sets the icon and the visibility of the remark, arrow and dot, then an if chain sets the
 * remark's text and color. Rows 3 and 4 read stored values through PCH.getXmlStr using the context
 * given to the constructor. Taps travel from the holder's click handler to OnClick and then to
 * ItemClick subscribers with the row position.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.entity;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.utils;
using Android.Support.V4.Content;
using Android.Graphics;
using Android.Content;
using static Android.Support.V7.Widget.RecyclerView;
using SylaDor.actJava.fragment;
using SylaDor.actJava.registerOrLogin;

namespace SylaDor.actJava.adapter
{
    public class MineChoiceAdapter : Android.Support.V7.Widget.RecyclerView.Adapter
    {
        /// <summary>
        /// ItemCount is the length of this array and binding indexes it by position. The icon
        /// switch only handles indexes 0 to 6, so a new title also needs a matching case to get an
        /// icon.
        /// </summary>
        public string[] mItemTitles = new string[] { "管理钱包", "我的宝物", "我的操作", "我的邀请", "一键加群", "小怪狐介绍", "检测更新" };
        private Android.Content.Context mContext;
        public event EventHandler<int> ItemClick;

        public MineChoiceAdapter(Android.Content.Context context)
        {
            mContext = context;

        }
        public override Android.Support.V7.Widget.RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.foxMineChoiceLayout, parent, false);

            return new ChoiceViewHolder(itemView, OnClick);
        }
        public override void OnBindViewHolder(Android.Support.V7.Widget.RecyclerView.ViewHolder holder, int position)
        {
            // The as cast yields null for any other holder type, and the next line would then
            // throw NullReferenceException. Only ChoiceViewHolder is created by this adapter.
            var item = holder as ChoiceViewHolder;
            item.Caption.Text = mItemTitles[position];
            // The dot is hidden before the switch so that a recycled holder that showed it for row
            // 3 does not carry it onto another row.
            item.iff_dot.Visibility = ViewStates.Gone;
            switch (position)
            {
                case 0:
                    item.Image.SetImageResource(Resource.Drawable.mine_name_manager);
                    item.fox_mine_choice_marks.Visibility = ViewStates.Invisible;
                    item.fox_mine_choice_arrow.Visibility = ViewStates.Visible;
                    break;
                case 1:
                    item.Image.SetImageResource(Resource.Drawable.mine_my_stuff);
                    item.fox_mine_choice_marks.Visibility = ViewStates.Invisible;
                    item.fox_mine_choice_arrow.Visibility = ViewStates.Visible;
                    break;
                case 2:
                    item.Image.SetImageResource(Resource.Drawable.mine_my_operate);
                    item.fox_mine_choice_marks.Visibility = ViewStates.Invisible;
                    item.fox_mine_choice_arrow.Visibility = ViewStates.Visible;
                    break;
                case 3:
                    item.Image.SetImageResource(Resource.Drawable.mine_my_invite);
                    // Row 3 shows its remark and may show the dot, which depends on the stored
                    // flag checked below.
                    item.fox_mine_choice_marks.Visibility = ViewStates.Visible;
                    item.fox_mine_choice_arrow.Visibility = ViewStates.Visible;
                    // Once any non-empty value is stored under "hasClickInvite", the dot stays
                    // hidden. While nothing is stored, row 3 shows it.
                    if (ToolsKit.isStringNotEmpty(PCH.getXmlStr(mContext, "hasClickInvite")))
                    {
                        item.iff_dot.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        item.iff_dot.Visibility = ViewStates.Visible;
                    }
                    break;
                case 4:
                    item.Image.SetImageResource(Resource.Drawable.mine_join_group);
                    item.fox_mine_choice_marks.Visibility = ViewStates.Visible;
                    item.fox_mine_choice_arrow.Visibility = ViewStates.Visible;
                    break;
                case 5:
                    item.Image.SetImageResource(Resource.Drawable.mine_about_us);
                    item.fox_mine_choice_marks.Visibility = ViewStates.Invisible;
                    item.fox_mine_choice_arrow.Visibility = ViewStates.Visible;
                    break;
                case 6:
                    item.Image.SetImageResource(Resource.Drawable.mine_check_version);
                    item.fox_mine_choice_marks.Visibility = ViewStates.Visible;
                    item.fox_mine_choice_arrow.Visibility = ViewStates.Visible;
                    break;
                default:
                    break;
            }

            // Runs after the switch and sets the remark for rows 6, 4 and 3. Every other row gets
            // empty text, which clears text left over on a recycled holder. The color is only set
            // in the three branches.
            if (position == 6)
            {
                // The remark is "v " followed by the result of ToolsKit.GetVersion, so a version
                // of "1.2" reads "v 1.2".
                item.fox_mine_choice_marks.Text = "v " + ToolsKit.GetVersion(mContext);
                item.fox_mine_choice_marks.SetTextColor(Android.Graphics.Color.ParseColor("#46424E"));
            }
            else if (position == 4)
            {
                // Row 4 shows whatever string is stored under "qq_group", or whatever getXmlStr
                // returns when nothing is stored.
                item.fox_mine_choice_marks.Text =  PCH.getXmlStr(mContext,"qq_group");
                item.fox_mine_choice_marks.SetTextColor(Android.Graphics.Color.ParseColor("#46424E"));
            }
            else if (position == 3)
            {
                item.fox_mine_choice_marks.Text = "邀请好友送狐狸草";
                item.fox_mine_choice_marks.SetTextColor(Android.Graphics.Color.ParseColor("#AB6F6F"));
            }
            else
            {
                item.fox_mine_choice_marks.Text = "";
            }

        }

        public override int ItemCount
        {
            get { return mItemTitles.Length; }
        }

        /// <summary>
        /// Raises ItemClick only when something has subscribed.
        /// </summary>
        void OnClick(int position)
        {
            if (ItemClick != null)
                ItemClick(this, position);
        }
    }
    public class ChoiceViewHolder : Android.Support.V7.Widget.RecyclerView.ViewHolder
    {
        public Android.Widget.ImageView Image { get; private set; }
        public Android.Widget.TextView Caption { get; private set; }
        public Android.Widget.TextView fox_mine_choice_marks { get; private set; }
        public Android.Widget.ImageView fox_mine_choice_arrow { get; private set; }
        /// <summary>
        /// A public field set once in the constructor. Binding controls its visibility for every
        /// row.
        /// </summary>
        public Android.Views.View iff_dot;
        public ChoiceViewHolder(Android.Views.View itemView, Action<int> listener) : base(itemView)
        {
            Image = itemView.FindViewById<Android.Widget.ImageView>(Resource.Id.fox_mine_choice_img);
            Caption = itemView.FindViewById<Android.Widget.TextView>(Resource.Id.fox_mine_choice_text);
            fox_mine_choice_marks = itemView.FindViewById<Android.Widget.TextView>(Resource.Id.fox_mine_choice_marks);
            fox_mine_choice_arrow = itemView.FindViewById<Android.Widget.ImageView>(Resource.Id.fox_mine_choice_arrow);
            iff_dot = itemView.FindViewById<Android.Views.View>(Resource.Id.iff_dot);
            // LayoutPosition is read at tap time, so the index matches the row's current place
            // even after the layout changes.
            itemView.Click += (sender, e) => listener(base.LayoutPosition);
        }
    }


}
