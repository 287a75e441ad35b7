/*
 * Picks the first real screen from the saved "isGuide" preference, opens that screen and closes
 * itself.
 */
using Android.App;
using Android.Content;
using Android.OS;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.login;
using SylaDor.actJava.mineAct;
using SylaDor.actJava.utils;

namespace SylaDor
{
    /// <summary>
    /// 启动页：首次进入显示引导页，否则进入登录
    /// </summary>
    [Activity(Label = "小怪狐", MainLauncher = true, Icon = "@mipmap/fox", Theme = "@style/MyTheme", NoHistory = true)]
    public class SplashActivity : BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.act_splash);
            // Any value other than "true", including a missing value, sends the user to the guide.
            if (PCH.getXmlStr(this, "isGuide") != "true")
            {
                StartActivity(new Intent(this, typeof(GuideActivity)));
            }
            else
            {
                StartActivity(new Intent(this, typeof(LgLoginActivity)));
            }
            // Finishing here, together with NoHistory, keeps this screen out of the back stack, so
            // Back never returns to it.
            Finish();
        }
    }
}
