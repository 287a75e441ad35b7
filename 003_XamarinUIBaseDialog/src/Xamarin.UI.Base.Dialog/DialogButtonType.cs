namespace Xamarin.UI.Base.Dialog
{
	/// <summary>
	/// Describe the different types of a button
	/// </summary>
	public enum DialogButtonType
	{
		/// <summary>
		/// Tapping on this button will dismiss the dialog
		/// This button represents a positive feedback
		/// </summary>
		Positive,
		/// <summary>
		/// Tapping on this button will dismiss the dialog
		/// This button represents a negative feedback
		/// </summary>
		Negative,
		/// <summary>
		/// Tapping on this button will dismiss the dialog
		/// This button represents a neutral action
		/// </summary>
		Neutral
	}
}
