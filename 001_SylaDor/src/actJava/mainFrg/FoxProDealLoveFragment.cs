/*
 * Offers three actions on one fox: sell it, offer it for breeding ("papa"), or open the marriage
 * activity to pick a partner. When the user returns, it can also finish a breeding order with the
 * chosen partner. Sell and papa share one input dialog and the same chain: validate the input,
 * look up the balance under a loading dialog, request the order under a new loading dialog, then
 * show the order number. The two chains differ only in the type code 1 or 2 passed to setSaleTran.
 * OnResume uses stored preferences to open the breeding-purchase dialog, whose callback calls
 * SetBreedTran.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.mineAct;
using SylaDor.actJava.utils;
using SylaDor.WCF.Fox;
using SylaDor.WCF.User;
using Newtonsoft.Json;
using System.Threading.Tasks;
using Nethereum.Util;
using Nethereum.Web3;

namespace SylaDor.actJava.mainFrg
{
    public class FoxProDealLoveFragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// A single UserCtrl shared by the balance, sale and breeding requests.
        /// </summary>
        UserCtrl userCtrl = new UserCtrl();
        tFoxBase foxBase;

        TextView fox_gens, 
                    fox_name;
        Button ffpdl_sell, ffpdl_papa, ffpdl_birth;

        Android.App.Dialog mSellDialog;
        Android.App.Dialog mPapaDialog;
        Android.App.Dialog mBirthDialog;
        /// <summary>
        /// One loading-dialog field is reused by every chain. Each step closes it before creating
        /// the next, so only one loading dialog is open at a time.
        /// </summary>
        Android.App.Dialog mDialog;
        Android.App.Dialog mDialogDealOrder;
        /// <summary>
        /// Filled through the out parameter of GetUserBalance in either balance step.
        /// </summary>
        decimal walletBalanceNum = 0;

        Android.App.Dialog mDialogBuy;

        public static FoxProDealLoveFragment newInstance()
        {
            return new FoxProDealLoveFragment();
        }
        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_foxpro_dealandlove, container, false);
            //将 button和文本框作为view的findviewbyid
            initView(view);
            return view;


        }

        void initView(Android.Views.View view)
        {
            fox_gens = view.FindViewById<TextView>(Resource.Id.fox_gens);
            fox_name = view.FindViewById<TextView>(Resource.Id.fox_name);
            ffpdl_sell = view.FindViewById<Button>(Resource.Id.ffpdl_sell);
            ffpdl_papa = view.FindViewById<Button>(Resource.Id.ffpdl_papa);
            ffpdl_birth = view.FindViewById<Button>(Resource.Id.ffpdl_birth);

            initDataTop();
        }

        /// <summary>
        /// Runs on each OnCreateView. Without the "bean" extra it only shows a toast and attaches
        /// no click handlers, so the buttons do nothing.
        /// </summary>
        public void initDataTop()
        {
            if (Activity.Intent.HasExtra("bean"))
            {
                var value = Activity.Intent.GetStringExtra("bean");
                foxBase = JsonConvert.DeserializeObject<tFoxBase>(value);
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
                ffpdl_sell.Click += delegate
                {
                    // When PerfectClick.check() returns true, the click is dropped.
                    if (PerfectClick.check())
                        return;
                    // The dialog calls back with five strings: top price, low price, hours, gas
                    // limit and gas. This matches the parameter order of getSellConfirm.
                    mSellDialog = FoxDialogUtils.createFamilySellDialog(Activity,
                    new System.Action<string, string, string, string, string>(getSellConfirm));
                };

                ffpdl_papa.Click += delegate
                {
                    if (PerfectClick.check())
                        return;
                    // Uses the same dialog as selling; only the callback differs, routing the
                    // input into the breeding-offer chain.
                    mPapaDialog = FoxDialogUtils.createFamilySellDialog(Activity,
                    new System.Action<string, string, string, string, string>(getPapaConfirm));
                };

                ffpdl_birth.Click += delegate
                {
                    if (PerfectClick.check())
                        return;
                    // Passes this fox's token id and the tag "my" to the marriage activity.
                    // Breeding then continues in OnResume, which checks the marriageInner and
                    // marriageInnerBean preference keys.
                    var tempIntent = new Intent(Activity, typeof(FoxUniteByMarriageInnerActivity));
                    tempIntent.PutExtra("tokenid", foxBase._tokenid);
                    tempIntent.PutExtra("tag", "my");
                    StartActivity(tempIntent);
                };
                // The network check comes after the handlers are attached, so the buttons still
                // respond when this toast shows; the return only ends this method.
                if (!ToolsKit.isNetWorkConnected(Activity))
                {
                    Toast.MakeText(Activity, "请检查网络是否连接!", ToastLength.Short).Show();
                    return;
                }
            }
            else
            {
                Toast.MakeText(Activity, "数据异常，无法操作!", ToastLength.Short).Show();
            }
        }

        //获取dialog补充数据
        private void getSellConfirm(string topPrice, string lowPrice, string time, string gas_limit, string gas)
        {
            // The input dialog is closed before validation, so invalid input ends the flow and the
            // user has to open the dialog again.
            FoxDialogUtils.closeDialog(mSellDialog);
            // A false result from juageSellInput or juageGasInput stops the chain before any
            // request is made.
            if (!ToolsKit.juageSellInput(Activity, topPrice, lowPrice, time))
                return;
            if (!ToolsKit.juageGasInput(Activity, gas_limit, gas))
                return;
            mDialog = FoxDialogUtils.createLoadingDialog(Activity, "请求中...");
            getSellWalletBalance(topPrice, lowPrice, time, gas_limit, gas);
        }

        /// <summary>
        /// Reads the first stored user wallet's address and data and stores the balance in
        /// walletBalanceNum. It then replaces the loading dialog with a fresh one and moves on to
        /// the order request.
        /// </summary>
        private async void getSellWalletBalance(string topPrice, string lowPrice, string time, string gas_limit, string gas)
        {
            try
            {
                await Task.Run(() =>
                {
                    userCtrl.GetUserBalance(PCH.readLocalUserWalletData(Activity)[0].address,
                        PCH.readLocalUserWalletData(Activity)[0], out walletBalanceNum, out var status);
                });

            }
            catch (System.Exception e)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(Activity, "请求数据异常！", e.Message);
                return;
            }
            FoxDialogUtils.closeDialog(mDialog);
            mDialog = FoxDialogUtils.createLoadingDialog(Activity, "请求中...");
            // getSellOrder is async void, so this method ends without waiting for the order.
            getSellOrder(topPrice, lowPrice, time, gas_limit, gas);
        }

        private async void getSellOrder(string topPrice, string lowPrice, string time, string gas_limit, string gas)
        {

            string orderNUm;
            try
            {
                // Prices in ether become wei strings and hours become seconds. For example, a top
                // price of 0.5 gives "500000000000000000" and a time of "24" gives "86400".
                // Failures in decimal.Parse or int.Parse are thrown inside the task and caught
                // below.
                orderNUm = await Task.Run(() =>
                {
                    return userCtrl.setSaleTran(1, true, foxBase._tokenid,
                        Web3.Convert.ToWei(decimal.Parse(topPrice), UnitConversion.EthUnit.Ether) + "",
                        Web3.Convert.ToWei(decimal.Parse(lowPrice), UnitConversion.EthUnit.Ether) + "",
                        int.Parse(time) * 3600 + "", gas_limit, gas, PCH.readLocalUserWalletData(Activity)[0]);
                });

            }
            catch (System.Exception e)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(Activity, "请求数据异常！", e.Message);
                return;
            }
            FoxDialogUtils.closeDialog(mDialog);
            // juageReturn decides whether the returned order number is accepted; when it returns
            // false, no order dialog opens.
            if (!ToolsKit.juageReturn(Activity, orderNUm))
                return;
            mDialogDealOrder = FoxDialogUtils.createDealOrderDialog(Activity, orderNUm);
        }

        /// <summary>
        /// Mirrors getSellConfirm, but uses the papa dialog and continues into the papa balance and
        /// order steps.
        /// </summary>
        private void getPapaConfirm(string topPrice, string lowPrice, string time, string gas_limit, string gas)
        {
            FoxDialogUtils.closeDialog(mPapaDialog);
            if (!ToolsKit.juageSellInput(Activity, topPrice, lowPrice, time))
                return;
            if (!ToolsKit.juageGasInput(Activity, gas_limit, gas))
                return;
            mDialog = FoxDialogUtils.createLoadingDialog(Activity, "请求中...");
            getPapaWalletBalance(topPrice, lowPrice, time, gas_limit, gas);

        }

        private async void getPapaWalletBalance(string topPrice, string lowPrice, string time, string gas_limit, string gas)
        {
            try
            {
                await Task.Run(() =>
                {
                    userCtrl.GetUserBalance(PCH.readLocalUserWalletData(Activity)[0].address,
                        PCH.readLocalUserWalletData(Activity)[0], out walletBalanceNum, out var status);
                });

            }
            catch (System.Exception e)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(Activity, "请求数据异常！", e.Message);
                return;
            }
            FoxDialogUtils.closeDialog(mDialog);
            mDialog = FoxDialogUtils.createLoadingDialog(Activity, "请求中...");
            getPapaOrder(topPrice, lowPrice, time, gas_limit, gas);
        }

        /// <summary>
        /// Same as getSellOrder except that setSaleTran receives type code 2 instead of 1.
        /// </summary>
        private async void getPapaOrder(string topPrice, string lowPrice, string time, string gas_limit, string gas)
        {

            string orderNUm;
            try
            {
                orderNUm = await Task.Run(() =>
                {
                    return userCtrl.setSaleTran(2, true, foxBase._tokenid,
                        Web3.Convert.ToWei(decimal.Parse(topPrice), UnitConversion.EthUnit.Ether) + "",
                        Web3.Convert.ToWei(decimal.Parse(lowPrice), UnitConversion.EthUnit.Ether) + "",
                        int.Parse(time) * 3600 + "", gas_limit, gas, PCH.readLocalUserWalletData(Activity)[0]);
                });

            }
            catch (System.Exception e)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(Activity, "请求数据异常！", e.Message);
                return;
            }
            FoxDialogUtils.closeDialog(mDialog);
            if (!ToolsKit.juageReturn(Activity, orderNUm))
                return;
            mDialogDealOrder = FoxDialogUtils.createDealOrderDialog(Activity, orderNUm);
        }

        /// <summary>
        /// The flag is reset to "false" before the dialog is built, so returning to this fragment
        /// again does not reopen it.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();

            if (PCH.getXmlStr(Activity, "marriageInner") == "true")
            {
                PCH.putXmlStr(Activity, "marriageInner", "false");
                var value = PCH.getXmlStr(Activity, "marriageInnerBean");
                tFoxBase foxOther = JsonConvert.DeserializeObject<tFoxBase>(value);
                // For both this fox and the stored partner fox, index 1 of _calls gives the image
                // URL and index 0 gives the name. The callback receives gas limit, gas and the
                // partner record.
                mDialogBuy = FoxDialogUtils.createMarriageBuyDialog(Activity, foxOther,
                    new System.Action<string, string, tFoxBase>(OnChoiceBgStepTwoClick),
                    foxBase._calls[1] + CommonUtils.IMG_SEVEN_NIU_SUFFIX2,
                    ToolsKit.foxToString(foxBase._calls[0], ""), foxBase._tokenid,
                    foxOther._calls[1] + CommonUtils.IMG_SEVEN_NIU_SUFFIX2,
                    ToolsKit.foxToString(foxOther._calls[0], ""), foxOther._tokenid);
            }
        }

        private void OnChoiceBgStepTwoClick(string gas_limit, string gas, tFoxBase foxReturn)
        {
            // Gas input is validated before the purchase dialog is closed, so on bad input the
            // dialog stays open for correction.
            if (!ToolsKit.juageGasInput(Activity, gas_limit, gas))
                return;
            FoxDialogUtils.closeDialog(mDialogBuy);
            mDialog = FoxDialogUtils.createLoadingDialog(Activity, "请求中...");
            gasSubmit(gas_limit, gas, foxReturn);
        }

        /// <summary>
        /// Submits breeding of this fox with foxReturn. The result is handled like a sale order:
        /// the loading dialog is closed and the order number is shown if juageReturn accepts it.
        /// </summary>
        private async void gasSubmit(string gas_limit, string gas, tFoxBase foxReturn)
        {
            string orderNUm;
            try
            {
                orderNUm = await Task.Run(() =>
                {
                    return userCtrl.SetBreedTran(foxBase._tokenid, foxReturn._tokenid, "0", gas_limit, gas, PCH.readLocalUserWalletData(Activity)[0]);
                });
            }
            catch (System.Exception e)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(Activity, "请求数据异常！", e.Message);
                return;
            }
            FoxDialogUtils.closeDialog(mDialog);
            if (!ToolsKit.juageReturn(Activity, orderNUm))
                return;
            mDialogDealOrder = FoxDialogUtils.createDealOrderDialog(Activity, orderNUm);
        }

    }
}
