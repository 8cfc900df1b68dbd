/*
 * Outcome of a create call with its message and FinOK flag, derived directly from BaseAPIResult
 * rather than from BaseUpdateAPIResult.
 */
namespace ObvoTix.Core.DTO.APIResults
{
    public class CrearRegistroAPIResult : BaseAPIResult
    {
        [Newtonsoft.Json.JsonProperty("Mensaje")]
        public string Message { get; set; }

        [Newtonsoft.Json.JsonProperty("FinOK")]
        public bool Success { get; set; }
    }
}
