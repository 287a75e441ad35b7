/*
 * Lists invite records in a RecyclerView with pull-to-refresh and a tap-to-load-more footer. foxs
 * is the list the adapter shows. Its last element is normally a synthetic tinvlog footer: _id 1
 * with the "more" text, 2 while loading, 3 with the "no more data" text, or 4 after a short first
 * page. A single entry whose _invitedphone is "-99" stands for an empty or failed first load.
 * Refresh resets pageIndex1 to 1 and load-more passes the current pageIndex1. getData checks the
 * network, and getFoxList fetches on a background task and then rebuilds foxs on the UI thread.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.adapter;
using SylaDor.actJava.dialog;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.intf;
using SylaDor.actJava.utils;
using SylaDor.WCF.User;

namespace SylaDor.actJava.mineAct
{
    [Activity(Label = "MyInviteListActivity")]
    public class MyInviteListActivity : BaseActivity
    {
        private Handler handle = new Handler();
        private Context mContext;
        private RecyclerView _recyclerView;
        private FoxInviteListAdapter _myRecyclerAdapter;
        private LinearLayoutManager _linearLayoutManager;
        private SwipeRefreshLayout _swipeRefreshLayout;

        List<tinvlog> foxs = new List<tinvlog>();
        /// <summary>
        /// The page index that load-more passes as step; refresh resets it to 1, and it advances
        /// only after a fetch returns rows.
        /// </summary>
        int pageIndex1 = 1;
        int pagecount1 = 0;
        /// <summary>
        /// A first page with at least this many rows gets footer _id 1, and a shorter page gets _id
        /// 4.
        /// </summary>
        int pageSize = 10;
        int allcount1 = 0;

        UserCtrl userCtrl = new UserCtrl();
        private List<tinvlog> invites;
        private Android.App.Dialog mDialog;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_invite_list);
            mContext = this;
            initview();
        }

        private void initview()
        {
            var mToolbar = (Android.Support.V7.Widget.Toolbar)FindViewById(Resource.Id.fox_toolbar);
            SetSupportActionBar(mToolbar);
            SupportActionBar.Title = "已邀请好友";
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);

            _swipeRefreshLayout = FindViewById<Android.Support.V4.Widget.SwipeRefreshLayout>(Resource.Id.fox_invite_swipe);
            _recyclerView = (RecyclerView)FindViewById(Resource.Id.fox_invite_list);
            _linearLayoutManager = new LinearLayoutManager(this);
            _recyclerView.SetLayoutManager(_linearLayoutManager);
            _myRecyclerAdapter = new FoxInviteListAdapter(foxs,this);
            _myRecyclerAdapter.HasStableIds = true;
            _recyclerView.SetAdapter(_myRecyclerAdapter);
            _myRecyclerAdapter.footClick += OnLookLoadMoreClick;

            _swipeRefreshLayout.Refresh += (a, b) =>
            {
                _swipeRefreshLayout_Refresh();
            };

            // Post waits until the layout is attached before starting the first load. Refreshing
            // is set by hand because setting it from code does not raise the Refresh event.
            _swipeRefreshLayout.Post(() =>
            {
                _swipeRefreshLayout.Refreshing = true;
                _swipeRefreshLayout_Refresh();
            });
        }

        private void _swipeRefreshLayout_Refresh()
        {
            pageIndex1 = 1;
            getData(1);
        }

        void OnLookLoadMoreClick(object sender, int position)
        {
            if (PerfectClick.check())
            {
                return;
            }
            // Puts the last entry, the footer, into the loading state before fetching; foxs.Count
            // - 1 requires a non-empty list.
            foxs[foxs.Count - 1]._id = 2;
            foxs[foxs.Count - 1]._invitedphone = "正在加载中...";
            _myRecyclerAdapter.NotifyDataSetChanged();
            getData(pageIndex1);
        }

        /// <summary>
        /// Without a network it stops the spinner and sets a loading footer (_id 2) back to _id 1,
        /// so the footer can be tapped again.
        /// </summary>
        private void getData(int step)
        {
            if (!ToolsKit.isNetWorkConnected(this))
            {
                _swipeRefreshLayout.Refreshing = false;
                if (foxs.Count > 0 && foxs[foxs.Count - 1]._id == 2)
                {
                    foxs[foxs.Count - 1]._id = 1;
                    foxs[foxs.Count - 1]._invitedphone = "查看更多";
                    _myRecyclerAdapter.NotifyDataSetChanged();
                }
                Toast.MakeText(this, "请检查网络是否连接!", ToastLength.Short).Show();
                return;
            }
            getFoxList(step);
        }

        private async void getFoxList(int step)
        {
            tinvlog[] li;
            try
            {
                li = await System.Threading.Tasks.Task.Run(() =>
                {
                    return userCtrl.GetInviteList(PCH.getXmlInt(this, "_id"), true);
                });
            }
            catch (Exception e)
            {
                // If the first load fails, the whole list is replaced by the -99 placeholder. If
                // load-more fails, only the footer is set back to _id 1.
                if (step==1)
                {
                    foxs.Clear();
                    tinvlog bean = new tinvlog();
                    bean._invitedphone = "-99";
                    foxs.Add(bean);
                    _swipeRefreshLayout.Refreshing = false;
                }
                else
                {
                    foxs[foxs.Count - 1]._id = 1;
                    foxs[foxs.Count - 1]._invitedphone = "查看更多";
                }
                _myRecyclerAdapter.NotifyDataSetChanged();
                ToastUtils.toastShow(this, "请求数据异常！", e.Message);
                return;
            }
            if (step != 1 && step != pageIndex1) { return; }  //加载更多时又下拉刷新了：这一页不属于刷新后的列表
            invites = new List<tinvlog>(li);

            // Example: a first page of 10 rows gets footer _id 1, 7 rows gets _id 4, and 0 rows
            // leaves only the -99 placeholder.
            if (step == 1)
            {
                foxs.Clear();
                foxs.AddRange(invites);
                if (foxs.Count==0){
                    tinvlog bean = new tinvlog();
                    bean._invitedphone = "-99";
                    foxs.Add(bean);
                    _swipeRefreshLayout.Refreshing = false;
                    _myRecyclerAdapter.NotifyDataSetChanged();
                }
                else{
                    tinvlog bean = new tinvlog();
                    if (invites.Count >= pageSize)
                    {
                        bean._id = 1;
                   }
                   else
                   {
                        bean._id = 4;
                   }
                   bean._invitedphone = "查看更多";
                   foxs.Add(bean);
                   _swipeRefreshLayout.Refreshing = false;
                   _myRecyclerAdapter.NotifyDataSetChanged();
                }
            }
            else
            {
                tinvlog bean = new tinvlog();
                // For load-more, a leading -99 placeholder is dropped when other entries exist and
                // the old footer is removed. The new rows and a fresh footer are then appended:
                // _id 1 if rows came back, otherwise _id 3.
                if (foxs.Count>1 && foxs[0]._invitedphone== "-99")
                {
                    foxs.RemoveAt(0);
                }
                foxs.Remove(foxs[foxs.Count - 1]);
                if (invites.Count>0){
                    bean._id = 1;
                    bean._invitedphone = "查看更多";
                }
                else{
                    bean._id = 3;
                    bean._invitedphone = "没有更多数据";
                }
                foxs.AddRange(invites);
                foxs.Add(bean);
                _myRecyclerAdapter.NotifyDataSetChanged();
            }
            // An empty result leaves pageIndex1 unchanged, so the next load-more uses the same
            // index; a refresh that returns rows moves it from 1 to 2.
            if (invites.Count>0)
            {
                pageIndex1++;
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Finish();
            return base.OnOptionsItemSelected(item);
        }
    }
}
