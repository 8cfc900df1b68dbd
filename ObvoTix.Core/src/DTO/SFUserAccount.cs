/*
 * The logged-in account in the SF variant, mapped from __c-suffixed JSON keys onto English
 * property names. It carries contact and address data, resident and app flags, the welcome state
 * and announcement, and the residents linked to the account.
 */
namespace ObvoTix.Core.DTO
{
    public class SFUserAccount : BaseDTO
    {
        [Newtonsoft.Json.JsonProperty("Id")]
        public string ID { get; set; }

        /// <summary>
        /// Read from AppId; TADUserAccount fills its IDAPP from IdUsuario instead.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("AppId")]
        public int IDAPP { get; set; }

        [Newtonsoft.Json.JsonProperty("IdNAV_RES__c")]
        public string IDNAVRES { get; set; }

        [Newtonsoft.Json.JsonProperty("IdGCR__c")]
        public string IDGCR { get; set; }

        [Newtonsoft.Json.JsonProperty("CIF_NIF__c")]
        public string DocID { get; set; }

        /// <summary>
        /// These four have no JsonProperty, so Json.NET matches them by property name,
        /// case-insensitively when deserializing.
        /// </summary>
        public string Name { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Phone { get; set; }

        [Newtonsoft.Json.JsonProperty("PersonMobilePhone")]
        public string Mobile { get; set; }

        [Newtonsoft.Json.JsonProperty("PersonEmail")]
        public string Email { get; set; }

        [Newtonsoft.Json.JsonProperty("Calle__c")]
        public string Street { get; set; }

        [Newtonsoft.Json.JsonProperty("Ciudad__c")]
        public string City { get; set; }

        [Newtonsoft.Json.JsonProperty("Codigo_postal__c")]
        public string PostCode { get; set; }

        [Newtonsoft.Json.JsonProperty("Codigo_provincia__c")]
        public string Province { get; set; }

        [Newtonsoft.Json.JsonProperty("Pais__c")]
        public string Country { get; set; }

        [Newtonsoft.Json.JsonProperty("Residente__c")]
        public bool IsResident { get; set; }

        /// <summary>
        /// Nulls are ignored here, so a JSON null on App__c or EsSuperUsuario leaves the flag at
        /// its default false instead of failing on a non-nullable bool.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("App__c", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsAppUser { get; set; }

        [Newtonsoft.Json.JsonProperty("EsSuperUsuario", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool IsAppSuperUser { get; set; }

        // Bienvenida
        [Newtonsoft.Json.JsonProperty("Bienvenida", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ShowWelcome { get; set; }

        // Anuncio
        [Newtonsoft.Json.JsonProperty("Anuncio", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Announcement Announcement { get; set; }

        /// <summary>
        /// Values for ShowWelcome. A null Bienvenida is ignored, which leaves 0, the WELCOME_NO
        /// value.
        /// </summary>
        public const int WELCOME_NO = 0;
        public const int WELCOME_YES = 1;
        public const int WELCOME_DONE = 2;

        [Newtonsoft.Json.JsonProperty("Residentes")]
        public Resident[] Residents { get; set; }
    }
}
