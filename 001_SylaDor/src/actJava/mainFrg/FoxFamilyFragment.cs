/*
 * Shows the foxes of the stored wallet in a paged, pull-to-refresh list and lets the user narrow
 * that list with four single-choice filter grids. It also runs a fox-by-fox sync against the
 * server. initView wires every view and handler and posts the first refresh. Each refresh or
 * filter change then flows through _swipeRefreshLayout_Refresh, getData and getFoxList: these read
 * the checked filter items, fetch one page on a worker thread and rebuild the shared foxs list in
 * place, ending it with a footer item. A toolbar menu tap fetches the fox count in foxSyncGetCount
 * and opens the sync view, whose button drives syncIng through every fox index before the list
 * reloads. One bottom panel holds the filter grids and the sync view; controlBtmClassifyShow picks
 * which one shows, btmShowDismiss hides the panel, and screeningVisible records whether it is
 * open.
 */
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.actFamily;
using SylaDor.actJava.adapter;
using SylaDor.actJava.entity;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.utils;
using SylaDor.WCF.Fox;
using SylaDor.WCF.User;
using AccountModel = SylaDor.WCF.Fox.AccountModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;

// ReSharper disable All

namespace SylaDor.actJava.mainFrg
{
    public class FoxFamilyFragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Service client for the fox list; getData creates a fresh one before each fetch.
        /// </summary>
        private FoxCtrl foxCtrl;

        private RecyclerView _recyclerView;

        private FoxFamilyAdapter _myRecyclerAdapter;
        private LinearLayoutManager _linearLayoutManager;
        private SwipeRefreshLayout _swipeRefreshLayout;
        /// <summary>
        /// Backing list shared with FoxFamilyAdapter: the same instance is handed to the adapter,
        /// so it is only cleared and refilled in place, never reassigned, and each change is
        /// followed by NotifyDataSetChanged. Its last item is normally a footer or placeholder
        /// entry rather than a real fox.
        /// </summary>
        private List<tFoxBase> foxs = new List<tFoxBase>();

        /// <summary>
        /// Bundle keys written by newInstance and read back in OnCreateView.
        /// </summary>
        private static string FLASH_CARD_QUESTION = "card_question";
        private static string FLASH_CARD_ANSWER = "card_answer";
        /// <summary>
        /// Page size sent to GetMyFox; getFoxList also compares the first page's row count against
        /// it to decide which footer state to show.
        /// </summary>
        private int pagesize = 10;
        /// <summary>
        /// One-based number of the next page to request: a refresh sets it to 1 and each non-empty
        /// page raises it by one, so an empty page leaves it unchanged.
        /// </summary>
        private int pageindex = 1;
        /// <summary>
        /// Filter values sent with every list request. getFoxList overwrites each one from the
        /// checked item of its grid and keeps the previous value when no item is checked.
        /// </summary>
        private int isGestating = -1;
        private int isready = -1;
        private string sta = "";
        private string genes = "-1";
        private TextView fds_birth;
        private TextView fds_fox_sync_num;
        private TextView fds_sync_status;
        private Android.App.Dialog mSyncDialog;
        private Button buttonCancel;
        private ProgressBar fds_progress;
        private LinearLayout fox_market_searh_btm;
        private View fox_maket_none_lay;

        private LinearLayout fox_maket_asycn;
        private LinearLayout fox_market_top_gens_lay;
        private LinearLayout fox_market_top_property_lay;
        private LinearLayout fox_market_top_search_lay;
        private LinearLayout fox_market_top_sort_lay;
        private LinearLayout fox_maket_gens_lay;
        private LinearLayout fox_maket_search_lay;
        private LinearLayout fox_maket_property_choice_lay;
        private LinearLayout fox_maket_sort_choice_lay;


        private TextView fox_market_screen_one_text;
        private TextView fox_market_screen_two_text;
        private TextView fox_market_screen_three_text;
        private TextView fox_market_screen_sort_text;
        private ImageView fox_market_screen_one_img;
        private ImageView fox_market_screen_two_img;
        private ImageView fox_market_screen_three_img;
        private ImageView fox_market_screen_sort_img;
        /// <summary>
        /// True while the bottom panel is open; controlBtmClassifyShow sets it, and btmShowDismiss
        /// acts only when it is set.
        /// </summary>
        private bool screeningVisible;
        private bool oneLayVisible;
        private bool twoVisible;
        private bool threeVisible;
        private bool sortVisible;

        //Adpater
        private FoxMarketMidProAdapter mFoxMarketGensProAdapter;
        private RecyclerView mFoxMarketGensRecyclerView;
        //Adpater
        private FoxMarketMidProAdapter mFoxMarketMidProAdapter;
        private RecyclerView mFoxMarketMidRecyclerView;
        //Adpater
        private FoxMarketMidProAdapter mFoxMarketSortProAdapter;
        private RecyclerView mFoxMarketSortRecyclerView;
        //Adpater
        private FoxMarketMidProAdapter mFoxMarketKongProAdapter;
        private RecyclerView mFoxMarketKongRecyclerView;

