using System;

namespace Xamarin.UI.Base.RadioButton
{
	/// <summary>
	/// Radio button interface
	/// </summary>
	public interface IRadioButton: IControl
	{
		/// <summary>
		/// The text that is displayed next to the radio button
		/// </summary>
		string Text { get; set; }

		/// <summary>
		/// Whether the radio button is selected
		/// </summary>
		bool IsSelected { get; set; }

		/// <summary>
		/// When the radio button changes its state
		/// </summary>
		event EventHandler OnSelectChanged;
	}
}
