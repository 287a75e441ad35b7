/*
 * UI tests for a fox's actions. Each test takes a device already synced with the local wallet's
 * foxes from FamilyTests.Synced and drives it with text commands such as tap, type, page, wait and
 * refresh. It reads the results back from the screen dump and the output log with regexes, then
 * checks them on the server through UserCtrl and FoxCtrl. Some tests use UserCtrl to set up
 * breeding, feeding or travel directly, without the UI. TestServer.Instance.Advance moves server
 * time forward so gestation and wandering can finish. MarketTests reuses the order-number pattern
 * and the token, balance and gas helpers.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Runtime;
using Nethereum.Web3;
using SylaDor.actJava.utils;
using SylaDor.WCF.Fox;
using SylaDor.WCF.User;
using Xunit;
using Wallet = SylaDor.WCF.User.AccountModel;

namespace SylaDor.Tests
{
    /// <summary>A fox's actions on the idle fox screen and the fox on offer, against the server stand-in.</summary>
    public class FoxActionTests
    {
        /// <summary>
        /// A submitted transaction shows its hash in loading_txt: 0x and 64 lowercase hex digits,
        /// the 32-byte Ethereum hash form. Matching it tells a test that payment went through
        /// rather than ending in a toast.
        /// </summary>
        internal const string OrderNumber = "loading_txt TextView \"0x[0-9a-f]{64}\"";

        /// <summary>
        /// Indexing [0] throws if no wallet is stored for the local user on Host.Top.
        /// </summary>
        static Wallet MyWallet() { return PCH.readLocalUserWalletData(Host.Top)[0]; }

        /// <summary>The token ids of the my-foxes rows, in order.</summary>
        internal static string[] Tokens(DeviceSession device)
        {
            // A row reads "N代 #id" and the group keeps only the id, so "2代 #7" gives "7". Matches
            // come in screen order, so index i is row i of the list.
            return Regex.Matches(device.Screen(), "tv_item_fox_generation TextView \"\\d+代 #(\\d+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        static string[] Statuses(DeviceSession device)
        {
            // The empty group still matches a blank status, so indexes stay lined up with Tokens.
            return Regex.Matches(device.Screen(), "tv_item_fox_status TextView \"([^\"]*)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        /// <summary>The toasts shown after the first <paramref name="skip"/> ones.</summary>
        static string[] Toasts(DeviceSession device, int skip)
        {
            // Output keeps every toast of the session. Callers take the count first and later skip
            // that many to see only the toasts their own commands raised. ".*" stops at the line
            // end, so each match is one toast.
            return Regex.Matches(device.Output, "TOAST: (.*)").Cast<Match>().Select(m => m.Groups[1].Value).Skip(skip).ToArray();
        }

        internal static decimal Balance(Wallet wallet)
        {
            // Asks the server, not the screen; tests compare the result with ETH amounts such as
            // 5m, and the second out value is ignored.
            new UserCtrl().GetUserBalance(wallet.address, wallet, out var balance, out _);
            return balance;
        }

        /// <summary>Opens the trade tab of the fox in row N and fills the sell/siring dialog the button opens.</summary>
        static void Offer(DeviceSession device, string button, string top, string low, string hours, string gasLimit, string gas)
        {
            // The caller must already be on the trade tab. Tapping the button first opens the
            // dialog, so a test can call this several times in a row. The final wait lets either
            // an order number or a validation toast appear.
            device.Do("tap " + button, "type fdbh_top_price " + top, "type fdbh_low_price " + low, "type fdbh_time " + hours,
                "type fdbh_gas_limit " + gasLimit, "type fdbh_gas " + gas, "tap fanc_sale", "wait");
        }

        /// <summary>
        /// A limit of 60000 and gas of 5 fall inside the ranges the dialogs enforce (limit 50000 to
        /// 4700000, gas at least 5), so only the balance can still refuse the payment.
        /// </summary>
        internal static void PayGas(DeviceSession device) { device.Do("type fdvp_gas_limit 60000", "type fdvp_gas 5", "tap fdvp_pay", "wait"); }

        /// <summary>
        /// Closes the result dialog, leaves the fox's page and refreshes, so the statuses read next
        /// come from a new load and not the list shown before the action.
        /// </summary>
        static void BackToMyFoxes(DeviceSession device) { device.Do("tap dialog_cannel_btn", "back", "refresh swiperefreshlayout", "wait"); }

        [Fact]
        public void SellPutsTheFoxOnOfferAndCancelReturnsItToIdle()
        {
            var device = FamilyTests.Synced(out _);
            var token = Tokens(device)[0];
            device.Do("tap recyclerView 0", "wait", "page fpf_tablayout 3", "wait");
            Offer(device, "ffpdl_sell", "0.5", "0.1", "24", "60000", "5");
            Assert.Matches(OrderNumber, device.Screen());
            // Checks the server, not the screen. A sales query (stype 1) narrowed to this token id
            // must return exactly one listing.
            Assert.Single(new FoxCtrl().GetMarketList(1, true, 10, true, 1, true, -1, true, 0, true, 1, true, int.Parse(token), true, out _, out _, out _, out _));
            BackToMyFoxes(device);
            Assert.Equal("出售中", Statuses(device)[0]);

            device.Do("tap recyclerView 0", "wait");
            var offer = device.Screen();
            Assert.Contains("ACTIVITY: SylaDor.actJava.actFamily.FmlFoxOnOfferActivity", offer);
            Assert.Contains("cancel_on_offer TextView \"取消出售\"", offer);
            // Cancelling is a transaction too, so it goes through the gas dialog and must also
            // produce an order number.
            device.Do("tap cancel_on_offer");
            PayGas(device);
            Assert.Matches(OrderNumber, device.Screen());
            BackToMyFoxes(device);
            Assert.Equal("空闲", Statuses(device)[0]);
        }

        [Fact]
        public void SiringAuctionShowsTheFoxOnOfferWithCancelSiring()
        {
            var device = FamilyTests.Synced(out _);
            var token = Tokens(device)[0];
            device.Do("tap recyclerView 0", "wait", "page fpf_tablayout 3", "wait");
            // ffpdl_papa offers the fox for siring, so the market query below uses stype 2 and the
            // row status becomes "相亲中" instead of "出售中".
            Offer(device, "ffpdl_papa", "0.05", "0.01", "12", "60000", "5");
            Assert.Matches(OrderNumber, device.Screen());
            Assert.Single(new FoxCtrl().GetMarketList(2, true, 10, true, 1, true, -1, true, 0, true, 1, true, int.Parse(token), true, out _, out _, out _, out _));
            BackToMyFoxes(device);
            Assert.Equal("相亲中", Statuses(device)[0]);

            device.Do("tap recyclerView 0", "wait");
            Assert.Contains("cancel_on_offer TextView \"取消生育\"", device.Screen());
            device.Do("tap cancel_on_offer");
            PayGas(device);
            BackToMyFoxes(device);
            Assert.Equal("空闲", Statuses(device)[0]);
        }

        [Fact]
        public void SellDialogAndGasDialogRefuseBadInput()
        {
            var device = FamilyTests.Synced(out _);
            device.Do("tap recyclerView 0", "wait", "page fpf_tablayout 3", "wait");
            // Counts the earlier toasts so the assertion below sees only the ten raised by these
            // dialogs.
            var before = Toasts(device, 0).Length;
            // Each call breaks exactly one rule, and the toasts come in the same order: a
            // non-numeric top price, an empty low price, then 25, "x" and 0 hours, a low price
            // above the top, a gas limit of 6e4, gas "x", a gas limit of 4700001, and gas 4.
            Offer(device, "ffpdl_sell", "abc", "0.1", "24", "60000", "5");
            Offer(device, "ffpdl_sell", "0.5", "", "24", "60000", "5");
            Offer(device, "ffpdl_sell", "0.5", "0.1", "25", "60000", "5");
            Offer(device, "ffpdl_sell", "0.5", "0.1", "x", "60000", "5");
            Offer(device, "ffpdl_sell", "0.5", "0.1", "0", "60000", "5");
            Offer(device, "ffpdl_sell", "0.1", "0.5", "24", "60000", "5");
            Offer(device, "ffpdl_sell", "0.5", "0.1", "24", "6e4", "5");
            Offer(device, "ffpdl_sell", "0.5", "0.1", "24", "60000", "x");
            Offer(device, "ffpdl_sell", "0.5", "0.1", "24", "4700001", "5");
            Offer(device, "ffpdl_sell", "0.5", "0.1", "24", "60000", "4");
            Assert.Equal(new[] { "最高价: 请输入一个正确的数字", "最低价: 请输入一个正确的数字", "持续时间为1-24小时!", "持续时间为1-24小时!", "持续时间为1-24小时!", "最低价不得高于最高价!",
                "Gas Limit: 请输入一个正确的数字", "Gas: 请输入一个正确的数字", "Gas Limit为50000到4700000之间!", "Gas必须大等于5!" }, Toasts(device, before));
            // No refused form may send anything, so the wallet still holds its full 5 ETH.
            Assert.Equal(5m, Balance(MyWallet()));
        }

        [Fact]
        public void BreedPicksThePartnerAndMakesHerPregnant()
        {
            var device = FamilyTests.Synced(out _);
            var tokens = Tokens(device);
            device.Do("tap recyclerView 0", "wait", "page fpf_tablayout 3", "wait", "tap ffpdl_birth", "wait");
            var partners = device.Screen();
            Assert.Contains("ACTIVITY: SylaDor.actJava.mineAct.FoxUniteByMarriageInnerActivity", partners);
            // The fox being bred must not appear among its own candidate partners.
            Assert.DoesNotContain("\"阿狸\"", partners);
            // Picking generation entry 2 narrows the candidates, so "团子" stays listed while "小白"
            // drops out.
            device.Do("tap fox_market_top_gens_lay", "tap fox_maket_gens_lay_recy 2", "wait");
            var gen1 = device.Screen();
            Assert.Contains("iff_fox_name TextView \"团子\"", gen1);
            Assert.DoesNotContain("\"小白\"", gen1);

            device.Do("tap Recy 0", "wait");
            var dialog = device.Screen();
            Assert.Contains("fdvp_fox_name TextView \"阿狸\"", dialog);
            Assert.Contains("fdvp_fox_name_mother TextView \"团子\"", dialog);
            PayGas(device);
            Assert.Matches(OrderNumber, device.Screen());
            // The picked mother is row 2 of my foxes. The server must show her gestating, with the
            // sire set to row 0's token id.
            var mother = new FoxCtrl().ViewFox(int.Parse(tokens[2]), true, PCH.readLocalWalletData(Host.Top)[0]);
            Assert.True(mother._isgestating);
            Assert.Equal(tokens[0], mother._siringwithid.ToString());
        }

        [Fact]
        public void GiveBirthWhenReadyAddsANewFox()
        {
            var device = FamilyTests.Synced(out _);
            var tokens = Tokens(device);
            new UserCtrl().SetBreedTran(tokens[0], tokens[2], "0", "60000", "5", MyWallet());
            // One hour of server time ends the gestation that SetBreedTran started between rows 0
            // and 2, so after the refresh the mother in row 2 reads "可出生".
            TestServer.Instance.Advance(TimeSpan.FromHours(1));
            device.Do("refresh swiperefreshlayout", "wait");
            Assert.Equal("可出生", Statuses(device)[2]);

            device.Do("tap recyclerView 2", "wait", "page bnve 3", "wait");
            Assert.Contains("ffpb_father_text TextView \"阿狸\n#" + tokens[0] + "\"", device.Screen());
            device.Do("tap ffpb_birth_can");
            PayGas(device);
            Assert.Matches(OrderNumber, device.Screen());
            BackToMyFoxes(device);
            // The three foxes plus the newborn make four rows, and the newborn is listed as
            // generation 2.
            Assert.Equal(4, Tokens(device).Length);
            Assert.Contains("tv_item_fox_generation TextView \"2代 #", device.Screen());
        }

        [Fact]
        public void ReadyFoxGoesToTheMarriageMarket()
        {
            var device = FamilyTests.Synced(out _);
            device.Do("tap recyclerView 0", "wait", "page bnve 3", "wait", "tap ffpb_status");
            Assert.Contains("message TextView \"是否前往相亲？\"", device.Screen());
            // button1 is the dialog's positive button. Confirming lands on MainActivity with
            // ViewPager page 1 and the marriage tab selected.
            device.Do("tap button1", "wait");
            var main = device.Screen();
            Assert.Contains("ACTIVITY: SylaDor.MainActivity", main);
            Assert.Contains("vp ViewPager page=1", main);
            Assert.Contains("tabs=[集市 | 婚姻] selected=1", main);
        }

        [Fact]
        public void FeedChecksTheAmountThenLogsTheFeed()
        {
            var device = FamilyTests.Synced(out _);
            device.Do("tap recyclerView 1", "wait", "page bnve 1", "wait");
            var before = Toasts(device, 0).Length;
            // The expected toasts trace these three taps. The empty field gets the 0.001 to 0.05
            // ETH range message, "abc" gets the not-a-number message, and 0.5 gets the range
            // message again.
            device.Do("tap ffpf_feed_linear", "type ffpf_feed_price abc", "tap ffpf_feed_linear", "type ffpf_feed_price 0.5", "tap ffpf_feed_linear");
            Assert.Equal(new[] { "喂食必须在0.001ETH到0.05ETH之间", "请输入一个正确的数字", "喂食必须在0.001ETH到0.05ETH之间" }, Toasts(device, before));
            // A limit of 4700000 at gas 2000 costs 4700000 × 2000e-9 = 9.4 ETH, more than the 5
            // ETH balance, so payment is refused by toast.
            device.Do("type ffpf_feed_price 0.01", "tap ffpf_feed_linear", "wait", "type fdvp_gas_limit 4700000", "type fdvp_gas 2000", "tap fdvp_pay", "wait");
            Assert.Contains("TOAST: 余额不满足此次操作!", device.Output);        // gas beyond the balance: the node refuses
            Assert.DoesNotContain("insufficient funds", device.Screen());

            device.Do("type ffpf_feed_price 0.01", "tap ffpf_feed_linear", "wait");
            PayGas(device);
            var screen = device.Screen();
            Assert.Matches(OrderNumber, screen);
            Assert.Contains("fox_vagrancy_content TextView \"喂食了0.0100eth,魅力增加了\"", screen);
            // Only the gas actually used is charged: 35000 units at 5e-9 ETH is 0.000175 ETH. The
            // balance is therefore 5 − 0.01 − 0.000175 = 4.989825, not a charge for the 60000
            // limit.
            Assert.Equal(5m - 0.01m - 35000 * 5e-9m, Balance(MyWallet()));
        }

        [Fact]
        public void FeedWithAnEmptyWalletIsRefused()
        {
            var device = FamilyTests.Synced(out _);
            var tokens = Tokens(device);
            var all = Web3.Convert.ToWei(Balance(MyWallet()));
            // Sends everything except 35000 × 5000000000 wei, the gas this feed costs at gas 5.
            // Fee plus gas then leaves exactly 0 ETH.
            new UserCtrl().SetFeedTran(tokens[0], (all - 35000 * 5000000000L).ToString(), "35000", "5", MyWallet());
            Assert.Equal(0m, Balance(MyWallet()));
            device.Do("tap recyclerView 1", "wait", "page bnve 1", "wait", "type ffpf_feed_price 0.01", "tap ffpf_feed_linear", "wait");
            Assert.Contains("TOAST: 余额不足，当前余额为0.00000ETH!", device.Output);
        }

        [Fact]
        public void WanderPicksATierAndComesBackWithAGift()
        {
            var device = FamilyTests.Synced(out _);
            device.Do("tap recyclerView 1", "wait", "page bnve 2", "wait", "tap ffv_prepare_travelling_bag", "wait");
            Assert.Contains("ll_wallet_balance_tv TextView \"钱包余额 5eth\"", device.Screen());
            // Plank 2 is the tier whose price, 0.005 ETH, the pay dialog then shows in
            // fdvp_fox_name_mother.
            device.Do("tap fdvp_plank_2", "tap dialog_go_btn");
            Assert.Contains("fdvp_fox_name_mother TextView \"0.005ETH\"", device.Screen());
            PayGas(device);
            var screen = device.Screen();
            Assert.Matches(OrderNumber, screen);
            Assert.Contains("fox_vagrancy_content TextView \"交易打包中\"", screen);

            // A second trip on plank 1 while the first is still under way reaches the gas dialog
            // but is refused by toast.
            device.Do("tap dialog_cannel_btn", "tap ffv_prepare_travelling_bag", "wait", "tap fdvp_plank_1", "tap dialog_go_btn");
            PayGas(device);
            Assert.Contains("TOAST: 该狐狸正在流浪中!", device.Output);

            // Two hours of server time end the trip, so after the refresh the row shows the return
            // and a gem.
            TestServer.Instance.Advance(TimeSpan.FromHours(2));
            device.Do("refresh swipeRefreshLayout", "wait");
            screen = device.Screen();
            Assert.Contains("fox_vagrancy_content TextView \"流浪归来\"", screen);
            Assert.Contains("fox_vagrancy_gift TextView \"带回了宝石\"", screen);
            device.Do("tap recyclerView 0 fox_vagrancy_open", "wait");
            screen = device.Screen();
            Assert.Contains("ACTIVITY: SylaDor.actJava.mineAct.MyTreasureActivity", screen);
            Assert.Contains("fox_title TextView \"成长宝石X1\"", screen);
        }

        /// <summary>A paged list (rows marked rowId, the footer at row footer) through a load-more offline, one that works and one
        /// with the server down, then a refresh offline and one with the server down: the footer stays tappable, the retry adds the
        /// next page, the spinner stops and a failed refresh leaves only the empty header.</summary>
        static void FailedLoadsLeaveTheListUsable(DeviceSession device, string list, int footer, string refresh, string rowId)
        {
            device.Offline("tap " + list + " " + footer);
            Assert.Contains("footer_text_view TextView \"查看更多\"", device.Screen());
            device.Do("tap " + list + " " + footer, "wait");
            // With the data each caller seeds, the retry adds exactly one row: 10 rows become 11,
            // or 20 become 21 on the harvest list.
            Assert.Equal(footer + 1, Regex.Matches(device.Screen(), rowId).Count);
            // After the retry the footer sits one row lower, at footer + 1, and a failed request
            // there must also restore it.
            device.ServerDown("tap " + list + " " + (footer + 1), "wait");
            Assert.Contains("footer_text_view TextView \"查看更多\"", device.Screen());
            device.Offline("refresh " + refresh);
            Assert.DoesNotContain("refreshing", device.Screen());
            device.ServerDown("refresh " + refresh, "wait");
            var screen = device.Screen();
            Assert.DoesNotContain("refreshing", screen);
            Assert.DoesNotContain(rowId, screen);
            Assert.Contains("top_text TextView \"暂无数据\"", screen);
        }

        [Fact]
        public void WanderListKeepsOneOpenHandlerAndPagesOnAfterNoNetworkOrAFailedRequest()
        {
            var device = FamilyTests.Synced(out _);
            var token = Tokens(device)[1];
            // Each trip is ended by two hours of server time before the next, because a fox cannot
            // set out while it is still wandering. Eleven trips is one more than a page of ten.
            for (int i = 0; i < 11; i++)
            {
                new UserCtrl().SetTrvelTran(token, "1000000000000000", "60000", "5", MyWallet());
                TestServer.Instance.Advance(TimeSpan.FromHours(2));
            }
            device.Do("tap recyclerView 1", "wait", "page bnve 2", "wait", "refresh swipeRefreshLayout", "wait");
            // After one open and one back, the list must be showing again. A treasure screen still
            // present would mean a single tap opened it more than once.
            device.Do("tap recyclerView 0 fox_vagrancy_open", "wait", "back");
            var screen = device.Screen();
            Assert.DoesNotContain("MyTreasureActivity", screen);
            Assert.Equal(10, Regex.Matches(screen, "fox_vagrancy_content").Count);
            FailedLoadsLeaveTheListUsable(device, "recyclerView", 10, "swipeRefreshLayout", "fox_vagrancy_content");
            device.Do("start FmlFoxPropertyActivity", "wait", "page bnve 2", "wait");
            Assert.DoesNotContain("refreshing", device.Screen());
        }

        /// <summary>A synced fox with twenty feeds and a travel behind it; ends on its harvest page.</summary>
        static DeviceSession HarvestPage()
        {
            var device = FamilyTests.Synced(out _);
            var token = Tokens(device)[0];
            var user = new UserCtrl();
            // Twenty feeds and one trip, each 0.001 ETH, give 21 income rows, one more than the
            // harvest tab's first page of 20.
            for (int i = 0; i < 20; i++) user.SetFeedTran(token, "1000000000000000", "60000", "5", MyWallet());
            user.SetTrvelTran(token, "1000000000000000", "60000", "5", MyWallet());
            TestServer.Instance.Advance(TimeSpan.FromHours(2));

            device.Do("tap recyclerView 0", "wait", "page bnve 4", "wait");
            return device;
        }

        [Fact]
        public void HarvestListsTheIncomesPaged()
        {
            var device = HarvestPage();
            var screen = device.Screen();
            Assert.Equal(20, Regex.Matches(screen, "fox_harvest_leibie").Count);
            Assert.Matches("fox_harvest_leibie TextView \"流浪\"\\s+fox_harvest_weiyang TextView \"0.0010\"\\s+fox_harvest_shengyu TextView \"0.0000\"\\s+"
                + "fox_harvest_baoji TextView \"1.00\"\\s+fox_harvest_shouyi TextView \"0.0020\"", screen);
            Assert.Contains("footer_text_view TextView \"查看更多\"", screen);
            // The footer is row 20, right after the 20 loaded rows, and tapping it brings in the
            // 21st income.
            device.Do("tap foxlist_recyclerView 20", "wait");
            screen = device.Screen();
            Assert.Equal(21, Regex.Matches(screen, "fox_harvest_leibie").Count);
            Assert.Matches("fox_harvest_weiyang TextView \"0.0010\"\\s+fox_harvest_shengyu TextView \"0.0005\"\\s+fox_harvest_baoji TextView \"1.00\"", screen);
        }

        [Fact]
        public void HarvestPagesOnAfterNoNetworkOrAFailedRequest()
        {
            var device = HarvestPage();
            FailedLoadsLeaveTheListUsable(device, "foxlist_recyclerView", 20, "foxlist_swipeRefreshLayout", "fox_harvest_leibie");
            device.Do("start FmlFoxPropertyActivity", "wait", "page bnve 4", "wait");      // no fox: the page says so and stops its spinner
            Assert.DoesNotContain("refreshing", device.Screen());
        }

        [Fact]
        public void FeedListPagesOnAfterNoNetworkOrAFailedRequest()
        {
            var device = FamilyTests.Synced(out _);
            var token = Tokens(device)[0];
            var user = new UserCtrl();
            // Eleven feeds, one more than the feed list's page of ten, so the helper's load-more
            // has a row to add.
            for (int i = 0; i < 11; i++) user.SetFeedTran(token, "1000000000000000", "60000", "5", MyWallet());

            device.Do("tap recyclerView 0", "wait", "page bnve 1", "wait");
            FailedLoadsLeaveTheListUsable(device, "recyclerViewff", 10, "srl_view", "fox_vagrancy_content");
            device.Do("start FmlFoxPropertyActivity", "wait", "page bnve 1", "wait");
            Assert.DoesNotContain("refreshing", device.Screen());
        }

        [Fact]
        public void SellBeyondTheBalanceIsRefused()
        {
            var device = FamilyTests.Synced(out _);
            device.Do("tap recyclerView 0", "wait", "page fpf_tablayout 3", "wait");
            // A limit of 4700000 at gas 100000 costs 4700000 × 100000e-9 = 470 ETH, far beyond the
            // 5 ETH balance, so the sale is refused and nothing is spent.
            Offer(device, "ffpdl_sell", "0.5", "0.1", "24", "4700000", "100000");
            Assert.Contains("TOAST: 余额不满足此次操作!", device.Output);
            Assert.Equal(5m, Balance(MyWallet()));
        }
    }
}
