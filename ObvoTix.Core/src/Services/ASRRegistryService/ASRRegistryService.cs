/*
 * Builds an ASR register from the caller's identifiers and texts, wraps it with the current
 * session ID, and sends it as JSON in a PUT to /RegistroASR through the injected HTTP service. The
 * server's success flag and message become an OperationResult. A missing response or a
 * SARBadRequestException also yields a failed result, while any other exception reaches the
 * caller.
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

namespace ObvoTix.Core.Services.ASRRegistryService
{
    public class ASRRegistryService : IASRRegistryService
    {
        private readonly IHttpService httpService;

        public ASRRegistryService(IHttpService httpService)
        {
            this.httpService = httpService;
        }

        public async Task<OperationResult> CreateASRRegister(string userId, string residentId, string centerIdNAV, string asrType, string asrReason, string asrDescription)
        {
            RegistroASRAPIParam paramsAPI = new RegistroASRAPIParam();
            // The session ID is read from AppSession when the call is made, so it reflects
            // whatever session is current at that moment.
            paramsAPI.SessionID = AppSession.SessionID;
            paramsAPI.ASRData = new ASRRegister();
            paramsAPI.ASRData.IdUser = userId;
            paramsAPI.ASRData.IdResident = residentId;
            paramsAPI.ASRData.IdCenterNAV = centerIdNAV;
            paramsAPI.ASRData.ASRType = asrType;
            paramsAPI.ASRData.Reason = asrReason;
            paramsAPI.ASRData.Description = asrDescription;

            string serializedParam = JsonConvert.SerializeObject(paramsAPI);

            try
            {
                using (StringContent content = new StringContent(serializedParam))
                {
                    // StringContent is created as text/plain by default, so the media type is
                    // replaced with application/json before sending.
                    content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");

                    CrearRegistroAPIResult result = await httpService.ExecuteHttpCall<CrearRegistroAPIResult>("/RegistroASR", HttpMethod.Put, content);

                    if (result != null)
                        return new OperationResult(result.Success, result.Message);

                    // A null response is reported as a failed save carrying the localized generic
                    // save-error text.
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
