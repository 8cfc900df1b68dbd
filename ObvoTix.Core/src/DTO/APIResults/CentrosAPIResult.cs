/*
 * Reads the Entidad key of a result as a single center object, not an array.
 */
namespace ObvoTix.Core.DTO.APIResults
{
    public class CentrosAPIResult : BaseAPIResult
    {
        [Newtonsoft.Json.JsonProperty("Entidad")]
        public Center Center { get; set; }
    }
}
