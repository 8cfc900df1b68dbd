/*
 * Reads the Entidad array of a result as Belonging items; Belongings stays null when the key is
 * absent.
 */
namespace ObvoTix.Core.DTO.APIResults
{
    public class EnseresAPIResult : BaseAPIResult
    {
        [Newtonsoft.Json.JsonProperty("Entidad")]
        public Belonging[] Belongings { get; set; }
    }
}
