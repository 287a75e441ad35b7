/*
 * Displays one wallet passed in as JSON under the "bean" intent extra, along with a preformatted
 * "price" string, and offers three actions. The address link copies the address to the clipboard.
 * The export link asks for the login password, compares its MD5 with the stored "_passwd" value
 * and copies the private key on a match. The delete button asks for confirmation, removes the
 * local wallet through PCH.walletDelete and routes to WalletCreateActivity, also finishing any
 * WalletManagerActivity and MainActivity registered in FoxActivityManager.
 */
using System;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Support.V7.Widget;
using static SylaDor.actJava.mineAct.WalletManagerActivity;
using FoxModel;
using SylaDor.actJava.utils;
using Com.Bumptech.Glide;
using Android.Support.V4.App;
using Com.Bumptech.Glide.Request;
using SylaDor.actJava.mineAct;
using Newtonsoft.Json;
using SylaDor.actJava.foxbase;

namespace SylaDor.actJava.wallet
{
    [Activity(Label = "WalletDetailsActivity")]
    public class WalletDetailsActivity : BaseActivity
    {
        private Context mContext;
        private Button mDelete;
        private TextView mAddressCopy;
        private TextView mSecretLeadout;

        /// <summary>
        /// Stays null when the activity is started without the "bean" extra; the address label is
        /// filled only when it is set.
        /// </summary>
        private FoxModel.AccountModel mAccountModel;
        private TextView mWalletName;
        private TextView mWalletPrice;
        private TextView mWalletAddress;

