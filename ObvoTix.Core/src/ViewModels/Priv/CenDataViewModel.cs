/*
 * Loads the active center's details through the centers service into ResidentCenter for display,
 * with IsRefreshing true while a request is in flight. Loading happens on Start, on ReloadCommand
 * and whenever an "ActiveResident" property change arrives. Only an invalid session is caught, and
 * it is handed to the shared session handler. Other exceptions leave ReloadData after IsRefreshing
 * is reset.
 */
using System;

using System.Threading.Tasks;
using MvvmCross.Commands;

using ObvoTix.Core.DTO;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Services.CentersService;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.Localization;
using ObvoTix.Core.Exceptions;

using MvvmCross.ViewModels;
using ObvoTix.Core.Services;
using ObvoTix.Core.ViewModels.Pub;
using System.ComponentModel;
using System.Linq.Expressions;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class CenDataViewModel : BaseRESViewModel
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
        private readonly IDialogsService _dialogsService;

        public CenDataViewModel(
                               ICentersService centersService,
                               IDialogsService dialogsService)
        {
            _centersService = centersService;
            _dialogsService = dialogsService;
        }


        public void Init()
        {
        }

        public override void Start()
        {
            base.Start();

            // The load is not awaited, so Start returns as soon as ReloadData reaches its first
            // await, with IsRefreshing already set to true.
            ReloadData();
        }


        public IMvxCommand BlogEntryDetailCommand
        {
            get { return new MvxCommand<BlogEntry>(blogEntry => BlogEntryDetailExecute(blogEntry)); }
        }

        void BlogEntryDetailExecute(BlogEntry blogEntry)
        {
        }


        public IMvxCommand ReloadCommand
        {
            get { return new MvxAsyncCommand(ReloadData); }
        }

        public async Task ReloadData()
        {
            IsRefreshing = true;
            try
            {
                // The center is chosen by ActiveCenter.IDWP as read at the moment of the call, so
                // a reload after an "ActiveResident" change uses whatever value ActiveCenter holds
                // then.
                ResidentCenter = await _centersService.RetrieveCenter(ActiveCenter.IDWP);
            }
            catch (SARInvalidSessionException)
            {
                ExceptionHandling.HandleSessionException();
            }
            finally
            {
                IsRefreshing = false;
            }
        }

        protected override void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Other property names are ignored here and not forwarded to the base implementation.
            if (e.PropertyName == "ActiveResident")
            {
                base.OnPropertyChanged(sender, e);
                ReloadData();
            }
        }
    }
}
