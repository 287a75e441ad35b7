/*
 * Shows a cancelable Android alert with the given message and two buttons. "取消" only closes it.
 * "确定" closes it and then, when a callback was passed, calls executeEvent with the closed dialog.
 */
using Android.Content;

namespace SylaDor.actJava.dialog
{
    /// <summary>
    /// 确认对话框：显示一段提示和“取消”“确定”两个按钮，点“确定”时回调 executeEvent
    /// </summary>
    public class DialogWithYesOrNo
    {
        public static void showDialog(Context context, string message, DialogCallBack callBack)
        {
            // Declared before the builder so both click delegates can capture it; Create assigns
            // it before Show, so no click can see null.
            Android.App.AlertDialog alertDialog = null;
            var builder = new Android.App.AlertDialog.Builder(context);
            builder.SetMessage(message);
            builder.SetCancelable(true);
            builder.SetNegativeButton("取消", delegate
            {
                alertDialog.Dismiss();
            });
            builder.SetPositiveButton("确定", delegate
            {
                alertDialog.Dismiss();
                if (callBack != null)
                {
                    callBack.executeEvent(alertDialog);
                }
            });
            alertDialog = builder.Create();
            alertDialog.Show();
        }

        /// <summary>
        /// 点“确定”后的回调
        /// </summary>
        public interface DialogCallBack
        {
            void executeEvent(Android.App.AlertDialog alterDialog);
        }
    }
}
