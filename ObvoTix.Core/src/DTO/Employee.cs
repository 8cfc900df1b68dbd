/*
 * Holds an employee record read from JSON and derives a few display values: a composed full name,
 * an HTML tel link, and a sort key that ranks some positions first.
 */
using System;

using Newtonsoft.Json;

namespace ObvoTix.Core.DTO
{
    public class Employee : BaseDTO
    {
        [JsonProperty("IdEmpleado")]
        public int ID { get; set; }

        [JsonProperty("Usuario")]
        public string Login { get; set; }

        [JsonProperty("Nombre")]
        public string FirstName { get; set; }

        [JsonProperty("Apellidos")]
        public string LastName { get; set; }

        /// <summary>
        /// Built from FirstName and LastName, and separate from the Name field the JSON supplies; a
        /// null LastName leaves a trailing space.
        /// </summary>
        public string FullName { get { return string.Format("{0} {1}", FirstName, LastName); } }

        [JsonProperty("NombreCompleto")]
        public string Name { get; set; }

        [JsonProperty("Centro")]
        public string Center { get; set; }

        [JsonProperty("Puesto")]
        public string Position { get; set; }

        [JsonProperty("Email")]
        public string Email { get; set; }

        [JsonProperty("Direccion")]
        public string Address { get; set; }

        [JsonProperty("CodigoPostal")]
        public string PostCode { get; set; }

        [JsonProperty("Ciudad")]
        public string City { get; set; }

        [JsonProperty("Provincia")]
        public string Province { get; set; }

        [JsonProperty("Telefono")]
        public string Phone { get; set; }

        /// <summary>
        /// Spaces are removed in the href but only trimmed in the visible link text.
        /// </summary>
        public string PhoneURL { get { return string.Format("<a href=\"tel:{0}\">{1}</a>", Phone?.Replace(" ", ""), Phone?.Trim()); } }

        [JsonProperty("Extension")]
        public string PhoneExtension { get; set; }

        [JsonProperty("Movil")]
        public string Mobile { get; set; }

        [JsonProperty("ExtensionMovil")]
        public string MobileExtension { get; set; }

        [JsonProperty("UnidadDepartamento")]
        public string UnitDepartment { get; set; }

        [JsonProperty("Division")]
        public string Division { get; set; }

        /// <summary>
        /// Newtonsoft reads a byte[] from a base64 JSON string.
        /// </summary>
        [JsonProperty("Thumbnail")]
        public byte[] Thumbnail { get; set; }

        public int OrderByPosition {
            get {
                // Returns 0 when Position starts with "Direcció", compared case-insensitively in
                // the current culture, and 1 otherwise, so an ascending sort lists those first.
                // "Dirección" and "direcció" give 0, while null, blank or any other text gives 1.
                if (string.IsNullOrWhiteSpace(Position) || !Position.StartsWith("Direcció", StringComparison.CurrentCultureIgnoreCase)) return 1;
                return 0;
            }
        }
    }
}
