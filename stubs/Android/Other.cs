// Stand-in for the rest of Mono.Android the app calls (Android.Graphics, Android.Text, Android.Webkit, Android.Net,
// Android.Media) and for the small Android libraries it names that no registry serves: Glide, BottomNavigationViewEx,
// Microcharts (+ ChartView), Bugly, and the namespaces it only imports. Plain behaviour: nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Graphics
{
    public struct Color
    {
        public byte A, R, G, B;
        public Color(int argb) { A = (byte)(argb >> 24); R = (byte)(argb >> 16); G = (byte)(argb >> 8); B = (byte)argb; }
        public static Color White { get { return new Color(-1); } }
        /// <summary>
        /// Android's ParseColor requires the leading '#' and also accepts colour names such as
        /// "red". This stub parses only six or eight hex digits, with or without '#', and throws
        /// for any name.
        /// </summary>
        public static Color ParseColor(string colorString)
        {
            string hex = colorString.TrimStart('#');
            if (hex.Length == 6) hex = "FF" + hex;
            if (hex.Length != 8) throw new ArgumentException("Unknown color " + colorString);
            return new Color(Convert.ToInt32(hex, 16));
        }
        public int ToArgb() { return (A << 24) | (R << 16) | (G << 8) | B; }
        public static implicit operator int(Color c) { return c.ToArgb(); }
    }

    public class Rect : Java.Lang.Object
    {
        public Rect(int left, int top, int right, int bottom) { }
    }
    public class RectF : Java.Lang.Object
    {
        public RectF(float left, float top, float right, float bottom) { }
    }
    public class Shader : Java.Lang.Object
    {
        public enum TileMode { Clamp = 0 }
    }
    public class BitmapShader : Shader
    {
        public BitmapShader(Bitmap bitmap, TileMode tileX, TileMode tileY) { }
    }
    public class PorterDuff : Java.Lang.Object
    {
        public enum Mode { SrcOver = 3, SrcIn = 5, DstIn = 6 }
    }
    public class Xfermode : Java.Lang.Object { }
    public class PorterDuffXfermode : Xfermode
    {
        public PorterDuffXfermode(PorterDuff.Mode mode) { }
    }
    public class Paint : Java.Lang.Object
    {
        public bool AntiAlias { get; set; }
        public bool FilterBitmap { get; set; }
        public bool Dither { get; set; }
        public Color Color { get; set; }
        public Shader SetShader(Shader shader) { return shader; }
        public Xfermode SetXfermode(Xfermode xfermode) { return xfermode; }
    }
    public class Path : Java.Lang.Object
    {
        public enum Direction { Cw = 0 }
        public void AddRoundRect(RectF rect, float[] radii, Direction dir) { }
    }
    public class Canvas : Java.Lang.Object
    {
        /// <summary>
        /// In this stub every draw call has an empty body, whereas Android paints into the bitmap
        /// given here. Bitmaps therefore carry only a width and a height, and never any pixels.
        /// </summary>
        public Canvas(Bitmap bitmap) { }
        public void DrawARGB(int a, int r, int g, int b) { }
        public void DrawRoundRect(RectF rect, float rx, float ry, Paint paint) { }
        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) { }
        public void DrawBitmap(Bitmap bitmap, Rect src, Rect dst, Paint paint) { }
        public void DrawPath(Path path, Paint paint) { }
    }
    public class Bitmap : Java.Lang.Object
    {
        public enum Config { Argb8888 = 5 }
        public int Width { get; set; }
        public int Height { get; set; }
        public static Bitmap CreateBitmap(int width, int height, Config config) { return new Bitmap { Width = width, Height = height }; }
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) { return new Bitmap { Width = dstWidth, Height = dstHeight }; }
        public Bitmap Copy(Config config, bool isMutable) { return new Bitmap { Width = Width, Height = Height }; }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        /// <summary>The drawable's resource ("drawable/name"), or what it was made from.</summary>
        public string Name { get; set; }
    }
    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Android.Graphics.Color color) { Name = "color"; }
    }
    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable() { }
        /// <summary>
        /// In this stub each read returns a fresh bitmap with no size. Android returns the
        /// drawable's own bitmap, which is null for a drawable made with no bitmap.
        /// </summary>
        public Android.Graphics.Bitmap Bitmap { get { return new Android.Graphics.Bitmap(); } }
    }
    public class AnimationDrawable : Drawable
    {
        public bool IsRunning { get; private set; }
        public void Start() { IsRunning = true; }
        public void Stop() { IsRunning = false; }
    }

    public class NinePatchDrawable : Drawable { }
}

