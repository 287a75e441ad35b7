/*
 * Hosts two tabs, "集市" and "婚姻", over a ViewPager whose FoxMarketAdapter gets the child fragment
 * manager and the tab count. Selecting a tab moves the pager, and a TabLayoutOnPageChangeListener
 * moves the tab when the pager is swiped, keeping the two in step. On each resume a stored
 * "blinddata" flag of "true" switches to the second page and is then reset to "false".
 */
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Graphics.Drawable;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;

using SylaDor.actJava.adapter;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.utils;
using SylaDor.WCF.Fox;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Newtonsoft.Json;
namespace SylaDor.actJava.mainFrg
{
    public class FoxMarketFragment : Android.Support.V4.App.Fragment
    {
        static string FLASH_CARD_QUESTION = "card_question";
        static string FLASH_CARD_ANSWER = "card_answer";
        ViewPager viewPager;
        FoxMarketAdapter mAdapter;
        // 第一页
        public const int PAGE_ONE = 0;

        // 第二页
        public const int PAGE_TWO = 1;

        // 顶部标题tab
        private TabLayout tab;

        /// <summary>
        /// Stores both strings in the Arguments bundle under the card keys.
        /// </summary>
        public static FoxMarketFragment newInstance(string question, string answer)
        {
            FoxMarketFragment f = new FoxMarketFragment();
            Bundle args = new Bundle();
            args.PutString(FLASH_CARD_QUESTION, question);
            args.PutString(FLASH_CARD_ANSWER, answer);
            f.Arguments = args;
            return f;
        }


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.FoxmarketFrag, container, false);
            initView(view);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // The flag is cleared even when viewPager is null, so the jump happens at most once
            // for each time the flag is set to "true".
            if (PCH.getXmlStr(Activity, "blinddata") == "true")
            {
                if (viewPager != null)
                {
                    viewPager.CurrentItem = PAGE_TWO;
                }
                PCH.putXmlStr(Activity, "blinddata", "false");
            }

        }

        private void initView(View view)
        {
            tab = view.FindViewById<TabLayout>(Resource.Id.tabs);
            tab.AddTab(tab.NewTab().SetText("集市"));
            tab.AddTab(tab.NewTab().SetText("婚姻"));
            tab.TabGravity = TabLayout.GravityFill;



            int currentapiVersion = (int)Android.OS.Build.VERSION.SdkInt;//当前手机SDK版本
            viewPager = view.FindViewById<ViewPager>(Resource.Id.container);
            // The tab count is passed as the page count, so there is one page for each tab added
            // above.
            mAdapter = new FoxMarketAdapter(ChildFragmentManager, tab.TabCount);
            viewPager.Adapter = mAdapter;
            // The fragment always starts on the market tab, PAGE_ONE.
            viewPager.CurrentItem = PAGE_ONE;

            tab.TabSelected += (s, e) =>
            {
                viewPager.CurrentItem = e.Tab.Position;
            };

            viewPager.AddOnPageChangeListener(new TabLayout.TabLayoutOnPageChangeListener(tab));

        }

    }
}
