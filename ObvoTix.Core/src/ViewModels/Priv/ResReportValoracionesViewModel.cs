/*
 * IDialogsService arrives through constructor injection when MvvmCross builds this view model.
 * Each command hands it a fresh LegendViewModel, so no legend state carries over between openings.
 */
using MvvmCross.Commands;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Services.DialogsService;

namespace ObvoTix.Core.ViewModels.Priv
{
    /// <summary>
    /// Evaluations of the active family report (Barthel, MiniMental, GDS, dependence degree), each
    /// with its legend dialog.
    /// </summary>
    public class ResReportValoracionesViewModel : BaseRESViewModel
    {
        private readonly IDialogsService _dialogsService;

        public FamilyReport Report => AppSession.ActiveFamilyReport;

        public ResReportValoracionesViewModel(IDialogsService dialogsService)
        {
            _dialogsService = dialogsService;
        }

        /// <summary>
        /// All four legends use the same plain LegendViewModel. Which legend appears depends only
        /// on the dialogs-service method that is called.
        /// </summary>
        public IMvxCommand ShowMMentalLegendCommand => new MvxCommand(() => _dialogsService.ShowMMentalLegend(new LegendViewModel()));
        public IMvxCommand ShowBarthelLegendCommand => new MvxCommand(() => _dialogsService.ShowBarthelLegend(new LegendViewModel()));
        public IMvxCommand ShowGDSLegendCommand => new MvxCommand(() => _dialogsService.ShowGDSLegend(new LegendViewModel()));
        public IMvxCommand ShowGradoDepLegendCommand => new MvxCommand(() => _dialogsService.ShowGradoDepLegend(new LegendViewModel()));
    }
}
