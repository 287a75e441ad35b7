using System.Collections.Generic;
using Xamarin.UI.Base.Dialog;
using Xunit;

namespace SylaDor.Tests
{
    public class DialogLibraryTests
    {
        [Fact]
        public void DefaultPropertiesGiveEachButtonItsType()
        {
            var alert = new DefaultAlertDialogProperty("t", "m", "OK");
            Assert.Equal(new List<DialogButtonType> { DialogButtonType.Positive }, alert.DialogButtons.ConvertAll(b => b.ButtonType));

            var confirm = new DefaultConfirmDialogProperty("t", "m", "Yes", "No", "Later");
            Assert.Equal(new List<DialogButtonType> { DialogButtonType.Positive, DialogButtonType.Negative, DialogButtonType.Neutral }, confirm.DialogButtons.ConvertAll(b => b.ButtonType));
            Assert.Equal(new[] { "Yes", "No", "Later" }, confirm.DialogButtons.ConvertAll(b => b.Title));
        }
    }
}
