/*
 * Opens the food report screen for ResReportAlimentacionViewModel: it names its log tag, runs the
 * base setup, inflates the food report layout, titles the toolbar with the diet plans text and
 * formats the window.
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
    /// With SingleTop, launching this activity while it is already on top reuses that instance
    /// instead of stacking a second copy.
    /// </summary>
    [Activity(Label = "Examples", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTop, Name = "obvotix.droid.activities.priv.reports.ResReportAlimentacionActivity")]
    public class ResReportAlimentacionActivity : BaseActivity<ResReportAlimentacionViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "ResReportAlimentacionActivity";
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.fragment_res_report_alimentation);
            SetupToolbar(LocResources.TTL_PLANS_DIET);

            StyleHelper.FormatWindow(Window);
        }
    }
}