        private Handler handle = new Handler();
        /// <summary>
        /// Set once syncIng starts working through foxes and not cleared in this class; the toolbar
        /// handler uses it to choose between reopening the sync view and fetching a fresh count.
        /// </summary>
        private bool hasSyncComplete = false;
        /// <summary>
        /// Option lists for the four filter grids. The adapters are given these same instances, so
        /// the click handlers flip IsCheck on them in place and getFoxList reads the checked item
        /// back.
        /// </summary>
        private List<ActSearchTitle> gensList = CommonUtils.getFoxGens();
        private List<ActSearchTitle> proList = CommonUtils.getGestating();
        private List<ActSearchTitle> sortList = CommonUtils.getReady();
        private List<ActSearchTitle> kongList = CommonUtils.getSta();
        private UserCtrl userCtrl = new UserCtrl();
        /// <summary>
        /// Set together with hasSyncComplete when a non-empty sync begins.
        /// </summary>
        private bool hasClick = false;
        private Android.App.Dialog dialog;
        /// <summary>
        /// Fox total returned by GetFoxCount, kept as a string; syncIng parses it, so it has to
        /// hold a decimal integer by the time the sync button is tapped.
        /// </summary>
        private string counts;
        /// <summary>
        /// Equals 1 while no count has been fetched for the current sync round. foxSyncGetCount
        /// raises it, and a completed sync puts it back to 1, which makes the next menu tap fetch a
        /// new count.
        /// </summary>
        private int isSyncNum = 1;
        /// <summary>
        /// Zero-based index of the last fox synced, so after all 5 of 5 foxes it holds 4.
        /// </summary>
        private int syncNum = 0;
        private Android.App.Dialog mDialog;
        /// <summary>
        /// Rows of the most recent page returned by GetMyFox.
        /// </summary>
        List<tFoxBase> tFoxBases;

        /// <summary>
        /// 实例化fragment,并将数据封装至bundle
        /// </summary>
        public static FoxFamilyFragment newInstance(string question, string answer)
        {
            // The values travel in the Arguments bundle, so they survive the framework recreating
            // the fragment.
            FoxFamilyFragment fragment = new FoxFamilyFragment();
            Bundle bundle = new Bundle();
            bundle.PutString(FLASH_CARD_QUESTION, question);
            bundle.PutString(FLASH_CARD_ANSWER, answer);
            fragment.Arguments = bundle;
            return fragment;
        }

