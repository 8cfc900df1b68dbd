/*
 * A task record with id, status text, NAV center id, user id and description, all held as strings.
 */
namespace ObvoTix.Core.DTO
{
    public class TaskRegister : BaseDTO
    {
        [Newtonsoft.Json.JsonProperty("Id")]
        public string ID { get; set; }

        [Newtonsoft.Json.JsonProperty("Estado")]
        public string Status { get; set; }

        [Newtonsoft.Json.JsonProperty("IdCentroNAV")]
        public string IdCenterNAV { get; set; }

        [Newtonsoft.Json.JsonProperty("IdUsuario")]
        public string IdUser { get; set; }

        [Newtonsoft.Json.JsonProperty("Descripcion")]
        public string Description { get; set; }
    }
}
