/*
 * Reads the Entidad array of a result as employees; Employees stays null when the key is absent.
 */
namespace ObvoTix.Core.DTO.APIResults
{
    public class EmpleadosAPIResult : BaseAPIResult
    {
        [Newtonsoft.Json.JsonProperty("Entidad")]
        public Employee[] Employees { get; set; }
    }
}
