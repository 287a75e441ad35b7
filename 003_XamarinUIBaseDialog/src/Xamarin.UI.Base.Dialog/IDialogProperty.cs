using System;
using System.Collections.Generic;

namespace Xamarin.UI.Base.Dialog
{
	/// <summary>
	/// The dialog's properties
	/// </summary>
	public interface IDialogProperty
	{
		/// <summary>
		/// The list of buttons for the dialog
		/// </summary>
		List<IDialogButtonProperty> DialogButtons { get; }
		/// <summary>
		/// The title that represents this dialog
		/// </summary>
		string Title { get; }
		/// <summary>
		/// The content message for the dialog
		/// </summary>
		String Message { get; }
	}
}
