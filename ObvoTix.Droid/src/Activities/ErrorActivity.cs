/*
 * Shows the error screen for ErrorViewModel. It sets its tracked page name, inflates the error
 * layout and styles the window. Tracking and the current-activity pointer come from BaseActivity.
 */
using Android.App;
using Android.Content.PM;
using MvvmCross.Platforms.Android.Views;
using ObvoTix.Core.ViewModels;
using ObvoTix.Core.Localization;
using Android.Widget;
using Android.Views;
using Mvx = MvvmCross.Mvx;
using Android.Content;
using ObvoTix.Core.Helpers;
using ObvoTix.Droid.Helpers;

namespace ObvoTix.Droid.Activities
{
    [Activity(Label = "Examples",  Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTop, Name = "obvotix.droid.activities.ErrorActivity")]
    public class ErrorActivity : BaseActivity<ErrorViewModel>
    {
        /// <summary>
        /// The page name that screen tracking reports, given to LogTag in OnCreate.
        /// </summary>
        public static string logTag = "ErrorActivity";

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            // Set first so the name is in place when BaseActivity.OnResume reports the page.
            LogTag = logTag;
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.ActivityError);
            StyleHelper.FormatWindow(Window);
        }
    }
}
