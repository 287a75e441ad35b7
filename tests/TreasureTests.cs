/*
 * Checks the "me" page's treasures, operations log and invites against the server. Most tests send
 * transactions themselves through UserCtrl, using the wallet the device saved, then call Later to
 * let them be mined before opening the screen. Screens are compared with the server's own records,
 * such as the transaction log, the gem list and the withdrawable amount, so what the device shows
 * and what the server holds must agree. Offline and ServerDown repeat the same gestures with no
 * network or a failing server; the tests then require that spinners stop and that "load more" can
 * be tried again.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Android.Runtime;
using Nethereum.Web3;
using SylaDor.actJava.utils;
using SylaDor.WCF.User;
using Xunit;

namespace SylaDor.Tests
{
    /// <summary>The "me" page's my treasures, my operations and my invites, on the device against the server stand-in.</summary>
    public class TreasureTests
    {
        /// <summary>The wallet the device saved, as the app reads it.</summary>
        static AccountModel Wallet() { return PCH.readLocalUserWalletData(Host.Top)[0]; }

        /// <summary>
        /// Parsed with the invariant culture so "0.005" reads the same whatever the machine's
        /// locale; ToWei scales by 10^18, giving 5000000000000000.
        /// </summary>
        static string Wei(string ether) { return Web3.Convert.ToWei(decimal.Parse(ether, CultureInfo.InvariantCulture)).ToString(); }

        /// <summary>A feed of the fox sent with the device's wallet, as the feed page sends it; returns the tx hash.</summary>
        static string Feed(string fox, string ether) { return new UserCtrl().SetFeedTran(fox, Wei(ether), "60000", "10", Wallet()); }

        /// <summary>The token id of the first fox on the my-foxes page.</summary>
        static string FirstFox(DeviceSession device) { return Regex.Match(device.Screen(), "tv_item_fox_generation TextView \"\\d+代 #(\\d+)\"").Groups[1].Value; }

        /// <summary>Lets the server's clock run on until the transactions are mined and travels are back.</summary>
        static void Later() { TestServer.Instance.Advance(TimeSpan.FromMinutes(10)); }

        /// <summary>
        /// Asks the server how much this wallet can withdraw right now; the withdraw test builds
        /// its expected offers from this.
        /// </summary>
        static decimal Earned()
        {
            new UserCtrl().CanGetMoney(Wallet().address, 0, true, out decimal earned, out _);
            return earned;
        }

        /// <summary>
        /// Reads the wallet's transaction log filtered by ttype and sta. The tests compare its row
        /// 0 with the transaction the device just made or shows first.
        /// </summary>
        static tTranLog[] Log(int ttype, int sta)
        {
            return new UserCtrl().GetUserTranLog(10, true, 1, true, Wallet(), ttype, true, sta, true, out _, out _, out _, out _);
        }

        [Fact]
        public void AGemFromATravelIsListedAndUsedOnAPickedFox()
        {
            var device = FamilyTests.Synced(out _);
            // A 0.005 ETH travel of the first fox, once mined, brings back the gem that the
            // treasure list shows.
            new UserCtrl().SetTrvelTran(FirstFox(device), Wei("0.005"), "60000", "10", Wallet());
            Later();
            device.Do("page bnve 3", "tap fm_recyclerView 1", "wait");
            Assert.Contains("fox_title TextView \"成长宝石X1\"", device.Screen());
            // The offline refresh must only stop the spinner. The server-down refresh empties the
            // list, so the normal refresh afterwards has to restore the gem before it can be used.
            device.Offline("refresh id_swiperefreshlayout", "wait");
            Assert.DoesNotContain(" refreshing", device.Screen());
            device.ServerDown("refresh id_swiperefreshlayout", "wait");
            Assert.DoesNotContain("成长宝石", device.Screen());
            device.Do("refresh id_swiperefreshlayout", "wait");

            // fox_do on gem row 0 opens the fox picker; "Recy 1" chooses the second fox there.
            device.Do("tap id_recyclerview 0 fox_do", "wait");
            Assert.Contains("TITLE: 选择狐狸", device.Screen());
            device.Do("tap Recy 1", "wait");
            var dialog = device.Screen();
            Assert.Contains("ACTIVITY: SylaDor.actJava.mineAct.MyTreasureActivity", dialog);
            Assert.Contains("fdvp_birth_handwork_status_mother TextView \"成长宝石\"", dialog);
            // The dialog shows the picked fox's token id; it is kept so the server log can be
            // checked against it.
            var fox = Regex.Match(dialog, "fdvp_birth_handwork_status TextView \"(\\d+)\"").Groups[1].Value;
            device.Do("type fdvp_gas_limit 60000", "type fdvp_gas 10", "tap fdvp_pay", "wait");
            // The hash shown on the spinner identifies the gem transaction in the server log.
            var hash = Regex.Match(device.Screen(), "loading_txt TextView \"(0x[0-9a-f]{64})\"").Groups[1].Value;

            // Type 6 is the gem-use log; its newest row must be this transaction, applied to the
            // picked fox.
            var gems = Log(6, 99);
            Assert.Equal(hash, gems[0]._txhash);
            Assert.Equal(fox, gems[0]._tokenid);
        }

        /// <summary>The seed's wallet with eleven foxes; ends on the picker of a mate for its first fox: ten foxes and the footer.</summary>
        static DeviceSession MatePicker()
        {
            var device = WalletTests.LoggedIn(out _);
            // Imports the wallet with many foxes by its key, opens its first fox, switches to tab
            // 3 and taps the birth button to reach the mate picker.
            device.Do("tap btn_leadin_wallet", "type wallet_secret_leadin_edittext " + FamilyTests.ManyFoxesKey, "tap btn_secret_leadin", "wait",
                "tap recyclerView 0", "wait", "page fpf_tablayout 3", "wait", "tap ffpdl_birth", "wait");
            // Ten foxes fill the first page, so item 10 of "Recy" is the footer, which offers
            // "查看更多".
            Assert.Contains("foot_container LinearLayout\n              footer_text_view TextView \"查看更多\"", device.Screen());
            return device;
        }

        [Fact]
        public void PickingAFoxOfflineStopsTheSpinnerAndLoadsTheNextPageOnceOnline()
        {
            var device = MatePicker();
            // Loading more while offline must leave the footer ready for another try and not stuck
            // loading.
            device.Offline("tap Recy 10", "wait");
            Assert.Contains("foot_container LinearLayout\n              footer_text_view TextView \"查看更多\"", device.Screen());
            // Exactly one my-fox request is made, for page 2. The trailing comma keeps the match
            // from also accepting pageIndex=20 and up.
            var requests = FamilyTests.MyFoxRequests(device, "tap Recy 10", "wait");
            Assert.Contains("pageIndex=2,", Assert.Single(requests));
            // After the second page the picker has every fox, so the footer says there is no more
            // data.
            Assert.Contains("footer_text_view TextView \"没有更多数据\"", device.Screen());

            device.Offline("refresh swipeRefresh", "wait");
            Assert.DoesNotContain(" refreshing", device.Screen());
        }

        [Fact]
        public void PickingAFoxWhileTheServerIsDownLetsLoadMoreBeRetriedAndRefreshShowsNoFoxes()
        {
            var device = MatePicker();
            device.ServerDown("tap Recy 10", "wait");
            Assert.Contains("foot_container LinearLayout\n              footer_text_view TextView \"查看更多\"", device.Screen());
            // A failed refresh clears every fox row and stops the spinner.
            device.ServerDown("refresh swipeRefresh", "wait");
            var screen = device.Screen();
            Assert.DoesNotContain("iff_fox_name", screen);
            Assert.DoesNotContain(" refreshing", screen);
            // Opening the picker directly, with no fox chosen to pair, must show the data-error
            // toast and stop its own spinner.
            device.Do("start FoxUniteByMarriageInnerActivity", "wait");      // no fox to pair: the picker says so and stops its spinner
            Assert.Contains("TOAST: 数据异常，请返回重试!", device.Output);
            Assert.DoesNotContain(" refreshing", device.Screen());
        }

        [Fact]
        public void WithdrawRefusesBelowTheMinimumChargesTheFeeAndSaysWhenNotEligible()
        {
            var device = FamilyTests.Synced(out _);
            var fox = FirstFox(device);
            device.Do("page bnve 3", "tap fm_recyclerView 1", "wait", "tap treasure_withdraw", "wait");
            // A new user has earned nothing, so withdrawing is refused outright.
            Assert.Contains("TOAST: 没有可以转到钱包的额度!", device.Output);
            // Feeding 0.01 ETH yields earnings below the 0.01 ETH minimum, so the next attempt
            // gets the minimum toast.
            Feed(fox, "0.01");
            device.Do("tap treasure_withdraw", "wait");
            Assert.Contains("TOAST: 亲,由于GAS由官方支付,故提现最低额度为0.01ETH!!", device.Output);

            Feed(fox, "0.05");
            var earned = Earned();
            var balance = FoxActionTests.Balance(Wallet());
            device.Do("tap treasure_withdraw", "wait");
            // The fee is 3 % but never less than 0.001. If 0.03 were earned, 3 % is 0.0009, so the
            // least fee applies and 0.029 is offered. Compared to 6 decimals.
            Assert.Equal(earned - 0.001m, Offered(device), 6);     // 3 % is below 0.001: the least fee
            device.Do("tap button1", "wait");
            Assert.Contains("TOAST: 提现成功!", device.Output);
            // On success the wallet receives exactly the offered amount, the earnings less the
            // 0.001 fee.
            Assert.Equal(balance + earned - 0.001m, FoxActionTests.Balance(Wallet()));

            Feed(fox, "0.05");
            Feed(fox, "0.05");
            earned = Earned();
            device.Do("tap treasure_withdraw", "wait");
            // After two more feeds the earnings are large enough that 3 % reaches at least 0.001;
            // 0.05 earned would offer 0.0485.
            Assert.Equal(earned * 0.97m, Offered(device), 6);
            // Withdrawing on the server while the dialog is open leaves the device's offer stale;
            // the server's confirmation must then be refused.
            new UserCtrl().GetMoney(Wallet().address, out int taken, out _);       // withdrawn meanwhile
            Assert.Equal(1, taken);
            device.Do("tap button1", "wait");
            Assert.Contains("TOAST: 不满足提现要求!", device.Output);
        }

        /// <summary>The amount the withdraw confirmation offers after the fee.</summary>
        static decimal Offered(DeviceSession device)
        {
            // The amount may be printed in exponent form such as 1.5E-05, so the pattern allows E
            // and minus signs and the parse uses NumberStyles.Float.
            var m = Regex.Match(device.Screen(), "扣除手续费后为([0-9.E-]+)eth,确定要提现吗");
            Assert.True(m.Success, "no withdraw confirmation");
            return decimal.Parse(m.Groups[1].Value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        /// <summary>A synced user who fed the first fox eleven times (first: the first feed's hash); ends on my operations.</summary>
        static DeviceSession Operations(out string fox, out string first)
        {
            var device = FamilyTests.Synced(out _);
            fox = FirstFox(device);
            // Only the first feed's hash is kept. It is the oldest, so it appears only once the
            // second page is loaded.
            first = Feed(fox, "0.001");
            for (int i = 0; i < 10; i++) Feed(fox, "0.001");
            // Every one of the eleven feeds is mined before the operations page is opened.
            Later();
            device.Do("page bnve 3", "tap fm_recyclerView 2", "wait");
            return device;
        }

        [Fact]
        public void OperationsPageRefreshCopyAHashAndLookAtTheReceipt()
        {
            var device = Operations(out var fox, out var first);
            var list = device.Screen();
            // The first page holds ten of the eleven feeds, with the footer as item 10.
            Assert.Equal(10, Regex.Matches(list, "fox_top_status TextView \"\\[喂养\\]\"").Count);
            Assert.Contains("footer_load_text TextView \"查看更多\"", list);
            // Loading more brings in the eleventh row, the first feed, and moves the footer to
            // item 11.
            device.Do("tap foxMyoperaty_recyclerView 10 foot_container", "wait");
            list = device.Screen();
            Assert.Equal(11, Regex.Matches(list, "fox_top_status TextView \"\\[喂养\\]\"").Count);
            Assert.Contains("fox_order TextView \"" + first + "\"", list);
            device.Do("tap foxMyoperaty_recyclerView 11 foot_container", "wait");
            Assert.Contains("footer_load_text TextView \"没有更多数据\"", device.Screen());
            // A refresh resets the list to its first page of ten.
            device.Do("refresh foxMyoperat_swipe_refresh_layout", "wait");
            Assert.Equal(10, Regex.Matches(device.Screen(), "fox_top_status TextView \"\\[喂养\\]\"").Count);

            device.Do("tap foxMyoperaty_recyclerView 0 fox_copy");
            Assert.Contains("CLIPBOARD: " + Log(0, 99)[0]._txhash, device.Output);
            device.Do("tap foxMyoperaty_recyclerView 0 fox_look", "wait");
            var dialog = device.Screen();
            Assert.Contains("dialog_oper_tv TextView \"[喂养] #" + fox + "狐狸\"", dialog);
            // 35000 gas at 10 gwei is 350000 gwei, which is 0.00035 ETH.
            Assert.Contains("dialog_gas_tv TextView \"GAS 0.00035 eth\"", dialog);      // 35000 gas used at 10 gwei
            Assert.Contains("dialog_order_status_tv TextView \"交易状态 [交易完成]\"", dialog);
        }

        [Fact]
        public void OperationsPageOfflineOrServerDownLetsLoadMoreBeRetriedAndStopsTheSpinner()
        {
            var device = Operations(out _, out var first);
            // Neither a missing network nor a failing server may use up the footer; the plain tap
            // after them still loads the eleventh row.
            device.Offline("tap foxMyoperaty_recyclerView 10 foot_container", "wait");
            Assert.Contains("footer_load_text TextView \"查看更多\"", device.Screen());
            device.ServerDown("tap foxMyoperaty_recyclerView 10 foot_container", "wait");
            Assert.Contains("footer_load_text TextView \"查看更多\"", device.Screen());
            device.Do("tap foxMyoperaty_recyclerView 10 foot_container", "wait");
            var list = device.Screen();
            Assert.Equal(11, Regex.Matches(list, "fox_top_status TextView \"\\[喂养\\]\"").Count);
            Assert.Contains("fox_order TextView \"" + first + "\"", list);

            device.Offline("refresh foxMyoperat_swipe_refresh_layout", "wait");
            Assert.DoesNotContain(" refreshing", device.Screen());
            // A failed refresh replaces the list with the empty-data header and no rows.
            device.ServerDown("refresh foxMyoperat_swipe_refresh_layout", "wait");
            list = device.Screen();
            Assert.Contains("fox_recyle_top_head_text TextView \"暂无数据\"", list);
            Assert.DoesNotContain("fox_look", list);
        }

        [Fact]
        public void TypeAndStatusFiltersNarrowTheLog()
        {
            var device = FamilyTests.Synced(out _);
            var fox = FirstFox(device);
            Feed(fox, "0.001");
            new UserCtrl().SetTrvelTran(fox, Wei("0.001"), "60000", "10", Wallet());
            // Fox "1" belongs to the seed owner, not this wallet, so this feed is mined as failed.
            // That gives three rows: a feed, a travel and this failure.
            var refused = Feed("1", "0.001");          // a seed owner's fox: mined as failed
            Later();
            device.Do("page bnve 3", "tap fm_recyclerView 2", "wait");
            Assert.Equal(3, Regex.Matches(device.Screen(), "fox_look").Count);

            // Type choice 8 is "流浪" (travel), leaving only the travel row.
            device.Do("tap fox_market_top_gens_lay", "tap market_gens_choice_recyclerview 8", "wait");
            var list = device.Screen();
            Assert.Contains("fox_market_screen_one_text TextView \"流浪\"", list);
            Assert.Single(Regex.Matches(list, "fox_look"));
            Assert.Contains("fox_top_status TextView \"[流浪]\"", list);

            // Type choice 0 shows every type again, while status choice 3, "交易失败" (failed), leaves
            // only the refused feed.
            device.Do("tap fox_market_top_gens_lay", "tap market_gens_choice_recyclerview 0", "wait",
                "tap fox_market_top_property_lay", "tap market_property_choice_recyclerview 3", "wait");
            list = device.Screen();
            Assert.Contains("fox_market_screen_two_text TextView \"交易失败\"", list);
            Assert.Single(Regex.Matches(list, "fox_look"));
            Assert.Contains("fox_order TextView \"" + refused + "\"", list);
            Assert.Contains("fox_status TextView \"[失败]\"", list);
            device.Do("tap foxMyoperaty_recyclerView 0 fox_look", "wait");
            // A failed row has no receipt; looking at it gives only the failure toast.
            Assert.Contains("TOAST: 交易失败！", device.Output);

            // Type 5 together with the failed status keeps the one row, but switching the status
            // to choice 2 leaves nothing.
            device.Do("tap fox_market_top_gens_lay", "tap market_gens_choice_recyclerview 5", "wait");
            Assert.Single(Regex.Matches(device.Screen(), "fox_look"));
            device.Do("tap fox_market_top_property_lay", "tap market_property_choice_recyclerview 2", "wait");
            Assert.Contains("fox_recyle_top_head_text TextView \"暂无数据\"", device.Screen());
        }

        [Fact]
        public void LookAtAGemRowShowsWhatTheFoxAteOnlyOnce()
        {
            var device = FamilyTests.Synced(out _);
            var fox = FirstFox(device);
            new UserCtrl().SetTrvelTran(fox, Wei("0.005"), "60000", "10", Wallet());
            Later();
            var gem = new UserCtrl().GetUserJuery(Wallet().address)[0];
            // Feeds the travel's gem, by its id, to the same fox; once mined, its row is the
            // newest in the operations list.
            new UserCtrl().SetJueryTran(fox, gem._id + "", "60000", "10", Wallet());
            Later();
            device.Do("page bnve 3", "tap fm_recyclerView 2", "wait", "tap foxMyoperaty_recyclerView 0 fox_look", "wait");
            var dialog = device.Screen();
            Assert.Contains("fdvp_birth_handwork_status TextView \"0代 #" + fox + "\"", dialog);
            // The dialog shows the fox's growth before eating. The gem may work or not, so either
            // outcome is accepted.
            Assert.Contains("fdbh_eat_before TextView \"成长30\"", dialog);
            Assert.Matches("fdbh_eat_status TextView \"(喂食成功UP|喂食失败)\"", dialog);

            device.Do("tap dialog_cannel_btn", "tap foxMyoperaty_recyclerView 0 fox_look", "wait");
            // A second look only toasts that the gem is already eaten. The server's gem list is
            // empty afterwards whichever outcome the gem had.
            Assert.Contains("TOAST: 已经吃过啦!", device.Output);
            Assert.Empty(new UserCtrl().GetUserJuery(Wallet().address));
        }

        [Fact]
        public void AnInviteeIsListedWithTheRewards()
        {
            var device = WalletTests.WithWallet(out _);
            // The invite code is the stored user id plus 500000, as on the share screen.
            var code = (PCH.getXmlInt(Host.Top, "_id") + 500000).ToString();
            var invitee = TestServer.NewPhone();
            Assert.Contains("TOAST: 注册成功!", AccountTests.Register(invitee, "abc123", code).Output);

            // A new session on the same data directory restarts the app with the account
            // remembered, so only the password is typed.
            device = new DeviceSession(device.DataDir).Do("type pwd_edit_ls abc123", "tap submit_btn_ls", "wait", "page bnve 3", "tap fm_recyclerView 3", "wait");
            var invites = device.Screen();
            // After one invitee the screen shows "x10" and "9" in the rewards fields.
            Assert.Contains("fox_invite_surplus_num TextView \"x10\"", invites);
            Assert.Contains("fox_invite_surplus_person TextView \"9\"", invites);
            device.Do("tap fox_invite_btn", "wait");
            Assert.Contains("fox_invite_marks TextView \"" + code + "\"", device.Screen());
            device.Do("back", "menu fox_invite_list", "wait");
            Assert.Contains("fox_text TextView \"" + invitee + "\"", device.Screen());
            device.Do("refresh fox_invite_swipe", "wait");
            // Refreshing reloads the list without adding the invitee twice.
            Assert.Single(Regex.Matches(device.Screen(), "fox_text TextView \"" + invitee + "\""));
        }

        [Fact]
        public void InviteListRefreshStopsWithoutNetworkAndEmptiesOnAFailedRequest()
        {
            var device = WalletTests.WithWallet(out _);
            var code = (PCH.getXmlInt(Host.Top, "_id") + 500000).ToString();
            var invitee = TestServer.NewPhone();
            AccountTests.Register(invitee, "abc123", code);
            device = new DeviceSession(device.DataDir).Do("type pwd_edit_ls abc123", "tap submit_btn_ls", "wait", "page bnve 3", "tap fm_recyclerView 3", "wait",
                "menu fox_invite_list", "wait");
            Assert.Contains("fox_text TextView \"" + invitee + "\"", device.Screen());
            // There is no wait after this offline refresh, so the spinner must stop at once.
            device.Offline("refresh fox_invite_swipe");
            Assert.DoesNotContain("refreshing", device.Screen());
            // A failed request empties the list and shows the "no invited friends" header.
            device.ServerDown("refresh fox_invite_swipe", "wait");
            var screen = device.Screen();
            Assert.DoesNotContain(invitee, screen);
            Assert.Contains("fox_recyle_top_head_text TextView \"暂无已邀请的好友\"", screen);
        }
    }
}
