// Stand-in for Android.Widget as the app calls it: text, buttons, images, layouts, lists with adapters, toasts and
// popup windows, with plain behaviour.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        string text;
        public static Toast MakeText(Context context, string text, ToastLength duration) { return new Toast { text = text }; }
        public static Toast MakeText(Context context, int resId, ToastLength duration) { return new Toast { text = context.GetString(resId) }; }
        public void SetGravity(GravityFlags gravity, int xOffset, int yOffset) { }
        public void Show() { Host.Toast(text); }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text) { Text = text; }
        public IEnumerable<char> Text { get; private set; }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(Android.Text.IEditable editable) { Editable = editable; }
        public Android.Text.IEditable Editable { get; private set; }
    }

    public class TextView : View
    {
        string text = "";
        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }

        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        public virtual string Text
        {
            get { return text; }
            set
            {
                text = value ?? "";
                if (TextChanged != null) TextChanged(this, new TextChangedEventArgs(text));
                if (AfterTextChanged != null) AfterTextChanged(this, new AfterTextChangedEventArgs(new Android.Text.Editable(text)));
            }
        }

        public Java.Lang.ICharSequence TextFormatted
        {
            get { return new Java.Lang.String(Text); }
            set { Text = value == null ? "" : value.ToString(); }
        }

        public string Hint { get; set; }
        public float TextSize { get; set; }
        public GravityFlags Gravity { get; set; }
        public Android.Text.InputTypes InputType { get; set; }
        public Android.Text.TextUtils.TruncateAt Ellipsize { get; set; }
        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
        public Android.Graphics.Paint Paint { get { return new Android.Graphics.Paint(); } }

        public void SetText(string value, BufferType type) { Text = value; }
        public void SetText(int resid) { Text = Context.GetString(resid); }
        public void SetTextColor(Android.Graphics.Color color) { }
        public void SetTextColor(Android.Content.Res.ColorStateList colors) { }
        public void SetTextSize(ComplexUnitType unit, float size) { TextSize = size; }
        public void SetSingleLine(bool singleLine) { }
        public void SetMaxLines(int maxLines) { }
        public void SetCompoundDrawables(Android.Graphics.Drawables.Drawable left, Android.Graphics.Drawables.Drawable top, Android.Graphics.Drawables.Drawable right, Android.Graphics.Drawables.Drawable bottom) { }
        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom) { }
        public void SetTypeface(Android.Graphics.Typeface tf, Android.Graphics.TypefaceStyle style) { }
        public void SetHorizontallyScrolling(bool whether) { }
        public void SetMarqueeRepeatLimit(int marqueeLimit) { }

        public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }

        internal override void Apply(LayoutAttributes a)
        {
            base.Apply(a);
            if (a.Get("text") != null) text = a.Text("text");
            if (a.Get("hint") != null) Hint = a.Text("hint");
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public void SetSelection(int index) { }
        public void SelectAll() { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class CompoundButton : Button
    {
        bool isChecked;
        public CompoundButton(Context context) : base(context) { }
        public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; private set; }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                if (CheckedChange != null) CheckedChange(this, new CheckedChangeEventArgs(value));
                var group = Parent as RadioGroup;
                if (value && group != null) group.Check(Id);
            }
        }

        public override bool PerformClick()
        {
            if (!Enabled) return false;
            Checked = this is RadioButton || !Checked;
            return base.PerformClick();
        }

        internal override void Apply(LayoutAttributes a)
        {
            base.Apply(a);
            isChecked = a.Get("checked") == "true";
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }
        public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public enum ScaleType { FitXy = 1, CenterCrop = 6, FitCenter = 3, Center = 5 }

        public Android.Graphics.Drawables.Drawable Drawable { get; private set; }
        public virtual void SetImageResource(int resId) { SetImageDrawable(Context.Resources.GetDrawable(resId)); }
        public virtual void SetImageDrawable(Android.Graphics.Drawables.Drawable drawable) { Drawable = drawable; ImageName = drawable == null ? null : drawable.Name; }
        public virtual void SetImageBitmap(Android.Graphics.Bitmap bm) { ImageName = "bitmap"; }
        public void SetScaleType(ScaleType scaleType) { }

        internal override void Apply(LayoutAttributes a)
        {
            base.Apply(a);
            if (a.Get("src") != null) SetImageDrawable(a.Drawable(a.Get("src")));
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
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
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
        public Orientation Orientation { get; set; }
        public void SetGravity(GravityFlags gravity) { }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
            public float Weight;
            public GravityFlags Gravity;
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public void AddRule(LayoutRules verb) { }
            public void AddRule(LayoutRules verb, int subject) { }
        }
    }

    public enum LayoutRules { CenterInParent = 13, AlignParentBottom = 12, AlignParentRight = 11, Below = 3 }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public void ScrollTo(int x, int y) { }
        public bool FullScroll(FocusSearchDirection direction) { return true; }
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context) { }
        public RadioGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public int CheckedRadioButtonId { get; private set; }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(int checkedId) { CheckedId = checkedId; }
            public int CheckedId { get; private set; }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public void Check(int id)
        {
            if (CheckedRadioButtonId == id) return;
            CheckedRadioButtonId = id;
            foreach (var b in Children.OfType<RadioButton>()) b.Checked = b.Id == id;
            if (CheckedChange != null) CheckedChange(this, new CheckedChangeEventArgs(id));
        }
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
        internal event Action Changed;
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public void NotifyDataSetChanged() { if (Changed != null) Changed(); }
        public void NotifyDataSetInvalidated() { NotifyDataSetChanged(); }
        public virtual void RegisterDataSetObserver(Android.Database.DataSetObserver observer) { Changed += observer.OnChanged; }
        public virtual void UnregisterDataSetObserver(Android.Database.DataSetObserver observer) { Changed -= observer.OnChanged; }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) { return null; }
    }

    public class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context) { }
        public AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; private set; }
            public View View { get; private set; }
            public int Position { get; private set; }
            public long Id { get; private set; }
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        IListAdapter adapter;
        public IListAdapter Adapter
        {
            get { return adapter; }
            set
            {
                adapter = value;
                var b = value as BaseAdapter;
                if (b != null) b.Changed += Bind;
                Bind();
            }
        }

        /// <summary>Creates and binds a row for each of the adapter's items.</summary>
        internal void Bind()
        {
            RemoveAllViews();
            if (adapter == null) return;
            for (int i = 0; i < adapter.Count; i++) AddView(adapter.GetView(i, null, this));
        }

        /// <summary>A tap on row N: the item click, as a person's tap on a list row gives it.</summary>
        public bool PerformItemClick(View view, int position, long id)
        {
            if (ItemClick == null) return false;
            ItemClick(this, new ItemClickEventArgs(this, view, position, id));
            return true;
        }
    }

    public class ListView : AdapterView
    {
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class GridView : AdapterView
    {
        public GridView(Context context) : base(context) { }
        public GridView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class PopupWindow : Java.Lang.Object
    {
        public PopupWindow(View contentView, int width, int height, bool focusable) { ContentView = contentView; }
        public View ContentView { get; private set; }
        public bool IsShowing { get; private set; }
        public bool Focusable { get; set; }
        public bool OutsideTouchable { get; set; }
        public int AnimationStyle { get; set; }
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable background) { }
        public void ShowAsDropDown(View anchor) { IsShowing = true; }
        public void ShowAtLocation(View parent, GravityFlags gravity, int x, int y) { IsShowing = true; }
        public void Dismiss() { IsShowing = false; }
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
