/*
 * Shows a fox's gene-derived attribute data in two lists: a vertical list on top and a two-column
 * grid below. Once the widgets and adapters are bound, initData decodes the fox from the
 * activity's "bean" JSON extra and sets the header texts. If the network is up, it fetches both
 * attribute sets from FoxCtrl on background threads. Both lists are replaced and redrawn only when
 * both requests succeed; an exception leaves the earlier contents and shows a toast.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.adapter;
using SylaDor.actJava.utils;
using SylaDor.WCF.Fox;
using Newtonsoft.Json;

namespace SylaDor.actJava.mainFrg
{
    public class FoxProDataFragment : Android.Support.V4.App.Fragment
    {

        TextView fox_gens, 
                    fox_name;
        tFoxBase foxBase;
        FoxCtrl foxCtrl;

        /// <summary>
        /// The backing lists are handed to the adapters by reference, so initData refills them in
        /// place and notifies instead of creating new adapters.
        /// </summary>
        List<FoxAttrModel> mDataTop = new List<FoxAttrModel>();
        RecyclerView mRecyclerView1;
        FoxProDataTopAdapter mAdapter1;
        List<FoxAttrModel> mDataBtm = new List<FoxAttrModel>();
        RecyclerView mRecyclerView2;
        FoxProDataBtmAdapter mAdapter2;

        public static FoxProDataFragment newInstance()
        {
            return new FoxProDataFragment();
        }
        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_foxpro_data, container, false);
            initView(view);
            return view;
        }

        void initView(Android.Views.View view)
        {
            fox_gens = view.FindViewById<TextView>(Resource.Id.fox_gens);
            fox_name = view.FindViewById<TextView>(Resource.Id.fox_name);
            mRecyclerView1 = view.FindViewById<RecyclerView>(Resource.Id.rel1);
            mAdapter1 = new FoxProDataTopAdapter(mDataTop, Activity);
            // HasStableIds tells the RecyclerView that the adapter's item ids identify rows across
            // data changes.
            mAdapter1.HasStableIds = true;
            mRecyclerView1.SetLayoutManager(new LinearLayoutManager(Activity));
            mRecyclerView1.SetAdapter(mAdapter1);

            mRecyclerView2 = view.FindViewById<RecyclerView>(Resource.Id.rel2);
            mAdapter2 = new FoxProDataBtmAdapter(mDataBtm, Activity);
            mAdapter2.HasStableIds = true;
            // Grid with two columns, so the bottom items fill each row left to right.
            mRecyclerView2.SetLayoutManager(new GridLayoutManager(Activity, 2));
            mRecyclerView2.SetAdapter(mAdapter2);
            
            initData();

        }

        /// <summary>
        /// This method is async void, so initView returns at once. The code after each await comes
        /// back to the UI thread, where the lists and adapters are touched.
        /// </summary>
        async void initData()
        {
            if (Activity.Intent.HasExtra("bean"))
            {
                var value = Activity.Intent.GetStringExtra("bean");
                foxBase = JsonConvert.DeserializeObject<tFoxBase>(value);
                fox_gens.Text = foxBase._generation + "代 #" + ToolsKit.foxToString(foxBase._tokenid, "");
                // A null _calls leaves the name text unchanged, while an empty array clears it.
                if (foxBase._calls != null)
                {
                    if (foxBase._calls.Length > 0)
                    {
                        fox_name.Text = ToolsKit.foxToString(foxBase._calls[0], "");
                    }
                    else
                    {
                        fox_name.Text = "";
                    }
                }

                // The header is filled before the offline check, so the name and generation still
                // show without a network, with empty lists.
                if (!ToolsKit.isNetWorkConnected(Activity))
                {
                    Toast.MakeText(Activity, "请检查网络是否连接!", ToastLength.Short).Show();
                    return;
                }
                foxCtrl = new FoxCtrl();
                FoxAttrModel[] li1;
                FoxAttrModel[] li2;
                try
                {
                    li1 = await Task.Run(() =>
                    {
                        return foxCtrl.GetInfo(foxBase._genes, int.Parse(foxBase._tokenid), true);
                    });

                    // The second request starts only after the first has finished. int.Parse of
                    // _tokenid runs inside the lambdas, so a non-numeric id ends up in the catch
                    // below.
                    li2 = await Task.Run(() =>
                    {
                        return foxCtrl.GetInfo2(foxBase._genes, int.Parse(foxBase._tokenid), true);
                    });

                }
                catch (Exception e)
                {
                    ToastUtils.toastShow(Activity, "请求数据异常！", e.Message);

                    return;
                }
                // Clearing before AddRange replaces the old rows instead of appending to them.
                // AddRange throws ArgumentNullException if a request returned null.
                mDataTop.Clear();
                mDataBtm.Clear();

                mDataTop.AddRange(li1);
                mDataBtm.AddRange(li2);

                mAdapter1.NotifyDataSetChanged();
                mAdapter2.NotifyDataSetChanged();
            }
        }


    }
}
