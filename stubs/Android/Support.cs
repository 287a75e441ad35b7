// Stand-in for the Android support libraries as the app calls them: fragments and their manager, pagers, tabs,
// RecyclerView with its adapters and layout managers, SwipeRefreshLayout, AppCompatActivity, Toolbar.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.App
{
    using View = Android.Views.View;

    public class Fragment : Java.Lang.Object
    {
        internal FragmentManager Manager;
        FragmentManager childManager;

        public Bundle Arguments { get; set; }
        public FragmentActivity Activity { get { return Manager == null ? null : Manager.Host; } }
        public Context Context { get { return Activity; } }
        public View View { get; private set; }
        public string Tag { get; internal set; }
        public FragmentManager ChildFragmentManager { get { return childManager ?? (childManager = new FragmentManager(Activity)); } }
        internal FragmentManager ChildManager { get { return childManager; } }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }
        public virtual void OnResume() { }

        public void StartActivity(Intent intent) { Activity.StartActivity(intent); }

        /// <summary>Runs the fragment's creation up to a resumed view inside its container.</summary>
        internal void Create(ViewGroup container)
        {
            // Only OnCreateView and OnResume run, and savedInstanceState is always null. Android
            // also calls OnAttach, OnCreate, OnViewCreated, OnActivityCreated and OnStart in
            // between, and this stub declares none of those.
            View = OnCreateView(LayoutInflater.From(Activity), container, null);
            if (View != null && container != null) container.AddView(View);
            if (Activity.Resumed) OnResume();
        }
    }

    public class DialogFragment : Fragment
    {
        public Dialog Dialog { get; private set; }
        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) { return new Dialog(Activity); }

        /// <summary>
        /// Here the fragment is attached and its dialog built and shown at once, and OnCreateView
        /// gets no container. Android's Show commits a fragment transaction, so that work happens
        /// later on the UI thread.
        /// </summary>
        public virtual void Show(FragmentManager manager, string tag)
        {
            manager.Attach(this, tag);
            Dialog = OnCreateDialog(null);
            var view = OnCreateView(LayoutInflater.From(Activity), null, null);
            if (view != null) Dialog.SetContentView(view);
            Dialog.Show();
        }

        /// <summary>
        /// Only the dialog closes. The fragment stays in its manager's list, so FindFragmentByTag
        /// still finds it, whereas Android's Dismiss removes the fragment.
        /// </summary>
        public virtual void Dismiss() { if (Dialog != null) Dialog.Dismiss(); }
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal readonly FragmentActivity Host;
        internal readonly List<Fragment> Fragments = new List<Fragment>();
        internal FragmentManager(FragmentActivity host) { Host = host; }

        public Fragment FindFragmentByTag(string tag) { return Fragments.FirstOrDefault(f => f.Tag == tag); }

        internal IEnumerable<Fragment> AllFragments()
        {
            foreach (var f in Fragments.ToList())
            {
                yield return f;
                if (f.ChildManager != null) foreach (var c in f.ChildManager.AllFragments()) yield return c;
            }
        }

        internal void Attach(Fragment f, string tag)
        {
            f.Manager = this;
            f.Tag = tag;
            Fragments.Add(f);
        }

        internal void Add(Fragment f, ViewGroup container, string tag)
        {
            Attach(f, tag);
            f.Create(container);
        }
    }

    public class FragmentActivity : Android.App.Activity
    {
        FragmentManager manager;
        internal bool Resumed;

        public FragmentManager SupportFragmentManager { get { return manager ?? (manager = new FragmentManager(this)); } }

        /// <summary>The fragments of this activity and, depth first, their child fragments.</summary>
        internal IEnumerable<Fragment> AllFragments()
        {
            return manager == null ? Enumerable.Empty<Fragment>() : manager.AllFragments().ToList();
        }

        internal override void Resume()
        {
            base.Resume();
            Resumed = true;
            foreach (var f in AllFragments()) f.OnResume();
        }

        internal override void Pause()
        {
            Resumed = false;
            base.Pause();
        }
    }

    /// <summary>Hands a ViewPager the fragment of each page; the fragments join the activity's manager.</summary>
    public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        readonly FragmentManager manager;
        protected FragmentPagerAdapter(FragmentManager fm) { manager = fm; }
        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            string tag = "android:switcher:" + container.Id + ":" + position;
            var f = manager.FindFragmentByTag(tag);
            if (f == null) { f = GetItem(position); manager.Add(f, container, tag); }
            else if (f.View != null && f.View.Parent == null) container.AddView(f.View);
            return f;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object obj)
        {
            var f = (Fragment)obj;
            if (f.View != null) container.RemoveView(f.View);
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object obj) { return ((Fragment)obj).View == view; }
    }
}

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object obj);
        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) { throw new NotSupportedException(); }
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object obj) { }
        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) { return null; }
        public string GetPageTitle(int position) { var title = GetPageTitleFormatted(position); return title == null ? null : title.ToString(); }
    }

    /// <summary>Shows one page at a time; the current page and its neighbours are created, as with an offscreen limit of 1.</summary>
    public class ViewPager : ViewGroup
    {
        public interface IOnPageChangeListener
        {
            void OnPageScrollStateChanged(int state);
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
        }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position) { Position = position; }
            public int Position { get; private set; }
        }

        readonly Dictionary<int, Java.Lang.Object> pages = new Dictionary<int, Java.Lang.Object>();
        readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener>();
        PagerAdapter adapter;
        int current;

        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<PageSelectedEventArgs> PageSelected;
        public int OffscreenPageLimit { get; set; }

        public PagerAdapter Adapter
        {
            get { return adapter; }
            set
            {
                adapter = value;
                current = 0;
                Populate();
            }
        }

        public int CurrentItem
        {
            get { return current; }
            set { SetCurrentItem(value, true); }
        }

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            // An out-of-range item is ignored here. Android clamps it to the first or last page
            // instead.
            if (adapter == null || item < 0 || item >= adapter.Count) return;
            bool changed = item != current;
            current = item;
            Populate();
            if (!changed) return;
            // smoothScroll is ignored and the change is instant: each listener gets OnPageSelected
            // and then a single OnPageScrolled, with no OnPageScrollStateChanged. Android reports
            // scroll state changes and many OnPageScrolled calls during a smooth scroll.
            foreach (var l in listeners.ToList()) { l.OnPageSelected(item); l.OnPageScrolled(item, 0, 0); }
            if (PageSelected != null) PageSelected(this, new PageSelectedEventArgs(item));
        }

        public void AddOnPageChangeListener(IOnPageChangeListener listener) { listeners.Add(listener); }
        public void SetOnPageChangeListener(IOnPageChangeListener listener) { listeners.Clear(); listeners.Add(listener); }

        void Populate()
        {
            if (adapter == null) return;
            int limit = Math.Max(1, OffscreenPageLimit);
            for (int i = 0; i < adapter.Count; i++)
            {
                bool near = Math.Abs(i - current) <= limit;
                if (near && !pages.ContainsKey(i)) pages[i] = adapter.InstantiateItem(this, i);
                else if (!near && pages.ContainsKey(i)) { adapter.DestroyItem(this, i, pages[i]); pages.Remove(i); }
            }
            // Every child except the current page's view is set to Gone. Android lays the created
            // pages out side by side and scrolls between them.
            foreach (var c in Children) c.Visibility = pages.ContainsKey(current) && adapter.IsViewFromObject(c, pages[current]) ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}

