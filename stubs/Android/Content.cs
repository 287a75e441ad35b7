// Stand-in for Android.Content, Android.Content.PM, Android.Content.Res and Android.Preferences as the app calls them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string ClipboardService = "clipboard";
        public const string ConnectivityService = "connectivity";

        /// <summary>
        /// Returns the same context in this stub; Android returns the app-wide application context,
        /// not the activity.
        /// </summary>
        public virtual Context ApplicationContext { get { return this; } }
        public virtual Res.Resources Resources { get { return Res.Resources.Instance; } }
        public virtual string PackageName { get { return Host.App.GetName().Name; } }
        public virtual PM.PackageManager PackageManager { get { return new PM.PackageManager(); } }

        /// <summary>
        /// Only the clipboard and connectivity names give a service here, each a new object per
        /// call. Other names give null, unlike Android, which has many services.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case ClipboardService: return new ClipboardManager();
                case ConnectivityService: return new Android.Net.ConnectivityManager();
                default: return null;
            }
        }

        public virtual void StartActivity(Intent intent) { Activity.Launch(intent); }

        public Android.Graphics.Drawables.Drawable GetDrawable(int id) { return Resources.GetDrawable(id); }

        /// <summary>
        /// The receiver is not registered and never gets a broadcast in this stub; Android
        /// registers it and returns a matching sticky intent, if any.
        /// </summary>
        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            return null;
        }

        public virtual void UnregisterReceiver(BroadcastReceiver receiver)
        {
        }

        public Android.Content.Res.TypedArray ObtainStyledAttributes(Android.Util.IAttributeSet set, int[] attrs)
        {
            return new Android.Content.Res.TypedArray(set, attrs);
        }
    }

    public class ContextWrapper : Context { }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public class IntentFilter : Java.Lang.Object
    {
        public void AddAction(string action) { }
    }

    public class Intent : Java.Lang.Object
    {
        readonly Dictionary<string, object> extras = new Dictionary<string, object>();
        public Type Component { get; private set; }
        public Android.Net.Uri Data { get; set; }

        public Intent() { }
        public Intent(Context context, Type type) { Component = type; }

        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
        public Intent PutExtra(string name, int value) { extras[name] = value; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }

        public bool HasExtra(string name) { return extras.ContainsKey(name); }

        /// <summary>The extras as a bundle; null when there are none, as on Android.</summary>
        public Bundle Extras
        {
            get
            {
                if (extras.Count == 0) return null;
                var b = new Bundle();
                foreach (var e in extras) b.Put(e.Key, e.Value);
                return b;
            }
        }

        public string GetStringExtra(string name)
        {
            object v;
            // A non-string extra comes back as its ToString text here, so an int 5 gives "5";
            // Android returns null on a type mismatch.
            return extras.TryGetValue(name, out v) ? v as string ?? v.ToString() : null;
        }

        public int GetIntExtra(string name, int defaultValue)
        {
            object v;
            return extras.TryGetValue(name, out v) && v is int ? (int)v : defaultValue;
        }
    }

    public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; private set; }
    }

    public interface ISharedPreferences
    {
        ISharedPreferencesEditor Edit();
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        void Apply();
    }

    /// <summary>Preferences kept in DataDir/shared_prefs/NAME.xml, as on a device.</summary>
    class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        readonly string file;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        readonly Dictionary<string, object> pending = new Dictionary<string, object>();

        SharedPreferences(string file)
        {
            this.file = file;
            if (!File.Exists(file)) return;
            foreach (var e in XDocument.Load(file).Root.Elements())
            {
                string key = (string)e.Attribute("name");
                switch (e.Name.LocalName)
                {
                    case "int": values[key] = (int)e.Attribute("value"); break;
                    case "boolean": values[key] = (bool)e.Attribute("value"); break;
                    default: values[key] = e.Value; break;
                }
            }
        }

        public static ISharedPreferences Open(string name)
        {
            return new SharedPreferences(Path.Combine(Host.DataDir, "shared_prefs", name + ".xml"));
        }

        public ISharedPreferencesEditor Edit() { return this; }

        T Get<T>(string key, T defValue)
        {
            object v;
            // A value of another type gives the default here; Android throws ClassCastException,
            // for example on GetInt for a stored string.
            return values.TryGetValue(key, out v) && v is T ? (T)v : defValue;
        }

        public string GetString(string key, string defValue) { return Get(key, defValue); }
        public int GetInt(string key, int defValue) { return Get(key, defValue); }

        public ISharedPreferencesEditor PutString(string key, string value) { pending[key] = value; return this; }
        public ISharedPreferencesEditor PutInt(string key, int value) { pending[key] = value; return this; }
        /// <summary>
        /// Writes the file at once, like Commit; Android's Apply updates memory immediately and
        /// writes to disk in the background.
        /// </summary>
        public void Apply() { Commit(); }

        public bool Commit()
        {
            var onDisk = new SharedPreferences(file).values;
            foreach (var p in pending)
                if (p.Value == null) onDisk.Remove(p.Key); else onDisk[p.Key] = p.Value;
            pending.Clear();
            values.Clear();
            foreach (var v in onDisk) values[v.Key] = v.Value;
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            new XDocument(new XElement("map", values.Select(v =>
                v.Value is int ? new XElement("int", new XAttribute("name", v.Key), new XAttribute("value", v.Value))
                : v.Value is bool ? new XElement("boolean", new XAttribute("name", v.Key), new XAttribute("value", (bool)v.Value ? "true" : "false"))
                : new XElement("string", new XAttribute("name", v.Key), v.Value)))).Save(file);
            return true;
        }
    }

    public class ClipboardManager : Java.Lang.Object
    {
        public string Text
        {
            get { return Host.Clipboard; }
            set { Host.Clipboard = value; Host.Out.WriteLine("CLIPBOARD: " + value); }
        }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges { Orientation = 128, KeyboardHidden = 32, ScreenSize = 1024 }
    public enum LaunchMode { SingleTop = 1 }

    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName;
    }

    public enum PackageInfoFlags { }

    public class PackageManager : Java.Lang.Object
    {
        /// <summary>The app's package: its version name is the one the manifest gives.</summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // packageName and flags are ignored here; Android throws NameNotFoundException for a
            // package that is not installed.
            var manifest = System.Xml.Linq.XDocument.Load(System.IO.Path.Combine(Host.AppDir, "Properties", "AndroidManifest.xml"));
            var version = manifest.Root.Attributes().FirstOrDefault(a => a.Name.LocalName == "versionName");
            return new PackageInfo { VersionName = version == null ? null : version.Value };
        }
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources Instance = new Resources();

        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException(string message) : base(message) { }
        }

        public Android.Graphics.Color GetColor(int id)
        {
            return Android.Graphics.Color.ParseColor(Host.ValueOf("color", Host.NameOf(id).Value));
        }

        /// <summary>The drawable of a resource file: an animation-list gives an AnimationDrawable, an image a BitmapDrawable.</summary>
        public Android.Graphics.Drawables.Drawable GetDrawable(int id)
        {
            if (Host.NameOf(id).Key == "color") return new Android.Graphics.Drawables.ColorDrawable(GetColor(id));
            string file = Host.FileOf(id);
            string name = Host.NameOf(id).Key + "/" + Path.GetFileNameWithoutExtension(file);
            if (!file.EndsWith(".xml")) return new Android.Graphics.Drawables.BitmapDrawable { Name = name };
            if (XDocument.Load(file).Root.Name.LocalName == "animation-list") return new Android.Graphics.Drawables.AnimationDrawable { Name = name };
            return new Android.Graphics.Drawables.Drawable { Name = name };
        }

        public Android.Util.DisplayMetrics DisplayMetrics { get { return new Android.Util.DisplayMetrics(); } }
    }

    public class ColorStateList : Java.Lang.Object
    {
        public static ColorStateList ValueOf(Android.Graphics.Color color) { return new ColorStateList(); }
    }

    public class TypedArray : Java.Lang.Object
    {
        readonly Android.Util.IAttributeSet set;
        readonly int[] attrs;
        internal TypedArray(Android.Util.IAttributeSet set, int[] attrs) { this.set = set; this.attrs = attrs; }

        string Raw(int index)
        {
            if (set == null || index < 0 || index >= attrs.Length) return null;
            return set.GetAttributeValue(Host.IdName(attrs[index]));
        }

        public int GetDimensionPixelOffset(int index, int defValue)
        {
            string raw = Raw(index);
            float v;
            // Reads the leading number and drops the unit, so "16dp" gives 16 at any density,
            // unlike Android, which converts dp to pixels.
            return raw != null && float.TryParse(new string(raw.TakeWhile(c => char.IsDigit(c) || c == '.').ToArray()), out v) ? (int)v : defValue;
        }

        public Android.Graphics.Color GetColor(int index, int defValue)
        {
            string raw = Raw(index);
            return raw != null && raw.StartsWith("#") ? Android.Graphics.Color.ParseColor(raw) : new Android.Graphics.Color(defValue);
        }

        public void Recycle() { }
    }
}

namespace Android.Preferences
{
    using Android.Content;

    public static class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
        {
            return Android.Content.SharedPreferences.Open(Host.App.GetName().Name + "_preferences");
        }
    }
}

