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
        internal int ContainerId;
        FragmentManager childManager;

        public Bundle Arguments { get; set; }
        public FragmentActivity Activity { get { return Manager == null ? null : Manager.Host; } }
        public Context Context { get { return Activity; } }
        public View View { get; private set; }
        public bool IsAdded { get { return Manager != null; } }
        public bool IsVisible { get { return View != null && View.IsShown; } }
        public virtual bool UserVisibleHint { get; set; }
        public string Tag { get; internal set; }
        public FragmentManager FragmentManager { get { return Manager; } }
        public FragmentManager ChildFragmentManager { get { return childManager ?? (childManager = new FragmentManager(Activity)); } }
        internal FragmentManager ChildManager { get { return childManager; } }
        public Android.Content.Res.Resources Resources { get { return Activity.Resources; } }
        public LayoutInflater LayoutInflater { get { return LayoutInflater.From(Activity); } }

        public virtual void OnAttach(Context context) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }
        public virtual void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data) { }
        public virtual void SetUserVisibleHint(bool isVisibleToUser) { UserVisibleHint = isVisibleToUser; }
        public virtual void OnHiddenChanged(bool hidden) { }

        public void StartActivity(Intent intent) { Activity.StartActivity(intent); }
        public void StartActivityForResult(Intent intent, int requestCode) { Activity.StartForFragment(this, intent, requestCode); }
        public string GetString(int resId) { return Activity.GetString(resId); }

        /// <summary>Runs the fragment's creation up to a resumed view inside its container.</summary>
        internal void Create(ViewGroup container)
        {
            OnAttach(Activity);
            OnCreate(null);
            View = OnCreateView(LayoutInflater.From(Activity), container, null);
            if (View != null)
            {
                OnViewCreated(View, null);
                if (container != null) container.AddView(View);
            }
            OnActivityCreated(null);
            if (Activity.Started) OnStart();
            if (Activity.Resumed) OnResume();
        }

        internal void Destroy()
        {
            if (Activity.Resumed) OnPause();
            if (Activity.Started) OnStop();
            if (View != null)
            {
                OnDestroyView();
                var parent = View.Parent as ViewGroup;
                if (parent != null) parent.RemoveView(View);
            }
            OnDestroy();
            OnDetach();
            View = null;
        }
    }

    public class DialogFragment : Fragment
    {
        public Dialog Dialog { get; private set; }
        public bool Cancelable { get; set; }
        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) { return new Dialog(Activity); }

        public virtual void Show(FragmentManager manager, string tag)
        {
            manager.Attach(this, 0, tag);
            Dialog = OnCreateDialog(null);
            var view = OnCreateView(LayoutInflater.From(Activity), null, null);
            if (view != null) Dialog.SetContentView(view);
            Dialog.SetCancelable(Cancelable);
            Dialog.Show();
        }

        public virtual void Dismiss() { if (Dialog != null) Dialog.Dismiss(); }
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal readonly FragmentActivity Host;
        internal readonly List<Fragment> Fragments = new List<Fragment>();
        internal FragmentManager(FragmentActivity host) { Host = host; }

        public FragmentTransaction BeginTransaction() { return new FragmentTransaction(this); }
        public Fragment FindFragmentByTag(string tag) { return Fragments.FirstOrDefault(f => f.Tag == tag); }
        public Fragment FindFragmentById(int id) { return Fragments.LastOrDefault(f => f.ContainerId == id); }

        internal IEnumerable<Fragment> AllFragments()
        {
            foreach (var f in Fragments.ToList())
            {
                yield return f;
                if (f.ChildManager != null) foreach (var c in f.ChildManager.AllFragments()) yield return c;
            }
        }
        public bool ExecutePendingTransactions() { return true; }

        internal void Attach(Fragment f, int containerId, string tag)
        {
            f.Manager = this;
            f.ContainerId = containerId;
            f.Tag = tag;
            Fragments.Add(f);
        }

        internal void Add(Fragment f, ViewGroup container, string tag)
        {
            Attach(f, container == null ? 0 : container.Id, tag);
            f.Create(container);
        }

        internal void Remove(Fragment f)
        {
            if (!Fragments.Remove(f)) return;
            f.Destroy();
            f.Manager = null;
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<Action> ops = new List<Action>();
        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        ViewGroup Container(int id) { return (ViewGroup)manager.Host.FindViewById(id); }

        public FragmentTransaction Add(int containerViewId, Fragment fragment) { return Add(containerViewId, fragment, null); }
        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
        {
            ops.Add(() => manager.Add(fragment, Container(containerViewId), tag));
            return this;
        }
        public FragmentTransaction Replace(int containerViewId, Fragment fragment) { return Replace(containerViewId, fragment, null); }
        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
        {
            ops.Add(() =>
            {
                foreach (var f in manager.Fragments.Where(f => f.ContainerId == containerViewId).ToList()) manager.Remove(f);
                manager.Add(fragment, Container(containerViewId), tag);
            });
            return this;
        }
        public FragmentTransaction Remove(Fragment fragment) { ops.Add(() => manager.Remove(fragment)); return this; }
        public FragmentTransaction Show(Fragment fragment) { ops.Add(() => { if (fragment.View != null) fragment.View.Visibility = ViewStates.Visible; fragment.OnHiddenChanged(false); }); return this; }
        public FragmentTransaction Hide(Fragment fragment) { ops.Add(() => { if (fragment.View != null) fragment.View.Visibility = ViewStates.Gone; fragment.OnHiddenChanged(true); }); return this; }
        public FragmentTransaction AddToBackStack(string name) { return this; }
        public int Commit() { foreach (var op in ops) op(); ops.Clear(); return 0; }
        public int CommitAllowingStateLoss() { return Commit(); }
    }

    public class FragmentActivity : Android.App.Activity
    {
        FragmentManager manager;
        internal bool Started;
        internal bool Resumed;

        public FragmentManager SupportFragmentManager { get { return manager ?? (manager = new FragmentManager(this)); } }

        /// <summary>The fragments of this activity and, depth first, their child fragments.</summary>
        internal IEnumerable<Fragment> AllFragments()
        {
            return manager == null ? Enumerable.Empty<Fragment>() : manager.AllFragments().ToList();
        }

        internal void StartForFragment(Fragment fragment, Intent intent, int requestCode)
        {
            resultFragment = fragment;
            StartActivityForResult(intent, requestCode);
        }
        Fragment resultFragment;

        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            var f = resultFragment;
            resultFragment = null;
            if (f != null) f.OnActivityResult(requestCode, resultCode, data);
        }

        internal override void Resume()
        {
            Started = true;
            base.Resume();
            Resumed = true;
            foreach (var f in AllFragments()) f.OnResume();
        }

        internal override void Pause()
        {
            Resumed = false;
            foreach (var f in AllFragments()) f.OnPause();
            base.Pause();
        }

        internal override void Stop()
        {
            Started = false;
            foreach (var f in AllFragments()) f.OnStop();
            base.Stop();
        }

        protected override void OnRestart()
        {
            base.OnRestart();
            foreach (var f in AllFragments()) f.OnStart();
        }

        internal override void Destroy()
        {
            base.Destroy();
            foreach (var f in AllFragments()) { f.OnDestroyView(); f.OnDestroy(); f.OnDetach(); }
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
        internal event Action Changed;
        public abstract int Count { get; }
        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object obj);
        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) { throw new NotSupportedException(); }
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object obj) { }
        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) { return null; }
        public virtual int GetItemPosition(Java.Lang.Object obj) { return -1; }
        public void NotifyDataSetChanged() { if (Changed != null) Changed(); }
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

        public ViewPager(Context context) : base(context) { }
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
                adapter.Changed += Populate;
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
            if (adapter == null || item < 0 || item >= adapter.Count) return;
            bool changed = item != current;
            current = item;
            Populate();
            if (!changed) return;
            foreach (var l in listeners.ToList()) { l.OnPageSelected(item); l.OnPageScrolled(item, 0, 0); }
            if (PageSelected != null) PageSelected(this, new PageSelectedEventArgs(item));
        }

        public void AddOnPageChangeListener(IOnPageChangeListener listener) { listeners.Add(listener); }
        public void SetOnPageChangeListener(IOnPageChangeListener listener) { listeners.Clear(); listeners.Add(listener); }
        public void ClearOnPageChangeListeners() { listeners.Clear(); }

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
            foreach (var c in Children) c.Visibility = pages.ContainsKey(current) && adapter.IsViewFromObject(c, pages[current]) ? ViewStates.Visible : ViewStates.Gone;
        }

        internal string PageTitle(int position)
        {
            var t = adapter.GetPageTitleFormatted(position);
            return t == null ? null : t.ToString();
        }
    }
}

