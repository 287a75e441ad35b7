// Stand-in for Android.Views as the app calls it: views and view groups built from the app's layout files, menus
// read from its menu files, windows, and the layout inflater.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    /// <summary>
    /// Builds views from the app's layout XML by reflection, applies each element's standard
    /// attributes and nests the children into groups. Menu files fill plain item lists, and windows
    /// keep layout params but apply no gravity or flags.
    /// </summary>
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum GravityFlags { Center = 17 }

    [Flags]
    public enum SoftInput { StateAlwaysHidden = 3, AdjustPan = 32 }

    public enum WindowFeatures { NoTitle = 1 }

    public enum Keycode { Back = 4 }

    public enum KeyEventActions { Down = 0 }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code) { }
    }

    public class View : Java.Lang.Object
    {
        public class MeasureSpec
        {
            public static int GetMode(int measureSpec) { return measureSpec & unchecked((int)0xC0000000); }
            public static int GetSize(int measureSpec) { return measureSpec & 0x3FFFFFFF; }
        }

        public View(Context context) { Context = context; Visibility = ViewStates.Visible; Enabled = true; Id = -1; }
        public View(Context context, IAttributeSet attrs) : this(context) { }

        public Context Context { get; private set; }
        public virtual int Id { get; set; }
        public virtual ViewStates Visibility { get; set; }
        public virtual bool Enabled { get; set; }
        public bool Selected { get; set; }
        public virtual bool IsFocused { get { return false; } }
        public Java.Lang.Object Tag { get; set; }
        public IViewParent Parent { get; internal set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        /// <summary>
        /// Width and Height give the measured size here. In Android they come from the bounds that
        /// Layout sets.
        /// </summary>
        public int Width { get { return MeasuredWidth; } }
        public int Height { get { return MeasuredHeight; } }
        public int MeasuredWidth { get; private set; }
        public int MeasuredHeight { get; private set; }
        public Android.Graphics.Drawables.Drawable Background { get; set; }
        /// <summary>What an image view shows (a drawable's name or an image URL), for the device's screen.</summary>
        public string ImageName { get; set; }

        public event EventHandler Click;

        /// <summary>
        /// Here a disabled view returns false without raising Click. Android's PerformClick calls
        /// the listener whatever the enabled state.
        /// </summary>
        public virtual bool PerformClick()
        {
            if (!Enabled) return false;
            if (Click != null) Click(this, EventArgs.Empty);
            return Click != null;
        }

        public T FindViewById<T>(int id) where T : View { return (T)FindViewById(id); }
        public View FindViewById(int id) { return FindViewTraversal(id); }
        internal virtual View FindViewTraversal(int id) { return id == Id ? this : null; }

        public bool Post(Action action) { Host.Loop.Enqueue(action, 0); return true; }

        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            SetMeasuredDimension(MeasureSpec.GetSize(widthMeasureSpec), MeasureSpec.GetSize(heightMeasureSpec));
        }
        protected void SetMeasuredDimension(int w, int h) { MeasuredWidth = w; MeasuredHeight = h; }
        public void Measure(int widthMeasureSpec, int heightMeasureSpec) { OnMeasure(widthMeasureSpec, heightMeasureSpec); }
        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom) { }
        /// <summary>
        /// This stub only calls OnLayout with changed set to true and stores no bounds. Android
        /// sets the view's frame first.
        /// </summary>
        public void Layout(int l, int t, int r, int b) { OnLayout(true, l, t, r, b); }
        protected virtual void OnDraw(Android.Graphics.Canvas canvas) { }
        protected virtual void OnFocusChanged(bool gainFocus, FocusSearchDirection direction, Android.Graphics.Rect previouslyFocusedRect) { }

        /// <summary>
        /// A view with no parent counts as shown here. In Android, IsShown is false for a view that
        /// is not attached to a window.
        /// </summary>
        public bool IsShown
        {
            get
            {
                for (View v = this; v != null; v = v.Parent as View) if (v.Visibility != ViewStates.Visible) return false;
                return true;
            }
        }

        /// <summary>Applies the standard attributes a layout file gives a view.</summary>
        internal virtual void Apply(LayoutAttributes a)
        {
            string v;
            if ((v = a.Get("id")) != null) Id = Host.IdOf(v);
            if ((v = a.Get("visibility")) != null) Visibility = v == "gone" ? ViewStates.Gone : v == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            if ((v = a.Get("enabled")) != null) Enabled = v == "true";
            if ((v = a.Get("background")) != null) Background = a.Drawable(v);
        }
    }

    public enum MeasureSpecMode { Exactly = 1073741824 }
    public enum FocusSearchDirection { }

    public interface IViewParent { }

    public class ViewGroup : View, IViewParent
    {
        internal readonly List<View> Children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }

        public int ChildCount { get { return Children.Count; } }

        public View GetChildAt(int index) { return index >= 0 && index < Children.Count ? Children[index] : null; }

        public virtual void AddView(View child) { AddView(child, -1); }
        /// <summary>
        /// This stub moves a child that already has a parent, and it appends when the index is past
        /// the end. Android throws in both cases.
        /// </summary>
        public virtual void AddView(View child, int index)
        {
            if (child.Parent is ViewGroup) ((ViewGroup)child.Parent).RemoveView(child);
            child.Parent = this;
            if (index < 0 || index > Children.Count) Children.Add(child); else Children.Insert(index, child);
        }
        public void AddView(View child, LayoutParams p) { child.LayoutParameters = p; AddView(child); }
        public virtual void RemoveView(View child) { if (Children.Remove(child)) child.Parent = null; }
        public virtual void RemoveAllViews() { foreach (var c in Children) c.Parent = null; Children.Clear(); }

        internal override View FindViewTraversal(int id)
        {
            if (id == Id) return this;
            foreach (var c in Children.ToList())
            {
                var v = c.FindViewTraversal(id);
                if (v != null) return v;
            }
            return null;
        }

        protected void MeasureChild(View child, int parentWidthMeasureSpec, int parentHeightMeasureSpec) { child.Measure(parentWidthMeasureSpec, parentHeightMeasureSpec); }
        public virtual LayoutParams GenerateLayoutParams(IAttributeSet attrs) { return new MarginLayoutParams(Context, attrs); }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;
            public int Width;
            public int Height;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            /// <summary>
            /// This stub always sets WrapContent and never reads the attributes. Android reads
            /// layout_width and layout_height and throws if either is missing.
            /// </summary>
            public LayoutParams(Context c, IAttributeSet attrs) { Width = WrapContent; Height = WrapContent; }
            public LayoutParams(LayoutParams source) { Width = source.Width; Height = source.Height; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public int LeftMargin;
            public int TopMargin;
            public int RightMargin;
            public int BottomMargin;
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public MarginLayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }
            public MarginLayoutParams(LayoutParams source) : base(source) { }
        }
    }

    /// <summary>The attributes of one element of a layout file, by local name (android:, app: or none).</summary>
    public class LayoutAttributes : Java.Lang.Object, IAttributeSet
    {
        readonly XElement element;
        readonly Context context;
        internal LayoutAttributes(XElement element, Context context) { this.element = element; this.context = context; }

        public string Get(string name)
        {
            var a = element.Attributes().FirstOrDefault(x => x.Name.LocalName == name);
            return a == null ? null : a.Value;
        }

        public string GetAttributeValue(string name) { return Get(name); }

        /// <summary>The drawable of "@drawable/x" or "@mipmap/x" (its file must exist); null for a colour.</summary>
        internal Android.Graphics.Drawables.Drawable Drawable(string value)
        {
            if (!value.StartsWith("@drawable/") && !value.StartsWith("@mipmap/")) return null;
            int id = Host.IdOf(value);
            if (id == 0) throw new Android.Content.Res.Resources.NotFoundException(value);
            return context.Resources.GetDrawable(id);
        }

        /// <summary>A text attribute: literal, or "@string/x" read from values.</summary>
        internal string Text(string name)
        {
            string v = Get(name);
            if (v != null && v.StartsWith("@string/")) return Host.ValueOf("string", v.Substring(8));
            return v;
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;
        LayoutInflater(Context context) { this.context = context; }

        public static LayoutInflater From(Context context) { return new LayoutInflater(context); }

        public View Inflate(int resource, ViewGroup root) { return Inflate(resource, root, root != null); }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var doc = XDocument.Load(Host.FileOf(resource));
            // A merge root is added to root whatever attachToRoot says, and root is returned even
            // when it is null. Android throws InflateException unless root is given and
            // attachToRoot is true.
            if (doc.Root.Name.LocalName == "merge")
            {
                foreach (var e in doc.Root.Elements()) Add(root, Build(e));
                return root;
            }
            var view = Build(doc.Root);
            if (root != null && view.LayoutParameters == null) view.LayoutParameters = new ViewGroup.MarginLayoutParams(context, null);
            if (root != null && attachToRoot) { root.AddView(view); return root; }
            return view;
        }

        static void Add(ViewGroup parent, View child)
        {
            if (parent == null) return;
            parent.AddView(child);
        }

        View Build(XElement e)
        {
            if (e.Name.LocalName == "include")
            {
                // Only the include's id is applied here. Android also applies the include's layout
                // parameters and visibility.
                var a = new LayoutAttributes(e, context);
                var included = Inflate(Host.IdOf(a.Get("layout")), null, false);
                if (a.Get("id") != null) included.Id = Host.IdOf(a.Get("id"));
                return included;
            }
            var attrs = new LayoutAttributes(e, context);
            var view = Create(e.Name.LocalName, attrs);
            view.Apply(attrs);
            var group = view as ViewGroup;
            if (group != null)
            {
                foreach (var c in e.Elements()) group.AddView(Build(c));
            }
            else if (e.Elements().Any()) throw new InflateException(e.Name.LocalName + " is not a ViewGroup");
            return view;
        }

        static readonly string[] prefixes = { "Android.Widget.", "Android.Views.", "Android.Webkit." };

        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        /// <summary>The view class of an element: "Button" is Android.Widget.Button; a dotted Java name matches the C# name case-insensitively.</summary>
        static Type TypeOf(string name)
        {
            Type type;
            if (types.TryGetValue(name, out type)) return type;
            if (name.Contains("."))
                type = new[] { typeof(View).Assembly, Host.App }.SelectMany(a => a.GetTypes())
                    .FirstOrDefault(t => string.Equals(t.FullName, name, StringComparison.OrdinalIgnoreCase));
            else
                type = prefixes.Select(p => typeof(View).Assembly.GetType(p + name)).FirstOrDefault(t => t != null);
            return types[name] = type;
        }

        View Create(string name, LayoutAttributes attrs)
        {
            Type type = TypeOf(name);
            if (type == null) throw new InflateException("Binary XML file: Error inflating class " + name);
            var ctor = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            try
            {
                return ctor != null ? (View)ctor.Invoke(new object[] { context, attrs }) : (View)Activator.CreateInstance(type, context);
            }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }
    }

    public class InflateException : Java.Lang.RuntimeException
    {
        public InflateException(string message) : base(message) { }
    }

    public interface IMenuItem
    {
        int ItemId { get; }
        string TitleFormatted { get; }
        bool IsChecked { get; }
        IMenuItem SetChecked(bool check);
    }

    public interface IMenu
    {
        int Size();
        IMenuItem GetItem(int index);
        IMenuItem FindItem(int id);
    }

    class MenuItem : Java.Lang.Object, IMenuItem
    {
        public int ItemId { get; set; }
        public string Title;
        public bool Checked;
        public string TitleFormatted { get { return Title; } }
        public bool IsChecked { get { return Checked; } }
        public IMenuItem SetChecked(bool check) { Checked = check; return this; }
    }

    /// <summary>A menu: items read from the app's menu files.</summary>
    class MenuBuilder : Java.Lang.Object, IMenu
    {
        internal readonly List<IMenuItem> Items = new List<IMenuItem>();
        internal MenuBuilder(Context context) { }
        public int Size() { return Items.Count; }
        public IMenuItem GetItem(int index) { return Items[index]; }
        public IMenuItem FindItem(int id) { return Items.FirstOrDefault(i => i.ItemId == id); }
    }

    public class MenuInflater : Java.Lang.Object
    {
        readonly Context context;
        public MenuInflater(Context context) { this.context = context; }

        public void Inflate(int menuRes, IMenu menu)
        {
            foreach (var e in XDocument.Load(Host.FileOf(menuRes)).Descendants().Where(x => x.Name.LocalName == "item"))
            {
                var a = new LayoutAttributes(e, context);
                var icon = a.Get("icon");
                // Here the icon is loaded and then dropped, and the menu must be this stub's
                // MenuBuilder. Android keeps the icon on the item and fills any Menu.
                if (icon != null) a.Drawable(icon);
                ((MenuBuilder)menu).Items.Add(new MenuItem { ItemId = a.Get("id") == null ? 0 : Host.IdOf(a.Get("id")), Title = a.Text("title") });
            }
        }
    }

    public class Window : Java.Lang.Object
    {
        internal Window(Context context) { Attributes = new WindowManagerLayoutParams(); }
        public WindowManagerLayoutParams Attributes { get; set; }
        /// <summary>
        /// SetGravity and SetFlags do nothing in this stub, while Android applies them to the
        /// window.
        /// </summary>
        public void SetGravity(GravityFlags gravity) { }
        public void SetWindowAnimations(int resId) { Host.NameOf(resId); }
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) { }
    }

    [Flags]
    public enum WindowManagerFlags { Fullscreen = 1024 }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(MatchParent, MatchParent) { }
    }
}

namespace Android.Util
{
    public interface IAttributeSet
    {
        string GetAttributeValue(string name);
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>
        /// Density is fixed at 3 here. Android reports the device's own density.
        /// </summary>
        public float Density = 3f;
    }

    public class SparseBooleanArray : Java.Lang.Object
    {
        readonly SortedDictionary<int, bool> values = new SortedDictionary<int, bool>();
        public void Put(int key, bool value) { values[key] = value; }
        public bool Get(int key) { bool v; return values.TryGetValue(key, out v) && v; }
    }

    public static class Log
    {
        public static int Info(string tag, string msg) { Host.Out.WriteLine("LOG I/" + tag + ": " + msg); return 0; }
    }
}
