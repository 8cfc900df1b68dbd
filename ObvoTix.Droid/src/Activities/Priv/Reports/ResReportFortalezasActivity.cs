/*
 * Opens the strengths and potential report for ResReportFortalezasViewModel, setting its log tag,
 * inflating the matching layout and toolbar title, and formatting the window after the base setup.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;

using MvvmCross.Platforms.Android.Views;
using MvvmCross;

using ObvoTix.Core;
using ObvoTix.Core.Localization;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Droid.Helpers;

namespace ObvoTix.Droid.Activities.Priv.Reports
{
    [Activity(Label = "Examples", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTop, Name = "obvotix.droid.activities.priv.reports.ResReportFortalezasActivity")]
    public class ResReportFortalezasActivity : BaseActivity<ResReportFortalezasViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            // The tag is assigned before base.OnCreate, so it is already in place while the base
            // class creates the activity.
            LogTag = "ResReportFortalezasActivity";
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.fragment_res_report_strength_potential);
            SetupToolbar(LocResources.TTL_STRENGTH_POTENTIAL);

            StyleHelper.FormatWindow(Window);
        }
    }
}
