namespace Xamarin.UI.Base.Dialog
{
	/// <summary>
	/// Specify what type of dialog to be displayed
	/// </summary>
	public enum DialogType
	{
		/// <summary>
		/// A simple alert dialog. 
		/// </summary>
		AlertDialog,

		/// <summary>
		/// A simple confirmation dialog. 
		/// </summary>
		ConfirmationDialog,

		/// <summary>
		/// Customized dialog, where you may specify your own content view
		/// </summary>
		CustomizedDialog
	}
}
