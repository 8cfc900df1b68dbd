/*
 * Opens the pharmacological report for ResReportFarmacologicoViewModel, whose creation sets the
 * log tag, runs the base setup, loads the pharmacological layout, titles the toolbar and formats
 * the window.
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
    /// Name fixes the Java class name that the Android manifest registers, so it does not depend on
    /// a generated name.
    /// </summary>
    [Activity(Label = "Examples", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTop, Name = "obvotix.droid.activities.priv.reports.ResReportFarmacologicoActivity")]
    public class ResReportFarmacologicoActivity : BaseActivity<ResReportFarmacologicoViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "ResReportFarmacologicoActivity";
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.fragment_res_report_pharmacological);
            SetupToolbar(LocResources.TTL_PLANS_PHARMA);

            StyleHelper.FormatWindow(Window);
        }
    }
}
