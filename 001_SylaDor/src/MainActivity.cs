/*
 * Builds the main screen by linking a bottom navigation bar to a ViewPager that gets its pages
 * from MainBtmAdapter. On each resume it checks a saved flag, and when the flag is "true" it
 * switches the bar to its second item.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.View;
using Com.Ittianyu.Bottomnavigationviewex;
using SylaDor.actJava.adapter;
using SylaDor.actJava.entity;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.utils;

namespace SylaDor
{
    /// <summary>
    /// 主界面：我的狐狸、集市、新世界、我的
    /// </summary>
    [Activity(Label = "MainActivity")]
    public class MainActivity : BaseActivity
    {
        /// <summary>
        /// Kept as a field because OnResume runs after OnCreate and uses it to change the selected
        /// item.
        /// </summary>
        private BottomNavigationViewEx bnve;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.act_main);
            sylaDor.actJava.utils.FoxActivityManager.addActivity(this, "MainActivity");
            bnve = (BottomNavigationViewEx)FindViewById(Resource.Id.bnve);
            // These three calls switch off the bar's animation and item shifting before the bar is
            // linked to the pager.
            bnve.EnableAnimation(false);
            bnve.EnableShiftingMode(false);
            bnve.EnableItemShiftingMode(false);
            var deck = new FlashCardDeck();
            var adapter = new MainBtmAdapter(this.SupportFragmentManager, deck);
            var viewPager = (ViewPager)FindViewById(Resource.Id.vp);
            viewPager.Adapter = adapter;
            // Keeps up to three pages on each side of the current one alive, so switching tabs
            // does not rebuild their fragments.
            viewPager.OffscreenPageLimit = 3;
            // 这一条目需放于所有基础功能的定义之后
            bnve.SetupWithViewPager(viewPager);
        }

        protected override void OnResume()
        {
            base.OnResume();
            //生育后前往相亲：打开集市
            if (PCH.getXmlStr(this, "blinddata") == "true")
            {
                // The flag is not cleared here, so every resume while it stays "true" jumps back
                // to the item at index 1.
                bnve.SetCurrentItem(1);
            }
        }
    }
}
