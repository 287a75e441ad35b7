/*
 * Entry screen that offers to create a new wallet or to import one. The skipfrom extra records
 * where the user came from and is forwarded to whichever next screen is opened; it also hides the
 * up button when it equals "login". The activity registers itself in FoxActivityManager under its
 * class name, which lets WalletCreateNextActivity finish it after a successful creation.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.utils;
using sylaDor.actJava.utils;
using SylaDor.WCF.Fox;
using FoxModel;
using Microcharts;
using Newtonsoft.Json;
using Xamarin.Forms.Platform.Android;

namespace SylaDor.actJava.wallet
{
    [Activity(Label = "WalletCreateActivity")]
    public class WalletCreateActivity : BaseActivity
    {
        private Context mContext;
        private Button mLeadinWallet;
        private ImageView mWallrtCreate;

        private string skip;
        
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_wallet_create);
            mContext = this;
            // Extras must be present here; the value is compared with "login" and "main" below.
            skip = Intent.Extras.GetString("skipfrom");
            FoxActivityManager.addActivity(this, "WalletCreateActivity");
            initview();

        }
       


        private void initview()
        {
            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = "新建钱包";

            if (skip != "login")
            {
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                SupportActionBar.SetHomeButtonEnabled(true);
            }
            

            mLeadinWallet = FindViewById<Button>(Resource.Id.btn_leadin_wallet);
            mLeadinWallet.Click += BtnLeadinWalletClick;

            mWallrtCreate = FindViewById<ImageView>(Resource.Id.img_wallrt_create);
            mWallrtCreate.Click += BtnWallrtCreateClick;

        }

        private void BtnLeadinWalletClick(object sender, System.EventArgs e)
        {
            var intent = new Intent(mContext, typeof(WalletLeadInActivity));
            intent.PutExtra("skipfrom", skip);
            StartActivity(intent);
            // When the user came from the main screen, the import screen replaces this one;
            // otherwise this screen stays on the back stack.
            if (skip == "main")
            {
                Finish();
            }
        }

        private void BtnWallrtCreateClick(object sender, System.EventArgs e)
        {
            var intent = new Intent(mContext, typeof(WalletCreateNextActivity));
            intent.PutExtra("skipfrom", skip);
            StartActivity(intent);
        }


        /// <summary>
        /// Any menu item, including the toolbar's up arrow, closes the screen.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Finish();
            return base.OnOptionsItemSelected(item);
        }
    }
}
