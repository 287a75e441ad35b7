/*
 * A ViewGroup that lays out adapter-supplied tag views left to right, wrapping to a new row when
 * the next tag would exceed the width, and tracks which tags are selected. setAdapter installs an
 * AdapterDataSetObserver. Children are built only when the adapter reports a change, at which
 * point reloadData recreates every view, applies the initial selection and attaches click
 * handlers. The check mode decides whether a click is only reported, selects one tag at a time, or
 * toggles tags independently, with state kept in mCheckedTagArray by adapter position. Set the
 * mode before the adapter notifies, since reloadData reads it for the initial selection.
 */
namespace SylaDor.actJava.tagview
{
    using Android.Content;
    using Android.Database;
    using Android.Graphics.Drawables;
    using Android.Util;
    using Android.Views;
    using Android.Widget;
    using System;
    using System.Collections.Generic;

    public class FlowTagLayout : ViewGroup
    {
        private static string TAG = "FlowTagLayout";
        /// <summary>
        /// Values for setTagCheckedMode: 0 only reports clicks to the click listener, 1 keeps at
        /// most one tag selected, 2 toggles each tag independently; any other value makes clicks do
        /// nothing.
        /// </summary>
        public static int FLOW_TAG_CHECKED_NONE = 0;
        public static int FLOW_TAG_CHECKED_SINGLE = 1;
        public static int FLOW_TAG_CHECKED_MULTI = 2;
        private AdapterDataSetObserver mDataSetObserver;
        private IListAdapter mAdapter;
        private OnTagClickListener mOnTagClickListener;
        private OnTagSelectListener mOnTagSelectListener;
        private int mTagCheckMode = FLOW_TAG_CHECKED_NONE;
        /// <summary>
        /// Keyed by adapter position. Child i matches position i because reloadData removes all
        /// views and then adds them in adapter order.
        /// </summary>
        private SparseBooleanArray mCheckedTagArray = new SparseBooleanArray();
        public FlowTagLayout(Context context) : base(context)
        {
            mContext = context;
        }

        public FlowTagLayout(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs)
        {
            mContext = context;
        }

        public FlowTagLayout(Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            mContext = context;
        }
    
        /// <summary>
        /// Each child is measured with its margins and packed into rows. A child that would push
        /// the row past width starts a new row; the widest row becomes the content width and row
        /// heights are summed. Example: width 300 and three children each 120 wide and 40 high give
        /// rows of 240 and 120, so the content is 240 by 80. An EXACTLY spec uses the spec size
        /// instead.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            // It yet supports wrap_content and fill_parent.
            int width = MeasureSpec.GetSize(widthMeasureSpec);
            int height = MeasureSpec.GetSize(heightMeasureSpec);
            int widthMode = (int)MeasureSpec.GetMode(widthMeasureSpec);
            int heightMode = (int)MeasureSpec.GetMode(heightMeasureSpec);

            int childWidth = 0;
            int childHeight = 0;
            int lineWidth = 0;
            int lineHeight = 0;
            int childCount = this.ChildCount;
            for (int i = 0; i < childCount; i++)
            {
                View child = GetChildAt(i);
                MeasureChild(child, widthMeasureSpec, heightMeasureSpec);
                int measuredWidth = child.MeasuredWidth;
                int measuredHeight = child.MeasuredHeight;
                ViewGroup.MarginLayoutParams lp = (ViewGroup.MarginLayoutParams)child.LayoutParameters;

                int w = measuredWidth + lp.LeftMargin + lp.RightMargin;
                int h = measuredHeight + lp.TopMargin + lp.BottomMargin;
                // If the very first child is already too wide, this branch closes an empty
                // zero-height row, so an oversized child still gets a row of its own.
                if (lineWidth + w > width)
                {
                    childWidth = Math.Max(childWidth, lineWidth);
                    childHeight += lineHeight;

                    lineWidth = w;
                    lineHeight = h;
                }
                else
                {
                    lineWidth += w;
                    lineHeight = Math.Max(lineHeight, h);
                }

                // The last row is closed here, because no later child comes along to trigger the
                // wrap.
                if (i == childCount - 1)
                {
                    childWidth = Math.Max(lineWidth, childWidth);
                    childHeight += lineHeight;
                }
                this.SetMeasuredDimension(widthMode == (int)MeasureSpecMode.Exactly ? width : childWidth,
                                          heightMode == (int)MeasureSpecMode.Exactly ? height : childHeight);
            }
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            int width = this.Width;

