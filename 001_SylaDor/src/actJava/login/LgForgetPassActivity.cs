/*
 * Runs the first step of password recovery: it draws a four-digit code, asks the user service to
 * send it to the entered phone number, and checks the typed code before opening the new-password
 * screen. getIdentifyCode stores the code in Code before the send, but stores the phone number in
 * codeMobil only once the send returns without throwing. BtnSubmitClick compares both the code and
 * the phone field against those stored values. The activity registers itself with
 * FoxActivityManager so the next screen can close it after a successful reset, and MyTimer locks
 * the resend label for sixty seconds after each send.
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
using Newtonsoft.Json;
using Org.Json;

namespace SylaDor.actJava.login
{
    [Activity(Label = "ForgetPassActivity")]
    public class LgForgetPassActivity : BaseActivity
    {
        Context mContext;
        Button mSubmit;
        TextView getIdentifycode;
        EditText telephoneEt;
        EditText identifyCodeEt;
        /// <summary>
        /// Holds the most recently generated code. It is zero until the first request and is
        /// overwritten before every send attempt, so only the latest code can match.
        /// </summary>
        int Code;
        /// <summary>
        /// Holds the phone number the current code was sent to. It is set only after a send
        /// succeeds, so editing the phone field afterwards makes the submit check fail.
        /// </summary>
        string codeMobil;
        Dialog mDialog;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_retrievepassword_phone);
            mContext = this;
            // The key "LgForgetPassActivity" is what LgForgetPassNextActivity looks up to finish
            // this screen once the password has been reset.
            sylaDor.actJava.utils.FoxActivityManager.addActivity(this,"LgForgetPassActivity");
            initview();
        }

        private void initview()
        {
            var mToolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(mToolbar);
            SupportActionBar.Title = "忘记密码";
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            mSubmit = FindViewById<Button>(Resource.Id.submit_btn_een);
            telephoneEt = FindViewById<EditText>(Resource.Id.mobil_edit_een);
            identifyCodeEt = FindViewById<EditText>(Resource.Id.code_edit_een);
            getIdentifycode = FindViewById<TextView>(Resource.Id.get_code_een);
            mSubmit.Click += BtnSubmitClick;
            getIdentifycode.Click += (a, b) =>
            {
                // When PerfectClick.check returns true the tap is ignored and nothing is sent.
                if (PerfectClick.check())
                {
                    return;
                }
                getIdentifyCode();
            };
        }


        private async void getIdentifyCode()
        {

            var mobel_str = telephoneEt.Text;
            // Whitespace-only input is rejected before any code is generated or sent.
            if (mobel_str != null && mobel_str.Trim() == "")
            {
                Toast.MakeText(this, "手机号不得为空!", ToastLength.Short).Show();
                return;
            }



            SylaDor.WCF.User.UserCtrl userCtrl = new WCF.User.UserCtrl();
            // Four random bytes become an unsigned 32-bit value. Taking it modulo 8999 gives 0 to
            // 8998, and adding 1000 gives 1000 to 9998, so the code always has four digits. For
            // example, 123456789 % 8999 = 8507, which gives code 9507.
            using (var rng = RandomNumberGenerator.Create())
            {
                byte[] bytes = new byte[4];
                rng.GetBytes(bytes);
                Code = (int)(BitConverter.ToUInt32(bytes, 0) % 8999) + 1000;
            }
            // The dialog is opened before the call and closed on both the success path and the
            // exception path.
            mDialog = FoxDialogUtils.createLoadingDialog(this, "登录中...");
            try
            {
                // The send runs on a worker thread, and the await resumes on the UI thread, so the
                // toast and dialog calls after it can touch views.
                await System.Threading.Tasks.Task.Run(() => userCtrl.SenMsg(mobel_str, Code.ToString()));

            }
            catch (System.Exception e)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(this, "请求数据异常！", e.Message);
                return;
            }

            // This point is reached only when the send did not throw. A failed send therefore
            // keeps the previous number and starts no countdown.
            codeMobil = mobel_str;
            FoxDialogUtils.closeDialog(mDialog);
            Toast.MakeText(this, "验证码已发送，请注意查收!", ToastLength.Short).Show();
            setIdentifyCodeTextView();
        }


        private void setIdentifyCodeTextView()
        {
            // The countdown runs 60000 ms in total and ticks every 1000 ms, updating the label on
            // each tick.
            MyTimer myTime = new MyTimer(60000, 1000, getIdentifycode);
            myTime.Start();
        }


        void BtnSubmitClick(object sender, EventArgs e)
        {
            if (PerfectClick.check())
            {
                return;
            }
            var code = identifyCodeEt.Text;
            if (code != null && code.Trim() == "")
            {
                Toast.MakeText(this, "请输入验证码!", ToastLength.Short).Show();
                return;
            }
            // Both the typed code and the current phone field must equal what was sent, compared
            // as untrimmed text. For example, code 9507 is refused if the phone field was changed
            // after sending.
            if(Code.ToString()!= identifyCodeEt.Text || codeMobil != telephoneEt.Text)
            {
                Toast.MakeText(this, "验证码不正确!", ToastLength.Short).Show();
                return;
            }
            Intent intent = new Intent(mContext,typeof( LgForgetPassNextActivity));
            // The next screen reads the number from the "mobil" extra.
            intent.PutExtra("mobil", telephoneEt.Text);
            StartActivity(intent);
        }


        /// <summary>
        /// Any menu item, including the toolbar's home arrow, closes this screen.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Finish();
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Disables the given label while counting down and re-enables it with fresh text when the
        /// countdown finishes.
        /// </summary>
        internal class MyTimer : CountDownTimer
        {
            private TextView tv;
            public MyTimer(long time, long countDownInterval, TextView tv) : base(time, countDownInterval)
            {
                this.tv = tv;
            }

            public override void OnFinish()
            {
                tv.Enabled = true;
                tv.Text = "重新获取";
            }

            public override void OnTick(long millisUntilFinished)
            {
                tv.Enabled = (false);
                // millisUntilFinished / 1000 is integer division, so 59500 ms shows as 59.
                tv.Text = "重新获取(" + millisUntilFinished / 1000 + ")";
            }
        }


    }
}