namespace Android.Text
{
    class Placeholder { }
}

namespace Android.Text.Style
{
    class Placeholder { }
}

namespace Android.Webkit
{
    public enum CacheModes { NoCache = 2 }

    public class WebSettings : Java.Lang.Object
    {
        public CacheModes CacheMode { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool DisplayZoomControls { get; set; }
        public void SetSupportZoom(bool support) { }
        public enum LayoutAlgorithm { SingleColumn = 1 }
        public bool JavaScriptEnabled { get; set; }
        public bool UseWideViewPort { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public void SetLayoutAlgorithm(LayoutAlgorithm l) { }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) { return false; }
    }

    public class WebChromeClient : Java.Lang.Object { }

    /// <summary>Records the URLs it is asked to load, as its page history; loading one "finishes" at once.</summary>
    public class WebView : Android.Widget.FrameLayout
    {
        readonly WebSettings settings = new WebSettings();
        readonly List<string> history = new List<string>();
        WebViewClient client;
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public WebSettings Settings { get { return settings; } }
        public void SetWebViewClient(WebViewClient c) { client = c; }
        public void SetWebChromeClient(WebChromeClient c) { }
        public bool CanGoBack() { return history.Count > 1; }
        /// <summary>
        /// With fewer than two entries this throws, whereas Android's GoBack then does nothing.
        /// </summary>
        public void GoBack() { history.RemoveAt(history.Count - 1); ImageName = history[history.Count - 1]; Host.Out.WriteLine("WEBVIEW: " + ImageName); }
        /// <summary>A tap on a link in the page: the client may take it, else the view loads it.</summary>
        public void FollowLink(string url) { if (client == null || !client.ShouldOverrideUrlLoading(this, url)) LoadUrl(url); }
        /// <summary>
        /// Here a load completes at once with no network, and no page-finished callback reaches the
        /// client. Android loads asynchronously and reports its progress to the WebViewClient.
        /// </summary>
        public void LoadUrl(string url)
        {
            history.Add(url);
            ImageName = url;
            Host.Out.WriteLine("WEBVIEW: " + url);
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string text;
        Uri(string text) { this.text = text; }
        public static Uri Parse(string uriString) { return new Uri(uriString); }
        public override string ToString() { return text; }
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsAvailable { get { return ConnectivityManager.Connected; } }
    }

    /// <summary>The device is connected unless a test turns its network off.</summary>
    public class ConnectivityManager : Java.Lang.Object
    {
        public static bool Connected = true;
        /// <summary>
        /// In this stub an info object is always returned, and its IsAvailable follows Connected.
        /// Android returns null when there is no active network.
        /// </summary>
        public NetworkInfo ActiveNetworkInfo { get { return new NetworkInfo(); } }
    }
}

namespace Android.Media
{
    class Placeholder { }
}

namespace Android.Bluetooth
{
    class Placeholder { }
}

namespace Android.Views.InputMethods
{
    class Placeholder { }
}

namespace Com.Bumptech.Glide
{
    /// <summary>Glide: records the image (URL or resource) on the target view instead of loading it.</summary>
    public class Glide : Java.Lang.Object
    {
        public static RequestManager With(Context context) { return new RequestManager(); }
        public static RequestManager With(Android.Support.V4.App.Fragment fragment) { return new RequestManager(); }
    }

    public class RequestManager : Java.Lang.Object
    {
        public RequestBuilder Load(string url) { return new RequestBuilder(url); }
        public RequestBuilder Load(int resourceId) { return new RequestBuilder(Host.NameOf(resourceId).Key + "/" + Host.NameOf(resourceId).Value) { ResourceId = resourceId }; }
    }

