/*
 * Shows a web page whose address comes in the "url" extra, titled by the "title" extra or a
 * default. The WebView runs JavaScript, bypasses the cache, and allows pinch zoom without
 * on-screen controls, with a wide viewport and overview mode so the page is fitted to the screen
 * width. ExtWebViewClient keeps link navigation inside this view. The Back key walks back through
 * the view's history before leaving the activity.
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
    public class WebActivity : BaseActivity
    {
        WebView webview;
        private string url;
        int count = 1;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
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
            // Without a "url" extra nothing loads and webview stays null, so Back goes straight to
            // the default handling.
            if (this.Intent.HasExtra("url"))
            {
                url = Intent.GetStringExtra("url");
                WebView webView = FindViewById<WebView>(Resource.Id.wv_web);
                this.webview = webView;
                webView.Settings.JavaScriptEnabled = true;
                //设置webview支持缩放
                webView.Settings.SetSupportZoom(true);
                //设置出现缩放工具
                webView.Settings.BuiltInZoomControls = true;
                // A wide viewport combined with overview mode lays the page out at its own width,
                // then zooms out to fit the screen.
                webView.Settings.UseWideViewPort = true;
                webView.Settings.DisplayZoomControls = false;
                //自适应屏幕
                webView.Settings.SetLayoutAlgorithm(WebSettings.LayoutAlgorithm.SingleColumn);
                webView.Settings.LoadWithOverviewMode = true;
                webView.Settings.CacheMode = CacheModes.NoCache;
                webView.SetWebChromeClient(new WebChromeClient());
                webView.SetWebViewClient(new ExtWebViewClient());
                webView.LoadUrl(url);
            }
        }

        /// <summary>
        /// Back returns to the previous page while history exists; any other key, or Back on the
        /// first page, falls through to the base handling.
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
            this.Finish();
            return base.OnOptionsItemSelected(item);
        }
    }
    /// <summary>
    /// Loads every requested link in the same WebView and returns true to mark it handled, so
    /// navigation is not handed to another app.
    /// </summary>
    public class ExtWebViewClient : WebViewClient
    {
        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            view.LoadUrl(url);
            return true;
        }
    }
}
