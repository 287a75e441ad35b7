/*
 * Shows a market fox's three tabbed property pages and, depending on the "index" extra, a buy
 * button or a breed button. Buying opens a gas dialog whose confirm runs OnBuyClick. Breeding
 * first opens the fox selection screen; on return, OnResume reads the chosen fox from stored
 * preferences and opens a breed dialog whose confirm runs OnMarriageBuyClick. Both confirms send
 * their transaction through getOrder, which runs the request off the UI thread and shows the
 * returned order. bean, parsed in OnCreate, supplies the token id and price for every request.
 */
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.adapter;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.mineAct;
using SylaDor.actJava.utils;
using SylaDor.WCF.Fox;
using SylaDor.WCF.User;
using Nethereum.Util;
using Nethereum.Web3;
using Newtonsoft.Json;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace SylaDor.actJava.foxThreeDimensional
{
    /// <summary>
    /// 集市/婚姻中狐狸的属性：外观、属性、资料（各页从 Intent 的 "bean" 读取狐狸）；"index" 3 集市可购买，4 婚姻可相亲
    /// </summary>
    [Activity(Label = "FoxPropertyActivity")]
    public class FoxPropertyActivity : BaseActivity
    {
        private ViewPager viewPager;
        private FoxThreeDimenAdapter mAdapter;
        /// <summary>
        /// A single UserCtrl is reused for both the buy and the breed transactions.
        /// </summary>
        UserCtrl userCtrl = new UserCtrl();
        MarketModel bean;
        /// <summary>
        /// The dialogs are kept in fields so the callbacks that finish a step can close them.
        /// </summary>
        Dialog mDialog;
        Dialog mDialogBuy;
        Dialog mDialogDealOrder;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.act_three_property);
            Toolbar toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.Title = "狐狸属性-外观";
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            TabLayout tabLayout = FindViewById<TabLayout>(Resource.Id.tabLayout);
            mAdapter = new FoxThreeDimenAdapter(SupportFragmentManager, 3);
            for (int i = 0; i < mAdapter.Count; i++)
            {
                tabLayout.AddTab(tabLayout.NewTab().SetText(mAdapter.GetPageTitle(i)));
            }
            tabLayout.TabMode = TabLayout.ModeFixed;
            viewPager = FindViewById<ViewPager>(Resource.Id.view_pager);
            viewPager.Adapter = mAdapter;
            // With three pages, a limit of 3 keeps every page alive, so switching tabs does not
            // rebuild them.
            viewPager.OffscreenPageLimit = 3;
            viewPager.CurrentItem = 0;
            tabLayout.TabSelected += (s, e) =>
            {
                viewPager.CurrentItem = e.Tab.Position;
                SupportActionBar.Title = "狐狸属性-" + mAdapter.GetPageTitle(e.Tab.Position);
            };
            // Together with TabSelected this syncs both ways: swiping selects the tab, and the tab
            // handler then updates the title.
            viewPager.AddOnPageChangeListener(new TabLayout.TabLayoutOnPageChangeListener(tabLayout));

            // Must be set here because OnResume and both click handlers read bean.
            bean = JsonConvert.DeserializeObject<MarketModel>(Intent.GetStringExtra("bean"));
            int index = Intent.GetIntExtra("index", 0);
            TextView fox_deal_price = FindViewById<TextView>(Resource.Id.fox_deal_price);
            TextView fox_buy = FindViewById<TextView>(Resource.Id.fox_buy);
            TextView fox_deal = FindViewById<TextView>(Resource.Id.fox_deal);
            fox_deal_price.Text = bean.Cprice + " ETH";
            // Index 3 shows only buy, index 4 shows only breed, and any other value shows neither.
            fox_buy.Visibility = index == 3 ? ViewStates.Visible : ViewStates.Gone;
            fox_deal.Visibility = index == 4 ? ViewStates.Visible : ViewStates.Gone;
            fox_buy.Click += delegate
            {
                if (PerfectClick.check())
                    return;
                mDialogBuy = FoxDialogUtils.createBuyHomeDialog(this, bean, bean.Cprice + "", OnBuyClick);
            };
            fox_deal.Click += delegate
            {
                if (PerfectClick.check())
                    return;
                var intent = new Intent(this, typeof(FoxUniteByMarriageInnerActivity));
                intent.PutExtra("tokenid", bean.Tokenid + "");
                intent.PutExtra("tag", "other");
                intent.PutExtra("title", "选择狐狸");
                StartActivity(intent);
            };
        }

        //购买
        private void OnBuyClick(string gas_limit, string gas)
        {
            // Gas input is validated before the dialog closes, so invalid input leaves the dialog
            // open for correction.
            if (!ToolsKit.juageGasInput(this, gas_limit, gas))
                return;
            FoxDialogUtils.closeDialog(mDialogBuy);
            mDialog = FoxDialogUtils.createLoadingDialog(this, "请求中...");
            // The ether price is converted to wei for the request, so 0.5 becomes
            // 500000000000000000; the account is the first element of the local wallet data.
            getOrder(() => userCtrl.SetBuyTran(bean.Tokenid + "", Web3.Convert.ToWei(bean.Cprice, UnitConversion.EthUnit.Ether) + "",
                gas_limit, gas, PCH.readLocalUserWalletData(this)[0]));
        }

        private async void getOrder(System.Func<string> send)
        {
            string orderNUm;
            try
            {
                // The request runs on the thread pool; the await resumes on the UI thread, so the
                // dialogs can be touched afterwards.
                orderNUm = await Task.Run(send);
            }
            catch (System.Exception e)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(this, "请求数据异常！", e.Message);
                return;
            }
            FoxDialogUtils.closeDialog(mDialog);
            // When juageReturn rejects the result, no order dialog is shown.
            if (!ToolsKit.juageReturn(this, orderNUm))
                return;
            mDialogDealOrder = FoxDialogUtils.createDealOrderDialog(this, orderNUm);
        }

        //相亲：选好自己的狐狸后购买生育
        protected override void OnResume()
        {
            base.OnResume();
            if (PCH.getXmlStr(this, "marriageInner") == "true")
            {
                // The flag is cleared before use, so later resumes do not reopen the breed dialog
                // for the same choice.
                PCH.putXmlStr(this, "marriageInner", "false");
                // foxOther._calls must have at least two entries, for the image and the name, or
                // the indexing below throws.
                tFoxBase foxOther = JsonConvert.DeserializeObject<tFoxBase>(PCH.getXmlStr(this, "marriageInnerBean"));
                mDialogBuy = FoxDialogUtils.createMarriageBuyDialog(this, foxOther,
                    OnMarriageBuyClick,
                    bean.Picture + CommonUtils.IMG_SEVEN_NIU_SUFFIX2, bean.Geneation + "代", bean.Tokenid + "",
                    foxOther._calls[1] + CommonUtils.IMG_SEVEN_NIU_SUFFIX2,
                    ToolsKit.foxToString(foxOther._calls[0], ""), foxOther._tokenid);
            }
        }

        private void OnMarriageBuyClick(string gas_limit, string gas, tFoxBase foxReturn)
        {
            if (!ToolsKit.juageGasInput(this, gas_limit, gas))
                return;
            FoxDialogUtils.closeDialog(mDialogBuy);
            mDialog = FoxDialogUtils.createLoadingDialog(this, "请求中...");
            // Sends the market fox's token id and price together with the token id of the user's
            // chosen fox.
            getOrder(() => userCtrl.SetBreedTran(bean.Tokenid + "", foxReturn._tokenid, Web3.Convert.ToWei(bean.Cprice, UnitConversion.EthUnit.Ether) + "",
                gas_limit, gas, PCH.readLocalUserWalletData(this)[0]));
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Every menu item, including the home arrow, closes the screen.
            this.Finish();
            return base.OnOptionsItemSelected(item);
        }
    }
}
