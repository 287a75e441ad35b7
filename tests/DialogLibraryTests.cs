/*
 * Exercises the dialog library through its example app, and directly through
 * XamarinDialogPresenter. StartExample loads the example assembly into Host with a fresh data
 * directory and prints into the given writer, so each test reads the shown dialogs from that
 * writer's text. The example shows an alert, then a three-button confirmation, and logs each
 * tapped title. Showing a dialog through the presenter needs the static XamarinDialogContext to
 * hold an activity, and the last test clears it by reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Runtime;
using Android.Support.V4.App;
using Xamarin.UI.Base.Dialog;
using Xamarin.UI.Droid.Dialog;
using Xunit;

namespace SylaDor.Tests
{
    public class DialogLibraryTests
    {
        /// <summary>Starts the example app on the device stand-in, printing to output.</summary>
        static Device.Screen StartExample(StringWriter output)
        {
            Host.Out = output;
            Host.Load(typeof(DialogExample.MainActivity).Assembly, Path.Combine(Path.GetTempPath(), "dialog-example-" + Guid.NewGuid().ToString("N")));
            var screen = new Device.Screen(output);
            screen.Start();
            return screen;
        }

        [Fact]
        public void ExampleShowsTheAlertThenTheConfirmationAndLogsEachTappedTitle()
        {
            var output = new StringWriter();
            var screen = StartExample(output);

            // The fragment added without a tag is found by a null tag, and its Dialog must be the
            // only dialog Host has open.
            var fragment = (DialogFragment)((FragmentActivity)Host.Top).SupportFragmentManager.FindFragmentByTag(null);
            Assert.Same(fragment.Dialog, Host.Dialogs.Single());
            screen.Print();
            Assert.Contains("DIALOG:\n    title TextView \"Welcome\"\n    message TextView \"The library's alert dialog.\"\n    button1 Button \"OK\"", output.ToString());

            Assert.True(screen.Run("tap button1"));
            Assert.Contains("LOG I/DialogExample: OK", output.ToString());
            // The length is recorded first so the checks below see only the newly printed
            // confirmation, not the earlier alert.
            var start = output.ToString().Length;
            screen.Print();
            Assert.Contains("title TextView \"Continue?\"", output.ToString().Substring(start));
            Assert.Contains("button1 Button \"Yes\"\n    button2 Button \"No\"\n    button3 Button \"Later\"", output.ToString().Substring(start));

            Assert.True(screen.Run("tap button2"));
            // EndsWith proves the No log is the last thing printed, and tapping No leaves no
            // dialog open.
            Assert.EndsWith("LOG I/DialogExample: No\n", output.ToString());
            Assert.Empty(Host.Dialogs);
        }

        /// <summary>
        /// Keeps the last title the presenter reports, so the test can check which button title
        /// comes back.
        /// </summary>
        class Taps : IDialogActionDelegate
        {
            public string Title;
            public void HandleDialogButtonClicked(string buttonTitle, IDialogProperty dialogProperty) { Title = buttonTitle; }
        }

        [Fact]
        public void AnAlertReportsItsOneButtonWhateverItsType()
        {
            var output = new StringWriter();
            var screen = StartExample(output);
            // Both example dialogs are closed first, so the presenter's alert is the only dialog
            // and button1 refers to its button.
            Assert.True(screen.Run("tap button1"));
            Assert.True(screen.Run("tap button2"));

            var taps = new Taps();
            // The one button has the Negative type, yet it is shown as button1 and its title is
            // reported.
            new XamarinDialogPresenter().Show(DialogType.AlertDialog, new DefaultAlertDialogProperty("t", "m", new DefaultDialogButtonProperty("Close", DialogButtonType.Negative)), taps);
            Assert.True(screen.Run("tap button1"));
            Assert.Equal("Close", taps.Title);
        }

        [Fact]
        public void PresenterRefusesToShowBeforeInitializeAndInitializeRefusesNoActivity()
        {
            // The context is static: clear what an earlier test's Initialize left, as a fresh process has it.
            typeof(XamarinDialogContext).GetProperty("CurrentContext", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // With the context cleared, Show throws an Exception whose message names
            // XamarinDialogContext.
            var e = Assert.Throws<Exception>(() => new XamarinDialogPresenter().Show(DialogType.AlertDialog, new DefaultAlertDialogProperty("t", "m", "OK"), null));
            Assert.Contains("XamarinDialogContext", e.Message);
            // Initialize with no activity throws as well.
            Assert.Throws<Exception>(() => XamarinDialogContext.Initialize(null));
        }
    }
}
