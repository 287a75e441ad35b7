/*
 * Demo activity that, once its layout is set, initializes the dialog library's context with itself
 * and shows an alert through a presenter, passing itself as the button delegate. Every tapped
 * button comes back to HandleDialogButtonClicked, which logs its title.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Util;
using Xamarin.UI.Base.Dialog;
using Xamarin.UI.Droid.Dialog;

namespace DialogExample
{
	/// <summary>
	/// Shows an alert, then a confirmation, through the library's presenter, and logs the title of each tapped button.
	/// </summary>
	[Activity (Label = "DialogExample", MainLauncher = true)]
	public class MainActivity : AppCompatActivity, IDialogActionDelegate
	{
		readonly XamarinDialogPresenter presenter = new XamarinDialogPresenter ();

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			SetContentView (Resource.Layout.dialog_example);
			XamarinDialogContext.Initialize (this);
			presenter.Show (DialogType.AlertDialog, new DefaultAlertDialogProperty ("Welcome", "The library's alert dialog.", "OK"), this);
		}

		public void HandleDialogButtonClicked (string buttonTitle, IDialogProperty dialogProperty)
		{
			Log.Info ("DialogExample", buttonTitle);
			// Only a DefaultAlertDialogProperty, or a type derived from it, leads on to the
			// three-button confirmation dialog.
			if (dialogProperty is DefaultAlertDialogProperty)
				presenter.Show (DialogType.ConfirmationDialog, new DefaultConfirmDialogProperty ("Continue?", "The library's confirmation dialog.", "Yes", "No", "Later"), this);
		}
	}
}
