/*
 * Presents a ResDocsDetailViewModel as an AlertDialog built from the resdocsdetailview layout,
 * bound to the fragment's view model. BaseDialogFragment restyles the dialog's buttons once it is
 * shown.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.ViewModels;
using ObvoTix.Core;
using ObvoTix.Core.Localization;
using ObvoTix.Core.ViewModels.Priv;

namespace ObvoTix.Droid.Fragments
{
    public class ResDocsDetailFragment : BaseDialogFragment
    {
        public ResDocsDetailViewModel ResDocsDetailViewModel
        {
            get
            {
                // Direct cast, so any other view model type throws InvalidCastException.
                return (ResDocsDetailViewModel)ViewModel;
            }
        }

        public override Dialog OnCreateDialog(Bundle savedState)
        {
            // The binding context has to exist before BindingInflate binds the layout to the view
            // model.
            this.EnsureBindingContextIsSet();
            View view = this.BindingInflate(Resource.Layout.resdocsdetailview, null);

            AlertDialog.Builder alert = new AlertDialog.Builder(this.Activity);
            alert.SetView(view);

            // The empty handler leaves OK with only the dialog's own dismissal on press.
            alert.SetPositiveButton(LocResources.LBL_BTN_OK, (s, a) =>
            {

            });

            return alert.Create();
        }
    }
}
