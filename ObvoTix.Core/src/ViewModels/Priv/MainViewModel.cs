/*
 * Builds the landing state after sign-in. ShowMenu opens the resident screen and then the menu. It
 * then uses the logged user's flags in AppSession to show either a one-time welcome message or a
 * pending announcement, never both in one call. Each branch updates the session copy of the user
 * and reports it through the user data service.
 */
using ObvoTix.Core.Globals;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.Services.UserDataService;
using System;
using System.Linq;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class MainViewModel : BaseRESViewModel
    {
        private IUserDataService _userDataService;
        private IDialogsService _dialogsService;

        public MainViewModel(IUserDataService userDataService, IDialogsService dialogsService)
        {
            _userDataService = userDataService;
            _dialogsService = dialogsService;
        }

        /// <summary>
        /// ResidentViewModel is navigated to before MenuViewModel. An announcement that is waiting
        /// while ShowWelcome equals WELCOME_YES is left for a later call.
        /// </summary>
        public void ShowMenu()
        {
            this.NavigationService.Navigate<ResidentViewModel>();
            this.NavigationService.Navigate<MenuViewModel>();

            if (AppSession.LoggedUser.ShowWelcome == DTO.SFUserAccount.WELCOME_YES)
            {
                // The local flag is switched before any dialog or service call, so a repeat call
                // in this session takes the announcement branch.
                AppSession.LoggedUser.ShowWelcome = DTO.SFUserAccount.WELCOME_DONE;

                MasterDataHelper.LoadMasterData();

                //SHOW USER MESSAGE
                var viewModel = new UserMessageViewModel();
                viewModel.Title = "Bienvenido a BraroRel";
                var welcomeMsg = AppSession.Variables.FirstOrDefault(v => v.Code == "MSG_WELCOME");
                if (welcomeMsg != null)
                {
                    // Literal two-character \n sequences in the stored text become platform line
                    // breaks. Without the MSG_WELCOME variable the message stays unset and only
                    // the title is shown.
                    viewModel.Message = welcomeMsg.ValueString.Replace("\\n", Environment.NewLine);
                }
                _dialogsService.ShowUserMessage(viewModel);

                _userDataService.SetWelcomeShown();
            }
            else
            {
                if (AppSession.LoggedUser.Announcement != null)
                {
                    switch (AppSession.LoggedUser.Announcement.AnnouncementType)
                    {
                        case "P":
                            var viewModelPlain = new AnnouncementTemplateViewModel();
                            viewModelPlain.Announcement = AppSession.LoggedUser.Announcement;
                            _dialogsService.ShowAnnouncementTemplate(viewModelPlain);
                            break;
                        case "H":
                            var viewModelHtml = new AnnouncementHTMLViewModel();
                            viewModelHtml.Announcement = AppSession.LoggedUser.Announcement;
                            _dialogsService.ShowAnnouncementHTML(viewModelHtml);
                            break;
                    }

                    // This runs for every announcement type, so a type other than P or H is marked
                    // read and cleared without being displayed.
                    _userDataService.SetAnnouncementRead(AppSession.LoggedUser.Announcement.ID, AppSession.LoggedUser.IDAPP);
                    AppSession.LoggedUser.Announcement = null;
                }
            }
        }

        public void Init(object hint)
        {

        }

        public override void Start()
        {
        }
    }
}
