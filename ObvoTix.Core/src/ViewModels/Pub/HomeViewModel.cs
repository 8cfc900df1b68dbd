/*
 * Signs the user in with the typed username and password, then sends them to the first screen of
 * their account kind, or shows the bad-login error. After a good sign-in the password field is
 * emptied, notifications are set up for AppSession.UserID, and a Login analytics event names the
 * kind. IsBusy is true only while the login call runs, and IsIdle is its negation for bindings.
 * The other commands open the public screens.
 */
using System.Threading.Tasks;
using MvvmCross.Commands;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Localization;
using ObvoTix.Core.Services.AnalyticsService;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.Services.LoginService;
using ObvoTix.Core.Services.NotificationsService;
using ObvoTix.Core.ViewModels.Priv;

namespace ObvoTix.Core.ViewModels.Pub
{
    /// <summary>
    /// Home screen: sign-in, and the ways to the public screens. A good sign-in goes to the first
    /// screen of the account's kind: the main screen (RES), the attended person (SAD) or the TAD
    /// resident page.
    /// </summary>
    public class HomeViewModel : BaseRESViewModel
    {
        private readonly ILoginService _loginService;
        private readonly IDialogsService _dialogsService;
        private readonly INotificationsService _notificationsService;
        private readonly IAnalyticsService _analyticsService;
        private string _username;
        private string _password;
        private bool _isBusy;

        public string Username
        {
            get { return _username; }
            set { _username = value; RaisePropertyChanged(() => Username); }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; RaisePropertyChanged(() => Password); }
        }

        public bool IsBusy
        {
            get { return _isBusy; }
            // IsIdle has no field of its own, so its change is raised here whenever IsBusy
            // changes.
            set { _isBusy = value; RaisePropertyChanged(() => IsBusy); RaisePropertyChanged(() => IsIdle); }
        }

        public bool IsIdle
        {
            get { return !_isBusy; }
        }

        public HomeViewModel(ILoginService loginService, IDialogsService dialogsService, INotificationsService notificationsService, IAnalyticsService analyticsService)
        {
            _loginService = loginService;
            _dialogsService = dialogsService;
            _notificationsService = notificationsService;
            _analyticsService = analyticsService;
        }

        public IMvxCommand DoLoginCommand
        {
            get { return new MvxAsyncCommand(DoLoginExecute); }
        }

        public async Task DoLoginExecute()
        {
            IsBusy = true;
            bool success = await _loginService.PerformLogin(Username, Password);
            // Cleared before the result is checked, so the form is usable again on failure as well
            // as on success.
            IsBusy = false;

            if (!success)
            {
                // On failure the username and password stay as typed, so the user can correct
                // them.
                _dialogsService.ShowErrorDialog(LocResources.ERR_BAD_LOGIN);
                return;
            }

            Password = string.Empty;
            // Read after the login call, so it takes whatever user id the session holds once the
            // login has succeeded.
            _notificationsService.SetupNotifications(AppSession.UserID);

            // The kind is chosen by which session user is set, LoggedUser first and then
            // LoggedSADUser. With neither set the account is treated as TAD, so a good login that
            // fills neither ends on the TAD resident page.
            if (AppSession.LoggedUser != null)
            {
                _analyticsService.Track_App_Event("Login", "RES");
                await NavigationService.Navigate<MainViewModel>();
            }
            else if (AppSession.LoggedSADUser != null)
            {
                _analyticsService.Track_App_Event("Login", "SAD");
                await NavigationService.Navigate<SADAttendedViewModel>();
            }
            else
            {
                _analyticsService.Track_App_Event("Login", "TAD");
                await NavigationService.Navigate<TADResidentViewModel>();
            }
        }

        public IMvxCommand ShowRegisterCommand
        {
            get { return new MvxCommand(() => NavigationService.Navigate<RegStep0ViewModel>()); }
        }

        public IMvxCommand ShowRecPwdCommand
        {
            get { return new MvxCommand(() => NavigationService.Navigate<RecPwdStep0ViewModel>()); }
        }

        public IMvxCommand ShowSearchCentersCommand
        {
            get { return new MvxCommand(() => NavigationService.Navigate<SearchCentersViewModel>()); }
        }

        public IMvxCommand ShowNewsCommand
        {
            get { return new MvxCommand(() => NavigationService.Navigate<NewsViewModel>()); }
        }

        public IMvxCommand ShowContactUsCommand
        {
            get { return new MvxCommand(() => NavigationService.Navigate<ContactUsViewModel>()); }
        }
    }
}
