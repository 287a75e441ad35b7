/*
 * Shows the breeding screen for one fox whose JSON arrives as the "bean" extra of the host
 * activity's intent. initDataTop deserializes it into foxBase and fills the header and the mother
 * card. When the fox is gestating, it shows a loading dialog and chains getPro, then
 * getFatherMother, to fetch foxDetail and the sire's calls on background tasks before filling the
 * father card. A ready fox gets a birth button that opens a buy dialog; its gas callback,
 * OnChoiceBgStepTwoClick, leads to gasSubmit, which places the birth order. Once the cooldown time
 * has passed, the status text instead offers to leave for matchmaking by storing a flag and
 * finishing the activity.
 */
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.adapter;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.model;
using SylaDor.actJava.utils;
using SylaDor.WCF.Fox;
using SylaDor.WCF.User;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using Nethereum.Web3;
using Android.App;
using NewFoxCom;

namespace SylaDor.actJava.mainFrg
{
    /// <summary>
    /// 生育
    /// </summary>
    public class FoxBirthFragment : Android.Support.V4.App.Fragment
    {
        private TextView fox_gens;
        private TextView fox_name;
        private TextView ffpb_birth_waiting;
        private TextView ffpb_birth_can;
        private TextView ffpb_status;
        private TextView ffpb_time;
        private ImageView mTopFoxImg, mFatherImg;
        private TextView ffpb_mother_text;
        private ImageView ffpb_mother_img;
        private TextView ffpb_father_text;
        private TextView ffpb_child_text;
        private LinearLayout ffpb_isgestating;
        private LinearLayout fail_container;
        private Android.Views.View fail_line;
        /// <summary>
        /// Service clients whose calls run inside Task.Run: foxCtrl for fox lookups, userCtrl for
        /// placing the birth order.
        /// </summary>
        FoxCtrl foxCtrl = new FoxCtrl();
        UserCtrl userCtrl = new UserCtrl();

        /// <summary>
        /// The fox being shown, set from the intent extra in initDataTop; gasSubmit later reads its
        /// token id.
        /// </summary>
        tFoxBase foxBase = null;

        /// <summary>
        /// mDialog holds whichever loading dialog is current; it is reassigned each time a request
        /// starts and closed in both the success and failure branches.
        /// </summary>
        Android.App.Dialog mDialog;
        Android.App.Dialog mDialogBuy;
        Android.App.Dialog mDialogDealOrder;

        public static FoxBirthFragment newInstance()
        {
            return new FoxBirthFragment();
        }

        /// <summary>
        /// Detail fetched by getPro; its _siringwithid identifies the sire used for the father card
        /// and the birth dialog.
        /// </summary>
        tFoxBase foxDetail = null;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_fox_birth, container, false);

