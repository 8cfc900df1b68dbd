/*
 * Sends screen views, events and exceptions to Google Analytics through one tracker held in static
 * fields, so every instance shares it. Initialize must run first, because each Track method uses
 * GATracker without a null check. Page and event hits are skipped for a logged-in super user,
 * while exception hits are sent for everyone.
 */
using System;
using Android.Content;
using Android.Gms.Analytics;
using static Android.Gms.Analytics.HitBuilders;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Services.AnalyticsService;

namespace ObvoTix.Droid.Services.AnalyticsService
{
    public class GoogleAnalyticsService : IAnalyticsService
    {
        public string TrackingId = "UA-XXXXXXXX-X";
        /// <summary>
        /// Static, so a second Initialize replaces the instance and tracker for all instances.
        /// </summary>
        private static GoogleAnalytics GAInstance;
        private static Tracker GATracker;

        #region IAnalytics implementation

        public void Initialize(object AppContext = null)
        {
            // A null AppContext passes null on to GetInstance, and a non-Context object makes the
            // cast throw.
            GAInstance = GoogleAnalytics.GetInstance(((Context)AppContext)?.ApplicationContext);
            GAInstance.SetLocalDispatchPeriod(10); //Upload every 10 secs
            GATracker = GAInstance.NewTracker(TrackingId);
                        
            //Catch uncaught app errors
            GATracker.EnableExceptionReporting(true);
            //Use Google Adversiting ID Service
            GATracker.EnableAdvertisingIdCollection(true);
        }

        public void Track_App_Page(string PageNameToTrack)
        {
            // Reduces to LoggedUser == null || !IsAppSuperUser, so a signed-out session is tracked
            // and a super user is not.
            if (AppSession.LoggedUser == null || (AppSession.LoggedUser != null && !AppSession.LoggedUser.IsAppSuperUser))
            {
                GATracker.SetScreenName(PageNameToTrack);
                GATracker.Send(new HitBuilders.ScreenViewBuilder().Build());
            }
        }

        public void Track_App_Event(string GAEventCategory, string EventToTrack)
        {
            if (AppSession.LoggedUser == null || (AppSession.LoggedUser != null && !AppSession.LoggedUser.IsAppSuperUser))
            {
                var gaEvent = new EventBuilder();
                gaEvent.SetCategory(GAEventCategory);
                gaEvent.SetAction(EventToTrack);
                // Every event carries the fixed label "AppEvent"; only category and action vary.
                gaEvent.SetLabel("AppEvent");

                GATracker.Send(gaEvent.Build());
            }
        }

        public void Track_App_Exception(string ExceptionMessageToTrack, bool isFatalException)
        {

            // Log the exception.
            var gaException = new ExceptionBuilder();
            gaException.SetDescription(ExceptionMessageToTrack);
            gaException.SetFatal(isFatalException);

            GATracker.Send(gaException.Build());
        }

        #endregion
    }
}
