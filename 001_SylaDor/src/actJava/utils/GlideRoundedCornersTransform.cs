/*
 * Glide bitmap transformation that redraws an image with a chosen set of rounded corners. The
 * constructor converts the radius from dp to pixels once. Transform passes each decoded bitmap to
 * roundCrop, which gets a target of the same size, builds a paint that samples the source through
 * a shader, and lets drawRoundRect pick the per-corner radii that drawPath turns into a
 * rounded-rectangle path. UpdateDiskCacheKey adds the radius and corner type to Glide's cache key,
 * so copies of one image rounded in different ways are stored separately.
 */
using System.Security;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Com.Bumptech.Glide.Load;
using Com.Bumptech.Glide.Load.Engine.Bitmap_recycle;
using Com.Bumptech.Glide.Load.Resource.Bitmap;
using Xamarin.Forms.Platform.Android;
using Java.Lang;

namespace SylaDor.actJava.utils
{
    public class GlideRoundedCornersTransform : BitmapTransformation
    {

        private  Android.Content.Context mContext;
        private float mRadius;
        /// <summary>
        /// Selects which corners get rounded; every member maps to one radii array in
        /// drawRoundRect.
        /// </summary>
        public enum CornerType
        {
            ALL,
            TOP_LEFT,
            TOP_RIGHT,
            BOTTOM_LEFT,
            BOTTOM_RIGHT,
            TOP,
            BOTTOM,
            LEFT,
            RIGHT,
            TOP_LEFT_BOTTOM_RIGHT,
            TOP_RIGHT_BOTTOM_LEFT,
            TOP_LEFT_TOP_RIGHT_BOTTOM_RIGHT,
            TOP_RIGHT_BOTTOM_RIGHT_BOTTOM_LEFT,
        }
        private CornerType mCornerType;
        /// <summary>
        /// The radius is given in dp, and ToolsKit.dip2px rounds it to whole pixels: for example,
        /// 10 dp at density 2.75 gives (int)(27.5 + 0.5) = 28.
        /// </summary>
        public GlideRoundedCornersTransform(Android.Content.Context context,float radius,CornerType cornerType) {
            mContext = context;
            this.mRadius = ToolsKit.dip2px(mContext,radius);
            this.mCornerType = cornerType;
        }
        /// <summary>
        /// outWidth and outHeight are not used, so the result keeps the source bitmap's own size.
        /// </summary>
        protected override Bitmap Transform(IBitmapPool pool, Bitmap toTransform, int outWidth, int outHeight)
        {
            return roundCrop(pool,toTransform);
        }

         private Bitmap roundCrop(IBitmapPool pool, Bitmap source) {
            if (source == null)
            {
                return null;
            }
            int width = source.Width;
            int height = source.Height;

            // Reuses a pooled ARGB_8888 bitmap of exactly the source size when one is available,
            // and allocates a new one when the pool yields null.
            Bitmap result = pool.Get(source.Width, source.Height, Bitmap.Config.Argb8888);
            if (result == null)
            {
                result = Bitmap.CreateBitmap(source.Width, source.Height, Bitmap.Config.Argb8888);
            }

            Canvas canvas = new Canvas(result);
            Paint paint = new Paint();
            // Clamp tiling with an unscaled shader maps source pixels one-to-one onto the
            // same-size canvas, so filling the path copies the image inside the rounded outline.
            paint.SetShader(new BitmapShader(source, Android.Graphics.Shader.TileMode.Clamp, Android.Graphics.Shader.TileMode.Clamp));
            paint.AntiAlias = true;
            Path path = new Path();
            drawRoundRect(canvas, paint, path, width, height);
            return result;

    }

