/*
 * Static helpers for formatting, dp conversion and validating text input. Each juage method runs
 * its checks in a fixed order, shows a short toast naming the first problem it finds and returns
 * false; it returns true only when all checks pass. Numeric checks rely on IsNumber and emptiness
 * checks on isStringNotEmpty. isNetWorkConnected reports whether an active network is available.
 */
using System;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.Widget;
using SylaDor.actJava.foxbase;
using Org.Json;
using Org.Xmlpull.V1;

namespace SylaDor.actJava.utils
{
    public static class ToolsKit
    {
        /// <summary>
        /// Only 11-character input is masked, with the middle four digits replaced by stars:
        /// "12345678901" becomes "123****8901". Other lengths, and text the pattern does not match,
        /// come back unchanged; a null argument throws on Length.
        /// </summary>
        public static string changePhoneStar(string phoneNum)
        {
            if (phoneNum.Length == 11)
            {
                return System.Text.RegularExpressions.Regex.Replace(phoneNum,
                    @"(\d{3})\d{4}(\d{4})", "$1****$2");
            }

            return phoneNum;
        }
        
        public static string GetVersion(Context context)
        {
            return context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
        }
        
        /// <summary>
        /// Adding 0.5 before the int cast rounds positive results to the nearest pixel: 3 dp at
        /// density 1.5 gives (int)(4.5 + 0.5) = 5.
        /// </summary>
        public static int dip2px(Context context, float dpValue)
        {
            float scale = context.Resources.DisplayMetrics.Density;
            return (int)(dpValue * scale + 0.5f);
        }
        
        public static bool isStringNotEmpty(string value)
        {
            // The literal text "null" also counts as empty; whitespace does not.
            return value != null && "" != value && "null" != value;
        }
        public static string foxToString(this string value, string defaultStr = "")
        {
            if (isStringNotEmpty(value))
            {
                return value;
            }
            return defaultStr;
        }

        /// <summary>
        /// Accepts digits that contain at least one non-zero digit, or digits followed by a point
        /// and optional decimals. So "0" and ".5" fail, while "0.0" and "2." pass. Signs are never
        /// accepted, and a null argument makes Regex.IsMatch throw.
        /// </summary>
        public static bool IsNumber(string number)
        {
            string pattern = @"(^[0-9]*[1-9][0-9]*$)|(^([0-9]{1,}[.][0-9]*)$)";
            return System.Text.RegularExpressions.Regex.IsMatch(number, pattern);
        }

        public static bool juageFeedInput(Context contex, string inNumber)
        {
            if (!isStringNotEmpty(inNumber))
            {
                Toast.MakeText(contex, "喂食必须在0.001ETH到0.05ETH之间", ToastLength.Short).Show();
                return false;
            }

            if (!IsNumber(inNumber))
            {
                Toast.MakeText(contex, "请输入一个正确的数字", ToastLength.Short).Show();
                return false;
            }

            // Both bounds are inclusive: 0.001 and 0.05 pass, while 0.0009 and 0.051 fail. Zero
            // passes IsNumber as "0.0" and is caught here.
            if (decimal.Parse(inNumber) < decimal.Parse("0.001") ||
                decimal.Parse(inNumber) > decimal.Parse("0.05"))
            {
                Toast.MakeText(contex, "喂食必须在0.001ETH到0.05ETH之间", ToastLength.Short).Show();
                return false;
            }

            return true;
        }
        /// <summary>
        /// The listed error texts map to a toast and false; any other string yields true, and a
        /// null argument throws.
        /// </summary>
        public static bool juageReturn(Context contex, string orderNUm)
        {
            if (orderNUm.Equals("replacement transaction underpriced")||orderNUm.Equals("intrinsic gas too low"))
            {
                Toast.MakeText(contex, "操作失败!", ToastLength.Short).Show();
                return false;
            }
            if (orderNUm.Equals("insufficient funds for gas * price + value"))
            {
                Toast.MakeText(contex, "余额不满足此次操作!", ToastLength.Short).Show();
                return false;
            }
       
            return true;
        }

        public static bool juageGasInput(Context contex, string gas_limit, string gas)
        {
            if (gas_limit != null && gas != null)
            {

                // An empty string fails IsNumber, so a blank field gets the number message rather
                // than the empty-input one.
                if (!IsNumber(gas_limit))
                {
                    Toast.MakeText(contex, "Gas Limit: 请输入一个正确的数字", ToastLength.Short).Show();
                    return false;
                }
                if (!IsNumber(gas))
                {
                    Toast.MakeText(contex, "Gas: 请输入一个正确的数字", ToastLength.Short).Show();
                    return false;
                }
                // The gas limit must lie between 50000 and 4700000 inclusive, and the gas must be
                // at least 5.
                if (float.Parse(gas_limit) > 4700000 || float.Parse(gas_limit) < 50000 )
                {
                    Toast.MakeText(contex, "Gas Limit为50000到4700000之间!", ToastLength.Short).Show();
                    return false;
                }

                if (float.Parse(gas) < 5)
                {
                    Toast.MakeText(contex, "Gas必须大等于5!", ToastLength.Short).Show();
                    return false;
                }


                return true;
            }
            else
            {
                Toast.MakeText(contex, "输入不得为空!", ToastLength.Short).Show();
            }

            return false;
        }
        public static bool juageSellInput(Context contex, string topPrice, string lowPrice,string time)
        {
            if (topPrice != null && lowPrice != null && time != null)
            {
                if (!IsNumber(topPrice))
                {
                    Toast.MakeText(contex, "最高价: 请输入一个正确的数字", ToastLength.Short).Show();
                    return false;
                }
                if (!IsNumber(lowPrice))
                {
                    Toast.MakeText(contex, "最低价: 请输入一个正确的数字", ToastLength.Short).Show();
                    return false;
                }
                // The duration must parse as a whole number of hours from 1 to 24, so "12.5" is
                // rejected.
                if (!int.TryParse(time, out int hours) || hours>24 ||hours<1 )
                {
                    Toast.MakeText(contex, "持续时间为1-24小时!", ToastLength.Short).Show();
                    return false;
                }

                // Equal prices are allowed; only a minimum above the maximum fails.
                if (decimal.Parse(lowPrice)>decimal.Parse(topPrice))
                {
                    Toast.MakeText(contex, "最低价不得高于最高价!", ToastLength.Short).Show();
                    return false;
                }

                return true;
            }
            else
            {
                Toast.MakeText(contex, "输入不得为空!", ToastLength.Short).Show();
            }

            return false;
        }

        public static bool isNetWorkConnected(Context context)
        {
            if (context != null)
            {
                ConnectivityManager mConnectivityManager = (ConnectivityManager)context
                    .GetSystemService(Context.ConnectivityService);
                // ActiveNetworkInfo is null when no network is active, and that case falls through
                // to false.
                NetworkInfo mNetworkInfo = mConnectivityManager.ActiveNetworkInfo;
                if (mNetworkInfo != null)
                {
                    return mNetworkInfo.IsAvailable;
                }
            }

            return false;
        }
    }
}
