/*
 * Shows dialogs by picking a registered builder by key, asking it for a fragment and showing that
 * fragment through the fragment manager of XamarinDialogContext.CurrentContext. A builder is
 * registered under "DefaultBuilder" at construction, and any key not in the dictionary falls back
 * to it. Only the most recently built fragment is kept, and Dismiss acts on that one.
 */
using Android.Support.V4.App;
using System.Collections.Generic;
using Xamarin.UI.Droid.Dialog.Builder;
using Xamarin.UI.Base.Dialog;

namespace Xamarin.UI.Droid.Dialog
{
    public class XamarinDialogPresenter : IDialogPresenter
    {
        const string DefaultBuilder = "DefaultBuilder";

        Android.Support.V4.App.DialogFragment _dialogFragment;
        Dictionary<string, IDialogBuilder> _builders;

        public XamarinDialogPresenter():this(new SystemDialogBuilder())
        {
        }

        public XamarinDialogPresenter(IDialogBuilder defaultBuilder)
        {
            _builders = new Dictionary<string, IDialogBuilder>();
            _builders.Add(DefaultBuilder, defaultBuilder);
        }

        /// <summary>
        /// An existing key is removed first, so registering a key again replaces its builder
        /// instead of making Dictionary.Add throw. Passing "DefaultBuilder" as the key replaces the
        /// fallback builder.
        /// </summary>
        public void AddCustomBuilder(string key, IDialogBuilder builder)
        {
            if (_builders.ContainsKey(key))
            {
                _builders.Remove(key);
            }

            _builders.Add(key, builder);
        }

        public void Show(DialogType dialogType, IDialogProperty dialogProperty, IDialogActionDelegate actionDelegate)
        {
            Show(DefaultBuilder,dialogType,dialogProperty,actionDelegate);
        }

        public void Show(string builderKey, DialogType dialogType, IDialogProperty dialogProperty,IDialogActionDelegate actionDelegate)
        {
            // The context is checked before any builder runs, so no fragment is built when there
            // is no fragment manager to show it with.
            if (XamarinDialogContext.CurrentContext == null)
            {
                throw new System.Exception("Must call XamarinDialogContext.Initialize() before showing dialog.");
            }

            var builder = !_builders.ContainsKey(builderKey) ? _builders[DefaultBuilder] : _builders[builderKey];
            // _dialogFragment is overwritten on each call, so an earlier dialog can no longer be
            // dismissed through this presenter.
            _dialogFragment = builder.Build(dialogType, dialogProperty, actionDelegate);

            if (_dialogFragment != null)
            {
                // The fragment is shown with a null tag.
                _dialogFragment.Show(XamarinDialogContext.CurrentContext.SupportFragmentManager,null);
            }
        }

        /// <summary>
        /// Acts only on the fragment from the last Show and does nothing if no fragment has been
        /// built yet.
        /// </summary>
        public void Dismiss()
        {
            if (_dialogFragment != null)
            {
                _dialogFragment.Dismiss();
            }
        }


    }

}
