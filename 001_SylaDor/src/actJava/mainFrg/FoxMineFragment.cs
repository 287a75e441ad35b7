/*
 * Shows the user's profile tab: a circular header picture, the stored phone number, a list of menu
 * rows and an account-switch button. initView wires the views each time the layout is inflated.
 * Taps on list rows go to OnItemClick, which uses the row position to open another screen or to
 * call getQQGroup. The account-switch button opens a yes/no dialog with this fragment as its
 * callback, and executeEvent runs when the user confirms. getQQGroup fetches group data on a
 * worker thread, keeps it in qqsStr and qqKey, saves the string and refreshes the list before
 * joining.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using SylaDor.actJava.adapter;
using SylaDor.actJava.dialog;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.login;
using SylaDor.actJava.mineAct;
using SylaDor.actJava.utils;
using SylaDor.actJava.webview;
using SylaDor.WCF.User;
using Java.Util;

namespace SylaDor.actJava.mainFrg
{
    public class FoxMineFragment : Android.Support.V4.App.Fragment, SylaDor.actJava.dialog.DialogWithYesOrNo.DialogCallBack
    {
        private Android.Support.V7.Widget.RecyclerView mRecyclerView;
        private RecyclerView.LayoutManager mLayoutManager;
        private MineChoiceAdapter mAdapter;
        ArrayList arrayList = new ArrayList();
        private ImageView mHeaderIcon;
        private TextView mPhone;
        private Button mAppExit;
        private Dialog mDialog;
        /// <summary>
        /// Filled by getQQGroup. qqKey is written through the out parameter of the background call,
        /// so it is a field that the lambda can assign.
        /// </summary>
        string qqsStr;
        string qqKey;

        UserCtrl userCtrl = new UserCtrl();

        /// <summary>
        /// Stores the two strings in the fragment's argument bundle under the keys declared below,
        /// so they are kept when the fragment is re-created. OnCreateView reads them back with an
        /// empty-string default.
        /// </summary>
        public static FoxMineFragment newInstance(string question, string answer)
        {
            var fragment = new FoxMineFragment();

            var args = new Bundle();
            args.PutString(FLASH_CARD_QUESTION, question);
            args.PutString(FLASH_CARD_ANSWER, answer);

            fragment.Arguments = args;

            return fragment;
        }

        static string FLASH_CARD_QUESTION = "card_question";
        static string FLASH_CARD_ANSWER = "card_answer";
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var question = Arguments.GetString(FLASH_CARD_QUESTION, "");
            var answer = Arguments.GetString(FLASH_CARD_ANSWER, "");
            var view = inflater.Inflate(Resource.Layout.fox_mine_fragment, container, false);
            initView(view);
            return view;
        }

        private void initView(View view)
        {
            mHeaderIcon = view.FindViewById<ImageView>(Resource.Id.mine_header_bg);
            mPhone = view.FindViewById<TextView>(Resource.Id.mf_user_phone);
            mAppExit = view.FindViewById<Button>(Resource.Id.mf_login_exit);
            // Loads a bundled drawable, crops it to a circle and then places it in the header
            // view.
            Glide.With(this).Load(Resource.Drawable.headImg).Apply(RequestOptions.CircleCropTransform()).Into(mHeaderIcon);
            mPhone.Text = PCH.getUserPhone(this.Activity);

            mRecyclerView = view.FindViewById<Android.Support.V7.Widget.RecyclerView>(Resource.Id.fm_recyclerView);
            mLayoutManager = new LinearLayoutManager(this.Activity);
            mRecyclerView.SetLayoutManager(mLayoutManager);
            mAdapter = new MineChoiceAdapter(this.Activity);
            mAdapter.ItemClick += OnItemClick;
            mRecyclerView.SetAdapter(mAdapter);

            mAppExit.Click += (object sender, EventArgs e) =>
            {
                // This fragment is passed as the callback argument, which is how a confirmed
                // choice reaches executeEvent.
                DialogWithYesOrNo.showDialog(this.Activity, "确定切换账号吗", this);
            };
        }

        /// <summary>
        /// Runs once the account switch is confirmed. It opens the login screen, then finishes the
        /// host activity so the back button does not return to this profile.
        /// </summary>
        public void executeEvent(AlertDialog alterDialog)
        {
            StartActivity(new Intent(this.Activity, typeof(LgLoginActivity)));
            this.Activity.Finish();
        }

        void OnItemClick(object sender, int position)
        {
            // When PerfectClick.check returns true, the tap is ignored completely.
            if (PerfectClick.check())
            {
                return;
            }
            // Each row position maps to a fixed action, so any change to the row order has to be
            // repeated here. Positions above 6 do nothing.
            switch (position)
            {
                case 0://钱包管理
                    StartActivity(new Intent(this.Activity, typeof(WalletManagerActivity)));
                    break;
                case 1://我的宝藏
                    StartActivity(new Intent(this.Activity, typeof(MyTreasureActivity)));
                    break;
                case 2://我的操作记录
                    StartActivity(new Intent(this.Activity, typeof(MyOperatingRecordActivity)));
                    break;
                case 3://我要邀请
                    // Records the first invite tap in stored preferences, then refreshes the list
                    // so the rows redraw with the new flag. Later taps skip both steps and only
                    // open the invite screen.
                    if (!ToolsKit.isStringNotEmpty(PCH.getXmlStr(this.Activity, "hasClickInvite")))
                    {
                        PCH.putXmlStr(this.Activity, "hasClickInvite", "has");
                        mAdapter.NotifyDataSetChanged();
                    }
                    StartActivity(new Intent(this.Activity, typeof(MyInviteActivity)));
                    break;
                case 4://加入QQ群
                    getQQGroup();
                    break;
                case 5://小怪狐介绍
                    Intent intent = new Intent(this.Activity, typeof(WebActivity));
                    intent.PutExtra("title", "小怪狐介绍");
                    intent.PutExtra("url", "https://h5.app.example/#tab1");
                    StartActivity(intent);
                    break;
                case 6://应用升级
                    Com.Chteam.Agent.BuglyAgentHelper.CheckUpgrade();
                    break;
            }
        }

        private async void getQQGroup()
        {
            // Without a connection, no dialog is created and no request is sent.
            if (!ToolsKit.isNetWorkConnected(Activity))
            {
                Toast.MakeText(this.Activity, "请检查网络是否连接!", ToastLength.Short).Show();
                return;
            }

            mDialog = FoxDialogUtils.createLoadingDialog(this.Activity, "获取QQ群");
            try
            {
                // The service call runs on a worker thread. The code after the await touches
                // views, so it relies on resuming on the UI thread's context.
                qqsStr = await System.Threading.Tasks.Task.Run(() =>
                {
                    return userCtrl.GetQQGroupAndroid(out qqKey);
                });
            }
            catch (Exception e)
            {
                // The loading dialog is closed on both the failure path and the success path. On
                // failure nothing is stored and no join is attempted.
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(this.Activity, "请求数据异常！", e.Message);
                return;
            }
            FoxDialogUtils.closeDialog(mDialog);

            // Saves the fetched string under a preferences key, then refreshes the list so rows
            // that read it show the new value.
            PCH.putXmlStr(this.Activity, "qq_group", qqsStr);
            mAdapter.NotifyDataSetChanged();//记得刷新，否则没有效果

            // The join uses the key returned by the same call and happens after the dialog is
            // closed.
            FoxAutoQQ.joinQQGroup(this.Activity, qqKey);
        }
    }
}
