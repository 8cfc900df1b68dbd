/*
 * Reads a user's notification configuration by user name and writes a changed configuration back.
 * The write reports its outcome as an OperationResult.
 */
using System.Threading.Tasks;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Services.HttpService;
using System.Net.Http;

namespace ObvoTix.Core.Services.NotificationsConfigService
{
    /// <summary>
    /// Servicio de configuración de notificaciones
    /// </summary>
	public interface INotificationsConfigService
	{
		Task<NotificationsConfig> GetNotificationsConfigByUsername(string userName);
		Task<OperationResult> ModifyNotificationsConfig(NotificationsConfig config);
	}
}
