/*
 * Shows the registration terms layout, bound to the dialog's view model, inside an alert dialog
 * with a close button.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Refractored.Controls;

using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Droid.Support.V4;

namespace ObvoTix.Droid.Dialogs
{
    public class RegisterUserCondsDialog : BaseDialog
    {
        public override Android.App.Dialog OnCreateDialog(Android.OS.Bundle savedState)
        {
            // Set first so that the inflated layout's bindings resolve against the view model.
            this.EnsureBindingContextIsSet();

            //Inflate the layout
            var view = this.BindingInflate(Resource.Layout.dialog_registeruser_terms, null);

            //Boton (x) de cerrar
            ImageButton btnDialogClose;
            btnDialogClose = view.FindViewById<ImageButton>(Resource.Id.dialog_Info_close);
            // Dismiss closes this fragment, and with it the dialog built below.
            btnDialogClose.Click += (sender, e) =>
            {
                Dismiss();
            };


            // The view was inflated with no parent, and the builder supplies the dialog frame
            // around it.
            var builder = new AlertDialog.Builder(Activity);

            builder.SetView(view);
            

            return builder.Create();
        }
    }
}
