/*
 * Supplies the guide screen's pager with up to three guide fragments by position, using a page
 * count that the caller passes in.
 */
using Android.Support.V4.App;
using SylaDor.actJava.mainFrg;

namespace SylaDor.actJava.adapter
{
    /// <summary>
    /// 引导页适配器：三页引导图（GuideActivity）
    /// </summary>
    public class FoxGuideAdapter : FragmentPagerAdapter
    {
        private readonly int mTabItemCount;

        /// <summary>
        /// A count below three leaves the later guide pages unreachable, and a count above three
        /// repeats the first page.
        /// </summary>
        public FoxGuideAdapter(FragmentManager fm, int TabItemCount) : base(fm)
        {
            mTabItemCount = TabItemCount;
        }

        public override int Count
        {
            get { return mTabItemCount; }
        }

        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            if (position == 0)
                return FoxGuideOneFragment.newInstance();
            if (position == 1)
                return FoxGuideTwoFragment.newInstance();
            if (position == 2)
                return FoxGuideThreeFragment.newInstance();
            // Any unmatched position falls back to the first guide page.
            return FoxGuideOneFragment.newInstance();
        }
    }
}
