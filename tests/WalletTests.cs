/*
 * Tests creating, exporting, deleting and importing the wallet, and provides LoggedIn and
 * WithWallet, the starting points the other test classes build on. Expected addresses are worked
 * out separately through FoxCtrl, from the same mnemonic or key, and compared with what the device
 * shows. A new DeviceSession on the same data directory restarts the app with its saved state,
 * which the tests use to check what survives a relaunch or a change of user.
 */
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using SylaDor.actJava.foxbase;
using SylaDor.WCF.Fox;
using Xunit;

namespace SylaDor.Tests
{
    public class WalletTests
    {
        /// <summary>Logs in a newly registered user; ends on the wallet creation screen.</summary>
        public static DeviceSession LoggedIn(out string phone)
        {
            // A fresh phone number for each call keeps tests from sharing accounts on the server.
            phone = TestServer.NewPhone();
            var device = AccountTests.Register(phone, "abc123");
            device.Do("type account_edit_ls " + phone, "type pwd_edit_ls abc123", "tap submit_btn_ls", "wait");
            return device;
        }

        /// <summary>A new user who created a wallet; ends on the main screen.</summary>
        public static DeviceSession WithWallet(out string phone)
        {
            var device = LoggedIn(out phone);
            // Creates the wallet without naming it and goes straight on to the main screen.
            device.Do("tap img_wallrt_create", "wait", "tap btn_foxbgain_experience", "wait");
            return device;
        }

        static string Shown(string screen, string id)
        {
            // Matches the view id, its type word and the quoted text, so `txt_wallet_memonicWord
            // TextView "a b c"` gives "a b c". Returns an empty string when no such view is shown.
            return Regex.Match(screen, id + " \\w+ \"([^\"]*)\"").Groups[1].Value;
        }

        [Fact]
        public void CreateWalletShowsTheWordsCopiesThemAndOpensTheMainScreen()
        {
            var device = LoggedIn(out var phone);
            Assert.Contains("WalletCreateActivity", device.Screen());
            device.Do("tap img_wallrt_create", "wait");
            var words = Shown(device.Screen(), "txt_wallet_memonicWord");
            // The mnemonic is twelve words separated by single spaces.
            Assert.Equal(12, words.Split(' ').Length);
            device.Run("tap btn_wallet_memonicWord_copy");
            Assert.Contains("CLIPBOARD: " + words, device.Output);
            device.Do("type edt_wallet_name 我的钱包", "tap btn_foxbgain_experience", "wait");
            var main = device.Screen();
            Assert.Contains("ACTIVITY: SylaDor.MainActivity", main);
            Assert.Contains("items=[*我的狐狸 | 集市 | 新世界 | 我的]", main);

            // Creating a wallet on the server from the same words must give the address the device
            // shows, so both derive it from the mnemonic alone.
            var expected = JsonConvert.DeserializeObject<ResultModel>(new FoxCtrl().CreateWallet("", words));
            device.Do("page bnve 3", "tap fm_recyclerView 0", "wait", "tap id_recyclerview 0", "wait");
            var details = device.Screen();
            Assert.Contains("\"我的钱包\"", details);
            Assert.Contains(JsonConvert.DeserializeObject<AccountModel>(expected.Body.ToString()).address, details);

            // A second user on the same data directory names a wallet of their own, "另一个".
            var other = TestServer.NewPhone();          // another user on this device names a wallet of their own
            AccountTests.Register(other, "abc123");
            new DeviceSession(device.DataDir).Do("type account_edit_ls " + other, "type pwd_edit_ls abc123", "tap submit_btn_ls", "wait",
                "tap img_wallrt_create", "wait", "type edt_wallet_name 另一个", "tap btn_foxbgain_experience", "wait");
            // When the first user logs back in, their wallet is still "我的钱包", so a wallet name is
            // kept per user and not per device.
            device = new DeviceSession(device.DataDir).Do("type account_edit_ls " + phone, "type pwd_edit_ls abc123", "tap submit_btn_ls", "wait",
                "page bnve 3", "tap fm_recyclerView 0", "wait");
            Assert.Contains("wallet_name TextView \"我的钱包\"", device.Screen());
        }

