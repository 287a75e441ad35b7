/*
 * Shows the travel screen for the fox passed as the "bean" intent extra: a header with its name
 * and image, and a paged list of its travel log entries in a swipe-to-refresh RecyclerView. The
 * list foxs is shared with FoxVagrancyAdapter and ends with a footer entry; the fragment rewrites
 * the footer's _id and _tokenid to track load-more state, while a "-99" token marks the empty
 * placeholder. Tapping the travel bag chains getWalletBalance, a tier dialog, a gas dialog and
 * gasSubmit, which places the travel order and refreshes the list. Requests run in Task.Run and
 * resume to update views and dialogs.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.adapter;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.model;
using SylaDor.actJava.utils;
using SylaDor.WCF.Fox;
using SylaDor.WCF.User;
using Newtonsoft.Json;
using NewFoxCom;
using NewFoxModel;
using Nethereum.Util;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Nethereum.Web3;
using Android.Content;

namespace SylaDor.actJava.mainFrg
{
    /// <summary>
    /// 流浪
    /// </summary>
    public class FoxVagrancyFragment : Android.Support.V4.App.Fragment
    {
        private TextView fox_gens;
        private TextView fox_name;
        private ImageView fox_img;

        private Android.Support.V7.Widget.RecyclerView _recyclerView;
        private FoxVagrancyAdapter _myRecyclerAdapter;
        private Android.Support.V7.Widget.LinearLayoutManager _linearLayoutManager;
        private Android.Support.V4.Widget.SwipeRefreshLayout _swipeRefreshLayout;

        Android.OS.Handler handle = new Android.OS.Handler();
        /// <summary>
        /// Next page to request; refresh resets it to 1, it advances only after a non-empty page,
        /// and getFoxList's query reads it directly.
        /// </summary>
        private int pageIndex = 1;
        private int pageSize = 10;
        /// <summary>
        /// pageCount and allCount are filled by GetTravelList's out parameters.
        /// </summary>
        private int pageCount = 1;
        private int allCount = 0;
        /// <summary>
        /// Backing list passed to the adapter by reference, so each change to it here is followed
        /// by NotifyDataSetChanged.
        /// </summary>
        private List<tTrvalLog> foxs = new List<tTrvalLog>();
        private RelativeLayout ffv_prepare_travelling_bag;
        private int isFirst = 0;

        FoxCtrl foxCtrl = new FoxCtrl();
        UserCtrl userCtrl = new UserCtrl();

        /// <summary>
        /// 当前狐狸
        /// </summary>
        tFoxBase foxBase = null;

        Android.App.Dialog mDialogChoiceBag;
        Android.App.Dialog mDialogDealOrder;
        Android.App.Dialog mDialogBuy;

        Android.App.Dialog mDialog;

        /// <summary>
        /// 获取自己钱包余额
        /// </summary>
        decimal walletBalanceNum = 0;

        public static FoxVagrancyFragment newInstance()
        {
            return new FoxVagrancyFragment();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_fox_vagrancy, container, false);
            initView(view);
            return view;
        }

        /// <summary>
        /// 初始化view
        /// </summary>
        private void initView(View view)
        {
            fox_img = view.FindViewById<ImageView>(Resource.Id.fox_img);
            fox_gens = view.FindViewById<TextView>(Resource.Id.fox_gens);
            fox_name = view.FindViewById<TextView>(Resource.Id.fox_name);
            ffv_prepare_travelling_bag = view.FindViewById<RelativeLayout>(Resource.Id.ffv_prepare_travelling_bag);
            _swipeRefreshLayout = view.FindViewById<Android.Support.V4.Widget.SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);
            _recyclerView = view.FindViewById<Android.Support.V7.Widget.RecyclerView>(Resource.Id.recyclerView);

            // Create a vertical LinearLayoutManager for our RecyclerView (as opposed to horizontal or grid)
            _linearLayoutManager = new Android.Support.V7.Widget.LinearLayoutManager(this.Activity);
            _recyclerView.SetLayoutManager(_linearLayoutManager);

            // foxs is handed to the adapter before any data loads; the first refresh fills it in
            // place.
            _myRecyclerAdapter = new FoxVagrancyAdapter(foxs, this.Activity);
            _myRecyclerAdapter.HasStableIds = true;
            _recyclerView.SetAdapter(_myRecyclerAdapter);

            // The adapter's footClick event drives paging through OnLookLoadMoreClick.
            _myRecyclerAdapter.footClick += OnLookLoadMoreClick;

            // SetUp Refresh event
            _swipeRefreshLayout.Refresh += (a, b) =>
            {
                _swipeRefreshLayout_Refresh();
            };
            // Posting defers the first load until the view's queue runs it. Refreshing is set by
            // hand to show the spinner, because the Refresh event fires only on a user pull.
            _swipeRefreshLayout.Post(() =>
            {
                _swipeRefreshLayout.Refreshing = true;
                _swipeRefreshLayout_Refresh();
            });

            // Each tap shows a loading dialog that getWalletBalance closes.
            ffv_prepare_travelling_bag.Click += (a, b) =>
              {
                  mDialog = FoxDialogUtils.createLoadingDialog(Activity, "请求中...");
                  getWalletBalance();
              };

            initDataTop();
        }

        /// <summary>
        /// 获取自己钱包余额
        /// </summary>
        private async void getWalletBalance()
        {
            try
            {
                // GetUserBalance writes the walletBalanceNum field through its out parameter from
                // the pool thread, and the field is read only after the await. Both wallet
                // arguments come from the first stored user wallet.
                await Task.Run(() =>
                {
                    bool balanceSpecified;
                    userCtrl.GetUserBalance(PCH.readLocalUserWalletData(Activity)[0].address, PCH.readLocalUserWalletData(Activity)[0], out walletBalanceNum, out balanceSpecified);
                });
            }
            catch (Exception ex)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(Activity, "请求数据异常！", ex.Message);
                return;
            }
            FoxDialogUtils.closeDialog(mDialog);
            // A zero balance stops the flow with a toast showing the balance to five decimals; any
            // positive balance opens the tier dialog with that balance.
            if (walletBalanceNum > 0)
            {
                mDialogChoiceBag = FoxDialogUtils.createVagrancyDialog(Activity, OnChoiceBgStepOneClick, walletBalanceNum);
            }
            else
            {
                Toast.MakeText(this.Activity, "余额不足，当前余额为" + (walletBalanceNum.ToString("0.00000")) + "ETH!", ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// 选择自驾游档位
        /// </summary>
        /// <param name="value"></param>
        private void OnChoiceBgStepOneClick(int value)
        {
            FoxDialogUtils.closeDialog(mDialogChoiceBag);
            // The buy dialog needs the image base at _calls[1] and the token id, so each
            // precondition is checked before indexing.
            if (foxBase != null && foxBase._calls != null && foxBase._calls.Length > 1 && foxBase._tokenid != null)
            {
                mDialogBuy = FoxDialogUtils.createVagrancyBuyDialog(Activity, OnChoiceBgStepTwoClick,
                    foxBase._calls[1] + CommonUtils.IMG_SEVEN_NIU_SUFFIX2, value, foxBase._generation + "代 #" + ToolsKit.foxToString(foxBase._tokenid, ""));
            }
            else
            {
                Toast.MakeText(this.Activity, "数据异常!", ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// 选择gas费
        /// </summary>
        /// <param name="value"></param>
        private void OnChoiceBgStepTwoClick(int value,string gas_limit,string gas)
        {
            // Invalid gas input returns with the buy dialog still open.
            if (!ToolsKit.juageGasInput(Activity, gas_limit, gas))
            {
                return;
            }

            FoxDialogUtils.closeDialog(mDialogBuy);
            mDialog = FoxDialogUtils.createLoadingDialog(Activity, "请求中...");

            string valueChoice = "";

            // Maps tier 1, 2 and 3 to ether amounts of 0.001, 0.005 and 0.05. Any other value
            // leaves valueChoice empty; decimal.Parse in gasSubmit then throws inside the task,
            // and its catch handles it.
            switch (value)
            {
                case 1:
                    valueChoice = "0.001";
                    break;
                case 2:
                    valueChoice = "0.005";
                    break;
                case 3:
                    valueChoice = "0.05";
                    break;

                default:
                    break;
            }

            gasSubmit(valueChoice, gas_limit, gas);
        }

        /// <summary>
        /// 自驾游下单
        /// </summary>
        private async void gasSubmit(string valueChoice, string gas_limit, string gas)
        {
            string orderNUm;
            try
            {
                orderNUm = await Task.Run(() =>
                {
                    // ToWei converts ether to wei; for example, tier 1's 0.001 ether becomes
                    // 1000000000000000 wei. This is passed as a string with the gas values and the
                    // first user wallet.
                    return userCtrl.SetTrvelTran(this.foxBase._tokenid, Web3.Convert.ToWei(decimal.Parse(valueChoice)) + "", gas_limit, gas, PCH.readLocalUserWalletData(Activity)[0]);
                });
            }
            catch (Exception ex)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(Activity, "请求数据异常！", ex.Message);
                return;
            }
            FoxDialogUtils.closeDialog(mDialog);
            // This exact reply is shown as the fox already travelling, and is checked before the
            // generic juageReturn test.
            if ("still readying" == orderNUm)
            {
                Toast.MakeText(this.Activity, "该狐狸正在流浪中!", ToastLength.Short).Show();
                return;
            }

            if (!ToolsKit.juageReturn(Activity, orderNUm))
            {
                return;
            }
            mDialogDealOrder = FoxDialogUtils.createDealOrderDialog(Activity, orderNUm);
            // After the order dialog opens, the list reloads from page 1.
            _swipeRefreshLayout_Refresh();
        }

        /// <summary>
        /// Fills only the header; the refresh path loads the list separately and re-reads the same
        /// extra.
        /// </summary>
        public void initDataTop()
        {
            Intent intent = this.Activity.Intent;
            if (intent.HasExtra("bean"))
            {
                String foxBeanStr = intent.GetStringExtra("bean");
                foxBase = JsonConvert.DeserializeObject<tFoxBase>(foxBeanStr);
                fox_gens.Text = foxBase._generation + "代 #" + ToolsKit.foxToString(this.foxBase._tokenid, "");
                if (foxBase._calls != null)
                {
                    if (foxBase._calls.Length > 0)
                    {
                        fox_name.Text = ToolsKit.foxToString(foxBase._calls[0], "");
                    }
                    else
                    {
                        fox_name.Text = "";
                    }

                    if (foxBase._calls.Length > 1)
                    {
                        GliderImageLoaderUtil.loadImg(Activity, foxBase._calls[1] + CommonUtils.IMG_SEVEN_NIU_SUFFIX2, fox_img);
                    }
                }

                // The network check only warns; nothing after it depends on the result.
                if (!ToolsKit.isNetWorkConnected(Activity))
                {
                    Toast.MakeText(this.Activity, "请检查网络是否连接!", ToastLength.Short).Show();
                    return;
                }
            }
        }


        /// <summary>
        /// Resets paging and asks for page 1; a step of 1 tells getFoxList to replace the list
        /// rather than append to it.
        /// </summary>
        void _swipeRefreshLayout_Refresh()
        {
            pageIndex = 1;
            getData(1);            
        }

        private void OnLookLoadMoreClick(object sender, int position)
        {
            if (PerfectClick.check())
            {
                return;
            }
            // Marks the footer as loading (_id 2) before the request, so the offline path in
            // getData can recognise and restore it.
            foxs[foxs.Count - 1]._id = 2;
            foxs[foxs.Count - 1]._tokenid = "正在加载中...";
            _myRecyclerAdapter.NotifyDataSetChanged();

            // Requests the current pageIndex; getFoxList compares step with pageIndex to detect
            // whether a refresh overtook this request.
            getData(pageIndex);

        }

        private void getData(int step)
        {
            // When offline, the spinner stops, and a footer that was switched to loading is put
            // back to the load-more state (_id 1).
            if (!ToolsKit.isNetWorkConnected(Activity))
            {
                _swipeRefreshLayout.Refreshing = false;
                if (foxs.Count > 0 && foxs[foxs.Count - 1]._id == 2)
                {
                    foxs[foxs.Count - 1]._id = 1;
                    foxs[foxs.Count - 1]._tokenid = "查看更多";
                    _myRecyclerAdapter.NotifyDataSetChanged();
                }
                Toast.MakeText(this.Activity, "请检查网络是否连接!", ToastLength.Short).Show();
                return;
            }
            Intent intent = this.Activity.Intent;
            if (intent.HasExtra("bean"))
            {
                String foxBeanStr = intent.GetStringExtra("bean");
                // foxBase is re-read from the intent on every load, and its token id is parsed to
                // Int64 for the query.
                foxBase = JsonConvert.DeserializeObject<tFoxBase>(foxBeanStr);
                getFoxList(step, Int64.Parse(foxBase._tokenid));
            }
            else
            {
                pageIndex--;
                _swipeRefreshLayout.Refreshing = false;
                Toast.MakeText(this.Activity, "数据异常!", ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// 获取自驾游列表
        /// </summary>
        private async void getFoxList(int step, Int64 tokenId)
        {
            bool pagecountSpecified, allcountSpecified;
            tTrvalLog[] li;
            try
            {
                li = await Task.Run(() =>
                {
                    // The query passes this.pageIndex as read when the task runs, not step; each
                    // value is followed by true as its specified flag.
                    return this.foxCtrl.GetTravelList(this.pageSize, true, this.pageIndex, true, tokenId, true,
                out pageCount, out pagecountSpecified, out allCount, out allcountSpecified);
                });
            }
            catch (Exception ex)
            {
                // A failed refresh replaces the list with the single "-99" placeholder. A failed
                // load more restores the footer to load-more (_id 1) so it can be tapped again.
                if (step == 1)
                {
                    foxs.Clear();
                    tTrvalLog first = new tTrvalLog();
                    first._tokenid = "-99";
                    foxs.Add(first);
                    _swipeRefreshLayout.Refreshing = false;
                }
                else
                {
                    foxs[foxs.Count - 1]._id = 1;
                    foxs[foxs.Count - 1]._tokenid = "查看更多";
                }
                _myRecyclerAdapter.NotifyDataSetChanged();
                ToastUtils.toastShow(Activity, "请求数据异常！", ex.Message);
                return;
            }
            if (step != 1 && step != pageIndex) { return; }  //加载更多时又下拉刷新了：这一页不属于刷新后的列表

            List<tTrvalLog> list = new List<tTrvalLog>(li);

            // On refresh, the page replaces the list. An empty result gives the "-99" placeholder.
            // Otherwise a footer is appended with _id 1 when the page is full (at least pageSize
            // entries) or 4 when it is short; for example, 10 of 10 gives 1 and 7 gives 4.
            if (step == 1)
            {
                foxs.Clear();
                foxs.AddRange(list);
                if (foxs.Count == 0)
                {
                    tTrvalLog first = new tTrvalLog();
                    first._tokenid = "-99";
                    foxs.Add(first);
                    _swipeRefreshLayout.Refreshing = false;
                    _myRecyclerAdapter.NotifyDataSetChanged();
                }
                else
                {
                    tTrvalLog nowbase = new tTrvalLog();
                    if (list.Count >= pageSize)
                    {
                        nowbase._id = 1;
                    }
                    else
                    {
                        nowbase._id = 4;
                    }
                    nowbase._tokenid = "查看更多";
                    foxs.Add(nowbase);
                    _swipeRefreshLayout.Refreshing = false;
                    _myRecyclerAdapter.NotifyDataSetChanged();
                }
            }
            else
            {
                tTrvalLog nowbase = new tTrvalLog();
                // On load more, a leading placeholder is dropped when other entries exist, the old
                // footer is removed, and the page is appended. A new footer follows with _id 1 if
                // the page had entries, or 3 with its no-more text if it was empty.
                if (foxs.Count > 1 && foxs[0]._tokenid == "-99")
                {
                    foxs.RemoveAt(0);
                }
                foxs.Remove(foxs[foxs.Count - 1]);
                if (list.Count > 0)
                {
                    nowbase._id = 1;
                    nowbase._tokenid = "查看更多";
                }
                else
                {
                    nowbase._id = 3;
                    nowbase._tokenid = "没有更多数据";
                }
                foxs.AddRange(list);
                foxs.Add(nowbase);
                _myRecyclerAdapter.NotifyDataSetChanged();
            }

            // pageIndex advances only on a non-empty page. With pageSize 10: refresh returns 10,
            // foxs holds 11 including the footer, and pageIndex is 2. Load more returns 3, foxs
            // holds 14, and pageIndex is 3. A further empty page sets the footer _id to 3, and
            // pageIndex stays 3.
            if (list.Count > 0)
            {
                pageIndex++;
            }
        }
    }
}
