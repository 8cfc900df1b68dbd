/*
 * Reference lists returned in one response: provinces, center types, SF province and country
 * lists, backend variables, and a set of MasterSF lists. Each array comes from its own JSON key
 * and is null when that key is missing.
 */
namespace ObvoTix.Core.DTO.APIResults
{
    public class MaestrosAPIResult : BaseAPIResult
    {
        [Newtonsoft.Json.JsonProperty("MaestroProvincia")]
        public Province[] Provinces { get; set; }

        [Newtonsoft.Json.JsonProperty("MaestroTipoCentro")]
        public CenterType[] CenterTypes { get; set; }

        /// <summary>
        /// ProvincesSF and CountriesSF use their own types, separate from the Province list above.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("MaestroProvinciaSF")]
        public ProvinceSF[] ProvincesSF { get; set; }

        [Newtonsoft.Json.JsonProperty("MaestroPaisSF")]
        public CountrySF[] CountriesSF { get; set; }

        [Newtonsoft.Json.JsonProperty("Variables")]
        public Variable[] Variables { get; set; }

        /// <summary>
        /// From here on every list has the MasterSF type and is told apart only by its JSON key, so
        /// swapping two key strings silently changes which list a property receives.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("MaestroASREstado")]
        public MasterSF[] ASRStatusSF { get; set; }

        [Newtonsoft.Json.JsonProperty("MaestroASROrigen")]
        public MasterSF[] ASRSourceSF { get; set; }

        [Newtonsoft.Json.JsonProperty("MaestroASRTipo")]
        public MasterSF[] ASRTypeSF { get; set; }

        [Newtonsoft.Json.JsonProperty("MaestroASRTipoServicio")]
        public MasterSF[] ASRServiceTypeSF { get; set; }

        [Newtonsoft.Json.JsonProperty("MaestroASRTipoEmisor")]
        public MasterSF[] ASREmitterTypeSF { get; set; }

        [Newtonsoft.Json.JsonProperty("MaestroASRReceptor")]
        public MasterSF[] ASRReceiverSF { get; set; }

        [Newtonsoft.Json.JsonProperty("MaestroASRResponsableAccion")]
        public MasterSF[] ASRResponsibleSF { get; set; }

        [Newtonsoft.Json.JsonProperty("MaestroASRMotivo")]
        public MasterSF[] ASRReasonSF { get; set; }

        [Newtonsoft.Json.JsonProperty("MaestroComida")]
        public MasterSF[] CCNMealSF { get; set; }
    }
}
