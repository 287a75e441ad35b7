namespace SylaDor.actJava.tagview
{
    using Android.Views;
    using System.Collections.Generic;

    /// <summary>
    /// 标签点击（FLOW_TAG_CHECKED_NONE 模式）
    /// </summary>
    public interface OnTagClickListener
    {
        /// <summary>
        /// Raised only in FLOW_TAG_CHECKED_NONE mode. position is the adapter index.
        /// </summary>
        void onItemClick(FlowTagLayout parent, View view, int position);
    }

    /// <summary>
    /// 标签选中变化（单选、多选模式），selectedList 为选中的位置
    /// </summary>
    public interface OnTagSelectListener
    {
        /// <summary>
        /// The list is empty after a single-mode deselect and ascending in multi mode.
        /// </summary>
        void onItemSelect(FlowTagLayout parent, List<int> selectedList);
    }

    /// <summary>
    /// 由 Adapter 实现：载入数据时哪些位置默认选中
    /// </summary>
    public interface OnInitSelectedPosition
    {
        bool isSelectedPosition(int position);
    }
}
