/*
 * Second wallet-creation screen: it fetches a mnemonic from FoxCtrl as soon as the view is built,
 * shows it, and creates the wallet from it when the user taps the start button. Both server calls
 * run on a worker task behind a loading dialog held in mDialog, and helpWords carries the mnemonic
 * from the first call to the second. On success, the account is saved locally and the mnemonic is
 * copied to the clipboard unless the user already copied it. The earlier WalletCreateActivity is
 * then finished, and MainActivity is opened when the flow began at login.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.utils;
using sylaDor.actJava.utils;
using SylaDor.WCF.Fox;
using FoxModel;
using AccountModel = SylaDor.WCF.Fox.AccountModel;
using Newtonsoft.Json;
using Xamarin.Forms.Platform.Android;
using CardView = Android.Support.V7.Widget.CardView;
using RelativeLayout = Android.Widget.RelativeLayout;

using Org.Xmlpull.V1;

using Microcharts;

using Nethereum.RPC;

namespace SylaDor.actJava.wallet
{
    [Activity(Label = "WalletCreateNextActivity")]
    public class WalletCreateNextActivity : BaseActivity
    {
        private Context mContext;
        private Button mFoxBegainExperience;
        private Button mWalletMemonicWordCopy;
        private EditText mWalletName;
        private TextView mWalletMemonicWord;
      
        private string skip;

        private string helpWords;

        private FoxCtrl foxService;
        private Dialog mDialog;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_wallet_createnext);
            mContext = this;
            skip = Intent.Extras.GetString("skipfrom");
            initview();
        }
        private void initview()
        {
            foxService = new FoxCtrl();
            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = "新建钱包";

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);

            mWalletName = FindViewById<EditText>(Resource.Id.edt_wallet_name);
            mWalletMemonicWord = FindViewById<TextView>(Resource.Id.txt_wallet_memonicWord);
            
            setHelpWord();
            
            mWalletMemonicWordCopy = FindViewById<Button>(Resource.Id.btn_wallet_memonicWord_copy);
            mWalletMemonicWordCopy.Click += BtnWalletMemonicWordCopyClick;

            mFoxBegainExperience = FindViewById<Button>(Resource.Id.btn_foxbgain_experience);
            mFoxBegainExperience.Click += (object sender, System.EventArgs e) =>
            {
                createWallet();
            };
        }

        /// <summary>
        /// Declared async void so initview can start it without waiting. A missing network or a
        /// failed call leaves helpWords null, which later stops createWallet.
        /// </summary>
        private async void setHelpWord()
        {
            if (!ToolsKit.isNetWorkConnected(this))
            {
                Toast.MakeText(this, "请检查网络是否连接!", ToastLength.Short).Show();
                return;
            }
            mDialog = FoxDialogUtils.createLoadingDialog(this, "生成助记词中");
            try
            {
                // The blocking service call runs on a worker thread; the code after await resumes
                // on the UI thread, so assigning Text afterwards is allowed.
                helpWords = await Task.Run(() =>
                {
                    return foxService.GetWords(PCH.getXmlStr(this, "_phone"));
                });
            }
            catch (Exception e)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(this, "请求数据异常！", e.Message);
                return;
            }

            mWalletMemonicWord.Text = helpWords;

            
            FoxDialogUtils.closeDialog(mDialog);
        }
        

        private async void createWallet()
        {
            // This check also catches taps made while the mnemonic request is still pending.
            if (string.IsNullOrEmpty(helpWords))
            {
                Toast.MakeText(this, "必须先等待助记词生成后才能创建钱包！", ToastLength.Short).Show();
                return;
            }

            if (!ToolsKit.isNetWorkConnected(this))
            {
                Toast.MakeText(this, "请检查网络是否连接!", ToastLength.Short).Show();
                return;
            }

            mDialog = FoxDialogUtils.createLoadingDialog(this, "创建中...");
            string result = null;
            try
            {
                // PCH.passwdno is passed along with the mnemonic, and the response is JSON text
                // that is parsed as a ResultModel.
                result = await Task.Run(() => { return foxService.CreateWallet(PCH.passwdno , helpWords); });
            }
            catch (Exception e)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(this, "请求数据异常！", e.Message);
                return;
            }

            ResultModel resModel = JsonConvert.DeserializeObject<ResultModel>(result);
            FoxDialogUtils.closeDialog(mDialog);
            // RetCode 1 means success; Body's ToString text is then parsed again, this time as an
            // AccountModel.
            if (resModel.RetCode == 1)
            {
                AccountModel model = JsonConvert.DeserializeObject<AccountModel>(resModel.Body.ToString());

                // The walletname field receives the mnemonic, while the name the user typed is
                // passed to walletDataSaveToLocal separately.
                model.walletname = helpWords;
                PCH.walletDataSaveToLocal(this,model,mWalletName.Text);
                // If isFirst is still 1, the copy button was never pressed, so the mnemonic is
                // copied now.
                if (isFirst == 1)
                {
                     copy();
                }
                // Finishes the registered WalletCreateActivity so it does not come back on back
                // navigation; when the flow began at login, MainActivity is started before this
                // screen closes.
                if (FoxActivityManager.getActivity("WalletCreateActivity") != null)
                {
                    ((WalletCreateActivity) FoxActivityManager.getActivity("WalletCreateActivity")).Finish();
                }
                if (skip == "login")
                {
                    StartActivity(new Intent(mContext, typeof(MainActivity)));
                }
                Finish();
            }
            else
            {
                Toast.MakeText(this, "创建失败!", ToastLength.Short).Show();
            }
        }
        /// <summary>
        /// Counts manual copies starting from 1; any value above 1 suppresses the automatic copy
        /// after creation.
        /// </summary>
        private int isFirst = 1;

        private void BtnWalletMemonicWordCopyClick(object sender, System.EventArgs e)
        {
            onClickCopy();
        }

        public void onClickCopy()
        {
            copy();
            isFirst++;
        }

        private void copy()
        {
            var copyToClipboard = (ClipboardManager)GetSystemService(Context.ClipboardService);
            // Copies the displayed text, trimmed, rather than helpWords itself.
            copyToClipboard.Text = mWalletMemonicWord.Text.Trim();
            Toast.MakeText(this, "助记词复制成功，已复制到剪切板，请粘贴保存到您能找到的地方!", ToastLength.Short).Show();
        }

        /// <summary>
        /// Any menu item closes the screen without creating a wallet.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Finish();
            return base.OnOptionsItemSelected(item);
        }
    }
}
