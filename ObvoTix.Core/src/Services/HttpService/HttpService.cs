using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Localization;
using ObvoTix.Core.DTO.APIResults;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Globals;

namespace ObvoTix.Core.Services.HttpService
{
    /// <summary>
    /// Single gateway for every API call; endpoint paths are appended to BaseUrl.
    /// </summary>
    public class HttpService : IHttpService
    {
        public static string BaseUrl { get; set; } = "https://app.residences.example/api";

        // One client serves every call, so no call leaves a client and its sockets behind.
        private static readonly HttpClient _client = new HttpClient();

        public HttpService()
        {

        }

        public async Task<T> ExecuteHttpCall<T>(string url, HttpMethod method, HttpContent content = null)
        {
            // Each call keeps its own response and disposes it once it is read.
            HttpResponseMessage _response = null;

            var _Url = $"{BaseUrl}{url}";

            try
            {
                // Only GET, POST and PUT are handled; any other method leaves _response null.
                switch (method.Method)
                {
                    case "GET":
                        _response = await _client.GetAsync(_Url);
                        break;
                    case "POST":
                        _response = await _client.PostAsync(_Url, content);
                        break;
                    case "PUT":
                        _response = await _client.PutAsync(_Url, content);
                        break;
                }

                // Any 2xx body is deserialized as T; an empty body gives null.
                if (_response.IsSuccessStatusCode)
                {
                    return JsonConvert.DeserializeObject<T>(await _response.Content.ReadAsStringAsync());
                }

                switch (_response.StatusCode)
                {
                    // A 400 is surfaced with the raw body text as the message, which the services
                    // show to the user.
                    case HttpStatusCode.BadRequest: //400
                        var _message = await _response.Content.ReadAsStringAsync();
                        throw new SARBadRequestException(_message);

                    // A 401 is passed up as an expired or invalid session for the caller to
                    // handle.
                    case HttpStatusCode.Unauthorized: //401
                        throw new SARInvalidSessionException();
                }
                
            }
            catch (HttpRequestException)
            {
                // Network failures are reported through the global handler rather than thrown, and
                // the method then returns default(T).
                ExceptionHandling.HandleCriticalException(new Exception(LocResources.ERR_CONNECTION), null);
            }
            finally
            {
                _response?.Dispose();
            }

            // Other non-success codes, such as 500, also end here, so callers must handle null.
            return default(T);
        }
    }
}
