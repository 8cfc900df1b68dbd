/*
 * Loads the employee list of the active center and exposes it for binding, together with a refresh
 * flag for the view. Start and ReloadCommand both run ReloadData, which asks the employees service
 * for ActiveCenter.IDNAV and replaces the whole list. A change of ActiveResident reported to
 * OnPropertyChanged also triggers a reload. Selecting an employee wraps it in a detail view model
 * and hands that to the dialogs service.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Localization;
using ObvoTix.Core.Services.EmployeesService;
using MvvmCross.Commands;
using ObvoTix.Core.Services.DialogsService;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class CenEmployeesViewModel : BaseRESViewModel
    {
        readonly IEmployeesService _employeesService;
        readonly IDialogsService _dialogsService;
        private bool _isRefreshing;

        /// <summary>
        /// Setting Employees swaps the whole list and raises one change notification; items added
        /// to the same list afterwards raise none.
        /// </summary>
        public List<ObvoTix.Core.DTO.Employee> _employees;
        public List<ObvoTix.Core.DTO.Employee> Employees
        {
            get { return _employees; }
            set 
            { 
                _employees = value; 
                RaisePropertyChanged(() => Employees);
            }
        }

        public bool IsRefreshing
        {
            get { return _isRefreshing; }
            set
            {
                _isRefreshing = value;
                RaisePropertyChanged(() => IsRefreshing);
            }
        }

        public CenEmployeesViewModel(IEmployeesService employeesService, IDialogsService dialogsService)
        {
            _employeesService = employeesService;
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

        public IMvxCommand EmployeeDetailCommand
        {
            // Each read of the property builds a new command, and the employee passed as the
            // command parameter is handed on as is.
            get { return new MvxCommand<ObvoTix.Core.DTO.Employee>(employee => EmployeeDetailExecute(employee)); }
        }

        private void EmployeeDetailExecute(ObvoTix.Core.DTO.Employee employee)
        {
            CenEmpDetailViewModel viewModel = new CenEmpDetailViewModel();
            viewModel.Employee = employee;
            _dialogsService.ShowEmployeeDetail(viewModel);
        }
        
        public IMvxCommand ReloadCommand
        {
            get { return new MvxAsyncCommand(ReloadData); }
        }

        public async Task ReloadData()
        {
            // IsRefreshing is set before the call and cleared in finally, so the indicator turns
            // off whether the load succeeds, hits an invalid session, or throws anything else,
            // which then propagates to the caller.
            IsRefreshing = true;

            try
            {
                Employees = await _employeesService.GetByCenter(ActiveCenter.IDNAV);
            }
            catch (SARInvalidSessionException)
            {
                // On an invalid session Employees keeps its previous value.
                ExceptionHandling.HandleSessionException();
            }
            finally
            {
                IsRefreshing = false;
            }
        }

        protected override void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only an ActiveResident change is forwarded to the base handler and starts a reload,
            // which runs without being awaited; other property names stop here.
            if (e.PropertyName == "ActiveResident")
            {
                base.OnPropertyChanged(sender, e);
                ReloadData();
            }
        }

    }
}
