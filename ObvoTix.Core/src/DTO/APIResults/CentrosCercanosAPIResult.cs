/*
 * Reads the same Entidad key as the single-center result, but as an array of centers.
 */
namespace ObvoTix.Core.DTO.APIResults
{
    public class CentrosCercanosAPIResult : BaseAPIResult
    {
        [Newtonsoft.Json.JsonProperty("Entidad")]
        public Center[] Centers { get; set; }
    }
}
