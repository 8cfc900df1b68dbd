/*
 * Lists contributions. OnCreate builds the screen and attaches a nested MvxAdapter subclass to the
 * list, and that adapter renders every item with the billing row layout. Rows are bound through
 * the activity's binding context, which is handed to the adapter.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Android.Views;
using Android.Net;
using Android.Graphics.Drawables;

using MvvmCross.Platforms.Android.Views;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.ViewModels;

using ObvoTix.Core.ViewModels;
using ObvoTix.Core.ViewModels.Priv;

using ObvoTix.Core.DTO;
using ObvoTix.Core.Localization;
using ObvoTix.Droid.Helpers;

namespace ObvoTix.Droid.Activities.Priv
{
	[Activity(Label = "Main Activity"
              , Theme = "@style/AppTheme"
			  , LaunchMode = LaunchMode.SingleTop             
	          ,  Name = "obvotix.droid.activities.priv.SADBillingActivity")]
    public class SADBillingActivity : BaseActivity<SADBillingViewModel>
	{
		MvxPropertyChangedListener _actresListener;

		protected override void OnCreate(Bundle bundle)
		{
			LogTag = "SADBillingActivity";

			base.OnCreate(bundle);

			SetContentView(Resource.Layout.sad_billings);

			SetupToolbar("Aportaciones");
			StyleHelper.FormatWindow(Window);

            MvxListView lstBillings = FindViewById<MvxListView>(Resource.Id.lstBillings);            
			// The adapter needs the Android binding context, so the activity's BindingContext is
			// cast to IMvxAndroidBindingContext before being passed in.
			lstBillings.Adapter = new SADBillingsItemAdapter(this.ViewModel, lstBillings, this, (IMvxAndroidBindingContext)this.BindingContext);
		}


        /// <summary>
        /// This differs from MvxAdapter only in its row layout. The list view, context and view
        /// model it receives are kept as protected fields and are not read in this class.
        /// </summary>
        public class SADBillingsItemAdapter : MvvmCross.Platforms.Android.Binding.Views.MvxAdapter
		{
			protected ListView _listView;
			protected Context _context;

			protected SADBillingViewModel _viewModel;

            public SADBillingsItemAdapter(SADBillingViewModel viewModel, ListView listView, Context context, IMvxAndroidBindingContext bindingContext) 
				: base(context, bindingContext)
			{
				_listView = listView;
				_context = context;

				_viewModel = viewModel;
			}

			protected override View GetBindableView (View convertView, object dataContext, ViewGroup parent, int templateId)
			{
				// The incoming templateId is ignored and the billing row layout is passed instead,
				// so an item template set on the list has no effect on these rows.
				return base.GetBindableView(convertView, dataContext, parent, Resource.Layout.sad_billing_item);
           	}
		}
    }
}
