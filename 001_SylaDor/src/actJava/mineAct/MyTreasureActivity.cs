/*
 * Shows the current user's treasure list and withdrawable balance, and runs a withdrawal and a
 * gas-priced transfer. Pull-to-refresh, also started once on launch, goes through
 * _swipeRefreshLayout_Refresh, getData and getFoxList. getFoxList loads the list and the balance
 * on worker threads, then rewrites the shared foxs list that the adapter reads. The withdraw
 * button calls GetMoney, which checks the amount and asks for confirmation before withdrawDeposit.
 * OnResume reads a flag and an item position from stored settings and opens a dialog whose confirm
 * path runs OnChoiceBgStepTwoClick and then gasSubmit; all these flows share the single mDialog
 * field for their loading dialog.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Bluetooth;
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
using SylaDor.WCF.Fox;
using SylaDor.WCF.User;
using NewFox.Common;
using Newtonsoft.Json;

namespace SylaDor.actJava.mineAct
{
    [Activity(Label = "MyTreasureActivity")]
    public class MyTreasureActivity : BaseActivity
    {
        private Context mContext;
        private int pagecount1;
        private int allcount1;
        private List<v_UJuery> treasures;
        int pageIndex1 = 1;
        int pageSize = 100;
        /// <summary>
        /// foxs is the one list instance given to the adapter; later loads clear and refill it
        /// instead of replacing it, so the adapter keeps seeing the current data.
        /// </summary>
        List<v_UJuery> foxs = new List<v_UJuery>();
        private RecyclerView _recyclerView; // 实例化recyclerview
        private MyTreasureAdapter _myRecyclerAdapter; // 实例化myRecyclerAdapter
        private LinearLayoutManager _linearLayoutManager; // 实例化linearLayoutManager
        private Android.Support.V4.Widget.SwipeRefreshLayout _swipeRefreshLayout; // 实例化SwipeRefreshLayout
        UserCtrl userCtrl = new UserCtrl();
        Handler handle = new Handler();
        private TextView fox_balance;
        private TextView treasure_withdraw;
        private decimal walletBalanceNum = 0;
        /// <summary>
        /// Filled by the CanGetMoney call in GetMoney through an out parameter and read after the
        /// await, back on the UI thread.
        /// </summary>
        private decimal hasMoney;
        private bool hasMoneySpecified;
        /// <summary>
        /// withdrawDeposit reads 1 as success and -3 as requirements not met; any other value is
        /// reported as a failure.
        /// </summary>
        private int withdrawResult = 0;
        private bool withdrawResultSpecified;



        /// <summary>
        /// Stays 0 until the first successful load; while it is 0, getData shows the loading
        /// dialog, so after a failed first load the next refresh shows it again.
        /// </summary>
        private int isFirst = 0;
        private Android.App.Dialog mDialog;
        private int leftType;
        private int rightType;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_treasurewithdraw);
            mContext = this;
            initview();
        }
        private void initview()
        {
            // 设置toolbar样式
            Android.Support.V7.Widget.Toolbar toolbar = (Android.Support.V7.Widget.Toolbar)this.FindViewById(Resource.Id.toolbar);
            fox_balance = (TextView)this.FindViewById(Resource.Id.fox_balance);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = ("我的宝物");
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            treasure_withdraw = (TextView)this.FindViewById(Resource.Id.treasure_withdraw);
            _swipeRefreshLayout = (Android.Support.V4.Widget.SwipeRefreshLayout)this.FindViewById(Resource.Id.id_swiperefreshlayout);
            _recyclerView = (RecyclerView)this.FindViewById(Resource.Id.id_recyclerview);


            _linearLayoutManager = new LinearLayoutManager(this);
            _recyclerView.SetLayoutManager(_linearLayoutManager);


            _myRecyclerAdapter = new MyTreasureAdapter(foxs, this);
            // Stable ids have to be set before the adapter is attached; RecyclerView rejects the
            // change once the adapter has observers.
            _myRecyclerAdapter.HasStableIds = true;
            _recyclerView.SetAdapter(_myRecyclerAdapter);

            // 设置item子控件的点击事件
            _myRecyclerAdapter.ItemClick += OnItemClick;

            _swipeRefreshLayout.Refresh += ((a, b) => {
                _swipeRefreshLayout_Refresh();
            });

            // Posting defers the first load until the view is attached so the spinner set by
            // Refreshing can show; the handler is called directly because setting Refreshing does
            // not raise the Refresh event.
            _swipeRefreshLayout.Post(() =>
            {
                _swipeRefreshLayout.Refreshing = (true);
                _swipeRefreshLayout_Refresh();
            });

            treasure_withdraw.Click +=((a, b) => {
                // When PerfectClick.check returns true, the tap is ignored and no balance query
                // starts.
                if (PerfectClick.check())
                {
                    return;
                }
                mDialog = FoxDialogUtils.createLoadingDialog(this, "正在查询余额...");
                GetMoney();
            });
        }


        private async void GetMoney()
        {
            try
            {
                await Task.Run(() =>
                {
                    // Only the first stored wallet's address is queried.
                    userCtrl.CanGetMoney(PCH.readLocalUserWalletData(this)[0].address, 0, true, out hasMoney, out hasMoneySpecified);
                });
            }
            catch (Exception e)
            {
                // On any failure the loading dialog is closed before the error toast, so it is not
                // left on screen.
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(this, "请求数据异常！", e.Message);
                return;
            }
            FoxDialogUtils.closeDialog(mDialog);
            

            // Zero or negative amounts are refused first; amounts above 0 but below 0.01 get the
            // minimum-amount message instead.
            if (hasMoney <= 0)
            {
                Toast.MakeText(this, "没有可以转到钱包的额度!", ToastLength.Short).Show();
                return;
            }
            else if (hasMoney < 0.01m)
            {
                Toast.MakeText(this, "亲,由于GAS由官方支付,故提现最低额度为0.01ETH!!", ToastLength.Short).Show();
                return;
            }
            else
            {
                // The fee is 3 percent with a floor of 0.001. For example, 0.5 gives a fee of
                // 0.015 and shows 0.485; 0.02 gives 0.0006, which is raised to 0.001, so 0.019 is
                // shown.
                double cost = ((float)hasMoney) * 0.03;
                if (cost < 0.001)
                {
                    cost = 0.001;
                }
                double tureMoney = ((float)hasMoney) - cost;
                // The button lambdas read alertDialog, and they only run after Create has assigned
                // it.
                AlertDialog alertDialog = null;
                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetMessage("提示:扣除手续费后为" + tureMoney + "eth,确定要提现吗?");
                builder.SetCancelable(true);
                builder.SetNegativeButton("取消", (a, b) =>
                {
                    alertDialog.Dismiss();
                });
                builder.SetPositiveButton("确定", (a, b) =>
                {
                    alertDialog.Dismiss();
                    mDialog = FoxDialogUtils.createLoadingDialog(this, "正在查询余额...");
                    // withdrawDeposit passes only the wallet address, not the net amount computed
                    // for the prompt.
                    withdrawDeposit();
                });
                alertDialog = builder.Create();
                alertDialog.Show();
            }            

        }

        private async void withdrawDeposit()
        {
            try
            {
                await Task.Run(() =>
                {
                    userCtrl.GetMoney(PCH.readLocalUserWalletData(this)[0].address, out withdrawResult, out withdrawResultSpecified);
                });
            }
            catch (Exception e)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(this, "请求数据异常！", e.Message);
                return;
            }
            FoxDialogUtils.closeDialog(mDialog);
            if (withdrawResult == 1)
            {
                Toast.MakeText(this, "提现成功!", ToastLength.Short).Show();
            }
            else if (withdrawResult == -3) {
                Toast.MakeText(this, "不满足提现要求!", ToastLength.Short).Show();
            }
            else
            {
                Toast.MakeText(this, "提现失败.请联系客服!", ToastLength.Short).Show();
            }
        }
        /**
        * SwipeRefreshLayout的刷新事件，当下拉刷新是会调用 
        */
        private void _swipeRefreshLayout_Refresh()
        {          
            // A pull always restarts at page 1 and loads with step 1, the step that swaps in the
            // placeholder row when loading fails.
            pageIndex1 = 1;
            getData(1);
        }

        private void getData(int step)
        {
            if (!ToolsKit.isNetWorkConnected(this))
            {
                // With no network, a page index above 1 is stepped back so the next attempt
                // retries the same page, and the spinner is stopped so the user can pull again.
                if (pageIndex1 != 1)
                {
                    pageIndex1--;
                }
                _swipeRefreshLayout.Refreshing = false;
                Toast.MakeText(this, "请检查网络是否连接!", ToastLength.Short).Show();
            }
            else
            {
                if (isFirst == 0)
                {
                    mDialog = FoxDialogUtils.createLoadingDialog(this, "登录中...");
                }
                getFoxList(step);
            }
        }

        private async void getFoxList(int step)
        {
            v_UJuery[] li;
            try
            {
                // The list and the balance are fetched one after the other; if either call throws,
                // neither the list nor the balance label is updated.
                li = await Task.Run(() =>
                {
                    return userCtrl.GetUserJuery(PCH.readLocalUserWalletData(this)[0].address);
                });

                await Task.Run(() =>
                {
                    // The specified flag is thrown away; only walletBalanceNum feeds the balance
                    // label.
                    bool specified;
                    userCtrl.CanGetMoney(PCH.readLocalUserWalletData(this)[0].address, 0, true, out walletBalanceNum,out specified);
                });
            }
            catch (Exception e)
            {
                FoxDialogUtils.closeDialog(mDialog);
                // For step 1 the list is replaced by one item with _typeid -99, which then becomes
                // the adapter's only row.
                if (step == 1)
                {
                    foxs.Clear();
                    v_UJuery bean = new v_UJuery();
                    bean._typeid = -99;
                    foxs.Add(bean);
                    _swipeRefreshLayout.Refreshing = false;
                }
                _myRecyclerAdapter.NotifyDataSetChanged();
                ToastUtils.toastShow(this, "请求数据异常！", e.Message);
                return;
            }
            // The balance is shown with five decimals, e.g. 0.5 becomes 0.50000ETH.
            fox_balance.Text= walletBalanceNum.ToString("0.00000")+"ETH";
            treasures = new List<v_UJuery>(li);
           

            if ((isFirst == 0))
            {
                FoxDialogUtils.closeDialog(mDialog);
                isFirst++;
            }
            foxs.Clear();
            foxs.AddRange(treasures);

            // An empty result gets the same -99 placeholder, so after a successful load the
            // adapter always has at least one row.
            if (foxs.Count == 0)
            {
                v_UJuery bean = new v_UJuery();
                bean._typeid = -99;
                foxs.Add(bean);
                _swipeRefreshLayout.Refreshing = false;
                _myRecyclerAdapter.NotifyDataSetChanged();
            }
            else
            {
                _swipeRefreshLayout.Refreshing = false;
                _myRecyclerAdapter.NotifyDataSetChanged();
            }
           
        }


        private void OnItemClick(object sender, int position)
        {
        }

        //Back
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Any menu item, including the home/up arrow, closes the activity.
            this.Finish();
            return base.OnOptionsItemSelected(item);
        }

        Dialog mDialogBaoshi = null;
        protected override void OnResume()
        {
            base.OnResume();
            // The flag is reset to false before the stored data is used, so the dialog opens once
            // for each time the flag is set, even if parsing later throws.
            if (PCH.getXmlStr(this, "marriageInner") == "true")
            {
                PCH.putXmlStr(this, "marriageInner", "false");
                string resultBean = PCH.getXmlStr(this, "marriageInnerBean");
                tFoxBase returnBean = JsonConvert.DeserializeObject<tFoxBase>(resultBean);

                string position = PCH.getXmlStr(this, "position");

                // position is a stored string parsed as an index into foxs; the chosen item
                // supplies the image, text and id shown in the dialog, and OnChoiceBgStepTwoClick
                // is its confirm callback.
                mDialogBaoshi = FoxDialogUtils.createBaoshiDialog(this, returnBean,foxs[int.Parse(position)], OnChoiceBgStepTwoClick,
                        returnBean._calls[1] + CommonUtils.IMG_SEVEN_NIU_SUFFIX2, ToolsKit.foxToString(returnBean._calls[0],""), returnBean._tokenid,
                       "https://img.media-cdn.example/bw/" + foxs[int.Parse(position)]._imgurl + "?imageView/3/w/79","",foxs[int.Parse(position)]._textcn);
            }
        }
        private void OnChoiceBgStepTwoClick(String gas_limit, String gas, tFoxBase foxReturn,v_UJuery foxJuery)
        {
            // When ToolsKit.juageGasInput rejects the gas values, the dialog stays open so they
            // can be corrected.
            if (!ToolsKit.juageGasInput(this, gas_limit, gas))
            {
                return;
            }
            FoxDialogUtils.closeDialog(mDialogBaoshi);
            mDialog = FoxDialogUtils.createLoadingDialog(this, "请求中...");
            gasSubmit(gas_limit,gas, foxReturn, foxJuery);
        }

        Dialog mDialogDealOrder = null;
        private async void gasSubmit(string gas_limit,string gas, tFoxBase foxReturn, v_UJuery foxJuery)
        {
            string orderNUm;
            try
            {
                orderNUm = await Task.Run(() =>
                {
                    // The whole first wallet record is passed, not just its address, together with
                    // the token id, the item id as text and both gas values.
                    return userCtrl.SetJueryTran(foxReturn._tokenid, foxJuery._id+"", gas_limit, gas, PCH.readLocalUserWalletData(this)[0]);
                });
            }
            catch (Exception e)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(this, "请求数据异常！", e.Message);
                return;
            }
            FoxDialogUtils.closeDialog(mDialog);
            // When ToolsKit.juageReturn rejects the returned order number, nothing more is shown;
            // otherwise an order dialog opens for it.
            if (!ToolsKit.juageReturn(this, orderNUm))
            {
                return;
            }

            mDialogDealOrder = FoxDialogUtils.createDealOrderDialog(this, orderNUm);
        }
    }
}
