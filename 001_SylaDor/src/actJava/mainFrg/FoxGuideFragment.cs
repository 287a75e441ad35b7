/*
 * Defines three guide pages, each a support fragment that inflates a guide layout and loads one
 * drawable into its ImageView through Glide. The first two pages share fragment_foxguide and only
 * show images. The third uses fragment_foxguide_end and makes its image the way out: a tap stores
 * "isGuide" as "true" through PCH, opens LgLoginActivity and finishes the hosting activity. Each
 * newInstance method takes no arguments and returns a fresh fragment.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using SylaDor.actJava.login;
using SylaDor.actJava.utils;

namespace SylaDor.actJava.mainFrg
{
    public class FoxGuideOneFragment : Android.Support.V4.App.Fragment
    {
        ImageView imageView;
        public static FoxGuideOneFragment newInstance()
        {
            return new FoxGuideOneFragment();
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            // Passing false for attachToRoot leaves it to the fragment manager to add the view to
            // the container.
            var view = inflater.Inflate(Resource.Layout.fragment_foxguide, container, false);
            initView(view);
            return view;
        }

        private void initView(Android.Views.View view)
        {
            imageView = view.FindViewById<ImageView>(Resource.Id.imageView_guide);
            // Glide.With(this) ties the image load to this fragment's lifecycle.
            Com.Bumptech.Glide.Glide.With(this).Load(Resource.Drawable.foxandguide1).Into(imageView);
        }


    }


    public class FoxGuideTwoFragment : Android.Support.V4.App.Fragment
    {
        ImageView imageView;
        public static FoxGuideTwoFragment newInstance()
        {
            return new FoxGuideTwoFragment();
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_foxguide, container, false);
            initView(view);
            return view;
        }

        private void initView(Android.Views.View view)
        {
            imageView = view.FindViewById<ImageView>(Resource.Id.imageView_guide);
            Com.Bumptech.Glide.Glide.With(this).Load(Resource.Drawable.foxandguide2).Into(imageView);
        }


    }


    public class FoxGuideThreeFragment : Android.Support.V4.App.Fragment
    {
        ImageView imageView;
        int walletCount;
        public static FoxGuideThreeFragment newInstance()
        {
            return new FoxGuideThreeFragment();
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_foxguide_end, container, false);
            initView(view);
            return view;
        }

        private void initView(Android.Views.View view)
        {
            imageView = view.FindViewById<ImageView>(Resource.Id.imageView_guide);
            Com.Bumptech.Glide.Glide.With(this).Load(Resource.Drawable.foxandguide3).Into(imageView);
            // Tapping the last page's image is the only way out of the guide shown here.
            imageView.Click += (a, e) => {
                // Activity is the hosting activity. It serves as the context for PCH and the
                // Intent, and it is the screen that gets finished.
                PCH.putXmlStr(Activity, "isGuide", "true");
                Intent intent = new Intent(Activity, typeof(LgLoginActivity));
                StartActivity(intent);
                Activity.Finish();
            };
        }


    }

}
