using System;
using System.Collections.Generic;

namespace Xamarin.UI.Base.Dialog
{
	/// <summary>
	/// A simple dialog with some customized text for an alert notification
	/// </summary>
	public class DefaultAlertDialogProperty : IDialogProperty
	{
		private List<IDialogButtonProperty> dialogButtons;
		/// <summary>
		/// The list of buttons for the dialog
		/// </summary>
		public List<IDialogButtonProperty> DialogButtons
		{
			get { return this.dialogButtons; }

			private set { this.dialogButtons = value; }
		}
		private String title;
		/// <summary>
		/// The title that represents this dialog
		/// </summary>
		public string Title
		{
			get { return this.title; }

			private set { this.title = value; }
		}

		private String message;
		/// <summary>
		/// The content message for the dialog
		/// </summary>
		public String Message
		{
			get { return this.message; }

			private set { this.message = value; }
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="DefaultAlertDialogProperty"/> class.
		/// </summary>
		/// <param name="title">The dialog's title</param>
		/// <param name="message">The dialog's message</param>
		/// <param name="buttonTitle">The title of the button</param>
		public DefaultAlertDialogProperty (string title, string message, string buttonTitle) :
			this (title, message, new DefaultDialogButtonProperty (buttonTitle))
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="DefaultAlertDialogProperty"/> class.
		/// </summary>
		/// <param name="title">The dialog's title</param>
		/// <param name="message">The dialog's message</param>
		/// <param name="buttonProperty">The button's properties for the dialog</param>
		public DefaultAlertDialogProperty (string title, string message, IDialogButtonProperty buttonProperty)
		{
			this.Title = title;
			this.Message = message;
			this.DialogButtons = new List<IDialogButtonProperty> ();
			this.DialogButtons.Add (buttonProperty);
		}
	}
}
