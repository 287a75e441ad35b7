/*
 * Stores one static activity, readable only within this assembly through CurrentContext, which
 * stays null until Initialize sets it.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.App;

namespace Xamarin.UI.Droid.Dialog
{
    public static class XamarinDialogContext
    {
        internal static AppCompatActivity CurrentContext { get; private set; }

        public static void Initialize(AppCompatActivity activity)
        {
            if (activity != null)
            {
                // Each later call replaces the previously stored activity.
                CurrentContext = activity;
            }
            else
            {
                // A null argument leaves any earlier activity in place.
                throw new Exception("Activity must not be null.");
            }
        }
    }
}
