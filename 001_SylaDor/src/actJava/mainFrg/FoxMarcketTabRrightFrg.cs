/*
 * Shows a paged list of market entries with four filter panels (generation, price/property, sort
 * order, token id search), and reloads it whenever a filter changes or the user pulls to refresh.
 * initView binds the views, gives each filter grid its list from CommonUtils and subscribes the
 * click handlers. A filter click marks one entry checked, clears the token id box and calls
 * screenSearch, which hides the panel and reloads page 1. getData checks the network and hands off
 * to getFoxList, which turns the checked entries into query values, fetches a page off the UI
 * thread and then rebuilds or extends foxs, the list the adapter draws. After a load, the last
 * item of foxs is a footer MarketModel whose Fight and Picture carry the load-more state and
 * label, or the list holds only an item with Tokenid -99 when the first page is empty or fails;
 * pageIndex1 tracks the next page to request.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Support.V7.Widget;
using Android.Support.V4.Widget;
using Android.Widget;


using System.Threading.Tasks;
using SylaDor.WCF.Fox;
using SylaDor.actJava.adapter;
using Newtonsoft.Json;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.utils;
using SylaDor.actJava.fox.IRepository;
using SylaDor.actJava.fox.Repository;
using SylaDor.actJava.fox.SQLiteBase;
using SylaDor.actJava.entity;

namespace SylaDor.actJava.mainFrg
{
    /// <summary>
    /// 宠物集市
    /// </summary>
    public class FoxMarcketTabRrightFrg : Android.Support.V4.App.Fragment
    {
        static string FLASH_CARD_QUESTION = "card_question";
        static string FLASH_CARD_ANSWER = "card_answer";

        /// <summary>
        /// Next page number to send to the server; reset to 1 on refresh and incremented only after
        /// a page returns at least one item.
        /// </summary>
        private int pageIndex1 = 1;

        /// <summary>
        /// Filled, like allcount1, from the out parameters of GetMarketList on every request.
        /// </summary>
        private int pagecount1 = 0;//总页数

        private int allcount1 = 0;//总记录数

        /// <summary>
        /// Page size sent with each request; a first page with at least this many items gets a
        /// footer with Fight 1, a shorter one gets Fight 4.
        /// </summary>
        private int pageSize = 10;

        /// <summary>
        /// Backing list passed to the list adapter in initView; every update changes this list in
        /// place and then calls NotifyDataSetChanged on the adapter.
        /// </summary>
        private List<MarketModel> foxs = new List<MarketModel>();

        private Handler handle = new Handler();
        /// <summary>
        /// A new FoxCtrl is created for each request in getFoxList.
        /// </summary>
        private FoxCtrl foxserver = null;
        /// <summary>
        /// These query filters are static, so their values are shared by every instance of this
        /// fragment and outlive it; getFoxList overwrites each one only when an entry in its list
        /// is checked, otherwise the earlier value is sent again. daishu1 becomes -1 when the gens
        /// entry with Key "11" is checked.
        /// </summary>
        private static int daishu1 = -1;
        private static int paixu1 = 1;
        public static int property1 = 0;

        private bool pagecountSpecified = false, allcountSpecified = false;
        /// <summary>
        /// Token id sent with the query; 0 when the box is empty or its text is not a valid
        /// integer, since int.TryParse writes 0 on failure.
        /// </summary>
        private int tokenId;

        //=============价格搜索===================
        List<ActSearchTitle> proList = CommonUtils.getMarketPro();
        //=======代数搜索==========
        List<ActSearchTitle> gensList = CommonUtils.getGens();
        //==========排序=============
        List<ActSearchTitle> sortList = CommonUtils.getSortPro();

        /// <summary>
        /// Items of the latest page, copied from the server array before they are merged into foxs.
        /// </summary>
        List<MarketModel> tFoxBases;
        private RecyclerView _recyclerView;
        private FoxMarketVpRightAdapter _myRecyclerAdapter;
        private LinearLayoutManager _linearLayoutManager;
        private SwipeRefreshLayout _swipeRefreshLayout;


        //============================筛选==============================
        private LinearLayout fox_market_top_gens_lay, fox_market_top_property_lay, fox_market_top_search_lay,
            fox_market_top_sort_lay, fox_market_searh_btm,
            fox_maket_gens_lay, fox_maket_search_lay, fox_maket_property_choice_lay, fox_maket_sort_choice_lay;

        private TextView fox_market_screen_one_text, fox_market_screen_two_text, fox_market_screen_three_text, fox_market_screen_sort_text;
        private ImageView fox_market_screen_one_img, fox_market_screen_two_img, fox_market_screen_three_img, fox_market_screen_sort_img;
        private View fox_maket_none_lay;
        private EditText fox_tokenid_edit;
        private Button fox_tokenid_search;

        private bool screeningVisible = false, oneLayVisible = false, twoVisible = false, threeVisible = false, sortVisible = false;


        //=========================property=================================
        private FoxMarketMidProAdapter mFoxMarketMidProAdapter;
        private RecyclerView mFoxMarketMidRecyclerView;
        //=====================代数======================
        private FoxMarketMidProAdapter mFoxMarketGensProAdapter;
        private RecyclerView mFoxMarketGensRecyclerView;
        //===========================排序==================
        private FoxMarketMidProAdapter mFoxMarketSortProAdapter;
        private RecyclerView mFoxMarketSortRecyclerView;

        /// <summary>
        /// Creates the fragment and stores the two strings in its Arguments bundle under the card
        /// keys.
        /// </summary>
        public static FoxMarcketTabRrightFrg newInstance(string question, string answer)
        {
            FoxMarcketTabRrightFrg fragment = new FoxMarcketTabRrightFrg();
            Bundle args = new Bundle();
            args.PutString(FLASH_CARD_QUESTION, question);
            args.PutString(FLASH_CARD_ANSWER, answer);
            fragment.Arguments = args;
            return fragment;
        }


        /// <summary>
        /// Inflates the layout and binds every view, adapter and handler through initView before
        /// returning it.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.FoxmarketFrag_right, container, false);
            initView(view);
            return view;
        }

        private void initView(View view)
        {
            fox_market_top_gens_lay = view.FindViewById<LinearLayout>(Resource.Id.fox_market_top_gens_lay);
            fox_market_top_property_lay = view.FindViewById<LinearLayout>(Resource.Id.fox_market_top_property_lay);
            fox_market_top_search_lay = view.FindViewById<LinearLayout>(Resource.Id.fox_market_top_search_lay);
            fox_market_top_sort_lay = view.FindViewById<LinearLayout>(Resource.Id.fox_market_top_sort_lay);
            fox_market_searh_btm = view.FindViewById<LinearLayout>(Resource.Id.fox_market_searh_btm);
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
            fox_tokenid_edit = view.FindViewById<EditText>(Resource.Id.fox_tokenid_edit);
            fox_tokenid_search = view.FindViewById<Button>(Resource.Id.fox_tokenid_search);
            fox_maket_none_lay = view.FindViewById<View>(Resource.Id.fox_maket_none_lay);

            //============================属性=======================
            mFoxMarketMidRecyclerView = (RecyclerView)view.FindViewById(Resource.Id.fox_maket_property_choice);
            // Price/property grid; its clicks go to OnProItemClick. The sort grid below uses four
            // columns, the other two grids three.
            mFoxMarketMidRecyclerView.SetLayoutManager(new GridLayoutManager(Activity, 3));
            mFoxMarketMidProAdapter = new FoxMarketMidProAdapter(this.proList, Activity);
            mFoxMarketMidRecyclerView.SetAdapter(mFoxMarketMidProAdapter);
            mFoxMarketMidProAdapter.ItemClick += OnProItemClick;
            //=====================代数==============
            mFoxMarketGensRecyclerView = (RecyclerView)view.FindViewById(Resource.Id.fox_market_gens_recyclerview);
            mFoxMarketGensRecyclerView.SetLayoutManager(new GridLayoutManager(Activity, 3));
            mFoxMarketGensProAdapter = new FoxMarketMidProAdapter(this.gensList, Activity);
            mFoxMarketGensRecyclerView.SetAdapter(mFoxMarketGensProAdapter);
            mFoxMarketGensProAdapter.ItemClick += OnGensItemClick;
            //=====================排序==============
            mFoxMarketSortRecyclerView = (RecyclerView)view.FindViewById(Resource.Id.fox_market_sort_recyclerview);
            mFoxMarketSortRecyclerView.SetLayoutManager(new GridLayoutManager(Activity, 4));
            mFoxMarketSortProAdapter = new FoxMarketMidProAdapter(this.sortList, Activity);
            mFoxMarketSortRecyclerView.SetAdapter(mFoxMarketSortProAdapter);
            mFoxMarketSortProAdapter.ItemClick += OnSortItemClick;

            //==============================================================
            _swipeRefreshLayout = view.FindViewById<SwipeRefreshLayout>(Resource.Id.fragment_main_refreshlayout);
            _recyclerView = (RecyclerView)view.FindViewById(Resource.Id.fragment_main_recyclerview);

            // Create a vertical linear layout manager
            // 创建一个垂直线性的布局管理器
            _linearLayoutManager = new LinearLayoutManager(Activity);

            // Set the layout
            // 设置布局
            _recyclerView.SetLayoutManager(_linearLayoutManager);

            // Create a new adapter object
            // 创建一个newAdapter对象
            _myRecyclerAdapter = new FoxMarketVpRightAdapter(foxs, Activity);

            // Set HasStableIds is "true"
            _myRecyclerAdapter.HasStableIds = true;

            // Set the adapter
            // 设置适配器
            _recyclerView.SetAdapter(_myRecyclerAdapter);

            // Set item click event of newAdapter
            // 设置的newAdapter项目点击事件
            _myRecyclerAdapter.ItemClick += OnItemClick;
            // The footer's click loads the next page through OnLookLoadMoreClick.
            _myRecyclerAdapter.footClick += OnLookLoadMoreClick;
            // A pull-to-refresh always reloads from page 1.
            _swipeRefreshLayout.Refresh += (c, e) => _swipeRefreshLayout_Refresh();

            // The spinner is switched on before the first load so that getFoxList can switch it
            // off when the page or an error arrives.
            _swipeRefreshLayout.Post(() =>
            {
                _swipeRefreshLayout.Refreshing = true;
                _swipeRefreshLayout_Refresh();
            }); //防止与swipeRefreshLayout.setRefreshing(true)冲突，当设置swipeRefreshLayout第一次刷新时
            //======================筛选=================================
            fox_market_top_gens_lay.Click += (c, e) =>
            {
                if (PerfectClick.check()) return;
                controlBtmClassifyShow(1);
            };
            fox_market_top_property_lay.Click += (c, e) =>
            {
                if (PerfectClick.check()) return;
                controlBtmClassifyShow(2);
            };
            fox_market_top_sort_lay.Click += (c, e) =>
            {
                if (PerfectClick.check()) return;
                controlBtmClassifyShow(3);
            };
            fox_market_top_search_lay.Click += (c, e) =>
            {
                if (PerfectClick.check()) return;
                controlBtmClassifyShow(4);
            };
            fox_market_searh_btm.Click += (c, e) =>
            {
            };
            // Clicking fox_maket_none_lay closes the panel without reloading.
            fox_maket_none_lay.Click += (c, e) =>
            {
                if (PerfectClick.check()) return;
                btmShowDismiss();
            };

            // The search button reloads from page 1 with the current list selections and the token
            // id typed in the box.
            fox_tokenid_search.Click += (c, e) =>
            {
                if (PerfectClick.check()) return;
                screenSearch();
            };
        }

        /// <summary>
        /// Shared by the search button and all three filter grids: closes the panel, shows the
        /// spinner and reloads page 1 with the current selections.
        /// </summary>
        private void screenSearch()
        {
            btmShowDismiss();
            _swipeRefreshLayout.Refreshing = true;
            _swipeRefreshLayout_Refresh();
        }



        /// <summary>
        /// Single-select: the tapped entry becomes the only checked one in proList, which
        /// getFoxList later parses into property1. Key "0" puts the default title back on the
        /// header instead of the entry's Value. The token id box is cleared so the reload uses the
        /// list selections with tokenId 0.
        /// </summary>
        private void OnProItemClick(object sender, int position)
        {
            if (PerfectClick.check()) return;
            for (int i = 0; i < proList.Count; i++)
            {
                if (i == position)
                {
                    proList[i].IsCheck = true;
                    if (proList[i].Key == "0")
                    {
                        fox_market_screen_two_text.Text = "价格/属性";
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
            fox_tokenid_edit.Text = "";
            mFoxMarketMidProAdapter.NotifyDataSetChanged();
            screenSearch();
        }


        /// <summary>
        /// Same single-select pattern for generations; Key "11" restores the default header title
        /// "代数", and getFoxList maps that entry to daishu1 = -1 while any other key is parsed as an
        /// integer.
        /// </summary>
        private void OnGensItemClick(object sender, int position)
        {
            if (PerfectClick.check()) return;
            for (int i = 0; i < gensList.Count; i++)
            {
                if (i == position)
                {
                    gensList[i].IsCheck = true;
                    if (gensList[i].Key == "11")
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
            fox_tokenid_edit.Text = "";
            mFoxMarketGensProAdapter.NotifyDataSetChanged();
            screenSearch();
        }

        /// <summary>
        /// Same pattern for sort; the header shows "排序(正)" for Key "0" and "排序(倒)" for any other
        /// key, and getFoxList parses the checked Key into paixu1.
        /// </summary>
        private void OnSortItemClick(object sender, int position)
        {
            if (PerfectClick.check()) return;
            for (int i = 0; i < sortList.Count; i++)
            {
                if (i == position)
                {
                    sortList[i].IsCheck = true;
                    if (sortList[i].Key == "0")
                    {
                        fox_market_screen_sort_text.Text = "排序(正)";
                    }
                    else
                    {
                        fox_market_screen_sort_text.Text = "排序(倒)";
                    }
                }
                else
                {
                    sortList[i].IsCheck = false;
                }
            }
            fox_tokenid_edit.Text = "";
            mFoxMarketSortProAdapter.NotifyDataSetChanged();
            screenSearch();
        }

        /// <summary>
        /// Does nothing while the panel is already hidden; otherwise hides it and returns the
        /// header texts to the gray color and their icons to the unselected image.
        /// </summary>
        private void btmShowDismiss()
        {
            if (screeningVisible)
            {
                fox_market_searh_btm.Visibility = ViewStates.Gone;
                screeningVisible = false;
                fox_market_screen_one_text.SetTextColor(Color.ParseColor("#635F68"));
                fox_market_screen_two_text.SetTextColor(Color.ParseColor("#635F68"));
                fox_market_screen_three_text.SetTextColor(Color.ParseColor("#635F68"));
                fox_market_screen_sort_text.SetTextColor(Color.ParseColor("#635F68"));
                fox_market_screen_one_img.SetImageResource(Resource.Drawable.recevison_no_sel_img);
                fox_market_screen_two_img.SetImageResource(Resource.Drawable.recevison_no_sel_img);
                fox_market_screen_sort_img.SetImageResource(Resource.Drawable.recevison_no_sel_img);
            }
        }


        /// <summary>
        /// Shows the bottom panel if hidden and switches it to one of four sections; in each case
        /// exactly one section is visible and only its header text is highlighted. A witchShow
        /// outside 1 to 4 shows the panel without changing section or colors.
        /// </summary>
        private void controlBtmClassifyShow(int witchShow)
        {
            if (!screeningVisible)
            {
                fox_market_searh_btm.Visibility = ViewStates.Visible;
            }
            switch (witchShow)
            {
                case 1: //代数
                    fox_maket_gens_lay.Visibility = ViewStates.Visible;
                    fox_maket_property_choice_lay.Visibility = ViewStates.Gone;
                    fox_maket_sort_choice_lay.Visibility = ViewStates.Gone;
                    fox_maket_search_lay.Visibility = ViewStates.Gone;
                    oneLayVisible = true;
                    twoVisible = false;
                    threeVisible = false;
                    sortVisible = false;
                    fox_market_screen_one_text.SetTextColor(Color.ParseColor("#EDAD6E"));
                    fox_market_screen_two_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_sort_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_three_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_one_img.SetImageResource(Resource.Drawable.recevison_sel_img);
                    fox_market_screen_two_img.SetImageResource(Resource.Drawable.recevison_no_sel_img);
                    fox_market_screen_sort_img.SetImageResource(Resource.Drawable.recevison_no_sel_img);
                    break;
                case 2://价格
                    fox_maket_gens_lay.Visibility = ViewStates.Gone;
                    fox_maket_property_choice_lay.Visibility = ViewStates.Visible;
                    fox_maket_sort_choice_lay.Visibility = ViewStates.Gone;
                    fox_maket_search_lay.Visibility = ViewStates.Gone;
                    oneLayVisible = false;
                    twoVisible = true;
                    threeVisible = false;
                    sortVisible = false;
                    fox_market_screen_one_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_two_text.SetTextColor(Color.ParseColor("#EDAD6E"));
                    fox_market_screen_sort_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_three_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_one_img.SetImageResource(Resource.Drawable.recevison_no_sel_img);
                    fox_market_screen_two_img.SetImageResource(Resource.Drawable.recevison_sel_img);
                    fox_market_screen_sort_img.SetImageResource(Resource.Drawable.recevison_no_sel_img);
                    break;
                case 3:
                    //排序
                    fox_maket_gens_lay.Visibility = ViewStates.Gone;
                    fox_maket_property_choice_lay.Visibility = ViewStates.Gone;
                    fox_maket_sort_choice_lay.Visibility = ViewStates.Visible;
                    fox_maket_search_lay.Visibility = ViewStates.Gone;
                    oneLayVisible = false;
                    twoVisible = false;
                    sortVisible = true;
                    threeVisible = false;
                    fox_market_screen_one_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_two_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_sort_text.SetTextColor(Color.ParseColor("#EDAD6E"));
                    fox_market_screen_three_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_one_img.SetImageResource(Resource.Drawable.recevison_no_sel_img);
                    fox_market_screen_two_img.SetImageResource(Resource.Drawable.recevison_no_sel_img);
                    fox_market_screen_sort_img.SetImageResource(Resource.Drawable.recevison_sel_img);

                    break;
                case 4://搜索
                    fox_maket_gens_lay.Visibility = ViewStates.Gone;
                    fox_maket_property_choice_lay.Visibility = ViewStates.Gone;
                    fox_maket_sort_choice_lay.Visibility = ViewStates.Gone;
                    fox_maket_search_lay.Visibility = ViewStates.Visible;
                    oneLayVisible = false;
                    twoVisible = false;
                    sortVisible = false;
                    threeVisible = true;
                    fox_market_screen_one_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_two_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_sort_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_three_text.SetTextColor(Color.ParseColor("#EDAD6E"));
                    fox_market_screen_one_img.SetImageResource(Resource.Drawable.recevison_no_sel_img);
                    fox_market_screen_two_img.SetImageResource(Resource.Drawable.recevison_no_sel_img);
                    fox_market_screen_sort_img.SetImageResource(Resource.Drawable.recevison_no_sel_img);
                    break;
            }
            screeningVisible = true;
        }

        private void _swipeRefreshLayout_Refresh()
        {
            // Paging is reset before the request, so the server receives page 1 and step 1 tells
            // getFoxList to replace the whole list.
            pageIndex1 = 1;
            getData(1);
        }



        /// <summary>
        /// 点击查看更多,加载数据
        /// </summary>
        /// <param name="position"></param>
        private void OnLookLoadMoreClick(object sender, int position)
        {
            // The last item of foxs is the footer; it is put into the loading state (Fight 2,
            // label "正在加载中...") before the request, and getData or getFoxList puts it back to
            // Fight 1 if the request cannot be sent or fails. Example: after a first page of 10
            // items pageIndex1 is 2, so this requests page 2.
            if (PerfectClick.check()) return;

            foxs[foxs.Count - 1].Fight = 2;
            foxs[foxs.Count - 1].Picture = "正在加载中...";
            _myRecyclerAdapter.NotifyDataSetChanged();

            getData(pageIndex1);
        }


        /// <summary>
        /// step is the page being requested; 1 means replace the list, any other value means
        /// append. Without a network connection no request is sent: the spinner stops and a footer
        /// left at Fight 2 is returned to Fight 1 with its "查看更多" label.
        /// </summary>
        private void getData(int step)
        {
            if (!ToolsKit.isNetWorkConnected(Activity))
            {
                _swipeRefreshLayout.Refreshing = false;
                if (foxs.Count > 0 && foxs[foxs.Count - 1].Fight == 2)
                {
                    foxs[foxs.Count - 1].Fight = 1;
                    foxs[foxs.Count - 1].Picture = "查看更多";
                    _myRecyclerAdapter.NotifyDataSetChanged();
                }
                Toast.MakeText(Activity, "请检查网络是否连接!", ToastLength.Short).Show();
                return;
            }
            getFoxList(step);

        }

        /// <summary>
        /// async void, so exceptions from the request are caught inside this method and never reach
        /// callers; the code after the await runs on the captured synchronization context, where
        /// foxs and the views are changed.
        /// </summary>
        private async void getFoxList(int step)
        {
            foxserver = new FoxCtrl();

            // Turns the checked entry of each list into a query value; if several were checked the
            // last one wins, and if none is checked the static field keeps its earlier value.
            for (int i = 0; i < gensList.Count; i++)
            {
                if (gensList[i].IsCheck)
                {
                    if (gensList[i].Key == "11")
                    {
                        daishu1 = -1;
                    }
                    else
                    {
                        daishu1 = int.Parse(gensList[i].Key);
                    }
                }
            }
            for (int i = 0; i < proList.Count; i++)
            {
                if (proList[i].IsCheck)
                {
                    property1 = int.Parse(proList[i].Key);
                }
            }
            for (int i = 0; i < sortList.Count; i++)
            {
                if (sortList[i].IsCheck)
                {
                    paixu1 = int.Parse(sortList[i].Key);
                }
            }
            if (ToolsKit.isStringNotEmpty(fox_tokenid_edit.Text))
            {
                int.TryParse(fox_tokenid_edit.Text, out tokenId);
            }
            else
            {
                tokenId = 0;
            }


            MarketModel[] li;
            try
            {
                // The request runs on a worker thread; the arguments are page size, page index,
                // generation, property, sort and token id, each followed by a true flag, and the
                // total page and record counts come back through out parameters.
                li = await Task.Run(() => foxserver.GetMarketList(2, true, pageSize, true, pageIndex1, true, daishu1, true, property1, true, paixu1, true, tokenId, true, out pagecount1, out pagecountSpecified, out allcount1, out allcountSpecified));
            }
            catch (Exception e)
            {
                // A failed first page replaces the list with a single Tokenid -99 item; a failed
                // later page keeps the loaded items and resets the footer to "查看更多" so the user
                // can try again.
                if (step == 1)
                {
                    foxs.Clear();
                    MarketModel fox = new MarketModel();
                    fox.Tokenid = -99;
                    foxs.Add(fox);

                    _swipeRefreshLayout.Refreshing = false;
                }
                else
                {
                    foxs[foxs.Count - 1].Fight = 1;
                    foxs[foxs.Count - 1].Picture = "查看更多";
                }
                _myRecyclerAdapter.NotifyDataSetChanged();
                ToastUtils.toastShow(Activity, "请求数据异常！", e.Message);
                return;
            }
            // Example: page 3 is requested with step 3; a pull-to-refresh meanwhile sets
            // pageIndex1 back to 1, so when page 3 arrives 3 != 1 and it is dropped.
            if (step != 1 && step != pageIndex1) { return; }  //加载更多时又下拉刷新了：这一页不属于刷新后的列表

            tFoxBases = new List<MarketModel>(li);
            if (step == 1)
            {
                foxs.Clear();
                foxs.AddRange(tFoxBases);

                // An empty first page leaves only the Tokenid -99 item, with no footer.
                if (foxs.Count == 0)
                {
                    MarketModel fox = new MarketModel();
                    fox.Tokenid = -99;
                    foxs.Add(fox);
                    _swipeRefreshLayout.Refreshing = false;
                    _myRecyclerAdapter.NotifyDataSetChanged();
                }
                else
                {

                    MarketModel fox = new MarketModel();
                    // Example: with pageSize 10, a first page of 10 items gets a footer with Fight
                    // 1, one of 7 items gets Fight 4; both carry the "查看更多" label.
                    if (tFoxBases.Count >= pageSize)
                    {
                        fox.Fight = 1;
                    }
                    else
                    {
                        fox.Fight = 4;
                    }
                    fox.Picture = "查看更多";
                    foxs.Add(fox);

                    _swipeRefreshLayout.Refreshing = false;
                    _myRecyclerAdapter.NotifyDataSetChanged();
                }
            }
            else
            {
                MarketModel fox = new MarketModel();
                // On append, a Tokenid -99 item at the head is dropped first, then the last item,
                // the old footer, is removed before the new page is added.
                if (foxs.Count > 1 && foxs[0].Tokenid == -99)
                {
                    foxs.RemoveAt(0);
                }
                foxs.Remove(foxs[foxs.Count - 1]);

                // A non-empty page gets a new load-more footer (Fight 1); an empty page gets Fight
                // 3 with "没有更多数据".
                if (tFoxBases.Count > 0)
                {
                    fox.Fight = 1;
                    fox.Picture = "查看更多";
                }
                else
                {
                    fox.Fight = 3;
                    fox.Picture = "没有更多数据";
                }

                foxs.AddRange(tFoxBases);
                foxs.Add(fox);
                _myRecyclerAdapter.NotifyDataSetChanged();
            }

            // The index moves on only when items arrived, so after an empty page the next
            // load-more asks for the same page again.
            if (tFoxBases.Count > 0)
            {
                pageIndex1++;
            }
        }

        private void OnItemClick(object sender, int position)
        {
            // Passes the item at position in foxs as JSON under "bean", with "index" 4, to
            // FoxPropertyActivity.
            if (PerfectClick.check()) return;

            string bean = JsonConvert.SerializeObject(foxs[position]);
            Intent intent = new Intent(Activity, typeof(SylaDor.actJava.foxThreeDimensional.FoxPropertyActivity));
            intent.PutExtra("bean", bean);
            intent.PutExtra("index", 4);
            StartActivity(intent);
        }


    }
}
