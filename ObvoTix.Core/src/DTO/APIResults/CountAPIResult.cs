/*
 * Carries one integer read from the JSON key "Number"; a missing key leaves Count at 0.
 */
namespace ObvoTix.Core.DTO.APIResults
{
    public class CountAPIResult : BaseAPIResult
    {
        [Newtonsoft.Json.JsonProperty("Number")]
        public int Count { get; set; }
    }
}