            initView(view);
            return view;
        }

        /// <summary>
        /// 初始化view
        /// </summary>
        private void initView(Android.Views.View view)
        {
            mTopFoxImg = view.FindViewById<ImageView>(Resource.Id.fox_img);
            mFatherImg = view.FindViewById<ImageView>(Resource.Id.ffpb_father_img);
            ffpb_isgestating = view.FindViewById<LinearLayout>(Resource.Id.ffpb_isgestating);
            fail_container = view.FindViewById<LinearLayout>(Resource.Id.fail_container);
            fail_line = view.FindViewById<Android.Views.View>(Resource.Id.fail_line);
            ffpb_birth_waiting = view.FindViewById<TextView>(Resource.Id.ffpb_birth_waiting);
            ffpb_birth_can = view.FindViewById<TextView>(Resource.Id.ffpb_birth_can);
            ffpb_mother_text = view.FindViewById<TextView>(Resource.Id.ffpb_mother_text);
            ffpb_father_text = view.FindViewById<TextView>(Resource.Id.ffpb_father_text);
            ffpb_child_text = view.FindViewById<TextView>(Resource.Id.ffpb_child_text);
            ffpb_mother_img = view.FindViewById<ImageView>(Resource.Id.ffpb_mother_img);
            ffpb_status = view.FindViewById<TextView>(Resource.Id.ffpb_status);
            ffpb_time = view.FindViewById<TextView>(Resource.Id.ffpb_time);
            fox_gens = view.FindViewById<TextView>(Resource.Id.fox_gens);
            fox_name = view.FindViewById<TextView>(Resource.Id.fox_name);
            initDataTop();
        }

        /// <summary>
        /// Does nothing unless the intent carries "bean"; initView must bind the view fields first,
        /// because every branch writes into them.
        /// </summary>
        public void initDataTop()
        {
            Intent intent = this.Activity.Intent;
            if (intent.HasExtra("bean"))
            {
                String foxBeanStr = intent.GetStringExtra("bean");
                foxBase = JsonConvert.DeserializeObject<tFoxBase>(foxBeanStr);
                fox_gens.Text = this.foxBase._generation + "代 #" + ToolsKit.foxToString(this.foxBase._tokenid, "");
                // _calls is read by index: element 0 is used as the display name and element 1 as
                // the image URL base, so each use is guarded by a length check.
                if (foxBase._calls != null)
                {
                    if (foxBase._calls.Length > 0)
                    {
                        // With a name, the mother label puts it on its own line above the
                        // generation and token; without one, only the generation and token text
                        // follows the empty name.
                        if (ToolsKit.foxToString(foxBase._calls[0], "").Length > 0)
                        {
                            fox_name.Text = ToolsKit.foxToString(foxBase._calls[0], "");
                            ffpb_mother_text.Text = ToolsKit.foxToString(foxBase._calls[0], "") + "\n" + foxBase._generation + "代 #" + ToolsKit.foxToString(foxBase._tokenid, "");
                        }
                        else
                        {
                            fox_name.Text = ToolsKit.foxToString(foxBase._calls[0], "");
                            ffpb_mother_text.Text = ToolsKit.foxToString(foxBase._calls[0], "") + foxBase._generation + "代 #" + ToolsKit.foxToString(foxBase._tokenid, "");
                        }
                    }
                    else
                    {
                        fox_name.Text = "";
                        ffpb_mother_text.Text = foxBase._generation + "代 #" + ToolsKit.foxToString(foxBase._tokenid, "");
                    }

                    if (foxBase._calls.Length > 1)
                    {
                        // Header and mother card use the same image, built by appending the suffix
                        // constant to the URL base from _calls[1].
                        GliderImageLoaderUtil.loadImg(Activity, foxBase._calls[1] + CommonUtils.IMG_SEVEN_NIU_SUFFIX2, mTopFoxImg);
                        GliderImageLoaderUtil.loadImg(Activity, foxBase._calls[1] + CommonUtils.IMG_SEVEN_NIU_SUFFIX2, ffpb_mother_img);
                    }
                }

                // When the fox is not gestating, the pregnancy panel is hidden and the fail
                // container shown; when it is gestating, the reverse happens and the sire is also
                // loaded.
                if (!foxBase._isgestating)
                {
                    ffpb_isgestating.Visibility = ViewStates.Gone;
                    fail_container.Visibility = ViewStates.Visible;
                    fail_line.Visibility = ViewStates.Gone;
                }
                else
                {
                    ffpb_isgestating.Visibility = ViewStates.Visible;
                    fail_container.Visibility = ViewStates.Gone;
                    fail_line.Visibility = ViewStates.Visible;
                    if (foxBase._isready)
                    {
                        ffpb_birth_waiting.Visibility = ViewStates.Gone;
                        ffpb_birth_can.Visibility = ViewStates.Visible;
                        // The birth dialog needs fatherCalls and foxDetail from the async chain;
                        // if building it throws, for example because those have not arrived or an
                        // index is out of range, the catch shows a failure toast instead of a
                        // dialog.
                        ffpb_birth_can.Click += (a, b) =>
                          {
                              // Clicks for which PerfectClick.check() returns true are ignored.
                              if (PerfectClick.check())
                              {
                                  return;
                              }
                              try
                              {
                              mDialogBuy = FoxDialogUtils.createBirthBuyDialog(Activity, OnChoiceBgStepTwoClick,
                          foxBase._calls[1] + CommonUtils.IMG_SEVEN_NIU_SUFFIX2, foxBase._generation + "代 #" + ToolsKit.foxToString(foxBase._tokenid, ""), "",
                          fatherCalls[1] + CommonUtils.IMG_SEVEN_NIU_SUFFIX2, "#" + foxDetail._siringwithid.ToString(),"");
                              }
                              catch (Exception)
                              {
                                  Toast.MakeText(this.Activity, "操作失败!", ToastLength.Short).Show();
                              }
                          };
                    }
                    else
                    {
                        ffpb_birth_waiting.Visibility = ViewStates.Visible;
                        ffpb_birth_can.Visibility = ViewStates.Gone;
                    }

                    // The loading dialog is created before getPro starts, so getPro and
                    // getFatherMother have a dialog to close when their requests finish or fail.
                    mDialog = FoxDialogUtils.createLoadingDialog(Activity, "请求中...");
                    // The token id string is parsed to an int for the ViewFox query.
                    getPro(Int32.Parse(foxBase._tokenid));
                }

                // _nextactionat is converted to a DateTime and compared with local time. If it is
                // later than now, the fox is cooling down and the remaining span is shown.
                // Otherwise the status reads ready with zero hours and becomes clickable.
                DateTime nextActionTime = StatusHelper.TimeSpanToDateTime(foxBase._nextactionat);
                if (nextActionTime > DateTime.Now)
                {
                    ffpb_time.Text = StatusHelper.DateDiff(DateTime.Now, nextActionTime);
                    ffpb_status.Text = "冷却中";
                }
                else
                {
                    ffpb_time.Text = "0小时";
                    ffpb_status.Text = "准备好了";
                    ffpb_status.Click += (a, b) =>
                      {
                          if (PerfectClick.check())
                          {
                              return;
                          }
                          // alertDialog is declared before the builder so the button delegates can
                          // capture it; Create assigns it before Show, so it is set whenever a
                          // button runs.
                          Android.App.AlertDialog alertDialog = null;
                          var builder = new Android.App.AlertDialog.Builder(this.Activity);
                          builder.SetMessage("是否前往相亲？");
                          builder.SetCancelable(true);
                          builder.SetNegativeButton("取消", delegate
                          {
                              alertDialog.Dismiss();
                          });
                          builder.SetPositiveButton("确定", delegate
                          {
                              alertDialog.Dismiss();
                              // Writes the blinddata preference as "true" and then finishes the
                              // host activity instead of opening another screen here.
                              PCH.putXmlStr(this.Activity, "blinddata", "true");
                              Activity.Finish();
                          });
                          alertDialog = builder.Create();
                          alertDialog.Show();
                      };
                }
            }
        }

        /// <summary>
        /// 选择gas费
        /// </summary>
        private void OnChoiceBgStepTwoClick(string gas_limit,string gas)
        {
            // Callback from the birth buy dialog with the gas limit and gas price as strings;
            // invalid input returns early and leaves the buy dialog open.
            if (!ToolsKit.juageGasInput(Activity, gas_limit, gas))
            {
                return;
            }
            // On valid input, the buy dialog is replaced by a loading dialog that gasSubmit closes
            // on every path.
            FoxDialogUtils.closeDialog(mDialogBuy);
            mDialog = FoxDialogUtils.createLoadingDialog(Activity, "请求中...");

            gasSubmit(gas_limit,gas);
        }

        /// <summary>
        /// 生育下单
        /// </summary>
        private async void gasSubmit(string gas_limit, string gas)
        {
            string orderNUm;
            try
            {
                // SetBirthTran runs on a pool thread with the token id, two "0" arguments, the gas
                // values and the first stored user wallet; the await resumes on the calling
                // context for the dialog work below.
                orderNUm = await Task.Run(() =>
                {
                    return userCtrl.SetBirthTran(this.foxBase._tokenid, "0", "0", gas_limit, gas, PCH.readLocalUserWalletData(Activity)[0]);
                });
            }
            catch (Exception ex)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(Activity, "请求数据异常！", ex.Message);
                return;
            }

            FoxDialogUtils.closeDialog(mDialog);
            // If ToolsKit.juageReturn rejects the returned string, nothing more happens; otherwise
            // that string is shown in the deal order dialog.
            if (!ToolsKit.juageReturn(Activity, orderNUm))
            {
                return;
            }
            mDialogDealOrder = FoxDialogUtils.createDealOrderDialog(Activity, orderNUm);
        }


        private async void getPro(Int32 tokenid)
        {
            try
            {
                // The detail is fetched with the wallet from readLocalWalletData, whereas
                // gasSubmit uses readLocalUserWalletData.
                this.foxDetail = await Task.Run(() =>
                {
                    return foxCtrl.ViewFox(tokenid, true, PCH.readLocalWalletData(Activity)[0]);
                });
                // getFatherMother is async void, so it runs until its first await and then
                // returns. The close below therefore runs while the sire request is still pending,
                // and getFatherMother closes the dialog again when it finishes.
                if (foxDetail != null)
                {
                    getFatherMother(foxDetail);
                }
            }
            catch (Exception ex)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(Activity, "请求数据异常！", ex.Message);
                return;
            }
            FoxDialogUtils.closeDialog(mDialog);
        }

        /// <summary>
        /// Sire calls array, read with the same layout as _calls (name, then image URL base); null
        /// until getFatherMother completes.
        /// </summary>
        string[] fatherCalls;
        /// <summary>
        /// 获取父代魔皇名称
        /// </summary>
        /// <param name="tFox"></param>
        private async void getFatherMother(tFoxBase tFox)
        {
            // Without a network, the sire lookup is skipped and the father card keeps its layout
            // defaults.
            if (!ToolsKit.isNetWorkConnected(Activity))
            {
                Toast.MakeText(this.Activity, "请检查网络是否连接!", ToastLength.Short).Show();
                return;
            }
            try
            {
                fatherCalls = await Task.Run(() =>
                {
                    return foxCtrl.GetCalls(tFox._siringwithid.ToString());
                });
            }
            catch (Exception ex)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(Activity, "请求数据异常！", ex.Message);
                return;
            }
            FoxDialogUtils.closeDialog(mDialog);
            // The father label shows the name and token on two lines when a name exists, otherwise
            // just "#" and the sire token; for example, sire 42 without a name gives "#42".
            if (fatherCalls.Length > 0)
            {
                if (ToolsKit.foxToString(fatherCalls[0], "").Length > 0)
                {
                    ffpb_father_text.Text = ToolsKit.foxToString(fatherCalls[0], "") + "\n#" + tFox._siringwithid.ToString();
                }
                else
                {
                    ffpb_father_text.Text = "#" + tFox._siringwithid.ToString();
                }
            }
            else
            {
                ffpb_father_text.Text = "#" + tFox._siringwithid.ToString();
            }
            if (fatherCalls.Length > 1)
            {
                GliderImageLoaderUtil.loadImg(Activity, fatherCalls[1] + CommonUtils.IMG_SEVEN_NIU_SUFFIX2, mFatherImg);
            }
            // A placeholder is shown for the child.
            ffpb_child_text.Text = "? #???";
        }
    }
}
