/*
 * Builds the registration result dialog from a bound layout, and swaps in an error icon when the
 * registration step view model reports a failure.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Droid.Support.V4;
using ObvoTix.Core.ViewModels.Pub;
using MvvmCross.Commands;

namespace ObvoTix.Droid.Dialogs
{
    public class RegStep2Dialog : BaseDialog
    {
        public override Android.App.Dialog OnCreateDialog(Android.OS.Bundle savedState)
        {
            // The binding context must exist before BindingInflate so that the layout's bindings
            // attach to the view model.
            this.EnsureBindingContextIsSet();

            //Inflate the layout
            var view = this.BindingInflate(Resource.Layout.dialog_userreg_ok, null);

            //Si hay error, se muestra la imagen de error
            var viewModel = (RegStep1ViewModel)this.ViewModel;
            // The cast requires the dialog's view model to be a RegStep1ViewModel. Without an
            // error, the layout's own image stays in place.
            if (viewModel.RegisterError)
            {
                ImageView image = view.FindViewById<ImageView>(global::ObvoTix.Droid.Resource.Id.RegStep2Dialog_Image);
                image.SetImageResource(global::ObvoTix.Droid.Resource.Mipmap.wrongCreateDataIcon);
            }


            var builder = new AlertDialog.Builder(Activity);

            builder.SetView(view);
            

            return builder.Create();
        }
    }
}
