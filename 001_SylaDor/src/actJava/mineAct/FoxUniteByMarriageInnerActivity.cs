/*
 * Shows a paged list of foxes fetched with FoxCtrl.GetMyFox, narrowed by four single-choice filter
 * panels, and lets the user pick one entry. The picked entry is serialized into local preferences,
 * and then the activity closes. initview wires the views and posts an initial refresh. Each
 * refresh or filter choice resets pageIndex1 to 1 and calls getData(1), while the footer row calls
 * getData with the current page. getData checks the token and the network. getFoxList then reads
 * the checked item of each filter list, queries the server off the UI thread, and rebuilds or
 * extends foxs, the list it shares with FoxMarriageInnerAdapter.
 */
using System.Collections.Generic;
using System;
using SylaDor.actJava.entity;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.utils;
using SylaDor.WCF.Fox;
using Newtonsoft.Json;
using Android.App;
using Android.Support.V7.App;
using Android.Graphics;
using Android.Support.V4.Widget;
using Java.IO;
using SylaDor.actJava.adapter;

namespace SylaDor.actJava.mineAct
{
    [Activity(Label = "FoxUniteByMarriageInnerActivity")]
    public class FoxUniteByMarriageInnerActivity : BaseActivity
    {
        private Context mContext;
        RecyclerView _recyclerView;
        FoxMarriageInnerAdapter _myRecyclerAdapter;
        LinearLayoutManager _linearLayoutManager;
        SwipeRefreshLayout _swipeRefreshLayout;
        int pagecount1;
        int allcount1;

        /// <summary>
        /// A fresh FoxCtrl is assigned on every getFoxList call, so no client state carries over
        /// between requests.
        /// </summary>
        FoxCtrl foxserver;
        /// <summary>
        /// Holds only the rows of the latest response; getFoxList reads it after the await to
        /// choose the footer state and to decide whether pageIndex1 advances.
        /// </summary>
        List<tFoxBase> tFoxBases;

        /// <summary>
        /// Stays null when the intent has no "tokenid" extra, and getData then refuses every load;
        /// otherwise it is parsed as an int for the request unless tag is "other".
        /// </summary>
        string tokenId;
        string tag;
        #region 筛选
        //筛选
        LinearLayout fox_market_top_gens_lay, fox_market_top_property_lay, fox_market_top_search_lay, fox_market_top_sort_lay, fox_market_searh_btm;
        LinearLayout fox_maket_gens_lay, fox_maket_search_lay, fox_maket_property_choice_lay, fox_maket_sort_choice_lay;
        TextView fox_market_screen_one_text, fox_market_screen_two_text, fox_market_screen_three_text, fox_market_screen_sort_text;
        ImageView fox_market_screen_one_img, fox_market_screen_two_img, fox_market_screen_three_img, fox_market_screen_sort_img;
        View fox_maket_none_lay;
        /// <summary>
        /// screeningVisible tracks whether the filter container fox_market_searh_btm is shown:
        /// controlBtmClassifyShow sets it true and btmShowDismiss only acts while it is true.
        /// </summary>
        bool screeningVisible, oneLayVisible, twoVisible, threeVisible, sortVisible;
        /// <summary>
        /// Each of the four filter grids uses FoxMarketMidProAdapter over one of gensList, proList,
        /// sortList or kongList, and each pairs with its own click handler below.
        /// </summary>
        FoxMarketMidProAdapter mFoxMarketGensProAdapter;
        RecyclerView mFoxMarketGensRecyclerView;
        FoxMarketMidProAdapter mFoxMarketMidProAdapter;
        RecyclerView mFoxMarketMidRecyclerView;
        FoxMarketMidProAdapter mFoxMarketSortProAdapter;
        RecyclerView mFoxMarketSortRecyclerView;
        FoxMarketMidProAdapter mFoxMarketKongProAdapter;
        RecyclerView mFoxMarketKongRecyclerView;
        #endregion
        Dialog mDialog;

        /// <summary>
        /// The layout must be set before initview, because every FindViewById there looks up views
        /// of ac_fox_market.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ac_fox_market);
            mContext = this;
            initview();
        }

