/*
 * Drives the app's bottom-bar "new world" page and the "me" page on a device session, with each
 * test starting from a freshly registered user who has just made a wallet. Commands go in through
 * Do or Run, and assertions read two things: Output, which gathers toasts, intents and clipboard
 * text across the whole session, and Screen, which renders the current activity as text. Values
 * that depend on server data, such as the auction time, the QQ group key and the invite code, are
 * read straight from UserCtrl so the expected text follows the server. The sales-room tests move
 * the shared TestServer clock to control whether an auction or deposit has come due.
 */
using System;
using Android.Runtime;
using Newtonsoft.Json;
using SylaDor.actJava.foxbase;
using SylaDor.WCF.User;
using Xunit;

namespace SylaDor.Tests
{
    /// <summary>
    /// Every screen check is a substring or regex match on the text form of the view tree, so a
    /// changed label or view id breaks these tests.
    /// </summary>
    public class NewWorldTests
    {
        [Fact]
        public void ArenaTreasuresAndLotteryAreNotOpenYet()
        {
            var device = WalletTests.WithWallet(out _);
            // Bottom-bar index 2 is the third item, "新世界", in the order WalletTests checks. Each
            // tap should only toast and not leave the main screen.
            device.Do("page bnve 2", "tap im_btn_arena", "tap im_btn_priceless_treasures", "tap im_btn_lottery");
            // Splitting on the toast text yields one more piece than there are matches, so three
            // toasts give four pieces and a count of 3.
            Assert.Equal(3, device.Output.Split(new[] { "TOAST: 功能未开放,敬请期待！" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("ACTIVITY: SylaDor.MainActivity", device.Screen());
        }

        [Fact]
        public void TheSalesRoomWithoutAnAuctionSaysThereIsNone()
        {
            var device = WalletTests.WithWallet(out _);
            // Five days is taken as far enough past the scheduled auction that the server has none
            // to show.
            var pastTheAuction = TimeSpan.FromDays(5);
            // TestServer.Instance is shared, so the finally block winds the clock back even when
            // an assertion fails.
            TestServer.Instance.Advance(pastTheAuction);
            try
            {
                device.Do("page bnve 2", "tap im_btn_sales_room", "wait");
                Assert.Contains("TOAST: 暂无拍卖！", device.Output);
                Assert.Contains("ACTIVITY: SylaDor.MainActivity", device.Screen());
            }
            finally { TestServer.Instance.Advance(-pastTheAuction); }
        }

        [Fact]
        public void TheSalesRoomShowsTheAuctionTimeItsDetailsAndTheOnlookersHall()
        {
            var device = WalletTests.WithWallet(out string phone);
            // Reads the auction count and time from the server itself; the count check makes sure
            // there is an auction for the lobby to announce.
            new UserCtrl().GetPM(out int count, out _, out DateTime at, out _);
            Assert.True(count > 0);
            device.Do("page bnve 2", "tap im_btn_sales_room", "wait");
            var lobby = device.Screen();
            Assert.Contains("TITLE: 拍卖中心[门厅]", lobby);
            // The lobby prints the auction time to the second, in the same yyyy-MM-dd HH:mm:ss
            // form.
            Assert.Contains("本期拍卖会将在" + at.ToString("yyyy-MM-dd HH:mm:ss") + "举行", lobby);

            device.Do("tap btn_auction_details", "wait");
            var details = device.Screen();
            Assert.Contains("TITLE: 本次拍卖详解", details);
            Assert.Contains("wv_web WebView image=https://h5.petgame.example/xq.aspx", details);
            // Going back from the details screen returns to the lobby, which is where
            // btn_auction_in lives.
            device.Do("back", "wait", "tap btn_auction_in", "wait");
            Assert.Contains("btn_pay_deposit Button \"缴纳保证金1ETH\"", device.Screen());
            device.Do("tap btn_onlookers", "wait");
            var hall = device.Screen();
            Assert.Contains("TITLE: 拍卖会场", hall);
            // The question mark is escaped for the regex, and the wallet address must be 0x
            // followed by 40 hex digits. The phone is appended as is because it is plain digits.
            Assert.Matches("pm.aspx\\?address=0x[0-9a-fA-F]{40}&phone=" + phone, hall);
        }

        [Fact]
        public void TheDepositIsPaidThenPendingThenAdmitsToTheHall()
        {
            var device = WalletTests.WithWallet(out _);
            // A new wallet has paid no deposit, so the button opens the confirmation dialog rather
            // than a status toast.
            device.Do("page bnve 2", "tap im_btn_sales_room", "wait", "tap btn_auction_in", "wait", "tap btn_pay_deposit");
            Assert.Contains("亲爱的贵宾，确定缴纳保证金吗？", device.Screen());
            // button1 is the dialog's positive button; confirming leads to the payment dialog.
            device.Do("tap button1", "wait");
            // The expected address is fixed even though every run makes a new wallet, so it cannot
            // be the user's own.
            Assert.Contains("tv_dialog_name TextView \"0xaafAE9ea6f92c26cf35feB2c03471240A1dC1bDa\"", device.Screen());
            device.Do("tap fdvp_pay", "wait");
            Assert.Contains("TOAST: 交易正在打包中,您可以前往操作查看状态更新！", device.Output);
            // While the deposit is being mined, the spinner text is the transaction hash: 0x plus
            // 64 lowercase hex digits.
            Assert.Matches("loading_txt TextView \"0x[0-9a-f]{64}\"", device.Screen());
            // After a deposit is sent, tapping the button again must give a toast instead of
            // asking a second time.
            device.Do("tap dialog_cannel_btn", "tap btn_pay_deposit");
            Assert.DoesNotContain("确定缴纳保证金吗", device.Screen());
            Assert.Contains("TOAST: 保证金已缴纳，打包中，请等待哦！", device.Output);

            // the deposit is not mined yet: coming back shows it pending
            device.Do("back", "tap im_btn_sales_room", "wait", "tap btn_auction_in", "wait");
            Assert.Contains("btn_pay_deposit Button \"交易正在打包中,请等待！\"", device.Screen());
            device.Run("tap btn_pay_deposit");
            // Output keeps every toast of the session, so the one from the earlier tap and the one
            // from this tap make two.
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(device.Output, "TOAST: 保证金已缴纳，打包中，请等待哦！").Count);

            // One minute on the server clock is enough for the deposit to be mined, which changes
            // the button to the hall entrance.
            TestServer.Instance.Advance(TimeSpan.FromMinutes(1));
            device.Do("back", "tap im_btn_sales_room", "wait", "tap btn_auction_in", "wait");
            Assert.Contains("btn_pay_deposit Button \"进入拍卖会场\"", device.Screen());
            device.Do("tap btn_pay_deposit", "wait");
            Assert.Contains("TITLE: 拍卖会场", device.Screen());

            // Row 0 of the "me" list opens the wallet manager. The new wallet's 5.00000ETH, less
            // the 1 ETH deposit, leaves 4; the test also expects a further 0.0001 to be gone.
            device.Do("back", "back", "page bnve 3", "tap fm_recyclerView 0", "wait");
            Assert.Contains("wallet_amount TextView \"3.99990ETH\"", device.Screen());
        }

        [Fact]
        public void TreasuresOperationsAndInvitesOpenTheirScreensAndTheInviteRowLosesItsDot()
        {
            var device = WalletTests.WithWallet(out _);
            device.Run("page bnve 3");
            Assert.Contains("iff_dot", device.Screen());
            device.Do("tap fm_recyclerView 1", "wait");
            Assert.Contains("ACTIVITY: SylaDor.actJava.mineAct.MyTreasureActivity", device.Screen());
            device.Do("back", "tap fm_recyclerView 2", "wait");
            Assert.Contains("ACTIVITY: SylaDor.actJava.mineAct.MyOperatingRecordActivity", device.Screen());
            device.Do("back", "tap fm_recyclerView 3", "wait");
            Assert.Contains("ACTIVITY: SylaDor.actJava.mineAct.MyInviteActivity", device.Screen());
            device.Run("back");
            Assert.DoesNotContain("iff_dot", device.Screen());
        }

        [Fact]
        public void TheQQRowShowsTheGroupAndWithoutQQNothingOpens()
        {
            var device = WalletTests.WithWallet(out _);
            // Returns the text shown on the QQ row and, through key, the group key that the join
            // link carries.
            var text = new UserCtrl().GetQQGroupAndroid(out string key);
            device.Do("page bnve 3", "tap fm_recyclerView 4", "wait");
            // The link is URL-encoded inside the QQ scheme. Because no app on the test device
            // handles it, the app stays on the main screen.
            Assert.Contains("INTENT: mqqopensdkapi://bizAgent/qm/qr?url=http%3A%2F%2Fqm.qq.com%2Fcgi-bin%2Fqm%2Fqr%3Ffrom%3Dapp%26p%3Dandroid%26k%3D" + key + " (no app handles it)", device.Output);
            var screen = device.Screen();
            Assert.Contains("ACTIVITY: SylaDor.MainActivity", screen);
            Assert.Contains("fox_mine_choice_marks TextView \"" + text + "\"", screen);
        }

        [Fact]
        public void TheIntroductionRowOpensItsWebPageBackReturnsFromAFollowedLinkThenClosesIt()
        {
            var device = WalletTests.WithWallet(out _);
            device.Do("page bnve 3", "tap fm_recyclerView 5", "wait");
            var web = device.Screen();
            Assert.Contains("ACTIVITY: SylaDor.actJava.webview.WebActivity", web);
            Assert.Contains("TITLE: 小怪狐介绍", web);
            Assert.Contains("wv_web WebView image=https://h5.app.example/#tab1", web);
            // Host.Top is the activity on top; following a link inside the page makes the first
            // back step through the WebView's history instead of closing the screen.
            Host.Top.FindViewById<Android.Webkit.WebView>(Resource.Id.wv_web).FollowLink("https://h5.app.example/#tab2");
            device.Do("back", "wait");
            web = device.Screen();
            Assert.Contains("ACTIVITY: SylaDor.actJava.webview.WebActivity", web);
            Assert.Contains("wv_web WebView image=https://h5.app.example/#tab1", web);
            // With the WebView's history used up, the second back closes WebActivity.
            device.Do("back", "wait");
            Assert.Contains("ACTIVITY: SylaDor.MainActivity", device.Screen());
        }

        [Fact]
        public void CheckForUpdatesFindsNoneAndSwitchAccountAsksThenOpensLogin()
        {
            var device = WalletTests.WithWallet(out string phone);
            device.Do("page bnve 3", "tap fm_recyclerView 6", "wait");
            Assert.Contains("TOAST: 当前已是最新版本", device.Output);
            device.Run("tap mf_login_exit");
            Assert.Contains("确定切换账号吗", device.Screen());
            // button2 is the dialog's negative button, so the account switch is cancelled and the
            // main screen stays.
            device.Do("tap button2");
            Assert.Contains("ACTIVITY: SylaDor.MainActivity", device.Screen());
            // Confirming with button1 opens the login screen with the phone filled in.
            device.Do("tap mf_login_exit", "tap button1", "wait");
            var login = device.Screen();
            Assert.Contains("ACTIVITY: SylaDor.actJava.login.LgLoginActivity", login);
            Assert.Contains("account_edit_ls EditText \"" + phone + "\"", login);
            // The login screen has nothing under it, so back closes the app.
            device.Run("back");
            Assert.Contains("(no activity: the app has closed)", device.Screen());
        }

        [Fact]
        public void TheInviteShareScreenShowsTheCodeAndCopiesThePromoText()
        {
            var device = WalletTests.WithWallet(out string phone);
            // Logs in again through UserCtrl only to read the user's id. The invite code is the id
            // plus 500000, so id 17 gives "500017".
            var user = JsonConvert.DeserializeObject<FoxModel.tUser>(JsonConvert.DeserializeObject<ResultModel>(new UserCtrl().UserLogin(phone, "abc123")).Body.ToString());
            var code = (user.id + 500000).ToString();
            device.Do("page bnve 3", "tap fm_recyclerView 3", "wait", "tap fox_invite_btn", "wait");
            var share = device.Screen();
            Assert.Contains("TITLE: 截屏分享给好友", share);
            Assert.Contains("fox_invite_marks TextView \"" + code + "\"", share);
            // The share image is one of the random fox pictures, named fox_ or fox_btm_ followed
            // by 0 and one more digit.
            Assert.Matches("fox_img_else ImageView image=\\S+/fox/random/fox_(btm_)?0\\d\\.png", share);
            device.Run("tap fox_invite_btn");
            Assert.Contains("TOAST: 已复制成功!", device.Output);
            // The copied promo text quotes the code and ends with the app's download address.
            Assert.Matches("CLIPBOARD: 我为.*使用我的\"" + code + "\"邀请码注册.*下载地址：https://h5.petgame.example/down/index.html", device.Output);
        }

        [Fact]
        public void TheInviteShareScreenOfAFoxShowsItsPicture()
        {
            // The fox's share screen is reached from the first fox row through the menu, and it
            // shows that fox's own picture with a width suffix.
            var device = FamilyTests.Synced(out _);
            device.Do("tap recyclerView 0", "wait", "menu menu_settings", "wait");
            Assert.Contains("fox_img_else ImageView image=https://img.media-cdn.example/fox/starter/fox_a.png?imageView/3/w/400", device.Screen());
        }

        [Fact]
        public void TheScreensNothingStartsOpenWithTheirLayouts()
        {
            var device = WalletTests.WithWallet(out _);
            // Nothing in the app navigates to these activities, so they are launched directly by
            // class name.
            device.Do("start FoxProtocolActivity", "wait");
            Assert.Contains("fox_protrol_text TextView \"欢迎使用", device.Screen());
            foreach (var (name, title) in new[] { ("FoxCommuniqueActivity", "官方公告"), ("FoxIntroductionActivity", "小怪狐介绍"), ("WebNewActivit", "小怪狐") })
            {
                // back first closes the screen opened before, so only one of these activities is
                // open at a time.
                device.Do("back", "start " + name, "wait");
                var screen = device.Screen();
                // The dot makes the match hit the end of the activity's full class name, for
                // example ".FoxCommuniqueActivity".
                Assert.Contains("." + name, screen);
                Assert.Contains("TITLE: " + title, screen);
            }
        }
    }
}
