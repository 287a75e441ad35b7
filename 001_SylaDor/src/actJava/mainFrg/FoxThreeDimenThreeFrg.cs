/*
 * Shows the attribute page for one market item, read from the host intent's JSON "bean" extra.
 * initView sets up a single-column list for the top attributes and a two-column grid for the
 * bottom ones, gives each adapter its own backing list, then calls initData. initData fetches both
 * attribute sets on worker threads, one after the other. It refills the lists in place and
 * notifies the adapters, then fills the price and time text and draws the start-to-end price
 * chart. Without the extra or a network connection, the lists and header text stay unfilled.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.adapter;
using SylaDor.actJava.utils;
using SylaDor.WCF.Fox;
using Java.Util;
using Microcharts;
using Microcharts.Droid;
using NewFoxCom;
using Newtonsoft.Json;
using SkiaSharp;

namespace SylaDor.actJava.mainFrg
{
    public class FoxThreeDimenThreeFrg : Android.Support.V4.App.Fragment
    {
        static string FLASH_CARD_QUESTION = "card_question";
        static string FLASH_CARD_ANSWER = "card_answer";

        private ChartView chartView;
        /// <summary>
        /// Created in initData, and only after the network check passes.
        /// </summary>
        FoxCtrl foxCtrl;

        private RecyclerView mRecyclerView1;
        private FoxProDataTopAdapter mAdapter1;
        /// <summary>
        /// These list objects are the ones passed to the adapters in initView, so initData clears
        /// and refills them instead of replacing them.
        /// </summary>
        private List<FoxAttrModel> mDataTop = new List<FoxAttrModel>();
        private RecyclerView mRecyclerView2;
        private FoxProDataBtmAdapter mAdapter2;
        private List<FoxAttrModel> mDataBtm = new List<FoxAttrModel>();
        FoxModel.MarketModel mMarketModel;

        TextView fox_top_cprice;

        TextView fox_top_time;

        TextView fox_top_to_low_price;

        public static FoxThreeDimenThreeFrg newInstance(string question, string answer)
        {
            var fragment = new FoxThreeDimenThreeFrg();

            var args = new Bundle();
            args.PutString(FLASH_CARD_QUESTION, question);
            args.PutString(FLASH_CARD_ANSWER, answer);

            fragment.Arguments = args;

            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            var view = inflater.Inflate(Resource.Layout.fox_threemidien_three_frg, container, false);
            initView(view);
            return view;
        }

        private void initView(View view)
        {
            chartView = view.FindViewById<ChartView>(Resource.Id.chart_view);

            fox_top_cprice = view.FindViewById<TextView>(Resource.Id.fox_top_cprice);
            fox_top_time = view.FindViewById<TextView>(Resource.Id.fox_top_time);
            fox_top_to_low_price = view.FindViewById<TextView>(Resource.Id.fox_top_to_low_price);

            mRecyclerView1 = view.FindViewById<RecyclerView>(Resource.Id.three_attr1);
            mRecyclerView1.SetLayoutManager(new LinearLayoutManager(this.Activity));
            mAdapter1 = new FoxProDataTopAdapter(mDataTop, this.Activity);
            // This must be set before SetAdapter, because RecyclerView rejects the change once the
            // adapter has registered observers.
            mAdapter1.HasStableIds = true;
            mRecyclerView1.SetAdapter(mAdapter1);

            mRecyclerView2 = view.FindViewById<RecyclerView>(Resource.Id.three_attr2);
            // Lays out the bottom attributes two per row.
            mRecyclerView2.SetLayoutManager(new GridLayoutManager(this.Activity, 2));
            mAdapter2 = new FoxProDataBtmAdapter(mDataBtm, this.Activity);
            mAdapter2.HasStableIds = true;
            mRecyclerView2.SetAdapter(mAdapter2);
            initData();
        }

        private async void initData()
        {
            if (Activity.Intent.HasExtra("bean"))
            {
                String str = Activity.Intent.GetStringExtra("bean");

                mMarketModel = JsonConvert.DeserializeObject<FoxModel.MarketModel>(str);

                // The network check comes after deserialisation, so mMarketModel is set even when
                // the request is skipped, but nothing is displayed.
                if (!ToolsKit.isNetWorkConnected(this.Activity))
                {
                    Toast.MakeText(this.Activity, "请检查网络是否连接!", ToastLength.Short).Show();
                    return;
                }
                foxCtrl = new FoxCtrl();

                FoxAttrModel[] li1;
                FoxAttrModel[] li2;
                try
                {
                    // The two requests run one after the other, each on a worker thread. If either
                    // one throws, a toast shows the message and the lists and header text are left
                    // unchanged.
                    li1 = await System.Threading.Tasks.Task.Run(() => { return foxCtrl.GetInfo(mMarketModel.Genes, mMarketModel.Tokenid, true); });
                    li2 = await System.Threading.Tasks.Task.Run(() => { return foxCtrl.GetInfo2(mMarketModel.Genes, mMarketModel.Tokenid, true); });
                   
                }
                catch (Exception e)
                {
                    ToastUtils.toastShow(this.Activity, "请求数据异常！", e.Message);
                    return;
                }

                // Clearing before AddRange keeps only the latest results, and NotifyDataSetChanged
                // then redraws every row.
                mDataTop.Clear();
                mDataBtm.Clear();

                mDataTop.AddRange(li1);
                mDataBtm.AddRange(li2);

                mAdapter1.NotifyDataSetChanged();
                mAdapter2.NotifyDataSetChanged();

                fox_top_cprice.Text = mMarketModel.Cprice + " ETH";
                fox_top_time.Text = StatusHelper.DateDiff(DateTime.Now, mMarketModel.Endtime);
                fox_top_to_low_price.Text = "最高" + mMarketModel.Startprice + "eth~最低" + mMarketModel.Endprice + "eth";
                // The chart is built only here, after a successful fetch, so mMarketModel is
                // already set when CreateXamarinSample reads it.
                Chart[] charts = CreateXamarinSample();
                chartView.Chart = charts[2];
            }
        }

        /// <summary>
        /// Builds two entries for the start and end prices, each parsed from its string form, and
        /// six chart types that share them. The caller shows only the line chart at index 2.
        /// </summary>
        public Chart[] CreateXamarinSample()
        {

            var entries = new[]
            {
                    new Entry(float.Parse(mMarketModel.Startprice.ToString()))
                    {
                        Label = "", ValueLabel = mMarketModel.Startprice.ToString(),Color = SKColor.Parse("#F09C8F")
                    },
                    new Entry(float.Parse(mMarketModel.Endprice.ToString()))
                    {
                          Label = "", ValueLabel = mMarketModel.Endprice.ToString(),Color = SKColor.Parse("#F09C8F")
                    },
                };

            var charts = new Chart[]
            {
                new BarChart() { Entries = entries },
                new PointChart(){ Entries = entries },
                new LineChart() { Entries = entries,LineMode = LineMode.Straight,LineSize = 8,PointMode = PointMode.Square,PointSize = 18},
                new DonutChart(){ Entries = entries },
                new RadialGaugeChart() {  Entries = entries },
                new RadarChart() {  Entries = entries }
            };

            return charts;
        }
    }
}
