namespace Xamarin.UI.Base
{
	/// <summary>
	/// The interface to a screen
	/// </summary>
	public interface IScreen
	{
		/// <summary>
		/// Indicates if this view is a validation UI View or not
		/// </summary>
		/// <value><c>true</c> if this instance is valid user interface; otherwise, <c>false</c>.</value>
		bool IsValidUI { get;}

		/// <summary>
		/// Gets the shared control interface
		/// </summary>
		IControl GetSharedControlInterface (string key);

		/// <summary>
		/// Log specified message.
		/// </summary>
		/// <param name="message">Message.</param>
		void Log (string message);

	}
}
