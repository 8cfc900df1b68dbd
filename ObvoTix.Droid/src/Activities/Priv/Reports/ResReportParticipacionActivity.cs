/*
 * Opens the report on participation in activities and therapies for
 * ResReportParticipacionViewModel, with its own log tag, layout and toolbar title, followed by
 * window formatting.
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
    [Activity(Label = "Examples", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTop, Name = "obvotix.droid.activities.priv.reports.ResReportParticipacionActivity")]
    public class ResReportParticipacionActivity : BaseActivity<ResReportParticipacionViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            // The literal matches the class name, so renaming the class leaves this tag unchanged
            // unless the literal is edited too.
            LogTag = "ResReportParticipacionActivity";
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.fragment_res_report_participation);
            SetupToolbar(LocResources.TTL_PART_ACTS_THERAPIES);

            StyleHelper.FormatWindow(Window);
        }
    }
}
