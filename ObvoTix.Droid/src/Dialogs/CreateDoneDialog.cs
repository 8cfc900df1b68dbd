/*
 * Reports the result of a create action. The done layout is inflated and bound, and its icon is
 * swapped for an error image when the view model says the action failed.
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
    public class CreateDoneDialog : BaseDialog
    {
        public override Dialog OnCreateDialog(Bundle savedState)
        {
            this.EnsureBindingContextIsSet();

            var view = this.BindingInflate(Resource.Layout.view_dialog_create_resource_done, null);

            // The cast throws if the view model is not a CreateDoneViewModel. When Success is
            // true, the layout's own icon is left as it is.
            if (!((CreateDoneViewModel)this.ViewModel).Success)
            {
                // errorIcon must exist in the layout, because the result is used without a null
                // check.
                var imageView = view.FindViewById<ImageView>(Resource.Id.errorIcon);
                imageView.SetImageResource(Resource.Mipmap.wrongCreateDataIcon);
            }

            var btnOk = view.FindViewById<Button>(Resource.Id.btnDialogOk);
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
