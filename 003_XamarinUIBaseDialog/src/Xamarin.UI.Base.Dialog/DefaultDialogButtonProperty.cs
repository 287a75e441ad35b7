namespace Xamarin.UI.Base.Dialog
{
	/// <summary>
	/// The default properties of a button of a dialog
	/// </summary>
	public class DefaultDialogButtonProperty : IDialogButtonProperty
	{
		private string title;
		/// <summary>
		/// The title of the button
		/// </summary>
		public string Title
		{
			get { return this.title; }

			private set { this.title = value; }
		}

		private DialogButtonType type;
		/// <summary>
		/// The type of the button
		/// </summary>
		public DialogButtonType ButtonType
		{
			get { return this.type; }

			private set { this.type = value; }
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="DefaultDialogButtonProperty"/> class.
		/// </summary>
		/// <param name="title">The title of the button</param>
		public DefaultDialogButtonProperty (string title): this (title, DialogButtonType.Positive)
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="DefaultDialogButtonProperty"/> class.
		/// </summary>
		/// <param name="title">The title of the button</param>
		/// <param name="buttonType">The type of the button</param>
		public DefaultDialogButtonProperty (string title, DialogButtonType buttonType)
		{
			this.Title = title;
			this.ButtonType = buttonType;
		}
	}
}
