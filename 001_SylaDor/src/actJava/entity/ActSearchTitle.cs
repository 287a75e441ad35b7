/*
 * Holds one selectable filter option as a key, a display value and a checked flag, set through the
 * constructor or later through the setters.
 */
namespace SylaDor.actJava.entity
{
    /// <summary>
    /// 筛选条件（代数、价格/属性、排序、状态……）的一个选项
    /// </summary>
    public class ActSearchTitle
    {
        public ActSearchTitle()
        {
        }

        /// <summary>
        /// isCheck defaults to false, so options built with two arguments start unchecked.
        /// </summary>
        public ActSearchTitle(string key, string value, bool isCheck = false)
        {
            Key = key;
            Value = value;
            IsCheck = isCheck;
        }

        /// <summary>
        /// 发给服务器的值
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 显示的文字
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsCheck { get; set; }
    }
}
