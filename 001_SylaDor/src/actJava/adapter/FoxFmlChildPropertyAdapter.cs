/*
 * Supplies a view pager with four fragment tabs. The constructor registers a title and a fragment
 * type for each tab in tabList, in order. The pager reads each page title from that list by
 * position. GetItem builds a new fragment for each position through its own if chain and does not
 * use the stored types. Count comes from the TabItemCount constant, so the constant and the number
 * of AddTab calls must both stay at four.
 */
using Android.Support.V4.App;
using SylaDor.actJava.entity;
using SylaDor.actJava.mainFrg;
using Android.Views;
using SylaDor.WCF.User;
using Newtonsoft.Json;
using SkiaSharp;

namespace SylaDor.actJava.adapter
{
    public class FoxFmlChildPropertyAdapter : FragmentPagerAdapter
    {
        public MainActivity MainActivity { get; set; }
        /// <summary>
        /// Holds (title, fragment type) pairs in the order AddTab is called. GetPageTitleFormatted
        /// indexes this list directly by position, so it must hold at least Count entries.
        /// </summary>
        private readonly System.Collections.Generic.List<System.Tuple<string, System.Type>> tabList = new System.Collections.Generic.List<System.Tuple<string, System.Type>>();
        private const int TabItemCount = 4;
        private FoxProAppearanceFragment mFoxProAppearanceFragment;
        private FoxProPropertyFragment mFoxProPropertyFragment;
        private FoxProDataFragment mFoxProDataFragment;
        private FoxProDealLoveFragment mFoxProDealLoveFragment;
        public FoxFmlChildPropertyAdapter(FragmentManager fm, int TabItemCount) : base(fm)
        {
            AddTab<FoxProAppearanceFragment>("外观");
            AddTab<FoxProPropertyFragment>("属性");
            AddTab<FoxProDataFragment>("资料");
            AddTab<FoxProDealLoveFragment>("交易/婚恋");
        }

        /// <summary>
        /// Appends to the end of tabList, so call order decides which position a title belongs to.
        /// The type is recorded, but only the title is read in this class.
        /// </summary>
        public void AddTab<T>(string title)
        {
            this.tabList.Add(System.Tuple.Create(title, typeof(T)));
        }

        public override int Count
        {
            get { return TabItemCount; }
        }
        /// <summary>
        /// Returns the title stored at the given position. A position past the end of tabList
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            return new Java.Lang.String(this.tabList[position].Item1);
        }
        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            return base.InstantiateItem(container, position);
        }
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object objectValue)
        {
            base.DestroyItem(container, position, objectValue);
        }
        /// <summary>
        /// Positions 0 to 3 each map to their own fragment's newInstance, and any other position
        /// falls back to the first tab's fragment. The base FragmentPagerAdapter calls this only
        /// when it has no fragment cached for the position.
        /// </summary>
        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            if (position == 0)
                return FoxProAppearanceFragment.newInstance();
            if (position == 1)
                return FoxProPropertyFragment.newInstance();
            if (position == 2)
                return FoxProDataFragment.newInstance();
            if (position == 3)
                return FoxProDealLoveFragment.newInstance();
            return FoxProAppearanceFragment.newInstance();

        }

    }
}
