/*
 * Shows the register SAD user layout, bound to the dialog's view model, with its close button
 * dismissing the dialog.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace ObvoTix.Droid.Dialogs
{
    public class RegisterSADUserPrivDialog : BaseDialog
    {

        public override Dialog OnCreateDialog(Bundle savedState)
        {
            this.EnsureBindingContextIsSet();

            var view = this.BindingInflate(Resource.Layout.view_dialog_register_sad_user, null);


            // There is no null check, so the layout must contain but_close_dialog or wiring the
            // click throws NullReferenceException.
            var btnOk = view.FindViewById<ImageButton>(Resource.Id.but_close_dialog);
            btnOk.Click += (sender, e) => {
                // Calls the class's own Dismiss rather than Dialog?.Dismiss.
                Dismiss();
            };


            var builder = new AlertDialog.Builder(Activity);
            builder.SetView(view);
            return builder.Create();
        }
    }
}
