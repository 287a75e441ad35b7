/*
 * Lists a fox's attributes as rows of strings. After binding the widgets and a vertical
 * RecyclerView with its adapter, initData decodes the fox from the activity's "bean" JSON extra
 * and sets the generation/token and name headers. When online, it fetches the attribute rows from
 * FoxCtrl.GetAttrList on a background thread. The list is replaced and redrawn only after the
 * request succeeds; a failure shows a toast and keeps the earlier rows.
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
    public class FoxProPropertyFragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Each element is one row for FoxProPropertyAdapter. The list is shared with the adapter
        /// by reference, so refilling it and notifying updates the view.
        /// </summary>
        List<string[]> list = new List<string[]>();
        FoxProPropertyAdapter mAdapter;
        RecyclerView mRecyclerView;
        LinearLayoutManager mLayoutManager;

        TextView fox_gens, 
                fox_name;
        tFoxBase foxBase;
        FoxCtrl foxCtrl;

        public static FoxProPropertyFragment newInstance()
        {
            return new FoxProPropertyFragment();
        }

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_foxpro_property, container, false);
            initView(view);
            return view;
        }

        void initView(Android.Views.View view)
        {
            fox_gens = view.FindViewById<TextView>(Resource.Id.fox_gens);
            fox_name = view.FindViewById<TextView>(Resource.Id.fox_name);
            mRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.rcview);
        
            //必须设置，否则无法显示内容
            mLayoutManager = new LinearLayoutManager(Activity.ApplicationContext);
            mRecyclerView.SetLayoutManager(mLayoutManager);
            mAdapter = new FoxProPropertyAdapter(list, Activity);
            // Plug the adapter into the RecyclerView
            mAdapter.HasStableIds = true;
            mRecyclerView.SetAdapter(mAdapter);

            initData();
        }

        /// <summary>
        /// This method is async void, so initView returns at once. The code after the await resumes
        /// on the UI thread, where the list and adapter are updated.
        /// </summary>
        async void initData()
        {
            if (Activity.Intent.HasExtra("bean"))
            {
                var value = Activity.Intent.GetStringExtra("bean");
                foxBase = JsonConvert.DeserializeObject<tFoxBase>(value);
                // Example: generation 2 and token "7" give "2代 #7".
                fox_gens.Text = foxBase._generation + "代 #" + ToolsKit.foxToString(foxBase._tokenid, "");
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

                // The header is filled before this check, so offline users still see the name and
                // generation but an empty list.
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
                        // int.Parse of _tokenid runs inside the task, so a non-numeric id ends up
                        // in the catch.
                        return foxCtrl.GetAttrList(foxBase._genes, int.Parse(foxBase._tokenid), true);
                    });

                }
                catch (Exception e)
                {
                    ToastUtils.toastShow(Activity, "请求数据异常！", e.Message);

                    return;
                }
                // Clearing before AddRange replaces the old rows instead of appending to them when
                // data loads again.
                list.Clear();
                list.AddRange(li);
                mAdapter.NotifyDataSetChanged();
            }


        }

    }
}
