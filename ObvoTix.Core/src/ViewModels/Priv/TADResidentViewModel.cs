/*
 * Hub screen for the active resident. It checks announcements on start and offers navigation to
 * the resident menu, the center screen and the account screen.
 */
using MvvmCross.Commands;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.Services.UserDataService;

namespace ObvoTix.Core.ViewModels.Priv
{ 
    public class TADResidentViewModel : BaseTADViewModel { 
        private readonly IUserDataService _userDataService;
        private readonly IDialogsService _dialogsService;
        public TADResidentViewModel(
            IUserDataService userDataService,
            IDialogsService dialogsService
            ) {
            _userDataService = userDataService;
            _dialogsService = dialogsService;
        }
        public override void Start() {
            base.Start();
            // CheckAnnouncements receives the injected dialogs and user data services after
            // base.Start has run.
            CheckAnnouncements(_dialogsService, _userDataService);
        }

        public IMvxCommand ShowResidentDataCommand =>
            new MvxCommand(ShowResidentDataExecute);
        void ShowResidentDataExecute()
        {
            NavigationService.Navigate<TADMenuViewModel>();
        }

        public IMvxCommand ShowCenterCommand =>
            new MvxCommand(ShowCenterExecute);
        void ShowCenterExecute()
        {
            // ActiveCenter is replaced by a Center carrying only an ID, copied from the resident's
            // CenterID. It has to be set before Navigate because TADCenterViewModel reads
            // ActiveCenter.ID.
            AppSession.ActiveCenter = new DTO.Center { ID = ActiveResident.CenterID };
            NavigationService.Navigate<TADCenterViewModel>();
        }

        public IMvxCommand ShowMiCuentaCommand =>
            new MvxCommand(ShowMiCuentaExecute);
        public void ShowMiCuentaExecute()
        {
            NavigationService.Navigate<TADUserDataViewModel>();
        }
    } 
}
