/*
 * Presents the events legend layout, bound to a LegendViewModel, in an alert dialog whose optional
 * close button dismisses it.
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

using ObvoTix.Core.ViewModels.Priv;
using MvvmCross.Commands;

namespace ObvoTix.Droid.Dialogs
{
    public class ResCalEventsLegendDialog : BaseDialog
    {
        /// <summary>
        /// Typed view of the view model. The cast throws if a view model of another type is set,
        /// and yields null when none is set.
        /// </summary>
        public LegendViewModel LegendViewModel => (LegendViewModel)this.ViewModel;

        public override Android.App.Dialog OnCreateDialog(Android.OS.Bundle savedState)
        {
            this.EnsureBindingContextIsSet();

            //Inflate the layout
            var view = this.BindingInflate(Resource.Layout.dialog_resources_events_legend, null);

            ImageButton btnDialogClose;
            btnDialogClose = view.FindViewById<ImageButton>(Resource.Id.btnCloseLoadingDialog);
            // The handler is attached only when the layout contains a view with this id.
            if (btnDialogClose != null)
            {
                btnDialogClose.Click += (sender, e) =>
                {
                    // Guarded so that a click arriving with no dialog attached does nothing.
                    if (Dialog != null)
                        Dialog.Dismiss();
                };
            }
            

            var builder = new AlertDialog.Builder(Activity);
            
            builder.SetView(view);

            return builder.Create();
        }
    }
}
