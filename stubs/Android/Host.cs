// Stand-in for the Android host itself: the UI thread's loop, the activity stack, the app's resource files and the
// device's data folder. The device console (stubs/Device) and the tests drive the app through this class.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Device")]

namespace Android.Runtime
{
    /// <summary>The single UI thread: a SynchronizationContext whose posts run when the host pumps.</summary>
    public class UiLoop : SynchronizationContext
    {
        readonly object gate = new object();
        readonly List<KeyValuePair<DateTime, Action>> queue = new List<KeyValuePair<DateTime, Action>>();
        public Thread Thread { get; private set; }

        readonly int baseline;

        public UiLoop()
        {
            Thread = System.Threading.Thread.CurrentThread;
            baseline = BusyWorkers();
        }

        public override void Post(SendOrPostCallback d, object state) { Enqueue(() => d(state), 0); }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (System.Threading.Thread.CurrentThread == Thread) d(state);
            else { var done = new ManualResetEventSlim(); Enqueue(() => { try { d(state); } finally { done.Set(); } }, 0); done.Wait(); }
        }

        public override SynchronizationContext CreateCopy() { return this; }

        public void Enqueue(Action action, long delayMillis)
        {
            lock (gate)
            {
                var due = DateTime.UtcNow.AddMilliseconds(delayMillis);
                int i = queue.FindLastIndex(e => e.Key <= due);
                queue.Insert(i + 1, new KeyValuePair<DateTime, Action>(due, action));
                Monitor.PulseAll(gate);
            }
        }

        /// <summary>Runs every post that is due now; true when one ran.</summary>
        public bool RunDue()
        {
            bool ran = false;
            while (true)
            {
                Action next = null;
                lock (gate)
                {
                    if (queue.Count > 0 && queue[0].Key <= DateTime.UtcNow) { next = queue[0].Value; queue.RemoveAt(0); }
                }
                if (next == null) return ran;
                ran = true;
                try { next(); }
                catch (Exception e) { Host.Out.WriteLine("CRASH: " + e); }
            }
        }

        bool HasDueWithin(int millis)
        {
            lock (gate) return queue.Count > 0 && queue[0].Key <= DateTime.UtcNow.AddMilliseconds(millis);
        }

        static int BusyWorkers()
        {
            int workers, ports, maxWorkers, maxPorts;
            ThreadPool.GetAvailableThreads(out workers, out ports);
            ThreadPool.GetMaxThreads(out maxWorkers, out maxPorts);
            return maxWorkers - workers;
        }

