/*
 * Shows one fox's appearance page. It reads the fox record passed as JSON in the host activity's
 * "bean" intent extra and fills the image, name, generation/token label and a status notice from
 * it. It then asks FoxCtrl.ViewFox on a background thread for the charm and cooldown counts.
 * OnCreateView inflates the layout, and initView binds the widgets and calls initData, which opens
 * a loading dialog before starting getPro. getPro closes that dialog on both success and failure.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.utils;
using System.Threading.Tasks;
using SylaDor.WCF.Fox;
using Newtonsoft.Json;
using SylaDor.actJava.foxbase;

namespace SylaDor.actJava.mainFrg
{
    public class FoxProAppearanceFragment : Android.Support.V4.App.Fragment
    {
        FoxCtrl foxCtrl = new FoxCtrl();
        /// <summary>
        /// Fox record decoded from the intent extra; it stays null when there is no "bean" extra.
        /// </summary>
        tFoxBase foxBase;

        TextView fox_charm_num, 
                fox_gens, 
                fox_name, 
                fox_no_operation,
                tfrd_birth_num;
        ImageView fox_img;
        /// <summary>
        /// Loading dialog created in initData and closed by getPro on whichever path it ends.
        /// </summary>
        Android.App.Dialog mDialog;

        public static FoxProAppearanceFragment newInstance()
        {
            return new FoxProAppearanceFragment();

        }
        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_foxpro_appearance, container, false);
            initView(view);
            return view;

        }

        void initView(Android.Views.View view)
        {
            fox_charm_num = view.FindViewById<TextView>(Resource.Id.fox_charm_num);
            fox_gens = view.FindViewById<TextView>(Resource.Id.fox_gens);
            fox_name = view.FindViewById<TextView>(Resource.Id.fox_name);
            fox_img = view.FindViewById<ImageView>(Resource.Id.fox_img);
            fox_no_operation = view.FindViewById<TextView>(Resource.Id.fox_no_operation);
            tfrd_birth_num = view.FindViewById<TextView>(Resource.Id.tfrd_birth_num);

            initData();
        }

        void initData()
        {
            if (Activity.Intent.HasExtra("bean"))
            {
                var value = Activity.Intent.GetStringExtra("bean");
                foxBase = JsonConvert.DeserializeObject<tFoxBase>(value);
                // The image uses index 1 of _calls and the name uses index 0. When _calls is null,
                // neither is set and the layout defaults remain.
                if (foxBase._calls != null)
                {
                    if (foxBase._calls.Length > 1)
                    {
                        GliderImageLoaderUtil.loadImg(Activity, foxBase._calls[1] + CommonUtils.IMG_SEVEN_NIU_SUFFIX, fox_img);

                    }
                    if (foxBase._calls.Length > 0)
                    {
                        fox_name.Text = ToolsKit.foxToString(foxBase._calls[0], "");
                    }
                    else
                    {
                        fox_name.Text = "";
                    }
                }
                // Example: generation 3 and token id "12" give "3代 #12".
                fox_gens.Text = foxBase._generation + "代 #" + ToolsKit.foxToString(foxBase._tokenid, "");
                // The dialog must exist before getPro starts, because getPro closes it once its
                // request ends.
                mDialog = FoxDialogUtils.createLoadingDialog(Activity, "请求中...");
                // int.Parse runs here, outside getPro's try, so a _tokenid that is not a whole
                // number throws FormatException in initData itself.
                getPro(int.Parse(foxBase._tokenid));

                // A positive _sta, -1 and -2 each show a notice that only basic attributes can be
                // viewed (wandering, for sale, breeding). A _sta of 0 or below -2 hides the notice
                // with Invisible, which still keeps its space in the layout.
                if (foxBase._sta > 0)
                {
                    fox_no_operation.Visibility = ViewStates.Visible;
                    fox_no_operation.Text = "狐狸正在流浪中，只能查看基础属性";

                }
                else if (foxBase._sta == -1)
                {
                    fox_no_operation.Visibility = ViewStates.Visible;
                    fox_no_operation.Text = "狐狸正在出售中，只能查看基础属性";

                }
                else if (foxBase._sta == -2)
                {
                    fox_no_operation.Visibility = ViewStates.Visible;
                    fox_no_operation.Text = "狐狸正在生育中，只能查看基础属性";
                }
                else
                {
                    fox_no_operation.Visibility = ViewStates.Invisible;
                }
            }
        }

        /// <summary>
        /// This method is async void, so initData does not wait and the view is returned while the
        /// request is still running. The code after the await resumes on the UI thread, which is
        /// why it can set TextView text.
        /// </summary>
        private async void getPro(int tokenid)
        {
            try
            {
                tFoxBase result = await Task.Run(() =>
                {
                    // Passes the first entry of the locally stored wallet data; ViewFox runs off
                    // the UI thread inside Task.Run.
                    return foxCtrl.ViewFox(tokenid, true, PCH.readLocalWalletData(Activity)[0]);
                });
                if (result != null)
                {
                    fox_charm_num.Text = result._charm.ToString("0") ?? "";
                    // Example: a cooldown index of 4 shows "4次".
                    tfrd_birth_num.Text = result._cooldownindex.ToString("0") + "次";
                }
            }
            catch (Exception e)
            {
                // The catch closes the dialog and returns, and the normal path closes it after the
                // try, so each exit closes it exactly once.
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(Activity, "请求数据异常！", e.Message);
                return;
            }
            FoxDialogUtils.closeDialog(mDialog);
        }
    }
}