        [Fact]
        public void DetailsExportTheKeyOnlyForTheLoginPasswordAndDeleteTheWallet()
        {
            var device = WithWallet(out _);
            device.Do("page bnve 3", "tap fm_recyclerView 0", "wait");
            // A new wallet starts at 5.00000ETH.
            Assert.Contains("5.00000ETH", device.Screen());
            device.Do("tap id_recyclerview 0", "wait");
            var address = Shown(device.Screen(), "wallet_filewalletdetails_wallet_address");

            // A wrong password must give an error and must not copy the key.
            device.Do("tap tv_secret_leadout", "type et_password wrong", "tap button1");
            Assert.Contains("TOAST: 密码不正确!", device.Output);
            Assert.DoesNotContain("私钥复制成功", device.Output);
            device.Do("tap tv_secret_leadout", "type et_password abc123", "tap button1");
            Assert.Contains("私钥复制成功", device.Output);
            // The exported private key is 0x followed by 64 lowercase hex digits; importing it on
            // the server must give back the same address.
            var key = Regex.Match(device.Output, "CLIPBOARD: (0x[0-9a-f]{64})").Groups[1].Value;
            var imported = JsonConvert.DeserializeObject<ResultModel>(new FoxCtrl().ImportWallet(key));
            Assert.Equal(address, imported.Body.ToString());

            // Deleting the wallet returns to wallet creation; backing out of that screen closes
            // the app.
            device.Do("tap btn_delete", "tap button1", "wait");
            var screen = device.Screen();
            Assert.Contains("ACTIVITY: SylaDor.actJava.wallet.WalletCreateActivity", screen);
            device.Do("back", "wait");
            Assert.Contains("(no activity: the app has closed)", device.Screen());

            // After a restart the deleted wallet is still gone, so login leads to wallet creation
            // again.
            device = new DeviceSession(device.DataDir).Do("type pwd_edit_ls abc123", "tap submit_btn_ls", "wait");
            Assert.Contains("WalletCreateActivity", device.Screen());
            // Importing with an empty key field or an empty mnemonic field only gives a prompt
            // toast.
            device.Do("tap btn_leadin_wallet", "tap btn_secret_leadin");
            Assert.Contains("TOAST: 请输入您的秘钥!", device.Output);
            device.Do("tap btn_help_leadin");
            Assert.Contains("TOAST: 请输入您的助记词!", device.Output);
            // Importing the exported key brings back the deleted wallet's address.
            device.Do("type wallet_secret_leadin_edittext " + key, "tap btn_secret_leadin", "wait");
            Assert.Contains("ACTIVITY: SylaDor.MainActivity", device.Screen());
            device.Do("page bnve 3", "tap fm_recyclerView 0", "wait", "tap id_recyclerview 0", "wait");
            Assert.Contains(address, device.Screen());
        }

        [Fact]
        public void ImportFromTheManagerWarnsReplacesTheWalletAndRefreshes()
        {
            var device = WithWallet(out _);
            // The address the fixed twelve words derive is worked out on the server, so the import
            // can be checked against it.
            var other = JsonConvert.DeserializeObject<AccountModel>(JsonConvert.DeserializeObject<ResultModel>(new FoxCtrl().CreateWallet("", "abandon ability able about above absent absorb abstract absurd abuse access accident")).Body.ToString());
            device.Do("page bnve 3", "tap fm_recyclerView 0", "wait", "tap wallet_leadin");
            // Importing from the wallet manager first warns that the current wallet will be
            // replaced.
            Assert.Contains("导入钱包会覆盖当前的钱包", device.Screen());
            device.Do("tap button1", "type wallet_help_leadin_edittext abandon ability able about above absent absorb abstract absurd abuse access accident", "tap btn_help_leadin", "wait");
            Assert.Contains("TOAST: 导入成功!", device.Output);
            Assert.Contains("ACTIVITY: SylaDor.actJava.mineAct.WalletManagerActivity", device.Screen());
            device.Do("tap id_recyclerview 0", "wait");
            Assert.Contains(other.address, device.Screen());
        }

        [Fact]
        public void TheMainScreenShowsEachPageOfItsBottomBar()
        {
            var device = WithWallet(out string phone);
            // Page 0, the default, shows the market's top layout; the next three bottom-bar pages
            // are then checked in order.
            Assert.Contains("fox_market_top_layout", device.Screen());
            device.Run("page bnve 1");
            Assert.Contains("tabs=[集市 | 婚姻]", device.Screen());
            device.Run("page bnve 2");
            Assert.Contains("im_btn_sales_room", device.Screen());
            device.Run("page bnve 3");
            Assert.Contains("mf_user_phone TextView \"" + phone + "\"", device.Screen());
        }
    }
}