    public class RequestBuilder : Java.Lang.Object
    {
        readonly string model;
        internal int ResourceId;
        internal RequestBuilder(string model) { this.model = model; }
        /// <summary>
        /// The options are dropped, so placeholders, error images, crops and transformations never
        /// run in this stub.
        /// </summary>
        public RequestBuilder Apply(Com.Bumptech.Glide.Request.RequestOptions options) { return this; }
        public void Into(Android.Widget.ImageView view)
        {
            // Here an unknown resource, or one without a file, throws at once and nothing is
            // decoded. Glide loads off the UI thread and shows the error drawable when a load
            // fails.
            if (ResourceId != 0) Host.FileOf(ResourceId);
            view.ImageName = model;
        }
    }
}

namespace Com.Bumptech.Glide.Request
{
    public class RequestOptions : Java.Lang.Object
    {
        public static RequestOptions CircleCropTransform() { return new RequestOptions(); }
        public RequestOptions Placeholder(int resourceId) { return this; }
        public RequestOptions Error(int resourceId) { return this; }
        public RequestOptions CenterCrop() { return this; }
        public RequestOptions OptionalTransform(Com.Bumptech.Glide.Load.ITransformation transformation) { return this; }
    }
}

namespace Com.Bumptech.Glide.Load
{
    public interface ITransformation { }
}

namespace Com.Bumptech.Glide.Load.Engine.Bitmap_recycle
{
    public interface IBitmapPool
    {
        Android.Graphics.Bitmap Get(int width, int height, Android.Graphics.Bitmap.Config config);
    }
}

namespace Com.Bumptech.Glide.Load.Resource.Bitmap
{
    public abstract class BitmapTransformation : Java.Lang.Object, Com.Bumptech.Glide.Load.ITransformation
    {
        protected abstract Android.Graphics.Bitmap Transform(Com.Bumptech.Glide.Load.Engine.Bitmap_recycle.IBitmapPool pool, Android.Graphics.Bitmap toTransform, int outWidth, int outHeight);
        public abstract void UpdateDiskCacheKey(Java.Security.MessageDigest messageDigest);
    }
}

namespace Com.Ittianyu.Bottomnavigationviewex
{
    public class BottomNavigationViewEx : Android.Support.Design.Widget.BottomNavigationView
    {
        Android.Support.V4.View.ViewPager pager;
        public BottomNavigationViewEx(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public BottomNavigationViewEx EnableAnimation(bool enable) { return this; }
        public BottomNavigationViewEx EnableShiftingMode(bool enable) { return this; }
        public BottomNavigationViewEx EnableItemShiftingMode(bool enable) { return this; }
        public BottomNavigationViewEx SetIconVisibility(bool visibility) { return this; }
        public BottomNavigationViewEx SetTextSize(float sp) { return this; }
        public void SetCurrentItem(int index) { SelectItem(index); }
        public void SetupWithViewPager(Android.Support.V4.View.ViewPager viewPager)
        {
            pager = viewPager;
            viewPager.PageSelected += (s, e) => { for (int i = 0; i < Menu.Size(); i++) Menu.GetItem(i).SetChecked(i == e.Position); };
        }

        public override void SelectItem(int index)
        {
            base.SelectItem(index);
            if (pager != null) pager.CurrentItem = index;
        }
    }
}

namespace Microcharts
{
    public class Entry
    {
        public Entry(float value) { Value = value; }
        public float Value { get; private set; }
        public string Label { get; set; }
        public string ValueLabel { get; set; }
        public SkiaSharp.SKColor Color { get; set; }
    }

    public abstract class Chart
    {
        public IEnumerable<Entry> Entries { get; set; }
    }

    public enum LineMode { Straight = 2 }
    public enum PointMode { Square = 2 }

    public class LineChart : Chart
    {
        public float LineSize { get; set; }
        public float PointSize { get; set; }
        public LineMode LineMode { get; set; }
        public PointMode PointMode { get; set; }
    }
    public class BarChart : Chart { }
    public class PointChart : Chart { }
    public class DonutChart : Chart { }
    public class RadarChart : Chart { }
    public class RadialGaugeChart : Chart { }
}

namespace Microcharts.Droid
{
    /// <summary>Holds its chart; the device lists the chart's entries.</summary>
    public class ChartView : Android.Views.View
    {
        public ChartView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Microcharts.Chart Chart { get; set; }
    }
}

namespace Com.Chteam.Agent
{
    /// <summary>Bugly's upgrade check: this stand-in has no newer version to offer.</summary>
    public static class BuglyAgentHelper
    {
        public static void CheckUpgrade() { Host.Toast("当前已是最新版本"); }
    }
}

// Namespaces the app only imports: a namespace of another assembly is seen only through a type in it.
namespace Xamarin.Forms
{
    class Placeholder { }
}

namespace Xamarin.Forms.Platform.Android
{
    class Placeholder { }
}

namespace SkiaSharp.Views.Android
{
    class Placeholder { }
}
