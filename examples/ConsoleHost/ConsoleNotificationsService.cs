using System;
using ObvoTix.Core.Services.NotificationsService;

namespace ObvoTix.ConsoleHost
{
    /// <summary>
    /// Prints the registration for push notifications that the Android app makes.
    /// </summary>
    public class ConsoleNotificationsService : INotificationsService
    {
        public void SetupNotifications(string userTag)
        {
            Console.WriteLine($"[notifications] registering for push notifications with tag {userTag}");
        }
    }
}
