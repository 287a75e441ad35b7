using System;

namespace Xamarin.UI.Base.RadioButton
{
	/// <summary>
	/// Radio button group.
	/// </summary>
	public interface IRadioButtonGroup: IControl
	{
		/// <summary>
		/// Whether to allow de-select option when user tap on an already selected radio button.
		/// </summary>
		bool DeselectEnabled { set; }

		/// <summary>
		/// Get the selected radio button.
		/// </summary>
		IRadioButton SelectedButton { get; }

		/// <summary>
		/// Callback when user taps on the radio button and change the selected button.
		/// </summary>
		event EventHandler OnSelectChanged;
	}
}
