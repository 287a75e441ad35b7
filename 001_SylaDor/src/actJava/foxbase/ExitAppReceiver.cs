/*
 * Closes the activity that receives the exit broadcast; a context that is not an Activity is
 * ignored.
 */
using Android.App;
using Android.Content;

namespace SylaDor.actJava.foxbase
{
    /// <summary>
    /// 退出应用的广播（CommonUtils.EXIT_APP_ACTION）：每个 BaseActivity 都注册一个，收到后关闭注册它的页面
    /// </summary>
    public class ExitAppReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            // 动态注册的广播，context 就是注册它的 Activity
            Activity activity = context as Activity;
            if (activity != null)
            {
                activity.Finish();
            }
        }
    }
}
