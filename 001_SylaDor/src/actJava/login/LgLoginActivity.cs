/*
 * Signs a user in with phone number and password, prefilled from values that PCH keeps under
 * "_phone" and "_passwdno". The submit handler checks the network and non-empty fields, opens a
 * loading dialog and calls loginasunc. loginasunc runs UserLogin on a worker thread and parses the
 * JSON reply into a ResultModel. On RetCode 1 the Body becomes a tUser that saveUserInfo stores
 * before routing to the main screen, or to wallet creation when the phone has no local wallets.
 * The dialog opened in the click handler is closed later by loginasunc or saveUserInfo, so that
 * hand-off must be kept intact.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Preferences;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.utils;
using SylaDor.actJava.wallet;
using SylaDor.WCF.User;
using FoxModel;
using Newtonsoft.Json;

namespace SylaDor.actJava.login
{
    /// <summary>
    /// 用户登陆
    /// </summary>
    [Activity(Label = "LgLoginActivity",ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden, WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan)]
    public class LgLoginActivity : BaseActivity
    {
        private EditText mLoginAccount;
        private EditText mLoginPass;
        private TextView mForgetPass;
        private Button mSubmit;


        ISharedPreferences prefs;
        ISharedPreferencesEditor editor;
        Context mContext;
        Dialog mDialog;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_login_new);
            mContext = this;
            prefs = PreferenceManager.GetDefaultSharedPreferences(mContext);
            editor = prefs.Edit();
            // Registers this screen with FoxActivityManager under "LgLoginActivity", the same way
            // the recovery screens register.
            sylaDor.actJava.utils.FoxActivityManager.addActivity(this,"LgLoginActivity");


            var mToolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(mToolbar);
            SupportActionBar.Title = "";
            mLoginAccount = FindViewById<EditText>(Resource.Id.account_edit_ls);
            mLoginPass = FindViewById<EditText>(Resource.Id.pwd_edit_ls);
            mForgetPass = FindViewById<TextView>(Resource.Id.forget_pwd_ls);
            mSubmit = FindViewById<Button>(Resource.Id.submit_btn_ls);
            mLoginAccount.Text = PCH.getXmlStr(this, "_phone");
            // Places the cursor at the end of the prefilled phone number.
            mLoginAccount.SetSelection(PCH.getXmlStr(this, "_phone").Trim().Length);
            mLoginPass.Text = PCH.getXmlStr(this, "_passwdno");
            mSubmit.Click += (a, b) =>
           {
               if (!ToolsKit.isNetWorkConnected(this))
               {
                   Toast.MakeText(this, "请检查网络是否连接!", ToastLength.Short).Show();
                   return;
               }

               if (mLoginAccount.Text.Trim() == "")
               {
                   Toast.MakeText(this, "手机号不得为空!", ToastLength.Short).Show();
                   return;
               }

               if (mLoginPass.Text.Trim() == "")
               {
                   Toast.MakeText(this, "密码不得为空!", ToastLength.Short).Show();
                   return;
               }

               // The dialog is kept in mDialog so that the async login, or saveUserInfo after it,
               // can close it when the call returns.
               mDialog = FoxDialogUtils.createLoadingDialog(this, "登录中...");

               loginasunc();
           };


            mForgetPass.Click += BtnForgetPassClick;


        }


        //登录
        private async void loginasunc()
        {
            
            UserCtrl userCtrl = new UserCtrl();
            string response;
            try
            {
                // Account and password are sent trimmed, and the worker thread keeps the network
                // call off the UI thread.
                response = await System.Threading.Tasks.Task.Run(() => userCtrl.UserLogin(mLoginAccount.Text.Trim(), mLoginPass.Text.Trim()));
            }
            catch (System.Exception e)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(this, "请求数据异常！", e.Message);
                return;
            }


            ResultModel result = JsonConvert.DeserializeObject<ResultModel>(response);
            // RetCode picks the outcome. 0 and -1 close the dialog and show a message, while 1
            // hands the user to saveUserInfo, which closes the dialog itself.
            switch (result.RetCode)
            {
                case 0:
                    FoxDialogUtils.closeDialog(mDialog);
                    Toast.MakeText(this, "手机或密码错误!", ToastLength.Short).Show();
                    break;
                case 1:
                    // Body is turned back into a JSON string and parsed a second time, this time
                    // as a tUser.
                    FoxModel.tUser user = JsonConvert.DeserializeObject<FoxModel.tUser>(result.Body.ToString());
                    saveUserInfo(user);
                    break;

                case -1:
                    FoxDialogUtils.closeDialog(mDialog);
                    Toast.MakeText(this, "输入错误!", ToastLength.Short).Show();
                    break;
            }
        }




        /// <summary>
        /// The wallet count for user.phone is read before saveLoginInfo runs, and it decides the
        /// next screen. For example, a count of 2 opens MainActivity, while 0 opens
        /// WalletCreateActivity with skipfrom set to "login". Both branches finish the login
        /// screen.
        /// </summary>
        private void saveUserInfo(FoxModel.tUser user)
        {
            var count = PCH.readLocalWalletCount(this, user.phone);
            PCH.saveLoginInfo(this, user);
            // The trimmed password is kept in the static PCH.passwdno field.
            PCH.passwdno = mLoginPass.Text.Trim();

            FoxDialogUtils.closeDialog(mDialog);
            if (count > 0)
            {
                Intent MainPageIntent = new Intent(this, typeof(MainActivity));
                StartActivity(MainPageIntent);
                Finish();
            }
            else
            {
                Intent walletCreateIntent = new Intent(this, typeof(WalletCreateActivity));
                walletCreateIntent.PutExtra("skipfrom", "login");
                StartActivity(walletCreateIntent);
                Finish();
            }
        }




        private void BtnForgetPassClick(object sender, EventArgs e)
        {
            //跳转到手机找回
            StartActivity(new Intent(mContext, typeof(LgForgetPassActivity)));
        }

        //注册
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.regist, menu);
            return base.OnCreateOptionsMenu(menu);
        }


        /// <summary>
        /// Every selected item opens LgRegistActivity. Login is not finished, so going back returns
        /// here.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            StartActivity(new Intent(mContext,typeof(LgRegistActivity)));
            return base.OnOptionsItemSelected(item);
        }
    }
}