        private ImageView mImg;
        /// <summary>
        /// Shown verbatim in the price label. It is read only together with "bean", so without that
        /// extra the label gets null text.
        /// </summary>
        private string mPrice;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_wallet_filewalletdetails);
            this.mContext = this;
            initview();
        }
        private void initview()
        {
            //Toolbar 
            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = "钱包详情";
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            //Toolbar end



            if (this.Intent.HasExtra("bean"))
            {
                string model = this.Intent.GetStringExtra("bean");
                this.mAccountModel = JsonConvert.DeserializeObject<FoxModel.AccountModel>(model);
                mPrice = this.Intent.GetStringExtra("price");

            }
            mDelete = FindViewById<Button>(Resource.Id.btn_delete);

            mAddressCopy = FindViewById<TextView>(Resource.Id.tv_address_copy);
            mSecretLeadout = FindViewById<TextView>(Resource.Id.tv_secret_leadout);

            mWalletName = FindViewById<TextView>(Resource.Id.wallet_filewalletdetails_wallet_name);
            mWalletPrice = FindViewById<TextView>(Resource.Id.wallet_filewalletdetails_wallet_price);
            mWalletAddress = FindViewById<TextView>(Resource.Id.wallet_filewalletdetails_wallet_address);

            mImg = FindViewById<ImageView>(Resource.Id.wallet_filewalletdetails_wallet_img);


            // Loads the bundled fox mipmap as a circle-cropped avatar; the image does not depend
            // on the wallet data.
            Glide.With(this).Load(Resource.Mipmap.fox).Apply(RequestOptions.CircleCropTransform()).Into(this.mImg);

            //设置界面参数
            mWalletName.Text = PCH.getXmlStr(this, PCH.getUserPhone(this) + "wallet_name");
            mWalletPrice.Text = mPrice;



            // The confirmation is not opened whenever PerfectClick.check() returns true, the same
            // guard the export link uses.
            mDelete.Click += (a, b) =>
            {
                if (PerfectClick.check())
                {
                    return;
                }

                // Declared before the builder so both button lambdas can capture it; Create
                // assigns it before Show, so it is set by the time either button can be tapped.
                Android.App.AlertDialog alertDialog = null;
                Android.App.AlertDialog.Builder normalDialog =
            new Android.App.AlertDialog.Builder(this);
                normalDialog.SetMessage("确定删除钱包吗？删除后您需要新建或导入一个钱包才能使用本APP");
                normalDialog.SetCancelable(true);

                normalDialog.SetNegativeButton("取消", (c, i) =>
                {
                    alertDialog.Dismiss();

                });
                normalDialog.SetPositiveButton("确定", (j, l) =>
                {
                    alertDialog.Dismiss();
                    deletWallet();
                });

                alertDialog = normalDialog.Create();


                alertDialog.Show();
            };

            mAddressCopy.Click += (a, b) =>
            {
                // Copies the address from mAccountModel rather than from the label text.
                ClipboardManager cm = (ClipboardManager)GetSystemService(Android.Content.Context.ClipboardService);
                cm.Text = mAccountModel.Address;
                Toast.MakeText(this, "地址复制成功，已复制到剪切板，请粘贴保存到您能找到的地方!", ToastLength.Short).Show();
            };

            mSecretLeadout.Click += (a, b) =>
            {
                if (PerfectClick.check())
                {
                    return;
                }
                showConfirm();
            };

            if (this.mAccountModel != null)
            {
                this.mWalletAddress.Text = this.mAccountModel.Address;
            }
        }
        /// <summary>
        /// Builds a password prompt from the rewards_password layout. The typed text is read only
        /// when the positive button is pressed, and the dialog is closed before the check, so a
        /// wrong password means tapping the link again.
        /// </summary>
        private void showConfirm()
        {
            LayoutInflater inflater = LayoutInflater.From(this);
            View view = inflater.Inflate(Resource.Layout.rewards_password, null);
            EditText editText = (EditText)view.FindViewById(Resource.Id.et_password);

            Android.App.AlertDialog alertDialog = null;
            Android.App.AlertDialog.Builder normalDialog =
        new Android.App.AlertDialog.Builder(this);
            normalDialog.SetMessage("请输入登录密码以确保是本人操作！");
            normalDialog.SetView(view);
            normalDialog.SetCancelable(true);

            normalDialog.SetNegativeButton("取消", (a, b) =>
            {
                alertDialog.Dismiss();

            });
            normalDialog.SetPositiveButton("确定", (a, b) =>
            {

                alertDialog.Dismiss();
                // The check compares NewFoxCom.TextHelper.GetMd5 of the entered text with the
                // value stored under "_passwd"; only on equality does the private key reach the
                // clipboard.
                if (PCH.getXmlStr(this, "_passwd") == NewFoxCom.TextHelper.GetMd5(Convert.ToString(editText.Text)))
                {
                    ClipboardManager cm = (ClipboardManager)GetSystemService(Android.Content.Context.ClipboardService);
                    cm.Text = mAccountModel.PrivateKey;
                    Toast.MakeText(this, "私钥复制成功，已复制到剪切板，请粘贴保存到您能找到的地方!", ToastLength.Short).Show();
                }
                else
                {
                    Toast.MakeText(this, "密码不正确!", ToastLength.Short).Show();
                }

            });

            alertDialog = normalDialog.Create();


            alertDialog.Show();
        }
        /// <summary>
        /// Order matters. Local wallet data is cleared first, then WalletCreateActivity starts with
        /// skipfrom "login", the same key and value WalletLeadInActivity checks before continuing
        /// to MainActivity. This activity is finished, and each of WalletManagerActivity and
        /// MainActivity is finished only if FoxActivityManager currently returns an instance for
        /// its name.
        /// </summary>
        private void deletWallet()
        {
            PCH.walletDelete(this);
            Intent walletCreateIntent = new Intent(mContext, typeof(WalletCreateActivity));
            walletCreateIntent.PutExtra("skipfrom", "login");

            StartActivity(walletCreateIntent);
            this.Finish();
            if (sylaDor.actJava.utils.FoxActivityManager.getActivity("WalletManagerActivity") != null)
            {
                ((WalletManagerActivity)sylaDor.actJava.utils.FoxActivityManager.getActivity("WalletManagerActivity")).Finish();
            }
            if (sylaDor.actJava.utils.FoxActivityManager.getActivity("MainActivity") != null)
            {
                ((MainActivity)sylaDor.actJava.utils.FoxActivityManager.getActivity("MainActivity")).Finish();
            }

        }
        /// <summary>
        /// Every item, including the up arrow, closes the details screen.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            this.Finish();
            return base.OnOptionsItemSelected(item);
        }
    }
}
