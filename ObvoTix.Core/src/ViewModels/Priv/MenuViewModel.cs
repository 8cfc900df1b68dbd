/*
 * Drives the resident's main menu. On start, and whenever ActiveResident changes, it loads the
 * resident's center to decide whether residence-only options apply. It exposes one command per
 * destination screen. Most commands only navigate; the center command first stores the resident's
 * center IDs in AppSession. An invalid session during loading goes to the shared session handler.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Localization;
using ObvoTix.Core.Services.CentersService;
using MvvmCross.Commands;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class MenuViewModel : BaseRESViewModel
    {
        private readonly ICentersService _centersService;

        /// <summary>
        /// Holds the center fetched for the active resident's WP center ID. It is null until the
        /// first load finishes, or when the service returns none.
        /// </summary>
        public Center _residentCenter;
        public Center ResidentCenter
        {
            get { return _residentCenter; }
            set
            {
                _residentCenter = value;
                RaisePropertyChanged(() => ResidentCenter);
            }
        }

        public bool _isResidence;
        public bool IsResidence
        {
            get { return _isResidence; }
            set
            {
                _isResidence = value;
                RaisePropertyChanged(() => IsResidence);
                RaisePropertyChanged(() => IsNotResidence);
            }
        }

        /// <summary>
        /// Its change is raised by the IsResidence setter.
        /// </summary>
        public bool IsNotResidence
        {
            get { return !_isResidence;  }
        }

        public MenuViewModel(ICentersService centersService)
        {
            _centersService = centersService;
        }

        public override void Start()
        {
            base.Start();

            // ReloadData is not awaited, so Start returns while the center request is still
            // running and bindings update when it completes.
            ReloadData();
        }

        /// <summary>
        /// Fetches the center and then recomputes IsResidence from it. Only
        /// SARInvalidSessionException is caught; any other failure leaves the previous values in
        /// place and faults the returned task.
        /// </summary>
        public async Task ReloadData()
        {
            try
            {
                ResidentCenter = await _centersService.RetrieveCenter(this.ActiveResident.WPCenterID);
                // With no center or no CenterTypes the result is false instead of an exception.
                // The code match is exact and case-sensitive, so "Residencia" would not count.
                IsResidence = ResidentCenter != null && ResidentCenter.CenterTypes != null && ResidentCenter.CenterTypes.Any(c => c.Code == "residencia");
            }
            catch (SARInvalidSessionException)
            {
                ExceptionHandling.HandleSessionException();
            }
        }

        /// <summary>
        /// Each read of a command property creates a new MvxCommand instance, and the same holds
        /// for every command below.
        /// </summary>
        public IMvxCommand ShowResidentCommand
        {
            get
            {
                return new MvxCommand(ShowResidentExecute);
            }
        }

        private void ShowResidentExecute()
        {
            this.NavigationService.Navigate<ResidentViewModel>();
        }

        public IMvxCommand ShowCenterCommand
        {
            get
            {
                return new MvxCommand(ShowCenterExecute);
            }
        }

        public IMvxCommand ShowCreateExitRequestCommand
        {
            get
            {
                return new MvxCommand(ShowCreateExitRequestExecute);
            }
        }

        private void ShowCreateExitRequestExecute()
        {
            this.NavigationService.Navigate<CreateExitRequestViewModel>();
        }

        public IMvxCommand ShowCreateMealRequestCommand
        {
            get
            {
                return new MvxCommand(ShowCreateMealRequestExecute);
            }
        }

        private void ShowCreateMealRequestExecute()
        {
            this.NavigationService.Navigate<CreateMealRequestViewModel>();
        }


        private void ShowCenterExecute()
        {
            // The session's active center is replaced with a new Center that holds only the
            // resident's WP and NAV center IDs, and it is set before navigating.
            Globals.AppSession.ActiveCenter = new Center { IDWP = ActiveResident.WPCenterID, IDNAV = ActiveResident.NAVCenterID };
            this.NavigationService.Navigate<CenterViewModel>();
        }


        public IMvxCommand ShowCreateASRCommand
        {
            get
            {
                return new MvxCommand(ShowCreateASRExecute);
            }
        }

        private void ShowCreateASRExecute()
        {
            this.NavigationService.Navigate<CreateASRViewModel>();
        }

        public IMvxCommand ShowCreateMeetingCommand
        {
            get
            {
                return new MvxCommand(ShowCreateMeetingExecute);
            }
        }

        private void ShowCreateMeetingExecute()
        {
            this.NavigationService.Navigate<CreateMeetingViewModel>();
        }

        public IMvxCommand ShowSettingsCommand
        {
            get
            {
                return new MvxCommand(ShowSettingsExecute);
            }
        }

        private void ShowSettingsExecute()
        {
            this.NavigationService.Navigate<SettingsViewModel>();
        }

        public IMvxCommand ShowUserDataCommand
        {
            get
            {
                return new MvxCommand(ShowUserDataExecute);
            }
        }

        private void ShowUserDataExecute()
        {
            this.NavigationService.Navigate<UserDataViewModel>();
        }

        public IMvxCommand NavHomeCommand
        {
            get
            {
                return new MvxCommand(NavHomeExecute);
            }
        }

        private void NavHomeExecute()
        {
            NavigateToHome();
        }

        /// <summary>
        /// Only ActiveResident notifications reach the base handler here. Each one starts an
        /// unawaited ReloadData so the menu follows the selected resident; other property names are
        /// dropped by this override.
        /// </summary>
        protected override void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ActiveResident")
            {
                base.OnPropertyChanged(sender, e);
                ReloadData();
            }
        }
    }
}
