/*
 * Market tests first seed the test server with new wallets and offer their starter foxes. They
 * then drive a device through the sales and marriage lists and a fox's detail pages. Filters,
 * sorting and paging are checked two ways: through the GetMarketList requests captured from the
 * server log while commands run, and through the ids, prices and texts parsed from the screen.
 * Buying and siring pay through the gas dialog and compare the owner's server balance before and
 * after, using the order-number, balance and gas helpers of FoxActionTests.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Runtime;
using SylaDor.actJava.utils;
using SylaDor.WCF.Fox;
using SylaDor.WCF.User;
using Xunit;

namespace SylaDor.Tests
{
    public class MarketTests
    {
        /// <summary>A new user with a wallet on the market page's sales tab.</summary>
        static DeviceSession Market()
        {
            // page bnve 1 is the market tab, which shows the sales list first. Do returns the
            // session, so callers can chain more commands.
            return WalletTests.WithWallet(out _).Do("page bnve 1");
        }

        /// <summary>Offers the fox of row N of my foxes through its trade tab ("ffpdl_sell" sale, "ffpdl_papa" siring); back on my foxes; returns its token id.</summary>
        static string Offer(DeviceSession device, int row, string button, string top, string low, string hours)
        {
            // The id is read before any tap changes the screen; indexing by row throws if the list
            // has fewer rows.
            var id = Regex.Matches(device.Screen(), "tv_item_fox_generation TextView \"\\d+代 #(\\d+)\"")[row].Groups[1].Value;
            // Ends by closing the result dialog and going back, so the next call starts from my
            // foxes again.
            device.Do("tap recyclerView " + row, "wait", "page fpf_tablayout 3", "tap " + button, "type fdbh_top_price " + top, "type fdbh_low_price " + low,
                "type fdbh_time " + hours, "type fdbh_gas_limit 60000", "type fdbh_gas 5", "tap fanc_sale", "wait", "tap dialog_cannel_btn", "back");
            return id;
        }

        /// <summary>The GetMarketList requests the server receives while the commands run.</summary>
        static string Requests(DeviceSession device, params string[] commands)
        {
            var log = new StringWriter();
            // The server writes requests to Log while it is set, so a new writer captures only
            // these commands.
            TestServer.Instance.Log = log;
            // The finally clears the log even when a command throws, so later commands stop
            // writing into this writer.
            try { device.Do(commands); } finally { TestServer.Instance.Log = null; }
            // Keeps only lines naming GetMarketList, such as "GetMarketList(stype=1, pageSize=10,
            // ...)", so tests can check the sent parameters with Contains.
            return string.Join("\n", log.ToString().Split('\n').Where(l => l.Contains("GetMarketList")));
        }

        static string[] Shown(string screen, string id, string pattern = "([^\"]*)")
        {
            // Returns group 1 of the pattern from every TextView with this id, in screen order.
            // The id and pattern go into the regex exactly as given.
            return Regex.Matches(screen, id + " TextView \"" + pattern + "\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        static string[] Ids(string screen) { return Shown(screen, "market_left_id", "#(\\d+)"); }

        /// <summary>
        /// Accepts digits and dots with an optional ETH suffix, so "0.30ETH" gives 0.30.
        /// </summary>
        static decimal[] Numbers(string screen, string id) { return Shown(screen, id, "([\\d.]+)(?:ETH)?").Select(decimal.Parse).ToArray(); }

        /// <summary>A new wallet with its starter foxes synced, through the server's own operations.</summary>
        static SylaDor.WCF.User.AccountModel NewWallet(out tFoxBase[] foxes)
        {
            Assert.NotNull(TestServer.Instance);
            var users = new UserCtrl();
            // A freshly generated key gives each call a distinct owner address.
            var key = Nethereum.Signer.EthECKey.GenerateKey();
            var wallet = new SylaDor.WCF.User.AccountModel { address = key.GetPublicAddress(), privateKey = key.GetPrivateKey() };
            // GetFoxCount returns the count as a string. Each index is synced with ReRreashFox
            // before the list is read.
            var count = int.Parse(users.GetFoxCount(wallet));
            for (var i = 0; i < count; i++) users.ReRreashFox(wallet, i, true, out _, out _);
            foxes = new FoxCtrl().GetMyFox(10, true, 1, true, wallet.address, 0, true, wallet.privateKey, -1, true, -1, true, "", "-1");
            return wallet;
        }

        /// <summary>Puts the three starter foxes of each of some new wallets on offer (1 sale, 2 siring).</summary>
        static void StartersOnSale(int wallets, int stype = 1)
        {
            for (var n = 0; n < wallets; n++)
            {
                var wallet = NewWallet(out var foxes);
                foreach (var fox in foxes)
                    new UserCtrl().setSaleTran(stype, true, fox._tokenid, "300000000000000000", "100000000000000000", "36000", "60000", "5", wallet);
            }
        }

        /// <summary>A new wallet whose first starter fox is on offer (1 sale from 0.3 ETH, 2 siring from 0.05 ETH); returns that fox's token id.</summary>
        static string OfferedBy(int stype, out SylaDor.WCF.User.AccountModel owner)
        {
            owner = NewWallet(out var foxes);
            // The top price depends on the kind of offer: 0.3 ETH for a sale, 0.05 ETH for siring.
            // The floor is 0.01 ETH either way.
            new UserCtrl().setSaleTran(stype, true, foxes[0]._tokenid, stype == 1 ? "300000000000000000" : "50000000000000000", "10000000000000000", "36000", "60000", "5", owner);
            return foxes[0]._tokenid;
        }

        [Fact]
        public void SalesListShowsTheSeedListingsAndAFoxTheUserPutsOnSale()
        {
            var device = FamilyTests.Synced(out _);
            // A one-hour sale from 0.3 to 0.1 ETH; after the refresh it leads the list, ahead of
            // the seed listings.
            var id = Offer(device, 0, "ffpdl_sell", "0.3", "0.1", "1");
            device.Do("page bnve 1", "refresh marcket_swipe_refresh_layout", "wait");
            var list = device.Screen();
            Assert.Equal(id, Ids(list)[0]);
            Assert.Equal(0.30m, Numbers(list, "market_left_price")[0]);
            device.Do("tap fox_mar_vp1_recyclerview 0", "wait");
            var price = decimal.Parse(Shown(device.Screen(), "fox_top_cprice", "([\\d.]+) ETH")[0]);
            // The detail price is already a little under the 0.3 top but not below 0.29.
            Assert.InRange(price, 0.29m, 0.2999999m);

            device.Do("back", "tap fox_market_top_sort_lay", "tap fox_prosult_recyclerview 0", "wait");
            // Sort entry 0 puts the seed listings 4, 1 and 2 first.
            Assert.Equal(new[] { "4", "1", "2" }, Ids(device.Screen()).Take(3));
        }

        [Fact]
        public void MarriageListShowsSiringOffersAndOpensAfterABirthsGoToMatch()
        {
            var device = FamilyTests.Synced(out _);
            var id = Offer(device, 0, "ffpdl_papa", "0.05", "0.01", "6");
            // Confirming the status button of row 1's fox opens the marriage tab of the main page,
            // which is then refreshed.
            device.Do("tap recyclerView 1", "wait", "page bnve 3", "tap ffpb_status", "tap button1", "wait", "refresh fragment_main_refreshlayout", "wait");
            var market = device.Screen();
            Assert.Contains("tabs TabLayout tabs=[集市 | 婚姻] selected=1", market);
            var ids = Ids(market);
            Assert.Equal(id, ids[0]);
            // Seed listings 1, 2 and 4 are on sale and must not show in the marriage list.
            Assert.Empty(ids.Intersect(new[] { "1", "2", "4" }));

            device.Do("tap fragment_main_recyclerview 0", "wait");
            Assert.Contains("fox_top_to_low_price TextView \"最高0.05eth~最低0.01eth\"", device.Screen());
        }

        [Fact]
        public void GenerationFilterAndTokenSearchNarrowTheRequestAndTheList()
        {
            var device = Market();
            // A generation entry sends daishu one less than its index. Entry 4 sends daishu=3,
            // entry 11 sends daishu=10, and entry 0 sends daishu=-1, which lifts the filter.
            var sent = Requests(device, "tap fox_market_top_gens_lay", "tap fox_mar_gens_recyclerview 4", "wait");
            Assert.Contains("GetMarketList(stype=1, pageSize=10, pageIndex=1, daishu=3, property=0, paixu=1, tokenid=0)", sent);
            var list = device.Screen();
            Assert.Contains("fox_market_screen_one_text TextView \"3代\"", list);
            Assert.Contains("4", Ids(list));
            Assert.All(Shown(list, "market_left_gens"), g => Assert.Equal("3代", g));
            // A short filtered list keeps the footer container but shows no footer text.
            Assert.Contains("foot_container", list);
            Assert.DoesNotContain("footer_text_view", list);

            Assert.Contains("daishu=10,", Requests(device, "tap fox_market_top_gens_lay", "tap fox_mar_gens_recyclerview 11", "wait"));
            Assert.Contains("nff_no_data_tv TextView \"暂无狐狸\"", device.Screen());

            sent = Requests(device, "tap fox_market_top_gens_lay", "tap fox_mar_gens_recyclerview 0", "wait",
                "tap fox_market_top_search_lay", "type fox_tokenid_edit 4", "tap fox_tokenid_search", "wait");
            Assert.Contains("daishu=-1, property=0, paixu=1, tokenid=4)", sent);
            Assert.Equal(new[] { "4" }, Ids(device.Screen()));

            // Token 3 is not on offer, so searching for it shows the empty message.
            device.Do("tap fox_market_top_search_lay", "type fox_tokenid_edit 3", "tap fox_tokenid_search", "wait");
            Assert.Contains("nff_no_data_tv TextView \"暂无狐狸\"", device.Screen());
            sent = Requests(device, "tap fox_market_top_search_lay", "type fox_tokenid_edit 99999999999", "tap fox_tokenid_search", "wait");
            Assert.Contains("tokenid=0)", sent);          // longer than any id: searched as an empty box
        }

        [Fact]
        public void PriceAndPropertyPanelsSortTheListBothWays()
        {
            var device = Market();
            // Property entry 1 sends property=1 with paixu=1, and the prices come back highest
            // first.
            Assert.Contains("property=1, paixu=1,", Requests(device, "tap fox_market_top_property_lay", "tap fox_mar_pro_recyclerview 1", "wait"));
            var list = device.Screen();
            Assert.Contains("fox_market_screen_two_text TextView \"价格\"", list);
            var prices = Numbers(list, "market_left_price");
            Assert.Equal(prices.OrderByDescending(p => p), prices);

            // Sort entry 0 switches to paixu=0 and the label reads "排序(正)". Prices then come
            // lowest first, and at least three are required so the order check has something to
            // compare.
            Assert.Contains("property=1, paixu=0,", Requests(device, "tap fox_market_top_sort_lay", "tap fox_prosult_recyclerview 0", "wait"));
            list = device.Screen();
            Assert.Contains("fox_market_screen_sort_text TextView \"排序(正)\"", list);
            prices = Numbers(list, "market_left_price");
            Assert.True(prices.Length >= 3);
            Assert.Equal(prices.OrderBy(p => p), prices);

            Assert.Contains("property=4, paixu=0,", Requests(device, "tap fox_market_top_property_lay", "tap fox_mar_pro_recyclerview 4", "wait"));
            var fight = Numbers(device.Screen(), "market_left_birth_text");
            Assert.Equal(fight.OrderBy(p => p), fight);
        }

        [Fact]
        public void LoadMoreAddsPagesUntilNoMoreDataAndRefreshStartsOver()
        {
            // The new wallets' foxes, added on top of the seed listings, give the list more than
            // one page of ten.
            StartersOnSale(3);
            var device = Market();
            var list = device.Screen();
            Assert.Equal(10, Ids(list).Length);
            Assert.Contains("footer_text_view TextView \"查看更多\"", list);

            var ids = Ids(list).ToList();
            // Keeps loading until the footer reads "没有更多数据". The footer is the row right after the
            // last id, at index ids.Count.
            for (var page = 2; !list.Contains("没有更多数据"); page++)
            {
                // Each load must ask for the next pageIndex: 2, then 3, and so on.
                Assert.Contains("pageIndex=" + page + ",", Requests(device, "tap fox_mar_vp1_recyclerview " + ids.Count + " foot_container", "wait"));
                list = device.Screen();
                var now = Ids(list);
                // Rows already shown must keep their places, with new rows only appended.
                Assert.Equal(ids, now.Take(ids.Count));
                ids = now.ToList();
            }
            Assert.True(ids.Count > 10);
            Assert.Equal(ids.Count, ids.Distinct().Count());

            device.Do("refresh marcket_swipe_refresh_layout", "wait");
            list = device.Screen();
            // A refresh drops the extra pages and shows the same first ten ids again.
            Assert.Equal(ids.Take(10), Ids(list));
            Assert.Contains("footer_text_view TextView \"查看更多\"", list);
        }

        /// <summary>A load-more with the device offline puts the footer back to "查看更多" and the next load asks for the next page;
        /// with the server down a load-more does the same and a refresh shows the error row; offline a refresh stops its spinner.</summary>
        static void FailedLoadsLeaveTheListUsable(DeviceSession device, string list, string refresh)
        {
            var ids = Ids(device.Screen());
            device.Offline("tap " + list + " " + ids.Length + " foot_container");
            Assert.Contains("footer_text_view TextView \"查看更多\"", device.Screen());
            // Seeing pageIndex=2 after the offline try shows that a failed load does not move the
            // page counter on.
            Assert.Contains("pageIndex=2,", Requests(device, "tap " + list + " " + ids.Length + " foot_container", "wait"));
            var more = Ids(device.Screen());
            Assert.Equal(ids, more.Take(ids.Length));

            device.ServerDown("tap " + list + " " + more.Length + " foot_container", "wait");
            Assert.Contains("footer_text_view TextView \"查看更多\"", device.Screen());
            // Unlike the FoxActionTests helper, a refresh that the server fails here shows the
            // nff_no_data_tv row with no listings.
            device.ServerDown("refresh " + refresh, "wait");
            var failed = device.Screen();
            Assert.DoesNotContain(" refreshing", failed);
            Assert.Contains("nff_no_data_tv", failed);
            Assert.Empty(Ids(failed));

            // The offline refresh runs last, on the emptied list, and must still stop the spinner.
            device.Offline("refresh " + refresh);
            Assert.DoesNotContain(" refreshing", device.Screen());
        }

        [Fact]
        public void SalesListStaysUsableWhenOfflineOrTheServerFails()
        {
            StartersOnSale(3);
            FailedLoadsLeaveTheListUsable(Market(), "fox_mar_vp1_recyclerview", "marcket_swipe_refresh_layout");
        }

        [Fact]
        public void MarriageListStaysUsableWhenOfflineOrTheServerFails()
        {
            // Siring offers (stype 2) from four wallets fill the marriage list past one page; page
            // tabs 1 switches to that list before the refresh.
            StartersOnSale(4, 2);
            FailedLoadsLeaveTheListUsable(Market().Do("page tabs 1", "refresh fragment_main_refreshlayout", "wait"), "fragment_main_recyclerview", "fragment_main_refreshlayout");
        }

        [Fact]
        public void MarketFoxDetailsShowItsPriceAttributesAndData()
        {
            var device = Market();
            // Searching token 4 leaves it as the only row, so row 0 opens its details.
            device.Do("tap fox_market_top_search_lay", "type fox_tokenid_edit 4", "tap fox_tokenid_search", "wait", "tap fox_mar_vp1_recyclerview 0", "wait");
            var looks = device.Screen();
            Assert.Contains("FoxPropertyActivity", looks);
            Assert.Contains("tfrd_charm_num TextView \"60\"", looks);
            Assert.Contains("tfrd_birth_num TextView \"4次\"", looks);
            // The current price starts with 0.8, the listed floor. The range text and the chart
            // both show the 1.2 top and the 0.8 floor.
            Assert.Matches("fox_top_cprice TextView \"0\\.8\\d* ETH\"", looks);
            Assert.Contains("fox_top_to_low_price TextView \"最高1.2eth~最低0.8eth\"", looks);
            Assert.Contains("chart_view ChartView chart=[:1.2, :0.8]", looks);

            device.Do("page tabLayout 1", "wait");
            var attrs = device.Screen();
            Assert.Equal(new[] { "成长", "运气", "战斗", "智力", "力量", "敏捷" }, Shown(attrs, "fox_property_name"));
            Assert.Equal(new[] { "60", "35", "55", "20", "10", "5" }, Shown(attrs, "fox_property_num"));

            // The first four right-hand values on the data tab repeat the id, generation, charm
            // and birth count shown on the first tab.
            device.Do("page tabLayout 2", "wait");
            var data = device.Screen();
            Assert.Contains("TITLE: 狐狸属性-资料", data);
            Assert.Equal(new[] { "#4", "3代", "60", "4次" }, Shown(data, "fox_data_right").Take(4));
            Assert.Contains("fox_data_left TextView \"毛色\"", data);
        }

        [Fact]
        public void BuyingAFoxOnSalePaysTheSellerAndListsItAmongMyFoxes()
        {
            var id = OfferedBy(1, out var seller);
            var before = FoxActionTests.Balance(seller);
            var device = FamilyTests.Synced(out _).Do("page bnve 1", "refresh marcket_swipe_refresh_layout", "wait", "tap fox_mar_vp1_recyclerview 0", "wait");
            var details = device.Screen();
            Assert.Contains("fox_buy Button \"购买\"", details);
            // A sale shows only the buy button. The trailing space keeps fox_deal_price from
            // matching.
            Assert.DoesNotContain("fox_deal ", details);
            var price = decimal.Parse(Shown(details, "fox_deal_price", "([\\d.]+) ETH")[0]);

            // A gas limit of 100 is under the 50000 floor, so a toast refuses it before any
            // payment.
            device.Do("tap fox_buy", "type fdvp_gas_limit 100", "type fdvp_gas 5", "tap fdvp_pay");
            Assert.Contains("TOAST: Gas Limit为50000到4700000之间!", device.Output);
            device.Do("type fdvp_gas_limit 60000", "tap fdvp_pay", "wait");
            Assert.Matches(FoxActionTests.OrderNumber, device.Screen());
            // The seller gains exactly the price shown on the details page, with no gas taken from
            // that balance.
            Assert.Equal(before + price, FoxActionTests.Balance(seller));

            device.Do("tap dialog_cannel_btn", "back", "page bnve 0", "refresh swiperefreshlayout", "wait");
            Assert.Contains("代 #" + id + "\"", device.Screen());
            // Opening row 2 of fm_recyclerView on bnve page 3 must show the purchase status
            // "[购买]".
            device.Do("page bnve 3", "tap fm_recyclerView 2", "wait");
            Assert.Contains("fox_top_status TextView \"[购买]\"", device.Screen());
        }

        [Fact]
        public void ASiringOfferPairsThePickedFoxAndPaysItsOwner()
        {
            var sire = OfferedBy(2, out var owner);
            var before = FoxActionTests.Balance(owner);
            var device = FamilyTests.Synced(out _);
            // Row 2 of my foxes is meant to be the mother, and picking Recy 2 below chooses her.
            var matron = FoxActionTests.Tokens(device)[2];
            device.Do("page bnve 1", "page tabs 1", "refresh fragment_main_refreshlayout", "wait", "tap fragment_main_recyclerview 0", "wait");
            var details = device.Screen();
            Assert.Contains("fox_deal Button \"相亲\"", details);
            Assert.DoesNotContain("fox_buy ", details);
            var price = decimal.Parse(Shown(details, "fox_deal_price", "([\\d.]+) ETH")[0]);

            device.Do("tap fox_deal", "wait");
            Assert.Contains("TITLE: 选择狐狸", device.Screen());
            device.Do("tap Recy 2", "wait");
            var dialog = device.Screen();
            Assert.Contains("ACTIVITY: SylaDor.actJava.foxThreeDimensional.FoxPropertyActivity", dialog);
            Assert.Contains("fdvp_birth_handwork_status TextView \"" + sire + "\"", dialog);
            Assert.Contains("fdvp_fox_name_mother TextView \"团子\"", dialog);
            FoxActionTests.PayGas(device);
            Assert.Matches(FoxActionTests.OrderNumber, device.Screen());
            // The sire's owner gains the siring price, and the mother gestates with the offered
            // fox as sire.
            Assert.Equal(before + price, FoxActionTests.Balance(owner));
            var mother = new FoxCtrl().ViewFox(int.Parse(matron), true, PCH.readLocalWalletData(Host.Top)[0]);
            Assert.True(mother._isgestating);
            Assert.Equal(sire, mother._siringwithid.ToString());

            // The same record row now marks the deal as "[购买生育]".
            device.Do("tap dialog_cannel_btn", "back", "page bnve 3", "tap fm_recyclerView 2", "wait");
            Assert.Contains("fox_top_status TextView \"[购买生育]\"", device.Screen());
        }
    }
}
