/*
 * Loads a resident's real schedule one Monday-based week at a time and presents it for binding in
 * two shapes. Setting StartDate moves EndDate six days on, and the EndDate setter recomputes
 * HasNextWeek. ReloadData then fetches the events between those two dates into CalendarEvents.
 * Each assignment to CalendarEvents re-raises GroupedEvents and HeadedEvents, which are rebuilt
 * from the list on every read and not stored. The week commands shift StartDate by seven days
 * before reloading, so the query always uses the new range.
 */
using System;using System.Collections.ObjectModel;using System.Collections.Generic;
using MvvmCross.Commands;using MvvmCross.ViewModels;using System.Linq;
using System.Threading.Tasks;using ObvoTix.Core.DTO;using ObvoTix.Core.Globals;using ObvoTix.Core.Localization;
using ObvoTix.Core.Services.SADRealScheduleService;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Helpers;
using System.Linq.Expressions;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class SADRealScheduleViewModel : BaseSADViewModel
    {
        private readonly ISADRealScheduleService _realScheduleService;
        private readonly IDialogsService _dialogsService;

        private List<SADRealSchedule> _calendarEvents = new List<SADRealSchedule>();
        /// <summary>
        /// The grouped views are only re-raised when a new list is assigned; changing items inside
        /// the current list raises nothing.
        /// </summary>
        public List<SADRealSchedule> CalendarEvents
        {
            get { return _calendarEvents; }
            set
            {
                _calendarEvents = value;
                RaisePropertyChanged(() => CalendarEvents);
                RaisePropertyChanged(() => GroupedEvents);
                RaisePropertyChanged(() => HeadedEvents);
            }
        }

        /// <summary>
        /// Builds one inner collection per calendar day that has events, so days without events
        /// produce no group. For events on a Monday and a Wednesday, the result holds two
        /// collections, with Monday's first.
        /// </summary>
        public MvxObservableCollection<MvxObservableCollection<SADRealSchedule>> GroupedEvents
        {
            get
            {
                // Ordering by date before grouping keeps the day groups in calendar order; GroupBy
                // keeps the order in which each key first appears. Before the first load ends
                // the list is empty.
                var groups = CalendarEvents.OrderBy(e => e.Fecha.Date).GroupBy(e => e.Fecha.Date);

                MvxObservableCollection<MvxObservableCollection<SADRealSchedule>> grpEvents = new MvxObservableCollection<MvxObservableCollection<SADRealSchedule>>();
                foreach (var g in groups)
                {
                    grpEvents.Add(new MvxObservableCollection<SADRealSchedule>(g.AsEnumerable<SADRealSchedule>()));
                }
                return grpEvents;
            }
        }

        /// <summary>
        /// Flattens the days into one list in which each day's events follow a header item that
        /// carries only that day's date. Two Monday events and one Wednesday event give header,
        /// item, item, header, item.
        /// </summary>
        public List<SADRealSchedule> HeadedEvents
        {
            get{
                var groups = CalendarEvents.OrderBy(e => e.Fecha.Date).GroupBy(e => e.Fecha.Date);

                List<SADRealSchedule> headedEvents = new List<SADRealSchedule>();
                foreach (var g in groups)
                {
                    //Header item
                    headedEvents.Add(new SADRealSchedule { Fecha = g.Key, ListItemType = SADRealSchedule.ItemTypes.TYPE_HEADER });

                    //Normal items
                    foreach (var r in g)
                    {
                        // This marks the shared event objects themselves, so they also carry
                        // TYPE_ITEM when read through CalendarEvents or GroupedEvents.
                        r.ListItemType = SADRealSchedule.ItemTypes.TYPE_ITEM;
                        headedEvents.Add(r);
                    }
                }
                return headedEvents;
            }
        }

        private DateTime _startDate;
        public DateTime StartDate
        {
            get { return _startDate; }
            // The range is seven days inclusive: a Monday start gives the following Sunday as
            // EndDate. EndDate is assigned through its setter so that HasNextWeek is refreshed as
            // well.
            set
            {
                _startDate = value;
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
                // This is true only when the whole week lies before today. For the week that
                // contains today, the Sunday is not earlier than today, so the value is false.
                HasNextWeek = (_endDate.Date < DateTime.Now.Date);
                RaisePropertyChanged(() => EndDate);
            }
        }

        public string DateInterval
        {
            get
            {
                // In a .NET custom format the "/" is replaced by the current culture's date
                // separator, so the separator shown follows the device culture.
                return string.Format("{0} - {1}", StartDate.ToString("dd/MM/yyyy"), EndDate.ToString("dd/MM/yyyy"));
            }
        }

        private bool _hasNextWeek;
        public bool HasNextWeek
        {
            get { return _hasNextWeek; }
            set
            {
                _hasNextWeek = value;
                RaisePropertyChanged(() => HasNextWeek);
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
    

        /// <summary>
        /// Assigning StartDate here runs its setter, which sets EndDate and HasNextWeek before any
        /// load.
        /// </summary>
        public SADRealScheduleViewModel(ISADRealScheduleService realScheduleService, IDialogsService dialogsService)
        {
            _realScheduleService = realScheduleService;
            _dialogsService = dialogsService;

            //Start with current week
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
            // Each read builds a new command. The handler moves StartDate before reloading, so the
            // fetch uses the new week.
            get { return new MvxAsyncCommand(NextWeekExecute); }
        }
        private async Task NextWeekExecute()
        {
            StartDate = StartDate.AddDays(7);
            await ReloadData();
        }

        public IMvxCommand PrevWeekCommand
        {
            get { return new MvxAsyncCommand(PrevWeekExecute); }
        }
        private async Task PrevWeekExecute()
        {
            StartDate = StartDate.AddDays(-7);
            await ReloadData();
        }

        public IMvxCommand<CalendarEvent> EventDetailCommand
        {
            get { return new MvxCommand<CalendarEvent>((eventItem) => EventDetailExecute(eventItem)); }
        }

        public void EventDetailExecute(CalendarEvent eventItem)
        {
            // Events whose EpisodeID is zero or less are ignored, and no navigation happens.
            if (eventItem.EpisodeID > 0)
            {
                //Save selected event to show detail in another view
                AppSession.ActiveCalendarEvent = eventItem;
                NavigationService.Navigate<ResCalDetailViewModel>();
            }
        }

        public IMvxCommand EventsLegendCommand
        {
            get { return new MvxCommand(EventsLegendExecute); }
        }

        private void EventsLegendExecute()
        {
            _dialogsService.ShowEventsLegend(new LegendViewModel());
        }

        public IMvxCommand ReloadCommand
        {
            get { return new MvxAsyncCommand(ReloadData); }
        }

        /// <summary>
        /// IsRefreshing is true for the whole fetch and is cleared in finally whatever the outcome.
        /// An invalid session goes to the shared session handler and CalendarEvents keeps its
        /// previous list; any other exception propagates to the caller.
        /// </summary>
        public async Task ReloadData()
        {
            IsRefreshing = true;
            try
            {
                // The request covers StartDate to EndDate, the seven days set by the StartDate
                // setter, for the active attended person's document number and delegation.
                CalendarEvents = await _realScheduleService.GetRealSchedules(ActiveAttended.NumDoc, ActiveAttended.IdDelegacion, StartDate, EndDate);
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

        /// <summary>
        /// Maps 0 to Monday through 6 to Sunday, which is a Monday-first index unlike DayOfWeek,
        /// where 0 is Sunday. Any value outside 0 to 6 yields a placeholder text.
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
