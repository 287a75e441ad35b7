/*
 * Shows a fox record, received as JSON in the "bean" intent extra, on three tabbed pages whose
 * toolbar title follows the selected tab. The tabs and the pager stay in sync in both directions.
 * When the record's _sta is -1 or -2, a cancel button appears; tapping it sets witchClick and
 * opens a gas-input dialog. On confirmation, OnCancelGasClick checks the input, swaps that dialog
 * for a loading dialog and calls getCancelResult. getCancelResult sends the request off the UI
 * thread, then shows the returned order number in a dialog.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.adapter;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.mineAct;
using SylaDor.actJava.utils;
using SylaDor.WCF.Fox;
using SylaDor.WCF.User;
using Newtonsoft.Json;
using static Android.Support.V7.Widget.Toolbar;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace SylaDor.actJava.actFamily
{
    [Activity(Label = "FmlFoxOnOfferActivity")]
    public class FmlFoxOnOfferActivity : BaseActivity
    {
        private ViewPager viewPager;
        private FoxFmlOnOfferAdapter mAdapter;
        public const int PAGE_ONE = 0;
        public const int PAGE_TWO = 1;
        public const int PAGE_THREE = 2;
        private Context mContext;
        /// <summary>
        /// Deserialized from "bean" in OnCreate and again in initView. It stays null without that
        /// extra, and then the cancel-button setup is skipped entirely.
        /// </summary>
        private tFoxBase foxBase;
        TextView cancel_on_offer;
        private Dialog mDialogCancel;
        /// <summary>
        /// Operation code passed to SetCannelSale: 9 when _sta is -1 and 10 when _sta is -2. It is
        /// set just before the gas dialog opens, so the callback sends the code of the button that
        /// opened it.
        /// </summary>
        private int witchClick;
        private Dialog mDialog;
        private Dialog mDialogDealOrder;
        private UserCtrl userCtrl = new UserCtrl();
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_fml_on_offer);
            mContext = this;
            if (this.Intent.HasExtra("bean"))
            {
                var json = this.Intent.GetStringExtra("bean");
                foxBase = JsonConvert.DeserializeObject<tFoxBase>(json);
            }
            initView();
        }

        private void initView()
        {
            Toolbar toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            cancel_on_offer = FindViewById<TextView>(Resource.Id.cancel_on_offer);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = "狐狸属性-外观";
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            // Forwards the raw "bean" JSON unchanged to MyInviteScreeenActivity when present,
            // otherwise opens it with no extra.
            toolbar.MenuItemClick += (object sender, Toolbar.MenuItemClickEventArgs e) =>
            {
                if (this.Intent.HasExtra("bean"))
                {
                    var json = this.Intent.GetStringExtra("bean");
                    Intent intent = new Intent(this, typeof(MyInviteScreeenActivity));
                    intent.PutExtra("bean", json);
                    StartActivity(intent);
                }
                else
                {
                    Intent intent = new Intent(this, typeof(MyInviteScreeenActivity));
                    StartActivity(intent);
                }
            };
            TabLayout tabLayout = FindViewById<TabLayout>(Resource.Id.tabLayout);
            tabLayout.AddTab(tabLayout.NewTab().SetText("外观"));
            tabLayout.AddTab(tabLayout.NewTab().SetText("属性"));
            tabLayout.AddTab(tabLayout.NewTab().SetText("资料"));
            tabLayout.TabMode = TabLayout.ModeFixed;//设置tab模式，当前为系统默认模式
            viewPager = FindViewById<ViewPager>(Resource.Id.view_pager);
            // The adapter is given the tab count (3), so pages and tabs line up by index, which
            // the PAGE_ constants rely on.
            mAdapter = new FoxFmlOnOfferAdapter(SupportFragmentManager, tabLayout.TabCount);
            viewPager.Adapter = mAdapter;
            // A limit of 3 keeps all three pages alive, so switching tabs does not tear down and
            // rebuild a page.
            viewPager.OffscreenPageLimit = 3;
            viewPager.CurrentItem = PAGE_ONE;
            // Tapping a tab moves the pager, and the page-change listener added below selects the
            // tab on a swipe, which also lands here. Either way the title is updated in this
            // handler.
            tabLayout.TabSelected += (s, e) =>
            {
                viewPager.CurrentItem = e.Tab.Position;
                switch (e.Tab.Position)
                {
                    case PAGE_ONE:
                        SupportActionBar.Title = "狐狸属性-外观";
                        break;
                    case PAGE_TWO:
                        SupportActionBar.Title = "狐狸属性-属性";
                        break;
                    case PAGE_THREE:
                        SupportActionBar.Title = "狐狸属性-资料";
                        break;
                }
            };
            viewPager.AddOnPageChangeListener(new TabLayout.TabLayoutOnPageChangeListener(tabLayout));

            if (this.Intent.HasExtra("bean"))
        {
                var json = this.Intent.GetStringExtra("bean");
                foxBase = JsonConvert.DeserializeObject<tFoxBase>(json);
                // Only -1 and -2 show the button, each with its own label and operation code; any
                // other _sta hides it.
                if(foxBase._sta == -1)
                {
                    cancel_on_offer.Text = "取消出售";
                    cancel_on_offer.Visibility = ViewStates.Visible;
                    cancel_on_offer.Click += (a, b) =>
                    {
                        // When PerfectClick.check() returns true, the tap is dropped without
                        // opening a dialog.
                        if (PerfectClick.check())
                        {
                            return;
                        }
                        witchClick = 9;
                        mDialogCancel = FoxDialogUtils.createFeedDialog(this, OnCancelGasClick);
                    };
                }
                else if (foxBase._sta == -2)
                {
                    cancel_on_offer.Text = "取消生育";
                    cancel_on_offer.Visibility = ViewStates.Visible;
                    cancel_on_offer.Click += (a, b) =>
                    {
                        if (PerfectClick.check())
                        {
                            return;
                        }
                        witchClick = 10;
                        mDialogCancel = FoxDialogUtils.createFeedDialog(this, OnCancelGasClick);
                    };
                }
                else
                {
                    cancel_on_offer.Visibility = ViewStates.Gone;
                }
            }
        }

        /// <summary>
        /// Callback of the gas dialog. Input rejected by juageGasInput returns without closing the
        /// gas dialog. Valid input closes it and opens the loading dialog before the request
        /// starts, so getCancelResult can close it on both outcomes.
        /// </summary>
        private void OnCancelGasClick(string gas_limit, string gas)
        {
            if (!ToolsKit.juageGasInput(this, gas_limit, gas))
            {
                return;
            }
            FoxDialogUtils.closeDialog(mDialogCancel);
            mDialog = FoxDialogUtils.createLoadingDialog(this, "请求中...");
            getCancelResult(gas_limit, gas);
        }

        /// <summary>
        /// Being async void, nothing reaches a caller, so failures are caught here. The wallet read
        /// and SetCannelSale both run inside Task.Run, so any exception there lands in the catch;
        /// an empty wallet list, for example, makes index 0 throw. The catch closes the loading
        /// dialog and toasts the message. After the await, execution resumes on the UI thread, so
        /// the dialogs can be touched.
        /// </summary>
        private async void getCancelResult(string gas_limit, string gas)
        {
            string orderNum;
            try
            {
                orderNum = await Task.Run(() =>
                {
                    var wallet = PCH.readLocalUserWalletData(this)[0];
                    return userCtrl.SetCannelSale(foxBase._tokenid, witchClick, true, gas_limit, gas, wallet);
                });
            }
            catch (Exception ex)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(this, "请求数据异常！", ex.Message);
                return;
            }
            FoxDialogUtils.closeDialog(mDialog);
            mDialogDealOrder = FoxDialogUtils.createDealOrderDialog(this, orderNum);
        }

        /// <summary>
        /// Every item reaching this callback, including the home/up arrow, finishes the activity.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            this.Finish();
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Returning true makes the inflated fmlsetting_main menu appear in the toolbar.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.fmlsetting_main, menu);
            return true;
        }

    }


}
