/*
 * Login response holding up to three account kinds, each read from its own key. Any key absent
 * from the JSON leaves that account null.
 */
namespace ObvoTix.Core.DTO.APIResults
{
    public class LoginAPIResult : BaseAPIResult
    {
        [Newtonsoft.Json.JsonProperty("Cuenta")]
        public SFUserAccount LoggedUser { get; set; }

        [Newtonsoft.Json.JsonProperty("CuentaSAD")]
        public SADUserAccount LoggedSADUser { get; set; }

        [Newtonsoft.Json.JsonProperty("CuentaTAD")]
        public TADUserAccount LoggedTADUser { get; set; }
    }
}
