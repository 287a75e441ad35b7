using Xunit;

namespace SylaDor.Tests
{
    public class FamilyTests
    {
        /// <summary>A new user with a wallet whose starter foxes are synced from the chain; ends on the my-foxes page.</summary>
        public static DeviceSession Synced(out string phone)
        {
            var device = WalletTests.WithWallet(out phone);
            device.Do("menu async", "wait", "tap fds_sync_status", "wait");
            return device;
        }

        [Fact]
        public void SyncFromTheChainListsTheStarterFoxes()
        {
            var device = WalletTests.WithWallet(out _);
            Assert.Contains("nff_no_fox", device.Screen());
            device.Do("menu async", "wait");
            Assert.Contains("fds_birth TextView \"3\"", device.Screen());
            device.Do("tap fds_sync_status", "wait");
            Assert.Contains("TOAST: 已同步完所有狐狸，正在刷新列表！", device.Output);
            var list = device.Screen();
            foreach (var name in new[] { "阿狸", "小白", "团子" }) Assert.Contains("tv_item_fox_name TextView \"" + name + "\"", list);
        }
    }
}
