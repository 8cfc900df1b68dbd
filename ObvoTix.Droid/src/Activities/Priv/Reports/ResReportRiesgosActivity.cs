/*
 * Opens the risks report screen for ResReportRiesgosViewModel: it sets the log tag, runs the base
 * setup, inflates the risks layout, puts the risks title on the toolbar and formats the window.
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
    [Activity(Label = "Examples", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTop, Name = "obvotix.droid.activities.priv.reports.ResReportRiesgosActivity")]
    public class ResReportRiesgosActivity : BaseActivity<ResReportRiesgosViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "ResReportRiesgosActivity";
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.fragment_res_report_risks);
            SetupToolbar(LocResources.TTL_RISKS);

            // Window formatting is the last step of creation, after the content view and the
            // toolbar have both been set.
            StyleHelper.FormatWindow(Window);
        }
    }
}
