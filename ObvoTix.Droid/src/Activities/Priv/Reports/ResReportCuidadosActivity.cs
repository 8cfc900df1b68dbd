/*
 * Opens the care report screen for ResReportCuidadosViewModel: it sets the log tag, runs the base
 * setup, inflates a layout, puts the care plans title on the toolbar and formats the window.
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
    [Activity(Label = "Examples", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTop, Name = "obvotix.droid.activities.priv.reports.ResReportCuidadosActivity")]
    public class ResReportCuidadosActivity : BaseActivity<ResReportCuidadosViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "ResReportCuidadosActivity";
            base.OnCreate(bundle);
            // This screen inflates the generic fragment_res_report layout, while every other
            // report screen here uses its own specific layout.
            SetContentView(Resource.Layout.fragment_res_report);
            SetupToolbar(LocResources.TTL_PLANS_CARE);

            StyleHelper.FormatWindow(Window);
        }
    }
}
