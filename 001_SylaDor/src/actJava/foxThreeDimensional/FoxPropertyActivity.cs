using Android.App;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Views;
using SylaDor.actJava.adapter;
using SylaDor.actJava.foxbase;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace SylaDor.actJava.foxThreeDimensional
{
    /// <summary>
    /// 集市/婚姻中狐狸的属性：外观、属性、资料（各页从 Intent 的 "bean" 读取狐狸）
    /// </summary>
    [Activity(Label = "FoxPropertyActivity")]
    public class FoxPropertyActivity : BaseActivity
    {
        private ViewPager viewPager;
        private FoxThreeDimenAdapter mAdapter;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.act_three_property);
            Toolbar toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = "狐狸属性-外观";
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            TabLayout tabLayout = FindViewById<TabLayout>(Resource.Id.tabLayout);
            mAdapter = new FoxThreeDimenAdapter(SupportFragmentManager, 3);
            for (int i = 0; i < mAdapter.Count; i++)
            {
                tabLayout.AddTab(tabLayout.NewTab().SetText(mAdapter.GetPageTitle(i)));
            }
            tabLayout.TabMode = TabLayout.ModeFixed;
            viewPager = FindViewById<ViewPager>(Resource.Id.view_pager);
            viewPager.Adapter = mAdapter;
            viewPager.OffscreenPageLimit = 3;
            viewPager.CurrentItem = 0;
            tabLayout.TabSelected += (s, e) =>
            {
                viewPager.CurrentItem = e.Tab.Position;
                SupportActionBar.Title = "狐狸属性-" + mAdapter.GetPageTitle(e.Tab.Position);
            };
            viewPager.AddOnPageChangeListener(new TabLayout.TabLayoutOnPageChangeListener(tabLayout));
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            this.Finish();
            return base.OnOptionsItemSelected(item);
        }
    }
}
