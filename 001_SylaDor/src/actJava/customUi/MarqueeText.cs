/*
 * A TextView that always reports itself focused, so a marquee ellipsize setting keeps scrolling
 * even while another view holds real focus.
 */
using Android.Content;
using Android.Widget;
using Android.Util;
using Android.Graphics;

namespace  SylaDor.actJava.customUi
{
    public class MarqueeText : TextView
    {
         public MarqueeText(Context context) : base(context)
        {
        }

        public MarqueeText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public MarqueeText(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {

        }
        protected override void OnFocusChanged(bool gainFocus, Android.Views.FocusSearchDirection direction, Rect previouslyFocusedRect)
        {
            // Passes true whatever gainFocus is, so the unfocused path of TextView never runs.
            base.OnFocusChanged(true, direction, previouslyFocusedRect);
        }
        public override bool IsFocused
        {
            get
            {
                return true;
            }
        }
    }
}
