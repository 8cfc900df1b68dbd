/*
 * Shows the announcement template layout, bound to the dialog's view model, in an AlertDialog
 * whose only code-wired action is closing.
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
using Android.Webkit;

namespace ObvoTix.Droid.Dialogs
{
    public class AnnouncementTemplateDialog : BaseDialog
    {

        public AnnouncementTemplateViewModel AnnouncementTemplateViewModel
        {
            // This is a cast rather than "as", so reading the property throws InvalidCastException
            // for any other view model type.
            get { return (AnnouncementTemplateViewModel)ViewModel; }
        }

        public override Dialog OnCreateDialog(Bundle savedState)
        {
            this.EnsureBindingContextIsSet();
            var view = this.BindingInflate(Resource.Layout.view_dialog_announcement_template, null);
                        
            var btnOk = view.FindViewById<ImageButton>(Resource.Id.but_close_dialog);
            // The button is optional; a layout without but_close_dialog still builds, just with no
            // close handler.
            if (btnOk != null)
            {
                btnOk.Click += (sender, e) => {
                    // Null-conditional, so a click arriving after the dialog is gone does nothing.
                    Dialog?.Dismiss();
                };
            }


            var builder = new AlertDialog.Builder(Activity);
            builder.SetView(view);
            return builder.Create();
        }
    }
}
