/*
 * Shows the summary page for one market item, which the host activity's intent carries as a JSON
 * "bean" extra. initView deserializes the extra into mMarketModel and fills the price,
 * remaining-time and price-range text. It also loads the item picture and draws a line chart of
 * the start and end prices. Meanwhile, getPro fetches more item details on a worker thread behind
 * a loading dialog and fills two count fields. The dialog and the getPro call both depend on the
 * extra being present.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.utils;
using SylaDor.WCF.Fox;
using Java.Util;
using Microcharts;
using Microcharts.Droid;
using NewFoxCom;
using Newtonsoft.Json;
using SkiaSharp;
using SylaDor.actJava.foxbase;

namespace SylaDor.actJava.mainFrg
{
    public class FoxThreeDimenOneFrg : Android.Support.V4.App.Fragment
    {
        static string FLASH_CARD_QUESTION = "card_question";
        static string FLASH_CARD_ANSWER = "card_answer";

        FoxCtrl foxCtrl = new FoxCtrl();
        private ChartView chartView;

        private ImageView tffd_fox_picture;
        /// <summary>
        /// Set only from the intent extra. CreateXamarinSample reads its prices, so it must be set
        /// before the chart is built.
        /// </summary>
        SylaDor.WCF.Fox.MarketModel mMarketModel;
        Android.App.Dialog mDialog;

        TextView tfrd_charm_num, tfrd_birth_num;

        TextView fox_top_cprice;

        TextView fox_top_time;

        TextView fox_top_to_low_price;

        public static FoxThreeDimenOneFrg newInstance(string question, string answer)
        {
            var fragment = new FoxThreeDimenOneFrg();

            var args = new Bundle();
            args.PutString(FLASH_CARD_QUESTION, question);
            args.PutString(FLASH_CARD_ANSWER, answer);

            fragment.Arguments = args;

            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            var view = inflater.Inflate(Resource.Layout.fox_threemidien_one_frg, container, false);
            initView(view);
            return view;
        }

        private void initView(View view)
        {
            tfrd_charm_num = view.FindViewById<TextView>(Resource.Id.tfrd_charm_num);
            tfrd_birth_num = view.FindViewById<TextView>(Resource.Id.tfrd_birth_num);

            fox_top_cprice = view.FindViewById<TextView>(Resource.Id.fox_top_cprice);
            fox_top_time = view.FindViewById<TextView>(Resource.Id.fox_top_time);
            fox_top_to_low_price = view.FindViewById<TextView>(Resource.Id.fox_top_to_low_price);

            chartView = view.FindViewById<ChartView>(Resource.Id.chart_view);

            tffd_fox_picture = view.FindViewById<ImageView>(Resource.Id.tffd_fox_picture);

            if (Activity.Intent.HasExtra("bean"))
            {
                String str = Activity.Intent.GetStringExtra("bean");
                mMarketModel = JsonConvert.DeserializeObject<SylaDor.WCF.Fox.MarketModel>(str);

                fox_top_cprice.Text = mMarketModel.Cprice + " ETH";
                // The remaining time is computed once, from the current clock to Endtime, by
                // StatusHelper.DateDiff. It is not refreshed afterwards.
                fox_top_time.Text = StatusHelper.DateDiff(DateTime.Now, mMarketModel.Endtime);
                fox_top_to_low_price.Text = "最高" + mMarketModel.Startprice + "eth~最低" + mMarketModel.Endprice + "eth";

                // The dialog is created here, and getPro closes it whether its request succeeds or
                // throws.
                mDialog = FoxDialogUtils.createLoadingDialog(Activity, "请求中...");
                getPro(mMarketModel.Tokenid);
            }

            if (mMarketModel != null)
            {
                GliderImageLoaderUtil.loadImg(Activity, mMarketModel.Picture + CommonUtils.IMG_SEVEN_NIU_SUFFIX, tffd_fox_picture);
            }

            // Six charts are built from the same entries. Only index 2 is shown, which is the
            // straight-line chart with square points.
            Chart[] charts = CreateXamarinSample();
            chartView.Chart = charts[2];

        }

        private async void getPro(int tokenid)
        {
            try
            {
                // ViewFox receives the token id and the first element of the locally stored wallet
                // data. The result is applied to the views after the await.
                tFoxBase fox = await System.Threading.Tasks.Task.Run(() => { return foxCtrl.ViewFox(tokenid, true, PCH.readLocalWalletData(Activity)[0]); });
                if (fox != null)
                {
                    // The "0" format rounds to a whole number, so a fractional charm such as 12.6
                    // displays as 13. The cooldown index is shown with a count suffix.
                    tfrd_charm_num.Text = fox._charm.ToString("0") ?? "";
                    tfrd_birth_num.Text = fox._cooldownindex + "次";
                }
            }
            catch (Exception e)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(Activity, "请求数据异常！", e.Message);
                return;
            }
            FoxDialogUtils.closeDialog(mDialog);
        }

        /// <summary>
        /// Builds two entries, start price first and end price second. Both use the same colour, an
        /// empty label and the price text as the value label. Each price becomes a float by parsing
        /// its string form.
        /// </summary>
        public Chart[] CreateXamarinSample()
        {

            var entries = new[]
            {
                new Entry(float.Parse(mMarketModel.Startprice.ToString()))
                {
                    Label = "",
                    ValueLabel = mMarketModel.Startprice.ToString(),
                    Color = SKColor.Parse("#F09C8F")
                },
                new Entry(float.Parse(mMarketModel.Endprice.ToString()))
                {
                    Label = "",
                    ValueLabel = mMarketModel.Endprice.ToString(),
                    Color = SKColor.Parse("#F09C8F")
                },
            };


            var charts = new Chart[]
            {
                new BarChart() { Entries = entries },
                new PointChart(){ Entries = entries },
                new LineChart() {
                    Entries = entries,LineMode = LineMode.Straight,LineSize = 8,PointMode = PointMode.Square,PointSize = 18
                },

                new DonutChart(){ Entries = entries },
                new RadialGaugeChart() {  Entries = entries },
                new RadarChart() {  Entries = entries }
            };

            return charts;
        }
    }
}
