/*
 * Tests FlowTagLayout's selection modes and its measuring, without the app. Tags supplies three
 * text views and reports its preselected positions through OnInitSelectedPosition. Layout sets the
 * mode and both listeners, sets the adapter and then sends the data-changed notification. Listener
 * records clicks and selection reports as strings, so each test compares the exact sequence the
 * layout reported. Selected reads the Selected state of every child view.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Database;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.tagview;
using Xunit;

namespace SylaDor.Tests
{
    public class FlowTagLayoutTests
    {
        /// <summary>Tags as text views; the positions given are selected when the data loads. Notifies its observer as Android's BaseAdapter does.</summary>
        class Tags : BaseAdapter, OnInitSelectedPosition
        {
            readonly int[] preselected;
            DataSetObserver observer;
            public Tags(params int[] preselected) { this.preselected = preselected; }
            /// <summary>
            /// There are always three tags, at positions 0 to 2.
            /// </summary>
            public override int Count { get { return 3; } }
            public override long GetItemId(int position) { return position; }
            public override View GetView(int position, View convertView, ViewGroup parent) { return new TextView(parent.Context) { Text = "tag" + position }; }
            /// <summary>
            /// Only the latest observer is kept; NotifyDataSetChanged calls it, so it must follow
            /// the adapter being set or observer is still null.
            /// </summary>
            public override void RegisterDataSetObserver(DataSetObserver observer) { this.observer = observer; }
            public void NotifyDataSetChanged() { observer.OnChanged(); }
            public bool isSelectedPosition(int position) { return preselected.Contains(position); }
        }

        /// <summary>Records what the layout reports: "click N" and "select N,M".</summary>
        class Listener : OnTagClickListener, OnTagSelectListener
        {
            public readonly List<string> Heard = new List<string>();
            public void onItemClick(FlowTagLayout parent, View view, int position) { Heard.Add("click " + position); }
            public void onItemSelect(FlowTagLayout parent, List<int> selectedList) { Heard.Add("select " + string.Join(",", selectedList)); }
        }

        static FlowTagLayout Layout(int mode, Listener listener, params int[] preselected)
        {
            var layout = new FlowTagLayout(new Android.App.Activity());
            layout.setTagCheckedMode(mode);
            layout.setOnTagClickListener(listener);
            layout.setOnTagSelectListener(listener);
            var tags = new Tags(preselected);
            layout.setAdapter(tags);
            // The notification goes to the observer registered when the adapter was set, so it
            // must come after setAdapter.
            tags.NotifyDataSetChanged();
            return layout;
        }

        static string Selected(FlowTagLayout layout)
        {
            // Joins the indexes of the selected children, for example "1,2"; with none selected it
            // is the empty string.
            return string.Join(",", Enumerable.Range(0, layout.ChildCount).Where(i => layout.GetChildAt(i).Selected));
        }

        [Fact]
        public void WithoutCheckModeATapIsAClickAndSelectsNothing()
        {
            var listener = new Listener();
            // In none mode the preselected tag 1 is not selected, and tapping tag 2 reports only a
            // click.
            var layout = Layout(FlowTagLayout.FLOW_TAG_CHECKED_NONE, listener, 1);
            layout.GetChildAt(2).PerformClick();
            Assert.Equal(new[] { "click 2" }, listener.Heard);
            Assert.Equal("", Selected(layout));
        }

        [Fact]
        public void SingleModeKeepsOneTagSelectedAndReportsIt()
        {
            var listener = new Listener();
            var layout = Layout(FlowTagLayout.FLOW_TAG_CHECKED_SINGLE, listener, 1, 2);
            // With 1 and 2 preselected in single mode, only 1 ends up selected.
            Assert.Equal("1", Selected(layout));

            layout.GetChildAt(0).PerformClick();
            Assert.Equal("0", Selected(layout));
            // Tapping the selected tag again clears it, and the report is "select " with an empty
            // list.
            layout.GetChildAt(0).PerformClick();
            Assert.Equal("", Selected(layout));
            Assert.Equal(new[] { "select 0", "select " }, listener.Heard);
        }

        [Fact]
        public void MultiModeTogglesTagsAndReportsAllSelected()
        {
            var listener = new Listener();
            var layout = Layout(FlowTagLayout.FLOW_TAG_CHECKED_MULTI, listener, 1, 2);
            Assert.Equal("1,2", Selected(layout));

            // In multi mode tapping 0 adds it, giving 0,1,2; tapping 2 then removes it, giving
            // 0,1; each change reports the full list.
            layout.GetChildAt(0).PerformClick();
            layout.GetChildAt(2).PerformClick();
            Assert.Equal("0,1", Selected(layout));
            Assert.Equal(new[] { "select 0,1,2", "select 0,1" }, listener.Heard);
        }

        [Fact]
        public void AfterClearingAllATapSelectsAFormerlySelectedTagAgain()
        {
            var listener = new Listener();
            var layout = Layout(FlowTagLayout.FLOW_TAG_CHECKED_MULTI, listener, 1, 2);
            // Clearing makes no report: Heard holds only the later tap.
            layout.clearAllOption();
            Assert.Equal("", Selected(layout));

            // Tag 1, selected before the clear, is selected again by a single tap.
            layout.GetChildAt(1).PerformClick();
            Assert.Equal("1", Selected(layout));
            Assert.Equal(new[] { "select 1" }, listener.Heard);
        }

        /// <summary>A view of a fixed size, as a measured tag.</summary>
        class Sized : View
        {
            /// <summary>
            /// The fixed size is reported whatever the measure specs ask for.
            /// </summary>
            readonly int width, height;
            public Sized(int width, int height) : base(new Android.App.Activity()) { this.width = width; this.height = height; }
            protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) { SetMeasuredDimension(width, height); }
        }

        [Fact]
        public void WrapContentTakesTheWidestLineAndEachLinesTallestTag()
        {
            var layout = new FlowTagLayout(new Android.App.Activity());
            foreach (var size in new[] { new[] { 40, 10 }, new[] { 50, 30 }, new[] { 50, 10 }, new[] { 60, 10 }, new[] { 20, 10 } })
                layout.AddView(new Sized(size[0], size[1]), new ViewGroup.MarginLayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));
            layout.Measure(100, 0);                 // lines: 40+50 (30 high), 50, 60+20
            // With 100 available the third tag wraps (40+50+50 is 140) and so does the fourth
            // (50+60 is 110); the widest line is 40+50=90, and the height is each line's tallest
            // tag, 30+10+10=50.
            Assert.Equal(90, layout.MeasuredWidth);
            Assert.Equal(50, layout.MeasuredHeight);
        }
    }
}
