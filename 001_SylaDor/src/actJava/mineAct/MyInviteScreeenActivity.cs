/*
 * Shows an invite code and a fox picture, and copies a promotional text containing that code to
 * the clipboard when the button is pressed. The picture is the second entry of the _calls array of
 * a tFoxBase passed as JSON in the "bean" extra. When the extra or the array is missing, or the
 * array has fewer than two entries, initImg loads a random bundled image instead.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.foxbase;
using SylaDor.WCF.Fox;
using Newtonsoft.Json;
using SylaDor.actJava.utils;

namespace SylaDor.actJava.mineAct
{
    [Activity(Label = "MyInviteScreeenActivity")]
    public class MyInviteScreeenActivity : BaseActivity
    {
        private Context mContext;
     
        private ImageView fox_img_else;
        private TextView fox_invite_surplus_person;
        private TextView fox_invite_surplus_num;
        private TextView fox_invite_marks;
        private Button fox_invite_btn;
        private tFoxBase foxBase;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_invite_screeen);
            mContext = this;
            initview();
        }

        private void initview()
        {
            var mToolbar = (Android.Support.V7.Widget.Toolbar)FindViewById(Resource.Id.fox_toolbar);

            fox_invite_btn = FindViewById<Button>(Resource.Id.fox_invite_btn);
            fox_invite_marks = FindViewById<TextView>(Resource.Id.fox_invite_marks);
            // The invite code is the stored _id plus 500000; for example, _id 123 shows 500123.
            fox_invite_marks.Text = (PCH.getXmlInt(this,"_id")+500000)+"";
            fox_img_else = FindViewById<ImageView>(Resource.Id.fox_img_else);

            if (Intent.HasExtra("bean")){
                string foxBaseStr = Intent.GetStringExtra("bean");
                foxBase=JsonConvert.DeserializeObject<tFoxBase>(foxBaseStr);
                // _calls[1] is the image used, so the array needs at least two entries; a null or
                // shorter array falls back to initImg.
                if (foxBase._calls!=null){
                    if (foxBase._calls.Length>1){
                        GliderImageLoaderUtil.loadImg(this, foxBase._calls[1]+ CommonUtils.IMG_SEVEN_NIU_SUFFIX, fox_img_else);
                    }
                    else{
                        initImg();
                    }
                }
                else{
                    initImg();
                }
            }
            else{
                initImg();
            }


            SetSupportActionBar(mToolbar);
            SupportActionBar.Title = "截屏分享给好友";
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);

            fox_invite_btn.Click += (a, b) =>
            {
                if (PerfectClick.check())
                {
                    return;
                }
                ClipboardManager cm = (ClipboardManager)GetSystemService(Context.ClipboardService);
                // The copied text embeds fox_invite_marks.Text as it reads at click time, which is
                // the code set in initview.
                cm.Text = "我为最精美有趣的区块链游戏“小怪狐”代言！全球首款以太坊手游App 安卓 iOS 双端同步上线！每只狐狸价值永恒，不可损毁，采用手绘原画设计，既能喂养挣钱，生育宝宝，冒险夺宝！更有种族技能，PK竞技，部落大战等玩法即将放开！使用我的\""+fox_invite_marks.Text+ "\"邀请码注册，即送狐狸草！兑换萌宠、宝物装备，打造你的狐狸帝国！下载地址：https://h5.petgame.example/down/index.html";
                Toast.MakeText(this, "已复制成功!", ToastLength.Short).Show();
            };
        }

        void initImg()
        {
            // j ranges from 0 to 6 because Next excludes its upper bound. Values 0–3 (4 in 7) pick
            // RANDOM_FOX_IMG[0..5], 6 (1 in 7) always picks RANDOM_FOX_IMG_BTM[3], and 4–5 (2 in
            // 7) pick RANDOM_FOX_IMG_BTM[0..4].
            Random random = new Random();
            int j = random.Next(0, 7);
            if (j<=3)
            {
                GliderImageLoaderUtil.loadWholeImg(this, CommonUtils.RANDOM_FOX_IMG[random.Next(0, 6)], fox_img_else);
            }
            else if(j==6){
                GliderImageLoaderUtil.loadWholeImg(this, CommonUtils.RANDOM_FOX_IMG_BTM[3], fox_img_else);
            }
            else{
                GliderImageLoaderUtil.loadWholeImg(this, CommonUtils.RANDOM_FOX_IMG_BTM[random.Next(0, 5)], fox_img_else);
            }
        }

        /// <summary>
        /// Every menu item, including the home-up arrow, closes the screen.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Finish();
            return base.OnOptionsItemSelected(item);
        }
    }
}
