/*
 * Shows a fox's details on a five-page ViewPager driven by a bottom navigation bar, with pages
 * supplied by FoxFmlPropertyAdapter over a FoxPropertyDeck. The fox arrives as JSON in the "bean"
 * extra. The raw string is kept in json so the toolbar menu can forward it unchanged to
 * MyInviteScreeenActivity. The activity registers itself as the pager's page-change listener and
 * renames the toolbar according to the page position.
 */
using Android.App;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.Media;
using Android.Support.V4.OS;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using NewFoxCom;
using SylaDor.actJava.entity;
using SylaDor.actJava.fragment;
using SylaDor.actJava.transRoot;
using SylaDor.actJava.utils;
using SylaDor.actJava.lan;
using SylaDor.actJava.contract;
using SylaDor.actJava.mineAct;
using SylaDor.actJava.adapter;
using Microcharts.Droid;
using SkiaSharp.Views.Android;
using SkiaSharp;
using Microcharts;
using Android.Support.V4.View;
using Com.Ittianyu.Bottomnavigationviewex;
using Android.Content;
using SylaDor.actJava.foxbase;
using SylaDor.WCF.Fox;
using SylaDor.actJava.myView;
using Newtonsoft.Json;
using Java.Util;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace SylaDor.actJava.actFamily
{
    [Activity(Label = "FmlFoxPropertyActivity")]
    public class FmlFoxPropertyActivity : BaseActivity, ViewPager.IOnPageChangeListener
    {
        private BottomNavigationViewEx bnve;
        private tFoxBase foxBase;
        private Context mContext;
        /// <summary>
        /// Null when no "bean" extra was given; the menu handler then forwards a null extra.
        /// </summary>
        private string json;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_fml_fox_property);
            mContext = this;
            if (this.Intent.HasExtra("bean"))
            {
                json = this.Intent.GetStringExtra("bean");
                foxBase = JsonConvert.DeserializeObject<tFoxBase>(json);
            }
            InitInterface();
        }

        public void InitInterface()
        {
            Toolbar toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = "狐狸属性";
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            toolbar.MenuItemClick += (object sender, Toolbar.MenuItemClickEventArgs e) =>
            {
                Intent intent = new Intent(this, typeof(MyInviteScreeenActivity));
                intent.PutExtra("bean", json);
                StartActivity(intent);
            };
            bnve = (BottomNavigationViewEx)FindViewById(Resource.Id.bnve);
            // Animation, shifting and icons are all switched off, so each item shows as a plain
            // text label of size 14.
            bnve.EnableAnimation(false);
            bnve.EnableShiftingMode(false);
            bnve.EnableItemShiftingMode(false);
            bnve.SetTextSize(14);
            bnve.SetIconVisibility(false);
            var deck = new FoxPropertyDeck();
            var adapter = new FoxFmlPropertyAdapter(this.SupportFragmentManager, deck);
            var viewPager = (ViewPager)FindViewById(Resource.Id.vp);
            viewPager.Adapter = adapter;
            // A limit of 4 keeps all five pages alive, since even from page 0 every other page is
            // within four positions.
            viewPager.OffscreenPageLimit = 4;
            // 这一条目需放于所有基础功能的定义之后
            bnve.SetupWithViewPager(viewPager);
            // Registers this activity so its page callbacks below receive the pager's events.
            viewPager.SetOnPageChangeListener(this);

        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.fmlsetting_main, menu);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Any item reaching this callback, including the home/up arrow, finishes the activity.
            this.Finish();
            return base.OnOptionsItemSelected(item);
        }

        public void OnPageScrollStateChanged(int state)
        {
        }

        /// <summary>
        /// The title is set while scrolling rather than on selection, using position, the leftmost
        /// visible page. Swiping back from page 2 to 1 therefore shows "喂养" as soon as the drag
        /// starts, while swiping forward from 1 to 2 keeps "喂养" until page 2 settles. Positions
        /// above 4 leave the title unchanged.
        /// </summary>
        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
            switch (position)
            {
                case 0:
                    SupportActionBar.Title = "狐狸属性";
                    break;
                case 1:
                    SupportActionBar.Title = "喂养";
                    break;
                case 2:
                    SupportActionBar.Title = "流浪";
                    break;
                case 3:
                    SupportActionBar.Title = "生育";
                    break;
                case 4:
                    SupportActionBar.Title = "收获";
                    break;
            }
        }

        public void OnPageSelected(int position)
        {
        }
    }
}
