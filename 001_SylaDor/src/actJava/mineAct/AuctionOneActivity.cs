/*
 * Shows the auction lobby screen with a toolbar that has back navigation. One button opens
 * WebActivity on the auction details page. The other replaces this screen with AuctionTwoActivity.
 * An optional "time" string extra from the launching Intent is inserted into the schedule
 * sentence.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.webview;

namespace SylaDor.actJava.mineAct
{
    [Activity(Label = "GuideActivity")]
    public class AuctionOneActivity : BaseActivity
    {
        private Context mContext;

        private Button btn_auction_details;
        private Button btn_auction_in;
        private TextView fox_time;
        private int index;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_auction_one);
            mContext = this;
            initview();
        }

        private void initview()
        {
            var mToolbar = (Android.Support.V7.Widget.Toolbar)FindViewById(Resource.Id.fox_toolbar);
          
            SetSupportActionBar(mToolbar);
            SupportActionBar.Title = "拍卖中心[门厅]";
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);

            btn_auction_details = FindViewById<Button>(Resource.Id.btn_auction_details);
            btn_auction_in = FindViewById<Button>(Resource.Id.btn_auction_in);
            fox_time = FindViewById<TextView>(Resource.Id.fox_time);


            btn_auction_details.Click += (a, b) =>
            {
                Intent it = new Intent(this, typeof(WebActivity));
                it.PutExtra("title", "本次拍卖详解");
                it.PutExtra("url", "https://h5.petgame.example/xq.aspx");
                StartActivity(it);
            };

            // Finish() after StartActivity takes the lobby off the back stack, so pressing back in
            // AuctionTwoActivity skips this screen.
            btn_auction_in.Click += (a, b) =>
            {
                Intent it = new Intent(this, typeof(AuctionTwoActivity));
                StartActivity(it);
                Finish();
            };

            // The extra is optional; when it is absent, fox_time keeps the text defined in the
            // layout.
            if (Intent.HasExtra("time"))
            {
                string time = Intent.GetStringExtra("time");
                fox_time.Text = "本期拍卖会将在"+ time+ "举行";
            }

        }

        /// <summary>
        /// Every menu item, including the home-up arrow enabled in initview, closes the screen; the
        /// base result is still returned.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Finish();
            return base.OnOptionsItemSelected(item);
        }
    }
}
