/*
 * Base for the app's activities. Each instance registers an ExitAppReceiver for
 * CommonUtils.EXIT_APP_ACTION when it is created and unregisters it when it is destroyed, so a
 * broadcast of that action reaches every live subclass instance. The attribute sets single-top
 * launch and handles orientation and screen-size changes without recreating the activity.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;

namespace SylaDor.actJava.foxbase
{

    [Activity(Label = "小怪狐", Icon = "@drawable/icon", Theme = "@style/MyTheme", LaunchMode = Android.Content.PM.LaunchMode.SingleTop, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]

    public class BaseActivity : AppCompatActivity
    {
        /// <summary>
        /// One receiver per activity instance; the same object is passed to both RegisterReceiver
        /// and UnregisterReceiver.
        /// </summary>
        private ExitAppReceiver exitReceiver = new ExitAppReceiver();
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            registerExitReceiver();
        }
        private void registerExitReceiver()
        {
            IntentFilter intentFilter = new IntentFilter();
            intentFilter.AddAction(CommonUtils.EXIT_APP_ACTION);
            RegisterReceiver(exitReceiver, intentFilter);
        }
        private void unRegisterExitReceiver()
        {
            UnregisterReceiver(exitReceiver);
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
            unRegisterExitReceiver();
        }

        protected override void OnStart()
        {
            base.OnStart();
        }

        protected override void OnStop()
        {
            base.OnStop();
        }

    }


}
