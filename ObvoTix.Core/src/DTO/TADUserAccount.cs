/*
 * The logged-in TAD account: user id, name, document, phones, welcome state, announcement and the
 * residents it can see.
 */
namespace ObvoTix.Core.DTO
{
    public class TADUserAccount : BaseDTO
    {
        /// <summary>
        /// Filled from IdUsuario, unlike the AppId key used by the SAD and SF accounts.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("IdUsuario")]
        public int IDAPP { get; set; }

        [Newtonsoft.Json.JsonProperty("Nombre")]
        public string Nombre { get; set; }

        /// <summary>
        /// There are no surname fields here, so the full name is just Nombre.
        /// </summary>
        public string NombreCompleto
        {
            get { return Nombre; }
        }

        [Newtonsoft.Json.JsonProperty("NumDoc")]
        public string NumDoc { get; set; }

        [Newtonsoft.Json.JsonProperty("Telefono1")]
        public string Telefono1 { get; set; }

        [Newtonsoft.Json.JsonProperty("Telefono2")]
        public string Telefono2 { get; set; }

        // Bienvenida
        [Newtonsoft.Json.JsonProperty("Bienvenida", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ShowWelcome { get; set; }

        // Anuncio
        [Newtonsoft.Json.JsonProperty("Anuncio", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Announcement Announcement { get; set; }

        /// <summary>
        /// Values for ShowWelcome. A JSON null is ignored, leaving 0, which is WELCOME_NO.
        /// </summary>
        public const int WELCOME_NO = 0;
        public const int WELCOME_YES = 1;
        public const int WELCOME_DONE = 2;

        [Newtonsoft.Json.JsonProperty("Residentes")]
        public TADResident[] Residents { get; set; }
    }
}
