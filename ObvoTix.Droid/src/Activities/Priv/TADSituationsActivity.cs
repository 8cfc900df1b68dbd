/*
 * Shows the view model's log entries in an MvvmCross list whose adapter binds each entry to one
 * fixed row layout and shades the rows in two alternating colours. OnCreate inflates the layout
 * first, then finds the list and gives it an adapter built from the view model and binding
 * context. For each row, the base GetView binds the item through GetBindableView, and the override
 * then paints the background over the result.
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

using Android.Support.V4.Content;

using ObvoTix.Core.Localization;
using ObvoTix.Droid.Helpers;

namespace ObvoTix.Droid.Activities.Priv
{
	[Activity(Label = "Main Activity"
              , Theme = "@style/AppTheme"
			  , LaunchMode = LaunchMode.SingleTop             
	          , Name = "obvotix.droid.activities.priv.TADSituationsActivity")]
    public class TADSituationsActivity : BaseActivity<TADSituationsViewModel>
	{
		/// <summary>
		/// Shows the resident's history log with alternating row colours.
		/// </summary>
		protected override void OnCreate(Bundle bundle)
		{
			LogTag = "TADSituationsActivity";

            base.OnCreate(bundle);

			SetContentView(Resource.Layout.tad_residentlog);

            SetupToolbar(LocResources.TTL_TAD_SITUATIONS);
			StyleHelper.FormatWindow(Window);

			var lstItems = FindViewById<MvxListView>(Resource.Id.lstItems);
			// The binding context is cast to the Android form that the adapter constructor takes;
			// a context of any other type would throw here.
			lstItems.Adapter = new SituationsItemAdapter(this.ViewModel, lstItems, this, (IMvxAndroidBindingContext)this.BindingContext);
		}


		/// <summary>
		/// Row creation and binding come from the base MvxAdapter; this class only fixes the layout
		/// and the row colour.
		/// </summary>
		public class SituationsItemAdapter : MvvmCross.Platforms.Android.Binding.Views.MvxAdapter
		{
			protected ListView _listView;
			protected Context _context;

			protected TADSituationsViewModel _viewModel;

			public SituationsItemAdapter(TADSituationsViewModel viewModel, ListView listView, Context context, IMvxAndroidBindingContext bindingContext)
				: base(context, bindingContext)
			{
				_listView = listView;
				_context = context;

				_viewModel = viewModel;
			}

			/// <summary>
			/// Rows at even positions are white, the reverse of the devices list.
			/// </summary>
			public override View GetView(int position, View convertView, ViewGroup parent)
			{
				View v = base.GetView(position, convertView, parent);

				// Position 0 is white, position 1 gets the rootViewBackground colour, and position
				// 2 is white again; the colour is set on every call because a recycled view keeps
				// its last background.
				if (position % 2 == 0)
					v.SetBackgroundColor(Android.Graphics.Color.White);
				else
					v.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(this.Context, Resource.Color.rootViewBackground)));

				return v;
			}				

			/// <summary>
			/// Always inflates the log row layout, whatever template id is passed in.
			/// </summary>
			protected override View GetBindableView(View convertView, object dataContext, ViewGroup parent, int templateId)
			{
				return base.GetBindableView(convertView, dataContext, parent, Resource.Layout.tad_residentlog_item);
			}
		}
    }
}
