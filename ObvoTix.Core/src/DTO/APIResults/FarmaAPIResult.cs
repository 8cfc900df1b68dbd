/*
 * Reads the Entidad array as PlanFarma items, alongside the inherited session id.
 */
namespace ObvoTix.Core.DTO.APIResults
{
    public class FarmaAPIResult : BaseAPIResult
    {
        [Newtonsoft.Json.JsonProperty("Entidad")]
        public PlanFarma[] PlanFarmas { get; set; }
    }
}
