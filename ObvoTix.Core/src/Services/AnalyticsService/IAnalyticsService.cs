using System;

namespace ObvoTix.Core.Services.AnalyticsService
{
    /// <summary>
    /// Platform-specific analytics; Initialize must run before any Track call.
    /// </summary>
    public interface IAnalyticsService
    {
        /// <summary>
        /// Inicializar el servicio
        /// </summary>
        /// <param name="AppContext">contexto de la app (si procede)</param>
        void Initialize(Object AppContext = null);

        /// <summary>
        /// Traquear una página
        /// </summary>
        /// <param name="PageNameToTrack">Nombre del página</param>
        void Track_App_Page(string PageNameToTrack);

        /// <summary>
        /// Traquear un evento
        /// </summary>
        /// <param name="GAEventCategory">Categoría del evento</param>
        /// <param name="EventToTrack">Nombre del evento</param>
        void Track_App_Event(string GAEventCategory, string EventToTrack);

        /// <summary>
        /// Traquear una excepción
        /// </summary>
        /// <param name="ExceptionMessageToTrack">Mensaje de la excepción</param>
        /// <param name="isFatalException">Flag para diferenciar si es fatal o no</param>
        void Track_App_Exception(string ExceptionMessageToTrack, bool isFatalException);
    }
}
