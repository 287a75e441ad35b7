/*
 * Lists the wallets kept in local storage with the balance of the first one, and lets the user
 * open a wallet's details or start importing a new wallet. initview builds the list view, shows a
 * loading dialog and calls refreshData. refreshData reloads the stored wallets and hands the first
 * one to getNetData, which fetches its balance on a worker thread and then builds a fresh adapter
 * from list and listPrice. OnResume repeats the reload when the mainleadin flag in stored settings
 * reads true.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.adapter;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.utils;
using SylaDor.actJava.viewholder;
using SylaDor.actJava.wallet;
using SylaDor.WCF.User;
using Nethereum.Util;
using Newtonsoft.Json;

namespace SylaDor.actJava.mineAct
{
    [Activity(Label = "WalletManagerActivity")]
    public class WalletManagerActivity : BaseActivity
    {
        private Context mContext;
        private RecyclerView mRecyclerView;
        private RecyclerView.LayoutManager mLayoutManager;
        private WalletManagerAdapter mAdapter;
        /// <summary>
        /// list and listPrice are read together by index in OnItemClick; listPrice gains one entry
        /// for each successful getNetData call.
        /// </summary>
        private List<AccountModel> list = new List<AccountModel>();
        private List<string> listPrice = new List<string>();
        TextView mWalletLeadin;
        private UserCtrl userCtrl = new UserCtrl();
        AccountModel model = new AccountModel();
        private Dialog mDialog;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_wallet_manager);
            mContext = this;
            sylaDor.actJava.utils.FoxActivityManager.addActivity(this, "WalletManagerActivity");
            initview();
        }

        /// <summary>
        /// A non-empty list is cleared and refilled in place, and listPrice is cleared with it; an
        /// empty list is replaced by the list read from storage.
        /// </summary>
        public void refreshData(int isFirst) {
            
            if (list.Count!=0)
            {
                list.Clear();
                listPrice.Clear();
                list.AddRange(PCH.readLocalUserWalletData(this));
            }                      
            else
            {
                list = PCH.readLocalUserWalletData(this);
            }
       
            
            if (list.Count > 0)
            {
                // Only the first wallet's balance is requested, and getNetData is not called when
                // no wallets are stored.
                getNetData(list[0].address, list[0].privateKey);
            }
        }

        private void initview()
        {
            // 设置toolbar样式
            Android.Support.V7.Widget.Toolbar toolbar = (Android.Support.V7.Widget.Toolbar)this.FindViewById(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = ("管理钱包");
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);

            mRecyclerView = (RecyclerView)this.FindViewById(Resource.Id.id_recyclerview);

            mLayoutManager = new LinearLayoutManager(this);

            mRecyclerView.SetLayoutManager(mLayoutManager);

            
            

            mWalletLeadin = FindViewById<TextView>(Resource.Id.wallet_leadin);
            mWalletLeadin.Click += BtnWalletLeadinClick;

            mDialog = FoxDialogUtils.createLoadingDialog(this, "加载中...");
            refreshData(0);
        }

        private async void getNetData(string address,string privatekey)
        {
            // The shared model field gets the address and key before the call and is passed on to
            // GetUserBalance.
            model.address = address;
            model.privateKey = privatekey;
            decimal balance = 0;
            bool balanceSpecified = false;
            try
            {
                await Task.Run(() =>
                {
                    userCtrl.GetUserBalance(address, model, out balance, out balanceSpecified);
                });
            }
            catch (Exception e)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(this, "请求数据异常！", e.Message);
                return;
            }
            // The balance is formatted to five decimals, e.g. 1.2 becomes 1.20000ETH.
            listPrice.Add(balance.ToString("0.00000") + "ETH");
            FoxDialogUtils.closeDialog(mDialog);
            // A new adapter is created and attached after each load, and ItemClick is subscribed
            // on that new instance.
            mAdapter = new WalletManagerAdapter(this, list,listPrice);
            mRecyclerView.SetAdapter(mAdapter);
            mAdapter.ItemClick += OnItemClick;
        }

        private void OnItemClick(object sender, int position)
        {
            // The wallet goes to WalletDetailsActivity as JSON under bean, with its balance text
            // under price.
            string resultBean = JsonConvert.SerializeObject(list[position]);
            Intent intent = new Intent(mContext, typeof(WalletDetailsActivity));
            intent.PutExtra("bean", resultBean);
            intent.PutExtra("price", listPrice[position]);
            this.StartActivity(intent);
        }

        private void BtnWalletLeadinClick(object sender, EventArgs e)
        {

            AlertDialog alertDialog = null;
            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            // The message warns that importing replaces the current wallet; only the positive
            // button opens WalletLeadInActivity, with skipfrom set to main.
            builder.SetMessage("导入钱包会覆盖当前的钱包，请保存好当前钱包的数据，确定导入新钱包吗？");
            builder.SetCancelable(true);
            builder.SetNegativeButton("取消", (a, b) =>
            {
                alertDialog.Dismiss();
            });
            builder.SetPositiveButton("确定", (a, b) =>
            {
                alertDialog.Dismiss();
                Intent intent = new Intent(mContext, typeof(WalletLeadInActivity));
                intent.PutExtra("skipfrom", "main");
                StartActivity(intent);
            });
            alertDialog = builder.Create();
            alertDialog.Show();
        }

        //Back
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Any menu item closes the activity.
            this.Finish();
            return base.OnOptionsItemSelected(item);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The flag goes back to false before the reload, so each time it is set to true it
            // triggers one reload.
            if (PCH.getXmlStr(this, "mainleadin") == "true")
            {
                PCH.putXmlStr(this, "mainleadin", "false");
                refreshData(0);
            }
        }
    }
}
