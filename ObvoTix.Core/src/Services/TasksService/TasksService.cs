/*
 * Creates a task record on the remote API. The user id, center id and description are wrapped with
 * the current session id into a parameter object, serialized to JSON and sent as the body of a PUT
 * to /CrearTarea. The server's success flag and message become an OperationResult; a null response
 * becomes a failure carrying the localized save-error text, and a SARBadRequestException becomes a
 * failure carrying its own message. Any other exception is rethrown to the caller.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ObvoTix.Core.DTO;
using ObvoTix.Core.DTO.APIParams;
using ObvoTix.Core.DTO.APIResults;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Localization;
using ObvoTix.Core.Services.HttpService;

namespace ObvoTix.Core.Services.TasksService
{
    public class TasksService : ITasksService
    {
        private readonly IHttpService httpService;

        public TasksService(IHttpService httpService)
        {
            this.httpService = httpService;
        }

        public async Task<OperationResult> CreateTaskRegister(string userId, string centerIdNAV, string asrDescription)
        {
            CrearTareaAPIParam parameters = new CrearTareaAPIParam
            {
                SessionID = AppSession.SessionID,
                TaskData = new TaskRegister
                {
                    IdUser = userId,
                    IdCenterNAV = centerIdNAV,
                    Description = asrDescription
                }
            };
            string paramsJson = JsonConvert.SerializeObject(parameters);

            try
            {
                // The using block disposes the request content once the awaited call has returned
                // or thrown.
                using (StringContent contentPost = new StringContent(paramsJson))
                {
                    // The content type is set explicitly so the body is labelled as JSON.
                    contentPost.Headers.ContentType = new MediaTypeHeaderValue("application/json");

                    CrearRegistroAPIResult result = await httpService.ExecuteHttpCall<CrearRegistroAPIResult>("/CrearTarea", HttpMethod.Put, contentPost);
                    if (result != null)
                    {
                        return new OperationResult(result.Success, result.Message);
                    }
                    else
                    {
                        return new OperationResult(false, LocResources.ERR_SAVE_DATA);
                    }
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
