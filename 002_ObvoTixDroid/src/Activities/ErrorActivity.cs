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
    /// <summary>
    /// SingleTop reuses an existing instance on top of the stack instead of starting another.
    /// </summary>
    [Activity(Label = "Examples",  Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTop, Name = "obvotix.droid.activities.ErrorActivity")]
    public class ErrorActivity : BaseActivity<ErrorViewModel>
    {
        /// <summary>
        /// This field is separate from LogTag, which stays unset here, so screen tracking reports a
        /// null page name.
        /// </summary>
        public static string logTag = "ErrorActivity";

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.ActivityError);
            StyleHelper.FormatWindow(Window);
        }
    }
}
