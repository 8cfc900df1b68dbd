/*
 * Reads the Entidad array as personal plans, alongside the inherited session id.
 */
namespace ObvoTix.Core.DTO.APIResults
{
    public class PlanesPersonalesAPIResult : BaseAPIResult
    {
        [Newtonsoft.Json.JsonProperty("Entidad")]
        public PersonalPlan[] PersonalPlans { get; set; }
    }
}
