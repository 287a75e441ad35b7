/*
 * Static helpers that start Glide loads into an ImageView; they differ in where the image comes
 * from and how it is cropped. Each helper returns silently when the view or the context is null.
 * Most prepend CommonUtils.IMG_SEVEN_NIU_PREFIX to a relative url. loadImgRoundCustom and
 * loadWholeImg use the url as given, and the int overloads load an Android resource id. Rounding
 * uses either Glide's circle crop or GlideRoundedCornersTransform with all corners rounded.
 */
using Android.Content;
using Android.Widget;
using Com.Bumptech.Glide.Request;
using Xamarin.Forms;
using Glide = Com.Bumptech.Glide.Glide;
using RequestOptions = Com.Bumptech.Glide.Request.RequestOptions;

namespace SylaDor.actJava.utils
{
    public class GliderImageLoaderUtil 
    {

        private static RequestOptions optionsNormal = new RequestOptions().CenterCrop().Placeholder( Resource.Color.img_default_color).Error(
            Resource.Color.img_default_color);
        /**
         * 加载图片，圆形
         * @param mContext
         * @param url
         * @param img
         */
        public static void loadImgRound(Context mContext, string url,
                                        ImageView img)
        {
            if (img == null || mContext == null)
            {      
                return;
            }
            // Applies a circle crop with no placeholder or error image.
            Glide.With(mContext).Load(SylaDor.actJava.foxbase.CommonUtils.IMG_SEVEN_NIU_PREFIX + url).Apply(RequestOptions.CircleCropTransform()).Into(img);
        }
        /// <summary>
        /// radius is in dp and is converted by the transform; the url is loaded as given, without
        /// the prefix.
        /// </summary>
        public static void loadImgRoundCustom(Context mContext, string url,
                                        ImageView img,int radius) {
            if (img == null || mContext == null) {
                return;
            }
            RequestOptions yuan = new RequestOptions();
            yuan.CenterCrop().OptionalTransform(
                new GlideRoundedCornersTransform(mContext, radius,GlideRoundedCornersTransform.CornerType.ALL));
            Glide.With(mContext).Load(url).Apply(yuan).Into(img);
        }
        /// <summary>
        /// Works like loadImgRoundCustom but loads a resource id instead of a url.
        /// </summary>
        public static void loadImgRoundURICustom(Context mContext, int uri,
                                               ImageView img,int radius) {
            if (img == null || mContext == null) {
                return;
            }
            RequestOptions yuan = new RequestOptions();
            yuan.CenterCrop().OptionalTransform(
                new GlideRoundedCornersTransform(mContext, radius,GlideRoundedCornersTransform.CornerType.ALL));
            Glide.With(mContext).Load(uri).Apply(yuan).Into(img);
        }
        public static void loadImgRoundWh(Context mContext, string url,
                                        ImageView img,int width,int height) {
            if (img == null || mContext == null) {      
                return;
            }
            // The size goes into the url's query: width 100 and height 80 append
            // "?imageView/3/w/100/h/80", so each size is a distinct request url.
            Glide.With(mContext).Load(SylaDor.actJava.foxbase.CommonUtils.IMG_SEVEN_NIU_PREFIX + url+"?imageView/3/w/" + width+"/h/" + height ).Apply(RequestOptions.CircleCropTransform()).Into(img);
        }
        public static void loadImgWh(Context mContext, string url,
                                        ImageView img,int width,int height) {
            if (img == null || mContext == null) {      
                return;
            }
            // Builds fresh options with a centre crop and the default colour as both placeholder
            // and error image.
            Glide.With(mContext).Load(SylaDor.actJava.foxbase.CommonUtils.IMG_SEVEN_NIU_PREFIX + url+"?imageView/3/w/" + width+"/h/" + height).Apply(new RequestOptions().CenterCrop().Placeholder(Resource.Color.img_default_color).Error(Resource.Color.img_default_color)).Into(img);
        }
        /**
         * 加载图片，不是圆形
         * @param mContext
         * @param url
         * @param img
         */
        public static void loadImg(Context mContext, string url,
                                          ImageView img) {
            if (img == null || mContext == null) {
                return;
            }
            // Applies no options, so Glide's defaults decide the cropping and placeholders.
            Glide.With(mContext).Load(SylaDor.actJava.foxbase.CommonUtils.IMG_SEVEN_NIU_PREFIX + url).Into(img);
        }
        public static void loadWholeImg(Context mContext, string url,
                                   ImageView img) {
            if (img == null || mContext == null) {
                return;
            }
            // Meant for absolute urls: it adds no prefix and applies no options.
            Glide.With(mContext).Load(url).Into(img);
        }
        public static void loadImgNative(Context mContext, int uri,
                                           ImageView img) {
            if (img == null || mContext == null) {
                return;
            }
            // Loads a centre-cropped resource image without placeholder or error drawables.
            Glide.With(mContext).Load(uri).Apply(new RequestOptions().CenterCrop()).Into(img);
        }
        public static void loadImgNativeRound(Context mContext, int uri,
                                           ImageView img) {
            if (img == null || mContext == null) {
                return;
            }
            Glide.With(mContext).Load(uri).Apply(RequestOptions.CircleCropTransform()).Into(img);
        }

    }
}
