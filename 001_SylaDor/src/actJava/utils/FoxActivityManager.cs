/*
 * Keeps one process-wide registry that maps string keys to open activities. Adding under a key
 * that is already used replaces the old entry, and looking up an unknown key returns null.
 */
using Android.Support.V7.App;
using System.Collections.Generic;
using Android.Widget;
using sylaDor.actJava.impl2;
using Android.Support.Design.Widget;
using Android.Graphics;
using Android.Views;
using Android.Util;
using sylaDor.client.mode;
using Android.Content;



namespace sylaDor.actJava.utils
{
    //活动管理(按key储存打开的活动，可按key取出或移除)
    public class FoxActivityManager
    {

        /// <summary>
        /// Being static, every caller shares this map, and each activity stays referenced until its
        /// key is removed.
        /// </summary>
        private static Dictionary<string, AppCompatActivity> activitys = new Dictionary<string, AppCompatActivity>();

        /**取出活动*/
        public static Dictionary<string, AppCompatActivity> getActivitys()
        {
            // Returns the live dictionary, not a copy, so changes made by callers alter the
            // registry itself.
            return FoxActivityManager.activitys;
        }

        /**取出活动*/
        public static AppCompatActivity getActivity(string key)
        {
            if (FoxActivityManager.activitys.ContainsKey(key))
            {
                return FoxActivityManager.activitys[key];
            }
            return null;
        }

        /**添加活动*/
        public static void addActivity(AppCompatActivity value, string key)
        {
            // A null activity is ignored, which leaves any existing entry for that key unchanged.
            if (value != null)
            {
                // Dictionary.Add throws on a duplicate key, so the old entry is removed first.
                if (FoxActivityManager.activitys.ContainsKey(key))
                {
                    removeActivity(key);
                }
                FoxActivityManager.activitys.Add(key, value);
            }
        }

        /**移除活动*/
        public static void removeActivity(string key)
        {
            // Removing a key that is absent does nothing.
            FoxActivityManager.activitys.Remove(key);
        }
    }
}
