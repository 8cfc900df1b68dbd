/*
 * Gets the calendar events for one id between a start and an end DateTime, asynchronously.
 */
using ObvoTix.Core.DTO;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ObvoTix.Core.Services.CalendarEventsService
{
    public interface ICalendarEventsService
    {
        Task<List<CalendarEvent>> GetCalendarEvents(string id, DateTime start, DateTime end);
    }
}
