/*
 * Supplies the read-only fox detail pager with appearance, property and data fragments, chosen by
 * page position. The number of pages is passed in by the caller.
 */
using Android.Support.V4.App;
using SylaDor.actJava.mainFrg;

namespace SylaDor.actJava.adapter
{
    /// <summary>
    /// 出售中/生育中/流浪中的狐狸详情（FmlFoxOnOfferActivity）：外观、属性、资料 三个页签，
    /// 只能查看，没有“交易/婚恋”页
    /// </summary>
    public class FoxFmlOnOfferAdapter : FragmentPagerAdapter
    {
        private readonly int mTabItemCount;

        /// <summary>
        /// The count is fixed at construction. A count above three repeats the appearance page at
        /// the extra positions.
        /// </summary>
        public FoxFmlOnOfferAdapter(FragmentManager fm, int TabItemCount) : base(fm)
        {
            mTabItemCount = TabItemCount;
        }

        public override int Count
        {
            get { return mTabItemCount; }
        }

        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            // FragmentPagerAdapter calls this only for pages its FragmentManager does not hold
            // yet, so each call builds a new instance.
            if (position == 0)
                return FoxProAppearanceFragment.newInstance();
            if (position == 1)
                return FoxProPropertyFragment.newInstance();
            if (position == 2)
                return FoxProDataFragment.newInstance();
            // Any position other than 0, 1 or 2 falls back to the appearance page.
            return FoxProAppearanceFragment.newInstance();
        }
    }
}
