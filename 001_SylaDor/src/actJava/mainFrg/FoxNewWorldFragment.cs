/*
 * Shows the world tab with four tile buttons. Three tiles only show a toast saying the feature is
 * not open yet, and the sales-room tile starts an auction check. goAction fetches the auction
 * count and time on a worker thread into the count and dateTime fields. It then opens the auction
 * screen with that time or shows a toast saying there is no auction. Every tile first calls
 * PerfectClick.check and ignores the tap when it returns true.
 */
using System;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Support.V4.App;
using Android.Runtime;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.mineAct;
using SylaDor.actJava.utils;
using SylaDor.WCF.User;
using System.Threading.Tasks;
using Android.Support.V7.App;

namespace SylaDor.actJava.mainFrg
{
    public class FoxNewWorldFragment : Android.Support.V4.App.Fragment
    {
        private LinearLayout mBtnArena;
        private LinearLayout mBtnSalesRoom;
        private LinearLayout mBtnPricelessTreasures;
        private LinearLayout mLottery;
        Dialog mDialog;

        /// <summary>
        /// These are the out-parameter targets of GetPM. They are filled on a worker thread and
        /// read by goAction after the await returns.
        /// </summary>
        int count;
        DateTime dateTime;
        bool countSpecified;
        bool dateTimeSpecified;

        static string FLASH_CARD_QUESTION = "card_question";
        static string FLASH_CARD_ANSWER = "card_answer";

        public static FoxNewWorldFragment newInstance(string question, string answer)
        {
            var fragment = new FoxNewWorldFragment();

            var args = new Bundle();
            args.PutString(FLASH_CARD_QUESTION, question);
            args.PutString(FLASH_CARD_ANSWER, answer);

            fragment.Arguments = args;

            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fox_world_fragment, container, false);
            initView(view);
            return view;
        }

        private void initView(View view)
        {
            mBtnArena = view.FindViewById<LinearLayout>(Resource.Id.im_btn_arena);
            mBtnSalesRoom = view.FindViewById<LinearLayout>(Resource.Id.im_btn_sales_room);
            mBtnPricelessTreasures = view.FindViewById<LinearLayout>(Resource.Id.im_btn_priceless_treasures);
            mLottery = view.FindViewById<LinearLayout>(Resource.Id.im_btn_lottery);

            mBtnArena.Click += (object sender, EventArgs e) =>
            {
                if (PerfectClick.check())
                {
                    return;
                }
                ToastUtils.toastShow(this.Activity, "功能未开放,敬请期待！","");
            };
            mBtnSalesRoom.Click += (object sender, EventArgs e) =>
            {
                if (PerfectClick.check())
                {
                    return;
                }
                goAction();
            };
            mBtnPricelessTreasures.Click += (object sender, EventArgs e) =>
            {
                if (PerfectClick.check())
                {
                    return;
                }
                ToastUtils.toastShow(this.Activity, "功能未开放,敬请期待！", "");
            };
            mLottery.Click += (object sender, EventArgs e) =>
            {
                if (PerfectClick.check())
                {
                    return;
                }
                ToastUtils.toastShow(this.Activity, "功能未开放,敬请期待！", "");
            };
        }

        private async void goAction()
        {
            UserCtrl userCtrl = new UserCtrl();
            // The dialog is created before the request and is closed on both the failure and
            // success paths, before any navigation or toast.
            mDialog = FoxDialogUtils.createLoadingDialog(Activity, "登录中...");
            try
            {
                await Task.Run(() =>
                {
                    // The blocking service call runs on a worker thread and writes its results
                    // directly into the fields.
                    userCtrl.GetPM(out count, out countSpecified, out dateTime, out dateTimeSpecified);
                });
            }
            catch (Exception e)
            {
                FoxDialogUtils.closeDialog(mDialog);
                ToastUtils.toastShow(Activity, "请求数据异常！", e.Message);
                return;
            }
            FoxDialogUtils.closeDialog(mDialog);
            // Only a positive count opens the auction screen. A count of zero or less shows the
            // no-auction toast instead.
            if (count > 0)
            {
                Intent intent = new Intent(Activity, typeof(AuctionOneActivity));
                // The time is passed as text with a four-digit year and zero-padded month, day,
                // 24-hour hour, minutes and seconds.
                intent.PutExtra("time", dateTime.ToString("yyyy-MM-dd HH:mm:ss"));
                StartActivity(intent);
            }
            else
            {
                ToastUtils.toastShow(Activity, "暂无拍卖！","");
            }
        }
    }
}
