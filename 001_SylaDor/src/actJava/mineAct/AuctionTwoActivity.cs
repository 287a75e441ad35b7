/*
 * Runs the deposit step before entering the auction. On creation it asks UserCtrl.GetPaimaiSta for
 * a status code (-1, 0 or 1) and labels the deposit button from it. With -1, a button click opens
 * a yes/no dialog; confirming calls executeEvent, which opens a payment dialog whose callback
 * payDeposit sends 1 ether through UserCtrl.SendEth on a background task. getPaimaiStaResult is
 * the shared state: the status query writes it, the click handler reads it, and a successful
 * payment forces it to 0. Status 1 and the onlookers button both open the auction page in
 * WebActivity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.dialog;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.utils;
using SylaDor.actJava.webview;
using SylaDor.WCF.Fox;
using SylaDor.WCF.Global;
using SylaDor.WCF.User;
using Nethereum.Util;
using Nethereum.Web3;
using System;
using System.Numerics;
using System.Threading.Tasks;

namespace SylaDor.actJava.mineAct
{
    [Activity(Label = "AuctionTwoActivity")]
    public class AuctionTwoActivity : BaseActivity,DialogWithYesOrNo.DialogCallBack
    {
        private Context mContext;
        UserCtrl userCtrl = new UserCtrl();
        private Button btn_pay_deposit;
        private Button btn_onlookers;
        /// <summary>
        /// Starts at 1, so the first completed status query only sets the button label and shows no
        /// prompt or toast; each completed query increments it.
        /// </summary>
        private int isFirst = 1;

        private int index;
        private Dialog dialog;
        private Dialog mDialogPayAuction;
        private Dialog mDialogDealOrder;

        /// <summary>
        /// Written through the out parameter of GetPaimaiSta. Until that returns it holds the
        /// default 0, so a click before then shows the waiting toast.
        /// </summary>
        private int getPaimaiStaResult;
        bool getPaimaiStaResultSpecified;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_auction_two);
            mContext = this;
            initview();
        }

        private void initview()
        {
            var mToolbar = (Android.Support.V7.Widget.Toolbar)FindViewById(Resource.Id.fox_toolbar);

            SetSupportActionBar(mToolbar);
            SupportActionBar.Title = "办理入场手续";
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);

            btn_pay_deposit = FindViewById<Button>(Resource.Id.btn_pay_deposit);
            btn_onlookers = FindViewById<Button>(Resource.Id.btn_onlookers);

            // getDepositStatus is async void, so it is still running while the handlers below are
            // attached.
            getDepositStatus();
            btn_pay_deposit.Click += (a, b) =>
            {
                if (PerfectClick.check())
                {
                    return;
                }

                // Codes other than -1, 0 and 1 match no case, so the click does nothing.
                switch (getPaimaiStaResult)
                {
                    case -1:
                        DialogWithYesOrNo.showDialog(this, "亲爱的贵宾，确定缴纳保证金吗？", this);
                        break;
                    case 0:
                        ToastUtils.toastShow(this, "保证金已缴纳，打包中，请等待哦！", "");          
                        break;
                    case 1:
                        intoAuction();
                        break;
                }
            };

            btn_onlookers.Click += (a, b) =>
            {
                if (PerfectClick.check())
                {
                    return;
                }

                intoAuction();
            };
        }

        void intoAuction()
        {
            Intent it = new Intent(this, typeof(WebActivity));
            it.PutExtra("title", "拍卖会场");
            // Needs at least one entry from PCH.readLocalWalletData, because index 0 is read
            // without a check; its address and the stored phone go into the query string.
            it.PutExtra("url", "https://h5.petgame.example/pm.aspx?address="+ PCH.readLocalWalletData(this)[0].address + "&phone="+PCH.getUserPhone(this));
            StartActivity(it);
        }

        /// <summary>
        /// Shows a loading dialog and runs the blocking status call on a thread-pool task. After
        /// await it is back on the UI thread, where it closes the dialog and sets the button label
        /// for the returned code.
        /// </summary>
        private async void getDepositStatus()
        {
            dialog = FoxDialogUtils.createLoadingDialog(this, "");
            try
            {
                await Task.Run(() =>
                {
                    // The out arguments write directly into the fields from the background thread;
                    // the fields are read only after the await finishes.
                    userCtrl.GetPaimaiSta(1, true,PCH.getUserPhone(this),PCH.readLocalUserWalletData(this)[0],out getPaimaiStaResult, out getPaimaiStaResultSpecified);
                   
                });
            }
            catch (Exception e)
            {
                // Because of the early return after a failure, isFirst is not incremented, so a
                // later successful query still counts as the first.
                FoxDialogUtils.closeDialog(dialog);
                ToastUtils.toastShow(this, "请求数据异常！", e.Message);
                return;
            }
            FoxDialogUtils.closeDialog(dialog);
            switch (getPaimaiStaResult)
            {
                case -1:
                    btn_pay_deposit.Text = "缴纳保证金1ETH";
                    if (isFirst!=1)
                    {
                        DialogWithYesOrNo.showDialog(this, "亲爱的贵宾，确定缴纳保证金吗？", this);
                    }          
                    break;
                case 0:
                    if (isFirst != 1)
                    {
                        ToastUtils.toastShow(this, "保证金已缴纳，打包中，请等待哦！", "");
                    }
                    btn_pay_deposit.Text = "交易正在打包中,请等待！";
                    break;
                case 1:
                    btn_pay_deposit.Text = "进入拍卖会场";
                    break;
            }

            isFirst++;
        }

        /// <summary>
        /// DialogWithYesOrNo calls this when the user confirms; it opens the pay dialog for amount
        /// "1" with payDeposit as its callback.
        /// </summary>
        public void executeEvent(AlertDialog alterDialog)
        {
            mDialogPayAuction = FoxDialogUtils.createPayAuctionDialog(mContext,"0xaafAE9ea6f92c26cf35feB2c03471240A1dC1bDa","1", payDeposit);
        }

        /// <summary>
        /// Closes the pay dialog, then calls SendEth with 1 ether converted to wei, which becomes
        /// the string "1000000000000000000".
        /// </summary>
        private async void payDeposit(string gasLimit, string gas)
        {
            FoxDialogUtils.closeDialog(mDialogPayAuction);
            dialog = FoxDialogUtils.createLoadingDialog(this, "请求中...");

            string orderNUm;
            try
            {
                orderNUm = await Task.Run(() =>
                {
                    return userCtrl.SendEth(Web3.Convert.ToWei(decimal.Parse("1"),                  
                      UnitConversion.EthUnit.Ether).ToString(),PCH.readLocalUserWalletData(this)[0],PCH.getUserPhone(this),1, true);
                });
            }
            catch (Exception e)
            {
                FoxDialogUtils.closeDialog(dialog);
                ToastUtils.toastShow(this, "请求数据异常！", e.Message);
                return;
            }
            FoxDialogUtils.closeDialog(dialog);

            // Whether to continue is decided by ToolsKit.juageReturn on the returned order number;
            // when it returns false, the button and status stay unchanged.
            if (!ToolsKit.juageReturn(this, orderNUm))
                return;
            mDialogDealOrder = FoxDialogUtils.createDealOrderDialog(this, orderNUm);
            btn_pay_deposit.Text = "交易正在打包中,请等待！";
            // Setting the status to 0 locally makes later clicks show the waiting toast instead of
            // the payment prompt, without querying the server again.
            getPaimaiStaResult = 0;
            ToastUtils.toastShow(this, "交易正在打包中,您可以前往操作查看状态更新！", "");
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Finish();
            return base.OnOptionsItemSelected(item);
        }
    }
}
