// Stand-in for the device: loads the app assembly, starts its MainLauncher activity and takes one command a line,
// as a person's taps, printing what the screen shows. See README for the commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace Device
{
    /// <summary>
    /// Loads the app assembly given by --app (SylaDor.dll beside the program by default), using a
    /// data folder from --data or the temp folder, and launches its MainLauncher activity. It then
    /// reads one command per line until end of input or quit, skipping blank lines and lines that
    /// start with #. Each command finds a shown view by id name in the top window, which is the
    /// last open dialog of the top activity or else that activity's content, and then taps, types,
    /// pages, opens a menu or prints the screen. After every command but wait, the UI loop runs
    /// until idle. Argument errors print ERROR, other exceptions print CRASH, and reading goes on.
    /// Printing walks the visible views, writing those that have an id or a description, indented
    /// by depth and with list rows numbered.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string app = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SylaDor.dll");
            string data = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--app") app = Path.GetFullPath(args[i + 1]);
                else if (args[i] == "--data") data = Path.GetFullPath(args[i + 1]);
            }
            Host.Load(Assembly.LoadFrom(app), data ?? Path.Combine(Path.GetTempPath(), "sylador-device"));
            var screen = new Screen(Console.Out);
            screen.Start();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line == "" || line.StartsWith("#")) continue;
                if (line == "quit") break;
                screen.Run(line);
            }
            return 0;
        }
    }

    /// <summary>What a person sees and does: reads the screen, taps, types, and runs the UI loop.</summary>
    public class Screen
    {
        readonly TextWriter output;
        public Screen(TextWriter output) { this.output = output; }

        public void Start()
        {
            var launcher = Host.MainLauncher();
            if (launcher == null) { output.WriteLine("The app has no MainLauncher activity yet."); return; }
            output.WriteLine("LAUNCH: " + launcher.FullName);
            Host.Loop.Post(_ => Host.Launcher(launcher), null);
            Host.Loop.RunUntilIdle(3000);
        }

        /// <summary>Runs one command line; false when it could not be carried out.</summary>
        public bool Run(string line)
        {
            var parts = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                bool ok = Do(parts[0], parts.Skip(1).ToArray(), line);
                if (parts[0] != "wait") Host.Loop.RunUntilIdle(parts[0] == "screen" ? 0 : 300);
                return ok;
            }
            catch (ArgumentException e)
            {
                output.WriteLine("ERROR: " + e.Message);
                return false;
            }
            catch (Exception e)
            {
                output.WriteLine("CRASH: " + (e is TargetInvocationException ? e.InnerException : e));
                return false;
            }
        }

        bool Do(string cmd, string[] a, string line)
        {
            switch (cmd)
            {
                case "screen": Print(); return true;
                case "wait": Host.Loop.RunUntilIdle(); return true;
                case "tap": return a.Length == 1 ? Tap(Find(a[0])) : TapRow(a[0], line.Split(' ').Skip(2).ToArray());
                case "type":
                    var edit = (TextView)Find(a[0]);
                    edit.Text = a.Length > 1 ? a[1] : "";
                    return true;
                case "menu": return Menu(a[0]);
                case "page": return Page(Find(a[0]), int.Parse(a[1]));
                case "refresh": ((SwipeRefreshLayout)Find(a[0])).PullToRefresh(); return true;
                case "back":
                    var dialog = Dialogs().LastOrDefault();
                    if (dialog != null) dialog.Back();
                    else if (Host.Top != null) Host.Top.OnKeyDown(Keycode.Back, new KeyEvent(KeyEventActions.Down, Keycode.Back));
                    return true;
                case "start":
                    var words = line.Split(' ').Skip(1).ToArray();
                    var type = Host.App.GetTypes().FirstOrDefault(t => t.FullName == words[0] || t.Name == words[0]);
                    if (type == null) { output.WriteLine("No activity " + words[0]); return false; }
                    var intent = new Intent(Host.Top, type);
                    foreach (var kv in words.Skip(1).Select(w => w.Split(new[] { '=' }, 2))) intent.PutExtra(kv[0], kv.Length > 1 ? kv[1] : "");
                    (Host.Top ?? new Activity()).StartActivity(intent);
                    return true;
                default:
                    output.WriteLine("Unknown command: " + cmd);
                    return false;
            }
        }

        /// <summary>The open dialogs of the activity on top (a dialog of an activity underneath is hidden with it).</summary>
        static IEnumerable<Dialog> Dialogs()
        {
            return Host.Dialogs.Where(d => d.Content != null && (d.Context == Host.Top || !(d.Context is Activity)));
        }

        /// <summary>The window on top, which takes the taps: the last open dialog, else the top activity's content.</summary>
        static IEnumerable<View> Windows()
        {
            var dialog = Dialogs().LastOrDefault();
            if (dialog != null) yield return dialog.Content;
            else if (Host.Top != null && Host.Top.Content != null) yield return Host.Top.Content;
        }

        View Find(string name)
        {
            foreach (var w in Windows())
            {
                var v = FindShown(w, name);
                if (v != null) return v;
            }
            throw new ArgumentException("No view " + name + " on the screen");
        }

        static View FindShown(View root, string name)
        {
            if (root.Visibility != ViewStates.Visible) return null;
            if (Host.IdName(root.Id) == name) return root;
            var group = root as ViewGroup;
            if (group == null) return null;
            for (int i = 0; i < group.ChildCount; i++)
            {
                var v = FindShown(group.GetChildAt(i), name);
                if (v != null) return v;
            }
            return null;
        }

        bool Tap(View view)
        {
            if (!view.Enabled) { output.WriteLine("(disabled)"); return false; }
            if (!view.PerformClick()) output.WriteLine("(nothing happens)");
            return true;
        }

        bool TapRow(string listName, string[] rest)
        {
            var list = Find(listName);
            int n = int.Parse(rest[0]);
            var pager = list as ViewPager;
            View row = pager != null ? ((ViewGroup)pager).GetChildAt(pager.CurrentItem == n ? IndexOfShown(pager) : n) : ((ViewGroup)list).GetChildAt(n);
            if (row == null) throw new ArgumentException(listName + " has no row " + n);
            if (rest.Length > 1) return Tap(FindShown(row, rest[1]) ?? throw new ArgumentException("No view " + rest[1] + " in row " + n));
            return Tap(row);
        }

        static int IndexOfShown(ViewGroup g)
        {
            for (int i = 0; i < g.ChildCount; i++) if (g.GetChildAt(i).Visibility == ViewStates.Visible) return i;
            return 0;
        }

        bool Menu(string name)
        {
            var activity = Host.Top;
            int id = name == "home" ? Android.Resource.Id.Home : Host.IdOf("@id/" + name);
            var toolbar = activity.Content == null ? null : Toolbars(activity.Content).FirstOrDefault(t => t.Menu.FindItem(id) != null || id == Android.Resource.Id.Home);
            var item = activity.OptionsMenu == null ? null : activity.OptionsMenu.FindItem(id);
            if (item == null && toolbar != null) item = toolbar.Menu.FindItem(id);
            if (item == null && id == Android.Resource.Id.Home) item = Host.HomeItem();
            if (item == null) throw new ArgumentException("No menu item " + name);
            if (toolbar != null && toolbar.ClickItem(item)) return true;
            activity.OnOptionsItemSelected(item);
            return true;
        }

        static IEnumerable<Toolbar> Toolbars(View v)
        {
            if (v is Toolbar) yield return (Toolbar)v;
            var g = v as ViewGroup;
            if (g == null) yield break;
            for (int i = 0; i < g.ChildCount; i++) foreach (var t in Toolbars(g.GetChildAt(i))) yield return t;
        }

        bool Page(View view, int n)
        {
            if (view is ViewPager) ((ViewPager)view).CurrentItem = n;
            else if (view is TabLayout) ((TabLayout)view).GetTabAt(n).Select();
            else if (view is BottomNavigationView) ((BottomNavigationView)view).SelectItem(n);
            else throw new ArgumentException(Host.IdName(view.Id) + " has no pages");
            return true;
        }

        public void Print()
        {
            var top = Host.Top;
            if (top == null) { output.WriteLine("SCREEN: (no activity: the app has closed)"); return; }
            output.WriteLine("ACTIVITY: " + top.GetType().FullName);
            if (top.Content != null)
            {
                var bar = Toolbars(top.Content).FirstOrDefault(t => t.IsShown);
                if (bar != null) output.WriteLine("TITLE: " + bar.Title);
            }
            var menus = new List<IMenu> { top.OptionsMenu };
            if (top.Content != null) menus.AddRange(Toolbars(top.Content).Where(t => t.IsShown).Select(t => t.Menu));
            foreach (var menu in menus.Where(m => m != null && m.Size() > 0).Distinct())
                output.WriteLine("MENU: " + string.Join(", ", Enumerable.Range(0, menu.Size()).Select(i => menu.GetItem(i)).Select(i => Host.IdName(i.ItemId) + " \"" + i.TitleFormatted + "\"")));
            if (top.Content != null) PrintView(top.Content, 1);
            foreach (var d in Dialogs())
            {
                output.WriteLine("DIALOG:");
                if (d.Content != null) PrintView(d.Content, 1);
            }
        }

        void PrintView(View v, int depth)
        {
            if (v.Visibility != ViewStates.Visible) return;
            string text = Describe(v);
            bool list = v is RecyclerView;
            if (text != null || v.Id != -1) output.WriteLine(new string(' ', depth * 2) + (v.Id != -1 ? Host.IdName(v.Id) + " " : "") + v.GetType().Name + (text ?? ""));
            var g = v as ViewGroup;
            if (g == null) return;
            for (int i = 0; i < g.ChildCount; i++)
            {
                if (list) output.WriteLine(new string(' ', depth * 2 + 2) + "[row " + i + "]");
                PrintView(g.GetChildAt(i), depth + (list ? 2 : 1));
            }
        }

        static string Describe(View v)
        {
            var parts = new List<string>();
            var tv = v as TextView;
            if (tv != null)
            {
                if (tv.Text != "" || v is EditText) parts.Add("\"" + tv.Text + "\"");
                if (tv.Hint != null && tv.Text == "") parts.Add("hint=\"" + tv.Hint + "\"");
            }
            var cb = v as CompoundButton;
            if (cb != null) parts.Add(cb.Checked ? "checked" : "unchecked");
            if (v.ImageName != null) parts.Add("image=" + v.ImageName);
            if (!v.Enabled) parts.Add("disabled");
            var tabs = v as TabLayout;
            if (tabs != null) parts.Add("tabs=[" + string.Join(" | ", tabs.TabTexts) + "] selected=" + tabs.SelectedTabPosition);
            var nav = v as BottomNavigationView;
            if (nav != null) parts.Add("items=[" + string.Join(" | ", Enumerable.Range(0, nav.Menu.Size()).Select(i => nav.Menu.GetItem(i)).Select(i => (i.IsChecked ? "*" : "") + i.TitleFormatted)) + "]");
            var pager = v as ViewPager;
            if (pager != null) parts.Add("page=" + pager.CurrentItem);
            var refresh = v as SwipeRefreshLayout;
            if (refresh != null && refresh.Refreshing) parts.Add("refreshing");
            var progress = v as ProgressBar;
            if (progress != null) parts.Add("progress=" + progress.Progress + "/" + progress.Max);
            var chart = v as Microcharts.Droid.ChartView;
            if (chart != null && chart.Chart != null && chart.Chart.Entries != null) parts.Add("chart=[" + string.Join(", ", chart.Chart.Entries.Select(e => e.Label + ":" + e.Value)) + "]");
            return parts.Count == 0 ? null : " " + string.Join(" ", parts);
        }
    }
}
