namespace Xamarin.UI.Base
{
	/// <summary>
	/// Shared control interface for XAMARIN.UI
	/// </summary>
	public interface IControl
	{
		/// <summary>
		/// Define whether the control is enabled
		/// </summary>
		bool Enabled { get; set; }

		/// <summary>
		/// Define whether the control is visible
		/// </summary>
		bool IsVisible { get; set; }

		/// <summary>
		/// The control tag is used to identify the control
		/// </summary>
		/// <value>The control tag.</value>
		string ControlTag { get; set; }
	}
}
