/*
 * Reads a single family report from Entidad; the plural result reads the same key as an array.
 */
namespace ObvoTix.Core.DTO.APIResults
{
    public class InformeFamiliaAPIResult : BaseAPIResult
    {
        [Newtonsoft.Json.JsonProperty("Entidad")]
        public FamilyReport Report { get; set; }
    }
}
