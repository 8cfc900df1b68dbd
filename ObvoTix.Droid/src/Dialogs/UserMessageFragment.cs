/*
 * Builds a dialog despite the Fragment name. It inflates the message-from-user layout, binds it to
 * the dialog's view model and wraps it in an AlertDialog with a close button.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using ObvoTix.Core.ViewModels.Priv;

namespace ObvoTix.Droid.Dialogs
{
    public class UserMessageFragment : BaseDialog
    {
        /// <summary>
        /// Any view model type other than UserMessageViewModel makes the cast throw.
        /// </summary>
        public UserMessageViewModel UserMessageViewModel
        {
            get { return (UserMessageViewModel)base.ViewModel; }
        }


        public override Dialog OnCreateDialog(Bundle savedState)
        {

            // Ensures the binding context exists, because BindingInflate needs it to apply the
            // layout's bindings.
            this.EnsureBindingContextIsSet();

            var view = this.BindingInflate(Resource.Layout.view_dialog_message_from_user, null);

            var btnOk = view.FindViewById<ImageButton>(Resource.Id.but_close_dialog);
            // A missing close button is skipped rather than failing, leaving the dialog without a
            // wired close action.
            if (btnOk != null)
            {
                btnOk.Click += (sender, e) => {
                    Dialog?.Dismiss();
                };
            }

            var builder = new AlertDialog.Builder(Activity);
            builder.SetView(view);
            return builder.Create();
        }
    }
}
