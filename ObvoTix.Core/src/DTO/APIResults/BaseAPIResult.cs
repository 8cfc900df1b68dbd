/*
 * Base type of the API results here; it reads the session id from the JSON key "SesionId".
 */
namespace ObvoTix.Core.DTO.APIResults
{
    public class BaseAPIResult
    {
        [Newtonsoft.Json.JsonProperty("SesionId")]
        public string SessionID { get; set; }
    }
}