namespace Android.Support.V4.Widget
{
    public class SwipeRefreshLayout : ViewGroup
    {
        public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public event EventHandler Refresh;
        public bool Refreshing { get; set; }

        /// <summary>A person's pull: shows the spinner and raises Refresh.</summary>
        public void PullToRefresh()
        {
            Refreshing = true;
            if (Refresh != null) Refresh(this, EventArgs.Empty);
        }
    }

    public class NestedScrollView : Android.Widget.FrameLayout
    {
        public NestedScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace Android.Support.V4.Content
{
    class Placeholder { }
}

namespace Android.Support.V4.Provider
{
    class Placeholder { }
}

namespace Android.Support.V4.OS
{
    class Placeholder { }
}

namespace Android.Support.V4.Media
{
    class Placeholder { }
}

namespace Android.Support.V4.Graphics.Drawable
{
    class Placeholder { }
}

namespace Android.Support.V7.App
{
    public class ActionBar : Java.Lang.Object
    {
        internal Android.Support.V7.Widget.Toolbar Toolbar;
        string title;
        public string Title
        {
            get { return Toolbar != null ? Toolbar.Title : title; }
            set { if (Toolbar != null) Toolbar.Title = value; else title = value; }
        }
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { }
        public void SetHomeButtonEnabled(bool enabled) { }
    }

