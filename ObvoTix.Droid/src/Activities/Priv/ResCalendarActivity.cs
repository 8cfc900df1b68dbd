/*
 * Shows a resident's schedule as a list in which day headers and events share one row layout.
 * OnCreate attaches CalendarEventsItemAdapter to the list, and the adapter decides per row which
 * panel to show and, for events, which icon and title color fit the event's plan type. The toolbar
 * menu carries a single legend item that runs the view model's legend command.
 */
using Android.App;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Android.OS;

using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.ViewModels;

using ObvoTix.Core;
using ObvoTix.Core.Localization;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Droid.Helpers;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Helpers;
using Android.Support.V4.Content;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views;
using Android.Graphics;

namespace ObvoTix.Droid.Activities.Priv
{
    [Activity(Label = "Main Activity", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTask, Name = "obvotix.droid.activities.priv.ResCalendarActivity")]
    public class ResCalendarActivity : BaseActivity<ResCalendarViewModel>
    {
        private MvxPropertyChangedListener _actresListener;

        protected override void OnCreate(Bundle bundle)
        {
            // Assigned before base.OnCreate so the base activity already has the tag during its
            // own setup.
            LogTag = "ResCalendarActivity";
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.ResCalendarView);
            SetupToolbar(LocResources.TTL_SCHEDULE);
            StyleHelper.FormatWindow(Window);

            var listView = FindViewById<MvxListView>(Resource.Id.segonesListView);
            // The adapter receives the activity's binding context so each row can bind to its
            // CalendarEvent.
            listView.Adapter = new CalendarEventsItemAdapter(ViewModel, listView, this, (IMvxAndroidBindingContext)BindingContext);

        }

        /* Toolbar con un sólo botón - Leyenda */
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // The inflated menu holds the legend option handled in OnOptionsItemSelected.
            MenuInflater.Inflate(Resource.Menu.menu_cale_act, menu);

            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Only the legend item is handled here; every selection, including the legend, also
            // goes to the base handler, which deals with items such as up navigation.
            switch (item.ItemId)
            {
                case Resource.Id.ctlOpcionMenuLeyenda:
                    ViewModel.EventsLegendCommand.Execute();
                    break;
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Binds each CalendarEvent to a row and switches the row between header and event look.
        /// </summary>
        public class CalendarEventsItemAdapter : MvxAdapter
        {
            protected ListView _listView;
            protected Android.Content.Context _context;
            protected ResCalendarViewModel _viewModel;

            public CalendarEventsItemAdapter(ResCalendarViewModel viewModel, ListView listView, Android.Content.Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
            {
                _listView = listView;
                _context = context;
                _viewModel = viewModel;
            }
            protected override View GetBindableView(View convertView, object dataContext, ViewGroup parent, int templateId)
            {
                // The template passed in is replaced by ResCalendarItemView, so headers and events
                // always inflate the same layout and differ only by which panel is visible.
                View view = base.GetBindableView(convertView, dataContext, parent, Resource.Layout.ResCalendarItemView);
                CalendarEvent calendarEvent = dataContext as CalendarEvent;

                var diaSemana = view.FindViewById<LinearLayout>(Resource.Id.pnlSegon);
                var evento = view.FindViewById<LinearLayout>(Resource.Id.pnlEvento);

                // Rows can be recycled through convertView, so both panels get an explicit
                // visibility on every call; otherwise a reused row could show the panel left over
                // from its previous item.
                if(calendarEvent.ListItemType == CalendarEvent.ItemTypes.TYPE_HEADER)
                {
                  diaSemana.Visibility = ViewStates.Visible;
                  evento.Visibility = ViewStates.Gone;
                }
                else
                {
                  evento.Visibility = ViewStates.Visible;
                  diaSemana.Visibility = ViewStates.Gone;

                  /* Calendario, Item iconos más colorido */
                  var img_evn = view.FindViewById<ImageView>(Resource.Id.imgEvnIcon);
                  var txt_evn = view.FindViewById<TextView>(Resource.Id.txtEvnTitle);
                  // The event title is compared with the plan-type constants. For example, a title
                  // equal to PLANTYPE_LEISURE gets the leisure icon and leisure text color, while
                  // a title matching no constant falls to the default branch.
                  switch (calendarEvent.Title)
                  {
                    case Constants.PLANTYPE_PHYSIO:
                      img_evn.SetImageResource(Resource.Drawable.ic_physiotherapy);
                      // GetColor resolves the color resource to an ARGB int, which is wrapped in a
                      // Color for SetTextColor.
                      txt_evn.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.evnf_fisioboTextColor)));
                      break;
                    case Constants.PLANTYPE_LEISURE:
                      img_evn.SetImageResource(Resource.Drawable.ic_leisure);
                      txt_evn.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.evnf_ocioTextColor)));
                      break;
                    case Constants.PLANTYPE_OCUP:
                      img_evn.SetImageResource(Resource.Drawable.ic_occupational);
                      txt_evn.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.evnf_ocupacioTextColor)));
                      break;
                    case Constants.PLANTYPE_PSYCHO:
                      img_evn.SetImageResource(Resource.Drawable.ic_psychotherapy);
                      txt_evn.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.evnf_psicoTextColor)));
                      break;
                    default:
                      // Any unrecognized title shows the reports icon with the default event
                      // color.
                      img_evn.SetImageResource(Resource.Drawable.ic_reports);
                      txt_evn.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.evnf_defTextColor)));
                      break;
                  }
                }

                return view;

            }
        }

    }

}
