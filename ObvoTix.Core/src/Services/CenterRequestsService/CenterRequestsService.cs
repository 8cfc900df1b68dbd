/*
 * Sends a caller-built CenterRequest to the server as JSON in a PUT to /CrearSolicitudCentro,
 * wrapped together with the current session ID. The response's success flag and message are
 * returned as an OperationResult. A null response gives a failed result with the localized
 * save-error text, a SARBadRequestException gives a failed result with its message, and any other
 * exception is rethrown.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ObvoTix.Core.DTO;
using ObvoTix.Core.DTO.APIParams;
using ObvoTix.Core.DTO.APIResults;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Localization;
using ObvoTix.Core.Services.HttpService;

namespace ObvoTix.Core.Services.CenterRequestsService
{
    public class CenterRequestsService : ICenterRequestsService
    {
        private readonly IHttpService httpService;

        public CenterRequestsService(IHttpService httpService)
        {
            this.httpService = httpService;
        }

        public async Task<OperationResult> CreateCenterRequest(CenterRequest centerRequest)
        {
            //Add session id 
            string serializedParam = JsonConvert.SerializeObject(new CrearSolicitudCentroAPIParam() { SessionID = AppSession.SessionID, RequestData = centerRequest });

            try
            {
                using (StringContent content = new StringContent(serializedParam))
                {
                    // StringContent is created as text/plain by default, so the content type is
                    // set to application/json before the PUT.
                    content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");

                    CrearRegistroAPIResult result = await httpService.ExecuteHttpCall<CrearRegistroAPIResult>("/CrearSolicitudCentro", HttpMethod.Put, content);

                    if (result != null)
                        return new OperationResult(result.Success, result.Message);

                    return new OperationResult(false, LocResources.ERR_SAVE_DATA);
                }
            }
            catch (SARBadRequestException ex)
            {
                return new OperationResult(false, ex.Message);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
