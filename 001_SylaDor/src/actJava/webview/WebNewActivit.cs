/*
 * A full-screen variant of the web screen that reuses the activity_web layout, with the toolbar
 * titled from the "title" extra or a default. Back steps through webview history only while that
 * field is set and can go back, and any options item finishes the activity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using static Android.Support.V7.Widget.Toolbar;
using Toolbar = Android.Support.V7.Widget.Toolbar;
using SylaDor.actJava.foxbase;

namespace SylaDor.actJava.webview
{
    [Activity(Label = "WebActivity")]
    public class WebNewActivit : BaseActivity
    {
        WebView webview;
        private string url;
        int count = 1;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Window features must be requested before SetContentView, which is why both window
            // calls come first.
            RequestWindowFeature(WindowFeatures.NoTitle);
            this.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
            SetContentView(Resource.Layout.activity_web);
            Toolbar toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            if (Intent.HasExtra("title"))
            {
                SupportActionBar.Title = Intent.GetStringExtra("title");
            }
            else
            {
                SupportActionBar.Title = "小怪狐";
            }
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
        }

        /// <summary>
        /// Back returns to the previous page only when webview is set and has history; otherwise
        /// the base handling runs.
        /// </summary>
        public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back && this.webview != null && this.webview.CanGoBack())
            {
                this.webview.GoBack();
                return true;
            }
            return base.OnKeyDown(keyCode, e);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Any item reaching this callback, including the home/up arrow, finishes the activity.
            this.Finish();
            return base.OnOptionsItemSelected(item);
        }

    }
}
