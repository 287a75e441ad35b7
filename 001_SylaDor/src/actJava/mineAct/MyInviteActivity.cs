/*
 * Shows the user's invitation rewards. On creation it installs the toolbar, wires two navigation
 * actions and calls getFoxInfo, which fetches the figures from UserCtrl.GetInvInfo on a worker
 * thread behind a loading dialog and writes them into two text views. A toolbar menu item opens
 * MyInviteListActivity and the button opens MyInviteScreeenActivity, with the menu inflated from
 * my_invite_menu in OnCreateOptionsMenu. The out values land in instance fields shared between the
 * background call and the UI update.
 */
using System;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using SylaDor.WCF.User;
using SylaDor.actJava.utils;
using SylaDor.actJava.foxbase;

namespace SylaDor.actJava.mineAct
{
    [Activity(Label = "MyInviteActivity")]
    public class MyInviteActivity : BaseActivity
    {
        private Context mContext;
        private TextView fox_invite_surplus_person, fox_invite_surplus_num;
        private Button fox_invite_btn;
        private Dialog mDialog;
        UserCtrl userCtrl = new UserCtrl();
        /// <summary>
        /// Out targets of GetInvInfo, written on the worker thread and read back on the UI thread
        /// after the await; getFoxInfo displays only allcoin and todayleft.
        /// </summary>
        int allcoin;
        int todayleft;
        int allleft;
        bool allcoinSpecified;
        bool todayleftSpecified;
        bool allleftSpecified;
        /// <summary>
        /// 开始
        /// </summary>
        /// <param name="savedInstanceState"></param>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_my_invite);
            mContext = this;
            initview();
        }

        private void initview()
        {
            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            fox_invite_btn = FindViewById<Button>(Resource.Id.fox_invite_btn);
            fox_invite_surplus_num = FindViewById<TextView>(Resource.Id.fox_invite_surplus_num);
            fox_invite_surplus_person = FindViewById<TextView>(Resource.Id.fox_invite_surplus_person);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = "邀请好友送狐狸草";
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            toolbar.MenuItemClick += (object sender, Android.Support.V7.Widget.Toolbar.MenuItemClickEventArgs e) =>
            {
                StartActivity(new Intent(this, typeof(MyInviteListActivity)));
            };
            fox_invite_btn.Click += (sender, e) =>
            {
                Intent fox_invite_btn_intent = new Intent(this, typeof(MyInviteScreeenActivity));
                StartActivity(fox_invite_btn_intent);
            };
            getFoxInfo();
        }
        /// <summary>
        /// This is async void, so initview returns before the data arrives. The user id comes from
        /// the stored XML value "_id". On any exception the dialog is closed, the message is
        /// toasted and the text views are left untouched. Example: allcoin 12 and todayleft 3
        /// display as "x12" and "3".
        /// </summary>
        private async void getFoxInfo()
        {

            mDialog = FoxDialogUtils.createLoadingDialog(this, "");
            try
            {
                await System.Threading.Tasks.Task.Run(() =>
                {
                    userCtrl.GetInvInfo(PCH.getXmlInt(this, "_id"), true, out allcoin, out allcoinSpecified, out todayleft, out todayleftSpecified, out allleft, out allleftSpecified);
                });
            }
            catch (Exception e)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(this, "请求数据异常！", e.Message);
                return;
            }
            FoxDialogUtils.closeDialog(mDialog);
            fox_invite_surplus_num.Text = "x" + allcoin;
            fox_invite_surplus_person.Text = "" + todayleft;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            this.Finish();
            return base.OnOptionsItemSelected(item);
        }
        /// <summary>
        /// Returning true makes the inflated my_invite_menu visible in the toolbar.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.my_invite_menu, menu);
            return true;
        }
    }
}