        /// <summary>
        /// 点击回退按钮
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Any selected menu item, including the up arrow that initview enables on the toolbar,
            // closes the activity.
            Finish();
            return base.OnOptionsItemSelected(item);
        }

        Handler handle = new Handler();

        /// <summary>
        /// 初始化布局
        /// </summary>
        void initview()
        {
            // tag is read only together with tokenid; without that extra both stay null.
            if (Intent.HasExtra("tokenid"))
            {
                tokenId = Intent.GetStringExtra("tokenid");
                tag = Intent.GetStringExtra("tag");
            }
            Android.Support.V7.Widget.Toolbar toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            // A caller-supplied "title" extra replaces the default toolbar title.
            if (Intent.HasExtra("title"))
            {
                SupportActionBar.Title = Intent.GetStringExtra("title");
            }
            else
            {
                SupportActionBar.Title = "内部联姻";
            }
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            //筛选
            fox_market_top_gens_lay = FindViewById<LinearLayout>(Resource.Id.fox_market_top_gens_lay);
            fox_market_top_property_lay = FindViewById<LinearLayout>(Resource.Id.fox_market_top_property_lay);
            fox_market_top_search_lay = FindViewById<LinearLayout>(Resource.Id.fox_market_top_search_lay);
            fox_market_top_sort_lay = FindViewById<LinearLayout>(Resource.Id.fox_market_top_sort_lay);
            fox_market_searh_btm = FindViewById<LinearLayout>(Resource.Id.fox_market_searh_btm);
            fox_maket_gens_lay = FindViewById<LinearLayout>(Resource.Id.fox_maket_gens_lay);
            fox_maket_search_lay = FindViewById<LinearLayout>(Resource.Id.fox_maket_search_lay);
            fox_maket_property_choice_lay = FindViewById<LinearLayout>(Resource.Id.fox_maket_property_choice_lay);
            fox_maket_sort_choice_lay = FindViewById<LinearLayout>(Resource.Id.fox_maket_sort_choice_lay);
            fox_market_screen_one_text = FindViewById<TextView>(Resource.Id.fox_market_screen_one_text);
            fox_market_screen_two_text = FindViewById<TextView>(Resource.Id.fox_market_screen_two_text);
            fox_market_screen_three_text = FindViewById<TextView>(Resource.Id.fox_market_screen_three_text);
            fox_market_screen_sort_text = FindViewById<TextView>(Resource.Id.fox_market_screen_sort_text);
            fox_market_screen_one_img = FindViewById<ImageView>(Resource.Id.fox_market_screen_one_img);
            fox_market_screen_two_img = FindViewById<ImageView>(Resource.Id.fox_market_screen_two_img);
            fox_market_screen_three_img = FindViewById<ImageView>(Resource.Id.fox_market_screen_three_img);
            fox_market_screen_sort_img = FindViewById<ImageView>(Resource.Id.fox_market_screen_sort_img);
            fox_maket_none_lay = FindViewById<View>(Resource.Id.fox_maket_none_lay);
            // Each filter grid has three columns, and its adapter wraps the same list instance
            // that the click handlers mutate, so NotifyDataSetChanged shows the new IsCheck flags.
            // Field initializers fill these lists before OnCreate runs, so they are populated here
            // even though they are declared further down.
            mFoxMarketGensRecyclerView = (RecyclerView)FindViewById(Resource.Id.fox_maket_gens_lay_recy);
            mFoxMarketGensRecyclerView.SetLayoutManager(new GridLayoutManager(this, 3));
            mFoxMarketGensProAdapter = new FoxMarketMidProAdapter(gensList, this);
            mFoxMarketGensRecyclerView.SetAdapter(mFoxMarketGensProAdapter);
            mFoxMarketGensProAdapter.ItemClick += OnGensItemClick;
            mFoxMarketMidRecyclerView = (RecyclerView)FindViewById(Resource.Id.fox_maket_property_choice_lay_recy);
            mFoxMarketMidRecyclerView.SetLayoutManager(new GridLayoutManager(this, 3));
            mFoxMarketMidProAdapter = new FoxMarketMidProAdapter(proList, this);
            mFoxMarketMidRecyclerView.SetAdapter(mFoxMarketMidProAdapter);
            mFoxMarketMidProAdapter.ItemClick += OnProItemClick;
            mFoxMarketSortRecyclerView = (RecyclerView)FindViewById(Resource.Id.fox_maket_sort_choice_lay_recy);
            mFoxMarketSortRecyclerView.SetLayoutManager(new GridLayoutManager(this, 3));
            mFoxMarketSortProAdapter = new FoxMarketMidProAdapter(sortList, this);
            mFoxMarketSortRecyclerView.SetAdapter(mFoxMarketSortProAdapter);
            mFoxMarketSortProAdapter.ItemClick += OnSortItemClick;
            mFoxMarketKongRecyclerView = (RecyclerView)FindViewById(Resource.Id.fox_maket_search_lay_recy1);
            mFoxMarketKongRecyclerView.SetLayoutManager(new GridLayoutManager(this, 3));
            mFoxMarketKongProAdapter = new FoxMarketMidProAdapter(kongList, this);
            mFoxMarketKongRecyclerView.SetAdapter(mFoxMarketKongProAdapter);
            mFoxMarketKongProAdapter.ItemClick += OnKongItemClick;

            _swipeRefreshLayout = FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefresh);
            _recyclerView = (RecyclerView)FindViewById(Resource.Id.Recy);
            _linearLayoutManager = new LinearLayoutManager(this);
            _recyclerView.SetLayoutManager(_linearLayoutManager);

            // The adapter holds foxs itself, and getFoxList only changes that list in place
            // (Clear, AddRange, Add, Remove), so the adapter always sees the current rows.
            _myRecyclerAdapter = new FoxMarriageInnerAdapter(foxs, this);
            _myRecyclerAdapter.HasStableIds = true;
            _recyclerView.SetAdapter(_myRecyclerAdapter);
            _myRecyclerAdapter.ItemClick += OnItemClick;
            // footClick comes from the footer row at the end of foxs and triggers loading of the
            // next page.
            _myRecyclerAdapter.footClick += OnLookLoadMoreClick;

            _swipeRefreshLayout.Refresh += delegate
            {
                _swipeRefreshLayout_Refresh();
            };

            // Post defers the first load until the view is attached, so the refresh spinner is
            // visible while page 1 is fetched.
            _swipeRefreshLayout.Post(() =>
            {
                _swipeRefreshLayout.Refreshing = true;
                _swipeRefreshLayout_Refresh();
            });

            // Each of the four header tabs opens its own sub-panel: 1 opens generations, 2
            // property, 3 sort, 4 search. A click is dropped whenever PerfectClick.check() returns
            // true, as in every handler here.
            fox_market_top_gens_lay.Click += delegate
            {
                if (PerfectClick.check())
                {
                    return;
                }
                controlBtmClassifyShow(1);
            };
            fox_market_top_property_lay.Click += delegate
            {
                if (PerfectClick.check())
                {
                    return;
                }
                controlBtmClassifyShow(2);
            };
            fox_market_top_sort_lay.Click += delegate
            {
                if (PerfectClick.check())
                {
                    return;
                }
                controlBtmClassifyShow(3);
            };
            fox_market_top_search_lay.Click += delegate
            {
                if (PerfectClick.check())
                {
                    return;
                }
                controlBtmClassifyShow(4);
            };
            fox_market_searh_btm.Click += delegate
            {

            };
            // Tapping fox_maket_none_lay closes the panel without touching any filter selection or
            // reloading.
            fox_maket_none_lay.Click += delegate
            {
                if (PerfectClick.check())
                {
                    return;
                }
                btmShowDismiss();
            };
        }

        /// <summary>
        /// 确定后搜索
        /// </summary>
        private void screenSearch()
        {
            // The panel is closed first, then the spinner is shown and page 1 is reloaded.
            // getFoxList picks up the new filter from the IsCheck flags that the calling handler
            // has just set.
            btmShowDismiss();
            _swipeRefreshLayout.Refreshing = true;
            _swipeRefreshLayout_Refresh();
        }


        /// <summary>
        /// Single choice: only the tapped position becomes checked, and every other item is
        /// cleared. For example, tapping position 2 checks proList[2] and puts its Value on the
        /// tab, and getFoxList later parses its Key into isGestating. A Key of "-1" shows the
        /// default label instead.
        /// </summary>
        private void OnProItemClick(object sender, int position)
        {
            if (PerfectClick.check())
            {
                return;
            }
            for (int i = 0; i < proList.Count; i++)
            {
                if (i == position)
                {
                    proList[i].IsCheck = true;
                    if (proList[i].Key == "-1")
                    {
                        fox_market_screen_two_text.Text = "全部";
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
        /// Same single-choice pattern for generations: the checked Key is sent as the genes string,
        /// and a Key of "-1" restores the default tab label.
        /// </summary>
        private void OnGensItemClick(object sender, int position)
        {
            if (PerfectClick.check())
            {
                return;
            }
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
        /// Same pattern for sort: the checked Key is parsed into isready by getFoxList, and a Key
        /// of "-1" shows the default label.
        /// </summary>
        private void OnSortItemClick(object sender, int position)
        {
            if (PerfectClick.check())
            {
                return;
            }
            for (int i = 0; i < sortList.Count; i++)
            {
                if (i == position)
                {
                    sortList[i].IsCheck = true;
                    if (sortList[i].Key == "-1")
                    {
                        fox_market_screen_sort_text.Text = "全部";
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
        /// Same pattern for the status list, except that its default entry is recognised by an
        /// empty Key rather than "-1", and the Key is passed on unparsed as sta.
        /// </summary>
        private void OnKongItemClick(object sender, int position)
        {
            if (PerfectClick.check())
            {
                return;
            }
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
        /// /隐藏顶部筛选布局
        /// </summary>
        private void btmShowDismiss()
        {
            // Does nothing while the container is hidden; otherwise it hides it and returns all
            // four tab labels and icons to the unselected color and arrow.
            if (screeningVisible)
            {
                fox_market_searh_btm.Visibility = Android.Views.ViewStates.Gone;
                screeningVisible = false;
                fox_market_screen_one_text.SetTextColor(Color.ParseColor("#635F68"));
                fox_market_screen_two_text.SetTextColor(Color.ParseColor("#635F68"));
                fox_market_screen_three_text.SetTextColor(Color.ParseColor("#635F68"));
                fox_market_screen_sort_text.SetTextColor(Color.ParseColor("#635F68"));
                fox_market_screen_one_img.SetImageResource(Resource.Drawable.fox_market_screen_icon);
                fox_market_screen_two_img.SetImageResource(Resource.Drawable.fox_market_screen_icon);
                fox_market_screen_sort_img.SetImageResource(Resource.Drawable.fox_market_screen_icon);
                fox_market_screen_three_img.SetImageResource(Resource.Drawable.fox_market_screen_icon);
            }
        }

        /// <summary>
        /// 控制顶部筛选布局的显示
        /// </summary>
        private void controlBtmClassifyShow(int witchShow)
        {
            // The container is only made visible if hidden, so clicking another tab while it is
            // open just swaps the sub-panel.
            if (!screeningVisible)
            {
                fox_market_searh_btm.Visibility = Android.Views.ViewStates.Visible;
            }
            // Exactly one sub-panel becomes visible. Its tab label turns to the highlight color
            // and its icon to the up arrow, and the other three are reset. Mapping: 1 uses the
            // gens panel and one_text, 2 the property panel and two_text, 3 the sort panel and
            // sort_text, 4 the search panel and three_text.
            switch (witchShow)
            {
                case 1:
                    fox_maket_gens_lay.Visibility = Android.Views.ViewStates.Visible;
                    fox_maket_property_choice_lay.Visibility = Android.Views.ViewStates.Gone;
                    fox_maket_sort_choice_lay.Visibility = Android.Views.ViewStates.Gone;
                    fox_maket_search_lay.Visibility = Android.Views.ViewStates.Gone;
                    oneLayVisible = true;
                    twoVisible = false;
                    threeVisible = false;
                    sortVisible = false;
                    fox_market_screen_one_text.SetTextColor(Color.ParseColor("#EDAD6E"));
                    fox_market_screen_two_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_sort_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_three_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_one_img.SetImageResource(Resource.Drawable.fox_market_up_icon);
                    fox_market_screen_two_img.SetImageResource(Resource.Drawable.fox_market_screen_icon);
                    fox_market_screen_sort_img.SetImageResource(Resource.Drawable.fox_market_screen_icon);
                    fox_market_screen_three_img.SetImageResource(Resource.Drawable.fox_market_screen_icon);
                    break;
                case 2:
                    fox_maket_gens_lay.Visibility = Android.Views.ViewStates.Gone;
                    fox_maket_property_choice_lay.Visibility = Android.Views.ViewStates.Visible;
                    fox_maket_sort_choice_lay.Visibility = Android.Views.ViewStates.Gone;
                    fox_maket_search_lay.Visibility = Android.Views.ViewStates.Gone;
                    oneLayVisible = false;
                    twoVisible = true;
                    threeVisible = false;
                    sortVisible = false;
                    fox_market_screen_one_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_two_text.SetTextColor(Color.ParseColor("#EDAD6E"));
                    fox_market_screen_sort_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_three_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_one_img.SetImageResource(Resource.Drawable.fox_market_screen_icon);
                    fox_market_screen_two_img.SetImageResource(Resource.Drawable.fox_market_up_icon);
                    fox_market_screen_sort_img.SetImageResource(Resource.Drawable.fox_market_screen_icon);
                    fox_market_screen_three_img.SetImageResource(Resource.Drawable.fox_market_screen_icon);
                    break;
                case 3:
                    fox_maket_gens_lay.Visibility = Android.Views.ViewStates.Gone;
                    fox_maket_property_choice_lay.Visibility = Android.Views.ViewStates.Gone;
                    fox_maket_sort_choice_lay.Visibility = Android.Views.ViewStates.Visible;
                    fox_maket_search_lay.Visibility = Android.Views.ViewStates.Gone;
                    oneLayVisible = false;
                    twoVisible = false;
                    sortVisible = true;
                    threeVisible = false;
                    fox_market_screen_one_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_two_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_sort_text.SetTextColor(Color.ParseColor("#EDAD6E"));
                    fox_market_screen_three_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_one_img.SetImageResource(Resource.Drawable.fox_market_screen_icon);
                    fox_market_screen_two_img.SetImageResource(Resource.Drawable.fox_market_screen_icon);
                    fox_market_screen_sort_img.SetImageResource(Resource.Drawable.fox_market_up_icon);
                    fox_market_screen_three_img.SetImageResource(Resource.Drawable.fox_market_screen_icon);
                    break;
                case 4:
                    fox_maket_gens_lay.Visibility = Android.Views.ViewStates.Gone;
                    fox_maket_property_choice_lay.Visibility = Android.Views.ViewStates.Gone;
                    fox_maket_sort_choice_lay.Visibility = Android.Views.ViewStates.Gone;
                    fox_maket_search_lay.Visibility = Android.Views.ViewStates.Visible;
                    oneLayVisible = false;
                    twoVisible = false;
                    sortVisible = false;
                    threeVisible = true;
                    fox_market_screen_one_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_two_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_sort_text.SetTextColor(Color.ParseColor("#635F68"));
                    fox_market_screen_three_text.SetTextColor(Color.ParseColor("#EDAD6E"));
                    fox_market_screen_one_img.SetImageResource(Resource.Drawable.fox_market_screen_icon);
                    fox_market_screen_two_img.SetImageResource(Resource.Drawable.fox_market_screen_icon);
                    fox_market_screen_sort_img.SetImageResource(Resource.Drawable.fox_market_screen_icon);
                    fox_market_screen_three_img.SetImageResource(Resource.Drawable.fox_market_up_icon);
                    break;
            }
            // Set after the switch, so the container counts as shown whichever case ran.
            screeningVisible = true;
        }

        /// <summary>
        /// 下拉刷新
        /// </summary>
        private void _swipeRefreshLayout_Refresh()
        {
            // Resetting before the request makes GetMyFox ask for page 1, and step 1 makes
            // getFoxList replace foxs instead of appending.
            pageIndex1 = 1;
            getData(1);
        }

        /// <summary>
        /// pageIndex1 is the next page to request and advances only when a response has rows.
        /// pageSize is both the page size sent to the server and the threshold for the first page's
        /// footer state.
        /// </summary>
        int pageIndex1 = 1, pageSize = 10;
        /// <summary>
        /// Filter values sent with every request. They start at these defaults and are overwritten
        /// only from a checked list item, so with nothing checked the previous value stays.
        /// </summary>
        int isGestating = -1, isready = -1;
        string sta = "";
        string genes = "-1";
        List<ActSearchTitle> gensList = CommonUtils.getFoxGens();
        List<ActSearchTitle> proList = CommonUtils.getGestating();
        List<ActSearchTitle> sortList = CommonUtils.getReady();
        List<ActSearchTitle> kongList = CommonUtils.getSta();


        /// <summary>
        /// 点击加载更多
        /// </summary>
        private void OnLookLoadMoreClick(object sender, int position)
        {
            // The footer is always the last entry of foxs. Passing the current pageIndex1 as step
            // lets getFoxList notice, at the check after the await, whether a refresh happened
            // meanwhile.
            if (PerfectClick.check())
            {
                return;
            }
            //改变文本为正在刷新，同时不执行点击事件
            foxs[foxs.Count - 1]._id = 2;
            foxs[foxs.Count - 1]._tokenid = "正在加载中...";
            _myRecyclerAdapter.NotifyDataSetChanged();
            //刷新
            getData(pageIndex1);
        }

        void getData(int step)
        {
            // Without a token no request is made; the spinner is stopped so a pull-to-refresh does
            // not stay spinning.
            if (tokenId == null)
            {
                _swipeRefreshLayout.Refreshing = false;
                Toast.MakeText(this, "数据异常，请返回重试!", ToastLength.Short).Show();
                return;
            }
            if (!ToolsKit.isNetWorkConnected(this))
            {
                _swipeRefreshLayout.Refreshing = false;
                // Only a footer left in the loading state (_id 2) is turned back into a clickable
                // one, so a load-more can be retried. A placeholder or finished list is left
                // alone.
                if (foxs.Count > 0 && foxs[foxs.Count - 1]._id == 2)
                {
                    foxs[foxs.Count - 1]._id = 1;
                    foxs[foxs.Count - 1]._tokenid = "查看更多";
                    _myRecyclerAdapter.NotifyDataSetChanged();
                }
                Toast.MakeText(this, "请检查网络是否连接!", ToastLength.Short).Show();
                return;
            }
            getFoxList(step);
        }

        List<tFoxBase> foxs = new List<tFoxBase>();
        /// <summary>
        /// The request page comes from pageIndex1, while step only selects replace (1) or append.
        /// Because the method is async void, only exceptions inside the try are handled here. The
        /// code after the await updates foxs and the adapter.
        /// </summary>
        async void getFoxList(int step)
        {
            // Each loop keeps the Key of the last checked item; the gestating and ready Keys are
            // parsed as ints, while genes and sta stay strings.
            for (int i = 0; i < gensList.Count; i++)
            {
                if (gensList[i].IsCheck)
                {
                    genes = gensList[i].Key;
                }
            }
            for (int i = 0; i < proList.Count; i++)
            {
                if (proList[i].IsCheck)
                {
                    isGestating = int.Parse(proList[i].Key);
                }
            }
            for (int i = 0; i < sortList.Count; i++)
            {
                if (sortList[i].IsCheck)
                {
                    isready = int.Parse(sortList[i].Key);
                }
            }
            for (int i = 0; i < kongList.Count; i++)
            {
                if (kongList[i].IsCheck)
                {
                    sta = kongList[i].Key;
                }
            }

            foxserver = new FoxCtrl();
            tFoxBase[] li;
            try
            {
                 // GetMyFox runs on a worker thread via Task.Run. The first wallet address from
                 // local data is passed twice, and the token argument is 0 when tag is "other",
                 // else the parsed tokenId.
                 li = await Task.Run(() => foxserver.GetMyFox(pageSize, true, pageIndex1, true, PCH.readLocalUserWalletData(this)[0].address, tag == "other" ? 0 : int.Parse(tokenId), true, PCH.readLocalUserWalletData(this)[0].address,isGestating,true,isready,true,sta,genes));
            }
            catch (Exception e)
            {
                // A failed refresh replaces the list with the lone "-99" placeholder. A failed
                // load-more restores the footer to clickable, and since pageIndex1 was not
                // advanced, the retry asks for the same page.
                if (step == 1)
                {
                    foxs.Clear();
                    tFoxBase bean = new tFoxBase();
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
            // Example: a load-more starts with step 3. A refresh then completes, and pageIndex1
            // becomes 2. When the page-3 response arrives, step 3 is neither 1 nor 2, so it is
            // discarded.
            if (step != 1 && step != pageIndex1) { return; }  //加载更多时又下拉刷新了：这一页不属于刷新后的列表
            tFoxBases = new List<tFoxBase>(li);
            if (step == 1)
            {
                foxs.Clear();
                foxs.AddRange(tFoxBases);
                // An empty first page shows only the "-99" placeholder and no footer, so there is
                // nothing to click for more.
                if (foxs.Count == 0)
                {
                    tFoxBase bean = new tFoxBase();
                    bean._tokenid = "-99";
                    foxs.Add(bean);
                    _swipeRefreshLayout.Refreshing = false;
                    _myRecyclerAdapter.NotifyDataSetChanged();
                }
                else
                {
                    tFoxBase footView = new tFoxBase();
                    // With pageSize 10, a first page of 10 rows gets a footer with _id 1, and a
                    // page of 7 rows gets _id 4. Both footers show the same text.
                    if (tFoxBases.Count >= pageSize)
                    {
                        footView._id = 1;
                    }
                    else
                    {
                        footView._id = 4;
                    }
                    footView._tokenid = "查看更多";
                    foxs.Add(footView);
                    _swipeRefreshLayout.Refreshing = false;
                    _myRecyclerAdapter.NotifyDataSetChanged();
                }
            }
            else
            {
                tFoxBase footView = new tFoxBase();

                // A leading "-99" placeholder is dropped before appending, but only if it is not
                // the sole entry.
                if (foxs.Count > 1)
                {
                    if (foxs[0]._tokenid == "-99")
                    {
                        //移除数据异常情况
                        foxs.RemoveAt(0);
                    }
                }

                // Removes the old footer, which is always last, so the new rows go before a fresh
                // footer.
                foxs.Remove(foxs[foxs.Count - 1]);

                // Any rows mean another page may exist (_id 1). An empty page gives the terminal
                // footer with _id 3, and pageIndex1 then stays put.
                if (tFoxBases.Count > 0)
                {
                    footView._id = 1;
                    footView._tokenid = "查看更多";
                }
                else
                {
                    footView._id = 3;
                    footView._tokenid = "没有更多数据";
                }

                foxs.AddRange(tFoxBases);
                foxs.Add(footView);

                _myRecyclerAdapter.NotifyDataSetChanged();
            }
            // Example: a refresh returns 10 rows, so pageIndex1 goes 1→2. A load-more returns 3
            // rows, so it goes 2→3. A further load returns 0 rows, so it stays 3 and the footer
            // becomes _id 3.
            if (tFoxBases.Count > 0)
            {
                pageIndex1++;
            }
        }

        /// <summary>
        /// The tapped entry foxs[position] is serialized with Json.NET and stored with a "true"
        /// flag under the marriageInner keys. The activity then finishes without setting a result.
        /// </summary>
        private void OnItemClick(object sender, int position)
        {
            if (PerfectClick.check())
            {
                return;
            }
            PCH.putXmlStr(this, "marriageInner", "true");
            string json = JsonConvert.SerializeObject(foxs[position]);
            PCH.putXmlStr(this, "marriageInnerBean", json);
            Finish();
        }
    }
}
