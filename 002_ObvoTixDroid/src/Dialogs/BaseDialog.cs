using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;

using MvvmCross.Droid.Support.V4;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Logging;
using MvvmCross;

namespace ObvoTix.Droid.Dialogs
{
    /// <summary>
    /// Common base for the app's bound dialog fragments.
    /// </summary>
    public abstract class BaseDialog : MvxDialogFragment
    {
        public BaseDialog()
        {

        }

        public override void OnResume()
        {
            base.OnResume();
        }
    }
}
