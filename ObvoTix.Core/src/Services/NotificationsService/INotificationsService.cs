/*
 * Sets up notifications for a user identified by a string tag and returns nothing.
 */
using ObvoTix.Core.Services.HttpService;
using System.Net.Http;

namespace ObvoTix.Core.Services.NotificationsService
{
    /// <summary>
    /// Servicio de notificaciones
    /// </summary>
    public interface INotificationsService
    {
        void SetupNotifications(string userTag);
    }
}
