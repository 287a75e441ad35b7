/*
 * Shows a feed log list for one fox and lets the user send a feed transaction for it. The fox
 * comes from the hosting activity's "bean" intent extra as JSON; it fills the header and supplies
 * the token id used for paging. The list is paged through FoxCtrl.GetFeedList. A refresh restarts
 * at page 1, and the adapter's footer click asks for the next page. Both paths end the list with a
 * marker row whose _id and _tokenid give the footer's state. Feeding runs as a chain: check the
 * price input, fetch the wallet balance, open the gas dialog, then send through
 * UserCtrl.SetFeedTran and refresh the list.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using System.Collections.Generic;
using Android.Support.V7.Widget;
using SylaDor.actJava.adapter;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget.Helper;
using System;
using SylaDor.actJava.foxbase;
using SylaDor.WCF.Fox;
using SylaDor.actJava.utils;
using Newtonsoft.Json;
using SylaDor.WCF.User;
using Nethereum.Web3;
using Nethereum.Util;

namespace SylaDor.actJava.mainFrg
{
    public class FoxFeedFragment : Android.Support.V4.App.Fragment
    {
        TextView fox_gens;
        TextView fox_name;
        ImageView fox_img;
        EditText ffpf_feed_price;
        /// <summary>
        /// Fox parsed from the intent extra; set by initDataTop and again by each getData call, and
        /// its _tokenid is the token the feed transaction targets.
        /// </summary>
        tFoxBase foxBase;

        /// <summary>
        /// Next page to request; reset to 1 on refresh and advanced by getFoxList only after a page
        /// returns rows.
        /// </summary>
        int pageIndex = 1;             //批索引 
        int pageSize = 10;              //页尺寸 
        RecyclerView _recyclerView;
        FoxFeedAdapter _myRecyclerAdapter;
        LinearLayoutManager _linearLayoutManager;
        SwipeRefreshLayout _swipeRefreshLayout;
        /// <summary>
        /// Rows passed to the adapter at construction; every change here is followed by
        /// NotifyDataSetChanged, and after a load the last row is a footer marker or the list holds
        /// only a "-99" placeholder.
        /// </summary>
        List<tFeedLog> foxs = new List<tFeedLog>();
        FoxCtrl foxCtrl = new FoxCtrl();
        UserCtrl userCtrl = new UserCtrl();
        int pageCount;              //总页数
        int allCount;               //总条数
        int isFirst;                //是否是首页
        Handler handle = new Handler();
        Dialog mDialogFeed;
        LinearLayout mFeedFeed;
        Dialog mDialog;
        Dialog mDialogDealOrder;
        /// <summary>
        /// Filled by GetUserBalance through an out parameter inside the background task, then read
        /// on the calling context once the await finishes.
        /// </summary>
        decimal walletBalanceNum;

        public static FoxFeedFragment newInstance()
        {
            return new FoxFeedFragment();
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fox_feed_act, container, false);
            initView(view);
            return view;
        }

        private void initView(View view)
        {
            fox_img = view.FindViewById<ImageView>(Resource.Id.fox_img);
            fox_gens = view.FindViewById<TextView>(Resource.Id.fox_gens);
            fox_name = view.FindViewById<TextView>(Resource.Id.fox_name);
            mFeedFeed = view.FindViewById<LinearLayout>(Resource.Id.ffpf_feed_linear);
            ffpf_feed_price = view.FindViewById<EditText>(Resource.Id.ffpf_feed_price);
            _swipeRefreshLayout = view.FindViewById<SwipeRefreshLayout>(Resource.Id.srl_view);
            _recyclerView = (RecyclerView)view.FindViewById(Resource.Id.recyclerViewff);
            _linearLayoutManager = new LinearLayoutManager(Activity);

            _recyclerView.SetLayoutManager(_linearLayoutManager);
            _myRecyclerAdapter = new FoxFeedAdapter(foxs, Activity);
            _myRecyclerAdapter.HasStableIds = true;
            _recyclerView.SetAdapter(_myRecyclerAdapter);
            // Footer clicks drive paging; see OnLookLoadMoreClick.
            _myRecyclerAdapter.footClick += OnLookLoadMoreClick;
            _swipeRefreshLayout.Refresh += (a, b) =>
            {
                _swipeRefreshLayout_Refresh();
            };

            // Queued on the view's message queue so the spinner shows and the first page is
            // requested right after the view opens.
            _swipeRefreshLayout.Post(() =>
            {
                _swipeRefreshLayout.Refreshing = true;
                _swipeRefreshLayout_Refresh();
            });

            mFeedFeed.Click += (a, b) =>
            {
                // The price input is checked first; if it fails, no loading dialog is opened and
                // nothing else runs.
                if (!ToolsKit.juageFeedInput(Activity, ffpf_feed_price.Text))
                {
                    return;
                }
                mDialog = FoxDialogUtils.createLoadingDialog(Activity, "请求中...");
                // The loading dialog opened here is closed inside getWalletBalance on both success
                // and failure.
                getWalletBalance();
            };

            initDataTop();//加载头布局数据
        }
        void _swipeRefreshLayout_Refresh()
        {
            // A refresh always starts from page 1; step 1 tells getFoxList to replace the list
            // instead of appending to it.
            pageIndex = 1;
            getData(1);
        }

        private void OnLookLoadMoreClick(object sender, int position)
        {
            // A true result from PerfectClick.check drops this click, guarding against repeated
            // taps.
            if (PerfectClick.check()) return;
            // The last row is the footer marker; setting its _id to 2 with a loading label shows
            // progress until getFoxList, or the offline path in getData, resets it.
            foxs[foxs.Count - 1]._id = 2;
            foxs[foxs.Count - 1]._tokenid = "正在加载中...";
            _myRecyclerAdapter.NotifyDataSetChanged();
            // pageIndex is passed as the step, so getFoxList can later tell whether a refresh has
            // replaced the list in the meantime.
            getData(pageIndex);
        }

        private async void getWalletBalance()
        {
            try
            {
                // The balance call runs off the UI thread; the dialogs and toasts after the await
                // run back on the caller's context.
                await System.Threading.Tasks.Task.Run(() =>
                {
                    Boolean balanceSpecified;
                    // Uses the first locally stored wallet for both the address and the wallet
                    // argument; balanceSpecified is not read.
                    userCtrl.GetUserBalance(PCH.readLocalUserWalletData(Activity)[0].address, PCH.readLocalUserWalletData(Activity)[0], out walletBalanceNum, out balanceSpecified);
                });
            }
            catch (Exception e)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(Activity, "请求数据异常！", e.Message);
                return;
            }
            FoxDialogUtils.closeDialog(mDialog);
            // Only a positive balance opens the gas dialog, whose confirm action calls
            // OnFeedGasClick; a balance of zero or less is shown with five decimals, e.g. 0 as
            // 0.00000.
            if (walletBalanceNum > 0)
            {
                mDialogFeed = FoxDialogUtils.createFeedDialog(Activity, OnFeedGasClick);
            }
            else {
                Toast.MakeText(Activity, "余额不足，当前余额为" + walletBalanceNum.ToString("0.00000") + "ETH!", ToastLength.Short).Show();
            }
        }

        //获取交易的ID
        private void OnFeedGasClick(string gas_limit, string gas)
        {
            // Invalid gas values keep the gas dialog open, since it is only closed after this
            // check passes.
            if (!ToolsKit.juageGasInput(Activity, gas_limit, gas))
            {
                return;
            }
            FoxDialogUtils.closeDialog(mDialogFeed);
            mDialog = FoxDialogUtils.createLoadingDialog(Activity, "请求中...");
            getFeedResult(gas_limit, gas);
        }

        private async void getFeedResult(string gas_limit, string gas)
        {
            string orderNUm;
            try
            {
                orderNUm = await System.Threading.Tasks.Task.Run(() =>
                {
                    // The price text is parsed as ether and sent as a wei string, e.g. 0.5 becomes
                    // 500000000000000000; a parse failure throws inside the task and is handled by
                    // the catch below.
                    return userCtrl.SetFeedTran(foxBase._tokenid, Web3.Convert.ToWei(Decimal.Parse(ffpf_feed_price.Text), UnitConversion.EthUnit.Ether) + "", gas_limit, gas, PCH.readLocalUserWalletData(Activity)[0]);
                });
            }
            catch (Exception e)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(Activity, "请求数据异常！", e.Message);
                return;
            }
            FoxDialogUtils.closeDialog(mDialog);
            // juageReturn decides whether the returned order number counts as success; on failure
            // no order dialog is shown and the list is not refreshed.
            if (!ToolsKit.juageReturn(Activity, orderNUm))
            {
                return;
            }
            // After a successful send the order dialog is shown and the list reloads from page 1.
            mDialogDealOrder = FoxDialogUtils.createDealOrderDialog(Activity, orderNUm);
            _swipeRefreshLayout_Refresh();
        }

        public void initDataTop()
        {
            if (Activity.Intent.HasExtra("bean"))
            {
                string bean = Activity.Intent.GetStringExtra("bean");
                foxBase = JsonConvert.DeserializeObject<tFoxBase>(bean);
                // Header line is the generation, the generation label, then "#" and foxToString of
                // the token id.
                fox_gens.Text = foxBase._generation + "代 #" + ToolsKit.foxToString(foxBase._tokenid); ;
                // _calls holds the name at index 0 and an image URL at index 1; a null array
                // leaves both views untouched, and an empty one clears the name.
                if (foxBase._calls != null)
                {
                    if (foxBase._calls.Length != 0)
                    {
                        fox_name.Text = ToolsKit.foxToString(foxBase._calls[0]);
                    }
                    else
                    {
                        fox_name.Text = "";
                    }
                    if (foxBase._calls.Length > 1)
                    {
                        // The image loads only when a second entry exists, with
                        // CommonUtils.IMG_SEVEN_NIU_SUFFIX2 appended to the URL.
                        GliderImageLoaderUtil.loadImg(Activity, foxBase._calls[1]+CommonUtils.IMG_SEVEN_NIU_SUFFIX2, fox_img);
                    }
                }
                // This check runs after the header is filled from local data, so it only warns;
                // the list load does its own check in getData.
                if (!ToolsKit.isNetWorkConnected(Activity))
                {
                    Toast.MakeText(Activity, "请检查网络是否连接!", ToastLength.Short).Show();
                    return;
                }
            }
        }

        /// <summary>
        /// step is 1 for a refresh or the page being loaded for load-more, and is passed unchanged
        /// to getFoxList.
        /// </summary>
        private void getData(int step)
        {
            if (!ToolsKit.isNetWorkConnected(Activity))
            {
                _swipeRefreshLayout.Refreshing = false;
                // Going offline while a load-more is showing (_id 2) turns the footer back into
                // the load-more row so it can be tapped again.
                if (foxs.Count > 0 && foxs[foxs.Count - 1]._id == 2)
                {
                    foxs[foxs.Count - 1]._id = 1;
                    foxs[foxs.Count - 1]._tokenid = "查看更多";
                    _myRecyclerAdapter.NotifyDataSetChanged();
                }
                Toast.MakeText(Activity, "请检查网络是否连接!", ToastLength.Short).Show();
                return;
            }
            if (Activity.Intent.HasExtra("bean"))
            {
                String bean = Activity.Intent.GetStringExtra("bean");
                // foxBase is re-read from the intent on every load; its _tokenid must be text that
                // long.Parse accepts.
                foxBase = JsonConvert.DeserializeObject<tFoxBase>(bean);
                getFoxList(step, long.Parse(foxBase._tokenid));
            }
            else
            {
                // Without the extra no request is made; the spinner stops and an error toast is
                // shown.
                pageIndex--;
                _swipeRefreshLayout.Refreshing = false;
                Toast.MakeText(Activity, "数据异常!", ToastLength.Short).Show();
            }
        }


        private async void getFoxList(int step, long tokenId)
        {
            tFeedLog[] li;
            try
            {
                li = await System.Threading.Tasks.Task.Run(() =>
                {
                    // Reads the pageIndex field when the task runs rather than step; pageCount and
                    // allCount are filled through out parameters, and two other outputs are
                    // discarded.
                    return foxCtrl.GetFeedList(pageSize, true, pageIndex, true, tokenId, true, out pageCount, out _, out allCount, out _);
                });
            }
            catch (Exception e)
            {
                // A failed refresh leaves only a "-99" placeholder row; a failed load-more keeps
                // the loaded rows and restores the footer to its load-more state.
                if (step == 1)
                {
                    foxs.Clear();
                    tFeedLog ap = new tFeedLog();
                    ap._tokenid = "-99";
                    foxs.Add(ap);
                    _swipeRefreshLayout.Refreshing = false;
                }
                else
                {
                    foxs[foxs.Count - 1]._id = 1;
                    foxs[foxs.Count - 1]._tokenid = "查看更多";
                }
                _myRecyclerAdapter.NotifyDataSetChanged();
                ToastUtils.toastShow(Activity, "请求数据异常！", e.Message);
                return;
            }
            // e.g. a load-more for page 3 that returns after a refresh has set pageIndex back to 1
            // or 2 is discarded.
            if (step != 1 && step != pageIndex) { return; }  //加载更多时又下拉刷新了：这一页不属于刷新后的列表
            List<tFeedLog> feedLogs = new List<tFeedLog>(li);

            if (step == 1)
            {
                foxs.Clear();
                foxs.AddRange(feedLogs);
                // An empty first page shows only the "-99" placeholder, with no footer.
                if (foxs.Count == 0)
                {
                    tFeedLog ap = new tFeedLog();
                    ap._tokenid = "-99";
                    foxs.Add(ap);
                    _swipeRefreshLayout.Refreshing = false;
                    _myRecyclerAdapter.NotifyDataSetChanged();
                }
                else
                {
                    tFeedLog ap = new tFeedLog();
                    // A full page (10 rows with pageSize 10) gets footer _id 1, and a short page
                    // such as 7 rows gets _id 4; both carry the load-more label.
                    if (feedLogs.Count >= pageSize)
                    {
                        ap._id = 1;
                    }
                    else
                    {
                        ap._id = 4;
                    }
                    ap._tokenid = "查看更多";
                    foxs.Add(ap);
                    _swipeRefreshLayout.Refreshing = false;
                    _myRecyclerAdapter.NotifyDataSetChanged();
                }

            }
            else
            {
                tFeedLog ap = new tFeedLog();
                // A leading "-99" placeholder is removed when it is not the only row.
                if (foxs.Count > 1 && foxs[0]._tokenid == "-99")
                {
                    foxs.RemoveAt(0);
                }
                // The old footer is removed before the new rows are appended, so exactly one
                // footer ends the list.
                foxs.Remove(foxs[foxs.Count - 1]);
                // An empty page ends paging with footer _id 3 and the no-more-data label.
                if (feedLogs.Count > 0)
                {
                    ap._id = 1;
                    ap._tokenid = "查看更多";
                }
                else
                {
                    ap._id = 3;
                    ap._tokenid = "没有更多数据";
                }
                foxs.AddRange(feedLogs);
                foxs.Add(ap);
                _myRecyclerAdapter.NotifyDataSetChanged();
            }
            // pageIndex advances only when rows arrived, so an empty page is requested again next
            // time; e.g. after page 2 returns 10 rows, the next load asks for page 3.
            if (feedLogs.Count > 0)
            {
                pageIndex++;
            }
        }
    }
}
