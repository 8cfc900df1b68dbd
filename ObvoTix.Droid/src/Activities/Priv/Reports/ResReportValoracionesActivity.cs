/*
 * Opens the evaluations report screen for ResReportValoracionesViewModel, which sets its log tag,
 * inflates the evaluations layout, titles the toolbar and formats the window, all after the base
 * setup.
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
    /// <summary>
    /// The activity is bound to its view model through the generic argument given to BaseActivity.
    /// </summary>
    [Activity(Label = "Examples", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTop, Name = "obvotix.droid.activities.priv.reports.ResReportValoracionesActivity")]
    public class ResReportValoracionesActivity : BaseActivity<ResReportValoracionesViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "ResReportValoracionesActivity";
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.fragment_res_report_evaluations);
            SetupToolbar(LocResources.TTL_EVALUATIONS);

            StyleHelper.FormatWindow(Window);
        }
    }
}
