/*
 * Displays the view model's activities in an MvvmCross list whose adapter inflates one fixed row
 * layout and sets a type icon on each row. OnCreate inflates the layout before it finds the list
 * and hands it an adapter built from the view model and binding context. For each row, the base
 * MvxAdapter creates or reuses the view and binds the item, and the override then sets the icon on
 * the bound view.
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
              ,  Name = "obvotix.droid.activities.priv.TADActivitiesActivity")]
    public class TADActivitiesActivity : BaseActivity<TADActivitiesViewModel>
	{
		/// <summary>
		/// Shows the resident's scheduled activities, with an icon for each activity type.
		/// </summary>
		protected override void OnCreate(Bundle bundle)
		{
			LogTag = "TADActivitiesActivity";

			base.OnCreate(bundle);

			SetContentView(Resource.Layout.tad_activities);

			SetupToolbar(LocResources.TTL_SCHEDULE);
            StyleHelper.FormatWindow(Window);

			// The list is looked up after SetContentView, because it exists only once
			// tad_activities has been inflated.
			var lstActivities = FindViewById<MvxListView>(Resource.Id.lstActivities);
            lstActivities.Adapter = new ActivitiesItemAdapter(this.ViewModel, lstActivities, this, (IMvxAndroidBindingContext)this.BindingContext);
		}

        /// <summary>
        /// Row creation and binding come from the base MvxAdapter; this class only fixes the row
        /// layout and picks the icon.
        /// </summary>
        public class ActivitiesItemAdapter : MvvmCross.Platforms.Android.Binding.Views.MvxAdapter
		{
			protected ListView _listView;
			protected Context _context;

			protected TADActivitiesViewModel _viewModel;

			public ActivitiesItemAdapter(TADActivitiesViewModel viewModel, ListView listView, Context context, IMvxAndroidBindingContext bindingContext)
				: base(context, bindingContext)
			{
				_listView = listView;
				_context = context;

				_viewModel = viewModel;
			}

			/// <summary>
			/// Adds nothing to the base row creation, which fetches the item at this position and
			/// passes it to GetBindableView below.
			/// </summary>
			public override View GetView(int position, View convertView, ViewGroup parent)
			{
				return base.GetView(position, convertView, parent);
			}

			protected override View GetBindableView(View convertView, object dataContext, ViewGroup parent, int templateId)
			{				
				// The templateId argument is ignored, so every row uses tad_activities_item; the
				// base call may reuse a recycled convertView.
				var view = base.GetBindableView(convertView, dataContext, parent, Resource.Layout.tad_activities_item);

				// Assumes every item is a TADActivity; any other type leaves tadActivity null and
				// the switch throws.
				var tadActivity = dataContext as TADActivity;
				// The image is looked up on each bind, and the switch below either sets it or
				// clears it.
				var itemImage = view.FindViewById<ImageView>(Resource.Id.imgTypeRow);

				// Activity types are matched by exact Spanish text. Types that do not match clear the
				// image, so a recycled row keeps no stale icon.
				switch (tadActivity.ActivityType)
				{
					case "Cumpleaños":
						itemImage.SetImageResource(Resource.Drawable.cumple);
						break;
					// Three hospital-related types share one icon; for example, "Traslado
					// Hospitalario" falls through to the hospital drawable.
					case "Ingresos Hospitalarios":
					case "Recordatorio de tratamientos":
					case "Traslado Hospitalario":
						itemImage.SetImageResource(Resource.Drawable.hospital);
						break;
					case "Seguimiento especial Covid":
						itemImage.SetImageResource(Resource.Drawable.covid);
						break;
					default:
						itemImage.SetImageDrawable(null);
						break;
				}

				return view;
			}
		}
    }
}
