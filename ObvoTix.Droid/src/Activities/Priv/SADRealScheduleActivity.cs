/*
 * Shows the services actually carried out, as one list that mixes header rows and service rows.
 * OnCreate attaches a custom adapter. For each item, the adapter inflates one layout that holds
 * both a header panel and an event panel, and it shows one panel and hides the other by the item's
 * type. Service rows also get a status dot from the date and the incidence flag. Because rows are
 * recycled, each branch sets the visibility of both panels, and service rows always set or clear
 * the image.
 */
using System;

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
	          ,  Name = "obvotix.droid.activities.priv.SADRealScheduleActivity")]
    public class SADRealScheduleActivity : BaseActivity<SADRealScheduleViewModel>
	{
		MvxPropertyChangedListener _actresListener;

		protected override void OnCreate(Bundle bundle)
		{
			LogTag = "SADRealScheduleActivity";

			base.OnCreate(bundle);

			SetContentView(Resource.Layout.fragment_sad_realschedule);

			SetupToolbar("Servicios");
			StyleHelper.FormatWindow(Window);

            MvxListView lstRealSchedules = FindViewById<MvxListView>(Resource.Id.lstRealSchedule);            
			// The adapter requires the Android binding context, hence the cast of BindingContext.
			lstRealSchedules.Adapter = new CalendarEventsItemAdapter(this.ViewModel, lstRealSchedules, this, (IMvxAndroidBindingContext)this.BindingContext);
		}


        public class CalendarEventsItemAdapter : MvvmCross.Platforms.Android.Binding.Views.MvxAdapter
		{
			protected ListView _listView;
			protected Context _context;

			protected SADRealScheduleViewModel _viewModel;

            public CalendarEventsItemAdapter(SADRealScheduleViewModel viewModel, ListView listView, Context context, IMvxAndroidBindingContext bindingContext) 
				: base(context, bindingContext)
			{
				_listView = listView;
				_context = context;

				_viewModel = viewModel;
			}

			protected override View GetBindableView (View convertView, object dataContext, ViewGroup parent, int templateId)
			{
				// The row layout is fixed here whatever templateId asks for. The base call may
				// return the recycled convertView, already rebound to this item.
				var view = base.GetBindableView(convertView, dataContext, parent, Resource.Layout.sad_realschedule_item);				

				// Assumes each item is a SADRealSchedule; any other type leaves realSchedule null and
				// the next access throws.
				var realSchedule = dataContext as SADRealSchedule;

                var pnlHeader = view.FindViewById<LinearLayout>(Resource.Id.pnlHeader);
				var pnlEvent = view.FindViewById<LinearLayout>(Resource.Id.pnlItem);

				// Only TYPE_HEADER items show the header panel. Any other ListItemType is drawn as
				// a service row.
				if (realSchedule.ListItemType == SADRealSchedule.ItemTypes.TYPE_HEADER)
				{
					pnlHeader.Visibility = ViewStates.Visible;
					pnlEvent.Visibility = ViewStates.Gone;					
				}
				else
				{
					pnlEvent.Visibility = ViewStates.Visible;
					pnlHeader.Visibility = ViewStates.Gone;

                    var imgIncidencia = view.FindViewById<ImageView>(Resource.Id.imgIncidencia);
					var lblObservaciones = view.FindViewById<TextView>(Resource.Id.lblObservaciones);

					// Only entries whose date is already past get a dot: red when Incidencia is
					// set, green otherwise. For example, Fecha yesterday with Incidencia false
					// gives green, while Fecha tomorrow clears the image. Clearing it keeps a
					// recycled row from showing an earlier row's dot. The comparison uses local
					// time.
					if (realSchedule.Fecha < DateTime.Now)
					{
                        if (realSchedule.Incidencia)
                            imgIncidencia.SetImageResource(Resource.Drawable.circle_red);
                        else
                        {
                            imgIncidencia.SetImageResource(Resource.Drawable.circle_green);                            
						}
                    }
                    else imgIncidencia.SetImageDrawable(null);
				}

				return view;
           	}
		}
    }
}
