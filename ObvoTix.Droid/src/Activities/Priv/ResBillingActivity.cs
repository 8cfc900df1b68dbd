/*
 * Lists invoices in an MvxListView through an adapter that forces the item_bill row template.
 * MvvmCross binds each row to its item from ResBillingViewModel, and the activity adds only the
 * title and the window styling.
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
    [Activity(Label = "Main Activity",
            Theme = "@style/AppTheme", LaunchMode = Android.Content.PM.LaunchMode.SingleInstance, Name = "obvotix.droid.activities.priv.ResBillingActivity")]
    public class ResBillingActivity : BaseActivity<ResBillingViewModel>
    {
        MvvmCross.ViewModels.MvxPropertyChangedListener _actresListener;
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "ResBillingActivity";
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_billing);
            SetupToolbar(LocResources.TTL_BILLING);
            // Create your application here
            StyleHelper.FormatWindow(Window);
            MvxListView listView = FindViewById<MvxListView>(Resource.Id.lstBilling);
            // The activity's binding context is cast to the Android form that MvxAdapter requires
            // to inflate bound rows.
            listView.Adapter = new BillingsItemAdapter(ViewModel, listView, this, (IMvxAndroidBindingContext)BindingContext);
        }

        #region Auxiliary Classes

        public class BillingsItemAdapter : MvxAdapter
        {
            protected ListView _listView;
            protected Context _context;
            protected ResBillingViewModel _viewModel;
            /// <summary>
            /// Keeps the view model, list and context it was built with, and passes the context and
            /// binding context on to MvxAdapter.
            /// </summary>
            public BillingsItemAdapter(ResBillingViewModel viewModel, ListView listView, Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
            {
                _listView = listView;
                _context = context;
                _viewModel = viewModel;
            }

            protected override Android.Views.View GetBindableView(Android.Views.View convertView, object dataContext, Android.Views.ViewGroup parent, int templateId)
            {
                // The templateId argument is replaced, so every row uses item_bill whatever the
                // list declares.
                return base.GetBindableView(convertView, dataContext, parent, Resource.Layout.item_bill);
            }
        }


        #endregion
    }
}
