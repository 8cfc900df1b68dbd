/*
 * Writes each page, event and exception reported through IAnalyticsService to standard output with
 * an "[analytics]" prefix, and Initialize does nothing, so the other calls need no setup first.
 */
using System;
using ObvoTix.Core.Services.AnalyticsService;

namespace ObvoTix.ConsoleHost
{
    /// <summary>
    /// Prints one line for each tracked page, event and exception.
    /// </summary>
    public class ConsoleAnalyticsService : IAnalyticsService
    {
        public void Initialize(object AppContext = null)
        {
        }

        public void Track_App_Page(string PageNameToTrack)
        {
            Console.WriteLine($"[analytics] page {PageNameToTrack}");
        }

        public void Track_App_Event(string GAEventCategory, string EventToTrack)
        {
            Console.WriteLine($"[analytics] event {GAEventCategory}/{EventToTrack}");
        }

        public void Track_App_Exception(string ExceptionMessageToTrack, bool isFatalException)
        {
            // The fatal marker goes right after the word "exception": the message "timeout" with
            // isFatalException true prints "[analytics] exception (fatal): timeout".
            Console.WriteLine($"[analytics] exception{(isFatalException ? " (fatal)" : "")}: {ExceptionMessageToTrack}");
        }
    }
}
