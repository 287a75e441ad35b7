/*
 * Shows a static screen from the same activity_wallet_qaide layout as FoxCommuniqueActivity, with
 * only its own toolbar title, and closes itself when any action bar item, including the up arrow,
 * is selected.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Support.V7.Widget;
using SylaDor.actJava.mainAct;
using SylaDor.actJava.foxbase;

namespace SylaDor.actJava.mineAct
{
    [Activity(Label = "FoxIntroductionActivity")]
    public class FoxIntroductionActivity : BaseActivity
    {

        private Context mContext;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            

            SetContentView(Resource.Layout.activity_wallet_qaide);

            mContext = this;

            initview();
        }

        private void initview()
        {

            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);

            SetSupportActionBar(toolbar);
            SupportActionBar.Title = "小怪狐介绍";
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);

        }
        /// <summary>
        /// Finishes on every item passed in without checking its id, then still hands the item to
        /// the base class; no menu is inflated here, so the up arrow enabled in initview is the
        /// item that normally arrives.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            this.Finish();
            return base.OnOptionsItemSelected(item);
        }
    }
}