            int lineWidth = 0;
            int lineHeight = 0;

            int childCount = this.ChildCount;
            for (int i = 0; i < childCount; i++)
            {
                View child = this.GetChildAt(i);
                // Gone children are given no position and take no width in the row.
                if (child.Visibility == ViewStates.Gone) continue;
                int childWidth = child.MeasuredWidth;
                int childHeight = child.MeasuredHeight;
                ViewGroup.MarginLayoutParams lp = (ViewGroup.MarginLayoutParams)child.LayoutParameters;
                // Rows wrap against the laid-out width. On a wrap, the next row's top moves down
                // by this child's own height plus vertical margins, not by the tallest child of
                // the finished row.
                if (lineWidth + lp.LeftMargin + childWidth + lp.RightMargin > width)
                {
                    lineHeight += lp.TopMargin + childHeight + lp.BottomMargin;
                    lineWidth = 0;
                }
                int cl = lineWidth + lp.LeftMargin;
                int ct = lineHeight + lp.TopMargin;
                int cr = lineWidth + lp.LeftMargin + childWidth;
                int cb = lineHeight + lp.TopMargin + childHeight;

                child.Layout(cl, ct, cr, cb);
                lineWidth += lp.LeftMargin + childWidth + lp.RightMargin;
            }
        }

