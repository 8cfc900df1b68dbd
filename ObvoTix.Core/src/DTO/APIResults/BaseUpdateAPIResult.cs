/*
 * Result of an update call: the server's message text and FinOK success flag, plus the inherited
 * session id.
 */
namespace ObvoTix.Core.DTO.APIResults
{
    public class BaseUpdateAPIResult : BaseAPIResult
    {
        [Newtonsoft.Json.JsonProperty("Mensaje")]
        public string Message { get; set; }

        [Newtonsoft.Json.JsonProperty("FinOK")]
        public bool Success { get; set; }
    }
}
