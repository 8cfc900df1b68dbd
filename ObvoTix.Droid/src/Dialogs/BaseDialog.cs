/*
 * Abstract MvvmCross dialog fragment that the app's dialogs derive from, exposing the view model
 * as the general interface.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;

using MvvmCross.Droid.Support.V4;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Logging;
using MvvmCross;
using MvvmCross.ViewModels;

namespace ObvoTix.Droid.Dialogs
{
    public abstract class BaseDialog : MvxDialogFragment
    {
        public BaseDialog()
        {

        }

        /// <summary>
        /// Hides the base property with one that reads and writes straight through to it.
        /// </summary>
        public new IMvxViewModel ViewModel
        {
            get { return base.ViewModel; }
            set { base.ViewModel = value; }
        }

        public override void OnResume()
        {
            base.OnResume();
        }
    }
}
