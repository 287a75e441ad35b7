/*
 * Lists paged trecive records for one token in a RecyclerView, with pull-to-refresh and a
 * tap-to-load-more footer. The token comes from the host activity's "bean" extra, a JSON tFoxBase
 * whose _tokenid is parsed as a long. getData checks the network and the extra, then getFoxList
 * fetches pageSize items on a worker thread and rebuilds foxs, the list the adapter displays. The
 * last item is a placeholder whose _id records the footer state the code sets (1 more, 2 loading,
 * 3 none returned, 4 short first page) and whose _tokenid holds the footer text. A lone item with
 * _tokenid "-99" marks an empty or failed first load.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.adapter;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.utils;
using SylaDor.WCF.Fox;
using Java.Lang;
using Newtonsoft.Json;

namespace SylaDor.actJava.mainFrg
{
    public class FoxHarvestFragment : Android.Support.V4.App.Fragment
    {
        
        private Android.Support.V7.Widget.RecyclerView _recyclerView;
        private FoxHarvestAdapter _myRecyclerAdapter;
        private Android.Support.V7.Widget.LinearLayoutManager _linearLayoutManager;
        private Android.Support.V4.Widget.SwipeRefreshLayout _swipeRefreshLayout;
        Handler handle = new Handler();

        int pageCount;//总页数
        int allCount;//总数
        int isFirst;
        /// <summary>
        /// Next page to request. It is reset to 1 on refresh and incremented after any page that
        /// returned items.
        /// </summary>
        int pageIndex = 1;
        int pageSize = 20;
        /// <summary>
        /// This is the same instance the adapter renders, so every change here is followed by
        /// NotifyDataSetChanged.
        /// </summary>
        List<trecive> foxs = new List<trecive>();
        FoxCtrl foxCtrl = new FoxCtrl();
        tFoxBase foxBase;

        
        public static FoxHarvestFragment newInstance()
        {
            return new FoxHarvestFragment();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.foxharvest, container, false);
            initView(view);
            return view;
        }

        private void initView(View view)
        {
            _swipeRefreshLayout = view.FindViewById<Android.Support.V4.Widget.SwipeRefreshLayout>(Resource.Id.foxlist_swipeRefreshLayout);
            _recyclerView = (RecyclerView)view.FindViewById(Resource.Id.foxlist_recyclerView);
            _linearLayoutManager = new LinearLayoutManager(Activity);
            _recyclerView.SetLayoutManager(_linearLayoutManager);
            _myRecyclerAdapter = new FoxHarvestAdapter(foxs, Activity);
            // HasStableIds must be set before the adapter is attached, because it cannot change
            // once the RecyclerView observes the adapter.
            _myRecyclerAdapter.HasStableIds = true;
            _recyclerView.SetAdapter(_myRecyclerAdapter);
            _myRecyclerAdapter.footClick += OnLookLoadMoreClick;

            _swipeRefreshLayout.Refresh += (a, b) => { _swipeRefreshLayout_Refresh(); };
            // Posting to the view delays the spinner and the initial fetch until the layout is
            // attached.
            _swipeRefreshLayout.Post(() =>
            {
                _swipeRefreshLayout.Refreshing = true;
                _swipeRefreshLayout_Refresh();
            });


        }
        private void _swipeRefreshLayout_Refresh()
        {
            // A refresh restarts from page 1. Passing step 1 tells getFoxList to replace the list
            // rather than append to it.
            pageIndex = 1;
            getData(1);
        }



        void OnLookLoadMoreClick(object sender, int position)
        {
            if (PerfectClick.check())
            {
                return;
            }

            // The tapped footer is the last item. Switching it to _id 2 with the loading text
            // gives feedback before the request starts.
            foxs[foxs.Count - 1]._id = 2;
            foxs[foxs.Count - 1]._tokenid = "正在加载中...";
            _myRecyclerAdapter.NotifyDataSetChanged();
            getData(pageIndex);
        }

        private void getData(int step)
        {
            if (!ToolsKit.isNetWorkConnected(Activity))
            {
                _swipeRefreshLayout.Refreshing = false;
                // With no network, a footer left in the loading state (_id 2) goes back to _id 1
                // so it can be tapped again.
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
                // The extra is read and parsed again on every call, so each fetch uses the token
                // currently in the host intent.
                var foxstr = Activity.Intent.GetStringExtra("bean");
                foxBase = JsonConvert.DeserializeObject<tFoxBase>(foxstr);
                getFoxList(step, long.Parse(foxBase._tokenid));

            }
            else
            {
                pageIndex--;
                _swipeRefreshLayout.Refreshing = false;
                Toast.MakeText(Activity, "数据异常!", ToastLength.Short).Show();
            }



        }

        private async void getFoxList(int step, long tokenId)
        {
            trecive[] li;
            bool pagecountSpecified;
            bool allcountSpecified;
            try
            {
                // Each true argument marks the value before it as specified. The page fetched is
                // the current pageIndex, read when the lambda runs, not step.
                li = await System.Threading.Tasks.Task.Run<trecive[]>(() => foxCtrl.GetTrecive(pageSize, true, pageIndex, true, tokenId, true, out pageCount, out pagecountSpecified, out allCount, out allcountSpecified));
            }
            catch (System.Exception ex)
            {
                // A failed first page replaces the list with the "-99" marker alone. A failed
                // later page only resets the footer to _id 1 so it can be retried.
                if (step == 1)
                {
                    foxs.Clear();
                    trecive bean = new trecive();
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
                ToastUtils.toastShow(Activity, "请求数据异常！", ex.Message);
                return;
            }
            // For example, a load-more call for page 3 that returns after a refresh has moved
            // pageIndex back to 2 has step 3, which matches neither 1 nor 2, so its page is
            // dropped.
            if (step != 1 && step != pageIndex) { return; }  //加载更多时又下拉刷新了：这一页不属于刷新后的列表

            List<trecive> newFoxs = new List<trecive>(li);
            if (step == 1)
            {
                foxs.Clear();
                foxs.AddRange(newFoxs);
                // An empty first page leaves only the "-99" marker, with no footer after it.
                if (foxs.Count == 0)
                {
                    trecive bean1 = new trecive();
                    bean1._tokenid = "-99";
                    foxs.Add(bean1);
                    _swipeRefreshLayout.Refreshing = false;
                    _myRecyclerAdapter.NotifyDataSetChanged();
                }
                else
                {
                    trecive bean = new trecive();
                    // A full page, such as 20 of 20, gets footer _id 1. A short page, such as 7,
                    // gets _id 4, and both use the same text.
                    if (newFoxs.Count >= pageSize)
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
                trecive bean = new trecive();
                // A leading "-99" marker is removed only when the list holds more than that one
                // item.
                if (foxs.Count > 1)
                {
                    if (foxs[0]._tokenid == "-99")
                    {
                        foxs.RemoveAt(0);
                    }
                }

                // The old footer is removed here, and a fresh one is added after the new items.
                foxs.Remove(foxs[foxs.Count - 1]);
                if (newFoxs.Count > 0)
                {
                    bean._id = 1;
                    bean._tokenid = "查看更多";
                }
                else
                {
                    // _id 3 marks an empty later page. For example, after exactly 20 items in
                    // total, the request for page 2 returns none.
                    bean._id = 3;
                    bean._tokenid ="没有更多数据";
                }

                foxs.AddRange(newFoxs);
                foxs.Add(bean);
                _myRecyclerAdapter.NotifyDataSetChanged();
            }

            // Only a non-empty page advances pageIndex, so after an empty load-more the same page
            // is requested again. For example, a full first page moves pageIndex from 1 to 2.
            if (newFoxs.Count > 0)
            {
                pageIndex++;
            }
        }

    }

}
