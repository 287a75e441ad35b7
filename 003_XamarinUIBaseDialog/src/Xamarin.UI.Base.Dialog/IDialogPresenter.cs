namespace Xamarin.UI.Base.Dialog
{
	/// <summary>
	/// Dialog presenter interface.
	/// </summary>
	public interface IDialogPresenter
	{
		/// <summary>
		/// Shows a simple dialog from the default builder
		/// </summary>
		/// <param name="dialogType">Dialog type.</param>
		/// <param name="dialogProperty">Dialog property.</param>
		/// <param name="actionDelegate">Action delegate.</param>
		void Show (DialogType dialogType, IDialogProperty dialogProperty, IDialogActionDelegate actionDelegate);
		/// <summary>
		/// Shows a simple dialog from the builder identified by key
		/// </summary>
		/// <param name="builderKey">Builder key.</param>
		/// <param name="dialogType">Dialog type.</param>
		/// <param name="dialogProperty">Dialog property.</param>
		/// <param name="actionDelegate">Action delegate.</param>
		void Show (string builderKey, DialogType dialogType, IDialogProperty dialogProperty, IDialogActionDelegate actionDelegate);
		/// <summary>
		/// Dismiss the current dialog being shown
		/// </summary>
		void Dismiss ();
	}
}
