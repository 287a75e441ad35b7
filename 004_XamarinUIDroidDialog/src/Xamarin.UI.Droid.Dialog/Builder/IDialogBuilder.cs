/*
 * Contract for building a dialog fragment from a dialog type, its properties and a click delegate.
 */
using Android.Support.V4.App;
using Xamarin.UI.Base.Dialog;

namespace Xamarin.UI.Droid.Dialog.Builder
{
    public interface IDialogBuilder
    {
        DialogFragment Build(DialogType dialogType, IDialogProperty dialogProperty, IDialogActionDelegate actionDelegate);
    }
}
