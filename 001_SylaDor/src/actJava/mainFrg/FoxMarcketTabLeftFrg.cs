/*
 * Shows a paged market list fetched from FoxCtrl.GetMarketList, with pull-to-refresh, a load-more
 * footer row, three single-choice filter grids and a token id search box. Any filter choice or
 * search closes the bottom filter panel and reloads from page 1, while a footer tap requests the
 * page held in pageIndex1. getFoxList reads the checked filter items and the edit text, runs the
 * blocking service call on a background task, then rebuilds foxs. After a request, foxs ends
 * either with a footer item or holds a single Tokenid -99 placeholder. The chosen filter values
 * sit in static fields, so all instances share them.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.adapter;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.foxThreeDimensional;
using SylaDor.actJava.utils;
using SylaDor.WCF.Fox;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace SylaDor.actJava.mainFrg
{
    public class FoxMarcketTabLeftFrg : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Bundle keys under which newInstance stores its two string arguments.
        /// </summary>
        private static string FLASH_CARD_QUESTION = "card_question";
        private static string FLASH_CARD_ANSWER = "card_answer";

        /// <summary>
        /// Page number sent with the next request. It is reset to 1 on refresh, and getFoxList
        /// advances it only when a page comes back with items.
        /// </summary>
        private int pageIndex1 = 1;
        /// <summary>
        /// Items requested per page, and also the count getFoxList compares a first page against to
        /// decide the footer state.
        /// </summary>
        private int pageSize = 10;
        /// <summary>
        /// Filled through the out parameters of GetMarketList, as are pagecountSpecified and
        /// allcountSpecified.
        /// </summary>
        private int pagecount1;
        private int allcount1;

        private FoxCtrl foxserver = null;
        private bool pagecountSpecified = false, allcountSpecified = false;
        /// <summary>
        /// Items of the latest successful response, kept apart from foxs so the footer state can be
        /// chosen from the size of this page alone.
        /// </summary>
        List<MarketModel> tFoxBases;
        /// <summary>
        /// Backing list for the main RecyclerView: loaded items followed by one footer entry, or a
        /// single placeholder with Tokenid -99. OnLookLoadMoreClick and getData treat its last
        /// element as the footer, and OnItemClick uses adapter positions as indexes into it.
        /// </summary>
        List<MarketModel> foxs = new List<MarketModel>();

        private Android.Support.V7.Widget.RecyclerView _recyclerView;
        private FoxMarketVpLeftAdapter _myRecyclerAdapter;
        private Android.Support.V7.Widget.LinearLayoutManager _linearLayoutManager;
        private SwipeRefreshLayout _swipeRefreshLayout;
        private LinearLayout fox_market_top_gens_lay, fox_market_top_property_lay, fox_market_top_search_lay, fox_market_top_sort_lay, fox_market_searh_btm, fox_maket_gens_lay, fox_maket_search_lay, fox_maket_property_choice_lay, fox_maket_sort_choice_lay;
        private TextView fox_market_screen_one_text, fox_market_screen_two_text, fox_market_screen_three_text, fox_market_screen_sort_text;
        private ImageView fox_market_screen_one_img, fox_market_screen_two_img, fox_market_screen_three_img, fox_market_screen_sort_img;
        private View fox_maket_none_lay;
        private EditText fox_tokenid_edit;
        private Button fox_tokenid_search;
        /// <summary>
        /// Token id filter sent to the service. It is 0 when the search box is empty or its text is
        /// not a valid integer.
        /// </summary>
        private int tokenId = 0;
        private Handler handle = new Handler();
        /// <summary>
        /// True while the bottom filter panel is open. btmShowDismiss resets the header only when
        /// this is set.
        /// </summary>
        private bool screeningVisible = false;
        private bool oneLayVisible = false;
        private bool twoVisible = false;
        private bool threeVisible = false;
        private bool sortVisible = false;
        /// <summary>
        /// Option lists for the three filter grids, built for each fragment instance. Their IsCheck
        /// flags are the selection state that getFoxList turns into request values.
        /// </summary>
        private List<SylaDor.actJava.entity.ActSearchTitle> proList = CommonUtils.getMarketPro();
        private List<SylaDor.actJava.entity.ActSearchTitle> gensList = CommonUtils.getGens();
        private List<SylaDor.actJava.entity.ActSearchTitle> sortList = CommonUtils.getSortPro();
        /// <summary>
        /// Generation, sort and property values sent with each request. Because they are static,
        /// every instance shares them, and each keeps its last value when no item in the matching
        /// list is checked. -1 is sent when the generation option with key "11" is chosen.
        /// </summary>
        private static int daishu1 = -1;
        private static int paixu1 = 1;
        public static int property1 = 0;

        private FoxMarketMidProAdapter mFoxMarketMidProAdapter;
        private RecyclerView mFoxMarketMidRecyclerView;
        private FoxMarketMidProAdapter mFoxMarketGensProAdapter;
        private RecyclerView mFoxMarketGensRecyclerView;
        private FoxMarketMidProAdapter mFoxMarketSortProAdapter;
        private RecyclerView mFoxMarketSortRecyclerView;
        /// <summary>
        /// Creates the fragment with the two strings stored in its arguments bundle under the flash
        /// card keys.
        /// </summary>
        public static FoxMarcketTabLeftFrg newInstance(String question, String answer)
        {
            FoxMarcketTabLeftFrg frg = new FoxMarcketTabLeftFrg();
            Bundle bundle = new Bundle();
            bundle.PutString(FLASH_CARD_QUESTION, question);
            bundle.PutString(FLASH_CARD_ANSWER, answer);
            frg.Arguments = bundle;
            return frg;
        }

        /// <summary>
        /// Inflates the tab layout and wires every view before returning it.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var rootView = inflater.Inflate(Resource.Layout.fragment_fox_tab_left, container, false);
            initView(rootView);
            return rootView;
        }
        /// <summary>
        /// Looks up all header, panel and list views, attaches adapters and click handlers, and
        /// starts the first load of page 1.
        /// </summary>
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

            // The three filter grids share the FoxMarketMidProAdapter type. Each grid's click
            // handler keeps its own list single-select and then reloads.
            mFoxMarketMidRecyclerView = (RecyclerView)view.FindViewById(Resource.Id.fox_mar_pro_recyclerview);
            mFoxMarketMidRecyclerView.SetLayoutManager(new Android.Support.V7.Widget.GridLayoutManager(Activity, 3));
            mFoxMarketMidProAdapter = new FoxMarketMidProAdapter(proList, Activity);
            mFoxMarketMidRecyclerView.SetAdapter(mFoxMarketMidProAdapter);
            mFoxMarketMidProAdapter.ItemClick += OnProItemClick;

            mFoxMarketGensRecyclerView = (RecyclerView)view.FindViewById(Resource.Id.fox_mar_gens_recyclerview);
            mFoxMarketGensRecyclerView.SetLayoutManager(new Android.Support.V7.Widget.GridLayoutManager(Activity, 3));
            mFoxMarketGensProAdapter = new FoxMarketMidProAdapter(gensList, Activity);
            mFoxMarketGensRecyclerView.SetAdapter(mFoxMarketGensProAdapter);
            mFoxMarketGensProAdapter.ItemClick += OnGensItemClick;

            mFoxMarketSortRecyclerView = (RecyclerView)view.FindViewById(Resource.Id.fox_prosult_recyclerview);
            // The sort grid uses four columns, while the other two grids use three.
            mFoxMarketSortRecyclerView.SetLayoutManager(new Android.Support.V7.Widget.GridLayoutManager(Activity, 4));
            mFoxMarketSortProAdapter = new FoxMarketMidProAdapter(sortList, Activity);
            mFoxMarketSortRecyclerView.SetAdapter(mFoxMarketSortProAdapter);
            mFoxMarketSortProAdapter.ItemClick += OnSortItemClick;

            _swipeRefreshLayout = view.FindViewById<SwipeRefreshLayout>(Resource.Id.marcket_swipe_refresh_layout);
            _recyclerView = (Android.Support.V7.Widget.RecyclerView)view.FindViewById(Resource.Id.fox_mar_vp1_recyclerview);
            _linearLayoutManager = new Android.Support.V7.Widget.LinearLayoutManager(Activity);
            _recyclerView.SetLayoutManager(_linearLayoutManager);
            _myRecyclerAdapter = new FoxMarketVpLeftAdapter(foxs, Activity);
            // HasStableIds is set before SetAdapter because RecyclerView does not allow changing
            // it once the adapter has observers.
            _myRecyclerAdapter.HasStableIds = true;
            _recyclerView.SetAdapter(_myRecyclerAdapter);
            _myRecyclerAdapter.ItemClick += OnItemClick;
            // footClick is the footer row's event and starts loading the next page.
            _myRecyclerAdapter.footClick += OnLookLoadMoreClick;

            _swipeRefreshLayout.Refresh += delegate { _swipeRefreshLayout_Refresh(); };
            // Posting defers the first load until the view is attached, so the refresh spinner is
            // shown while page 1 is fetched.
            _swipeRefreshLayout.Post(() => { _swipeRefreshLayout.Refreshing = true; _swipeRefreshLayout_Refresh(); });

            // Each header tab opens the panel section for its number. When PerfectClick.check()
            // returns true, the click is dropped.
            fox_market_top_gens_lay.Click += delegate {
                if (PerfectClick.check()) { return; };
                controlBtmClassifyShow(1);
            };
            fox_market_top_property_lay.Click += delegate {
                if (PerfectClick.check()) { return; };
                controlBtmClassifyShow(2);
            };
            fox_market_top_sort_lay.Click += delegate {
                if (PerfectClick.check()) { return; };
                controlBtmClassifyShow(3);
            };
            fox_market_top_search_lay.Click += delegate {
                if (PerfectClick.check()) { return; };
                controlBtmClassifyShow(4);
            };
            fox_market_searh_btm.Click += delegate {
            };
            // Tapping the empty area closes the filter panel without reloading.
            fox_maket_none_lay.Click += delegate {
                if (PerfectClick.check()) { return; };
                btmShowDismiss();
            };
            // The search button closes the panel and reloads page 1 with whatever token id is in
            // the edit box.
            fox_tokenid_search.Click += delegate {
                if (PerfectClick.check()) { return; };
                screenSearch();
            };
        }
        /// <summary>
        /// Shared reload path for every filter choice and for the search button: close the panel,
        /// show the spinner, then request page 1.
        /// </summary>
        void screenSearch()
        {
            btmShowDismiss();
            _swipeRefreshLayout.Refreshing = true;
            _swipeRefreshLayout_Refresh();
        }
        /// <summary>
        /// Marks only the tapped property option as checked. Key "0" puts the default label back on
        /// the tab, and any other key shows the option's Value. The token id box is then cleared,
        /// so the reload sends tokenId 0.
        /// </summary>
        void OnProItemClick(object sender, int position)
        {
            if (PerfectClick.check()) { return; };
            for (int i = 0; i < proList.Count; i++)
            {
                if (i == position)
                {
                    proList[i].IsCheck = true;
                    if (proList[i].Key.Equals("0"))
                    {
                        fox_market_screen_two_text.Text = "价格/属性";
                    }
                    else { fox_market_screen_two_text.Text = proList[i].Value; }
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
        /// Same single-select pattern for generations. Key "11" puts the default tab label back,
        /// and getFoxList maps that key to daishu1 = -1.
        /// </summary>
        void OnGensItemClick(object sender, int position)
        {
            if (PerfectClick.check()) { return; };
            for (int i = 0; i < gensList.Count; i++)
            {
                if (i == position)
                {
                    gensList[i].IsCheck = true;
                    if (gensList[i].Key.Equals("11"))
                    {
                        fox_market_screen_one_text.Text = "代数";
                    }
                    else { fox_market_screen_one_text.Text = gensList[i].Value; }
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
        /// Same single-select pattern for sorting. Key "0" shows one fixed tab label, and any other
        /// key shows the other.
        /// </summary>
        void OnSortItemClick(object sender, int position)
        {
            if (PerfectClick.check()) { return; };
            for (int i = 0; i < sortList.Count; i++)
            {
                if (i == position)
                {
                    sortList[i].IsCheck = true;
                    if (sortList[i].Key.Equals("0"))
                    {
                        fox_market_screen_sort_text.Text = "排序(正)";
                    }
                    else { fox_market_screen_sort_text.Text = "排序(倒)"; }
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
        /// Closes the bottom panel, returns the header texts to the idle color and sets the icons
        /// to vip_first. It does nothing when the panel is already closed.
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
                fox_market_screen_one_img.SetImageResource(Resource.Drawable.vip_first);
                fox_market_screen_two_img.SetImageResource(Resource.Drawable.vip_first);
                fox_market_screen_sort_img.SetImageResource(Resource.Drawable.vip_first);
            }
        }
        /// <summary>
        /// Opens the bottom panel and shows only the section for witchShow: 1 is the generation
        /// grid, 2 the property grid, 3 the sort grid and 4 the token search. The chosen tab gets
        /// the highlight color and the rest the idle one. A value outside 1 to 4 still opens the
        /// container and sets screeningVisible, but leaves section visibility as it was.
        /// </summary>
        private void controlBtmClassifyShow(int witchShow)
        {
            if (!screeningVisible) { fox_market_searh_btm.Visibility = ViewStates.Visible; }
            switch (witchShow)
            {
                case 1:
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
                    fox_market_screen_three_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_sort_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_one_img.SetImageResource(Resource.Drawable.vip_first_select);
                    fox_market_screen_two_img.SetImageResource(Resource.Drawable.vip_first);
                    fox_market_screen_sort_img.SetImageResource(Resource.Drawable.vip_first);
                    break;
                case 2:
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
                    fox_market_screen_three_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_sort_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_one_img.SetImageResource(Resource.Drawable.vip_first);
                    fox_market_screen_two_img.SetImageResource(Resource.Drawable.vip_first_select);
                    fox_market_screen_sort_img.SetImageResource(Resource.Drawable.vip_first);
                    break;
                case 3:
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
                    fox_market_screen_one_img.SetImageResource(Resource.Drawable.vip_first);
                    fox_market_screen_two_img.SetImageResource(Resource.Drawable.vip_first);
                    fox_market_screen_sort_img.SetImageResource(Resource.Drawable.vip_first_select);
                    break;
                case 4:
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
                    fox_market_screen_one_img.SetImageResource(Resource.Drawable.vip_first);
                    fox_market_screen_two_img.SetImageResource(Resource.Drawable.vip_first);
                    fox_market_screen_sort_img.SetImageResource(Resource.Drawable.vip_first);
                    break;
            }
            screeningVisible = true;
        }

        /// <summary>
        /// Refreshes restart from page 1. getFoxList compares a load-more response against this
        /// reset pageIndex1 when deciding whether to drop it.
        /// </summary>
        private void _swipeRefreshLayout_Refresh()
        {
            pageIndex1 = 1;
            getData(1);
        }
        /// <summary>
        /// The footer is the last element of foxs. It is switched to state 2 with a loading text
        /// before page pageIndex1 is requested. Example: after a refresh returns 10 items
        /// pageIndex1 is 2, so this call requests page 2 with step 2.
        /// </summary>
        private void OnLookLoadMoreClick(object sender, int position)
        {
            if (PerfectClick.check()) { return; };
            foxs[foxs.Count - 1].Fight = 2;
            foxs[foxs.Count - 1].Picture = "正在加载中...";
            _myRecyclerAdapter.NotifyDataSetChanged();
            getData(pageIndex1);
        }
        /// <summary>
        /// Without a connection no request is made. The spinner stops, a footer left in loading
        /// state 2 goes back to state 1 with its more text, and a toast is shown.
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
            }
            else
            {
                getFoxList(step);
            }
        }
        /// <summary>
        /// Builds the request from the checked filter items and the search box, fetches on a
        /// background task and rebuilds foxs. step is 1 for a refresh and the requested page number
        /// for load-more; the service call itself sends pageIndex1.
        /// </summary>
        private async void getFoxList(int step)
        {
            foxserver = new FoxCtrl();

            // When no generation item is checked, daishu1 keeps its previous value. Key "11" maps
            // to -1, and any other key is parsed as an integer.
            for (int i = 0; i < gensList.Count; i++)
            {
                if (gensList[i].IsCheck)
                {
                    if (gensList[i].Key.Equals("11"))
                    {
                        daishu1 = -1;
                    }
                    else
                    {
                        daishu1 = int.Parse(gensList[i].Key);
                    }
                }
            }
            // Property and sort keys are parsed with int.Parse, which throws on a non-numeric key,
            // and these loops run outside the try block below.
            for (int i = 0; i < proList.Count; i++)
            {
                if (proList[i].IsCheck) { property1 = int.Parse(proList[i].Key); }
            }
            for (int i = 0; i < sortList.Count; i++)
            {
                if (sortList[i].IsCheck) { paixu1 = int.Parse(sortList[i].Key); }
            }
            if (ToolsKit.isStringNotEmpty(fox_tokenid_edit.Text))
            {
                // TryParse sets tokenId to 0 when the text is not a valid integer. For example,
                // "12a" sends 0.
                int.TryParse(fox_tokenid_edit.Text, out tokenId);
            }
            else { tokenId = 0; }
            MarketModel[] li;
            try
            {
                // Task.Run keeps the blocking call off the UI thread, and await resumes on the UI
                // context, so the views can be updated below. Each argument is paired with true
                // for its Specified flag, and the page and total counts come back through the out
                // fields.
                li = await System.Threading.Tasks.Task.Run(() => foxserver.GetMarketList(1, true, pageSize, true, pageIndex1, true, daishu1, true, property1, true, paixu1, true, tokenId, true, out pagecount1, out pagecountSpecified, out allcount1, out allcountSpecified));
            }
            catch (Exception e)
            {
                // A failed refresh replaces the list with the single Tokenid -99 placeholder. A
                // failed load-more keeps the loaded items and turns the footer back to state 1
                // with its more text.
                if (step == 1)
                {
                    foxs.Clear();
                    MarketModel bean2 = new MarketModel();
                    bean2.Tokenid = -99;
                    foxs.Add(bean2);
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
            if (step != 1 && step != pageIndex1) { return; }  //加载更多时又下拉刷新了：这一页不属于刷新后的列表
            tFoxBases = new List<MarketModel>(li);
            if (step == 1)
            {
                foxs.Clear();
                foxs.AddRange(tFoxBases);
                // An empty first page shows only the -99 placeholder and adds no footer.
                if (foxs.Count == 0)
                {
                    MarketModel bean2 = new MarketModel();
                    bean2.Tokenid = -99;
                    foxs.Add(bean2);
                    _swipeRefreshLayout.Refreshing = false;
                    _myRecyclerAdapter.NotifyDataSetChanged();
                }
                else
                {
                    MarketModel bean1 = new MarketModel();
                    bean1.Fight = 1;
                    // A full first page gets footer state 1 so more can be requested, and a
                    // shorter one gets state 4. Example: with pageSize 10, a page of 7 items gives
                    // state 4.
                    if (tFoxBases.Count >= pageSize)
                    {
                        bean1.Fight = 1;
                    }
                    else
                    {
                        bean1.Fight = 4;
                    }
                    bean1.Picture = "查看更多";
                    foxs.Add(bean1);
                    _swipeRefreshLayout.Refreshing = false;
                    _myRecyclerAdapter.NotifyDataSetChanged();
                }
            }
            else
            {
                MarketModel foxLoad = new MarketModel();
                // A leading -99 placeholder is dropped once other entries exist. The old footer is
                // then removed before the new page and a fresh footer are appended.
                if (foxs.Count > 1 && foxs[0].Tokenid == -99)
                {
                    foxs.RemoveAt(0);
                }
                foxs.Remove(foxs[foxs.Count - 1]);
                // An empty page ends the list with footer state 3 and its no-more text. Otherwise
                // the footer returns to state 1.
                if (tFoxBases.Count > 0)
                {
                    foxLoad.Fight = 1;
                    foxLoad.Picture = "查看更多";
                }
                else
                {
                    foxLoad.Fight = 3;
                    foxLoad.Picture = "没有更多数据";
                }
                foxs.AddRange(tFoxBases);
                foxs.Add(foxLoad);
                _myRecyclerAdapter.NotifyDataSetChanged();
            }
            // Only a page with items advances pageIndex1, so after an empty page the next
            // load-more asks for the same page again. Example: if page 3 returns nothing,
            // pageIndex1 stays 3.
            if (tFoxBases.Count > 0) { pageIndex1++; }
        }
        /// <summary>
        /// Serializes the tapped entry of foxs to JSON and passes it under "bean", with "index" set
        /// to 3, to FoxPropertyActivity.
        /// </summary>
        void OnItemClick(object sender, int position)
        {
            if (PerfectClick.check()) { return; };
            string object_String = JsonConvert.SerializeObject(foxs[position]);
            Intent intent = new Intent(Activity, typeof(actJava.foxThreeDimensional.FoxPropertyActivity));
            intent.PutExtra("bean", object_String);
            intent.PutExtra("index", 3);
            this.StartActivity(intent);
        }
    }
}
