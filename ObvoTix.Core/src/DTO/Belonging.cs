/*
 * A resident's belonging as read from the backend. DateAdded is nullable, so a null or absent
 * FechaAlta leaves it null instead of failing deserialization.
 */
using System;

namespace ObvoTix.Core.DTO
{
    /// <summary>
    /// Enser (pertenencia) de un residente.
    /// </summary>
    public class Belonging : BaseDTO
    {
        [Newtonsoft.Json.JsonProperty("Descripcion")]
        public string Description { get; set; }

        [Newtonsoft.Json.JsonProperty("Cantidad")]
        public int Quantity { get; set; }

        [Newtonsoft.Json.JsonProperty("FechaAlta")]
        public DateTime? DateAdded { get; set; }
    }
}
