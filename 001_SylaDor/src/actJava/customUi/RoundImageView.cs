/*
 * An ImageView that draws its bitmap with rounded corners inside a colored border. GetAttributes
 * reads border width, color and corner radius and sets the image inset on every side to the border
 * width. Each draw fills the view with a rounded rectangle in the border color. getCroppedBitmap
 * then scales the bitmap to the view size and masks it to a rounded rectangle shrunk by that
 * inset, leaving the border visible around the image.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;

namespace SylaDor.actJava.customUi
{
    public  class RoundImageView : ImageView
    {
        /// <summary>
        /// These defaults only matter for the one-argument constructor, which reads no attributes.
        /// There left, top, right, bottom and mRadius all stay 0, so the image fills the view with
        /// square corners.
        /// </summary>
        private int mBorderWidth = 10;
        private Color mBorderColor = Color.ParseColor("#FFFFFF");
        private Bitmap mask;
        private Paint paint;
        private int mRadius;

        Context mContext;
        Bitmap sbmp;
        float left, top, right, bottom;

        public RoundImageView(Context context) : base(context)
        {
            mContext = context;
        }

        public RoundImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            mContext = context;
            GetAttributes(context, attrs);
        }

        public RoundImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            mContext = context;
            GetAttributes(context, attrs);
        }
        private void GetAttributes(Context context, IAttributeSet attrs)
        {
            Android.Content.Res.TypedArray typedArray = context.ObtainStyledAttributes(attrs, Resource.Styleable.RoundImageView);
            // Styleable indexes 1, 0 and 2 supply color, width and radius; a missing attribute
            // keeps the given default.
            mBorderColor = typedArray.GetColor(1, (int)mBorderColor);

            //2dp default border width and radius
            int Dp2Px = (int)(2 * context.Resources.DisplayMetrics.Density + 0.5f);
            // Example: at density 3 the default is (int)(2 * 3 + 0.5) = 6 px, used for both width
            // and radius.
            mBorderWidth = typedArray.GetDimensionPixelOffset(0, Dp2Px);
            mRadius = typedArray.GetDimensionPixelOffset(2, Dp2Px);
            left = mBorderWidth;
            top = mBorderWidth;
            right = mBorderWidth;
            bottom = mBorderWidth;
            // Recycle releases the TypedArray, so it has to come after the last read.
            typedArray.Recycle();
        }

        protected override void OnDraw(Android.Graphics.Canvas canvas)
        {
            Android.Graphics.Drawables.Drawable drawable = this.Drawable;

            // Null, nine-patch and zero-size cases return before anything is drawn; base.OnDraw is
            // never called here, so the view stays blank.
            if (drawable == null)
            {
                return;
            }
            if (drawable is NinePatchDrawable)
            {
                return;
            }
            if (Width == 0 || Height == 0)
            {
                return;
            }
            // The border paint is built once and reused across draws; only its color is refreshed
            // each time.
            if (paint == null)
            {
                PorterDuff.Mode mode = PorterDuff.Mode.SrcOver;
                Android.Graphics.Paint mPaint = new Android.Graphics.Paint();
                mPaint.FilterBitmap = false;
                mPaint.AntiAlias = true;
                Android.Graphics.PorterDuffXfermode xfermode = new Android.Graphics.PorterDuffXfermode(mode);
                mPaint.SetXfermode(xfermode);
                paint = mPaint;
            }
            paint.AntiAlias = true;
            paint.Color = mBorderColor;
            // Only BitmapDrawable content is drawn; other drawable types leave the view blank.
            if (drawable is Android.Graphics.Drawables.BitmapDrawable)
            {
                Android.Graphics.Bitmap bitmap = ((BitmapDrawable)drawable).Bitmap;
                // Converted to a mutable ARGB_8888 bitmap before scaling and masking.
                Android.Graphics.Bitmap copy = bitmap.Copy(Android.Graphics.Bitmap.Config.Argb8888, true);
                int width = Width;
                int height = Height;
                RectF rect = new RectF(0, 0, width, height);
                Android.Graphics.Bitmap bmp = getCroppedBitmap(copy, width, height, mRadius);
                canvas.DrawARGB(0, 0, 0, 0);
                // The border color fills the whole view as a rounded rectangle. The masked bitmap
                // drawn next covers everything but the inset strip.
                canvas.DrawRoundRect(rect, mRadius, mRadius, paint);
                canvas.DrawBitmap(bmp, 0, 0, null);
            }
        }

        /// <summary>
        /// Scales bmp to lengthx by lengthy when the sizes differ, then paints an opaque rounded
        /// rectangle, inset by left, top, right and bottom, into a transparent output. The bitmap
        /// is drawn with SrcIn, which keeps its pixels only where that rectangle was painted.
        /// Example: a 300x200 view with a 6 px inset keeps the area (6,6)-(294,194), with corners
        /// of radius roundPx.
        /// </summary>
        public Android.Graphics.Bitmap getCroppedBitmap(Android.Graphics.Bitmap bmp, int lengthx, int lengthy, int roundPx)
        {
            if (bmp.Width != lengthx || bmp.Height != lengthy)
                sbmp = Android.Graphics.Bitmap.CreateScaledBitmap(bmp, lengthx, lengthy, false);
            else
                sbmp = bmp;
            Android.Graphics.Bitmap output = Android.Graphics.Bitmap.CreateBitmap(sbmp.Width, sbmp.Height, Android.Graphics.Bitmap.Config.Argb8888);
            Android.Graphics.Canvas canvas = new Android.Graphics.Canvas(output);
            Android.Graphics.Rect src = new Android.Graphics.Rect(0, 0, sbmp.Width, sbmp.Height);
            RectF r = new RectF(left, top, sbmp.Width - right, sbmp.Height - bottom);
            Android.Graphics.Paint paint = new Android.Graphics.Paint();
            paint.AntiAlias = true;//设置画笔无锯齿    
            paint.FilterBitmap = true;
            paint.Dither = true;
            canvas.DrawRoundRect(r, roundPx, roundPx, paint); //画出弧度
            paint.SetXfermode(new Android.Graphics.PorterDuffXfermode(Android.Graphics.PorterDuff.Mode.SrcIn));
            canvas.DrawBitmap(sbmp, src, src, paint);
            return output;
        }
    }
}
