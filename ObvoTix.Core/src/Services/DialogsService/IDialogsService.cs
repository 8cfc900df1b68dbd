using ObvoTix.Core.DTO;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Core.ViewModels.Pub;
using System;

namespace ObvoTix.Core.Services.DialogsService
{
    /// <summary>
    /// Servicio de acciones de IU
    /// </summary>
    public interface IDialogsService
    {
        /// <summary>
        /// Muestra el detalle de un evento del calendario
        /// </summary>
        /// <param name="viewmodel"></param>
        void ShowCalendarEventDetail(ResCalDetailViewModel viewmodel);

        /// <summary>
        /// Muestra el detalle de una factura emitida
        /// </summary>
        /// <param name="viewmodel"></param>
        void ShowInvoiceDetail(ResBillDetailViewModel viewmodel);

        /// <summary>
        /// Muestra el detalle de una factura emitida de SAD
        /// </summary>
        /// <param name="viewmodel"></param>
        void ShowSADInvoiceDetail(SADBillDetailViewModel viewmodel);

        /// <summary>
        /// Muestra el detalle de un prescripción farmacológica
        /// </summary>
        /// <param name="viewmodel"></param>
        void ShowFarmaDetail(ResFarmaDetailViewModel viewmodel);

        /// <summary>
        /// Muestra el detalle de un empleado
        /// </summary>
        /// <param name="viewmodel"></param>
        void ShowEmployeeDetail(CenEmpDetailViewModel viewmodel);

        /// <summary>
        /// Muestra el detalle de un plan personal
        /// </summary>
        /// <param name="viewmodel"></param>
        void ShowPersonalPlanDetail(ResDocsDetailViewModel viewmodel);

        /// <summary>
        /// Muestra la leyenda del calendario de eventos
        /// </summary>
        /// <param name="viewmodel"></param>
        void ShowEventsLegend(LegendViewModel viewmodel);

        /// <summary>
        /// Muestra la leyenda del índice Mini Mental
        /// </summary>
        /// <param name="viewmodel"></param>
        void ShowMMentalLegend(LegendViewModel viewmodel);

        /// <summary>
        /// Muestra la leyenda del índice de Barthel
        /// </summary>
        /// <param name="viewmodel"></param>
        void ShowBarthelLegend(LegendViewModel viewmodel);

        /// <summary>
        /// Muestra la leyenda del índice de Goldberg
        /// </summary>
        /// <param name="viewmodel"></param>
        void ShowGDSLegend(LegendViewModel viewmodel);

        /// <summary>
        /// Muestra la leyenda del índice de Grado Dependencia
        /// </summary>
        /// <param name="viewmodel"></param>
        void ShowGradoDepLegend(LegendViewModel viewmodel);

        /// <summary>
        /// Muestra la selección de residente
        /// </summary>
        /// <param name="viewmodel"></param>
        void ShowResidentSelection(SelectResidentViewModel viewmodel);

        /// <summary>
        /// Muestra la selección de report para cesta
        /// </summary>
        /// <param name="viewmodel"></param>
        void ShowReportSelection(SelectReportViewModel viewmodel);

        /// <summary>
        /// Muestra la pantalla de confirmación de operación
        /// </summary>
        /// <param name="viewmodel"></param>
        void ShowCreateDone(CreateDoneViewModel viewmodel);

        /// <summary>
        /// Muestra la pantalla de 'lectura de mensajes'
        /// </summary>
        /// <param name="viewmodel"></param>
        void ShowUserMessage(UserMessageViewModel viewmodel);

        /// <summary>
        /// Muestra la plantilla de anuncios
        /// </summary>
        /// <param name="viewmodel"></param>
        void ShowAnnouncementTemplate(AnnouncementTemplateViewModel viewmodel);

        /// <summary>
        /// Muestra un anuncio como página HTML
        /// </summary>
        /// <param name="viewmodel"></param>
        void ShowAnnouncementHTML(AnnouncementHTMLViewModel viewmodel);

        /// <summary>
        /// Muestra un error por el procedimiento adecuado en la plataforma
        /// </summary>
        /// <param name="errmsg">Mensaje de error a mostrar</param>
        /// <param name="nextmodel">Tipo del ViewModel a lanzar, null para no seguir</param>
        void ShowErrorDialog(string errmsg, Type nextmodel = null);

        /// <summary>
        /// Muestra información por el procedimiento adecuado en la plataforma
        /// </summary>
        /// <param name="title">Título a mostrar</param>
        /// <param name="msg">Mensaje a mostrar</param>
        /// <param name="nextmodel">Tipo del ViewModel a lanzar, null para no seguir</param>
        void ShowInfoDialog(string title, string msg, Type nextmodel = null);

        /// <summary>
        /// Muestra las condiciones de uso del portal
        /// </summary>
        /// <param name="viewmodel">El ViewModel idóneo</param>
        void ShowUserConditions(RegStep1ViewModel viewmodel);

        /// <summary>
        /// Muestra la política de privacidad del portal
        /// </summary>
        /// <param name="viewmodel">El ViewModel idóneo</param>
        void ShowUserPrivacy(RegStep1ViewModel viewmodel);

        /// <summary>
        /// Muestra las condiciones de uso del portal
        /// </summary>
        /// <param name="viewmodel">El ViewModel idóneo</param>
        void ShowUserConditions(RegStepDViewModel viewmodel);

        /// <summary>
        /// Muestra la política de privacidad del portal
        /// </summary>
        /// <param name="viewmodel">El ViewModel idóneo</param>
        void ShowUserPrivacy(RegStepDViewModel viewmodel);

        /// <summary>
        /// Muestra el resultado del registro de usuario
        /// </summary>
        /// <param name="viewmodel"></param>
        void ShowRegistrationResult(RegStep1ViewModel viewmodel);

        /// <summary>
        /// Muestra el resultado del registro de usuario
        /// </summary>
        /// <param name="viewmodel"></param>
        void ShowRegRecPwdResult(RecPwdStep1ViewModel viewmodel);

        /// <summary>
        /// Muestra los filtros de la búsqueda de centros
        /// </summary>
        /// <param name="viewmodel"></param>
        void ShowSearchFilters(SearchCentersViewModel viewmodel);
        
        /// <summary>
        /// Muestra la notica en detalle
        /// </summary>
        /// <param name="sarNews">La noticia a mostrar</param>
        void ShowNewsDetail(SARNews sarNews);
    }
}
