/*
 * Lists the personal plans the service returns for the logged user and the active resident. It
 * reloads on start, on the reload command and when ActiveResident changes. Selecting a plan opens
 * a detail dialog whose view model receives the plan directly, not through AppSession.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Services.PersonalPlansService;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.Globals;
using MvvmCross.Commands;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class ResDocsViewModel : BaseRESViewModel
    {
        private readonly IPersonalPlansService _personalPlansService;
        private readonly IDialogsService _dialogsService;

        public List<PersonalPlan> _personalPlans;
        public List<PersonalPlan> PersonalPlans
        {
            get { return _personalPlans; }
            set
            {
                _personalPlans = value;
                RaisePropertyChanged(() => PersonalPlans);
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

        public ResDocsViewModel(IPersonalPlansService personalPlansService, IDialogsService dialogsService)
        {
            _personalPlansService = personalPlansService;
            _dialogsService = dialogsService;
        }

        public void Init()
        {

        }

        public override void Start()
        {
            base.Start();

            // The first load starts without being awaited, so Start returns before PersonalPlans
            // is filled.
            ReloadData();
        }

        public IMvxCommand PersonalPlanDetailCommand
        {
            get
            {
                return new MvxCommand<PersonalPlan>(personalPlan =>
                {
                    PersonalPlanDetailExecute(personalPlan);
                });
            }
        }

        /// <summary>
        /// A new detail view model is built for each selection, and its PersonalPlan is set before
        /// the dialog is requested.
        /// </summary>
        private void PersonalPlanDetailExecute(PersonalPlan personalPlan)
        {
            var viewModel = new ResDocsDetailViewModel();
            viewModel.PersonalPlan = personalPlan;
            _dialogsService.ShowPersonalPlanDetail(viewModel);
        }

        public IMvxCommand ReloadCommand
        {
            get
            {
                return new MvxAsyncCommand(ReloadData);
            }
        }

        /// <summary>
        /// Sends both the logged user's ID and the active resident's ID. IsRefreshing is cleared in
        /// finally whether the load succeeds, hits the handled session exception or fails
        /// otherwise.
        /// </summary>
        public async Task ReloadData()
        {
            IsRefreshing = true;
            try
            {
                PersonalPlans = await _personalPlansService.GetPersonalPlans(AppSession.LoggedUser.ID, this.ActiveResident.ID);
            }
            catch (SARInvalidSessionException)
            {
                ObvoTix.Core.Helpers.ExceptionHandling.HandleSessionException();
            }
            finally
            {
                IsRefreshing = false;
            }
        }

        /// <summary>
        /// Only ActiveResident notifications go to the base handler, and each starts an unawaited
        /// reload for the newly selected resident.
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
