/*
 * Fetches calendar events for an id between two dates with one GET to /Eventos. It returns an
 * empty list when the response or its event list is null.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using ObvoTix.Core.DTO;
using ObvoTix.Core.DTO.APIResults;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Services.HttpService;

namespace ObvoTix.Core.Services.CalendarEventsService
{
    public class CalendarEventsService : ICalendarEventsService
    {
        private readonly IHttpService httpService;

        public CalendarEventsService(IHttpService httpService)
        {
            this.httpService = httpService;
        }

        public async Task<List<CalendarEvent>> GetCalendarEvents(string id, DateTime start, DateTime end)
        {
            // Only the date part is sent, formatted as yyyyMMdd, so any time of day on start or
            // end is dropped; both bounds use the same pattern.
            string startString = start.ToString("yyyyMMdd");
            string endString = end.ToString("yyyyMMdd");

            string requestUrl = $"/Eventos/{id}/{startString}/{endString}?SesionId={AppSession.SessionID}";

            EventosAPIResult result = await httpService.ExecuteHttpCall<EventosAPIResult>(requestUrl, HttpMethod.Get);

            return result != null && result.CalendarEvents != null ? new List<CalendarEvent>(result.CalendarEvents) : new List<CalendarEvent>();
        }
    }
}
