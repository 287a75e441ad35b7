/*
 * Imports a wallet either from mnemonic words or from a private key, both through FoxCtrl on a
 * worker thread. Each button handler checks PerfectClick and rejects empty input, then calls an
 * async method. That method checks connectivity, shows a loading dialog, parses the JSON reply
 * into a ResultModel and, on RetCode 1, saves the wallet locally under a fixed name. The
 * "skipfrom" extra read in OnCreate decides the next step: "login" finishes any registered
 * WalletCreateActivity and opens MainActivity, while any other value stores "mainleadin" as "true"
 * and shows a toast; both success paths finish this activity.
 */
using System;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Support.V7.Widget;
using FoxModel;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.utils;
using SylaDor.WCF.Fox;
using System.Threading.Tasks;
using Newtonsoft.Json;
using static SylaDor.actJava.mineAct.WalletManagerActivity;

namespace SylaDor.actJava.wallet
{
    [Activity(Label = "WalletLeadInActivity")]
    public class WalletLeadInActivity : BaseActivity
    {
        private Context mContext;  
        private Button mHelpLeadin;
        private Button mSecretLeadin;
        private EditText wallet_help_leadin_edittext;
        private EditText wallet_secret_leadin_edittext;
        /// <summary>
        /// Copied from the "skipfrom" extra in OnCreate, which reads Intent.Extras directly, so the
        /// activity must be started with an extras bundle.
        /// </summary>
        private string skip;
        FoxCtrl foxService = new FoxCtrl();

