/*
 * Persists the logged-in user's profile and a single per-user wallet in the app's default shared
 * preferences, and reads them back. saveLoginInfo has to run first, because every wallet method
 * builds its keys from the stored "_phone" value. With phone "123", the keys are "123walletCount",
 * "123wallet" and "123wallet_name". The wallet is kept as one JSON string plus a count of 0 or 1,
 * so the list readers return at most one entry. Single-value writes go through putXmlStr and
 * putXmlInt, each committing on its own with Apply.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.entity;
using SylaDor.WCF.Fox;
using FoxModel;
using AccountModel = SylaDor.WCF.Fox.AccountModel;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text;

namespace SylaDor.actJava.utils
{
    /// <summary>
    /// Static helpers with no state of their own; every call fetches the default preferences for
    /// the given context, so contexts of the same app read and write the same entries.
    /// </summary>
    public class PCH
    {
        /// <summary>
        /// 登录时输入的密码，只留在内存中（创建、导入钱包用）
        /// </summary>
        public static string passwdno;

        public static string getXmlStr(Context context, string key)
        {
            ISharedPreferences preference = PreferenceManager.GetDefaultSharedPreferences(context);
            // A missing key yields an empty string rather than null.
            return preference.GetString(key, "");
        }

        public static string getUserPhone(Context context)
        {
            ISharedPreferences preference = PreferenceManager.GetDefaultSharedPreferences(context);
            // The phone saved by saveLoginInfo; it is the prefix for all wallet keys.
            return preference.GetString("_phone", "");
        }

        public static int getXmlInt(Context context, string key)
        {
            ISharedPreferences preference = PreferenceManager.GetDefaultSharedPreferences(context);
            // A missing key yields 0, which the wallet readers treat as no wallet saved.
            return preference.GetInt(key, 0);
        }
        /// <summary>
        /// 保存简易钱包
        /// </summary>
        /// <param name="context"></param>
        /// <param name="wallet"></param>
        public static void walletDataSaveToLocal(Context context, AccountModel wallet, string walletName) {
            string walletCountStr = getUserPhone(context) + "walletCount";
            string walletDataStr = getUserPhone(context) + "wallet";
            // The count is set to 1, not incremented, so saving again replaces the single wallet
            // instead of adding a second one.
            putXmlInt(context, walletCountStr, 1);
            //保存钱包名称
            if (walletName == null || walletName == "") {
                walletName = "新的钱包";
            }
            putXmlStr(context, getUserPhone(context) + "wallet_name", walletName);
            //保存钱包数据
            putXmlStr(context, walletDataStr, JsonConvert.SerializeObject(wallet));
        }


        /// <summary>
        /// 钱包删除指定钱包
        /// </summary>
        /// <param name="context"></param>
        public static void walletDelete(Context context)
        {
            string walletCountStr = getUserPhone(context) + "walletCount";
            string walletDataStr = getUserPhone(context) + "wallet";
            // Deletion keeps the keys: the count drops to 0 and an empty AccountModel is
            // serialized over the data, which readers then skip because they check the count
            // first.
            putXmlInt(context, walletCountStr, 0);
            //删除钱包
            putXmlStr(context, getUserPhone(context) + "wallet_name", "");
            AccountModel accountModel = new AccountModel(); 
            putXmlStr(context, walletDataStr, JsonConvert.SerializeObject(accountModel));
        }
        /// <summary>
        /// 读取钱包数据列表
        /// </summary>
        /// <returns></returns>
        public static List<AccountModel> readLocalWalletData(Context context)
        {
            string walletCountStr = getUserPhone(context) + "walletCount";
            string walletDataStr = getUserPhone(context) + "wallet";
            List<AccountModel> wallets = new List<AccountModel>();
            int length = getXmlInt(context, walletCountStr);
            // Any nonzero count leads to reading the one stored JSON object; the count is never
            // used as a loop length.
            if (length != 0) {
                string walletdatas = getXmlStr(context, walletDataStr);
                AccountModel walletModel = JsonConvert.DeserializeObject<AccountModel>(walletdatas);
                wallets.Add(walletModel);
            }

            return wallets;
        }

        /// <summary>
        /// 读取钱包数据列表user
        /// </summary>
        /// <returns></returns>
        public static List<WCF.User.AccountModel> readLocalUserWalletData(Context context)
        {
            string walletCountStr = getUserPhone(context) + "walletCount";
            string walletDataStr = getUserPhone(context) + "wallet";
            List<WCF.User.AccountModel> wallets = new List<WCF.User.AccountModel>();
            int length = getXmlInt(context, walletCountStr);
            if (length != 0)
            {
                string walletdatas = getXmlStr(context, walletDataStr);
                // Reads the same stored JSON as readLocalWalletData, but deserializes it into the
                // WCF.User AccountModel type instead.
                WCF.User.AccountModel walletModel = JsonConvert.DeserializeObject<WCF.User.AccountModel>(walletdatas);
                wallets.Add(walletModel);
            }

            return wallets;
        }

        public static string readLocalWalletKey(Context context)
        {
            List<AccountModel> accounts = readLocalWalletData(context);
            if(accounts.Count == 0)
            {
                // "-1" is the string returned when the count is 0; otherwise the private key of
                // the single stored wallet is returned.
                return "-1";
            }
            return accounts[0].privateKey;
        }

        public static int readLocalWalletCount(Context context, string phone)
        {
            // Takes the phone as a parameter, so it can check any account's wallet count without
            // relying on the stored "_phone".
            string walletCountStr = phone + "walletCount";
            return getXmlInt(context, walletCountStr);
        }

        public static void saveLoginInfo(Context context, tUser mUser)
        {
            ISharedPreferences pre = PreferenceManager.GetDefaultSharedPreferences(context);
            ISharedPreferencesEditor edit = pre.Edit();
            edit.PutInt("_id", mUser.id);
            edit.PutString("_phone", mUser.phone);
            edit.PutString("_passwd", mUser.passwd);
            // Timestamps are stored as strings with milliseconds after a space, so reading them
            // back as dates needs this same format.
            edit.PutString("_regtime", mUser.regtime.ToString("yyyy-MM-dd HH:mm:ss fff"));
            edit.PutString("_regip", mUser.regip);
            edit.PutString("_lastlogtime", mUser.lastlogtime.ToString("yyyy-MM-dd HH:mm:ss fff"));
            edit.PutString("_lastip", mUser.lastip);
            // invite, eth and suger are stored through ToString, so the preferences hold their
            // text form whatever their type.
            edit.PutString("_invite", mUser.invite.ToString());
            edit.PutString("_eth", mUser.eth.ToString());
            edit.PutString("_suger", mUser.suger.ToString());
            edit.PutInt("_inregcount", mUser.inregcount);
            edit.PutInt("_inbuycount", mUser.inbuycount);
            edit.PutInt("_send0", mUser.send0);
            edit.PutInt("_send1", mUser.send1);
            // One editor and one Apply, so all profile fields change together in memory.
            edit.Apply();
        }

        public static void cleanLoginInfo(Context context)
        {
            ISharedPreferences pre = PreferenceManager.GetDefaultSharedPreferences(context);
            ISharedPreferencesEditor edit = pre.Edit();
            // Values are overwritten with 0 or empty rather than removed; wallet entries keyed by
            // the old phone stay in place, and later wallet calls build keys from the now-empty
            // phone.
            edit.PutInt("_id", 0);
            edit.PutString("_phone", "");
            edit.PutString("_passwd", "");
            edit.PutString("_regtime", "");
            edit.PutString("_regip", "");
            edit.PutString("_lastlogtime", "");
            edit.PutString("_lastip", "");
            edit.PutString("_invite", "");
            edit.PutString("_eth", "");
            edit.PutString("_suger", "");
            edit.PutInt("_inregcount", 0);
            edit.PutInt("_inbuycount", 0);
            edit.PutInt("_send0", 0);
            edit.PutInt("_send1", 0);
            edit.Apply();
        }

        public static void putXmlStr(Context context, string key, string value)
        {
            ISharedPreferences pre = PreferenceManager.GetDefaultSharedPreferences(context);
            ISharedPreferencesEditor edit = pre.Edit();
            edit.PutString(key, value);
            // Apply updates the in-memory preferences at once and writes to disk in the
            // background, so a read right after sees the new value.
            edit.Apply();
        }

        public static void putXmlInt(Context context, string key, int value)
        {
            ISharedPreferences pre = PreferenceManager.GetDefaultSharedPreferences(context);
            ISharedPreferencesEditor edit = pre.Edit();
            edit.PutInt(key, value);
            edit.Apply();
        }
    }
}
