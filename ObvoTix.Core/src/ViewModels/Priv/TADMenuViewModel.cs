/*
 * Provides four commands, each navigating through NavigationService to one screen:
 * TADActivitiesViewModel, TADDevicesViewModel, ResBillingViewModel and TADSituationsViewModel.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Services.NotificationsService;

namespace ObvoTix.Core.ViewModels.Priv
{ 
    public class TADMenuViewModel : BaseTADViewModel { 

        public TADMenuViewModel() { }

        /// <summary>
        /// Each command property creates a fresh MvxCommand on every read, with no parameter and no
        /// can-execute check.
        /// </summary>
        public IMvxCommand ShowAgendaCommand =>
            new MvxCommand(ShowAgendaExecute);
        void ShowAgendaExecute()
        {
            NavigationService.Navigate<TADActivitiesViewModel>();
        }

        public IMvxCommand ShowDispositivosCommand =>
            new MvxCommand(ShowDispositivosExecute);
        void ShowDispositivosExecute()
        {
            NavigationService.Navigate<TADDevicesViewModel>();
        }

        public IMvxCommand ShowFacturasCommand =>
            new MvxCommand(ShowFacturasExecute);
        void ShowFacturasExecute()
        {
            // Billing goes to ResBillingViewModel, which lacks the TAD prefix of the other
            // targets.
            NavigationService.Navigate<ResBillingViewModel>();
        }

        public IMvxCommand ShowHistoricoCommand =>
                new MvxCommand(ShowHistoricoExecute);
        void ShowHistoricoExecute()
        {
            NavigationService.Navigate<TADSituationsViewModel>();
        }

    } 
}
