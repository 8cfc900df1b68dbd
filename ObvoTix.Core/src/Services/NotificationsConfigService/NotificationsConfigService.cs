/*
 * Reads and updates a user's notification settings. The read is a GET keyed by user name with the
 * session id in the query, and its reply is copied into a NotificationsConfig. The update
 * serializes the settings together with the session id into a JSON body and sends it with PUT. Its
 * reply, a null reply or a 400 reply all end up as an OperationResult.
 */
using ObvoTix.Core.DTO;
using ObvoTix.Core.DTO.APIParams;
using ObvoTix.Core.DTO.APIResults;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Localization;
using ObvoTix.Core.Services.HttpService;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace ObvoTix.Core.Services.NotificationsConfigService
{
    public class NotificationsConfigService : INotificationsConfigService
    {
        private readonly IHttpService httpService;

        public NotificationsConfigService(IHttpService httpService)
        {
            this.httpService = httpService;
        }

        //=== NOTIFICATIONS CONFIG ===
        public async Task<NotificationsConfig> GetNotificationsConfigByUsername(string userName)
        {
            // The user name goes into the path unescaped.
            var url = String.Format("/ConfigNotificaciones/{0}?SesionId={1}", userName, AppSession.SessionID);

            ConfigNotificacionesAPIResult _APIResult = await httpService.ExecuteHttpCall<ConfigNotificacionesAPIResult>(url, HttpMethod.Get, null);

            // A fresh object is returned even when the reply is null, leaving UserID and
            // Configuration at their defaults.
            NotificationsConfig _NC = new NotificationsConfig();

            if (_APIResult != null)
            {
                _NC.UserID = _APIResult.UserID;
                _NC.Configuration = _APIResult.Configuration;
            }

            return _NC;
        }

        public async Task<OperationResult> ModifyNotificationsConfig(NotificationsConfig config)
        {
            // The session id travels inside the JSON body here, not in the query string as it does
            // for the GET.
            var _JSON = Newtonsoft.Json.JsonConvert.SerializeObject(new ConfigNotificacionesAPIParam() { SessionID = AppSession.SessionID, UserID = config.UserID, Configuration = config.Configuration });

            try
            {
                using (var _Content = new StringContent(_JSON))
                {
                    // This replaces StringContent's default text/plain type so the body is sent as
                    // JSON.
                    _Content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                    BaseUpdateAPIResult _APIResult = await httpService.ExecuteHttpCall<BaseUpdateAPIResult>("/ConfigNotificaciones", HttpMethod.Put, _Content);
                    // A null reply is rethrown as SARBadRequestException with the connection
                    // message and caught below, so it becomes a failed OperationResult.
                    if (_APIResult != null)
                        return new OperationResult(_APIResult.Success, _APIResult.Message);
                    else
                        throw new SARBadRequestException(LocResources.ERR_CONNECTION);
                }
            }
            catch (SARBadRequestException ex)
            {
                // For a 400 reply the message is the response body text.
                return new OperationResult(false, ex.Message);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
