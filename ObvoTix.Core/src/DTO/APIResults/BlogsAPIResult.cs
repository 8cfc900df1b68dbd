/*
 * Reads the Entidad array of a result as blog entries; BlogEntries stays null when the key is
 * absent.
 */
namespace ObvoTix.Core.DTO.APIResults
{
    public class BlogsAPIResult : BaseAPIResult
    {
        [Newtonsoft.Json.JsonProperty("Entidad")]
        public BlogEntry[] BlogEntries { get; set; }
    }
}