    /// <summary>
    /// Android's radii array holds eight values, an x/y pair for each corner in the order top-left,
    /// top-right, bottom-right, bottom-left. A pair of mRadius rounds that corner and a pair of
    /// zeros leaves it square; for example, TOP_LEFT_BOTTOM_RIGHT sets indices 0-1 and 4-5.
    /// </summary>
    private void drawRoundRect(Canvas canvas, Paint paint, Path path, int width, int height) {
            switch (mCornerType) {
                case CornerType.ALL:
                    float[] radii = new float[]{mRadius, mRadius, mRadius, mRadius,
                            mRadius, mRadius, mRadius, mRadius};
                    drawPath(radii, canvas, paint, path, width, height);
                    break;
                case CornerType.TOP_LEFT:
                    float[] radii1 = new float[]{mRadius, mRadius, 0, 0, 0, 0, 0, 0};
                    drawPath(radii1, canvas, paint, path, width, height);
                    break;
                case CornerType.TOP_RIGHT:
                    float[] radii2 = new float[]{0, 0, mRadius, mRadius, 0, 0, 0, 0};
                    drawPath(radii2, canvas, paint, path, width, height);
                    break;
                case CornerType.BOTTOM_RIGHT:
                    float[] radii3 = new float[]{0, 0, 0, 0, mRadius, mRadius, 0, 0};
                    drawPath(radii3, canvas, paint, path, width, height);
                    break;
                case CornerType.BOTTOM_LEFT:
                    float[] radii4 = new float[]{0, 0, 0, 0, 0, 0, mRadius, mRadius};
                    drawPath(radii4, canvas, paint, path, width, height);
                    break;
                case CornerType.TOP:
                    float[] radii5 = new float[]{mRadius, mRadius, mRadius, mRadius, 0, 0, 0, 0};
                    drawPath(radii5, canvas, paint, path, width, height);
                    break;
                case CornerType.BOTTOM:
                    float[] radii6 = new float[]{0, 0, 0, 0, mRadius, mRadius, mRadius, mRadius};
                    drawPath(radii6, canvas, paint, path, width, height);
                    break;
                case CornerType.LEFT:
                    float[] radii7 = new float[]{mRadius, mRadius, 0, 0, 0, 0, mRadius, mRadius};
                    drawPath(radii7, canvas, paint, path, width, height);
                    break;
                case CornerType.RIGHT:
                    float[] radii8 = new float[]{0, 0, mRadius, mRadius, mRadius, mRadius, 0, 0};
                    drawPath(radii8, canvas, paint, path, width, height);
                    break;
                case CornerType.TOP_LEFT_BOTTOM_RIGHT:
                    float[] radii9 = new float[]{mRadius, mRadius, 0, 0, mRadius, mRadius, 0, 0};
                    drawPath(radii9, canvas, paint, path, width, height);
                    break;
                case CornerType.TOP_RIGHT_BOTTOM_LEFT:
                    float[] radii10 = new float[]{0, 0, mRadius, mRadius, 0, 0, mRadius, mRadius};
                    drawPath(radii10, canvas, paint, path, width, height);
                    break;
                case CornerType.TOP_LEFT_TOP_RIGHT_BOTTOM_RIGHT:
                    float[] radii11 = new float[]{mRadius, mRadius, mRadius, mRadius, mRadius, mRadius, 0, 0};
                    drawPath(radii11, canvas, paint, path, width, height);
                    break;
                case CornerType.TOP_RIGHT_BOTTOM_RIGHT_BOTTOM_LEFT:
                    float[] radii12 = new float[]{0, 0, mRadius, mRadius, mRadius, mRadius, mRadius, mRadius};
                    drawPath(radii12, canvas, paint, path, width, height);
                    break;
                // Reached only for a value cast into CornerType that lies outside its declared
                // members.
                default:
                    throw new RuntimeException("RoundedCorners type not belong to CornerType");
            }
        }

        private void drawPath(float[] radii, Canvas canvas, Paint paint, Path path, int width, int height)
        {
            // The rectangle covers the full bitmap, so only the rounded corners trim the image.
            path.AddRoundRect(new RectF(0, 0, width, height), radii, Path.Direction.Cw);
            canvas.DrawPath(path, paint);
        }

        public override void UpdateDiskCacheKey(Java.Security.MessageDigest messageDigest)
        {
            // The key text joins the class name, the pixel radius and the enum name, e.g.
            // "GlideRoundedCornersTransform28ALL"; changing either value yields a separate cache
            // entry.
            messageDigest.Update(System.Text.Encoding.UTF8.GetBytes("GlideRoundedCornersTransform" + mRadius + mCornerType));
        }
    }
}