    public class AlertDialog : Android.App.AlertDialog
    {
        protected AlertDialog(Context context) : base(context) { }

        public new class Builder : Android.App.AlertDialog.Builder
        {
            public Builder(Context context) : base(new AlertDialog(context)) { }
            public new AlertDialog Create() { return (AlertDialog)dialog; }
        }
    }

    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        ActionBar actionBar;
        public ActionBar SupportActionBar { get { return actionBar; } }

        public void SetSupportActionBar(Android.Support.V7.Widget.Toolbar toolbar)
        {
            actionBar = new ActionBar { Toolbar = toolbar };
            if (toolbar != null) toolbar.Owner = this;
        }
    }
}

namespace Android.Support.V7.Widget
{
    public class Toolbar : ViewGroup
    {
        internal Android.App.Activity Owner;
        internal readonly MenuBuilder OwnMenu;

        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { OwnMenu = new MenuBuilder(context); }

        public string Title { get; set; }
        public IMenu Menu { get { return Owner != null && Owner.OptionsMenu != null ? Owner.OptionsMenu : OwnMenu; } }

        public class MenuItemClickEventArgs : EventArgs { }

        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

        public void InflateMenu(int resId) { new MenuInflater(Context).Inflate(resId, OwnMenu); }

        /// <summary>A tap on one of the toolbar's own menu items; its navigation icon (Android's home id) is left to the activity.</summary>
        public bool ClickItem(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home) return false;
            if (MenuItemClick == null) return false;
            MenuItemClick(this, new MenuItemClickEventArgs());
            return true;
        }

        internal override void Apply(LayoutAttributes a)
        {
            base.Apply(a);
            if (a.Get("title") != null) Title = a.Text("title");
            if (a.Get("navigationIcon") != null) a.Drawable(a.Get("navigationIcon"));
        }
    }

    public class CardView : Android.Widget.FrameLayout
    {
        public CardView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RecyclerView : ViewGroup
    {
        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) { ItemView = itemView; }
            public View ItemView { get; private set; }
            internal int Position = -1;
            internal int ViewType;
            public int LayoutPosition { get { return Position; } }
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal event Action Changed;
            public abstract int ItemCount { get; }
            public virtual int GetItemViewType(int position) { return 0; }
            public virtual long GetItemId(int position) { return -1; }
            public bool HasStableIds { get; set; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public void NotifyDataSetChanged() { if (Changed != null) Changed(); }
        }

        public abstract class LayoutManager : Java.Lang.Object { }

        Adapter adapter;
        List<ViewHolder> holders = new List<ViewHolder>();

        public void SetAdapter(Adapter value)
        {
            adapter = value;
            holders.Clear();
            if (adapter != null) adapter.Changed += Bind;
            Bind();
        }

        public void SetLayoutManager(LayoutManager value) { }

        /// <summary>Binds a row for each of the adapter's items, reusing the row shown at that position when it has the same view type.</summary>
        void Bind()
        {
            // Every change rebuilds and binds all items at once, not only the visible ones as
            // Android does. NotifyDataSetChanged therefore binds synchronously rather than at the
            // next layout pass.
            RemoveAllViews();
            if (adapter == null) return;
            var old = holders;
            holders = new List<ViewHolder>();
            for (int i = 0; i < adapter.ItemCount; i++)
            {
                int type = adapter.GetItemViewType(i);
                var holder = i < old.Count && old[i].ViewType == type ? old[i] : adapter.OnCreateViewHolder(this, type);
                holder.ViewType = type;
                holder.Position = i;
                adapter.OnBindViewHolder(holder, i);
                AddView(holder.ItemView);
                holders.Add(holder);
            }
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context context) { }
    }

