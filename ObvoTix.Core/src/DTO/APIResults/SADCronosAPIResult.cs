/*
 * Weekly schedule result whose Entidad array is read as SADRealSchedule entries, not as
 * SADSchedule.
 */
namespace ObvoTix.Core.DTO.APIResults
{
    /// <summary>
    /// SAD - Cronograma semanal
    /// </summary>
    public class SADCronosAPIResult : BaseAPIResult
    {
        [Newtonsoft.Json.JsonProperty("Entidad")]
        public SADRealSchedule[] RealSchedules { get; set; }
    }
}