        private Dialog mDialog;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_wallet_lead_in);
            this.mContext = this;
            this.skip = Intent.Extras.GetString("skipfrom");
            initview();
        }
        private void initview()
        {

            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            this.wallet_help_leadin_edittext = FindViewById<EditText>(Resource.Id.wallet_help_leadin_edittext);
            this.wallet_secret_leadin_edittext = FindViewById<EditText>(Resource.Id.wallet_secret_leadin_edittext);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = "导入钱包";
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            mHelpLeadin = FindViewById<Button>(Resource.Id.btn_help_leadin);
            mHelpLeadin.Click += BtnHelpLeadinClick;
            mSecretLeadin = FindViewById<Button>(Resource.Id.btn_secret_leadin);
            mSecretLeadin.Click += BtnSecretLeadinClick;
        }
        private void BtnHelpLeadinClick(object sender, EventArgs e)
        {
            if (PerfectClick.check())
            {
                return;
            }
            // IsNullOrWhiteSpace rejects blank input before the trimmed text is sent, so this
            // button never sends the service an empty string.
            if (string.IsNullOrWhiteSpace(wallet_help_leadin_edittext.Text))
            {
                Toast.MakeText(this, "请输入您的助记词!", ToastLength.Short).Show();
                return;
            }

            this.leadinWallet(wallet_help_leadin_edittext.Text.Trim());
            
        }
        /// <summary>
        /// This is async void, so the click handler returns at once and the rest runs after the
        /// service call. Network state is checked before the dialog is created, so an offline tap
        /// shows only a toast.
        /// </summary>
        private async void leadinWallet(string helpWords)
        {
            if (!ToolsKit.isNetWorkConnected(this))
            {
                Toast.MakeText(this, "请检查网络是否连接!", ToastLength.Short).Show();
                return;
            }
            mDialog = FoxDialogUtils.createLoadingDialog(this, "导入中...");
            var result = "";
            try
            {
                // CreateWallet receives PCH.passwdno and the words and returns a JSON string; an
                // exception from the call closes the dialog and toasts its message.
                result = await Task.Run<string>(() => foxService.CreateWallet(PCH.passwdno, helpWords));
            }
            catch (Exception e)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(this, "请求数据异常！", e.Message);
                return;
            }
            // The reply is parsed only after the call returned, and the dialog closes on both the
            // success and the failure branch.
            ResultModel res = JsonConvert.DeserializeObject<ResultModel>(result);
            FoxDialogUtils.closeDialog(mDialog);
            if (res.RetCode == 1)
            {
                // On success Body carries the account JSON, and walletname is overwritten with the
                // entered words before saving.
                SylaDor.WCF.Fox.AccountModel wallet = JsonConvert.DeserializeObject<SylaDor.WCF.Fox.AccountModel>(res.Body.ToString());
                wallet.walletname = helpWords;

                PCH.walletDataSaveToLocal(this, wallet, "新的钱包");
                // Example: when opened with skipfrom "login", a successful import finishes the
                // registered WalletCreateActivity and opens MainActivity. When opened any other
                // way, it only sets "mainleadin" before Finish returns to the previous screen.
                if (this.skip == "login")
                {
                    if (sylaDor.actJava.utils.FoxActivityManager.getActivity("WalletCreateActivity") != null)
                    {
                        ((WalletCreateActivity)sylaDor.actJava.utils.FoxActivityManager.getActivity("WalletCreateActivity")).Finish();
                    }
                    StartActivity(new Intent(mContext, typeof(MainActivity)));
                    

                }
                else
                {
                    PCH.putXmlStr(this, "mainleadin", "true");
                    Toast.MakeText(this, "导入成功!", ToastLength.Short).Show();
                }
                Finish();
                
            }
            else
            {
                // Any RetCode other than 1 leaves the screen open with the input intact, so the
                // user can retry.
                Toast.MakeText(this, "导入失败!", ToastLength.Short).Show();
            }
        }
        private void BtnSecretLeadinClick(object sender, EventArgs e)
        {
            if (PerfectClick.check())
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(wallet_secret_leadin_edittext.Text))
            {
                Toast.MakeText(this, "请输入您的秘钥!", ToastLength.Short).Show();
                return;
            }

            this.leadinSecret(wallet_secret_leadin_edittext.Text.Trim());

        }
        private async void leadinSecret(string secretStr)
        {
            if (!ToolsKit.isNetWorkConnected(this))
            {
                Toast.MakeText(this, "请检查网络是否连接!", ToastLength.Short).Show();
                return;
            }
            mDialog = FoxDialogUtils.createLoadingDialog(this, "导入中...");
            var result = "";
            try
            {
                result = await Task.Run<string>(() => foxService.ImportWallet(secretStr));
            }
            catch (Exception e)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(this, "请求数据异常！", e.Message);
                return;
            }
            ResultModel res = JsonConvert.DeserializeObject<ResultModel>(result);

            FoxDialogUtils.closeDialog(mDialog);
            if (res.RetCode == 1)
            {
                // The key-import reply is not an account object: msg holds the private key and
                // Body the address, so the model is built field by field and saved under the fixed
                // display name.
                SylaDor.WCF.Fox.AccountModel wallet = new SylaDor.WCF.Fox.AccountModel();
                wallet.privateKey = res.msg.ToString();
                wallet.address = res.Body.ToString();
                PCH.walletDataSaveToLocal(this, wallet, "新的钱包");
                if (this.skip == "login")
                {
                    if (sylaDor.actJava.utils.FoxActivityManager.getActivity("WalletCreateActivity") != null)
                    {
                        ((WalletCreateActivity)sylaDor.actJava.utils.FoxActivityManager.getActivity("WalletCreateActivity")).Finish();
                    }
                    StartActivity(new Intent(mContext, typeof(MainActivity)));


                }
                else
                {
                    PCH.putXmlStr(this, "mainleadin", "true");
                    Toast.MakeText(this, "导入成功!", ToastLength.Short).Show();
                }
                Finish();

            }
            else
            {
                Toast.MakeText(this, "导入失败!", ToastLength.Short).Show();
            }
        }
        /// <summary>
        /// Any item closes the import screen without importing.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            this.Finish();
            return base.OnOptionsItemSelected(item);
        }
    }
}
