/*
 * Shows the step-two layout bound to the dialog's view model and swaps in an error icon when that
 * model reports RegisterError; no button handlers are attached here.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using ObvoTix.Core.ViewModels.Pub;

namespace ObvoTix.Droid.Dialogs
{
    public class RecPwdStep2Dialog : BaseDialog
    {

        public override Dialog OnCreateDialog(Bundle savedState)
        {
            this.EnsureBindingContextIsSet();

            var view = this.BindingInflate(Resource.Layout.view_dialog_recpwd_step2, null);

            // The view model must be a RecPwdStep1ViewModel, or this cast throws before the dialog
            // is built.
            if (((RecPwdStep1ViewModel)this.ViewModel).RegisterError)
            {
                var imageView = view.FindViewById<ImageView>(Resource.Id.errorIcon);
                imageView.SetImageResource(Resource.Mipmap.wrongCreateDataIcon);
            }

            var builder = new AlertDialog.Builder(Activity);
            builder.SetView(view);
            return builder.Create();
        }
    }
}
