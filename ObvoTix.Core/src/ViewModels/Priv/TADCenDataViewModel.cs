/*
 * Fetches the active resident's center and exposes it as ResidentCenter, keeping only the phone
 * numbers that fit where the resident lives. ReloadData runs from Start, from ReloadCommand and
 * whenever ActiveResident changes, with IsRefreshing true while it runs. An invalid session goes
 * to the shared handler. Any other exception is rethrown unchanged once the finally block has
 * cleared IsRefreshing.
 */
using ObvoTix.Core.DTO;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Services.CentersService;
using ObvoTix.Core.Services.DialogsService;
using System;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Commands;

namespace ObvoTix.Core.ViewModels.Priv
{ 
    public class TADCenDataViewModel : BaseTADViewModel 
    { 
        private readonly ICentersService _centersService;
        private readonly IDialogsService _dialogsService;
        public Center _residentCenter; 
        private bool _isRefreshing;

        public Center ResidentCenter
        {
            get => _residentCenter;
            set { _residentCenter = value; RaisePropertyChanged(() => ResidentCenter); }
        }

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set { _isRefreshing = value; RaisePropertyChanged(() => IsRefreshing); }
        }

        public TADCenDataViewModel(
            ICentersService centersService,
            IDialogsService dialogsService
            )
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
            ReloadData();
        }

        public IMvxCommand BlogEntryDetailCommand =>
            new MvxCommand<BlogEntry>(blogEntry => BlogEntryDetailExecute(blogEntry));
        private void BlogEntryDetailExecute(BlogEntry blogEntry)
        {
        }

        public IMvxCommand ReloadCommand => new MvxAsyncCommand(ReloadData);
        public async Task ReloadData()
        {
            IsRefreshing = true;
            try
            {
                Center center = await _centersService.RetrieveTADCenter(ActiveResident.CenterID);
                // Keeps phones with no City, plus those whose City equals the resident's
                // Poblacion, ignoring case under the current culture. For Poblacion "Alba", City
                // "ALBA" and a null City stay, while City "Lora" is dropped. The filter runs
                // before assignment, so bindings never see the unfiltered array.
                center.CenterPhones = center.CenterPhones.Where(p => p.City == null || (p.City != null && p.City.Equals(ActiveResident.Poblacion, StringComparison.CurrentCultureIgnoreCase))).ToArray();
                ResidentCenter = center;
            }
            catch (SARInvalidSessionException)
            {
                ExceptionHandling.HandleSessionException();
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace.
                throw;
            }
            finally
            {
                IsRefreshing = false;
            }
        }

        protected override void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Reacts only to ActiveResident, reloading so that the center follows the selected
            // resident.
            if (e.PropertyName == "ActiveResident")
            {
                base.OnPropertyChanged(sender, e);
                ReloadData();
            }
        }

    } 
}
