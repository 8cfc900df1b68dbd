/*
 * Hub for one family report. Report exposes the session's report, and every section screen reads
 * the same AppSession value. Setting ActiveFamilyReport before navigating here therefore changes
 * all sections at once.
 */
using MvvmCross.Commands;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Globals;

namespace ObvoTix.Core.ViewModels.Priv
{
    /// <summary>
    /// Sections of the family report picked in SelectReportViewModel (AppSession.ActiveFamilyReport).
    /// </summary>
    public class ResReportSectionsViewModel : BaseRESViewModel
    {
        /// <summary>
        /// The getter reads the session on each call with no change notification. A binding will
        /// not update if ActiveFamilyReport changes while this screen is open.
        /// </summary>
        public FamilyReport Report
        {
            get { return AppSession.ActiveFamilyReport; }
        }

        public IMvxCommand ShowAlimentacionCommand => new MvxCommand(() => NavigationService.Navigate<ResReportAlimentacionViewModel>());
        public IMvxCommand ShowCuidadosCommand => new MvxCommand(() => NavigationService.Navigate<ResReportCuidadosViewModel>());
        public IMvxCommand ShowDiagnosticoCommand => new MvxCommand(() => NavigationService.Navigate<ResReportDiagnosticoViewModel>());
        public IMvxCommand ShowFarmacologicoCommand => new MvxCommand(() => NavigationService.Navigate<ResReportFarmacologicoViewModel>());
        public IMvxCommand ShowFortalezasCommand => new MvxCommand(() => NavigationService.Navigate<ResReportFortalezasViewModel>());
        public IMvxCommand ShowObjetivosCommand => new MvxCommand(() => NavigationService.Navigate<ResReportObjetivosViewModel>());
        public IMvxCommand ShowParticipacionCommand => new MvxCommand(() => NavigationService.Navigate<ResReportParticipacionViewModel>());
        public IMvxCommand ShowRiesgosCommand => new MvxCommand(() => NavigationService.Navigate<ResReportRiesgosViewModel>());
        /// <summary>
        /// Valoraciones is the only section here with a constructor dependency, IDialogsService,
        /// which MvvmCross supplies when it builds the target.
        /// </summary>
        public IMvxCommand ShowValoracionesCommand => new MvxCommand(() => NavigationService.Navigate<ResReportValoracionesViewModel>());
    }
}
