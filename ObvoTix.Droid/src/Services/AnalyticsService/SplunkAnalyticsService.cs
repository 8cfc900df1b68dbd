/*
 * Reports pages, events and exceptions to Splunk MINT as log events, skipping page and event
 * logging for a logged-in super user.
 */
using System;
using Android.Content;
using Splunk.Mint;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Services.AnalyticsService;

namespace ObvoTix.Droid.Services.AnalyticsService
{
    public class SplunkAnalyticsService : IAnalyticsService
    {
        public string TrackingId = "YOUR_SPLUNK_MINT_API_KEY";
       
        public void Initialize(object AppContext = null)
        {
            // Starts the MINT session with TrackingId. AppContext must be a Context or null, since
            // any other type makes the cast throw.
            Mint.InitAndStartXamarinSession((Context)AppContext, TrackingId);
        }

        public void Track_App_Page(string PageNameToTrack)
        {
            if (AppSession.LoggedUser == null || (AppSession.LoggedUser != null && !AppSession.LoggedUser.IsAppSuperUser))
            {
                Mint.LogEvent(PageNameToTrack, MintLogLevel.Info);
            }
        }

        public void Track_App_Event(string GAEventCategory, string EventToTrack)
        {
            if (AppSession.LoggedUser == null || (AppSession.LoggedUser != null && !AppSession.LoggedUser.IsAppSuperUser))
            {
                // The category argument is ignored, and only EventToTrack becomes the event name.
                Mint.LogEvent(EventToTrack, MintLogLevel.Info);
            }
        }

        public void Track_App_Exception(string ExceptionMessageToTrack, bool isFatalException)
        {
            // Logged at Error level whatever isFatalException says, and for every user.
            Mint.LogEvent(ExceptionMessageToTrack, MintLogLevel.Error);
        }
    }
}
