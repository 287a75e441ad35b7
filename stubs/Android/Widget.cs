// Stand-in for Android.Widget as the app calls it: text, buttons, images, layouts, lists with adapters and toasts,
// with plain behaviour.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum ToastLength { Short = 0 }

    public class Toast : Java.Lang.Object
    {
        string text;
        /// <summary>
        /// The context and duration are ignored here, and Show hands the text to Host.Toast;
        /// Android's Toast draws the message on screen for a time set by the duration.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) { return new Toast { text = text }; }
        public void Show() { Host.Toast(text); }
    }

    public class TextView : View
    {
        string text = "";
        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        /// <summary>
        /// The defStyle argument is dropped in this stub; Android's TextView applies that default
        /// style.
        /// </summary>
        public TextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }

        public virtual string Text
        {
            get { return text; }
            set { text = value ?? ""; }
        }

        public string Hint { get; set; }

        /// <summary>
        /// Both SetTextColor overloads have empty bodies here, so the colour never changes;
        /// Android's TextView repaints its text in the given colour.
        /// </summary>
        public void SetTextColor(Android.Graphics.Color color) { }
        public void SetTextColor(Android.Content.Res.ColorStateList colors) { }

        internal override void Apply(LayoutAttributes a)
        {
            base.Apply(a);
            if (a.Get("text") != null) text = a.Text("text");
            if (a.Get("hint") != null) Hint = a.Text("hint");
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
        /// <summary>
        /// SetSelection does nothing in this stub; Android's EditText moves the cursor to the given
        /// index.
        /// </summary>
        public void SetSelection(int index) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class CompoundButton : Button
    {
        bool isChecked;
        public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public bool Checked
        {
            get { return isChecked; }
            set { isChecked = value; }
        }

        public override bool PerformClick()
        {
            if (!Enabled) return false;
            Checked = !Checked;
            return base.PerformClick();
        }

        internal override void Apply(LayoutAttributes a)
        {
            base.Apply(a);
            isChecked = a.Get("checked") == "true";
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }

        public Android.Graphics.Drawables.Drawable Drawable { get; private set; }
        public virtual void SetImageResource(int resId) { SetImageDrawable(Context.Resources.GetDrawable(resId)); }
        public virtual void SetImageDrawable(Android.Graphics.Drawables.Drawable drawable) { Drawable = drawable; ImageName = drawable == null ? null : drawable.Name; }

        internal override void Apply(LayoutAttributes a)
        {
            base.Apply(a);
            if (a.Get("src") != null) SetImageDrawable(a.Drawable(a.Get("src")));
        }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public int Progress { get; set; }
        public int Max { get; set; }

        internal override void Apply(LayoutAttributes a)
        {
            base.Apply(a);
            Max = a.Get("max") == null ? 100 : int.Parse(a.Get("max"));
            if (a.Get("progress") != null) Progress = int.Parse(a.Get("progress"));
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public interface IAdapter
    {
        int Count { get; }
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter
    {
        void RegisterDataSetObserver(Android.Database.DataSetObserver observer);
        void UnregisterDataSetObserver(Android.Database.DataSetObserver observer);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
    {
        public abstract int Count { get; }
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        /// <summary>
        /// Register and Unregister keep no observers in this stub; Android's BaseAdapter keeps them
        /// and calls their OnChanged when NotifyDataSetChanged runs.
        /// </summary>
        public virtual void RegisterDataSetObserver(Android.Database.DataSetObserver observer) { }
        public virtual void UnregisterDataSetObserver(Android.Database.DataSetObserver observer) { }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }
}

namespace Android.Database
{
    public abstract class DataSetObserver : Java.Lang.Object
    {
        public virtual void OnChanged() { }
        public virtual void OnInvalidated() { }
    }
}
