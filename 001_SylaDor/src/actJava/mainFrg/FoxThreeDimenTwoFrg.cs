/*
 * Shows attribute rows, price text and a price line chart for a market listing read as JSON from
 * the host activity's "bean" intent extra. initView binds the views and a RecyclerView adapter
 * over the shared list. initData then loads attributes from FoxCtrl.GetAttrList on a background
 * task, fills the list and header texts, and sets the chart. CreateXamarinSample builds six chart
 * types over the same two entries, and only the line chart is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.adapter;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.utils;
using SylaDor.WCF.Fox;
using Microcharts;
using Microcharts.Droid;
using Newtonsoft.Json;
using NewFoxCom;
using Nethereum.Web3;

namespace SylaDor.actJava.mainFrg
{
    public class FoxThreeDimenTwoFrg : Android.Support.V4.App.Fragment
    {
        ChartView chartView;
        FoxCtrl foxCtrl;
        RecyclerView mRecyclerView;
        LinearLayoutManager mLayoutManager;
        FoxProPropertyAdapter mAdapter;
        List<String[]> list = new List<string[]>();
        MarketModel mMarketModel;
        TextView fox_top_cprice;
        TextView fox_top_time;
        TextView fox_top_to_low_price;

        //获取界面传过来的数据
        private static String FLASH_CARD_QUESTION = "card_question";
        /// <summary>
        /// Argument keys newInstance uses to store its two strings in the fragment's Bundle.
        /// </summary>
        private static String FLASH_CARD_ANSWER = "card_answer";

        /// <summary>
        /// Puts question and answer into Arguments; the data shown on screen comes from the intent
        /// extra read in initData.
        /// </summary>
        public static FoxThreeDimenTwoFrg newInstance(String question, String answer)
        {
            FoxThreeDimenTwoFrg fragment = new FoxThreeDimenTwoFrg();
            Bundle args = new Bundle();
            args.PutString(FLASH_CARD_QUESTION, question);
            args.PutString(FLASH_CARD_ANSWER, answer);
            fragment.Arguments = args;
            return fragment;
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fox_pro_activity, container, false);
            initView(view);
            return view;
        }

        private void initView(View view)
        {

            chartView = view.FindViewById<ChartView>(Resource.Id.fox_top_to_low_chartView);
            fox_top_cprice = view.FindViewById<TextView>(Resource.Id.fox_top_cprice);
            fox_top_time = view.FindViewById<TextView>(Resource.Id.fox_top_time);
            fox_top_to_low_price = view.FindViewById<TextView>(Resource.Id.fox_top_to_low_price);

            //RecyclerView
            mRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.fox_pro_rv);
            mLayoutManager = new LinearLayoutManager(Activity.ApplicationContext);
            mRecyclerView.SetLayoutManager(mLayoutManager);

            // list is handed to the adapter; initData refills it and then calls
            // NotifyDataSetChanged.
            mAdapter = new FoxProPropertyAdapter(list, Activity);
            mAdapter.HasStableIds = true;
            mRecyclerView.SetAdapter(mAdapter);

            initData();
        }

        private async void initData()
        {
            // Without the bean extra nothing loads, and the views keep their layout defaults.
            if (Activity.Intent.HasExtra("bean"))
            {
                String bean = Activity.Intent.GetStringExtra("bean");
                mMarketModel = JsonConvert.DeserializeObject<MarketModel>(bean);
                // When offline, the list and header stay empty after the toast; this class
                // schedules no retry.
                if (!ToolsKit.isNetWorkConnected(Activity))
                {
                    Toast.MakeText(Activity, "请检查网络是否连接!", ToastLength.Short).Show();
                    return;
                }

                foxCtrl = new FoxCtrl();
                string[][] li;
                try
                {
                    li = await Task.Run(() =>
                    {
                        // Runs off the UI thread; the result is an array of string arrays, and
                        // each inner array becomes one adapter row.
                        return foxCtrl.GetAttrList(mMarketModel.Genes, mMarketModel.Tokenid, true); //数据获取种类和基因ID
                    });
                }
                catch (Exception e)
                {
                    // On failure the list, header texts and chart are all left unset.
                    ToastUtils.toastShow(Activity, "请求数据异常！", e.Message);
                    return;
                }
                // Cleared before adding, so a second call replaces the rows instead of duplicating
                // them.
                list.Clear();
                list.AddRange(li);
                mAdapter.NotifyDataSetChanged();
                fox_top_cprice.Text = mMarketModel.Cprice + " ETH";
                // Time text is StatusHelper.DateDiff from now to the listing's Endtime.
                fox_top_time.Text = StatusHelper.DateDiff(DateTime.Now, mMarketModel.Endtime);
                fox_top_to_low_price.Text = "最高" + mMarketModel.Startprice + "eth~最低" + mMarketModel.Endprice + "eth";

                Microcharts.Chart[] charts = CreateXamarinSample();
                // Index 2 of the array from CreateXamarinSample is the LineChart; the other five
                // charts are built but not shown.
                chartView.Chart = charts.ElementAt(2); //折线
            }
        }



        /// <summary>
        /// Both prices go through ToString and then float.Parse for the plotted value, while
        /// ValueLabel keeps the price text; e.g. Startprice 1.5 and Endprice 0.2 give a two-point
        /// line from 1.5 to 0.2 with those labels.
        /// </summary>
        public Microcharts.Chart[] CreateXamarinSample()
        {
            var entries = new[] {
                new Microcharts.Entry(float.Parse(mMarketModel.Startprice.ToString())){
                    Label = "",
                    ValueLabel = mMarketModel.Startprice.ToString(),
                    Color = SkiaSharp.SKColor.Parse("#F09C8F")
                },
                new Microcharts.Entry(float.Parse(mMarketModel.Endprice.ToString())) {
                    Label ="",
                    ValueLabel = mMarketModel.Endprice.ToString(),
                    Color = SkiaSharp.SKColor.Parse("#F09C8F")
                },
            };
            // The order of this array sets the index used in initData: 0 bar, 1 point, 2 line, 3
            // donut, 4 radial gauge, 5 radar.
            return new Microcharts.Chart[]{
                new Microcharts.BarChart { Entries =  entries },
                new Microcharts.PointChart { Entries = entries },
                new Microcharts.LineChart { Entries = entries,
                    LineMode = LineMode.Straight,
                    LineSize = 8,
                    PointMode = PointMode.Square,
                    PointSize = 18
                },
                new Microcharts.DonutChart { Entries = entries },
                new Microcharts.RadialGaugeChart { Entries = entries },
                new Microcharts.RadarChart { Entries = entries }
            };
        }
    }
}
