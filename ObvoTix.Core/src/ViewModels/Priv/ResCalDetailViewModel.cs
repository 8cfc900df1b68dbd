/*
 * Shows the calendar event held in AppSession.ActiveCalendarEvent, which ResCalendarViewModel sets
 * before navigating here.
 */
using ObvoTix.Core.DTO;
using ObvoTix.Core.Globals;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class ResCalDetailViewModel : BaseRESViewModel
    {
        

        public CalendarEvent CalendarEvent
        {
            get { return AppSession.ActiveCalendarEvent; }
        }

        public ResCalDetailViewModel()
        {

        }

        public async void Init()
        {
         
        }

    }
}