namespace Android.Support.V4.Widget
{
    public class SwipeRefreshLayout : ViewGroup
    {
        public SwipeRefreshLayout(Context context) : base(context) { }
        public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public event EventHandler Refresh;
        public bool Refreshing { get; set; }
        public void SetColorSchemeResources(params int[] colorResIds) { foreach (var c in colorResIds) Context.Resources.GetColor(c); }
        public void SetColorSchemeColors(params int[] colors) { }
        public void SetProgressBackgroundColorSchemeResource(int colorRes) { }

        /// <summary>A person's pull: shows the spinner and raises Refresh.</summary>
        public void PullToRefresh()
        {
            Refreshing = true;
            if (Refresh != null) Refresh(this, EventArgs.Empty);
        }
    }

    public class NestedScrollView : Android.Widget.FrameLayout
    {
        public NestedScrollView(Context context) : base(context) { }
        public NestedScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static Android.Graphics.Color GetColor(Context context, int id) { return context.Resources.GetColor(id); }
        public static Android.Graphics.Drawables.Drawable GetDrawable(Context context, int id) { return context.Resources.GetDrawable(id); }
    }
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
        public void SetDisplayShowTitleEnabled(bool showTitle) { }
        public void SetHomeAsUpIndicator(int resId) { }
        public void Hide() { }
        public void Show() { }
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
            if (toolbar != null && toolbar.Title == null) toolbar.Title = Title;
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

