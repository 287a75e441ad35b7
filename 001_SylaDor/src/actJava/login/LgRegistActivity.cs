/*
 * Registers a user by phone number in two steps. getIdentifyCode generates a random four-digit
 * code, sends it to the number through UserCtrl.SenMsg and remembers the code and the number.
 * register checks the entered code and number against those values, validates the passwords, then
 * sends number, password and invite code through ReSetOrNewUser. Each server call runs on a
 * background thread behind a loading dialog that is closed on both success and failure. Only a
 * return code of 1 closes the screen.
 */
using System;
using System.Security.Cryptography;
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

namespace SylaDor.actJava.login
{
    /// <summary>
    /// 用户注册
    /// </summary>
    [Activity(Label = "LgRegistActivity")]
    public class LgRegistActivity : BaseActivity
    {
        Context mContext;
        EditText telephoneEt;
        EditText identifyCodeEt;
        TextView getIdentifycode;
        EditText pwd1;
        EditText pwd2;
        EditText inviteEt;
        Button mSubmit;
        /// <summary>
        /// The last generated code and the number it was sent to are the state shared by the two
        /// steps; register compares against both.
        /// </summary>
        int Code;
        string codeMobil;
        Dialog mDialog;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.act_regist);
            mContext = this;
            initview();
        }

        private void initview()
        {
            var mToolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(mToolbar);
            SupportActionBar.Title = "注册";
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            telephoneEt = FindViewById<EditText>(Resource.Id.login_account);
            identifyCodeEt = FindViewById<EditText>(Resource.Id.login_verf);
            getIdentifycode = FindViewById<TextView>(Resource.Id.identify_code);
            pwd1 = FindViewById<EditText>(Resource.Id.login_pass);
            pwd2 = FindViewById<EditText>(Resource.Id.login_pass_again);
            inviteEt = FindViewById<EditText>(Resource.Id.login_invite);
            mSubmit = FindViewById<Button>(Resource.Id.login_submit);
            getIdentifycode.Click += (a, b) =>
            {
                if (PerfectClick.check())
                {
                    return;
                }
                getIdentifyCode();
            };
            mSubmit.Click += (a, b) =>
            {
                if (PerfectClick.check())
                {
                    return;
                }
                register();
            };
        }

        private async void getIdentifyCode()
        {
            var mobel_str = telephoneEt.Text;
            if (mobel_str != null && mobel_str.Trim() == "")
            {
                Toast.MakeText(this, "手机号不得为空!", ToastLength.Short).Show();
                return;
            }
            UserCtrl userCtrl = new UserCtrl();
            using (var rng = RandomNumberGenerator.Create())
            {
                byte[] bytes = new byte[4];
                rng.GetBytes(bytes);
                // The result falls in 1000 to 9998; a random value of 9000 gives 9000 % 8999 = 1,
                // plus 1000 = 1001.
                Code = (int)(BitConverter.ToUInt32(bytes, 0) % 8999) + 1000;
            }
            mDialog = FoxDialogUtils.createLoadingDialog(this, "登录中...");
            try
            {
                await System.Threading.Tasks.Task.Run(() => userCtrl.SenMsg(mobel_str, Code.ToString()));
            }
            catch (System.Exception e)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(this, "请求数据异常！", e.Message);
                return;
            }
            // The number is recorded only after a successful send, so a failed request does not
            // tie the code to it.
            codeMobil = mobel_str;
            FoxDialogUtils.closeDialog(mDialog);
            Toast.MakeText(this, "验证码已发送，请注意查收!", ToastLength.Short).Show();
            // Runs only after a successful send: a timer is started with 60000 and 1000 on the
            // get-code view.
            LgForgetPassActivity.MyTimer myTime = new LgForgetPassActivity.MyTimer(60000, 1000, getIdentifycode);
            myTime.Start();
        }

        private async void register()
        {
            var mobel_str = telephoneEt.Text;
            if (mobel_str != null && mobel_str.Trim() == "")
            {
                Toast.MakeText(this, "手机号不得为空!", ToastLength.Short).Show();
                return;
            }
            var code = identifyCodeEt.Text;
            if (code != null && code.Trim() == "")
            {
                Toast.MakeText(this, "请输入验证码!", ToastLength.Short).Show();
                return;
            }
            // The code and the phone number must both match the last send, so changing the number
            // after requesting a code needs a new code.
            if (Code.ToString() != identifyCodeEt.Text || codeMobil != mobel_str)
            {
                Toast.MakeText(this, "验证码不正确!", ToastLength.Short).Show();
                return;
            }
            var pwd_str1 = pwd1.Text;
            if (pwd_str1 != null && pwd_str1.Trim() == "")
            {
                Toast.MakeText(this, "密码不得为空!", ToastLength.Short).Show();
                return;
            }
            var pwd_str2 = pwd2.Text;
            // string.Equals compares exactly, so passwords that differ only in case or spacing are
            // rejected.
            if (pwd_str2 != null && !string.Equals(pwd_str1, pwd_str2))
            {
                Toast.MakeText(this, "两次密码不一致!", ToastLength.Short).Show();
                return;
            }
            // The invite code is trimmed and may be empty.
            var invite_str = inviteEt.Text.Trim();
            UserCtrl userCtrl = new UserCtrl();
            // Stays 0 unless the call sets it, so anything other than 1 reports failure.
            int retCode = 0;
            mDialog = FoxDialogUtils.createLoadingDialog(this, "注册中...");
            try
            {
                // retCodeSpecified is received but not used.
                await System.Threading.Tasks.Task.Run(() => userCtrl.ReSetOrNewUser(mobel_str, pwd_str1, invite_str, out retCode, out bool retCodeSpecified));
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
                Toast.MakeText(this, "注册成功!", ToastLength.Short).Show();
                Finish();
            }
            else
            {
                Toast.MakeText(this, "注册失败!", ToastLength.Short).Show();
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Every menu item, including the home arrow, closes the screen.
            Finish();
            return base.OnOptionsItemSelected(item);
        }
    }
}
