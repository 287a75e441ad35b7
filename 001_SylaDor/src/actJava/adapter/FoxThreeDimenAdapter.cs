/*
 * Supplies a view pager with three fragment tabs. As in the four-tab adapter, AddTab records
 * titles and types in tabList, page titles are read from that list by position, and GetItem builds
 * each page's fragment with two empty string arguments. Count comes from the constant three, which
 * matches the three AddTab calls in the constructor.
 */
using System;
using System.Collections.Generic;
using Android.Support.V4.App;
using SylaDor.actJava.adapter;
using SylaDor.actJava.entity;
using SylaDor.actJava.mainFrg;
using Android.Views;
using SylaDor.WCF.User;
using Newtonsoft.Json;
using SkiaSharp;

namespace SylaDor.actJava.adapter
{
    public class FoxThreeDimenAdapter : FragmentPagerAdapter
    {
        public MainActivity MainActivity { get; set; }
        /// <summary>
        /// Filled in the order AddTab is called in the constructor and indexed directly by position
        /// for titles, so it must hold at least Count entries.
        /// </summary>
        private readonly List<Tuple<string, Type>> tabList = new List<Tuple<string, Type>>();
        private const int TabItemCount = 3;
        public FoxThreeDimenAdapter(FragmentManager fm, int TabItemCount) : base(fm)
        {
            AddTab<FoxThreeDimenOneFrg>("外观");
            AddTab<FoxThreeDimenTwoFrg>("属性");
            AddTab<FoxThreeDimenThreeFrg>("资料");
        }
        public void AddTab<T>(string title)
        {
            this.tabList.Add(Tuple.Create(title, typeof(T)));
        }

        public override int Count
        {
            get { return TabItemCount; }
        }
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
        /// Positions 0 to 2 each create their own fragment, and any other position falls back to
        /// the first fragment. Every call passes two empty strings to newInstance.
        /// </summary>
        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            if (position == 0)
                return FoxThreeDimenOneFrg.newInstance("", "");
            if (position == 1)
                return FoxThreeDimenTwoFrg.newInstance("", "");
            if (position == 2)
                return FoxThreeDimenThreeFrg.newInstance("", "");
            return FoxThreeDimenOneFrg.newInstance("", "");
        }
    }
}