        /// <summary>
        /// Returning MarginLayoutParams keeps the casts in OnMeasure and OnLayout valid for
        /// children inflated from XML.
        /// </summary>
        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs)
        {
            return new ViewGroup.MarginLayoutParams(mContext, attrs);
        }

        public IListAdapter getAdapter()
        {
            return mAdapter;
        }

        private Context mContext;


        /// <summary>
        /// Rebuilds every child from the adapter, resetting each position's selection flag to false
        /// before applying any initial selection.
        /// </summary>
        private void reloadData(FlowTagLayout flowTagLayout)
        {
            RemoveAllViews();
            var first = false;
            for (int i = 0; i < mAdapter.Count; i++)
            {
                // A per-iteration copy of i, so each click handler keeps its own position.
                var finalI = i;
                mCheckedTagArray.Put(i, false);
                View childView = mAdapter.GetView(i, null, this);
                // Children get wrap_content MarginLayoutParams, which is what the measure and
                // layout casts expect.
                AddView(childView, new MarginLayoutParams(new LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)));
                // Initial selection applies only when the adapter implements
                // OnInitSelectedPosition. In single mode only the first reported position is
                // selected; for example, reported positions 2 and 5 select only 2.
                if (mAdapter is OnInitSelectedPosition)
                {
                    var isSelect = ((OnInitSelectedPosition)mAdapter).isSelectedPosition(i);
                    if (mTagCheckMode == FLOW_TAG_CHECKED_SINGLE)
                    {
                        if (isSelect && !first)
                        {
                            mCheckedTagArray.Put(i, true);
                            childView.Selected = true;
                            first = true;
                        }
                    }
                    else if (mTagCheckMode == FLOW_TAG_CHECKED_MULTI)
                    {
                        if (isSelect)
                        {
                            mCheckedTagArray.Put(i, true);
                            childView.Selected = true;
                        }
                    }
                }

                childView.Click += (a, b) =>
                {
                    if (mTagCheckMode == FLOW_TAG_CHECKED_NONE)
                    {
                        if (mOnTagClickListener != null)
                        {
                            mOnTagClickListener.onItemClick(flowTagLayout, childView, finalI);
                        }
                    }
                    else if (mTagCheckMode == FLOW_TAG_CHECKED_SINGLE)
                    {
                        // Clicking the selected tag in single mode clears it and reports an empty
                        // list. Clicking any other tag clears all tags, selects this one and
                        // reports just its position.
                        if (mCheckedTagArray.Get(finalI) == true)
                        {
                            mCheckedTagArray.Put(finalI, false);
                            childView.Selected = false;
                            if (mOnTagSelectListener != null)
                            {
                                mOnTagSelectListener.onItemSelect(flowTagLayout, new List<int>());
                            }
                        }
                        else
                        {
                            // Indexes children by adapter position via GetChildAt(j), relying on
                            // one child per position.
                            for (int j = 0; j < mAdapter.Count; j++)
                            {
                                mCheckedTagArray.Put(j, false);
                                GetChildAt(j).Selected = false;
                            }
                            mCheckedTagArray.Put(finalI, true);
                            childView.Selected = true;
                            if (mOnTagSelectListener != null)
                            {
                                mOnTagSelectListener.onItemSelect(flowTagLayout, new List<int> { finalI });
                            }
                        }
                    }
                    else if (mTagCheckMode == FLOW_TAG_CHECKED_MULTI)
                    {
                        if (mCheckedTagArray.Get(finalI) == true)
                        {
                            mCheckedTagArray.Put(finalI, false);
                            childView.Selected = false;
                        }
                        else
                        {
                            mCheckedTagArray.Put(finalI, true);
                            childView.Selected = true;
                        }
                        // After each toggle, multi mode reports every selected position in
                        // ascending order. For example, with 0 and 3 selected, tapping 1 reports
                        // [0, 1, 3].
                        if (mOnTagSelectListener != null)
                        {
                            var list = new List<int>();
                            for (var k = 0; k < mAdapter.Count; k++)
                            {
                                if (mCheckedTagArray.Get(k))
                                {
                                    list.Add(k);
                                }
                            }
                            mOnTagSelectListener.onItemSelect(flowTagLayout, list);
                        }
                    }
                };
            }
        }

        /// <summary>
        /// Clears every selection flag and view state without calling the select listener.
        /// </summary>
        public void clearAllOption()
        {
            for (var i = 0; i < mAdapter.Count; i++)
            {
                if (mCheckedTagArray.Get(i))
                {
                    mCheckedTagArray.Put(i, false);
                    GetChildAt(i).Selected = false;
                }
            }
        }

        public void setOnTagClickListener(OnTagClickListener onTagClickListener)
        {
            this.mOnTagClickListener = onTagClickListener;
        }

        public void setOnTagSelectListener(OnTagSelectListener onTagSelectListener)
        {
            this.mOnTagSelectListener = onTagSelectListener;
        }

        /// <summary>
        /// Detaches the old observer, removes the current children and attaches a new observer. No
        /// tag views exist until the adapter notifies its observers of a change. A null adapter
        /// leaves the layout empty.
        /// </summary>
        public void setAdapter(IListAdapter adapter)
        {
            if (mAdapter != null && mDataSetObserver != null)
            {
                mAdapter.UnregisterDataSetObserver(mDataSetObserver);
            }
            RemoveAllViews();
            mAdapter = adapter;
            if (mAdapter != null)
            {
                mDataSetObserver = new AdapterDataSetObserver(this);
                mAdapter.RegisterDataSetObserver(mDataSetObserver);
            }
        }

        public int getmTagCheckMode()
        {
            return mTagCheckMode;
        }

        public void setTagCheckedMode(int tagMode)
        {
            mTagCheckMode = tagMode;
        }

        private class AdapterDataSetObserver : DataSetObserver
        {
            private readonly FlowTagLayout flowTagLayout;

            public AdapterDataSetObserver(FlowTagLayout flowTagLayout)
            {
                this.flowTagLayout = flowTagLayout;
            }

            /// <summary>
            /// Each data change rebuilds all tag views, so selection falls back to whatever the
            /// adapter reports as initial.
            /// </summary>
            public override void OnChanged()
            {
                base.OnChanged();
                flowTagLayout.reloadData(flowTagLayout);
            }

            /// <summary>
            /// Invalidation only calls the base, so the current children stay as they are.
            /// </summary>
            public override void OnInvalidated()
            {
                base.OnInvalidated();
            }
        }
    }
}
