/*
 * Shows the activities of the active TAD resident and fetches them again whenever that resident
 * changes. ReloadData runs from Start, from the reload command and from the property-change
 * override, and each run is keyed by ActiveResident.IdResidente. The master data load is called in
 * the constructor, before any of these.
 */
using System;using System.Collections.Generic;using System.Linq; using System.Text; using System.Threading.Tasks;
using MvvmCross.Commands;using MvvmCross.ViewModels;
using ObvoTix.Core.DTO;using ObvoTix.Core.Globals;using ObvoTix.Core.Localization;
using ObvoTix.Core.Services.TADActivitiesService;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.Exceptions;using ObvoTix.Core.Helpers;using System.Linq.Expressions;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class TADActivitiesViewModel : BaseTADViewModel
    {
        private readonly ITADActivitiesService _activitysService;
        private readonly IDialogsService _dialogsService;

        public List<TADActivity> _activities;
        public List<TADActivity> Activities
        {
            get { return _activities; }
            set
            {
                _activities = value;
                RaisePropertyChanged(() => Activities);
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
    

        public TADActivitiesViewModel(ITADActivitiesService activitysService, IDialogsService dialogsService)
        {
            _activitysService = activitysService;
            _dialogsService = dialogsService;

            // Called once for each new view model, before Start runs.
            MasterDataHelper.LoadMasterData();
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
            get { return new MvxAsyncCommand(ReloadData); }
        }

        /// <summary>
        /// IsRefreshing is set for the duration of the call and cleared in finally. An invalid
        /// session goes to the shared handler and Activities keeps its previous list; other
        /// exceptions propagate.
        /// </summary>
        public async Task ReloadData()
        {
            IsRefreshing = true;
            try
            {
                Activities = await _activitysService.GetActivities(ActiveResident.IdResidente);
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

        /// <summary>
        /// Only an ActiveResident change is forwarded to the base handler and triggers a reload.
        /// Notifications for every other property name are not passed on to the base handler.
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
