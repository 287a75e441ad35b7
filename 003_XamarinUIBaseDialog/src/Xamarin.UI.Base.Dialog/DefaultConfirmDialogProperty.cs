using System;
using System.Collections.Generic;

namespace Xamarin.UI.Base.Dialog
{
	/// <summary>
	/// A simple dialog with some customized text for a confirmation to proceed
	/// </summary>
	public class DefaultConfirmDialogProperty : IDialogProperty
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
		/// Initializes a new instance of the <see cref="DefaultConfirmDialogProperty"/> class.
		/// </summary>
		/// <param name="title">The dialog's title</param>
		/// <param name="message">The dialog's message</param>
		/// <param name="positiveButtonTitle">The title for the positive button</param>
		/// <param name="negativeButtonTitle">The title for the negative button</param>
		/// <param name="neutralButtonTitle">The title for the neutral button</param>
		public DefaultConfirmDialogProperty (string title, string message, string positiveButtonTitle, string negativeButtonTitle, string neutralButtonTitle) : 
			this (title, message, new DefaultDialogButtonProperty (positiveButtonTitle, DialogButtonType.Positive), new DefaultDialogButtonProperty (negativeButtonTitle, DialogButtonType.Negative), new DefaultDialogButtonProperty (neutralButtonTitle, DialogButtonType.Neutral))
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="DefaultConfirmDialogProperty"/> class.
		/// </summary>
		/// <param name="title">The dialog's title</param>
		/// <param name="message">The dialog's message</param>
		/// <param name="positiveButtonProperty">The properties of the positive button for the dialog</param>
		/// <param name="negativeButtonProperty">The properties of the negative button for the dialog</param>
		/// <param name="neutralButtonProperty">The properties of the neutral button for the dialog</param>
		public DefaultConfirmDialogProperty (string title, string message, IDialogButtonProperty positiveButtonProperty, IDialogButtonProperty negativeButtonProperty, IDialogButtonProperty neutralButtonProperty)
		{
			this.Title = title;
			this.Message = message;
			this.DialogButtons = new List<IDialogButtonProperty> ();
			this.DialogButtons.Add (positiveButtonProperty);
			this.DialogButtons.Add (negativeButtonProperty);
			this.DialogButtons.Add (neutralButtonProperty);
		}
	}
}
