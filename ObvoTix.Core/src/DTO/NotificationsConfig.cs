using System.Collections.Generic;

namespace ObvoTix.Core.DTO
{
    /// <summary>
    /// Opciones de configuración de notificaciones.
    /// </summary>
    public class NotificationsConfig
    {
        /// <summary>
        /// Clave para nuevas facturas.
        /// </summary>
        public static string NOTIF_NUEVA_FACTURA = "NOTIF_NUEVA_FACTURA";

        /// <summary>
        /// Clave para nuevos informes.
        /// </summary>
        public static string NOTIF_NUEVO_INFORME = "NOTIF_NUEVO_INFORME";

        /// <summary>
        /// ID del residente al que corresponde esta configucración.
        /// Siempre será el residente logado en la app.
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// Diccionario con las opciones de configuraci´ón y si están activadas o no.
        /// Por ejemplo: ["NOTIF_NUEVA_FACTURA", True].
        /// </summary>
        public Dictionary<string, bool> Configuration { get; set; }
    }
}
