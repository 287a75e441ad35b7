/*
 * Shows the signed-in wallet's operation log as a paged list that ends in a footer row, filtered
 * by an operation-type grid and a status grid inside a drop-down panel. Pull-to-refresh or a
 * filter change reloads page 1, the footer's click loads page pageIndex1, and each non-empty page
 * advances that index. The filter state is held only in the IsCheck flags of gensList and proList,
 * which getFoxList turns into the leftType and rightType query values. Tapping a row shows either
 * an eat-gem result from UserCtrl and FoxCtrl or the transaction's on-chain receipt and gas fee
 * from Nethereum. Every list change edits foxs in place and then notifies the adapter.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using SylaDor.actJava.adapter;
using SylaDor.actJava.entity;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.utils;
using SylaDor.WCF.Fox;
using SylaDor.WCF.User;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SylaDor.actJava.mineAct
{
    [Activity(Label = "MyOperatingRecordActivity")]
    public class MyOperatingRecordActivity : BaseActivity
    {

        /// <summary>
        /// mContext is set before initview, because the gem-eat toasts and dialog use mContext
        /// rather than this.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.act_myoperating);
            mContext = this;
            initview();
        }

        private Android.Content.Context mContext;
        /// <summary>
        /// Wires the toolbar, the two filter grids, the panel toggles and the record list, then
        /// queues the first load. The adapters are built over proList, gensList and foxs
        /// themselves, so later edits to those lists appear once the matching adapter is notified.
        /// </summary>
        private void initview()
        {
            Android.Support.V7.Widget.Toolbar mToolbar = this.FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.fox_mine_bond_toolbar);
            base.SetSupportActionBar(mToolbar);
            base.SupportActionBar.Title = "我的操作";
            base.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            base.SupportActionBar.SetHomeButtonEnabled(true);//设置返回按钮可用                

            fox_market_top_gens_lay = (LinearLayout)FindViewById(Resource.Id.fox_market_top_gens_lay);
            fox_market_top_property_lay = (LinearLayout)FindViewById(Resource.Id.fox_market_top_property_lay);
            fox_market_searh_btm = (LinearLayout)FindViewById(Resource.Id.fox_market_searh_btm);
            fox_maket_gens_lay = (LinearLayout)FindViewById(Resource.Id.fox_maket_gens_lay);
            fox_maket_property_choice_lay = (LinearLayout)FindViewById(Resource.Id.fox_maket_property_choice_lay);

            fox_market_screen_one_text = (TextView)FindViewById(Resource.Id.fox_market_screen_one_text);
            fox_market_screen_two_text = (TextView)FindViewById(Resource.Id.fox_market_screen_two_text);
            fox_market_screen_one_img = (ImageView)FindViewById(Resource.Id.fox_market_screen_one_img);
            fox_market_screen_two_img = (ImageView)FindViewById(Resource.Id.fox_market_screen_two_img);
            fox_maket_none_lay = FindViewById(Resource.Id.fox_maket_none_lay);

            mFoxMarketMidRecyclerView = (RecyclerView)FindViewById(Resource.Id.market_property_choice_recyclerview);
            mFoxMarketMidRecyclerView.SetLayoutManager(new GridLayoutManager(this, 3));

            mFoxMarketMidProAdapter = new FoxMarketMidProAdapter(proList, this);
            mFoxMarketMidRecyclerView.SetAdapter(mFoxMarketMidProAdapter);
            mFoxMarketMidProAdapter.ItemClick += OnProItemClick;


            mFoxMarketGensRecyclerView = (RecyclerView)FindViewById(Resource.Id.market_gens_choice_recyclerview);
            mFoxMarketGensRecyclerView.SetLayoutManager(new GridLayoutManager(this, 3));

            mFoxMarketGensProAdapter = new FoxMarketMidProAdapter(gensList, this);
            mFoxMarketGensRecyclerView.SetAdapter(mFoxMarketGensProAdapter);
            mFoxMarketGensProAdapter.ItemClick += OnGensItemClick;

            fox_market_searh_btm.Click += (a, b) =>
            {

            };
            // When PerfectClick.check() returns true the tap is ignored. A header tap opens the
            // panel on its own grid. Tapping the same header again leaves the panel open; only
            // fox_maket_none_lay closes it.
            fox_market_top_gens_lay.Click += (a, b) =>
            {
                if (PerfectClick.check())
                    return;
                controlBtmClassifyShow(1);
            };
            fox_market_top_property_lay.Click += (a, b) =>
            {
                if (PerfectClick.check())
                    return;
                controlBtmClassifyShow(2);
            };

            fox_maket_none_lay.Click += (a, b) =>
            {
                if (PerfectClick.check())
                    return;
                btmShowDismiss();
            };
            _swipeRefreshLayout = (Android.Support.V4.Widget.SwipeRefreshLayout)FindViewById(Resource.Id.foxMyoperat_swipe_refresh_layout);

            _recyclerView = (Android.Support.V7.Widget.RecyclerView)FindViewById(Resource.Id.foxMyoperaty_recyclerView);
            _linearLayoutManager = new Android.Support.V7.Widget.LinearLayoutManager(this);
            _recyclerView.SetLayoutManager(_linearLayoutManager);
            _myRecyclerAdapter = new MyOperatingRecordAdapter(foxs, this);
            // Stable ids must be set before SetAdapter, because RecyclerView throws if this flag
            // changes after the adapter has registered observers.
            _myRecyclerAdapter.HasStableIds = true;
            _recyclerView.SetAdapter(_myRecyclerAdapter);

            _myRecyclerAdapter.lookClick += OnLookClick;
            _myRecyclerAdapter.footClick += OnLookLoadMoreClick;
            _swipeRefreshLayout.Refresh += (a, b) =>
            {
                _swipeRefreshLayout_Refresh();
            };
            // Posted to the view's queue so it runs after layout. It shows the spinner and loads
            // page 1, just as a manual pull would.
            _swipeRefreshLayout.Post(() =>
            {
                _swipeRefreshLayout.Refreshing = true;
                _swipeRefreshLayout_Refresh();
            });
        }

        /// <summary>
        /// Closes the panel before reloading from page 1, so the header colours and arrows are
        /// reset along with the new results.
        /// </summary>
        private void screenSearch()
        {
            btmShowDismiss();
            _swipeRefreshLayout_Refresh();

        }

        /// <summary>
        /// Single selection: only the tapped option stays checked. The status option with key "99"
        /// shows the generic status label in the header instead of its own value. The new flags
        /// take effect through screenSearch, which reloads from page 1.
        /// </summary>
        void OnProItemClick(object sender, int position)
        {
            if (PerfectClick.check())
                return;
            for (int a = 0; a < proList.Count; a++)
            {
                if (a == position)
                {
                    proList[a].IsCheck = true;
                    if (proList[a].Key == "99")
                    {
                        fox_market_screen_two_text.Text = "交易状态";
                    }
                    else
                    {
                        fox_market_screen_two_text.Text = proList[a].Value;
                    }
                }
                else
                {
                    proList[a].IsCheck = false;
                }
            }
            mFoxMarketMidProAdapter.NotifyDataSetChanged();
            screenSearch();
        }

        /// <summary>
        /// Same single-select flow for the operation-type grid. Key "0" shows the "all operations"
        /// label in the header. leftType also starts at 0.
        /// </summary>
        void OnGensItemClick(object sender, int position)
        {
            if (PerfectClick.check())
                return;

            for (int a = 0; a < gensList.Count; a++)
            {
                if (a == position)
                {
                    gensList[a].IsCheck = true;
                    if (gensList[a].Key == "0")
                    {
                        fox_market_screen_one_text.Text = "全部操作";
                    }
                    else
                    {
                        fox_market_screen_one_text.Text = gensList[a].Value;
                    }
                }
                else
                {
                    gensList[a].IsCheck = false;
                }
            }
            mFoxMarketGensProAdapter.NotifyDataSetChanged();
            screenSearch();
        }

        /// <summary>
        /// Acts only while the panel is open. It hides the panel and puts both headers back to the
        /// grey colour and down arrow, whichever tab was active.
        /// </summary>
        private void btmShowDismiss()
        {
            if (screeningVisible)
            {
                fox_market_searh_btm.Visibility = Android.Views.ViewStates.Gone;
                screeningVisible = false;
                fox_market_screen_one_text.SetTextColor(Android.Graphics.Color.ParseColor("#635F68"));
                fox_market_screen_two_text.SetTextColor(Android.Graphics.Color.ParseColor("#635F68"));
                fox_market_screen_one_img.SetImageResource(Resource.Mipmap.fox_btm_down);
                fox_market_screen_two_img.SetImageResource(Resource.Mipmap.fox_btm_down);
            }
        }

        /// <summary>
        /// witchShow 1 shows the operation-type grid and 2 shows the status grid, and the chosen
        /// header is highlighted. Any other value only reveals the panel and marks it open.
        /// </summary>
        private void controlBtmClassifyShow(int witchShow)
        {
            if (!screeningVisible)//底部choice面板显示
            {
                fox_market_searh_btm.Visibility = Android.Views.ViewStates.Visible;
            }
            switch (witchShow)
            {
                case 1:
                    fox_maket_gens_lay.Visibility = Android.Views.ViewStates.Visible;
                    fox_maket_property_choice_lay.Visibility = Android.Views.ViewStates.Gone;
                    oneLayVisible = true;
                    twoVisible = false;
                    fox_market_screen_one_text.SetTextColor(Android.Graphics.Color.ParseColor("#EDAD6E"));
                    fox_market_screen_two_text.SetTextColor(Android.Graphics.Color.ParseColor("#635F68"));
                    fox_market_screen_one_img.SetImageResource(Resource.Mipmap.fox_market_screen_one);
                    fox_market_screen_two_img.SetImageResource(Resource.Mipmap.fox_btm_down);
                    break;
                case 2:
                    fox_maket_gens_lay.Visibility = Android.Views.ViewStates.Gone;
                    fox_maket_property_choice_lay.Visibility = Android.Views.ViewStates.Visible;
                    oneLayVisible = false;
                    twoVisible = true;
                    fox_market_screen_one_text.SetTextColor(Android.Graphics.Color.ParseColor("#635F68"));
                    fox_market_screen_two_text.SetTextColor(Android.Graphics.Color.ParseColor("#EDAD6E"));
                    fox_market_screen_one_img.SetImageResource(Resource.Mipmap.fox_btm_down);
                    fox_market_screen_two_img.SetImageResource(Resource.Mipmap.fox_market_screen_one);
                    break;
            }
            screeningVisible = true;
        }

        /// <summary>
        /// Resetting pageIndex1 to 1 makes the request fetch the first page and makes getFoxList
        /// replace foxs instead of appending to it.
        /// </summary>
        private void _swipeRefreshLayout_Refresh()
        {
            pageIndex1 = 1;
            getData(1);
        }

        /// <summary>
        /// Marks the footer as loading (_id 2) before the request. That lets getData's offline
        /// branch spot the loading footer and turn it back into a load-more footer (_id 1).
        /// </summary>
        private void OnLookLoadMoreClick(object sender, int position)
        {
            if (PerfectClick.check())
                return;
            foxs[foxs.Count - 1]._id = 2;
            foxs[foxs.Count - 1]._tokenid = "正在加载中...";
            _myRecyclerAdapter.NotifyDataSetChanged();
            getData(pageIndex1);
        }


        /// <summary>
        /// When offline, no request is made. The spinner stops, a loading footer is reverted, and a
        /// toast is shown.
        /// </summary>
        private void getData(int step)
        {
            if (!ToolsKit.isNetWorkConnected(this))
            {
                _swipeRefreshLayout.Refreshing = false;
                if (foxs.Count > 0 && foxs[foxs.Count - 1]._id == 2)
                {
                    foxs[foxs.Count - 1]._id = 1;
                    foxs[foxs.Count - 1]._tokenid = "查看更多";
                    _myRecyclerAdapter.NotifyDataSetChanged();
                }
                Android.Widget.Toast.MakeText(this, "请检查网络是否连接!", Android.Widget.ToastLength.Short).Show();
                return;
            }
            getFoxList(step);
        }

        /// <summary>
        /// Takes the key of the checked option in each grid as the query type. If several are
        /// checked the last one wins, and if none is checked the previous leftType or rightType is
        /// kept. Keys must parse as integers.
        /// </summary>
        private async void getFoxList(int step)
        {
            for (int i = 0; i < gensList.Count; i++)
            {
                if (gensList[i].IsCheck)
                {
                    leftType = int.Parse(gensList[i].Key);
                }
            }
            for (int i = 0; i < proList.Count; i++)
            {
                if (proList[i].IsCheck)
                {
                    rightType = int.Parse(proList[i].Key);
                }
            }

            tTranLog[] li;

            try
            {
                // The request pages by pageIndex1, not by step, and uses the first stored wallet
                // entry. It writes pagecount1 and allcount1 through out parameters.
                li = await Task.Run(() =>
                {
                    return userCtrl.GetUserTranLog(pageSize, true, pageIndex1, true,
                        PCH.readLocalUserWalletData(this)[0], leftType, true, rightType, true,
                        out pagecount1, out _, out allcount1, out _);
                });
            }
            catch (Exception e)
            {
                FoxDialogUtils.closeDialog(mDialog);
                // On failure, a first-page load replaces the list with a single "-99" placeholder
                // row. A load-more instead turns the loading footer back into "load more" (_id 1),
                // so it can be tapped again.
                if (step == 1)//第一次打开
                {
                    tTranLog bean = new tTranLog();
                    foxs.Clear();
                    bean._tokenid = "-99";
                    foxs.Add(bean);
                    _swipeRefreshLayout.Refreshing = false;

                }
                else
                {
                    foxs[foxs.Count - 1]._id = 1;
                    foxs[foxs.Count - 1]._tokenid = "查看更多";
                }
                _myRecyclerAdapter.NotifyDataSetChanged();
                ToastUtils.toastShow(this, "请求数据异常！", e.Message);
                return;
            }
            if (step != 1 && step != pageIndex1) { return; }  //加载更多时又下拉刷新了：这一页不属于刷新后的列表
            // tranLogs keeps only the page just received. Later it decides the footer state and
            // whether pageIndex1 advances.
            tranLogs = new List<tTranLog>(li);
            if (step == 1)//第一次打开
            {
                foxs.Clear();
                foxs.AddRange(tranLogs);
                if (foxs.Count == 0)
                {
                    tTranLog bean = new tTranLog();
                    bean._tokenid = "-99";
                    foxs.Add(bean);
                    _swipeRefreshLayout.Refreshing = false;
                    _myRecyclerAdapter.NotifyDataSetChanged();
                }
                else
                {
                    tTranLog bean = new tTranLog();
                    // Footer for the first page, with pageSize 10: 10 rows give _id 1 (load more),
                    // while 7 rows give _id 4 even though the same "load more" text is set.
                    if (tranLogs.Count >= pageSize)
                    {
                        bean._id = 1;
                    }
                    else
                    {
                        bean._id = 4;
                    }
                    bean._tokenid = "查看更多";
                    foxs.Add(bean);
                    _swipeRefreshLayout.Refreshing = false;
                    _myRecyclerAdapter.NotifyDataSetChanged();
                }
            }
            else
            {
                //不是第一次打开
                tTranLog bean = new tTranLog();
                // An earlier empty result may have left the "-99" placeholder at the front. It is
                // dropped once real rows follow it.
                if (foxs.Count > 1 && foxs[0]._tokenid == "-99")
                {
                    foxs.RemoveAt(0);
                }

                // Removes the current footer (the loading row) so the new rows go before a fresh
                // footer: _id 1 if the page had rows, or _id 3 "no more data" if it was empty.
                foxs.Remove(foxs[foxs.Count - 1]);
                if (tranLogs.Count > 0)
                {
                    bean._id = 1;
                    bean._tokenid = "查看更多";
                }
                else
                {
                    bean._id = 3;
                    bean._tokenid = "没有更多数据";
                }
                foxs.AddRange(tranLogs);
                foxs.Add(bean);

                _myRecyclerAdapter.NotifyDataSetChanged();

            }
            // pageIndex1 grows only on a non-empty page. After an empty page the next load-more
            // asks for the same page again.
            if (tranLogs.Count > 0)
            {
                pageIndex1++;
            }
        }

        /// <summary>
        /// A status 1 record of type 6 (the eat-gem type in getStyle) opens the gem result. Every
        /// other record opens the receipt view. Both keep the loading dialog in mDialog so the
        /// result method can close it.
        /// </summary>
        void OnLookClick(object sender, int position)
        {
            if (PerfectClick.check())
                return;
            if (foxs[position]._sta == 1 && foxs[position]._ttype == 6)
            {
                mDialog = FoxDialogUtils.createLoadingDialog(this, "登录中...");
                lookEatGemResult(position);
            }
            else
            {
                mDialog = FoxDialogUtils.createLoadingDialog(this, "登录中...");
                lookOtherResult(position);
            }
        }

        /// <summary>
        /// Status 1 maps to done and 0 to packing. Every other value, negative ones included, reads
        /// as failed.
        /// </summary>
        private string getStatus(int status)
        {
            string statusValue = "";
            if (status == 1)
            {
                statusValue = "交易完成";
            }
            else if (status == 0)
            {
                statusValue = "打包中";
            }
            else
            {
                statusValue = "失败";
            }
            return statusValue;
        }

        /// <summary>
        /// Builds a signing account from the first stored wallet's private key, with every "0x00"
        /// and then every "0x" removed, bound to the CommonUtils.FoxConfigServer endpoint. It runs
        /// again on each receipt lookup.
        /// </summary>
        private void InitWeb3()
        {
            var PK = PCH.readLocalUserWalletData(this)[0].privateKey.Replace("0x00", "").Replace("0x", "");
            var account = new Nethereum.Web3.Accounts.Account(PK);
            web3 = new Nethereum.Web3.Web3(account, CommonUtils.FoxConfigServer);
        }

        /// <summary>
        /// Shows a dialog with the operation title, its gas fee in ether and its status. It is
        /// built only when the receipt's status is "0x1", which marks a successful transaction in
        /// Ethereum receipts. A null receipt or another status gives a toast instead.
        /// </summary>
        private async void lookOtherResult(int position)
        {
            string showTitle = "[" + getStyle(foxs[position], foxs[position]._ttype) + "] #" + foxs[position]._tokenid + "狐狸";
            string conetnt2 = "交易状态 [" + getStatus(foxs[position]._sta) + "]";
            decimal gasvalue = default;
            InitWeb3();
            string txhash = foxs[position]._txhash ?? "";
            try
            {
                var TransactionReceipt = await Task.Run(() =>
                {
                    return web3.Eth.Transactions.GetTransactionReceipt.SendRequestAsync(txhash);
                });
                if (TransactionReceipt == null)
                {
                    FoxDialogUtils.closeDialog(mDialog);
                    ToastUtils.toastShow(this, "请求失败！", "");
                    return;
                }
                else
                {
                    if (TransactionReceipt.Status.HexValue == "0x1")
                    {
                        // The fee in wei is gas used times the effective gas price. For example,
                        // 21000 gas at 2 gwei gives 42,000,000,000,000 wei, which is 0.000042 ETH.
                        // If the conversion throws, gasvalue stays 0.
                        var feeWei = TransactionReceipt.GasUsed.Value * TransactionReceipt.EffectiveGasPrice.Value;
                        try
                        {
                            gasvalue = Nethereum.Web3.Web3.Convert.FromWei(feeWei, Nethereum.Util.UnitConversion.EthUnit.Ether);
                        }
                        catch (Exception)
                        {
                        }
                        otherDialog = FoxDialogUtils.createOperatingOtherDialog(this, showTitle, "GAS " + gasvalue.ToString() + " eth", conetnt2);
                    }
                    else
                    {
                        ToastUtils.toastShow(this, "交易失败！", "");
                    }
                }
                // The loading dialog is closed on both the success and the non-success receipt
                // paths.
                FoxDialogUtils.closeDialog(mDialog);
            }
            catch (Exception e)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(this, "请求失败！", e.Message);
            }
        }


        /// <summary>
        /// Maps a transaction type to its label. Types 1–11 are named. Type 4 depends on whether
        /// the token id is empty, and any unlisted type falls back to the same "cancel sale" label
        /// as type 9.
        /// </summary>
        private string getStyle(tTranLog bean, int tranType)
        {
            string statusValue = "取消出售";
            if (tranType == 1)
            {
                statusValue = "出售";
            }
            else if (tranType == 2)
            {
                statusValue = "出售生育";
            }
            else if (tranType == 3)
            {
                statusValue = "购买";
            }
            else if (tranType == 4)
            {
                if (bean._tokenid == "" || bean._tokenid == null)
                {
                    statusValue = "内部联姻";
                }
                else
                {
                    statusValue = "购买生育";
                }

            }
            else if (tranType == 5)
            {
                statusValue = "喂养";
            }
            else if (tranType == 6)
            {
                statusValue = "吃宝石";
            }
            else if (tranType == 7)
            {
                statusValue = "出生";
            }

            else if (tranType == 8)
            {
                statusValue = "流浪";
            }
            else if (tranType == 9)
            {
                statusValue = "取消出售";
            }
            else if (tranType == 10)
            {
                statusValue = "取消出售生育";
            }

            else if (tranType == 11)
            {
                statusValue = "报名拍卖";
            }
          
            return statusValue;
        }

        /// <summary>
        /// Runs two blocking calls off the UI thread. UseJuery fills addedscour, oldscour and
        /// textcn for this transaction hash and wallet address, and GetCalls reads the fox's calls.
        /// Both results are then passed to the gem-eat dialog.
        /// </summary>
        private async void lookEatGemResult(int position)
        {
            string[] calls = null;
            try
            {
                await Task.Run(() =>
                {
                    userCtrl.UseJuery(foxs[position]._txhash, PCH.readLocalUserWalletData(this)[0].address,
                        out addedscour, out _, out oldscour, out _, out textcn, out _);
                    calls = foxCtrl.GetCalls(foxs[position]._tokenid);
                });



            }
            catch (Exception e)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(this, "请求数据异常！", e.Message);
                return;
            }

            var oldfox = new tFoxBase();

            oldfox._calls = calls;
            oldfox._tokenid = foxs[position]._tokenid;

            FoxDialogUtils.closeDialog(mDialog);
            string conetnt2 = "";
            // A value of 0 or more opens the result dialog. Codes -1 to -4 show their matching
            // toast, and any other negative value returns with no message. conetnt2 serves only as
            // the flag for this choice.
            if (addedscour > 0)
            {
                conetnt2 = "chenggong";
            }
            else if (addedscour == 0)
            {
                conetnt2 = "shibai";
            }
            else if (addedscour == -1)
            {
                Toast.MakeText(mContext, "属性已达上限!", ToastLength.Short).Show();
            }
            else if (addedscour == -2)
            {
                Toast.MakeText(mContext, "交易未确认!", ToastLength.Short).Show();
            }
            else if (addedscour == -3)
            {
                Toast.MakeText(mContext, "宝石不够!", ToastLength.Short).Show();
            }
            else if (addedscour == -4)
            {
                Toast.MakeText(mContext, "已经吃过啦!", ToastLength.Short).Show();
            }
            if (conetnt2 == "")
            {
                return;
            }
            gemsEatDialog = FoxDialogUtils.createFoxGemEatDialog(mContext, foxs[position], oldscour, addedscour, textcn, oldfox);
        }




        /// <summary>
        /// These option lists back the two filter adapters. Their IsCheck flags are the whole
        /// filter state read by getFoxList.
        /// </summary>
        List<ActSearchTitle> proList = CommonUtils.getOperatingStatusPro();
        List<ActSearchTitle> gensList = CommonUtils.getOperatingPro();

        private Android.Widget.LinearLayout fox_market_top_gens_lay;
        private Android.Widget.LinearLayout fox_market_top_property_lay;
        private Android.Widget.LinearLayout fox_market_searh_btm;
        private Android.Widget.LinearLayout fox_maket_gens_lay;
        private Android.Widget.LinearLayout fox_maket_property_choice_lay;

        private Android.Widget.TextView fox_market_screen_one_text;
        private Android.Widget.TextView fox_market_screen_two_text;
        private Android.Widget.ImageView fox_market_screen_one_img;
        private Android.Widget.ImageView fox_market_screen_two_img;
        private Android.Views.View fox_maket_none_lay;
        /// <summary>
        /// Set true only by controlBtmClassifyShow and false only by btmShowDismiss. It gates
        /// whether dismissing the panel does anything.
        /// </summary>
        private bool screeningVisible = false;
        private bool oneLayVisible = false;
        private bool twoVisible = false;

        FoxMarketMidProAdapter mFoxMarketMidProAdapter;
        Android.Support.V7.Widget.RecyclerView mFoxMarketMidRecyclerView;

        FoxMarketMidProAdapter mFoxMarketGensProAdapter;
        Android.Support.V7.Widget.RecyclerView mFoxMarketGensRecyclerView;


        /// <summary>
        /// pageIndex1 is the next page to request. It starts at 1, goes back to 1 on refresh, and
        /// rises by one per non-empty page. pageSize 10 is also the threshold for the first-page
        /// footer.
        /// </summary>
        private int pageIndex1 = 1;
        private int pagecount1;
        private int pageSize = 10;
        private int allcount1;
        /// <summary>
        /// These are filled by UseJuery through out parameters and read after the await in
        /// lookEatGemResult.
        /// </summary>
        private int oldscour;
        private int addedscour = 0;
        private int textcn;





        /// <summary>
        /// foxs is the adapter's backing list. It holds the records, then one footer row whose _id
        /// holds the footer state, or only a "-99" placeholder when the first page is empty or
        /// fails.
        /// </summary>
        List<tTranLog> foxs = new List<tTranLog>();
        List<tTranLog> tranLogs;
        private Android.Support.V7.Widget.RecyclerView _recyclerView;
        private MyOperatingRecordAdapter _myRecyclerAdapter;
        private Android.Support.V7.Widget.LinearLayoutManager _linearLayoutManager;
        private Android.Support.V4.Widget.SwipeRefreshLayout _swipeRefreshLayout;
        private Android.OS.Handler handle = new Handler();

        UserCtrl userCtrl = new UserCtrl();
        FoxCtrl foxCtrl = new FoxCtrl();
        private Dialog mDialog;
        int leftType = 0;
        /// <summary>
        /// rightType starts at 99 and leftType at 0, matching the keys that getFoxList would read
        /// from the checked options.
        /// </summary>
        int rightType = 99;


        private Nethereum.Web3.Web3 web3;
        private Dialog otherDialog;


        private Dialog gemsEatDialog;//宝石dialog;


        /// <summary>
        /// Any menu item, including the toolbar's up button, closes the activity.
        /// </summary>
        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            Finish();
            return base.OnOptionsItemSelected(item);
        }
    }
}
