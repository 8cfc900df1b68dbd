/*
 * Shows the diagnosis report screen. OnCreate lets the base activity start up, inflates the report
 * layout, titles the toolbar with a localized string and applies the shared window styling; it
 * adds no handlers or adapters of its own.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Util;
using Android.Widget;
using Android.Views;

using ObvoTix.Core.ViewModels;
using ObvoTix.Core.ViewModels.Priv;

using ObvoTix.Core.Localization;
using ObvoTix.Droid.Helpers;

namespace ObvoTix.Droid.Activities.Priv.Reports
{
	[Activity(Label = "Examples"
              , Theme = "@style/AppTheme"
			  , LaunchMode = LaunchMode.SingleTop
              ,  Name = "obvotix.droid.activities.priv.reports.ResReportDiagnosticoActivity")]
    public class ResReportDiagnosticoActivity : BaseActivity<ResReportDiagnosticoViewModel>
	{
		protected override void OnCreate(Bundle bundle)
		{
			// Set before base.OnCreate, so the tag is already in place while the base class's
			// creation logic runs.
			LogTag = "ResReportDiagnosticoActivity";

			base.OnCreate(bundle);

			SetContentView(Resource.Layout.activity_reports_diagnostico);

            SetupToolbar(LocResources.TTL_DIAGNOSIS);
            StyleHelper.FormatWindow(Window);
		}
	}
}
