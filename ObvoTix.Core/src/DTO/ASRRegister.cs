/*
 * Body of a new suggestion or complaint sent to the backend. Newtonsoft.Json writes each property
 * under its Spanish JSON name, so renaming a C# property leaves the wire format unchanged, while
 * changing an attribute name breaks it.
 */
namespace ObvoTix.Core.DTO
{
    /// <summary>
    /// Registro ASR (sugerencia o reclamación) a crear.
    /// </summary>
    public class ASRRegister : BaseDTO
    {
        [Newtonsoft.Json.JsonProperty("IdUsuario")]
        public string IdUser { get; set; }

        [Newtonsoft.Json.JsonProperty("IdResidente")]
        public string IdResident { get; set; }

        [Newtonsoft.Json.JsonProperty("IdCentroNAV")]
        public string IdCenterNAV { get; set; }

        [Newtonsoft.Json.JsonProperty("Tipo")]
        public string ASRType { get; set; }

        [Newtonsoft.Json.JsonProperty("Motivo")]
        public string Reason { get; set; }

        [Newtonsoft.Json.JsonProperty("Descripcion")]
        public string Description { get; set; }
    }
}