        /// <summary>
        /// 获取先前存入的Bundle键值对数据
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            string question = Arguments.GetString(FLASH_CARD_QUESTION, "");
            string answer = Arguments.GetString(FLASH_CARD_ANSWER, "");
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            View view = inflater.Inflate(Resource.Layout.FoxFamilyFragmentLayout, container, false);
            initView(view);
            return view;
        }

        private void initView(View view)
        {
            Android.Support.V7.Widget.Toolbar toolbar = view.FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.fox_market_top_layout);
            toolbar.InflateMenu(Resource.Menu.manit_menu);
            fox_market_searh_btm = view.FindViewById<LinearLayout>(Resource.Id.fox_market_searh_btm);
            fox_maket_none_lay = view.FindViewById(Resource.Id.fox_maket_none_lay);
            fds_birth = (TextView)view.FindViewById(Resource.Id.fds_birth);
            fds_fox_sync_num = (TextView)view.FindViewById(Resource.Id.fds_fox_sync_num);
            fds_sync_status = (TextView)view.FindViewById(Resource.Id.fds_sync_status);
            fds_progress = (ProgressBar)view.FindViewById(Resource.Id.fds_progress);
            buttonCancel = (Button)view.FindViewById(Resource.Id.buttonCancel_sas);

            fox_market_top_gens_lay = view.FindViewById<LinearLayout>(Resource.Id.fox_market_top_gens_lay);
            fox_market_top_property_lay = view.FindViewById<LinearLayout>(Resource.Id.fox_market_top_property_lay);
            fox_market_top_search_lay = view.FindViewById<LinearLayout>(Resource.Id.fox_market_top_search_lay);
            fox_market_top_sort_lay = view.FindViewById<LinearLayout>(Resource.Id.fox_market_top_sort_lay);
            fox_maket_asycn = view.FindViewById<LinearLayout>(Resource.Id.fox_maket_asycn);
            fox_maket_gens_lay = view.FindViewById<LinearLayout>(Resource.Id.fox_maket_gens_lay);
            fox_maket_search_lay = view.FindViewById<LinearLayout>(Resource.Id.fox_maket_search_lay);
            fox_maket_property_choice_lay = view.FindViewById<LinearLayout>(Resource.Id.fox_maket_property_choice_lay);
            fox_maket_sort_choice_lay = view.FindViewById<LinearLayout>(Resource.Id.fox_maket_sort_choice_lay);


            fox_market_screen_one_text = view.FindViewById<TextView>(Resource.Id.fox_market_screen_one_text);
            fox_market_screen_two_text = view.FindViewById<TextView>(Resource.Id.fox_market_screen_two_text);
            fox_market_screen_three_text = view.FindViewById<TextView>(Resource.Id.fox_market_screen_three_text);
            fox_market_screen_sort_text = view.FindViewById<TextView>(Resource.Id.fox_market_screen_sort_text);

            fox_market_screen_one_img = view.FindViewById<ImageView>(Resource.Id.fox_market_screen_one_img);
            fox_market_screen_two_img = view.FindViewById<ImageView>(Resource.Id.fox_market_screen_two_img);
            fox_market_screen_three_img = view.FindViewById<ImageView>(Resource.Id.fox_market_screen_three_img);
            fox_market_screen_sort_img = view.FindViewById<ImageView>(Resource.Id.fox_market_screen_sort_img);

            // Each filter grid uses three columns and its own FoxMarketMidProAdapter over the
            // matching option list; tapping an option calls the handler that marks it and reloads
            // the list.
            mFoxMarketGensRecyclerView = (RecyclerView)view.FindViewById(Resource.Id.fox_maket_gens_recyclerView);
            mFoxMarketGensRecyclerView.SetLayoutManager(new Android.Support.V7.Widget.GridLayoutManager(Activity, 3));
            mFoxMarketGensProAdapter = new FoxMarketMidProAdapter(gensList, Activity);
            mFoxMarketGensRecyclerView.SetAdapter(mFoxMarketGensProAdapter);
            mFoxMarketGensProAdapter.ItemClick += OnGensItemClick;

            mFoxMarketMidRecyclerView = (RecyclerView)view.FindViewById(Resource.Id.fox_maket_property_recyclerView);
            mFoxMarketMidRecyclerView.SetLayoutManager(new Android.Support.V7.Widget.GridLayoutManager(Activity, 3));
            mFoxMarketMidProAdapter = new FoxMarketMidProAdapter(proList, Activity);
            mFoxMarketMidRecyclerView.SetAdapter(mFoxMarketMidProAdapter);
            mFoxMarketMidProAdapter.ItemClick += OnProItemClick;

            mFoxMarketSortRecyclerView = (RecyclerView)view.FindViewById(Resource.Id.fox_maket_sort_recyclerView);
            mFoxMarketSortRecyclerView.SetLayoutManager(new Android.Support.V7.Widget.GridLayoutManager(Activity, 3));
            mFoxMarketSortProAdapter = new FoxMarketMidProAdapter(sortList, Activity);
            mFoxMarketSortRecyclerView.SetAdapter(mFoxMarketSortProAdapter);
            mFoxMarketSortProAdapter.ItemClick += OnSortItemClick;

            mFoxMarketKongRecyclerView = (RecyclerView)view.FindViewById(Resource.Id.fox_maket_search_recyclerView);
            mFoxMarketKongRecyclerView.SetLayoutManager(new Android.Support.V7.Widget.GridLayoutManager(Activity, 3));
            mFoxMarketKongProAdapter = new FoxMarketMidProAdapter(kongList, Activity);
            mFoxMarketKongRecyclerView.SetAdapter(mFoxMarketKongProAdapter);
            mFoxMarketKongProAdapter.ItemClick += OnKongItemClick;

            _swipeRefreshLayout = view.FindViewById<SwipeRefreshLayout>(Resource.Id.swiperefreshlayout);
            _recyclerView = (Android.Support.V7.Widget.RecyclerView)view.FindViewById(Resource.Id.recyclerView);
            _linearLayoutManager = new LinearLayoutManager(Activity);
            _recyclerView.SetLayoutManager(_linearLayoutManager);
            _myRecyclerAdapter = new FoxFamilyAdapter(foxs, Activity);
            // Stable ids must be declared before SetAdapter, since RecyclerView rejects that
            // change once an adapter has registered observers.
            _myRecyclerAdapter.HasStableIds = true;
            _recyclerView.SetAdapter(_myRecyclerAdapter);

            // Row taps open a detail screen; footer taps request the next page.
            _myRecyclerAdapter.ItemClick += OnItemClick;
            _myRecyclerAdapter.footClick += OnLookLoadMoreClick;
            _swipeRefreshLayout.Refresh += (a, b) =>
            {
                _swipeRefreshLayout_Refresh();
            };
            // Post defers the first load until the view is attached. The handler is called
            // directly because setting Refreshing from code shows the spinner without raising the
            // Refresh event.
            _swipeRefreshLayout.Post(() =>
            {
                _swipeRefreshLayout.Refreshing = true;
                _swipeRefreshLayout_Refresh();
            });

            // The four filter tabs open views 1 to 4 of the bottom panel; each tab handler returns
            // early when PerfectClick.check() returns true.
            fox_market_top_gens_lay.Click += (a, b) =>
            {
                if (PerfectClick.check()) { return; }
                controlBtmClassifyShow(1);
            };

            fox_market_top_property_lay.Click += (a, b) =>
            {
                if (PerfectClick.check()) { return; }
                controlBtmClassifyShow(2);
            };

            fox_market_top_sort_lay.Click += (a, b) =>
            {
                if (PerfectClick.check()) { return; }
                controlBtmClassifyShow(3);
            };

            fox_market_top_search_lay.Click += (a, b) =>
            {
                if (PerfectClick.check()) { return; }
                controlBtmClassifyShow(4);
            };

            // Starts syncIng with the count last stored by foxSyncGetCount.
            fds_sync_status.Click += (a, b) =>
            {
                if (PerfectClick.check()) { return; }
                syncIng(counts);
            };

            // Registering a handler makes the panel clickable, so taps on the panel itself are
            // consumed here and do nothing instead of reaching views behind it.
            fox_market_searh_btm.Click += (a, b) =>
            {
                return;
            };

            // Both the area outside the panel and the cancel button close the panel without
            // changing any filter.
            fox_maket_none_lay.Click += (a, b) =>
            {
                if (PerfectClick.check()) { return; }
                btmShowDismiss();
            };

            buttonCancel.Click += (a, b) =>
            {
                if (PerfectClick.check()) { return; }
                btmShowDismiss();
            };
            // With no count fetched this round (isSyncNum 1), a tap always fetches one. Once a
            // sync has started, a tap otherwise reopens view 5, which still shows the current
            // counter and progress. Before any sync, it refetches when counts equals syncNum as
            // text or no sync click has happened, and otherwise closes the panel.
            toolbar.MenuItemClick += (a, b) =>
            {
                if (PerfectClick.check()) { return; }

                if (hasSyncComplete == true)
                {
                    if (isSyncNum == 1)
                    {
                        foxSyncGetCount();
                    }
                    else
                    {
                        controlBtmClassifyShow(5);
                    }
                }
                else
                {
                    if (isSyncNum == 1)
                    {
                        foxSyncGetCount();
                    }
                    else
                    {
                        if (counts == syncNum.ToString())
                        {
                            foxSyncGetCount();
                        }
                        else
                        {
                            if (hasClick == false)
                            {
                                foxSyncGetCount();
                            }
                            else
                            {
                                btmShowDismiss();
                            }
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Fetches the fox total for the first stored wallet entry on a worker thread behind a
        /// loading dialog, then opens the sync view showing that total with the counter and
        /// progress bar at zero. Code after the await resumes on the UI thread, which is why it can
        /// touch views directly. On failure the dialog closes, the sync button is re-enabled, the
        /// error is toasted and isSyncNum is left unchanged, so the next menu tap tries again.
        /// </summary>
        private async void foxSyncGetCount()
        {
            dialog = FoxDialogUtils.createLoadingDialog(Activity, "");
            try
            {
                counts = await Task.Run(() =>
                {
                    // Only the first element of the stored wallet data is used; an empty result
                    // throws here, inside the try, and is handled by the catch below.
                    var localData = PCH.readLocalUserWalletData(Activity);
                    return userCtrl.GetFoxCount(localData[0]);
                });
            }
            catch (Exception e)
            {
                FoxDialogUtils.closeDialog(dialog);
                fds_sync_status.Text = "点击同步";
                fds_sync_status.Enabled = true;
                ToastUtils.toastShow(Activity, "请求数据异常！", e.Message);
                return;
            }

            // Raising isSyncNum past 1 records that a count is available, which switches the
            // toolbar handler to its reopen branches.
            isSyncNum++;
            fds_birth.Text = counts;
            fds_fox_sync_num.Text = "0";
            fds_progress.Progress = 0;
            fds_sync_status.Text = "点击同步";
            fds_sync_status.Enabled = true;
            FoxDialogUtils.closeDialog(dialog);
            controlBtmClassifyShow(5);
        }


        /// <summary>
        /// Refreshes every fox index from 0 to allNum - 1 in order, one awaited server call at a
        /// time, and updates the counter and progress bar after each. allNum must be a decimal
        /// integer string, since int.Parse throws on anything else; "0" closes the panel with a
        /// toast instead of syncing.
        /// </summary>
        private async void syncIng(string allNum)
        {
            bool refreshResultSpecified;
            fds_sync_status.Text = "同步中";
            fds_sync_status.Enabled = false;
            if (allNum == "0")
            {
                btmShowDismiss();
                Android.Widget.Toast.MakeText(Activity, "狐狸数量为0!", Android.Widget.ToastLength.Short).Show();
                return;
            }
            // Both flags are set before the first call, and this method does not clear them,
            // including when a call fails.
            hasClick = true;
            fds_birth.Text = allNum;
            int refreshResult = 0;
            hasSyncComplete = true;
            // The bound is parsed from allNum again on each pass; with allNum "3" the loop handles
            // indexes 0, 1 and 2.
            for (int i = 0; i < int.Parse(allNum); i++)
            {
                // ReRreashFox is repeated for the same index until it reports a result of 1 or
                // more; the loop has no retry cap and ends only on such a result or an exception.
                do
                {
                    try
                    {
                        // The lambda captures the loop variable i, and it holds the intended index
                        // because each call is awaited before the for loop advances i.
                        await Task.Run(() =>
                        {
                            var localData = PCH.readLocalUserWalletData(Activity);
                            userCtrl.ReRreashFox(localData[0], i, true, out refreshResult, out refreshResultSpecified);

                        });
                    }
                    catch (Exception e)
                    {
                        // A failed call stops the whole sync: the button returns to its
                        // tap-to-sync caption, while the counter, progress bar and syncNum keep
                        // the last finished fox.
                        fds_sync_status.Text = "点击同步";
                        fds_sync_status.Enabled = true;
                        ToastUtils.toastShow(Activity, "请求数据异常！", e.Message);
                        return;
                    }
                } while (refreshResult < 1);
                syncNum = i;
                fds_fox_sync_num.Text = (i + 1).ToString();
                // Integer division: with allNum "3" the bar shows 33, 66 and then 100.
                fds_progress.Progress = ((i + 1) * 100 / int.Parse(allNum));
                // After the last fox, the panel closes, the list reloads from page 1, the counters
                // return to zero and isSyncNum goes back to 1, so the next menu tap fetches a
                // fresh count.
                if (i == int.Parse(allNum) - 1)
                {
                    fds_sync_status.Text = "同步完成";
                    fds_sync_status.Enabled = true;
                    fds_progress.Progress = 100;
                    btmShowDismiss();
                    ToastUtils.toastShow(Activity, "已同步完所有狐狸，正在刷新列表！", "");
                    _swipeRefreshLayout.Refreshing = true;
                    _swipeRefreshLayout_Refresh();
                    fds_sync_status.Text = "点击同步";
                    fds_birth.Text = "0";
                    fds_fox_sync_num.Text = "0";
                    fds_progress.Progress = 0;
                    isSyncNum = 1;
                }
                // Resetting to 0 makes the next index start from a failing value, so its do loop
                // calls the server at least until it succeeds.
                refreshResult = 0;
            }
        }

        /// <summary>
        /// Grids are single choice: only the tapped item is checked and all others are cleared. The
        /// "-1" key restores the tab's default caption in place of the item's Value. The tap then
        /// closes the panel and reloads page 1; proList keys are later parsed into isGestating, so
        /// each must be an integer. A position outside the list leaves every item unchecked, so
        /// getFoxList keeps the previous value.
        /// </summary>
        private void OnProItemClick(object sender, int position)
        {
            if (PerfectClick.check()) { return; }

            for (int i = 0; i < proList.Count; i++)
            {
                if (i == position)
                {
                    proList[i].IsCheck = true;
                    if (proList[i].Key == "-1")
                    {
                        fox_market_screen_two_text.Text = "怀孕";
                    }
                    else
                    {
                        fox_market_screen_two_text.Text = proList[i].Value;
                    }
                }
                else
                {
                    proList[i].IsCheck = false;
                }
            }
            mFoxMarketMidProAdapter.NotifyDataSetChanged();
            screenSearch();

        }

        /// <summary>
        /// Same single-choice pattern for gensList; its Key is sent unparsed as the genes filter.
        /// </summary>
        private void OnGensItemClick(object sender, int position)
        {
            if (PerfectClick.check()) { return; }
            for (int i = 0; i < gensList.Count; i++)
            {
                if (i == position)
                {
                    gensList[i].IsCheck = true;
                    if (gensList[i].Key == "-1")
                    {
                        fox_market_screen_one_text.Text = "代数";
                    }
                    else
                    {
                        fox_market_screen_one_text.Text = gensList[i].Value;
                    }
                }
                else
                {
                    gensList[i].IsCheck = false;
                }
            }
            mFoxMarketGensProAdapter.NotifyDataSetChanged();
            screenSearch();

        }

        /// <summary>
        /// Same pattern for sortList; its Key is parsed into isready, so every option needs an
        /// integer key.
        /// </summary>
        private void OnSortItemClick(object sender, int position)
        {
            if (PerfectClick.check()) { return; }
            for (int i = 0; i < sortList.Count; i++)
            {
                if (i == position)
                {
                    sortList[i].IsCheck = true;
                    if (sortList[i].Key == "-1")
                    {
                        fox_market_screen_sort_text.Text = "出生";
                    }
                    else
                    {
                        fox_market_screen_sort_text.Text = sortList[i].Value;
                    }
                }
                else
                {
                    sortList[i].IsCheck = false;
                }
            }
            mFoxMarketSortProAdapter.NotifyDataSetChanged();
            screenSearch();

        }
        /// <summary>
        /// Same pattern for kongList, except that its default item has the empty key rather than
        /// "-1"; the Key is sent unparsed as the sta filter.
        /// </summary>
        private void OnKongItemClick(object sender, int position)
        {
            if (PerfectClick.check()) { return; }
            for (int i = 0; i < kongList.Count; i++)
            {
                if (i == position)
                {
                    kongList[i].IsCheck = true;
                    if (kongList[i].Key == "")
                    {
                        fox_market_screen_three_text.Text = "状态";
                    }
                    else
                    {
                        fox_market_screen_three_text.Text = kongList[i].Value;
                    }
                }
                else
                {
                    kongList[i].IsCheck = false;
                }
            }
            mFoxMarketKongProAdapter.NotifyDataSetChanged();
            screenSearch();

        }

        /// <summary>
        /// Every filter change ends here: close the panel, show the spinner and reload from the
        /// first page, calling the refresh directly because setting Refreshing does not raise the
        /// event.
        /// </summary>
        private void screenSearch()
        {
            btmShowDismiss();
            _swipeRefreshLayout.Refreshing = true;
            _swipeRefreshLayout_Refresh();
        }

        /// <summary>
        /// Acts only when the panel is open. It hides the panel and returns all four tab captions
        /// and icons to the inactive colour and icon; the chosen filter captions themselves are
        /// kept.
        /// </summary>
        private void btmShowDismiss()
        {
            if (screeningVisible == true)
            {
                fox_market_searh_btm.Visibility = ViewStates.Gone;
                screeningVisible = false;

                fox_market_screen_one_text.SetTextColor(Android.Graphics.Color.ParseColor("#635F68"));
                fox_market_screen_two_text.SetTextColor(Android.Graphics.Color.ParseColor("#635F68"));
                fox_market_screen_sort_text.SetTextColor(Android.Graphics.Color.ParseColor("#635F68"));
                fox_market_screen_three_text.SetTextColor(Android.Graphics.Color.ParseColor("#635F68"));
                fox_market_screen_one_img.SetImageResource(Resource.Drawable.foxicon_search_d);
                fox_market_screen_two_img.SetImageResource(Resource.Drawable.foxicon_search_d);
                fox_market_screen_sort_img.SetImageResource(Resource.Drawable.foxicon_search_d);
                fox_market_screen_three_img.SetImageResource(Resource.Drawable.foxicon_search_d);
            }
        }

        /// <summary>
        /// Opens the bottom panel if it is closed and shows exactly one of its five views: 1 gens
        /// grid, 2 property grid, 3 sort grid, 4 search grid, 5 sync view. The matching tab caption
        /// and icon get the highlight colour and pressed icon while the rest are reset; view 5
        /// highlights no tab. Any other number leaves the views unchanged but still marks the panel
        /// open.
        /// </summary>
        private void controlBtmClassifyShow(int witchShow)
        {

            if (screeningVisible == false)
            {
                fox_market_searh_btm.Visibility = ViewStates.Visible;
            }

            switch (witchShow)
            {
                case 1:
                    fox_maket_gens_lay.Visibility = ViewStates.Visible;
                    fox_maket_property_choice_lay.Visibility = ViewStates.Gone;
                    fox_maket_sort_choice_lay.Visibility = ViewStates.Gone;
                    fox_maket_search_lay.Visibility = ViewStates.Gone;
                    fox_maket_asycn.Visibility = ViewStates.Gone;
                    oneLayVisible = true;
                    twoVisible = false;
                    threeVisible = false;
                    sortVisible = false;

                    fox_market_screen_one_text.SetTextColor(Android.Graphics.Color.ParseColor("#EDAD6E"));
                    fox_market_screen_two_text.SetTextColor(Android.Graphics.Color.ParseColor("#635F68"));
                    fox_market_screen_sort_text.SetTextColor(Android.Graphics.Color.ParseColor("#635F68"));
                    fox_market_screen_three_text.SetTextColor(Android.Graphics.Color.ParseColor("#635F68"));
                    fox_market_screen_one_img.SetImageResource(Resource.Drawable.foxicon_search_p);
                    fox_market_screen_two_img.SetImageResource(Resource.Drawable.foxicon_search_d);
                    fox_market_screen_sort_img.SetImageResource(Resource.Drawable.foxicon_search_d);
                    fox_market_screen_three_img.SetImageResource(Resource.Drawable.foxicon_search_d);
                    break;
                case 2:
                    fox_maket_gens_lay.Visibility = ViewStates.Gone;
                    fox_maket_property_choice_lay.Visibility = ViewStates.Visible;
                    fox_maket_sort_choice_lay.Visibility = ViewStates.Gone;
                    fox_maket_search_lay.Visibility = ViewStates.Gone;
                    fox_maket_asycn.Visibility = ViewStates.Gone;
                    oneLayVisible = false;
                    twoVisible = true;
                    threeVisible = false;
                    sortVisible = false;

                    fox_market_screen_one_text.SetTextColor(Android.Graphics.Color.ParseColor("#635F68"));
                    fox_market_screen_two_text.SetTextColor(Android.Graphics.Color.ParseColor("#EDAD6E"));
                    fox_market_screen_sort_text.SetTextColor(Android.Graphics.Color.ParseColor("#635F68"));
                    fox_market_screen_three_text.SetTextColor(Android.Graphics.Color.ParseColor("#635F68"));
                    fox_market_screen_one_img.SetImageResource(Resource.Drawable.foxicon_search_d);
                    fox_market_screen_two_img.SetImageResource(Resource.Drawable.foxicon_search_p);
                    fox_market_screen_sort_img.SetImageResource(Resource.Drawable.foxicon_search_d);
                    fox_market_screen_three_img.SetImageResource(Resource.Drawable.foxicon_search_d);
                    break;
                case 3:
                    fox_maket_gens_lay.Visibility = ViewStates.Gone;
                    fox_maket_property_choice_lay.Visibility = ViewStates.Gone;
                    fox_maket_sort_choice_lay.Visibility = ViewStates.Visible;
                    fox_maket_search_lay.Visibility = ViewStates.Gone;
                    fox_maket_asycn.Visibility = ViewStates.Gone;
                    oneLayVisible = false;
                    twoVisible = false;
                    sortVisible = true;
                    threeVisible = false;

                    fox_market_screen_one_text.SetTextColor(Android.Graphics.Color.ParseColor("#635F68"));
                    fox_market_screen_two_text.SetTextColor(Android.Graphics.Color.ParseColor("#635F68"));
                    fox_market_screen_sort_text.SetTextColor(Android.Graphics.Color.ParseColor("#EDAD6E"));
                    fox_market_screen_three_text.SetTextColor(Android.Graphics.Color.ParseColor("#635F68"));
                    fox_market_screen_one_img.SetImageResource(Resource.Drawable.foxicon_search_d);
                    fox_market_screen_two_img.SetImageResource(Resource.Drawable.foxicon_search_d);
                    fox_market_screen_sort_img.SetImageResource(Resource.Drawable.foxicon_search_p);
                    fox_market_screen_three_img.SetImageResource(Resource.Drawable.foxicon_search_d);
                    break;

                // View 4 pairs the search grid with the "three" tab, whose caption OnKongItemClick
                // sets.
                case 4:
                    fox_maket_gens_lay.Visibility = ViewStates.Gone;
                    fox_maket_property_choice_lay.Visibility = ViewStates.Gone;
                    fox_maket_sort_choice_lay.Visibility = ViewStates.Gone;
                    fox_maket_search_lay.Visibility = ViewStates.Visible;
                    fox_maket_asycn.Visibility = ViewStates.Gone;
                    oneLayVisible = false;
                    twoVisible = false;
                    sortVisible = false;
                    threeVisible = true;

                    fox_market_screen_one_text.SetTextColor(Android.Graphics.Color.ParseColor("#635F68"));
                    fox_market_screen_two_text.SetTextColor(Android.Graphics.Color.ParseColor("#635F68"));
                    fox_market_screen_sort_text.SetTextColor(Android.Graphics.Color.ParseColor("#635F68"));
                    fox_market_screen_three_text.SetTextColor(Android.Graphics.Color.ParseColor("#EDAD6E"));
                    fox_market_screen_one_img.SetImageResource(Resource.Drawable.foxicon_search_d);
                    fox_market_screen_two_img.SetImageResource(Resource.Drawable.foxicon_search_d);
                    fox_market_screen_sort_img.SetImageResource(Resource.Drawable.foxicon_search_d);
                    fox_market_screen_three_img.SetImageResource(Resource.Drawable.foxicon_search_p);
                    break;
                case 5:
                    fox_maket_gens_lay.Visibility = ViewStates.Gone;
                    fox_maket_property_choice_lay.Visibility = ViewStates.Gone;
                    fox_maket_sort_choice_lay.Visibility = ViewStates.Gone;
                    fox_maket_search_lay.Visibility = ViewStates.Gone;
                    fox_maket_asycn.Visibility = ViewStates.Visible;
                    oneLayVisible = false;
                    twoVisible = false;
                    sortVisible = false;
                    threeVisible = false;

                    fox_market_screen_one_text.SetTextColor(Android.Graphics.Color.ParseColor("#635F68"));
                    fox_market_screen_two_text.SetTextColor(Android.Graphics.Color.ParseColor("#635F68"));
                    fox_market_screen_sort_text.SetTextColor(Android.Graphics.Color.ParseColor("#635F68"));
                    fox_market_screen_three_text.SetTextColor(Android.Graphics.Color.ParseColor("#635F68"));
                    fox_market_screen_one_img.SetImageResource(Resource.Drawable.foxicon_search_d);
                    fox_market_screen_two_img.SetImageResource(Resource.Drawable.foxicon_search_d);
                    fox_market_screen_sort_img.SetImageResource(Resource.Drawable.foxicon_search_d);
                    fox_market_screen_three_img.SetImageResource(Resource.Drawable.foxicon_search_d);
                    break;
            }
            screeningVisible = true;
        }

        /// <summary>
        /// Passes the tapped fox to the next screen as JSON under the "bean" extra. A _sta of -1,
        /// -2 or above 0 opens FmlFoxOnOfferActivity; 0 or any other negative value opens
        /// FmlFoxPropertyActivity.
        /// </summary>
        private void OnItemClick(object sender, int position)
        {
            if (PerfectClick.check()) { return; }
            string _foxbase = JsonConvert.SerializeObject(foxs[position]);
            if ( foxs[position]._sta == -1 || foxs[position]._sta == -2 || foxs[position]._sta > 0)
            {
                Intent intent = new Intent(Activity, typeof(FmlFoxOnOfferActivity));
                intent.PutExtra("bean", _foxbase);
                Activity.StartActivity(intent);
            }
            else
            {


                Intent intent = new Intent(Activity, typeof(FmlFoxPropertyActivity));
                intent.PutExtra("bean", _foxbase);
                StartActivity(intent);
            }
        }

        /// <summary>
        /// step is 1 for a refresh and the page number for a load-more. When offline, it stops the
        /// spinner and, if the footer is in its loading state (_id 2), returns it to "view more"
        /// (_id 1) so it can be tapped again, then shows a toast. When online, it takes the address
        /// of the first stored account, so an empty account list throws here, and starts the fetch.
        /// </summary>
        private void getData(int step)
        {
            if (!ToolsKit.isNetWorkConnected(Activity))
            {
                _swipeRefreshLayout.Refreshing = false;
                if (foxs.Count > 0 && foxs[foxs.Count - 1]._id == 2)
                {
                    foxs[foxs.Count - 1]._id = 1;
                    foxs[foxs.Count - 1]._tokenid = "查看更多";
                    _myRecyclerAdapter.NotifyDataSetChanged();
                }
                Android.Widget.Toast.MakeText(Activity, "请检查网络是否连接!", Android.Widget.ToastLength.Short).Show();
                return;
            }
            List<AccountModel> accounts = PCH.readLocalWalletData(Activity);
            string address = accounts[0].address;
            foxCtrl = new FoxCtrl();
            getFoxList(address, step);

        }

        private async void getFoxList(string address, int step)
        {
            // When more than one item is checked, the last one wins; when none is, the field keeps
            // its previous value.
            for (int g = 0; g < gensList.Count; g++)
            {
                if (gensList[g].IsCheck == true)
                {
                    genes = gensList[g].Key;
                }
            }
            for (int p = 0; p < proList.Count; p++)
            {
                if (proList[p].IsCheck == true)
                {
                    // A non-numeric key throws here, before any request is sent.
                    isGestating = int.Parse(proList[p].Key);
                }
            }
            for (int s = 0; s < sortList.Count; s++)
            {
                if (sortList[s].IsCheck == true)
                {
                    isready = int.Parse(sortList[s].Key);
                }
            }
            for (int k = 0; k < kongList.Count; k++)
            {
                if (kongList[k].IsCheck == true)
                {
                    sta = kongList[k].Key;
                }
            }
            tFoxBase[] li;
            try
            {
                li = await Task.Run(() =>
                {
                    return foxCtrl.GetMyFox(pagesize, true, pageindex, true,
                    address, 0, true, address, isGestating, true, isready, true, sta,genes);
                });
            }
            catch (Exception e)
            {
                // On failure, a refresh replaces the list with a single placeholder whose _tokenid
                // is "-99", while a load-more returns the footer to its "view more" state so the
                // user can retry.
                FoxDialogUtils.closeDialog(mDialog);
                if (step == 1)
                {
                    foxs.Clear();
                    tFoxBase Tunknow = new tFoxBase();
                    Tunknow._tokenid = "-99";

                    foxs.Add(Tunknow);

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
            // Example: a load-more sent with step 3 that returns after a refresh has set pageindex
            // to 1 is dropped, since 3 differs from 1.
            if (step != 1 && step != pageindex) { return; }  //加载更多时又下拉刷新了：这一页不属于刷新后的列表

            FoxDialogUtils.closeDialog(mDialog);
            tFoxBases = new List<tFoxBase>(li);
            // Any non-empty page stores "hasFox" under the "mainpage_sta_one" key through
            // PCH.putXmlStr.
            if (tFoxBases.Count > 0)
            {
                PCH.putXmlStr(Activity, "mainpage_sta_one", "hasFox");
            }
            // A refresh replaces the whole list. An empty result leaves only the "-99"
            // placeholder. Otherwise a footer is appended whose _id is 1 when the page was full
            // and 4 when it was short: with pagesize 10, 10 rows give 1 and 7 rows give 4.
            if (step == 1)
            {
                foxs.Clear();
                foxs.AddRange(tFoxBases);
                if (foxs.Count == 0)
                {
                    tFoxBase Tunknow = new tFoxBase();
                    Tunknow._tokenid = "-99";
                    foxs.Add(Tunknow);
                    _swipeRefreshLayout.Refreshing = false;
                    _myRecyclerAdapter.NotifyDataSetChanged();
                }
                else
                {
                    tFoxBase footFox = new tFoxBase();
                    if (tFoxBases.Count >= pagesize)
                    {
                        footFox._id = 1;
                    }
                    else
                    {
                        footFox._id = 4;
                    }
                    footFox._tokenid = "查看更多";
                    foxs.Add(footFox);
                    _swipeRefreshLayout.Refreshing = false;
                    _myRecyclerAdapter.NotifyDataSetChanged();
                }
            }
            else
            {
                // A load-more drops a leading "-99" placeholder when other items follow it,
                // removes the old footer, appends the new rows and adds a new footer: _id 1 with
                // "view more" when rows came back, or _id 3 with "no more data" when none did.
                tFoxBase footFox = new tFoxBase();
                if (foxs.Count > 1 && foxs[0]._tokenid == "-99")
                {
                    foxs.RemoveAt(0);
                }
                // This needs a non-empty list with the footer last, which holds after any
                // completed refresh because a refresh always leaves a placeholder or a footer.
                foxs.Remove(foxs[foxs.Count - 1]);
                if (tFoxBases.Count > 0)
                {
                    footFox._id = 1;
                    footFox._tokenid = "查看更多";
                }
                else
                {
                    footFox._id = 3;
                    footFox._tokenid = "没有更多数据";
                }
                foxs.AddRange(tFoxBases);
                foxs.Add(footFox);
                _myRecyclerAdapter.NotifyDataSetChanged();
            }
            // Only a non-empty page advances pageindex, so after an empty load-more the next
            // request asks for the same page again. For example, a first page of 10 rows moves it
            // from 1 to 2, which the next footer tap sends as step.
            if (tFoxBases.Count > 0)
            {
                pageindex++;
            }

        }

        /*下拉刷新*/
        private void _swipeRefreshLayout_Refresh()
        {

            // Resetting pageindex before getData also makes late load-more results fail the step
            // check in getFoxList.
            pageindex = 1;
            getData(1);
        }

        /*查看更多*/

        private void OnLookLoadMoreClick(object sender, int position)
        {
            // The footer is always the last item. It is switched to its loading state (_id 2)
            // before the request, and getData reverts it to _id 1 when offline; the current
            // pageindex is then requested as the step.
            if (PerfectClick.check()) { return; }
            foxs[foxs.Count - 1]._id = 2;
            foxs[foxs.Count - 1]._tokenid = "正在加载中...";
            _myRecyclerAdapter.NotifyDataSetChanged();

            getData(pageindex);

        }

    }
}
