/*
 * Shows the sections of one report. The toolbar title is the report's formatted date from
 * ViewModel.Report rather than a localized string, and the section list view is looked up from the
 * layout without a custom adapter being assigned here.
 */
using Android.App;
using MvvmCross.Platforms.Android.Binding.Views;
using Android.Support.V7.Widget;
using Android.Widget;
using ObvoTix.Core.ViewModels.Priv;
using Android.OS;
using ObvoTix.Droid.Helpers;
using Android.Views;
using Android.Content;
using ObvoTix.Core.Localization;
using ObvoTix.Core.DTO;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Binding.BindingContext;

namespace ObvoTix.Droid.Activities.Priv
{
    [Activity(Label = "Examples",
            Theme = "@style/AppTheme", LaunchMode = Android.Content.PM.LaunchMode.SingleInstance, Name = "obvotix.droid.activities.priv.ResReportSectionsActivity")]
    public class ResReportSectionsActivity : BaseActivity<ResReportSectionsViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "ResReportSectionsActivity";
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_report_sections);
            // ViewModel.Report has to be set before the activity is created, because its formatted
            // date becomes the title.
            SetupToolbar(ViewModel.Report.ReportDateFmt);
            // Create your application here
            StyleHelper.FormatWindow(Window);

            MvxListView listView = FindViewById<MvxListView>(Resource.Id.lstReportSections);

        }

    }
}
