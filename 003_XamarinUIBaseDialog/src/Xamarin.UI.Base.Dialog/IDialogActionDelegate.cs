namespace Xamarin.UI.Base.Dialog
{
	/// <summary>
	/// Delegates the click feedback to the user
	/// </summary>
	public interface IDialogActionDelegate
	{
		/// <summary>
		/// Notifies when one of the buttons in the dialog was tapped
		/// </summary>
		/// <param name="buttonTitle">The title of the button tapped</param>
		/// <param name="dialogProperty">The dialog's properties present on the view</param>
		void HandleDialogButtonClicked (string buttonTitle, IDialogProperty dialogProperty);
	}
}
