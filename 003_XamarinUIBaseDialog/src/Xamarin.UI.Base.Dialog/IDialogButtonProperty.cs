namespace Xamarin.UI.Base.Dialog
{
	/// <summary>
	/// The interface for the dialog's button properties
	/// </summary>
	public interface IDialogButtonProperty
	{
		/// <summary>
		/// The title of the button
		/// The action specified will be identified by this title should the user tap on this specific button
		/// </summary>
		string Title { get; }
		/// <summary>
		/// The type of button that will be displayed
		/// </summary>
		DialogButtonType ButtonType { get; }
	}
}
