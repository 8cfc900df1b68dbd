/*
 * Shows the active center's data and links to the meeting, comment, family and account screens.
 * ReloadData fetches the center through the centers service when the view model starts, when
 * ReloadCommand runs and when "ActiveResident" changes, and keeps IsRefreshing true for the
 * duration of the call. Unlike CenBlogViewModel and CenDataViewModel, it catches every exception:
 * an invalid session goes to the session handler and anything else to the critical handler.
 */
using System;
using System.Threading.Tasks;

using MvvmCross.ViewModels;
using MvvmCross.Commands;

using ObvoTix.Core.DTO;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Services.CentersService;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.ViewModels.Pub;

using System.Linq.Expressions;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class CenContactViewModel : BaseRESViewModel
    {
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

        private bool _isRefreshing;
        public bool IsRefreshing
        {
            get { return _isRefreshing; }
            set
            {
                _isRefreshing = value;
                RaisePropertyChanged(() => IsRefreshing);
            }
        }


        private readonly ICentersService _centersService;

        public CenContactViewModel(
                               ICentersService centersService)
        {
            _centersService = centersService;
        }


        public void Init()
        {
        }

        public override void Start()
        {
            base.Start();

            ReloadData();
        }


        public IMvxCommand ReloadCommand
        {
            // Each read of ReloadCommand creates a fresh async command wrapping ReloadData.
            get { return new MvxAsyncCommand(ReloadData); }
        }

        public async Task ReloadData()
        {
            IsRefreshing = true;
            try
            {
                // An invalid session is routed to the shared handler; other failures are shown,
                // as Start does not await this task.
                ResidentCenter = await _centersService.RetrieveCenter(ActiveCenter.IDWP);
            }
            catch (SARInvalidSessionException)
            {
                ExceptionHandling.HandleSessionException();
            }
            catch (Exception ex)
            {
                // This general catch must stay after the SARInvalidSessionException catch, because
                // C# rejects a specific catch placed after a catch of Exception.
                ExceptionHandling.HandleCriticalException(ex, null);
            }
            finally
            {
                // Runs after either catch as well, so the refreshing indicator is cleared whether
                // the load succeeded, hit an invalid session or failed otherwise.
                IsRefreshing = false;
            }
        }

        protected override void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Property changes other than "ActiveResident" are not passed to the base handler;
            // that one is forwarded and then triggers a reload that is not awaited.
            if (e.PropertyName == "ActiveResident")
            {
                base.OnPropertyChanged(sender, e);
                ReloadData();
            }
        }


        public IMvxCommand ShowMeetingCommand
        {
            get { return new MvxCommand(ShowMeetingExecute); }
        }
        private void ShowMeetingExecute()
        {
            // The meeting and comment screens are opened without any navigation parameter.
            NavigationService.Navigate<CreateMeetingViewModel>();
        }

        public IMvxCommand ShowCommentCommand
        {
            get { return new MvxCommand(ShowCommentExecute); }
        }
        private void ShowCommentExecute()
        {
            NavigationService.Navigate<CreateASRViewModel>();
        }

        public IMvxCommand ShowFamilyCommand
        {
            get { return new MvxCommand(ShowFamilyExecute); }
        }
        private void ShowFamilyExecute()
        {
            // Delegates to GoToFamily from the base class rather than navigating directly.
            GoToFamily();
        }

        public IMvxCommand ShowMiCuentaCommand
        {
            get { return new MvxCommand(ShowMiCuentaExecute); }
        }
        public void ShowMiCuentaExecute()
        {
            NavigationService.Navigate<UserDataViewModel>();
        }
    }
}
