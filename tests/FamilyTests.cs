/*
 * Tests the my-foxes pages: syncing starter foxes from the chain, paging through the list footer,
 * failures while offline or with the server down, the filters, and a fox's property pages. Synced
 * and the WalletTests helpers build a logged-in user; importing ManyFoxesKey gives a wallet whose
 * eleven foxes are more than the first page of ten holds. MyFoxRequests attaches a StringWriter to
 * the server log only while its commands run and returns the GetMyFox lines, so a test can assert
 * exactly which page and filter values the app asked for. Rows counts fox name views on one
 * printed screen.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using SylaDor.WCF.Fox;
using Xunit;

namespace SylaDor.Tests
{
    public class FamilyTests
    {
        /// <summary>A new user with a wallet whose starter foxes are synced from the chain; ends on the my-foxes page.</summary>
        public static DeviceSession Synced(out string phone)
        {
            var device = WalletTests.WithWallet(out phone);
            // menu async opens the sync view and tapping fds_sync_status runs the sync; each is
            // followed by a wait so its requests finish.
            device.Do("menu async", "wait", "tap fds_sync_status", "wait");
            return device;
        }

        /// <summary>The seed's wallet with eleven foxes (stubs/Server/seed.json).</summary>
        internal const string ManyFoxesKey = "0xcd62f368615b63f2f5e6b7cbdd67716a5601efc636240584437ac2d0f1822293";

        /// <summary>
        /// The trailing space matches the view id followed by its type, so only views named exactly
        /// tv_item_fox_name are counted, one per row.
        /// </summary>
        static int Rows(string screen) { return Regex.Matches(screen, "tv_item_fox_name ").Count; }

        /// <summary>Runs the commands with the server's log captured; returns the GetMyFox requests they made.</summary>
        internal static string[] MyFoxRequests(DeviceSession device, params string[] commands)
        {
            var log = new StringWriter();
            TestServer.Instance.Log = log;
            try { device.Do(commands); }
            finally { TestServer.Instance.Log = null; }
            // Only lines naming FoxCtrl.GetMyFox( are kept; the tests then read the pageIndex and
            // filter values from them.
            return log.ToString().Split('\n').Where(l => l.Contains("FoxCtrl.GetMyFox(")).ToArray();
        }

        [Fact]
        public void SyncFromTheChainListsTheStarterFoxes()
        {
            var device = WalletTests.WithWallet(out _);
            // Before any sync the list shows the no-fox header.
            Assert.Contains("nff_no_fox", device.Screen());
            device.Do("menu async", "wait");
            // The sync view reports 3, the same count as the three starter foxes listed after the
            // sync.
            Assert.Contains("fds_birth TextView \"3\"", device.Screen());
            device.Do("tap fds_sync_status", "wait");
            Assert.Contains("TOAST: 已同步完所有狐狸，正在刷新列表！", device.Output);
            var list = device.Screen();
            foreach (var name in new[] { "阿狸", "小白", "团子" }) Assert.Contains("tv_item_fox_name TextView \"" + name + "\"", list);
        }

        [Fact]
        public void MyFoxesPageThroughTheFooterUntilNoMoreDataAndRefreshStartsOver()
        {
            var device = WalletTests.LoggedIn(out _);
            device.Do("tap btn_leadin_wallet", "type wallet_secret_leadin_edittext " + ManyFoxesKey, "tap btn_secret_leadin", "wait");
            var first = device.Screen();
            // The first page holds ten rows, and the footer follows as row 10 still offering more.
            Assert.Equal(10, Rows(first));
            Assert.Contains("[row 10]\n                foot_container LinearLayout\n                  footer_text_view TextView \"查看更多\"", first);

            // Tapping row 10, the footer, must send exactly one request, for page 2.
            var requests = MyFoxRequests(device, "tap recyclerView 10", "wait");
            Assert.Contains("pageIndex=2,", Assert.Single(requests));
            var second = device.Screen();
            // Page 2 adds the eleventh fox, and the footer still offers more, so the next tap asks
            // for page 3.
            Assert.Equal(11, Rows(second));
            Assert.Contains("footer_text_view TextView \"查看更多\"", second);

            requests = MyFoxRequests(device, "tap recyclerView 11", "wait");
            Assert.Contains("pageIndex=3,", Assert.Single(requests));
            var last = device.Screen();
            // Page 3 adds nothing: the count stays 11 and the footer turns disabled with its
            // no-more-data text.
            Assert.Equal(11, Rows(last));
            Assert.Contains("foot_container LinearLayout disabled\n                  footer_text_view TextView \"没有更多数据\"", last);

            // Pull-to-refresh starts over at page 1 and drops back to ten rows.
            requests = MyFoxRequests(device, "refresh swiperefreshlayout", "wait");
            Assert.Contains("pageIndex=1,", Assert.Single(requests));
            Assert.Equal(10, Rows(device.Screen()));
        }

        [Fact]
        public void ASyncThatFailsClosesItsLoadingStopsAndCanBeStartedAgain()
        {
            var device = WalletTests.WithWallet(out _);
            // The sync view's first request fails; its loading image must not stay on screen.
            device.ServerDown("menu async", "wait");
            Assert.DoesNotContain("iv_loading_img", device.Screen());

            System.Threading.Thread.Sleep(550);   // the app's double-tap guard
            device.Do("menu async", "wait");
            Assert.Contains("fds_birth TextView \"3\"", device.Screen());
            // Toasts are counted before the failing tap, so this failure must add exactly one
            // error toast.
            int before = Regex.Matches(device.Output, "TOAST: 请求数据异常！").Count;
            device.ServerDown("tap fds_sync_status", "wait");
            Assert.Equal(before + 1, Regex.Matches(device.Output, "TOAST: 请求数据异常！").Count);
            // The sync button is back to its first label, so it can be tapped again, and the retry
            // lists the three foxes.
            Assert.Contains("fds_sync_status TextView \"点击同步\"", device.Screen());

            device.Do("tap fds_sync_status", "wait");
            Assert.Contains("TOAST: 已同步完所有狐狸，正在刷新列表！", device.Output);
            Assert.Equal(3, Rows(device.Screen()));
        }

        /// <summary>The seed's eleven foxes with a load-more that <paramref name="fail"/> makes fail: the footer can be tapped
        /// again and the retry asks for page 2; ends with all eleven listed.</summary>
        static DeviceSession AfterAFailedLoadMore(System.Func<DeviceSession, string[], DeviceSession> fail)
        {
            var device = WalletTests.LoggedIn(out _);
            device.Do("tap btn_leadin_wallet", "type wallet_secret_leadin_edittext " + ManyFoxesKey, "tap btn_secret_leadin", "wait");
            // fail runs the load-more tap under Offline or ServerDown, the two ways these tests
            // make it fail.
            fail(device, new[] { "tap recyclerView 10", "wait" });
            Assert.Contains("footer_text_view TextView \"查看更多\"", device.Screen());

            // The retry asks for page 2 again, not page 3, so the failed load did not advance the
            // page.
            var requests = MyFoxRequests(device, "tap recyclerView 10", "wait");
            Assert.Contains("pageIndex=2,", Assert.Single(requests));
            Assert.Equal(11, Rows(device.Screen()));
            return device;
        }

        [Fact]
        public void OfflineTheMyFoxesPageStopsItsSpinnerAndLoadsMoreFromTheSamePage()
        {
            // After an offline refresh the spinner must stop, and the eleven rows already loaded
            // stay listed.
            var device = AfterAFailedLoadMore((d, commands) => d.Offline(commands));
            device.Offline("refresh swiperefreshlayout", "wait");
            var screen = device.Screen();
            Assert.DoesNotContain("refreshing", screen);
            Assert.Equal(11, Rows(screen));
        }

        [Fact]
        public void WhenTheServerFailsTheMyFoxesPageShowsItAndLoadMoreCanBeRetried()
        {
            var device = AfterAFailedLoadMore((d, commands) => d.ServerDown(commands));
            device.ServerDown("refresh swiperefreshlayout", "wait");
            var screen = device.Screen();
            // With the server down the refresh clears the list and shows the fox_no_default view
            // instead, unlike the offline case.
            Assert.Equal(0, Rows(screen));
            Assert.Contains("fox_no_default LinearLayout", screen);
        }

        [Fact]
        public void WithoutFoxesTheHeaderLinksTheIntroductionThenTheInvitation()
        {
            var device = WalletTests.WithWallet(out _);
            // Taps the nff_no_fox view inside row 0, the list header, which opens WebActivity.
            device.Do("tap recyclerView 0 nff_no_fox", "wait");
            var web = device.Screen();
            Assert.Contains("ACTIVITY: SylaDor.actJava.webview.WebActivity", web);
            Assert.Contains("TITLE: 小怪狐介绍", web);
            // After going back and refreshing, the header no longer shows nff_no_fox, and its
            // fox_go_invite view opens the invitation screen.
            device.Do("back", "refresh swiperefreshlayout", "wait");
            Assert.DoesNotContain("nff_no_fox", device.Screen());
            device.Do("tap recyclerView 0 fox_go_invite", "wait");
            Assert.Contains("ACTIVITY: SylaDor.actJava.mineAct.MyInviteScreeenActivity", device.Screen());
        }

        [Fact]
        public void EachFilterSendsItsKeyAndNarrowsTheList()
        {
            var device = Synced(out _);
            // Generation filter item 2 sends genes=1 and leaves one fox.
            var sent = MyFoxRequests(device, "tap fox_market_top_gens_lay", "tap fox_maket_gens_recyclerView 2", "wait");
            Assert.Contains("genes=1)", Assert.Single(sent));
            var screen = device.Screen();
            Assert.Contains("fox_market_screen_one_text TextView \"1代\"", screen);
            Assert.Equal(1, Rows(screen));
            Assert.Contains("tv_item_fox_name TextView \"团子\"", screen);
            Assert.DoesNotContain("footer_text_view", screen);   // fewer than a page: the footer hides its text

            // Resetting the generation to item 0 sends genes=-1; sent.Last() is checked because
            // these commands make more than one request.
            sent = MyFoxRequests(device, "tap fox_market_top_gens_lay", "tap fox_maket_gens_recyclerView 0", "wait",
                "tap fox_market_top_property_lay", "tap fox_maket_property_recyclerView 1", "wait");
            // Each request carries every filter chosen so far, so the values build up from one
            // step to the next.
            Assert.Contains("isGestating=1, isready=-1, sta=, genes=-1)", sent.Last());
            screen = device.Screen();
            // No starter fox matches isGestating=1, so the list is empty and fox_no_default shows.
            Assert.Equal(0, Rows(screen));
            Assert.Contains("fox_no_default LinearLayout", screen);

            sent = MyFoxRequests(device, "tap fox_market_top_property_lay", "tap fox_maket_property_recyclerView 2", "wait");
            // Property item 2 sends isGestating=0, and all three foxes are listed.
            Assert.Contains("isGestating=0, isready=-1, sta=, genes=-1)", sent.Last());
            Assert.Equal(3, Rows(device.Screen()));

            // Sort item 2 sends isready=0, which lists none of them.
            sent = MyFoxRequests(device, "tap fox_market_top_sort_lay", "tap fox_maket_sort_recyclerView 2", "wait");
            Assert.Contains("isGestating=0, isready=0, sta=, genes=-1)", sent.Last());
            Assert.Equal(0, Rows(device.Screen()));

            // Sort item 1 sends isready=1 and search item 2 sends sta=-1; together they list
            // nothing, until search item 1 sends sta=0 and all three return.
            sent = MyFoxRequests(device, "tap fox_market_top_sort_lay", "tap fox_maket_sort_recyclerView 1", "wait",
                "tap fox_market_top_search_lay", "tap fox_maket_search_recyclerView 2", "wait");
            Assert.Contains("isGestating=0, isready=1, sta=-1, genes=-1)", sent.Last());
            Assert.Equal(0, Rows(device.Screen()));

            sent = MyFoxRequests(device, "tap fox_market_top_search_lay", "tap fox_maket_search_recyclerView 1", "wait");
            Assert.Contains("isGestating=0, isready=1, sta=0, genes=-1)", sent.Last());
            Assert.Equal(3, Rows(device.Screen()));
        }

        [Fact]
        public void AnIdleFoxShowsItsPropertyPagesAsTheServerHoldsThem()
        {
            var device = Synced(out _);
            // Filtering to generation 1 makes row 0 the single first-generation fox, which is then
            // opened.
            device.Do("tap fox_market_top_gens_lay", "tap fox_maket_gens_recyclerView 2", "wait", "tap recyclerView 0", "wait");
            var looks = device.Screen();
            Assert.Contains("ACTIVITY: SylaDor.actJava.actFamily.FmlFoxPropertyActivity", looks);
            Assert.Contains("tabs=[外观 | 属性 | 资料 | 交易/婚恋] selected=0", looks);
            // The fox id is read from the fox_gens text after the "#".
            int id = int.Parse(Regex.Match(looks, "fox_gens TextView \"1代 #(\\d+)\"").Groups[1].Value);
            // A FoxCtrl queried directly for the same id gives the expected values, so the screen
            // is compared with them rather than with fixed numbers.
            var ctrl = new FoxCtrl();
            var fox = ctrl.ViewFox(id, true, new AccountModel());
            Assert.Contains("fox_name TextView \"" + ctrl.GetCalls(id.ToString())[0] + "\"", looks);
            // Charm is formatted with "0", rounded to a whole number, and the cooldown index is
            // shown with its suffix.
            Assert.Contains("fox_charm_num TextView \"" + fox._charm.ToString("0") + "\"", looks);
            Assert.Contains("tfrd_birth_num TextView \"" + fox._cooldownindex + "次\"", looks);

            device.Do("page fpf_tablayout 1", "wait");
            var attrs = device.Screen();
            // Each pair is a name and a value; the bar shows the value out of 100, and a value of
            // "0" shows that fixed text in place of the number.
            foreach (var a in ctrl.GetAttrList(fox._genes, id, true))
                Assert.Contains("fox_property_name TextView \"" + a[0] + "\"\n                  fox_property_progress ProgressBar progress=" + a[1] + "/100\n"
                    + "                  fox_property_num TextView \"" + (a[1] == "0" ? "未开放" : a[1]) + "\"", attrs);

            device.Do("page fpf_tablayout 2", "wait");
            var data = device.Screen();
            // GetInfo and GetInfo2 together give every name and value row of the data page.
            foreach (var a in ctrl.GetInfo(fox._genes, id, true).Concat(ctrl.GetInfo2(fox._genes, id, true)))
                Assert.Contains("fox_data_left TextView \"" + a.Attrname + "\"\n                    fox_data_right TextView \"" + a.Attrvalue + "\"", data);
            Assert.Contains("fox_data_right TextView \"1代\"", data);

            device.Do("page fpf_tablayout 3", "wait");
            // The last tab offers the sell button for this idle fox.
            Assert.Contains("ffpdl_sell Button \"出售\"", device.Screen());

            var titles = new[] { "喂养", "流浪", "生育", "收获" };
            // Pages 1 to 4 of bnve are visited in order, each checked against its own title.
            for (int i = 0; i < titles.Length; i++)
            {
                device.Do("page bnve " + (i + 1), "wait");
                Assert.Contains("TITLE: " + titles[i], device.Screen());
            }
            // Back on page 0, the settings menu item opens the invitation screen.
            device.Do("page bnve 0", "menu menu_settings", "wait");
            Assert.Contains("ACTIVITY: SylaDor.actJava.mineAct.MyInviteScreeenActivity", device.Screen());
        }
    }
}
