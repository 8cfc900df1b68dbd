/*
 * Lists available reports in an MvxListView through a custom MvxAdapter subclass. Unlike the other
 * list screens, this adapter keeps whatever template id the list supplies, so the row layout comes
 * from the list's item template declaration rather than being forced in code.
 */
using Android.App;
using MvvmCross.Platforms.Android.Binding.Views;
using Android.Widget;
using ObvoTix.Core.ViewModels.Priv;
using Android.OS;
using ObvoTix.Droid.Helpers;
using Android.Content;
using ObvoTix.Core.Localization;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace ObvoTix.Droid.Activities.Priv
{
    [Activity(Label = "Examples",
            Theme = "@style/AppTheme", LaunchMode = Android.Content.PM.LaunchMode.SingleInstance, Name = "obvotix.droid.activities.priv.SelectReportActivity")]
    public class SelectReportActivity : BaseActivity<SelectReportViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "SelectReportActivity";
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_report_section);
            SetupToolbar(LocResources.TTL_REPORTS);
            // Create your application here
            StyleHelper.FormatWindow(Window);

            MvxListView listView = FindViewById<MvxListView>(Resource.Id.lstReportSections);
            // The binding context is cast to the Android type that MvxAdapter needs to inflate
            // bound rows.
            listView.Adapter = new FamilyReportsItemAdapter(ViewModel, listView, this, (IMvxAndroidBindingContext)BindingContext);
        }

        #region Auxiliary Classes

        public class FamilyReportsItemAdapter : MvxAdapter
        {
            protected ListView _listView;
            protected Context _context;
            protected SelectReportViewModel _viewModel;

            /// <summary>
            /// Stores the view model, list and context, and hands the context and binding context
            /// to MvxAdapter.
            /// </summary>
            public FamilyReportsItemAdapter(SelectReportViewModel viewModel, ListView listView, Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
            {
                _listView = listView;
                _context = context;
                _viewModel = viewModel;
            }

            protected override Android.Views.View GetBindableView(Android.Views.View convertView, object dataContext, Android.Views.ViewGroup parent, int templateId)
            {
                // Passes the received templateId through unchanged, so rows are built exactly as
                // plain MvxAdapter would build them.
                return base.GetBindableView(convertView, dataContext, parent, templateId);
            }
         }
        #endregion
    }
}
