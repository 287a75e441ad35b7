/*
 * Hosts four tabbed child pages in a ViewPager and keeps the tab and the page selection in step in
 * both directions.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using Android.Support.Design.Widget;
using SylaDor.actJava.adapter;
using Android.Support.V4.View;

namespace SylaDor.actJava.mainFrg
{
    public class FoxPropertyFragment : Android.Support.V4.App.Fragment
    {
        ViewPager viewPager;
        FoxFmlChildPropertyAdapter mAdapter;
        /// <summary>
        /// Page indices matching the order of the tabs added in initView, starting at 0.
        /// </summary>
        public const int PAGE_ONE = 0;
        public const int PAGE_TWO = 1;
        public const int PAGE_THREE = 2;
        public const int PAGE_FOUR = 3;

        public static FoxPropertyFragment newInstance()
        {
            return new FoxPropertyFragment();
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fox_propertyA_fragment, container, false);
            initView(view);
            return view;
        }

        private void initView(View view)
        {
            TabLayout tablayout = view.FindViewById<TabLayout>(Resource.Id.fpf_tablayout);

            tablayout.AddTab(tablayout.NewTab().SetText("外观"));
            tablayout.AddTab(tablayout.NewTab().SetText("属性"));
            tablayout.AddTab(tablayout.NewTab().SetText("资料"));
            tablayout.AddTab(tablayout.NewTab().SetText("交易/婚恋"));

            tablayout.TabMode = TabLayout.ModeFixed;
            var currentApiVersion = Android.OS.Build.VERSION.SdkInt;

            viewPager = view.FindViewById<ViewPager>(Resource.Id.fpf_viewpager);
            // The adapter gets the tab count, 4, so the pager has one page per tab; it uses the
            // child fragment manager because the pages live inside this fragment.
            mAdapter = new FoxFmlChildPropertyAdapter(ChildFragmentManager, tablayout.TabCount);
            viewPager.Adapter = mAdapter;
            // With four pages, a limit of 4 keeps all the other pages created while the user
            // switches between them.
            viewPager.OffscreenPageLimit = 4;
            viewPager.CurrentItem = PAGE_ONE;
            // Tab taps move the pager, and the listener below moves the tab indicator on swipes,
            // so either input keeps both in sync.
            tablayout.TabSelected +=
                (object s, TabLayout.TabSelectedEventArgs e) =>
                {
                    viewPager.CurrentItem = e.Tab.Position;
                };
            viewPager.AddOnPageChangeListener(new TabLayout.TabLayoutOnPageChangeListener(tablayout));
        }
    }
}
