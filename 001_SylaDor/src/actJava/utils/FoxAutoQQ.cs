/*
 * Launches an intent whose data URI ends with the given key and returns whether any activity could
 * be started for it.
 */
using System;
using Android.Content;
using Android.Net;
using Android.Support.V4.App;
using Android.Widget;

namespace SylaDor.actJava.utils
{
    public class FoxAutoQQ
    {
        public static bool joinQQGroup (Context context,String key) {
            Intent intent = new Intent ();
            intent.SetData (Android.Net.Uri.Parse ("mqqopensdkapi://bizAgent/qm/qr?url=http%3A%2F%2Fqm.qq.com%2Fcgi-bin%2Fqm%2Fqr%3Ffrom%3Dapp%26p%3Dandroid%26k%3D" + key));
            try {
                // StartActivity throws when nothing handles the URI scheme, and the catch turns
                // that into false.
                context.StartActivity (intent);
                return true;
            } catch (Exception) {
                return false;
            }
        }
    }
}