        /// <summary>Runs the loop until background work has come back and nothing is due soon (or the time is up).</summary>
        public void RunUntilIdle(int timeoutMillis = 30000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMillis);
            int quiet = 0;
            while (DateTime.UtcNow < end)
            {
                if (RunDue() || BusyWorkers() > baseline || HasDueWithin(200)) quiet = 0;
                else if (++quiet > 5) return;
                lock (gate) Monitor.Wait(gate, 20);
            }
        }
    }

    /// <summary>The device: the app assembly, its resources, its data folder, the activity stack and the screen's output.</summary>
    public static class Host
    {
        public static TextWriter Out = Console.Out;
        public static UiLoop Loop;
        public static Assembly App;
        public static string ResourceDir;
        public static string DataDir = Path.Combine(Path.GetTempPath(), "android-data");
        public static readonly List<Activity> Activities = new List<Activity>();
        public static readonly List<Dialog> Dialogs = new List<Dialog>();
        public static string Clipboard;
        static Dictionary<int, KeyValuePair<string, string>> names;
        static Dictionary<string, int> ids;

        /// <summary>Loads the app: its assembly, the resource folder beside it, and the UI loop on this thread.</summary>
        public static void Load(Assembly app, string dataDir)
        {
            App = app;
            if (dataDir != null) DataDir = dataDir;
            Directory.CreateDirectory(DataDir);
            ResourceDir = Path.Combine(AppDir, "Resources");
            Loop = new UiLoop();
            SynchronizationContext.SetSynchronizationContext(Loop);
            names = new Dictionary<int, KeyValuePair<string, string>>();
            ids = new Dictionary<string, int>();
            foreach (var type in app.GetTypes().Where(t => t.DeclaringType != null && t.DeclaringType.Name == "Resource"))
                foreach (var f in type.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.IsLiteral && f.FieldType == typeof(int)))
                {
                    int v = (int)f.GetRawConstantValue();
                    string kind = type.Name.ToLowerInvariant();
                    if (!names.ContainsKey(v) || kind != "id") names[v] = new KeyValuePair<string, string>(kind, f.Name);
                    ids[kind + "/" + f.Name] = v;
                }
            Activities.Clear();
            Dialogs.Clear();
        }

        /// <summary>The folder the app was installed from (not a test runner's shadow copy).</summary>
        public static string AppDir { get { return Path.GetDirectoryName(new Uri(App.CodeBase).LocalPath); } }

        public static Type MainLauncher()
        {
            return App.GetTypes().FirstOrDefault(t => t.GetCustomAttributes(typeof(ActivityAttribute), false).Cast<ActivityAttribute>().Any(a => a.MainLauncher));
        }

        /// <summary>The kind ("layout", "id", ...) and name of a resource id; NotFoundException when the app has none.</summary>
        public static KeyValuePair<string, string> NameOf(int id)
        {
            KeyValuePair<string, string> n;
            if (names != null && names.TryGetValue(id, out n)) return n;
            throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
        }

        public static string IdName(int id)
        {
            KeyValuePair<string, string> n;
            if (names != null && names.TryGetValue(id, out n)) return n.Value;
            return id == -1 ? "" : Android.Resource.Id.NameOf(id) ?? "0x" + id.ToString("x");
        }

        /// <summary>The id of "@kind/name" (or "@+id/name"); 0 when the app has none.</summary>
        public static int IdOf(string reference)
        {
            string r = reference.TrimStart('@').Replace("+", "");
            if (r.StartsWith("android:id/")) return Android.Resource.Id.Of(r.Substring(11));
            int v;
            return ids != null && ids.TryGetValue(r.ToLowerInvariant().Split('/')[0] + "/" + r.Split('/')[1], out v) ? v : 0;
        }

        /// <summary>The file of a resource id, e.g. Resources/layout/main.xml; NotFoundException when it is missing.</summary>
        public static string FileOf(int id)
        {
            var n = NameOf(id);
            foreach (var dir in Directory.Exists(ResourceDir) ? Directory.GetDirectories(ResourceDir) : new string[0])
            {
                string folder = Path.GetFileName(dir);
                if (folder != n.Key && !folder.StartsWith(n.Key + "-")) continue;
                foreach (var file in Directory.GetFiles(dir))
                    if (Path.GetFileNameWithoutExtension(file) == n.Value) return file;
            }
            throw new Android.Content.Res.Resources.NotFoundException("Resource " + n.Key + "/" + n.Value + " (0x" + id.ToString("x") + ") has no file");
        }

        /// <summary>The value of a values/*.xml entry (string, color, ...) named by kind and name.</summary>
        public static string ValueOf(string kind, string name)
        {
            foreach (var file in Directory.Exists(Path.Combine(ResourceDir, "values")) ? Directory.GetFiles(Path.Combine(ResourceDir, "values"), "*.xml") : new string[0])
            {
                var doc = System.Xml.Linq.XDocument.Load(file);
                var e = doc.Root.Elements(kind).FirstOrDefault(x => (string)x.Attribute("name") == name);
                if (e != null) return e.Value;
            }
            throw new Android.Content.Res.Resources.NotFoundException(kind + "/" + name);
        }

        public static Activity Top { get { return Activities.LastOrDefault(a => !a.IsFinishing); } }

        /// <summary>Starts an activity as the launcher does: a new task with no caller.</summary>
        public static void Launcher(Type activity) { Activity.Launch(new Intent(null, activity)); }

        /// <summary>The toolbar's home (up) button, as a menu item.</summary>
        public static Android.Views.IMenuItem HomeItem() { return new Android.Views.MenuItem { ItemId = Android.Resource.Id.Home, Title = "home" }; }

        public static void Toast(string text) { Out.WriteLine("TOAST: " + text); }
    }
}
