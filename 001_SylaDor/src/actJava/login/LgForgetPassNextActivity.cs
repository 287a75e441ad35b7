/*
 * Runs the second step of password recovery. It takes the phone number from the "mobil" extra,
 * checks that both new-password fields are non-empty and equal, and asks the user service to reset
 * the password on a worker thread. A return code of 1 counts as success: stored login info is
 * cleared, the first recovery screen is looked up through FoxActivityManager and finished, and
 * this screen finishes too. Any other return code keeps the screen open with a failure message.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.utils;
using SylaDor.WCF.User;
using Newtonsoft.Json;

namespace SylaDor.actJava.login
{
    [Activity(Label = "ForgetPassNextActivity")]
    public class LgForgetPassNextActivity : BaseActivity
    {
        Context mContext;
        string mobil;
        private EditText pwd1;
        private EditText pwd2;
        Button submit;
        Dialog mDialog;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_retrievepassword_newpassword);
            mContext = this;
            // When the extra is missing this defaults to an empty string, which register then
            // rejects as an empty phone number.
            mobil = this.Intent.Extras.GetString("mobil", "");
            initview();
        }

        private void initview()
        {
            var mToolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(mToolbar);
            SupportActionBar.Title = "输入新密码";
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            pwd1 = FindViewById<EditText>(Resource.Id.pwd_een);
            pwd2 = FindViewById<EditText>(Resource.Id.repwd_een);
            submit = FindViewById<Button>(Resource.Id.submit_btn_een);
            submit.Click += (a, b) => {
                if (PerfectClick.check())
                {
                    return;
                }
                register();
            };
        }
        /// <summary>
        /// Validates the phone number, the first password and the match in that order, stopping
        /// with a toast at the first failure.
        /// </summary>
        private async void register()
        {
            var mobel_str = mobil;
            if (mobel_str != null && mobel_str.Trim() == "")
            {
                Toast.MakeText(this, "手机号不得为空!", ToastLength.Short).Show();
                return;
            }
            var pwd_str1 =pwd1.Text;
            if (pwd_str1 != null && pwd_str1.Trim() == "")
            {
                Toast.MakeText(this, "密码不得为空!", ToastLength.Short).Show();
                return;
            }
            var pwd_str2 = pwd2.Text;
            // The raw texts are compared, so two passwords that differ only in surrounding spaces
            // count as different.
            if (pwd_str2 != null && !string.Equals(pwd_str1, pwd_str2))
            {
                Toast.MakeText(this, "两次密码不一致!", ToastLength.Short).Show();
                return;
            }
            UserCtrl userCtrl = new UserCtrl();
            // retCode stays 0 if the service call throws, but the catch returns before the result
            // is checked.
            int retCode = 0;
            mDialog = FoxDialogUtils.createLoadingDialog(this, "登录中...");
            try
            {

                await System.Threading.Tasks.Task.Run(() => {

                    // The result comes back through out parameters. retCodeSpecified is discarded
                    // and only retCode is read.
                    userCtrl.ReSetOrNewUser(mobil, pwd_str1, "", out retCode, out bool retCodeSpecified); });
                

            }
            catch (System.Exception e)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(this, "请求数据异常！", e.Message);
                return;
            }




            FoxDialogUtils.closeDialog(mDialog);
            if (retCode == 1)
            {
                Toast.MakeText(this, "修改密码成功!", ToastLength.Short).Show();
                // Stored login info is cleared only on success; a failed reset leaves it as it
                // was.
                PCH.cleanLoginInfo(this);
                // The key matches the one LgForgetPassActivity registers in OnCreate, and the
                // lookup result is finished only when it is not null.
                if (sylaDor.actJava.utils.FoxActivityManager.getActivity("LgForgetPassActivity")!=null) {
                    ((LgForgetPassActivity)sylaDor.actJava.utils.FoxActivityManager.getActivity("LgForgetPassActivity")).Finish();
                }
               
                Finish();
            }else
            {
                Toast.MakeText(this, "修改密码失败!", ToastLength.Short).Show();
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Finish();
            return base.OnOptionsItemSelected(item);
        }
    }
}
