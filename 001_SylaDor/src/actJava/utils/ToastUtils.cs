/*
 * Shows a short toast and does nothing when the context is null; outside the formal environment,
 * the error detail is appended to the message.
 */
using Android.Content;
using Android.Widget;
using SylaDor.actJava.foxbase;

namespace SylaDor.actJava.utils
{
    public class ToastUtils
    {
        public static void toastShow(Context context,string msg,string error)
        {
            if (context == null)
            {
                return;
            }
            if (CommonUtils.IS_FORMAL_ENVIRONMENT)
            {
                Toast.MakeText(context, msg ?? "", ToastLength.Short).Show();
            }
            else
            {
                // String concatenation turns a null msg or error into empty text.
                Toast.MakeText(context,msg+error,ToastLength.Short).Show();
            } 
        }
    }
}
