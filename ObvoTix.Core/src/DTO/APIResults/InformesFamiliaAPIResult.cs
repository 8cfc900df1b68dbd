/*
 * Reads the Entidad array as family reports; the single-report result reads the same key as one
 * object.
 */
namespace ObvoTix.Core.DTO.APIResults
{
    public class InformesFamiliaAPIResult : BaseAPIResult
    {
        [Newtonsoft.Json.JsonProperty("Entidad")]
        public FamilyReport[] Reports { get; set; }
    }
}
