/*
 * Each command builds a new MvxCommand on every get and navigates to one section screen of the
 * active resident. No navigation parameter is passed, so whatever the next screen needs must
 * already be in AppSession.
 */
using MvvmCross.Commands;

namespace ObvoTix.Core.ViewModels.Priv
{
    /// <summary>
    /// Menu of the active resident; the view shows each option only where the resident has it
    /// (HasFarmas, HasBelongings, HasReports, HasBills, HasVisits).
    /// </summary>
    public class ResMenuViewModel : BaseRESViewModel
    {
        public IMvxCommand ShowAgendaCommand
        {
            get { return new MvxCommand(() => NavigationService.Navigate<ResCalendarViewModel>()); }
        }

        public IMvxCommand ShowMedicacionCommand
        {
            get { return new MvxCommand(() => NavigationService.Navigate<ResFarmaViewModel>()); }
        }

        public IMvxCommand ShowInventarioCommand
        {
            get { return new MvxCommand(() => NavigationService.Navigate<ResBelongingsViewModel>()); }
        }

        public IMvxCommand ShowInformesCommand
        {
            // Reports go through a picker screen first, rather than straight to a report.
            get { return new MvxCommand(() => NavigationService.Navigate<SelectReportViewModel>()); }
        }

        public IMvxCommand ShowFacturasCommand
        {
            get { return new MvxCommand(() => NavigationService.Navigate<ResBillingViewModel>()); }
        }

        public IMvxCommand ShowVisitasCommand
        {
            get { return new MvxCommand(() => NavigationService.Navigate<ResVisitsViewModel>()); }
        }
    }
}
