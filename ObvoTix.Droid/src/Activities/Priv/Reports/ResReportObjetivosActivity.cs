/*
 * Opens the goals report screen for ResReportObjetivosViewModel; creation sets the log tag, runs
 * the base setup, inflates the goals layout, applies the goals toolbar title and then formats the
 * window.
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
    [Activity(Label = "Examples", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTop, Name = "obvotix.droid.activities.priv.reports.ResReportObjetivosActivity")]
    public class ResReportObjetivosActivity : BaseActivity<ResReportObjetivosViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "ResReportObjetivosActivity";
            base.OnCreate(bundle);
            // The layout is inflated only after base.OnCreate has returned, and the toolbar title
            // is set once that layout exists.
            SetContentView(Resource.Layout.fragment_res_report_goals);
            SetupToolbar(LocResources.TTL_GOALS);

            StyleHelper.FormatWindow(Window);
        }
    }
}
