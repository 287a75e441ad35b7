/*
 * Drives account flows through the app on a DeviceSession: registration, login with a wrong and
 * then the right password, the password reset, and the input checks on the login and register
 * screens. Register and GuideDone are the shared helpers. Each test starts a fresh session with
 * its own data directory, and TestServer.NewPhone gives each registration an unused number so
 * tests do not share accounts on the one server. Assertions on Output see every toast printed so
 * far in the session, while Screen returns only what is shown now.
 */
using Xunit;

namespace SylaDor.Tests
{
    public class AccountTests
    {
        /// <summary>Registers a phone through the register screen, from the login screen's menu; ends on the login screen.</summary>
        public static DeviceSession Register(string phone, string password, string invite = "")
        {
            // A session without a data directory starts with empty app data, so the guide appears
            // first and must be finished before the login screen's menu can be reached.
            var device = new DeviceSession();
            GuideDone(device);
            // The wait after identify_code lets the server issue the code that TypeCode then reads
            // back through TestServer.Instance.LastCode for the same phone.
            device.Do("menu regist", "type login_account " + phone, "tap identify_code", "wait");
            device.TypeCode(phone, "login_verf");
            // With the default empty invite, the invite field is typed blank.
            device.Do("type login_pass " + password, "type login_pass_again " + password, "type login_invite " + invite, "tap login_submit", "wait");
            return device;
        }

        /// <summary>Reads the guide to its last page and starts, as a new user does.</summary>
        public static void GuideDone(DeviceSession device) { device.Do("page title_bar 2", "tap as_text"); }

        [Fact]
        public void RegisterThenLogInOpensWalletCreation()
        {
            var phone = TestServer.NewPhone();
            var device = Register(phone, "abc123");
            Assert.Contains("TOAST: 注册成功!", device.Output);
            Assert.Contains("LgLoginActivity", device.Screen());

            // The wrong password is tried first, so the error toast must appear before the right
            // password is accepted.
            device.Do("type account_edit_ls " + phone, "type pwd_edit_ls wrong", "tap submit_btn_ls", "wait");
            Assert.Contains("TOAST: 手机或密码错误!", device.Output);
            // One millisecond is taken off because the stored login time keeps only milliseconds;
            // a login in the same millisecond as this moment, truncated, could otherwise read
            // earlier than before.
            var before = System.DateTime.Now.AddMilliseconds(-1);
            device.Do("type pwd_edit_ls abc123", "tap submit_btn_ls", "wait");
            Assert.Contains("ACTIVITY: SylaDor.actJava.wallet.WalletCreateActivity", device.Screen());
            // The app saves _lastlogtime as text in the form yyyy-MM-dd HH:mm:ss fff, read here
            // from the topmost activity through PCH.getXmlStr.
            var loggedIn = System.DateTime.ParseExact(SylaDor.actJava.utils.PCH.getXmlStr(Android.Runtime.Host.Top, "_lastlogtime"), "yyyy-MM-dd HH:mm:ss fff", null);
            Assert.InRange(loggedIn, before, System.DateTime.Now);

            // A new session on the same DataDir reopens the app with its saved data: the phone
            // must be prefilled, and the password must not be shown.
            var next = new DeviceSession(device.DataDir);
            var login = next.Screen();
            Assert.Contains("LgLoginActivity", login);
            Assert.Contains("account_edit_ls EditText \"" + phone + "\"", login);
            Assert.DoesNotContain("abc123", login);
            // Each shared_prefs file is searched for the password as an element value, so a saved
            // password anywhere fails the test.
            foreach (var prefs in System.IO.Directory.GetFiles(System.IO.Path.Combine(device.DataDir, "shared_prefs")))
                Assert.DoesNotContain(">abc123<", System.IO.File.ReadAllText(prefs));
        }

        [Fact]
        public void ForgotPasswordSetsTheNewOneAndClearsTheSavedLogin()
        {
            var phone = TestServer.NewPhone();
            var device = Register(phone, "abc123");
            // A code of 0, typed before any code was requested, must be rejected.
            device.Do("tap forget_pwd_ls", "type mobil_edit_een " + phone, "type code_edit_een 0", "tap submit_btn_een");
            Assert.Contains("TOAST: 验证码不正确!", device.Output);
            // After the code is requested, the phone field is changed to another number, so the
            // code no longer matches the field and submitting stays on LgForgetPassActivity.
            device.Do("tap get_code_een", "wait", "type mobil_edit_een 13800000009");
            device.TypeCode(phone, "code_edit_een").Do("tap submit_btn_een");
            Assert.Contains("LgForgetPassActivity", device.Screen());
            // With the registered phone typed back, phone and code agree and the next step opens.
            device.Do("type mobil_edit_een " + phone, "tap submit_btn_een");
            Assert.Contains("LgForgetPassNextActivity", device.Screen());
            device.Do("type pwd_een xyz789", "type repwd_een xyz789", "tap submit_btn_een", "wait");
            Assert.Contains("TOAST: 修改密码成功!", device.Output);
            Assert.Contains("LgLoginActivity", device.Screen());

            // After the reset, the old password must fail and the new one must open wallet
            // creation.
            device.Do("type account_edit_ls " + phone, "type pwd_edit_ls abc123", "tap submit_btn_ls", "wait");
            Assert.Contains("TOAST: 手机或密码错误!", device.Output);
            device.Do("type pwd_edit_ls xyz789", "tap submit_btn_ls", "wait");
            Assert.Contains("WalletCreateActivity", device.Screen());
        }

        [Fact]
        public void InputChecksStopBeforeTheServer()
        {
            // The phone 13800000009 is never registered; each toast below comes from a check on
            // the entered values.
            var device = new DeviceSession();
            GuideDone(device);
            device.Do("tap submit_btn_ls");
            Assert.Contains("TOAST: 手机号不得为空!", device.Output);
            device.Do("type account_edit_ls 13800000009", "tap submit_btn_ls");
            Assert.Contains("TOAST: 密码不得为空!", device.Output);

            // On the register screen, asking for a code with no phone gives the empty-phone toast
            // again.
            device.Do("menu regist", "tap identify_code");
            Assert.Contains("TOAST: 手机号不得为空!", device.Output);
            device.Do("type login_account 13800000009", "type login_verf 0", "type login_pass a1", "type login_pass_again a1", "tap login_submit");
            Assert.Contains("TOAST: 验证码不正确!", device.Output);
            device.Do("tap identify_code", "wait", "type login_verf 1", "tap login_submit");
            // Output keeps earlier toasts, so counting matches is the only way to see a second
            // code toast; after the wrong code 1 the count is 2.
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(device.Output, "TOAST: 验证码不正确!").Count);
            // The right code for 13800000009 is typed, but the phone is then changed to
            // 13800000008, so the code fails again and the count reaches 3.
            device.TypeCode("13800000009", "login_verf").Do("type login_account 13800000008", "tap login_submit");
            Assert.Equal(3, System.Text.RegularExpressions.Regex.Matches(device.Output, "TOAST: 验证码不正确!").Count);
            // With the phone restored the code is accepted, and the next check reached is the
            // mismatch between a1 and a2.
            device.Do("type login_account 13800000009", "type login_pass_again a2", "tap login_submit");
            Assert.Contains("TOAST: 两次密码不一致!", device.Output);
        }
    }
}
