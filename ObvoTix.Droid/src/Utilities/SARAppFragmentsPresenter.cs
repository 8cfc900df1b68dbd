/*
 * View presenter that handles requests carrying the pop-back hint itself and passes every other
 * request to the AppCompat base presenter.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Java.Lang;
using MvvmCross.ViewModels;
using MvvmCross.Platforms.Android;
using MvvmCross.Droid.Support.V7.AppCompat;
using ObvoTix.Core.Helpers;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace ObvoTix.Droid.Utilities
{
    public class SARAppFragmentsPresenter : MvxAppCompatViewPresenter
    {
        public SARAppFragmentsPresenter(IEnumerable<Assembly> AndroidViewAssemblies)
                    : base(AndroidViewAssemblies)
		{}
        

        public override Task<bool> Show(MvvmCross.ViewModels.MvxViewModelRequest request)
        {
            // Only the presence of the key matters; its value is never read.
            if (request.PresentationValues != null && request.PresentationValues.ContainsKey(Constants.NAV_POPBACK_HINT))
            {
                // The intent is built for the requested view. ClearTop then makes Android finish
                // the activities above an existing instance of that view instead of stacking a new
                // one.
                var intent = CreateIntentForRequest(request);

                // Adding flag
                intent.AddFlags(ActivityFlags.ClearTop);

                ShowIntent(intent, null);

                // Completes at once with true after the intent is handed to ShowIntent.
                return Task.FromResult(true);
            }

            // The base task is returned, so its outcome and any failure reach the caller.
            return base.Show(request); //For fragment presenter
        }
    }
}