        public Toolbar(Context context) : base(context) { OwnMenu = new MenuBuilder(context); }
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { OwnMenu = new MenuBuilder(context); }

        public string Title { get; set; }
        public IMenu Menu { get { return Owner != null && Owner.OptionsMenu != null ? Owner.OptionsMenu : OwnMenu; } }

        public class MenuItemClickEventArgs : EventArgs
        {
            public MenuItemClickEventArgs(bool handled, IMenuItem item) { Handled = handled; Item = item; }
            public bool Handled { get; set; }
            public IMenuItem Item { get; private set; }
        }

        public class NavigationClickEventArgs : EventArgs { }

        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;
        public event EventHandler<NavigationClickEventArgs> NavigationClick;

        public void InflateMenu(int resId) { new MenuInflater(Context).Inflate(resId, OwnMenu); }
        public void SetNavigationIcon(int resId) { Context.Resources.GetDrawable(resId); }
        public void SetTitleTextColor(Android.Graphics.Color color) { }

        /// <summary>A tap on one of the toolbar's own menu items, or on its navigation icon (Android's home id).</summary>
        public bool ClickItem(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                if (NavigationClick == null) return false;
                NavigationClick(this, new NavigationClickEventArgs());
                return true;
            }
            if (MenuItemClick == null) return false;
            MenuItemClick(this, new MenuItemClickEventArgs(true, item));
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
        public CardView(Context context) : base(context) { }
        public CardView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RecyclerView : ViewGroup
    {
        public RecyclerView(Context context) : base(context) { }
        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) { ItemView = itemView; }
            public View ItemView { get; private set; }
            internal int Position = -1;
            public int AdapterPosition { get { return Position; } }
            public int LayoutPosition { get { return Position; } }
            public int Position_ { get { return Position; } }
            public int ItemViewType { get; internal set; }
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
            public void NotifyItemChanged(int position) { NotifyDataSetChanged(); }
            public void NotifyItemInserted(int position) { NotifyDataSetChanged(); }
            public void NotifyItemRemoved(int position) { NotifyDataSetChanged(); }
            public void NotifyItemRangeChanged(int positionStart, int itemCount) { NotifyDataSetChanged(); }
            public void NotifyItemRangeInserted(int positionStart, int itemCount) { NotifyDataSetChanged(); }
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
            internal RecyclerView Owner;
            public int ItemCount { get { return Owner == null || Owner.adapter == null ? 0 : Owner.adapter.ItemCount; } }
            public int ChildCount { get { return Owner == null ? 0 : Owner.ChildCount; } }
            public View GetChildAt(int index) { return Owner == null ? null : Owner.GetChildAt(index); }
        }

        public abstract class ItemDecoration : Java.Lang.Object { }

        public abstract class OnScrollListener : Java.Lang.Object
        {
            public virtual void OnScrollStateChanged(RecyclerView recyclerView, int newState) { }
            public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy) { }
        }

        public const int ScrollStateIdle = 0;

        Adapter adapter;
        LayoutManager layout;
        readonly List<OnScrollListener> scrollListeners = new List<OnScrollListener>();

        public Adapter GetAdapter() { return adapter; }
        public void SetAdapter(Adapter value)
        {
            adapter = value;
            if (adapter != null) adapter.Changed += Bind;
            Bind();
        }

        public LayoutManager GetLayoutManager() { return layout; }
        public void SetLayoutManager(LayoutManager value) { layout = value; layout.Owner = this; }
        public void AddItemDecoration(ItemDecoration decor) { }
        public void AddOnScrollListener(OnScrollListener listener) { scrollListeners.Add(listener); }
        public bool HasFixedSize { get; set; }
        public void SetHasFixedSize(bool hasFixedSize) { HasFixedSize = hasFixedSize; }
        public bool NestedScrollingEnabled { get; set; }
        public void ScrollToPosition(int position) { }
        public void SmoothScrollToPosition(int position) { }

        /// <summary>Creates and binds a row for each of the adapter's items.</summary>
        void Bind()
        {
            RemoveAllViews();
            if (adapter == null) return;
            for (int i = 0; i < adapter.ItemCount; i++)
            {
                int type = adapter.GetItemViewType(i);
                var holder = adapter.OnCreateViewHolder(this, type);
                holder.ItemViewType = type;
                holder.Position = i;
                adapter.OnBindViewHolder(holder, i);
                AddView(holder.ItemView);
            }
        }

        /// <summary>A person's scroll to the end of the list, as the scroll listeners see it.</summary>
        public void ScrollToEnd()
        {
            foreach (var l in scrollListeners.ToList()) { l.OnScrolled(this, 0, 10); l.OnScrollStateChanged(this, ScrollStateIdle); }
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Vertical = 1;
        public const int Horizontal = 0;
        public LinearLayoutManager(Context context) { Orientation = Vertical; }
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout) { Orientation = orientation; }
        public int Orientation { get; set; }
        public int FindLastVisibleItemPosition() { return ItemCount - 1; }
        public int FindFirstVisibleItemPosition() { return ItemCount == 0 ? -1 : 0; }
        public int FindLastCompletelyVisibleItemPosition() { return ItemCount - 1; }
    }

    public class GridLayoutManager : LinearLayoutManager
    {
        public GridLayoutManager(Context context, int spanCount) : base(context) { SpanCount = spanCount; }
        public GridLayoutManager(Context context, int spanCount, int orientation, bool reverseLayout) : base(context, orientation, reverseLayout) { SpanCount = spanCount; }
        public int SpanCount { get; set; }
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
        public const int ModeScrollable = 0;
        public const int GravityFill = 0;
        public const int GravityCenter = 1;

        public class Tab : Java.Lang.Object
        {
            internal TabLayout Owner;
            public string Text { get; private set; }
            public int Position { get { return Owner.tabs.IndexOf(this); } }
            public Tab SetText(string text) { Text = text; return this; }
            public Tab SetText(int resId) { Text = Owner.Context.GetString(resId); return this; }
            public Tab SetIcon(int resId) { Owner.Context.Resources.GetDrawable(resId); return this; }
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
        Android.Support.V4.View.ViewPager pager;

        public TabLayout(Context context) : base(context) { }
        public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<TabSelectedEventArgs> TabSelected;
        public event EventHandler<TabSelectedEventArgs> TabUnselected;
        public event EventHandler<TabSelectedEventArgs> TabReselected;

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
        public void RemoveAllTabs() { tabs.Clear(); selected = null; }
        public void SetTabTextColors(Android.Graphics.Color normalColor, Android.Graphics.Color selectedColor) { }
        public void SetSelectedTabIndicatorColor(Android.Graphics.Color color) { }

        public void SetupWithViewPager(Android.Support.V4.View.ViewPager viewPager)
        {
            pager = viewPager;
            tabs.Clear();
            selected = null;
            for (int i = 0; i < viewPager.Adapter.Count; i++) tabs.Add(new Tab { Owner = this }.SetText(viewPager.PageTitle(i)));
            selected = GetTabAt(viewPager.CurrentItem);
            viewPager.AddOnPageChangeListener(new TabLayoutOnPageChangeListener(this));
        }

        internal void SelectTab(Tab tab)
        {
            if (tab == selected)
            {
                if (TabReselected != null) TabReselected(this, new TabSelectedEventArgs(tab));
                return;
            }
            var old = selected;
            selected = tab;
            if (old != null && TabUnselected != null) TabUnselected(this, new TabSelectedEventArgs(old));
            if (TabSelected != null) TabSelected(this, new TabSelectedEventArgs(tab));
            if (pager != null) pager.CurrentItem = tab.Position;
        }

        /// <summary>The tabs' texts, for the device's screen.</summary>
        public IList<string> TabTexts { get { return tabs.Select(t => t.Text).ToList(); } }
    }

    public class BottomNavigationView : Android.Widget.FrameLayout
    {
        public BottomNavigationView(Context context) : base(context) { Menu = new MenuBuilder(context); }
        public BottomNavigationView(Context context, IAttributeSet attrs) : base(context, attrs) { Menu = new MenuBuilder(context); }

        public IMenu Menu { get; private set; }
        public int SelectedItemId { get; set; }

        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public NavigationItemSelectedEventArgs(bool handled, IMenuItem item) { Handled = handled; Item = item; }
            public bool Handled { get; set; }
            public IMenuItem Item { get; private set; }
        }

        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

        /// <summary>A tap on item N of the bar.</summary>
        public virtual void SelectItem(int index)
        {
            var item = Menu.GetItem(index);
            var e = new NavigationItemSelectedEventArgs(true, item);
            if (NavigationItemSelected != null) NavigationItemSelected(this, e);
            if (!e.Handled) return;
            for (int i = 0; i < Menu.Size(); i++) Menu.GetItem(i).SetChecked(i == index);
            SelectedItemId = item.ItemId;
        }

        internal override void Apply(LayoutAttributes a)
        {
            base.Apply(a);
            if (a.Get("menu") != null) new MenuInflater(Context).Inflate(Host.IdOf(a.Get("menu")), Menu);
            if (Menu.Size() > 0) Menu.GetItem(0).SetChecked(true);
        }
    }

    public class AppBarLayout : Android.Widget.LinearLayout
    {
        public AppBarLayout(Context context) : base(context) { }
        public AppBarLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class CoordinatorLayout : ViewGroup
    {
        public CoordinatorLayout(Context context) : base(context) { }
        public CoordinatorLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
