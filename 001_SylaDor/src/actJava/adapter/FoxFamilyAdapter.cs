/*
 * Binds a list of tFoxBase records to a RecyclerView as one of three row layouts: a fox row, a
 * header panel or a load-more footer. GetItemViewType picks the layout from the data,
 * OnCreateViewHolder inflates the matching holder, and OnBindViewHolder fills it. For fox rows,
 * getStatus turns the status code and gestation flags into a label, icon and dot. Taps on fox rows
 * and on the footer come back through the holders' listener delegates to OnClick and
 * OnFootLoadMoreclik, which raise ItemClick and footClick with the tapped position. The header's
 * buttons open other activities directly, and opening the introduction stores a flag that changes
 * which header panel is shown.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.mineAct;
using SylaDor.actJava.webview;
using SylaDor.actJava.utils;
using SylaDor.WCF.Fox;

namespace SylaDor.actJava.adapter
{
    /// <summary>
    /// The adapter does not append the footer itself. The footer is the last element of mData, so
    /// callers keep a footer entry at the end of the list. Its _tokenid is the footer text and its
    /// _id is the footer state code.
    /// </summary>
    public class FoxFamilyAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Only the reference is stored, not a copy, so changes the caller makes to this list show
        /// up once the RecyclerView is notified.
        /// </summary>
        private List<tFoxBase> mData;
        private Context mContext;
        /// <summary>
        /// Raised with the adapter position of a tapped fox row; footClick below is raised the same
        /// way for a tapped footer.
        /// </summary>
        public event EventHandler<int> ItemClick;
        public event EventHandler<int> footClick;
        private const int VIEW_ITEM = 0;
        private const int VIEW_HEADER = 1;
        private const int VIEW_FOOTER = 2;

        public FoxFamilyAdapter(List<tFoxBase> data, Context context)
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

        /// <summary>
        /// Ids equal positions, so an entry's id changes whenever it moves in the list.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// The header test looks only at mData[0] and ignores position: when the first entry's
        /// _tokenid is "-99", every position reports VIEW_HEADER. Otherwise the last position is
        /// the footer and all others are fox rows. For example, with 5 entries, positions 0 to 3
        /// are rows and 4 is the footer.
        /// </summary>
        public override int GetItemViewType(int position)
        {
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
            if (holder is FoxFamilyHolder)
            {
                var vh = holder as FoxFamilyHolder;

                // _calls holds the name at index 0 and the avatar at index 1. When _calls is null
                // neither view is set here, so a recycled holder keeps what it showed before.
                if (mData[position]._calls != null)
                {
                    // The avatar URL is _calls[1] with CommonUtils.IMG_SEVEN_NIU_SUFFIX2 appended,
                    // loaded rounded. With fewer than two entries an empty URL is passed instead,
                    // so a one-element _calls loads "" but still sets the name from _calls[0].
                    if (mData[position]._calls.Length > 1)
                    {
                        GliderImageLoaderUtil.loadImgRound(mContext, mData[position]._calls[1] + CommonUtils.IMG_SEVEN_NIU_SUFFIX2, vh.mFoxHeadImg);
                    }
                    else
                    {
                        GliderImageLoaderUtil.loadImgRound(mContext, "", vh.mFoxHeadImg);
                    }

                    if (mData[position]._calls.Length > 0)
                    {
                        vh.mFoxName.Text = mData[position]._calls[0].foxToString("");
                    }
                    else
                    {
                        vh.mFoxName.Text = "";
                    }
                }

                // For example, _generation 3 gives "3代 #" followed by the foxToString result for
                // _tokenid.
                vh.mFoxGeneration.Text = mData[position]._generation + "代 #" + mData[position]._tokenid.foxToString("");
                // mFoxStatus is the label getStatus writes to; the other views passed in are its
                // icon, its dot and their containers.
                getStatus(vh.ifa_fox_dot_lay, vh.iff_dot, mData[position]._sta, vh.mFoxStatus, vh.ifa_fox_status_img, vh.iff_fox_liulang, mData[position]._isgestating, mData[position]._isready);
            }
            else if (holder is HeadViewHolder)
            {
                var vh = holder as HeadViewHolder;
                // Two stored strings choose one of three header panels. Without "hasFox" under
                // mainpage_sta_one, nff_no_fox shows until mainpage_sta_two reads
                // "hasLookIntroduce", and after that fox_acti shows. With "hasFox", fox_no_default
                // shows. Exactly one panel is visible in each case.
                if (PCH.getXmlStr(mContext, "mainpage_sta_one") != "hasFox")
                {
                    if (PCH.getXmlStr(mContext, "mainpage_sta_two") != "hasLookIntroduce")
                    {
                        vh.nff_no_fox.Visibility = ViewStates.Visible;
                        vh.fox_no_default.Visibility = ViewStates.Gone;
                        vh.fox_acti.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        vh.nff_no_fox.Visibility = ViewStates.Gone;
                        vh.fox_no_default.Visibility = ViewStates.Gone;
                        vh.fox_acti.Visibility = ViewStates.Visible;
                    }

                }
                else
                {
                    vh.nff_no_fox.Visibility = ViewStates.Gone;
                    vh.fox_no_default.Visibility = ViewStates.Visible;
                    vh.fox_acti.Visibility = ViewStates.Gone;
                }
                // Tapping nff_no_fox opens WebActivity with a title and a URL, then stores
                // "hasLookIntroduce". The next bind therefore switches the header from nff_no_fox
                // to fox_acti.
                vh.nff_no_fox.Click += (a, b) =>
                 {
                     // When PerfectClick.check() returns true the tap is dropped before anything
                     // opens; the other two header handlers use the same guard.
                     if (PerfectClick.check())
                     {
                         return;
                     }
                     var intent = new Intent(mContext, typeof(WebActivity));
                     intent.PutExtra("title", "小怪狐介绍");
                     intent.PutExtra("url", "https://h5.game.example/#tab1");
                     mContext.StartActivity(intent);
                     PCH.putXmlStr(mContext, "mainpage_sta_two", "hasLookIntroduce");
                 };
                // fox_go_invite opens MyInviteScreeenActivity and fox_go_activ opens
                // MyInviteActivity; neither changes the stored header flags.
                vh.fox_go_invite.Click += (a, b) =>
                {
                    if (PerfectClick.check())
                    {
                        return;
                    }
                    var intent = new Intent(mContext, typeof(MyInviteScreeenActivity));
                    mContext.StartActivity(intent);
                };
                vh.fox_go_activ.Click += (a, b) =>
                    {
                        if (PerfectClick.check())
                        {
                            return;
                        }
                        var intent = new Intent(mContext, typeof(MyInviteActivity));
                        mContext.StartActivity(intent);
                    };


            }
            else if (holder is FootViewHolder)
            {
                var vh = holder as FootViewHolder;

                // The footer entry reuses tFoxBase fields: _tokenid is shown as the text and _id
                // selects the state. Case 1 enables foot_container so taps reach footClick. Cases
                // 2 and 3 keep the text but disable the container, and case 4 hides the text. Any
                // other value leaves the views as they were last bound.
                vh.footer_text_view.Text = mData[position]._tokenid;
                switch (mData[position]._id)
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
                    case 4:
                        vh.footer_text_view.Visibility = ViewStates.Gone;
                        break;
                }



            }
        }


        /// <summary>
        /// Sets the label, icon and dot of one row from a status code and two gestation flags.
        /// linearLayout is only ever set to Visible here. A status below -2 matches no branch and
        /// leaves every view as it was.
        /// </summary>
        private void getStatus(RelativeLayout dotLay, View dot, int status, TextView textView, ImageView imageView, LinearLayout linearLayout, bool isgestating, bool isready)
        {
            //0   空闲
            //-1  卖方
            //-2  相亲中
            //大于0，旅行中
            if (status == 0)//空闲
            {
                // With status 0, gestating and ready gives "可出生" with figure30 and the dot shown.
                // Gestating but not ready gives "怀孕中" with figure29 and the dot hidden inside a
                // visible dot layout. Not gestating hides the icon, the dot and the dot layout.
                if (isgestating && isready)
                {
                    textView.Text = "可出生";
                    linearLayout.Visibility = ViewStates.Visible;
                    imageView.Visibility = ViewStates.Visible;
                    imageView.SetImageResource(Resource.Drawable.figure30);
                    dot.Visibility = ViewStates.Visible;
                    dotLay.Visibility = ViewStates.Visible;
                }
                else if (isgestating && !isready)
                {
                    textView.Text = "怀孕中";
                    linearLayout.Visibility = ViewStates.Visible;
                    imageView.Visibility = ViewStates.Visible;
                    imageView.SetImageResource(Resource.Drawable.figure29);
                    dot.Visibility = ViewStates.Gone;
                    dotLay.Visibility = ViewStates.Visible;
                }
                else
                {
                    textView.Text = "空闲";
                    linearLayout.Visibility = ViewStates.Visible;
                    dotLay.Visibility = ViewStates.Gone;
                    imageView.Visibility = ViewStates.Gone;
                    dot.Visibility = ViewStates.Gone;
                }
            }
            else if (status == -1)
            {
                // -1 and -2 both show the icon with the dot hidden; -1 uses figure32 and -2 uses
                // figure31.
                textView.Text = "出售中";
                linearLayout.Visibility = ViewStates.Visible;
                dot.Visibility = ViewStates.Gone;
                imageView.Visibility = ViewStates.Visible;
                dotLay.Visibility = ViewStates.Visible;
                imageView.SetImageResource(Resource.Drawable.figure32);
            }
            else if (status == -2)
            {
                textView.Text = "相亲中";
                dot.Visibility = ViewStates.Gone;
                imageView.Visibility = ViewStates.Visible;
                linearLayout.Visibility = ViewStates.Visible;
                dotLay.Visibility = ViewStates.Visible;
                imageView.SetImageResource(Resource.Drawable.figure31);
            }
            else if (status > 0)
            {
                // Any positive status shows "旅行中" with the same figure31 icon used for -2.
                linearLayout.Visibility = ViewStates.Visible;
                dot.Visibility = ViewStates.Gone;
                textView.Text = "旅行中";
                imageView.Visibility = ViewStates.Visible;
                dotLay.Visibility = ViewStates.Visible;
                imageView.SetImageResource(Resource.Drawable.figure31);
            }
        }

        /// <summary>
        /// Inflates the layout for the type from GetItemViewType. Item and footer holders are given
        /// a callback; the header holder gets none because its handlers are attached in
        /// OnBindViewHolder. A type outside 0 to 2 returns null, but GetItemViewType never produces
        /// one.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == VIEW_ITEM)
            {
                View view = LayoutInflater.From(mContext).Inflate(Resource.Layout.item_fox_family_and, parent, false);
                return new FoxFamilyHolder(view, OnClick);
            }
            else if (viewType == VIEW_HEADER)
            {
                View view = LayoutInflater.From(mContext).Inflate(Resource.Layout.item_fox_family_header, parent, false);
                return new HeadViewHolder(view);
            }
            else if (viewType == VIEW_FOOTER)
            {
                View view = LayoutInflater.From(mContext).Inflate(Resource.Layout.item_foot_view, parent, false);
                return new FootViewHolder(view, OnFootLoadMoreclik);
            }
            return null;
        }


        /// <summary>
        /// Called by a FoxFamilyHolder with its LayoutPosition; ItemClick is raised only when it
        /// has a subscriber.
        /// </summary>
        private void OnClick(int position)
        {
            if (ItemClick != null)
            {
                ItemClick(this, position);
            }
        }

        /// <summary>
        /// Called by a FootViewHolder with the footer's LayoutPosition, which is ItemCount - 1
        /// while the footer is last.
        /// </summary>
        private void OnFootLoadMoreclik(int position)
        {
            if (footClick != null)
            {
                footClick(this, position);
            }
        }


    }

    public class FoxFamilyHolder : RecyclerView.ViewHolder
    {
        public TextView mFoxGeneration;
        public TextView mFoxName;
        public TextView mFoxStatus;
        public ImageView mFoxHeadImg;
        public ImageView ifa_fox_status_img;
        public LinearLayout iff_fox_liulang;
        public View iff_dot;
        public RelativeLayout ifa_fox_dot_lay;

        public FoxFamilyHolder(View itemView, Action<int> listener) : base(itemView)
        {
            mFoxGeneration = itemView.FindViewById<TextView>(Resource.Id.tv_item_fox_generation);
            mFoxName = itemView.FindViewById<TextView>(Resource.Id.tv_item_fox_name);
            mFoxHeadImg = itemView.FindViewById<ImageView>(Resource.Id.iv_item_fox_head);
            iff_dot = itemView.FindViewById<View>(Resource.Id.iff_dot);
            ifa_fox_status_img = itemView.FindViewById<ImageView>(Resource.Id.ifa_fox_status_img);
            mFoxStatus = itemView.FindViewById<TextView>(Resource.Id.tv_item_fox_status);
            iff_fox_liulang = itemView.FindViewById<LinearLayout>(Resource.Id.iff_fox_liulang);
            ifa_fox_dot_lay = itemView.FindViewById<RelativeLayout>(Resource.Id.ifa_fox_dot_lay);
            // LayoutPosition is read at tap time, so the reported position reflects the latest
            // layout rather than the position at creation.
            itemView.Click += (sender, e) => listener(base.LayoutPosition);
        }
    }

    /// <summary>
    /// Holds the header's three panels and two tap targets; click handling is attached by the
    /// adapter, not here.
    /// </summary>
    public class HeadViewHolder : RecyclerView.ViewHolder
    {
        public ImageView nff_no_fox;
        public Button fox_go_invite;
        public LinearLayout fox_no_default;
        public LinearLayout fox_acti;
        public LinearLayout fox_go_activ;

        public HeadViewHolder(View view) : base(view)
        {
            nff_no_fox = view.FindViewById<ImageView>(Resource.Id.nff_no_fox);
            fox_no_default = view.FindViewById<LinearLayout>(Resource.Id.fox_no_default);
            fox_acti = view.FindViewById<LinearLayout>(Resource.Id.fox_acti);
            fox_go_invite = view.FindViewById<Button>(Resource.Id.fox_go_invite);
            fox_go_activ = view.FindViewById<LinearLayout>(Resource.Id.fox_go_activ);
            
        }
    }


    public class FootViewHolder : RecyclerView.ViewHolder
    {
        public LinearLayout foot_container;
        public TextView footer_text_view;

        public FootViewHolder(View view, Action<int> listener) : base(view)
        {
            foot_container = view.FindViewById<LinearLayout>(Resource.Id.foot_container);
            footer_text_view = view.FindViewById<TextView>(Resource.Id.footer_text_view);
            // Only foot_container forwards taps, passing the holder's position at the moment of
            // the tap.
            foot_container.Click += (sender, e) => listener(base.LayoutPosition);
        }
    }
}
