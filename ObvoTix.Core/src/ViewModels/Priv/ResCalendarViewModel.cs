/*
 * Shows the active resident's calendar one week at a time. StartDate begins on a Monday, and
 * setting it always puts EndDate six days later; ReloadData asks for the resident's episode events
 * between those dates. The loaded list feeds two derived views, one nested by day and one flat
 * with a header row before each day, and both are rebuilt on every read. The week commands move
 * StartDate by seven days and reload.
 */
using ObvoTix.Core.DTO;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Localization;
using ObvoTix.Core.Services.CalendarEventsService;
using ObvoTix.Core.Services.DialogsService;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class ResCalendarViewModel : BaseRESViewModel
    {
        private readonly ICalendarEventsService _calendarEventsService;
        private readonly IDialogsService _dialogsService;

        private List<CalendarEvent> _calendarEvents = new List<CalendarEvent>();
        public List<CalendarEvent> CalendarEvents
        {
            get { return _calendarEvents; }
            // The grouped and headed views are computed from this list, so they are raised here
            // too. It is empty until the first load ends.
            set
            {
                _calendarEvents = value;
                RaisePropertyChanged(() => CalendarEvents);
                RaisePropertyChanged(() => GroupedEvents);
                RaisePropertyChanged(() => HeadedEvents);
            }
        }

        /// <summary>
        /// Builds a fresh collection on every read. Events are grouped by calendar day, ignoring
        /// time, and groups keep the order in which each day first appears, not sorted order. For
        /// events on Tue, Mon, Tue this gives two groups: Tue with two events, then Mon with one.
        /// </summary>
        public MvvmCross.ViewModels.MvxObservableCollection<MvvmCross.ViewModels.MvxObservableCollection<CalendarEvent>> GroupedEvents
        {
            get
            {
                var groups = CalendarEvents.GroupBy(e => e.EventDate.Date);
                var groupedEvents = new MvvmCross.ViewModels.MvxObservableCollection<MvvmCross.ViewModels.MvxObservableCollection<CalendarEvent>>();
                foreach (var g in groups)
                {
                    groupedEvents.Add(new MvvmCross.ViewModels.MvxObservableCollection<CalendarEvent>(g.AsEnumerable()));
                }
                return groupedEvents;
            }
        }

        /// <summary>
        /// Each day group starts with a new CalendarEvent whose EventDate is the day at midnight
        /// and whose type is TYPE_HEADER, followed by that day's events. The events are the stored
        /// objects, so their ListItemType is overwritten with TYPE_ITEM on each read. Three events
        /// on two days give five entries.
        /// </summary>
        public List<CalendarEvent> HeadedEvents
        {
            get
            {
                var groups = CalendarEvents.GroupBy(e => e.EventDate.Date);
                List<CalendarEvent> headedEvents = new List<CalendarEvent>();
                foreach (var g in groups)
                {
                    headedEvents.Add(new CalendarEvent { EventDate = g.Key, ListItemType = CalendarEvent.ItemTypes.TYPE_HEADER });

                    foreach (var e in g)
                    {
                        e.ListItemType = CalendarEvent.ItemTypes.TYPE_ITEM;
                        headedEvents.Add(e);
                    }
                }

                return headedEvents;
            }
        }

        private DateTime _startDate;
        public DateTime StartDate
        {
            get { return _startDate; }
            set
            {
                _startDate = value;
                // Going through the EndDate setter raises its change. This setter raises
                // DateInterval but never StartDate itself. A Monday start yields the following
                // Sunday.
                EndDate = StartDate.AddDays(6);
                RaisePropertyChanged(() => DateInterval);
            }
        }

        private DateTime _endDate;
        public DateTime EndDate
        {
            get { return _endDate; }
            set
            {
                _endDate = value;
                RaisePropertyChanged(() => EndDate);
            }
        }

        public string DateInterval
        {
            get
            {
                // Dates are formatted as dd/MM/yyyy, where the slash becomes the current culture's
                // date separator.
                return string.Format("{0} - {1}", StartDate.ToString("dd/MM/yyyy"), EndDate.ToString("dd/MM/yyyy"));
            }
        }

        private bool _isRefreshing;
        public bool IsRefreshing
        {
            get { return _isRefreshing; }
            set
            {
                _isRefreshing = value;
                RaisePropertyChanged(() => IsRefreshing);
            }
        }

        public ResCalendarViewModel(ICalendarEventsService calendarEventsService, IDialogsService dialogsService)
        {
            _calendarEventsService = calendarEventsService;
            _dialogsService = dialogsService;
            // The first week is computed from the current local time with Monday as its first day,
            // and the StartDate setter also fills EndDate.
            StartDate = WeekHelper.GetFirstDayOfWeek(DateTime.Now, DayOfWeek.Monday); 
        }

        public void Init()
        {

        }

        public override void Start()
        {
            base.Start();

            ReloadData();
        }

        public IMvxCommand NextWeekCommand
        {
            get
            {
                return new MvvmCross.Commands.MvxAsyncCommand(NextWeekExecute);
            }
        }
        
        /// <summary>
        /// StartDate moves before the reload so the request uses the new week's range.
        /// PrevWeekExecute does the same with minus seven days.
        /// </summary>
        private async Task NextWeekExecute()
        {
            this.StartDate = StartDate.AddDays(7);
            await ReloadData();
        }

        public IMvxCommand PrevWeekCommand
        {
            get
            {
                return new MvxAsyncCommand(PrevWeekExecute);
            }
        }

        private async Task PrevWeekExecute()
        {
            this.StartDate = StartDate.AddDays(-7);
            await ReloadData();
        }

        public IMvxCommand<CalendarEvent> EventDetailCommand
        {
            get
            {
                return new MvxCommand<CalendarEvent>(eventItem =>
                {
                    EventDetailExecute(eventItem);
                });
            }
        }

        public void EventDetailExecute(CalendarEvent eventItem)
        {
            // Header rows from HeadedEvents never set EpisodeID, so it keeps its default and fails
            // this check, and tapping them does nothing.
            if (eventItem.EpisodeID > 0)
            {
                AppSession.ActiveCalendarEvent = eventItem;
                this.NavigationService.Navigate<ResCalDetailViewModel>();
            }
        }

        public IMvxCommand EventsLegendCommand
        {
            get
            {
                return new MvxCommand(EventsLegendExecute);
            }
        }

        private void EventsLegendExecute()
        {
            _dialogsService.ShowEventsLegend(new LegendViewModel());
        }

        public IMvxCommand ReloadCommand
        {
            get
            {
                return new MvxAsyncCommand(ReloadData);
            }
        }
        
        public async Task ReloadData()
        {
            IsRefreshing = true;
            try
            {
                // A failure other than an invalid session leaves the previous week's events in
                // place while StartDate already shows the new week.
                CalendarEvents = await _calendarEventsService.GetCalendarEvents(this.ActiveResident.GCREpisodeID, StartDate, EndDate);
            }
            catch (SARInvalidSessionException)
            {
                ExceptionHandling.HandleSessionException();
            }
            finally
            {
                IsRefreshing = false;
            }
        }

        protected override void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ActiveResident")
            {
                base.OnPropertyChanged(sender, e);
                ReloadData();
            }
        }

        /// <summary>
        /// Maps a zero-based index starting at Monday to its localized name: 0 gives Monday, 6
        /// gives Sunday, and anything else gives (???).
        /// </summary>
        private string GetWeekDayText(int day)
        {
            switch (day)
            {
                case 0:
                    return LocResources.LBL_MONDAY;
                case 1:
                    return LocResources.LBL_TUESDAY;
                case 2:
                    return LocResources.LBL_WEDNESDAY;
                case 3:
                    return LocResources.LBL_THURSDAY;
                case 4:
                    return LocResources.LBL_FRIDAY;
                case 5:
                    return LocResources.LBL_SATURDAY;
                case 6:
                    return LocResources.LBL_SUNDAY;
                default:
                    return "(???)";
            }
        }

    }
}
