/*
 * Reads the Entidad array as calendar events; an empty JSON array gives an empty array, not null.
 */
namespace ObvoTix.Core.DTO.APIResults
{
    public class EventosAPIResult : BaseAPIResult
    {
        [Newtonsoft.Json.JsonProperty("Entidad")]
        public CalendarEvent[] CalendarEvents { get; set; }
    }
}
