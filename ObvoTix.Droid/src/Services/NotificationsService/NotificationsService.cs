/*
 * Registers the device for GCM push notifications after checking the device and the manifest,
 * using GlobalContext.CurrentActivity as the context for every call.
 */
using ObvoTix.Core;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Services.NotificationsService;
using Android.Content;
using Gcm.Client;
using ObvoTix.Core.Helpers;

namespace ObvoTix.Droid.Services.NotificationsService
{
    public class NotificationsService : INotificationsService
    {
        public NotificationsService()
        {
        }


        public void SetupNotifications(string userTag)
        {

            // Check to ensure everything's set up right
            GcmClient.CheckDevice(GlobalContext.CurrentActivity);
            // Both checks run before Register, so a device or manifest problem shows up before
            // registration is attempted.
            GcmClient.CheckManifest(GlobalContext.CurrentActivity);

            // Register for push notifications
            GcmClient.Register(GlobalContext.CurrentActivity, new string[] { "YOUR_GCM_SENDER_ID"});
        }
    }
}
