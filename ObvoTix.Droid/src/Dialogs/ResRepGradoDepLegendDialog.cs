/*
 * Shows the view_dialog_legend_grado layout, bound to the dialog's view model, in an AlertDialog
 * closed by its optional close button.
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
using ObvoTix.Droid;

namespace ObvoTix.Droid.Dialogs
{
    public class ResRepGradoDepLegendDialog : BaseDialog
    {
        public LegendViewModel LegendViewModel
        {
            // Reading this throws InvalidCastException unless the view model is a LegendViewModel.
            get { return (LegendViewModel)ViewModel; }
        }

        public override Dialog OnCreateDialog(Bundle savedState)
        {
            this.EnsureBindingContextIsSet();
            var view = this.BindingInflate(Resource.Layout.view_dialog_legend_grado, null);
                        
            var btnOk = view.FindViewById<ImageButton>(Resource.Id.but_close_dialog);
            // A missing close button is skipped, leaving no code-wired way to close.
            if (btnOk != null)
            {
                btnOk.Click += (sender, e) => {
                    // Dialog may be null after dismissal, so the call is null-conditional.
                    Dialog?.Dismiss();
                };
            }


            var builder = new AlertDialog.Builder(Activity);
            builder.SetView(view);
            return builder.Create();
        }
    }
}
