/*
 * Checks the first-start guide, and that reaching its last page is remembered in the data
 * directory: a later session on the same DataDir opens the login screen directly, while skipping
 * from the first page shows the guide again.
 */
using Xunit;

namespace SylaDor.Tests
{
    public class AppStartTests
    {
        [Fact]
        public void FirstStartShowsTheGuideThenLoginAndLaterStartsGoStraightToLogin()
        {
            var device = new DeviceSession();
            var guide = device.Screen();
            Assert.Contains("ACTIVITY: SylaDor.actJava.mineAct.GuideActivity", guide);
            Assert.Contains("as_text TextView \"点击跳过\"", guide);

            // Page index 2 is the guide's last page, where the label of as_text changes.
            device.Run("page title_bar 2");
            Assert.Contains("as_text TextView \"开始体验\"", device.Screen());

            device.Run("tap as_text");
            var login = device.Screen();
            Assert.Contains("ACTIVITY: SylaDor.actJava.login.LgLoginActivity", login);
            Assert.Contains("MENU: regist", login);
            foreach (var id in new[] { "account_edit_ls", "pwd_edit_ls", "forget_pwd_ls", "submit_btn_ls" }) Assert.Contains(id, login);

            // A second session on the same DataDir acts as a restart of the app with its saved
            // data.
            var again = new DeviceSession(device.DataDir);
            Assert.Contains("ACTIVITY: SylaDor.actJava.login.LgLoginActivity", again.Screen());
        }

        [Fact]
        public void SkippingTheGuideBeforeItsLastPageShowsItAgainNextTime()
        {
            var device = new DeviceSession();
            device.Run("tap as_text");
            Assert.Contains("LgLoginActivity", device.Screen());
            // Skipping from the first page saved nothing, so the restart shows the guide again.
            Assert.Contains("GuideActivity", new DeviceSession(device.DataDir).Screen());
        }
    }
}
