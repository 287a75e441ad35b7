/*
 * Builds the app's custom Android dialogs. Each public create method inflates its own layout,
 * fills text and images from its arguments, and applies the same window setup: full width, content
 * height, centered, with the fox_BottomAni animation. It then shows the dialog and returns it so
 * the caller can close it. Dialogs that take input pass the raw EditText strings to a
 * caller-supplied Action when the confirm view is tapped, and leave closing to the caller; cancel
 * views close the dialog themselves. Two static fields carry state between calls: the spinner
 * animation last started by createLoadingDialog, which closeDialog stops, and the tier picked in
 * the vagrancy dialog. createFoxSyncDialog also starts a chain, foxSync then syncIng, that counts
 * the wallet's foxes and refreshes them one index at a time while updating the dialog's progress
 * views.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.foxbase;
using SylaDor.WCF.Fox;
using SylaDor.WCF.User;
using Org.Json;

namespace SylaDor.actJava.utils
{
    /// <summary>
    /// Holds only static members, so no instance is needed. Every method builds or shows views, so
    /// it has to be called on the UI thread.
    /// </summary>
    public class FoxDialogUtils
    {
        /// <summary>
        /// Animation from the most recent createLoadingDialog spinner. Each call overwrites it,
        /// including the spinner that foxSync opens. closeDialog therefore stops whichever spinner
        /// started last, which is not necessarily the one belonging to the dialog it is given.
        /// </summary>
        private static AnimationDrawable mAnimationDrawable;
        /// <summary>
        /// Tier chosen in the vagrancy dialog; the plank clicks keep it at 1, 2 or 3. Because it is
        /// static, every open vagrancy dialog shares it, and each createVagrancyDialog call resets
        /// it to 1.
        /// </summary>
        public static int vagrancyValue = 1;
        /// <summary>
        /// Shows a spinner dialog whose image drawable comes from the dialog_loading layout. That
        /// drawable must be an AnimationDrawable, or the cast below throws InvalidCastException.
        /// Pair the returned dialog with closeDialog so that the animation is stopped as well as
        /// the dialog closed.
        /// </summary>
        public static Dialog createLoadingDialog(Context context, String msg)
        {

            LayoutInflater inflater = LayoutInflater.From(context);
            // Inflated with a null parent, so the root's own layout params are dropped;
            // SetContentView below supplies MatchParent params instead.
            View v = inflater.Inflate(Resource.Layout.dialog_loading, null);// 得到加载view
            LinearLayout layout = (LinearLayout)v.FindViewById(Resource.Id.dialog_view);// 加载布局
            ImageView proImage = (ImageView)v.FindViewById(Resource.Id.iv_loading_img);

            // Stored in the static field before it starts, so that closeDialog can later stop this
            // same drawable.
            mAnimationDrawable = (AnimationDrawable)proImage.Drawable;
            if (!mAnimationDrawable.IsRunning)
            {
                mAnimationDrawable.Start();
            }

            Dialog loadingDialog = new Dialog(context, Resource.Style.fox_MyDialog);// 创建自定义样式dialog

            // The back key can close the spinner, but the next line stops taps outside it from
            // doing so. Every other dialog here allows both.
            loadingDialog.SetCancelable(true);
            loadingDialog.SetCanceledOnTouchOutside(false);//点击外面不消失

            loadingDialog.SetContentView(layout, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));// 设置布局
                                                                                                                                                        //window
            Window window = loadingDialog.Window;
            // Width and height are changed on the window's attributes, which are then assigned
            // back. That reassignment makes the window apply the full-width, content-height size,
            // and the same block is repeated in every create method.
            WindowManagerLayoutParams lp = window.Attributes;
            lp.Width = ViewGroup.LayoutParams.MatchParent;
            lp.Height = ViewGroup.LayoutParams.WrapContent;
            window.SetGravity(GravityFlags.Center);
            window.Attributes = lp;
            // The window animation style is set before Show, so that the dialog's entrance already
            // uses fox_BottomAni.
            window.SetWindowAnimations(Resource.Style.fox_BottomAni);
            loadingDialog.Show();
            return loadingDialog;

        }
        /// <summary>
        /// 交易成功
        /// </summary>
        public static Dialog createDealOrderDialog(Context context, String msg)
        {

            // Shows msg in the loading_txt view. The only action is the cancel button, which
            // closes the dialog; taps outside it and the back key close it too.
            LayoutInflater inflater = LayoutInflater.From(context);
            View v = inflater.Inflate(Resource.Layout.dialog_deal, null);// 得到加载view
            LinearLayout layout = (LinearLayout)v.FindViewById(Resource.Id.dialog_view);// 加载布局
            TextView textView = (TextView)v.FindViewById(Resource.Id.loading_txt);
            Button cannel = (Button)v.FindViewById(Resource.Id.dialog_cannel_btn);
            textView.Text = msg;

            Dialog loadingDialog = new Dialog(context, Resource.Style.fox_MyDialog);// 创建自定义样式dialog

            loadingDialog.SetCancelable(true);
            loadingDialog.SetCanceledOnTouchOutside(true);
            loadingDialog.SetContentView(layout, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));// 设置布局
                                                                                                                                                        //window
            Window window = loadingDialog.Window;
            WindowManagerLayoutParams lp = window.Attributes;
            lp.Width = ViewGroup.LayoutParams.MatchParent;
            lp.Height = ViewGroup.LayoutParams.WrapContent;
            window.SetGravity(GravityFlags.Center);
            window.Attributes = lp;
            window.SetWindowAnimations(Resource.Style.fox_BottomAni);
            loadingDialog.Show();
            // The handler is attached after Show, but it only runs on a later tap, so that order
            // is fine. The null and IsShowing checks skip Dismiss when the dialog has already been
            // closed by the back key or an outside tap.
            cannel.Click += (a, b) =>
            {
                if (loadingDialog != null && loadingDialog.IsShowing)
                {
                    loadingDialog.Dismiss();
                }
            };
            return loadingDialog;

        }

        /// <summary>
        /// 操作类型dialog
        /// </summary>
        public static Dialog createOperatingOtherDialog(Context context, String oper,string gas,string order_sta)
        {

            // Shows the three caller-supplied strings (operation, gas, order status) as plain text
            // with a single cancel button; nothing is parsed or validated.
            LayoutInflater inflater = LayoutInflater.From(context);
            View v = inflater.Inflate(Resource.Layout.dialog_operating_other, null);// 得到加载view
            LinearLayout layout = (LinearLayout)v.FindViewById(Resource.Id.dialog_view);// 加载布局
            TextView tv_oper = (TextView)v.FindViewById(Resource.Id.dialog_oper_tv);
            TextView tv_gas = (TextView)v.FindViewById(Resource.Id.dialog_gas_tv);
            TextView tv_order_sta = (TextView)v.FindViewById(Resource.Id.dialog_order_status_tv);
            Button cannel = (Button)v.FindViewById(Resource.Id.dialog_cannel_btn);
            tv_oper.Text = oper;
            tv_gas.Text = gas;
            tv_order_sta.Text = order_sta;
            Dialog loadingDialog = new Dialog(context, Resource.Style.fox_MyDialog);// 创建自定义样式dialog

            loadingDialog.SetCancelable(true);
            loadingDialog.SetCanceledOnTouchOutside(true);
            loadingDialog.SetContentView(layout, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));// 设置布局
                                                                                                                                                        //window
            Window window = loadingDialog.Window;
            WindowManagerLayoutParams lp = window.Attributes;
            lp.Width = ViewGroup.LayoutParams.MatchParent;
            lp.Height = ViewGroup.LayoutParams.WrapContent;
            window.SetGravity(GravityFlags.Center);
            window.Attributes = lp;
            window.SetWindowAnimations(Resource.Style.fox_BottomAni);
            loadingDialog.Show();
            cannel.Click += (a, b) =>
            {
                if (loadingDialog != null && loadingDialog.IsShowing)
                {
                    loadingDialog.Dismiss();
                }
            };
            return loadingDialog;

        }

        /// <summary>
        /// Purchase confirmation for a market item. It shows the item's image, generation, token id
        /// and price, and lets the user enter gas limit and gas. Pay passes the two raw strings,
        /// which may be empty, to listener in that order and does not close the dialog, so the
        /// caller must dismiss the returned Dialog.
        /// </summary>
        public static Dialog createBuyHomeDialog(Context context, MarketModel marketModel, string price, Action<string,string> listener)
        {
            LayoutInflater inflater = LayoutInflater.From(context);
            View view = inflater.Inflate(Resource.Layout.dialog_buy_foxhome, null);// 得到加载view
            LinearLayout layout = (LinearLayout)view.FindViewById(Resource.Id.dialog_view);// 加载布局
            ImageView imageView = (ImageView)view.FindViewById(Resource.Id.fdvp_head_icon);
            // The image URL is the model's Picture with CommonUtils.IMG_SEVEN_NIU_SUFFIX2
            // appended, and it is loaded through loadImgRound.
            GliderImageLoaderUtil.loadImgRound(context, marketModel.Picture + CommonUtils.IMG_SEVEN_NIU_SUFFIX2, imageView);
            TextView tv_generation = (TextView)view.FindViewById(Resource.Id.fdvp_fox_name);
            TextView tv_fox_id = (TextView)view.FindViewById(Resource.Id.fdvp_birth_handwork_status);
            // For example, generation 3 shows as "3代" and token id 57 shows as "#57".
            tv_generation.Text = marketModel.Geneation.ToString() + "代";
            tv_fox_id.Text = "#" + marketModel.Tokenid;

            // The inputs are read only when pay is tapped, so the listener gets whatever text the
            // fields hold at that moment.
            EditText fdvp_gas_limit = (EditText)view.FindViewById(Resource.Id.fdvp_gas_limit);
            EditText fdvp_gas = (EditText)view.FindViewById(Resource.Id.fdvp_gas);
            TextView fdvp_fox_price = (TextView)view.FindViewById(Resource.Id.fdvp_fox_price);
            // The price string is shown as given with "ETH" appended, so "0.01" becomes "0.01ETH";
            // nothing is formatted or converted here.
            fdvp_fox_price.Text = price + "ETH";
            TextView fdvp_cancel = (TextView)view.FindViewById(Resource.Id.fdvp_cancel);
            TextView fdvp_pay = (TextView)view.FindViewById(Resource.Id.fdvp_pay);


            Dialog loadingDialog = new Dialog(context, Resource.Style.fox_MyDialog);// 创建自定义样式dialog

            loadingDialog.SetCancelable(true);
            loadingDialog.SetCanceledOnTouchOutside(true);
            loadingDialog.SetContentView(layout, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));// 设置布局
                                                                                                                                                        //window
            Window window = loadingDialog.Window;
            WindowManagerLayoutParams lp = window.Attributes;
            lp.Width = ViewGroup.LayoutParams.MatchParent;
            lp.Height = ViewGroup.LayoutParams.WrapContent;
            window.SetGravity(GravityFlags.Center);
            window.Attributes = lp;
            window.SetWindowAnimations(Resource.Style.fox_BottomAni);
            loadingDialog.Show();
            // Cancel closes the dialog directly, without the IsShowing check used in some of the
            // other dialogs.
            fdvp_cancel.Click += (a, b) =>
            {
                loadingDialog.Dismiss();
            };
            // Each tap calls listener again, so repeated taps before the caller closes the dialog
            // produce repeated calls with the current field text.
            fdvp_pay.Click += (object sender, EventArgs e) =>
            {
                listener(fdvp_gas_limit.Text, fdvp_gas.Text);
            };
            return loadingDialog;

        }

        /// <summary>
        /// Same flow as the purchase dialog, but with a caller-supplied title and price. The pay
        /// view sends the gas limit text, then the gas text, to listener and leaves the dialog
        /// open.
        /// </summary>
        public static Dialog createPayAuctionDialog(Context context, string dialogText, string price, System.Action<string, string> listener)
        {

            LayoutInflater inflater = LayoutInflater.From(context);
            View v = inflater.Inflate(Resource.Layout.dialog_pay_auction, null);// 得到加载view
            LinearLayout layout = (LinearLayout)v.FindViewById(Resource.Id.dialog_view);// 加载布局
            TextView textView = (TextView)v.FindViewById(Resource.Id.tv_dialog_name);
            textView.Text = dialogText;
            TextView left_price_tv = (TextView)v.FindViewById(Resource.Id.fdbh_left_price_tv);
            EditText fdvp_gas_limit = (EditText)v.FindViewById(Resource.Id.fdvp_gas_limit);
            EditText fdvp_gas = (EditText)v.FindViewById(Resource.Id.fdvp_gas);
            // As in the purchase dialog, the price is displayed verbatim plus "ETH".
            left_price_tv.Text = price + "ETH";
            TextView fanc_cannel = (TextView)v.FindViewById(Resource.Id.fdvp_cancel);
            TextView fanc_sale = (TextView)v.FindViewById(Resource.Id.fdvp_pay);


            Dialog loadingDialog = new Dialog(context, Resource.Style.fox_MyDialog);// 创建自定义样式dialog

            loadingDialog.SetCancelable(true);
            loadingDialog.SetCanceledOnTouchOutside(true);
            loadingDialog.SetContentView(layout, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));// 设置布局
                                                                                                                                                        //window
            Window window = loadingDialog.Window;
            WindowManagerLayoutParams lp = window.Attributes;
            lp.Width = ViewGroup.LayoutParams.MatchParent;
            lp.Height = ViewGroup.LayoutParams.WrapContent;
            window.SetGravity(GravityFlags.Center);
            window.Attributes = lp;
            window.SetWindowAnimations(Resource.Style.fox_BottomAni);
            loadingDialog.Show();
            fanc_cannel.Click += (a, b) =>
            {
                loadingDialog.Dismiss();
            };
            fanc_sale.Click += (object sender, EventArgs e) =>
            {
                listener(fdvp_gas_limit.Text, fdvp_gas.Text);
            };
            return loadingDialog;

        }

        /// <summary>
        /// 有爱的狐狸出售
        /// </summary>
        public static Dialog createFamilySellDialog(Context context, Action<string, string, string, string, string> listener)
        {

            // Sale form with five inputs. The sale view passes all five raw strings to listener
            // without parsing, so empty fields arrive as empty strings.
            LayoutInflater inflater = LayoutInflater.From(context);
            View v = inflater.Inflate(Resource.Layout.dialog_familly_sell, null);// 得到加载view
            LinearLayout layout = (LinearLayout)v.FindViewById(Resource.Id.dialog_view);// 加载布局
            EditText tv_top_price = (EditText)v.FindViewById(Resource.Id.fdbh_top_price);
            EditText tv_low_price = (EditText)v.FindViewById(Resource.Id.fdbh_low_price);
            EditText tv_time = (EditText)v.FindViewById(Resource.Id.fdbh_time);
            EditText fdvp_gas_limit = (EditText)v.FindViewById(Resource.Id.fdbh_gas_limit);
            EditText fdvp_gas = (EditText)v.FindViewById(Resource.Id.fdbh_gas);
            TextView fanc_cannel = (TextView)v.FindViewById(Resource.Id.fanc_cannel);
            TextView fanc_sale = (TextView)v.FindViewById(Resource.Id.fanc_sale);


            Dialog loadingDialog = new Dialog(context, Resource.Style.fox_MyDialog);// 创建自定义样式dialog

            loadingDialog.SetCancelable(true);
            loadingDialog.SetCanceledOnTouchOutside(true);
            loadingDialog.SetContentView(layout, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));// 设置布局
                                                                                                                                                        //window
            Window window = loadingDialog.Window;
            WindowManagerLayoutParams lp = window.Attributes;
            lp.Width = ViewGroup.LayoutParams.MatchParent;
            lp.Height = ViewGroup.LayoutParams.WrapContent;
            window.SetGravity(GravityFlags.Center);
            window.Attributes = lp;
            window.SetWindowAnimations(Resource.Style.fox_BottomAni);
            loadingDialog.Show();
            fanc_cannel.Click += (a, b) =>
            {
                loadingDialog.Dismiss();
            };
            fanc_sale.Click += (object sender, EventArgs e) =>
            {
                // The order is top price, low price, time, gas limit, gas. All five are strings,
                // so swapping two of them would still compile but would put values in the wrong
                // listener slots.
                listener(tv_top_price.Text, tv_low_price.Text, tv_time.Text, fdvp_gas_limit.Text, fdvp_gas.Text);
            };
            return loadingDialog;

        }

        /// <summary>
        /// Result dialog for a feeding. It shows the fox's image, name, generation and token id
        /// from tFoxBase, then the stat before and after, using oldscour and addedscour. textcn
        /// picks the stat's label through getTextCn.
        /// </summary>
        public static Dialog createFoxGemEatDialog(Context context, tTranLog log, int oldscour, int addedscour, int textcn, tFoxBase tFoxBase)
        {

            LayoutInflater inflater = LayoutInflater.From(context);
            View v = inflater.Inflate(Resource.Layout.dialog_fox_gem_eat, null);// 得到加载view
            LinearLayout layout = (LinearLayout)v.FindViewById(Resource.Id.dialog_view);// 加载布局
            ImageView head = (ImageView)v.FindViewById(Resource.Id.fdvp_head_icon);
            // _calls needs at least two entries: index 1 is placed between the image prefix and
            // suffix to form the URL, and index 0 is used for the name below. With fewer entries,
            // the indexing throws an out-of-range exception.
            GliderImageLoaderUtil.loadWholeImg(context, CommonUtils.IMG_SEVEN_NIU_PREFIX+tFoxBase._calls[1] + CommonUtils.IMG_SEVEN_NIU_SUFFIX2, head);
            TextView name = (TextView)v.FindViewById(Resource.Id.fdvp_fox_name);
            TextView generation = (TextView)v.FindViewById(Resource.Id.fdvp_birth_handwork_status);
            name.Text = ToolsKit.foxToString(tFoxBase._calls[0], "");
            // The generation line joins _generation, "代 #" and the rendered token id. For example,
            // generation 2 with a token rendered as "88" gives "2代 #88".
            generation.Text = tFoxBase._generation + "代 #" + ToolsKit.foxToString(tFoxBase._tokenid, "");

            TextView eat_status = (TextView)v.FindViewById(Resource.Id.fdbh_eat_status);
            TextView eat_change = (TextView)v.FindViewById(Resource.Id.fdbh_eat_change);
            TextView eat_before = (TextView)v.FindViewById(Resource.Id.fdbh_eat_before);
            TextView eat_after = (TextView)v.FindViewById(Resource.Id.fdbh_eat_after);
            ProgressBar progress_after = (ProgressBar)v.FindViewById(Resource.Id.fdbh_progressbar_after);
            ProgressBar progress_before = (ProgressBar)v.FindViewById(Resource.Id.fdbh_progressbar_before);
            TextView cannel = (TextView)v.FindViewById(Resource.Id.dialog_cannel_btn);
            // The label is computed once and used as the prefix of the change line and the before
            // text.
            string cnText = getTextCn(textcn);
            // A positive gain sets the status to the success text in orange-red. The before bar
            // sits at oldscour and the after bar at the new total.
            if (addedscour > 0)
            {
                eat_status.Text = "喂食成功UP";
                eat_status.SetTextColor(Android.Graphics.Color.ParseColor("#F25923"));
                eat_change.Text = cnText + "增加了";
                eat_before.Text = cnText + oldscour;
                // The two ints are added before any string joins, because + is evaluated left to
                // right. An oldscour of 40 and an addedscour of 5 give "45(5)", not "405(5)".
                eat_after.Text = oldscour + addedscour + "(" + addedscour + ")";
                eat_after.SetTextColor(Android.Graphics.Color.ParseColor("#F96818"));
                progress_after.Progress = oldscour + addedscour;
                progress_before.Progress = oldscour;
            }
            else if (addedscour == 0)
            {
                // With zero gain, both bars stay at oldscour and the after text is just the old
                // value, such as "40". A negative addedscour matches neither branch, so these
                // views keep whatever the layout sets.
                eat_status.Text = "喂食失败";
                eat_status.SetTextColor(Android.Graphics.Color.ParseColor("#514256"));
                eat_change.Text = "您的宝石爆掉了......";
                eat_before.Text = cnText + oldscour;
                eat_after.Text = oldscour + "";
                eat_after.SetTextColor(Android.Graphics.Color.ParseColor("#F96818"));
                progress_after.Progress = oldscour;
                progress_before.Progress = oldscour;
            }

            Dialog loadingDialog = new Dialog(context, Resource.Style.fox_MyDialog);// 创建自定义样式dialog

            loadingDialog.SetCancelable(true);
            loadingDialog.SetCanceledOnTouchOutside(true);
            loadingDialog.SetContentView(layout, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));// 设置布局
                                                                                                                                                        //window
            Window window = loadingDialog.Window;
            WindowManagerLayoutParams lp = window.Attributes;
            lp.Width = ViewGroup.LayoutParams.MatchParent;
            lp.Height = ViewGroup.LayoutParams.WrapContent;
            window.SetGravity(GravityFlags.Center);
            window.Attributes = lp;
            window.SetWindowAnimations(Resource.Style.fox_BottomAni);
            loadingDialog.Show();
            // Cancel is the only action in this dialog; it closes the dialog unless it is already
            // closed.
            cannel.Click += (a, b) =>
            {
                if (loadingDialog != null && loadingDialog.IsShowing)
                {
                    loadingDialog.Dismiss();
                }
            };
            return loadingDialog;

        }

        /// <summary>
        /// Maps the stat code to its label: 1 to 5 each have their own text. Every other value,
        /// including 0, 6 or a negative number, falls to the 敏捷 label, so the result is never an
        /// empty string.
        /// </summary>
        public static string getTextCn(int textcn)
        {
            string cn = "";
            if (textcn == 1)
            {
                cn = "成长";
            }
            else if (textcn == 2)
            {
                cn = "运气";
            }
            else if (textcn == 3)
            {
                cn = "战斗";
            }
            else if (textcn == 4)
            {
                cn = "智力";
            }
            else if (textcn == 5)
            {
                cn = "力量";
            }
            else
            {
                cn = "敏捷";
            }
            return cn;
        }

        /// <summary>
        /// Shows the sync progress dialog and immediately starts foxSync, which is async void. This
        /// method returns the dialog before any counting or refreshing happens. The caller cannot
        /// await the work and learns of failures only through the toasts that foxSync and syncIng
        /// show.
        /// </summary>
        public static Dialog createFoxSyncDialog(Context context)
        {


            LayoutInflater inflater = LayoutInflater.From(context);
            View v = inflater.Inflate(Resource.Layout.dialog_fox_sync, null);// 得到加载view
            LinearLayout layout = (LinearLayout)v.FindViewById(Resource.Id.dialog_view);// 加载布局
            // These views are handed to the sync chain, which writes the total, the done count,
            // the final status and the bar position into them.
            TextView sync_wait = (TextView)v.FindViewById(Resource.Id.dialog_sync_wait);
            TextView has_sync = (TextView)v.FindViewById(Resource.Id.dialog_has_sync);
            TextView sync_status = (TextView)v.FindViewById(Resource.Id.dialog_sync_status);
            ProgressBar progress_bar = (ProgressBar)v.FindViewById(Resource.Id.dialog_progressbar);
            Button cannel = (Button)v.FindViewById(Resource.Id.dialog_cannel_btn);


            Dialog loadingDialog = new Dialog(context, Resource.Style.fox_MyDialog);// 创建自定义样式dialog

            loadingDialog.SetCancelable(true);
            loadingDialog.SetCanceledOnTouchOutside(true);
            loadingDialog.SetContentView(layout, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));// 设置布局
                                                                                                                                                        //window
            Window window = loadingDialog.Window;
            WindowManagerLayoutParams lp = window.Attributes;
            lp.Width = ViewGroup.LayoutParams.MatchParent;
            lp.Height = ViewGroup.LayoutParams.WrapContent;
            window.SetGravity(GravityFlags.Center);
            window.Attributes = lp;
            window.SetWindowAnimations(Resource.Style.fox_BottomAni);
            loadingDialog.Show();
            // Cancel only closes the dialog. foxSync and syncIng never check IsShowing, so
            // refreshing continues and keeps writing to the hidden views.
            cannel.Click += (a, b) =>
            {
                if (loadingDialog != null && loadingDialog.IsShowing)
                {
                    loadingDialog.Dismiss();
                }
            };
            // Called after Show and after the views are looked up, because the chain writes into
            // these views and dismisses this dialog when it finishes or fails.
            foxSync(context, sync_status, sync_wait, has_sync, progress_bar, loadingDialog);
            return loadingDialog;
        }

        /// <summary>
        /// First step of the sync. It shows a separate spinner, fetches the fox count for the
        /// wallet entry read from local storage, then hands the count to syncIng. Errors from
        /// reading the wallet data or from GetFoxCount are caught here; they close only the spinner
        /// and leave the sync dialog open.
        /// </summary>
        private static async void foxSync(Context context, TextView status, TextView SyncWait, TextView hasSycn, ProgressBar progressView, Dialog loadingDialog)
        {
            // This spinner replaces mAnimationDrawable, so a closeDialog call meant for an earlier
            // spinner now stops this one.
            Dialog dialog = createLoadingDialog(context, "");
            UserCtrl userCtrl = new UserCtrl();
            string counts;
            try
            {
                // The service call runs on a thread-pool thread. After the await, execution
                // resumes on the UI thread's context, so the view updates that follow, here and in
                // syncIng, happen on the UI thread.
                counts = await System.Threading.Tasks.Task.Run(() =>
                {
                    // Element 0 of the stored wallet data is passed to the count lookup. It is
                    // read inside the background task, so any exception from reading it is also
                    // caught below.
                    return userCtrl.GetFoxCount(PCH.readLocalUserWalletData(context)[0]);
                });
            }
            catch (Exception e)
            {
                dialog.Dismiss();
                // The toast gets a fixed title plus the exception's message.
                ToastUtils.toastShow(context, "请求数据异常！", e.Message);
                return;
            }
            // On success the spinner closes before syncIng starts, so only the sync dialog
            // remains.
            dialog.Dismiss();
            syncIng(context, status, SyncWait, hasSycn, progressView, loadingDialog, counts, userCtrl);
        }
        /// <summary>
        /// Refreshes each fox index from 0 to allNum minus 1 in order. It retries an index until
        /// the service reports a result of at least 1, then updates the counters and progress bar.
        /// allNum is the count string from GetFoxCount; "0" ends early with a toast, while text
        /// that int.Parse cannot read throws FormatException, which no catch here covers.
        /// </summary>
        private static async void syncIng(Context context, TextView status, TextView SyncWait, TextView hasSycn, ProgressBar progressView, Dialog loadingDialog, string allNum, UserCtrl userCtrl)
        {

            // Only the exact string "0" takes this path. Text such as "00" or " 0" parses to zero
            // instead, so the loop runs no passes, no toast appears and the dialog stays open with
            // its initial texts.
            if (allNum == "0")
            {
                // After this toast the sync dialog also stays open with its initial texts.
                Toast.MakeText(context, "狐狸数量为0!", ToastLength.Short).Show();
                return;
            }
            var result = 0;
            bool resultSpecified;
            loadingDialog.Show();
            try
            {
                // A new UserCtrl replaces the one passed in. If constructing it fails, the sync
                // dialog is dismissed.
                userCtrl = new UserCtrl();
            }
            catch (Exception ex)
            {
                ToastUtils.toastShow(context, "请求数据异常！", ex.Message);
                loadingDialog.Dismiss();
                return;
            }
            // The total is shown as received, before any index is processed.
            SyncWait.Text = allNum;
            // int.Parse runs on every check of the condition and again in the body. Its input
            // never changes, so the bound stays fixed for the whole loop.
            for (int i = 0; i < int.Parse(allNum); i++)
            {
                // result starts at 0, so each index gets at least one call. The call is repeated
                // for the same index until the out value reaches 1 or more, with no attempt limit
                // and no delay between calls.
                while (result < 1)
                {
                    try
                    {
                        // The task is awaited before the loop advances, so the lambda reads i
                        // before i is incremented, even though it shares the loop variable. The
                        // out value is written into the captured result local, which the while
                        // condition then reads.
                        await System.Threading.Tasks.Task.Run(() =>
                        {
                            userCtrl.ReRreashFox(PCH.readLocalUserWalletData(context)[0], i, true, out result,out resultSpecified);
                        });

                    }
                    catch (Exception ex)
                    {
                        // Any failed call ends the whole sync: the dialog closes, later indices
                        // are not tried, and the counts already shown stay as they were.
                        ToastUtils.toastShow(context, "请求数据异常！", ex.Message);
                        loadingDialog.Dismiss();
                        return;
                    }
                }
                // The done counter shows how many indices have been processed, so after index 0 it
                // reads 1.
                hasSycn.Text = (i + 1) + "";
                // Integer division rounds down. With allNum 3 the bar goes 33, 66, 100; with 6 it
                // goes 16, 33, 50, 66, 83, 100.
                progressView.Progress = (i + 1) * 100 / int.Parse(allNum);
                // On the last index the status text changes, the bar is set to 100 and the dialog
                // closes. With allNum 1, this happens right after the first index.
                if (i == int.Parse(allNum) - 1)
                {
                    status.Text = "同步完成";
                    progressView.Progress = 100;
                    loadingDialog.Dismiss();
                }
                // Resetting result is required for the next index. Without it, the while condition
                // would already be false, and later foxes would be counted as synced without being
                // refreshed.
                result = 0;
            }
        }
        /// <summary>
        /// 流浪狐
        /// </summary>
        public static Dialog createVagrancyDialog(Context context, System.Action<int> listener, decimal walletBalance)
        {
            // Tier picker with three planks and a go button. Tapping a plank stores 1, 2 or 3 in
            // vagrancyValue, highlights that plank's background and dims the other two. Go passes
            // the current value to listener without closing the dialog.
            LayoutInflater inflater = LayoutInflater.From(context);
            View view = inflater.Inflate(Resource.Layout.dialog_vagrancy, null);// 得到加载view
            LinearLayout layout = (LinearLayout)view.FindViewById(Resource.Id.fdvp_dialog_view);// 加载布局
            Button cannel = (Button)view.FindViewById(Resource.Id.dialog_cannel_btn);
            Button fanc_go = (Button)view.FindViewById(Resource.Id.dialog_go_btn);
            TextView tv_wallet_balance = (TextView)view.FindViewById(Resource.Id.ll_wallet_balance_tv);
            // The decimal is turned into text with the current culture, so some device locales
            // show a comma as the separator. For example, 0.5 shows as "钱包余额 0.5eth" under an
            // invariant-style culture.
            tv_wallet_balance.Text = "钱包余额 " + walletBalance + "eth";
            FrameLayout fdvp_plank_1 = (FrameLayout)view.FindViewById(Resource.Id.fdvp_plank_1);
            FrameLayout fdvp_plank_2 = (FrameLayout)view.FindViewById(Resource.Id.fdvp_plank_2);
            FrameLayout fdvp_plank_3 = (FrameLayout)view.FindViewById(Resource.Id.fdvp_plank_3);
            View btnOneBg = view.FindViewById(Resource.Id.fdvp_bg_color_1);
            View btnTwoBg = view.FindViewById(Resource.Id.fdvp_bg_color_2);
            View btnThreeBg = view.FindViewById(Resource.Id.fdvp_bg_color_3);

            // Reset so that a new dialog starts on tier 1 even if an earlier one left 2 or 3. Only
            // the first background is set here; the other two keep the layout's look until a plank
            // is tapped.
            vagrancyValue = 1;
            btnOneBg.Background = context.GetDrawable(Resource.Drawable.foxmarketbanner_confirm);
            Dialog loadingDialog = new Dialog(context, Resource.Style.fox_MyDialog);// 创建自定义样式dialog

            loadingDialog.SetCancelable(true);
            loadingDialog.SetCanceledOnTouchOutside(true);
            loadingDialog.SetContentView(layout, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));// 设置布局
                                                                                                                                                        //window
            Window window = loadingDialog.Window;
            WindowManagerLayoutParams lp = window.Attributes;
            lp.Width = ViewGroup.LayoutParams.MatchParent;
            lp.Height = ViewGroup.LayoutParams.WrapContent;
            window.SetGravity(GravityFlags.Center);
            window.Attributes = lp;
            window.SetWindowAnimations(Resource.Style.fox_BottomAni);
            loadingDialog.Show();
            cannel.Click += (a, b) =>
            {
                if (loadingDialog != null && loadingDialog.IsShowing)
                {
                    loadingDialog.Dismiss();
                }
            };
            // Each plank handler sets all three backgrounds, so exactly one highlighted background
            // remains after any tap.
            fdvp_plank_1.Click += (a, b) =>
            {
                vagrancyValue = 1;
                btnOneBg.Background = context.GetDrawable(Resource.Drawable.foxmarketbanner_confirm);
                btnTwoBg.Background = context.GetDrawable(Resource.Drawable.foxmarketbanner_confirm_cannt);
                btnThreeBg.Background = context.GetDrawable(Resource.Drawable.foxmarketbanner_confirm_cannt);
            };
            fdvp_plank_2.Click += (a, b) =>
            {
                vagrancyValue = 2;
                btnOneBg.Background = context.GetDrawable(Resource.Drawable.foxmarketbanner_confirm_cannt);
                btnTwoBg.Background = context.GetDrawable(Resource.Drawable.foxmarketbanner_confirm);
                btnThreeBg.Background = context.GetDrawable(Resource.Drawable.foxmarketbanner_confirm_cannt);
            };
            fdvp_plank_3.Click += (a, b) =>
            {
                vagrancyValue = 3;
                btnOneBg.Background = context.GetDrawable(Resource.Drawable.foxmarketbanner_confirm_cannt);
                btnTwoBg.Background = context.GetDrawable(Resource.Drawable.foxmarketbanner_confirm_cannt);
                btnThreeBg.Background = context.GetDrawable(Resource.Drawable.foxmarketbanner_confirm);
            };
            // Reads the static field at tap time, so the listener gets the latest value stored by
            // any vagrancy dialog, since all of them share that field.
            fanc_go.Click += (object sender, EventArgs e) =>
            {
                listener(vagrancyValue);
            };
            return loadingDialog;

        }

        /// <summary>
        /// Purchase confirmation for a tier in the 1 to 3 range that createVagrancyDialog produces.
        /// value picks both the shown price and the tier image, and name and headUlr fill the fox
        /// row. Pay sends value, the gas limit text and the gas text to listener without closing
        /// the dialog.
        /// </summary>
        public static Dialog createVagrancyBuyDialog(Context context, System.Action<int, string, string> listener, string headUlr, int value, string name)
        {
            LayoutInflater inflater = LayoutInflater.From(context);
            View view = inflater.Inflate(Resource.Layout.dialog_vagrancy_buy, null);// 得到加载view
            LinearLayout layout = (LinearLayout)view.FindViewById(Resource.Id.fdvp_dialog_view);// 加载布局
            ImageView headImg = (ImageView)view.FindViewById(Resource.Id.fdvp_head_icon);
            ImageView iv_type = (ImageView)view.FindViewById(Resource.Id.fdvp_head_icon_mother);

            // headUlr goes straight to the loader; no prefix or suffix is added, unlike the market
            // and feeding dialogs.
            GliderImageLoaderUtil.loadImgRound(context, headUlr, headImg);
            EditText fdvp_gas_limit = (EditText)view.FindViewById(Resource.Id.fdvp_gas_limit);
            EditText fdvp_gas = (EditText)view.FindViewById(Resource.Id.fdvp_gas);
            TextView tv_name = (TextView)view.FindViewById(Resource.Id.fdvp_fox_name);
            // The price is written into the view whose id is fdvp_fox_name_mother.
            TextView fdvp_fox_price = (TextView)view.FindViewById(Resource.Id.fdvp_fox_name_mother);
            TextView fdvp_cancel = (TextView)view.FindViewById(Resource.Id.fdvp_cancel);
            TextView fdvp_pay = (TextView)view.FindViewById(Resource.Id.fdvp_pay);
            tv_name.Text = name;
            // Values 1, 2 and 3 map to the fixed prices 0.001, 0.005 and 0.05 ETH, each with its
            // own image. Any other value leaves the layout's price text and image untouched but is
            // still passed to listener.
            switch (value)
            {
                case 1:
                    fdvp_fox_price.Text = "0.001ETH";
                    GliderImageLoaderUtil.loadImgNative(context, Resource.Drawable.foxmarket_banner_orange_address, iv_type);
                    break;
                case 2:
                    GliderImageLoaderUtil.loadImgNative(context, Resource.Drawable.foxmarket_banner_white_address, iv_type);
                    fdvp_fox_price.Text = "0.005ETH";
                    break;
                case 3:
                    GliderImageLoaderUtil.loadImgNative(context, Resource.Drawable.foxmarket_banner_purple_address, iv_type);
                    fdvp_fox_price.Text = "0.05ETH";
                    break;
                default:
                    break;
            }
            FrameLayout fdvp_plank_3 = (FrameLayout)view.FindViewById(Resource.Id.fdvp_plank_3);
            View btnOneBg = view.FindViewById(Resource.Id.fdvp_bg_color_1);
            View btnTwoBg = view.FindViewById(Resource.Id.fdvp_bg_color_2);
            View btnThreeBg = view.FindViewById(Resource.Id.fdvp_bg_color_3);

            Dialog loadingDialog = new Dialog(context, Resource.Style.fox_MyDialog);// 创建自定义样式dialog

            loadingDialog.SetCancelable(true);
            loadingDialog.SetCanceledOnTouchOutside(true);
            loadingDialog.SetContentView(layout, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));// 设置布局
                                                                                                                                                        //window
            Window window = loadingDialog.Window;
            WindowManagerLayoutParams lp = window.Attributes;
            lp.Width = ViewGroup.LayoutParams.MatchParent;
            lp.Height = ViewGroup.LayoutParams.WrapContent;
            window.SetGravity(GravityFlags.Center);
            window.Attributes = lp;
            window.SetWindowAnimations(Resource.Style.fox_BottomAni);
            loadingDialog.Show();
            fdvp_cancel.Click += (a, b) =>
            {
                if (loadingDialog != null && loadingDialog.IsShowing)
                {
                    loadingDialog.Dismiss();
                }
            };
            fdvp_pay.Click += (object sender, EventArgs e) =>
            {
                listener(value, fdvp_gas_limit.Text, fdvp_gas.Text);
            };
            return loadingDialog;

        }
        /// <summary>
        /// 生育狐
        /// </summary>
        public static Dialog createBirthBuyDialog(Context context, System.Action<string, string> listener, string fatherheadUlr, string fathername, string fatherId, string motherheadUlr, string mothername, string motherId)
        {
            // Confirmation showing two fox rows from dialog_birth_buy. Each row gets its image and
            // name, and the two status lines are hidden. Pay passes the gas limit text, then the
            // gas text, to listener without closing the dialog.
            LayoutInflater inflater = LayoutInflater.From(context);
            View view = inflater.Inflate(Resource.Layout.dialog_birth_buy, null);// 得到加载view
            LinearLayout layout = (LinearLayout)view.FindViewById(Resource.Id.fdvp_dialog_view);// 加载布局
            ImageView headImg = (ImageView)view.FindViewById(Resource.Id.fdvp_head_icon);
            ImageView mothImg = (ImageView)view.FindViewById(Resource.Id.fdvp_head_icon_mother);

            // Both head images are loaded through loadImgRound from the URLs exactly as passed.
            GliderImageLoaderUtil.loadImgRound(context, fatherheadUlr, headImg);

            EditText fdvp_gas_limit = (EditText)view.FindViewById(Resource.Id.fdvp_gas_limit);
            EditText fdvp_gas = (EditText)view.FindViewById(Resource.Id.fdvp_gas);
            TextView tv_name = (TextView)view.FindViewById(Resource.Id.fdvp_fox_name);
            TextView mother_name = (TextView)view.FindViewById(Resource.Id.fdvp_fox_name_mother);
            TextView birth_status = (TextView)view.FindViewById(Resource.Id.fdvp_birth_handwork_status);
            TextView birth_status_mother = (TextView)view.FindViewById(Resource.Id.fdvp_birth_handwork_status_mother);
            TextView fdvp_cancel = (TextView)view.FindViewById(Resource.Id.fdvp_cancel);
            TextView fdvp_pay = (TextView)view.FindViewById(Resource.Id.fdvp_pay);
            GliderImageLoaderUtil.loadImgRound(context, motherheadUlr, mothImg);
            tv_name.Text = fathername;
            mother_name.Text = mothername;
            // Gone removes these views from the layout, unlike Invisible, so the rows close up
            // instead of keeping empty space.
            birth_status.Visibility = ViewStates.Gone;
            birth_status_mother.Visibility = ViewStates.Gone;

            FrameLayout fdvp_plank_3 = (FrameLayout)view.FindViewById(Resource.Id.fdvp_plank_3);
            View btnOneBg = view.FindViewById(Resource.Id.fdvp_bg_color_1);
            View btnTwoBg = view.FindViewById(Resource.Id.fdvp_bg_color_2);
            View btnThreeBg = view.FindViewById(Resource.Id.fdvp_bg_color_3);

            Dialog loadingDialog = new Dialog(context, Resource.Style.fox_MyDialog);// 创建自定义样式dialog

            loadingDialog.SetCancelable(true);
            loadingDialog.SetCanceledOnTouchOutside(true);
            loadingDialog.SetContentView(layout, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));// 设置布局
                                                                                                                                                        //window
            Window window = loadingDialog.Window;
            WindowManagerLayoutParams lp = window.Attributes;
            lp.Width = ViewGroup.LayoutParams.MatchParent;
            lp.Height = ViewGroup.LayoutParams.WrapContent;
            window.SetGravity(GravityFlags.Center);
            window.Attributes = lp;
            window.SetWindowAnimations(Resource.Style.fox_BottomAni);
            loadingDialog.Show();
            fdvp_cancel.Click += (a, b) =>
            {
                if (loadingDialog != null && loadingDialog.IsShowing)
                {
                    loadingDialog.Dismiss();
                }
            };
            fdvp_pay.Click += (object sender, EventArgs e) =>
            {
                // Only the two gas strings are reported; the caller already knows which foxes were
                // shown.
                listener(fdvp_gas_limit.Text, fdvp_gas.Text);
            };
            return loadingDialog;
        }

        /// <summary>
        /// 结婚狐异地购买
        /// </summary>
        public static Dialog createMarriageBuyDialog(Context context, tFoxBase tFoxBase, System.Action<string, string, tFoxBase> listener, string fatherheadUlr, string fathername, string fatherId, string motherheadUlr, string mothername, string motherId)
        {
            // Reuses the dialog_birth_buy layout, but shows the two ids in the status lines that
            // createBirthBuyDialog hides. tFoxBase is not displayed; the pay handler's closure
            // holds it and passes it back to listener with the gas strings.
            LayoutInflater inflater = LayoutInflater.From(context);
            View view = inflater.Inflate(Resource.Layout.dialog_birth_buy, null);// 得到加载view
            LinearLayout layout = (LinearLayout)view.FindViewById(Resource.Id.fdvp_dialog_view);// 加载布局
            ImageView headImg = (ImageView)view.FindViewById(Resource.Id.fdvp_head_icon);
            ImageView mothImg = (ImageView)view.FindViewById(Resource.Id.fdvp_head_icon_mother);

            GliderImageLoaderUtil.loadImgRound(context, fatherheadUlr, headImg);

            EditText fdvp_gas_limit = (EditText)view.FindViewById(Resource.Id.fdvp_gas_limit);
            EditText fdvp_gas = (EditText)view.FindViewById(Resource.Id.fdvp_gas);
            TextView tv_name = (TextView)view.FindViewById(Resource.Id.fdvp_fox_name);
            TextView mother_name = (TextView)view.FindViewById(Resource.Id.fdvp_fox_name_mother);
            TextView tv_father_id = (TextView)view.FindViewById(Resource.Id.fdvp_birth_handwork_status);
            TextView tv_mother_id = (TextView)view.FindViewById(Resource.Id.fdvp_birth_handwork_status_mother);
            TextView fdvp_cancel = (TextView)view.FindViewById(Resource.Id.fdvp_cancel);
            TextView fdvp_pay = (TextView)view.FindViewById(Resource.Id.fdvp_pay);
            GliderImageLoaderUtil.loadImgRound(context, motherheadUlr, mothImg);
            tv_name.Text = fathername;
            mother_name.Text = mothername;
            // The ids are shown exactly as passed, without the "#" prefix used elsewhere in this
            // class.
            tv_father_id.Text = fatherId;
            tv_mother_id.Text = motherId;
            FrameLayout fdvp_plank_3 = (FrameLayout)view.FindViewById(Resource.Id.fdvp_plank_3);
            View btnOneBg = view.FindViewById(Resource.Id.fdvp_bg_color_1);
            View btnTwoBg = view.FindViewById(Resource.Id.fdvp_bg_color_2);
            View btnThreeBg = view.FindViewById(Resource.Id.fdvp_bg_color_3);

            Dialog loadingDialog = new Dialog(context, Resource.Style.fox_MyDialog);// 创建自定义样式dialog

            loadingDialog.SetCancelable(true);
            loadingDialog.SetCanceledOnTouchOutside(true);
            loadingDialog.SetContentView(layout, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));// 设置布局
            //window
            Window window = loadingDialog.Window;
            WindowManagerLayoutParams lp = window.Attributes;
            lp.Width = ViewGroup.LayoutParams.MatchParent;
            lp.Height = ViewGroup.LayoutParams.WrapContent;
            window.SetGravity(GravityFlags.Center);
            window.Attributes = lp;
            window.SetWindowAnimations(Resource.Style.fox_BottomAni);
            loadingDialog.Show();
            fdvp_cancel.Click += (a, b) =>
            {
                if (loadingDialog != null && loadingDialog.IsShowing)
                {
                    loadingDialog.Dismiss();
                }
            };
            fdvp_pay.Click += (object sender, EventArgs e) =>
            {
                // Arguments go to listener in the order gas limit, gas, then the fox given at
                // creation.
                listener(fdvp_gas_limit.Text, fdvp_gas.Text, tFoxBase);
            };
            return loadingDialog;
        }

        /// <summary>
        /// Same layout and flow as createMarriageBuyDialog, except that the second slot shows the
        /// image at baoshiUlr through loadWholeImg rather than loadImgRound. Listener also receives
        /// foxJuery along with tFoxBase.
        /// </summary>
        public static Dialog createBaoshiDialog(Context context, tFoxBase tFoxBase, v_UJuery foxJuery, Action<string, string, tFoxBase, v_UJuery> listener, string fatherheadUlr, string fathername, string fatherId, string baoshiUlr, string mothername, string motherId)
        {
            LayoutInflater inflater = LayoutInflater.From(context);
            View view = inflater.Inflate(Resource.Layout.dialog_birth_buy, null);// 得到加载view
            LinearLayout layout = (LinearLayout)view.FindViewById(Resource.Id.fdvp_dialog_view);// 加载布局
            ImageView headImg = (ImageView)view.FindViewById(Resource.Id.fdvp_head_icon);
            ImageView mothImg = (ImageView)view.FindViewById(Resource.Id.fdvp_head_icon_mother);

            GliderImageLoaderUtil.loadImgRound(context, fatherheadUlr, headImg);

            EditText fdvp_gas_limit = (EditText)view.FindViewById(Resource.Id.fdvp_gas_limit);
            EditText fdvp_gas = (EditText)view.FindViewById(Resource.Id.fdvp_gas);
            TextView tv_name = (TextView)view.FindViewById(Resource.Id.fdvp_fox_name);
            TextView mother_name = (TextView)view.FindViewById(Resource.Id.fdvp_fox_name_mother);
            TextView tv_father_id = (TextView)view.FindViewById(Resource.Id.fdvp_birth_handwork_status);
            TextView tv_mother_id = (TextView)view.FindViewById(Resource.Id.fdvp_birth_handwork_status_mother);
            TextView fdvp_cancel = (TextView)view.FindViewById(Resource.Id.fdvp_cancel);
            TextView fdvp_pay = (TextView)view.FindViewById(Resource.Id.fdvp_pay);
            GliderImageLoaderUtil.loadWholeImg(context, baoshiUlr, mothImg);
            tv_name.Text = fathername;
            mother_name.Text = mothername;
            tv_father_id.Text = fatherId;
            tv_mother_id.Text = motherId;
            FrameLayout fdvp_plank_3 = (FrameLayout)view.FindViewById(Resource.Id.fdvp_plank_3);
            View btnOneBg = view.FindViewById(Resource.Id.fdvp_bg_color_1);
            View btnTwoBg = view.FindViewById(Resource.Id.fdvp_bg_color_2);
            View btnThreeBg = view.FindViewById(Resource.Id.fdvp_bg_color_3);

            Dialog loadingDialog = new Dialog(context, Resource.Style.fox_MyDialog);// 创建自定义样式dialog

            loadingDialog.SetCancelable(true);
            loadingDialog.SetCanceledOnTouchOutside(true);
            loadingDialog.SetContentView(layout, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));// 设置布局
                                                                                                                                                        //window
            Window window = loadingDialog.Window;
            WindowManagerLayoutParams lp = window.Attributes;
            lp.Width = ViewGroup.LayoutParams.MatchParent;
            lp.Height = ViewGroup.LayoutParams.WrapContent;
            window.SetGravity(GravityFlags.Center);
            window.Attributes = lp;
            window.SetWindowAnimations(Resource.Style.fox_BottomAni);
            loadingDialog.Show();
            fdvp_cancel.Click += (a, b) =>
            {
                if (loadingDialog != null && loadingDialog.IsShowing)
                {
                    loadingDialog.Dismiss();
                }
            };
            fdvp_pay.Click += (object sender, EventArgs e) =>
            {
                // Arguments go to listener in the order gas limit, gas, the fox, then foxJuery.
                listener(fdvp_gas_limit.Text, fdvp_gas.Text, tFoxBase, foxJuery);
            };
            return loadingDialog;
        }


        /// <summary>
        /// 喂食狐
        /// </summary>
        public static Dialog createFeedDialog(Context context, Action<string, string> listener)
        {

            // Gas-only confirmation built from dialog_feed, whose root view id is feed_dialog_view
            // rather than dialog_view. Pay passes the gas limit text, then the gas text, to
            // listener and leaves the dialog open.
            LayoutInflater inflater = LayoutInflater.From(context);
            View v = inflater.Inflate(Resource.Layout.dialog_feed, null);// 得到加载view
            LinearLayout layout = (LinearLayout)v.FindViewById(Resource.Id.feed_dialog_view);// 加载布局
            EditText fdvp_gas_limit = (EditText)v.FindViewById(Resource.Id.fdvp_gas_limit);
            EditText fdvp_gas = (EditText)v.FindViewById(Resource.Id.fdvp_gas);
            TextView fanc_cannel = (TextView)v.FindViewById(Resource.Id.fdvp_cancel);
            TextView fanc_sale = (TextView)v.FindViewById(Resource.Id.fdvp_pay);
            Dialog loadingDialog = new Dialog(context, Resource.Style.fox_MyDialog);// 创建自定义样式dialog

            loadingDialog.SetCancelable(true);
            loadingDialog.SetCanceledOnTouchOutside(true);
            loadingDialog.SetContentView(layout, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));// 设置布局
                                                                                                                                                        //window
            Window window = loadingDialog.Window;
            WindowManagerLayoutParams lp = window.Attributes;
            lp.Width = ViewGroup.LayoutParams.MatchParent;
            lp.Height = ViewGroup.LayoutParams.WrapContent;
            window.SetGravity(GravityFlags.Center);
            window.Attributes = lp;
            window.SetWindowAnimations(Resource.Style.fox_BottomAni);
            loadingDialog.Show();

            fanc_cannel.Click += (a, b) =>
            {
                if (loadingDialog != null && loadingDialog.IsShowing)
                {
                    loadingDialog.Dismiss();
                }
            };
            fanc_sale.Click += (object sender, EventArgs e) =>
            {
                // Like the other confirm views, this calls listener on every tap and leaves
                // closing to the caller.
                listener(fdvp_gas_limit.Text, fdvp_gas.Text);
            };
            return loadingDialog;

        }

        /// <summary>
        /// 取消拍卖
        /// </summary>
        public static Dialog createCancelDialog(Context context, Action<string, string> listener)
        {

            // Built the same way as createFeedDialog from the same dialog_feed layout; only the
            // caller's listener tells the two apart.
            LayoutInflater inflater = LayoutInflater.From(context);
            View v = inflater.Inflate(Resource.Layout.dialog_feed, null);// 得到加载view
            LinearLayout layout = (LinearLayout)v.FindViewById(Resource.Id.feed_dialog_view);// 加载布局
            EditText fdvp_gas_limit = (EditText)v.FindViewById(Resource.Id.fdvp_gas_limit);
            EditText fdvp_gas = (EditText)v.FindViewById(Resource.Id.fdvp_gas);
            TextView fanc_cannel = (TextView)v.FindViewById(Resource.Id.fdvp_cancel);
            TextView fanc_sale = (TextView)v.FindViewById(Resource.Id.fdvp_pay);
            Dialog loadingDialog = new Dialog(context, Resource.Style.fox_MyDialog);// 创建自定义样式dialog

            loadingDialog.SetCancelable(true);
            loadingDialog.SetCanceledOnTouchOutside(true);
            loadingDialog.SetContentView(layout, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));// 设置布局
                                                                                                                                                        //window
            Window window = loadingDialog.Window;
            WindowManagerLayoutParams lp = window.Attributes;
            lp.Width = ViewGroup.LayoutParams.MatchParent;
            lp.Height = ViewGroup.LayoutParams.WrapContent;
            window.SetGravity(GravityFlags.Center);
            window.Attributes = lp;
            window.SetWindowAnimations(Resource.Style.fox_BottomAni);
            loadingDialog.Show();
            fanc_cannel.Click += (a, b) =>
            {
                if (loadingDialog != null && loadingDialog.IsShowing)
                {
                    loadingDialog.Dismiss();
                }
            };
            fanc_sale.Click += (object sender, EventArgs e) =>
            {
                // Each tap reports the current gas limit text, then the gas text; the dialog stays
                // open until the caller or cancel closes it.
                listener(fdvp_gas_limit.Text, fdvp_gas.Text);
            };
            return loadingDialog;

        }

        /// <summary>
        /// Closes a dialog returned by any create method. If a spinner animation stored by the
        /// latest createLoadingDialog call is running, it is stopped too. A null dialog does
        /// nothing.
        /// </summary>
        public static void closeDialog(Dialog mDialogUtils)
        {
            // The animation is stopped whenever the dialog argument is non-null, even if that
            // dialog is not the spinner, because the drawable is tracked in one static field.
            if (mDialogUtils != null && mAnimationDrawable != null && mAnimationDrawable.IsRunning)
            {
                mAnimationDrawable.Stop();
            }

            // The IsShowing check means that only the first of two calls with the same dialog
            // actually dismisses it.
            if (mDialogUtils != null && mDialogUtils.IsShowing)
            {
                mDialogUtils.Dismiss();
            }
        }
    }
}
