// Stand-in for Android.App and Android.OS as the app calls them: activities with their real lifecycle and back stack,
// dialogs and alert dialogs, bundles, handlers and timers that post to the UI loop.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public Android.Views.SoftInput WindowSoftInputMode { get; set; }
    }

    public class Activity : ContextWrapper
    {
        internal View Content;
        internal IMenu OptionsMenu;
        bool destroyed;

        public Intent Intent { get; set; }
        public bool IsFinishing { get; private set; }
        public Window Window { get; private set; }
        public virtual MenuInflater MenuInflater { get { return new MenuInflater(this); } }

        public Activity() { Window = new Window(this); }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // In this stub Back finishes the activity on key down; Android's default starts
            // tracking the key here and finishes on its release through OnBackPressed.
            if (keyCode == Keycode.Back) { Finish(); return true; }
            return false;
        }
        public virtual bool OnCreateOptionsMenu(IMenu menu) { return true; }
        public virtual bool OnOptionsItemSelected(IMenuItem item) { return false; }

        /// <summary>
        /// Always returns true and applies nothing in this stub, unlike Android, which enables the
        /// feature and reports whether it is supported.
        /// </summary>
        public bool RequestWindowFeature(WindowFeatures featureId) { return true; }

        public virtual void SetContentView(int layoutResID) { SetContentView(LayoutInflater.From(this).Inflate(layoutResID, null)); }
        public virtual void SetContentView(View view) { Content = view; }

        public T FindViewById<T>(int id) where T : View { return (T)FindViewById(id); }
        public View FindViewById(int id) { return Content == null ? null : Content.FindViewById(id); }

        public virtual void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            Host.Loop.Enqueue(Destroy, 0);
        }

        /// <summary>
        /// Rebuilds the menu at once by calling OnCreateOptionsMenu; Android only marks it invalid
        /// and rebuilds it later.
        /// </summary>
        public void InvalidateOptionsMenu()
        {
            OptionsMenu = new MenuBuilder(this);
            OnCreateOptionsMenu(OptionsMenu);
        }

        /// <summary>Starts the activity an intent names, after the current callback returns, as Android does.</summary>
        internal static void Launch(Intent intent)
        {
            if (intent.Component == null)
            {
                // no app on this device handles a URI (no QQ, no browser): Android's ActivityNotFoundException
                Host.Out.WriteLine("INTENT: " + intent.Data + " (no app handles it)");
                throw new Java.Lang.RuntimeException("No Activity found to handle Intent { dat=" + intent.Data + " }");
            }
            Host.Loop.Enqueue(() =>
            {
                var previous = Host.Top;
                var activity = (Activity)Activator.CreateInstance(intent.Component);
                activity.Intent = intent;
                if (previous != null) previous.Pause();
                Host.Activities.Add(activity);
                activity.OnCreate(null);
                activity.OnStart();
                activity.Resume();
                if (previous != null && !previous.destroyed) previous.Stop();
            }, 0);
        }

        /// <summary>
        /// Pausing runs no hook in this stub, while Android calls onPause on the activity losing
        /// focus.
        /// </summary>
        internal virtual void Pause() { }
        internal virtual void Stop() { OnStop(); }

        internal virtual void Resume()
        {
            OnResume();
            if (OptionsMenu == null) InvalidateOptionsMenu();
        }

        internal virtual void Destroy()
        {
            if (destroyed) return;
            bool wasTop = Host.Activities.LastOrDefault() == this;
            if (wasTop) Pause();
            Host.Activities.Remove(this);
            foreach (var d in Host.Dialogs.Where(d => d.Context == this).ToList()) Host.Dialogs.Remove(d);
            var next = Host.Top;
            if (wasTop && next != null)
            {
                next.OnStart();
                next.Resume();
            }
            if (wasTop) Stop();
            destroyed = true;
            OnDestroy();
        }
    }

    public class Dialog : Java.Lang.Object
    {
        internal View Content;
        public Context Context { get; private set; }
        public Window Window { get; private set; }
        public bool IsShowing { get; private set; }
        internal bool Cancelable = true;
        internal string TitleText;

        public Dialog(Context context) { Context = context; Window = new Window(context); }
        /// <summary>
        /// The theme is only looked up, so an id the app lacks throws NotFoundException. No style
        /// is applied, unlike Android, which themes the dialog.
        /// </summary>
        public Dialog(Context context, int themeResId) : this(context) { Host.NameOf(themeResId); }

        public virtual void SetContentView(View view) { Content = view; }
        public void SetContentView(View view, ViewGroup.LayoutParams p) { SetContentView(view); }
        public void SetCancelable(bool flag) { Cancelable = flag; }
        /// <summary>
        /// Ignored here, unlike Android, which records whether a touch outside the window cancels
        /// the dialog.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel) { }

        public virtual void Show()
        {
            if (IsShowing) return;
            IsShowing = true;
            Host.Dialogs.Add(this);
        }

        public virtual void Dismiss()
        {
            if (!IsShowing) return;
            IsShowing = false;
            Host.Dialogs.Remove(this);
        }

        public virtual void Cancel()
        {
            Dismiss();
        }

        /// <summary>The back key on a dialog: cancels it when it may be cancelled.</summary>
        internal void Back() { if (Cancelable) Cancel(); }
    }

    public class AlertDialog : Dialog
    {
        internal string Message;
        internal readonly Dictionary<int, KeyValuePair<string, EventHandler<DialogClickEventArgs>>> Buttons = new Dictionary<int, KeyValuePair<string, EventHandler<DialogClickEventArgs>>>();
        internal View CustomView;

        protected AlertDialog(Context context) : base(context) { }

        public override void Show()
        {
            if (Content == null) Content = AlertLayout.Build(this);
            base.Show();
        }

        public class Builder : Java.Lang.Object
        {
            internal readonly AlertDialog dialog;
            public Builder(Context context) : this(new AlertDialog(context)) { }
            protected internal Builder(AlertDialog dialog) { this.dialog = dialog; }
            public Builder SetTitle(string title) { dialog.TitleText = title; return this; }
            public Builder SetMessage(string message) { dialog.Message = message; return this; }
            public Builder SetView(View view) { dialog.CustomView = view; return this; }
            public Builder SetCancelable(bool cancelable) { dialog.Cancelable = cancelable; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.Buttons[-1] = Pair(text, handler); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.Buttons[-2] = Pair(text, handler); return this; }
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.Buttons[-3] = Pair(text, handler); return this; }
            /// <summary>
            /// Returns the same dialog on every call, while Android builds a new AlertDialog each
            /// time Create is called.
            /// </summary>
            public AlertDialog Create() { return dialog; }

            static KeyValuePair<string, EventHandler<DialogClickEventArgs>> Pair(string text, EventHandler<DialogClickEventArgs> handler)
            {
                return new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler);
            }
        }
    }

    /// <summary>The view tree of an alert: title, message, custom view, and the buttons android:id/button1..3.</summary>
    static class AlertLayout
    {
        public static View Build(AlertDialog dialog)
        {
            var root = new Android.Widget.LinearLayout(dialog.Context);
            if (dialog.TitleText != null) root.AddView(new Android.Widget.TextView(dialog.Context) { Id = Android.Resource.Id.Title, Text = dialog.TitleText });
            if (dialog.Message != null) root.AddView(new Android.Widget.TextView(dialog.Context) { Id = Android.Resource.Id.Message, Text = dialog.Message });
            if (dialog.CustomView != null) root.AddView(dialog.CustomView);
            foreach (var which in new[] { -1, -2, -3 })
            {
                KeyValuePair<string, EventHandler<DialogClickEventArgs>> b;
                if (!dialog.Buttons.TryGetValue(which, out b)) continue;
                var button = new Android.Widget.Button(dialog.Context) { Id = Android.Resource.Id.Button1 - 1 - which, Text = b.Key };
                button.Click += (s, e) =>
                {
                    if (b.Value != null) b.Value(dialog, new DialogClickEventArgs(which));
                    dialog.Dismiss();
                };
                root.AddView(button);
            }
            return root;
        }
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        internal void Put(string key, object value) { values[key] = value; }
        public void PutString(string key, string value) { values[key] = value; }
        public string GetString(string key) { object v; return values.TryGetValue(key, out v) ? v as string : null; }
        public string GetString(string key, string defaultValue) { return GetString(key) ?? defaultValue; }
    }

    public class Handler : Java.Lang.Object
    {
        public Handler() { }
    }

    /// <summary>Ticks every interval on the UI loop until the time is up, then finishes.</summary>
    public abstract class CountDownTimer : Java.Lang.Object
    {
        readonly long millisInFuture;
        readonly long countDownInterval;
        DateTime end;
        Action tick;

        protected CountDownTimer(long millisInFuture, long countDownInterval)
        {
            this.millisInFuture = millisInFuture;
            this.countDownInterval = countDownInterval;
        }

        public abstract void OnTick(long millisUntilFinished);
        public abstract void OnFinish();

        public CountDownTimer Start()
        {
            end = DateTime.UtcNow.AddMilliseconds(millisInFuture);
            tick = () =>
            {
                long left = (long)(end - DateTime.UtcNow).TotalMilliseconds;
                if (left <= 0) { OnFinish(); return; }
                OnTick(left);
                Host.Loop.Enqueue(tick, Math.Min(countDownInterval, left));
            };
            Host.Loop.Enqueue(tick, 0);
            return this;
        }
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// Fixed at P (28) in this stub, whatever the device; Android reports the running
            /// platform's level.
            /// </summary>
            public static BuildVersionCodes SdkInt { get { return BuildVersionCodes.P; } }
        }
    }

    public enum BuildVersionCodes { P = 28 }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public class GeneratedEnumAttribute : Attribute { }

    public static class ResourceIdManager
    {
        /// <summary>
        /// Does nothing in this stub, unlike Xamarin.Android, which has the app's Resource class
        /// refresh its ids.
        /// </summary>
        public static void UpdateIdValues() { }
    }
}

namespace Android
{
    public static class Resource
    {
        /// <summary>The framework's own ids (android:id/...), with their Android values.</summary>
        public static class Id
        {
            public const int Button1 = 16908313;
            public const int Home = 16908332;
            public const int Message = 16908299;
            public const int Title = 16908310;

            internal static int Of(string name)
            {
                var f = typeof(Id).GetField(char.ToUpperInvariant(name[0]) + name.Substring(1));
                return f == null ? 0 : (int)f.GetValue(null);
            }

            /// <summary>The framework's name of one of its ids: button1..3 are an alert's positive, negative and neutral buttons.</summary>
            internal static string NameOf(int id)
            {
                if (id >= Button1 && id <= Button1 + 2) return "button" + (id - Button1 + 1);
                var f = typeof(Id).GetFields().FirstOrDefault(x => (int)x.GetValue(null) == id);
                return f == null ? null : f.Name.ToLowerInvariant();
            }
        }
    }
}
