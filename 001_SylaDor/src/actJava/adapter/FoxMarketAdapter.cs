/*
 * Supplies the two pages of a tabbed pager, titled "集市" and "婚姻", each a fragment built by its own
 * newInstance factory. Titles come from tabList in the order AddTab is called, while GetItem
 * chooses the fragment by position, so the two orders must match.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Support.V7.Widget.Helper;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.mainFrg;
using SylaDor.actJava.utils;
using SylaDor.actJava.webview;
using SylaDor.WCF.Fox;
using Java.IO;

namespace SylaDor.actJava.adapter
{
    public class FoxMarketAdapter : FragmentPagerAdapter
    {
        private const int TabItemCount = 2;
        private FoxMarcketTabLeftFrg mFoxMarcketTabLeft;
        private FoxMarcketTabRrightFrg mFoxMarcketTabRright;
        public MainActivity MainActivity { get; set; }

        /// <summary>
        /// Each entry pairs a tab title with a fragment type; GetPageTitleFormatted reads the title
        /// by position.
        /// </summary>
        private readonly List<System.Tuple<string, System.Type>> tabList = new List<System.Tuple<string, System.Type>>(); //用来保存tab item metadata数据的数组

        public FoxMarketAdapter(FragmentManager fm, int TabItemCount) : base(fm)
        {
            // Call order sets positions: "集市" becomes title 0 and "婚姻" title 1.
            this.AddTab<FoxMarcketTabLeftFrg>("集市"); //添加tab item
            this.AddTab<FoxMarcketTabRrightFrg>("婚姻"); //添加tab item
        }

        public void AddTab<T>(string title)
        {
            tabList.Add(System.Tuple.Create<string, System.Type>(title, typeof(T))); //保存tab item metadata数据保存到tabList数组
        }


        /// <summary>
        /// Fixed at the TabItemCount constant, 2, which matches the two entries the constructor
        /// adds to tabList.
        /// </summary>
        public override int Count
        {
            get
            {
                return TabItemCount;
            }
        }

        public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            return new Java.Lang.String(tabList[position].Item1);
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
        /// Position 0 builds the left fragment with "1" and position 1 builds the right fragment
        /// with "2"; any other position would build the right fragment with "1".
        /// FragmentPagerAdapter calls this only when it holds no fragment for that position yet.
        /// </summary>
        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            if (position == 0)
            {
                return FoxMarcketTabLeftFrg.newInstance("1", "");
            }
            else if (position == 1)
            {
                return FoxMarcketTabRrightFrg.newInstance("2", "");
            }
            else
            {
                return FoxMarcketTabRrightFrg.newInstance("1", "");
            }
        }
    }
}
