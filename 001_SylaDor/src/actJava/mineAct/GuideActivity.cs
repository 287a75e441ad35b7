/*
 * Shows a full-screen, three-page guide in a ViewPager driven by a tab bar, then leads to the
 * login screen. Tab selection and page swipes stay in sync both ways, and each change updates
 * index and the text of as_text. Tapping as_text opens LgLoginActivity and finishes this activity
 * from any page. Only on the last page does it first store "isGuide" as "true" in local
 * preferences.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.Provider;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using SylaDor.actJava.adapter;
using SylaDor.actJava.entity;
using SylaDor.actJava.foxact;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.utils;
using Nethereum.Util;
using Newtonsoft.Json;
using NewFoxModel;
using Android.Support.V4.App;
using SylaDor.actJava.login;
using Android.Support.V4.View;

namespace SylaDor.actJava.mineAct
{
    [Activity(Label = "GuideActivity")]
    public class GuideActivity : BaseActivity
    {
        Context mContext;
        ViewPager viewPager;
        FoxGuideAdapter mAdapter;
        /// <summary>
        /// These constants equal the tab and pager positions 0, 1 and 2 used by index.
        /// </summary>
        public const int PAGE_ONE = 0;
        public const int PAGE_TWO = 1;
        public const int PAGE_THREE = 2;
        TextView as_text;
        /// <summary>
        /// Starts at 0, so tapping as_text before any tab change takes the PAGE_ONE path.
        /// </summary>
        int index;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The no-title feature must be requested before SetContentView, or Android rejects it.
            RequestWindowFeature(WindowFeatures.NoTitle);
            Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
            SetContentView(Resource.Layout.ac_fox_guide);
            mContext = this;
            initview();
        }

        void initview()
        {
            TabLayout title_bar = FindViewById<TabLayout>(Resource.Id.title_bar);
            as_text = FindViewById<TextView>(Resource.Id.as_text);
            title_bar.AddTab(title_bar.NewTab().SetText("1"));
            title_bar.AddTab(title_bar.NewTab().SetText("2"));
            title_bar.AddTab(title_bar.NewTab().SetText("3"));
            title_bar.TabMode = TabLayout.ModeFixed;
            viewPager = FindViewById<ViewPager>(Resource.Id.viewpage);
            mAdapter = new FoxGuideAdapter(SupportFragmentManager, title_bar.TabCount);
            viewPager.Adapter = mAdapter;

            // With a limit of 2, the pager keeps all three pages alive whichever one is current.
            viewPager.OffscreenPageLimit = 2;
            viewPager.CurrentItem = PAGE_ONE;
            // Fires both for tab taps and for swipes, because the listener added below selects the
            // matching tab on each page change.
            title_bar.TabSelected += delegate (object s, TabLayout.TabSelectedEventArgs e) {

                viewPager.CurrentItem = e.Tab.Position;
                index = e.Tab.Position;
                switch (index)
                {
                    case PAGE_ONE:
                        as_text.Text = "点击跳过";
                        break;
                    case PAGE_TWO:
                        as_text.Text = "点击跳过";
                        break;
                    case PAGE_THREE:
                        as_text.Text = "开始体验";
                        break;
                }
            };

            viewPager.AddOnPageChangeListener(new TabLayout.TabLayoutOnPageChangeListener(title_bar));
            as_text.Click += delegate
            {
                switch (index)
                {
                    case PAGE_ONE:
                        Intent intent = new Intent(this, typeof(LgLoginActivity));
                        StartActivity(intent);
                        Finish();
                        break;
                    case PAGE_TWO:
                        Intent intent2 = new Intent(this, typeof(LgLoginActivity));
                        StartActivity(intent2);
                        Finish();
                        break;
                    case PAGE_THREE:
                        // This is the only path that writes the isGuide flag; skipping from an
                        // earlier page leaves it unset.
                        PCH.putXmlStr(this, "isGuide", "true");
                        Intent intent3 = new Intent(this, typeof(LgLoginActivity));
                        StartActivity(intent3);
                        Finish();
                        break;
                }
            };
        }
    }
}
