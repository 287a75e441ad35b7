/*
 * Builds Android support-library dialog fragments that show an alert or a confirmation dialog and
 * pass button clicks back to an action delegate. Build only stores the type, property and delegate
 * on a new private fragment. The AlertDialog itself is made later, when Android calls
 * OnCreateDialog on that fragment. A confirmation dialog takes at most one button of each kind
 * (positive, negative, neutral), while an alert dialog uses only the first listed button, as its
 * positive button. All buttons share one click handler, which maps Android's button identifier
 * back to a title from the property's button list and hands it to the delegate.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.App;
using Xamarin.UI.Base.Dialog;
using Android.OS;
using DialogButtonType = Xamarin.UI.Base.Dialog.DialogButtonType;

namespace Xamarin.UI.Droid.Dialog.Builder
{
    public class SystemDialogBuilder : IDialogBuilder
    {
        public SystemDialogBuilder()
        {
        }

        /// <summary>
        /// The fragment is returned unshown; OnCreateDialog runs only after the caller shows it.
        /// </summary>
        public Android.Support.V4.App.DialogFragment Build(DialogType dialogType, IDialogProperty dialogProperty, IDialogActionDelegate actionDelegate)
        {
            var customDialogFragment = new SystemDialogFragment();
            customDialogFragment.DialogProperty = dialogProperty;
            customDialogFragment.DialogType = dialogType;
            customDialogFragment.DialogDelegate = actionDelegate;

            return customDialogFragment;
        }

        /// <summary>
        /// The setters are internal and the getters private, so Build supplies the values and only
        /// this fragment reads them.
        /// </summary>
        private class SystemDialogFragment : Android.Support.V4.App.DialogFragment
        {
            protected internal DialogType DialogType { private get; set; }

            protected internal IDialogProperty DialogProperty { private get; set; }

            protected internal IDialogActionDelegate DialogDelegate { private get; set; }

            public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
            {
                // With no property, or with a DialogType other than the two handled below, the
                // base DialogFragment's default dialog is returned.
                if (DialogProperty != null)
                {
                    switch (DialogType)
                    {
                        case DialogType.AlertDialog:
                            var builder = new AlertDialog.Builder(Context);
                            builder.SetTitle(DialogProperty.Title);
                            builder.SetMessage(DialogProperty.Message);

                            // Only the first entry's title is used, whatever its ButtonType, so
                            // [Negative "No", Positive "Yes"] gives one positive button titled
                            // "No".
                            if (DialogProperty.DialogButtons != null && DialogProperty.DialogButtons.Count > 0 )
                            {
                                builder.SetPositiveButton(DialogProperty.DialogButtons[0].Title, DialogButtonClicked);
                            }
                            else
                            {
                                // With no buttons in the property, a single "OK" button is shown,
                                // and its click is not forwarded because DialogButtonClicked needs
                                // a non-empty button list.
                                builder.SetPositiveButton("OK", DialogButtonClicked);
                            }

                            return builder.Create();
                        case DialogType.ConfirmationDialog:
                            var builderConfirm = new AlertDialog.Builder(Context);
                            builderConfirm.SetTitle(DialogProperty.Title);
                            builderConfirm.SetMessage(DialogProperty.Message);
                          
                            if (DialogProperty.DialogButtons != null && DialogProperty.DialogButtons.Count > 0)
                            {
                                   // Kinds missing from the list get no button, so a list with
                                   // only a Negative entry shows just that one button.
                                   BuildDialogButtons(builderConfirm, DialogProperty.DialogButtons);
                            }
                            else
                            {
                                //default build
                                builderConfirm.SetPositiveButton("OK", DialogButtonClicked);
                                builderConfirm.SetNegativeButton("CANCEL", DialogButtonClicked);
                            }


                            return builderConfirm.Create();
                    }
                }

                return base.OnCreateDialog(savedInstanceState);
            }


            /// <summary>
            /// Walks the list in order and keeps the first entry of each ButtonType, skipping later
            /// duplicates, so [Positive "A", Positive "B"] yields one positive button titled "A".
            /// Entries with any other ButtonType value are ignored.
            /// </summary>
            protected void BuildDialogButtons(AlertDialog.Builder builder, List<IDialogButtonProperty> buttonProperties)
            {
                bool positiveAdded = false;
                bool negativeAdded = false;
                bool neutralAdded = false;

                foreach (var item in buttonProperties)
                {
                    switch (item.ButtonType)
                    {
                        case DialogButtonType.Positive:
                            {
                                if (!positiveAdded)
                                {
                                    builder.SetPositiveButton(item.Title, DialogButtonClicked);
                                    positiveAdded = true;
                                }

                                break;
                            }
                        case DialogButtonType.Negative:
                            {
                                if (!negativeAdded)
                                {
                                    builder.SetNegativeButton(item.Title, DialogButtonClicked);
                                    negativeAdded = true;
                                }
                   
                                break;
                            }
                        case DialogButtonType.Neutral:
                            {
                                if (!neutralAdded)
                                {
                                    builder.SetNeutralButton(item.Title, DialogButtonClicked);
                                    neutralAdded = true;
                                }
                    
                                break;
                            }
                    }
                }
            }


            /// <summary>
            /// e.Which holds Android's button identifier, so it is compared against
            /// Android.Content.DialogButtonType and not against the Xamarin.UI.Base enum aliased at
            /// the top of the file.
            /// </summary>
            private void DialogButtonClicked(object sender, DialogClickEventArgs e)
            {
                if (DialogProperty != null && DialogProperty.DialogButtons != null && DialogProperty.DialogButtons.Count > 0)
                {
                    string buttonTitle = string.Empty;
                    if (e.Which == (int)Android.Content.DialogButtonType.Positive)
                    {
                        // An alert dialog built its positive button from the first list entry, so
                        // index 0 is read here to match. A confirmation dialog looks up the first
                        // Positive entry, and Find returns the first match, the same entry
                        // BuildDialogButtons kept.
                        buttonTitle = (DialogType == DialogType.AlertDialog ? DialogProperty.DialogButtons[0] : DialogProperty.DialogButtons.Find(obj => obj.ButtonType == DialogButtonType.Positive)).Title;
                    }
                    else if (e.Which == (int)Android.Content.DialogButtonType.Negative)
                    {
                        buttonTitle = DialogProperty.DialogButtons.Find(obj => obj.ButtonType == DialogButtonType.Negative).Title;
                    }
                    else if (e.Which == (int)Android.Content.DialogButtonType.Neutral)
                    {  
                        buttonTitle = DialogProperty.DialogButtons.Find(obj => obj.ButtonType == DialogButtonType.Neutral).Title;
                    }

                    // The delegate receives the title rather than an index, so callers tell
                    // buttons apart by title. If no delegate was set, the click goes nowhere.
                    DialogDelegate?.HandleDialogButtonClicked(buttonTitle, DialogProperty);
                }
            }

        }

    }
}