    public class GridLayoutManager : LinearLayoutManager
    {
        /// <summary>
        /// The span count is ignored, as is every layout manager here: rows are always stacked in
        /// adapter order.
        /// </summary>
        public GridLayoutManager(Context context, int spanCount) : base(context) { }
    }
}

namespace Android.Support.V7.Widget.Helper
{
    class Placeholder { }
}

namespace Android.Support.Design.Widget
{
    public class TabLayout : Android.Widget.HorizontalScrollView
    {
        public const int ModeFixed = 1;
        public const int GravityFill = 0;

        public class Tab : Java.Lang.Object
        {
            internal TabLayout Owner;
            public string Text { get; private set; }
            public int Position { get { return Owner.tabs.IndexOf(this); } }
            public Tab SetText(string text) { Text = text; return this; }
            public void Select() { Owner.SelectTab(this); }
        }

        public class TabSelectedEventArgs : EventArgs
        {
            public TabSelectedEventArgs(Tab tab) { Tab = tab; }
            public Tab Tab { get; private set; }
        }

        public class TabLayoutOnPageChangeListener : Java.Lang.Object, Android.Support.V4.View.ViewPager.IOnPageChangeListener
        {
            readonly TabLayout tabLayout;
            public TabLayoutOnPageChangeListener(TabLayout tabLayout) { this.tabLayout = tabLayout; }
            public void OnPageScrollStateChanged(int state) { }
            public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels) { }
            public void OnPageSelected(int position) { if (position < tabLayout.TabCount) tabLayout.SelectTab(tabLayout.GetTabAt(position)); }
        }

        readonly List<Tab> tabs = new List<Tab>();
        Tab selected;

        public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<TabSelectedEventArgs> TabSelected;

        public int TabMode { get; set; }
        public int TabGravity { get; set; }
        public int TabCount { get { return tabs.Count; } }
        public int SelectedTabPosition { get { return selected == null ? -1 : tabs.IndexOf(selected); } }

        public Tab NewTab() { return new Tab { Owner = this }; }
        public Tab GetTabAt(int index) { return index >= 0 && index < tabs.Count ? tabs[index] : null; }
        public void AddTab(Tab tab) { AddTab(tab, tabs.Count == 0); }
        public void AddTab(Tab tab, bool setSelected)
        {
            tabs.Add(tab);
            if (setSelected) SelectTab(tab);
        }

        internal void SelectTab(Tab tab)
        {
            // Reselecting the current tab raises nothing in this stub. Android reports it to the
            // listener's OnTabReselected.
            if (tab == selected) return;
            selected = tab;
            if (TabSelected != null) TabSelected(this, new TabSelectedEventArgs(tab));
        }

        /// <summary>The tabs' texts, for the device's screen.</summary>
        public IList<string> TabTexts { get { return tabs.Select(t => t.Text).ToList(); } }
    }

    public class BottomNavigationView : Android.Widget.FrameLayout
    {
        public BottomNavigationView(Context context, IAttributeSet attrs) : base(context, attrs) { Menu = new MenuBuilder(context); }

        public IMenu Menu { get; private set; }

        /// <summary>A tap on item N of the bar.</summary>
        public virtual void SelectItem(int index)
        {
            Menu.GetItem(index);
            for (int i = 0; i < Menu.Size(); i++) Menu.GetItem(i).SetChecked(i == index);
        }

        internal override void Apply(LayoutAttributes a)
        {
            base.Apply(a);
            if (a.Get("menu") != null) new MenuInflater(Context).Inflate(Host.IdOf(a.Get("menu")), Menu);
            if (Menu.Size() > 0) Menu.GetItem(0).SetChecked(true);
        }
    }
}
