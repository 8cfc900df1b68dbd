/*
 * Lists the employees of the active resident's center and opens a detail dialog for the one the
 * user picks. ReloadData fills Employees from the service by CenterID and runs on Start, on
 * ReloadCommand and when ActiveResident changes, with IsRefreshing set around the call. A session
 * error goes to the shared handler and keeps the old list. Other errors propagate after
 * IsRefreshing resets.
 */
using ObvoTix.Core.DTO;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.Services.EmployeesService;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Commands;

namespace ObvoTix.Core.ViewModels.Priv
{ 
    public class TADCenEmployeesViewModel : BaseTADViewModel 
    { 
        private readonly IEmployeesService _employeesService;
        private readonly IDialogsService _dialogsService;
        public List<Employee> _employees; 
        private bool _isRefreshing;

        public List<Employee> Employees
        {
            get => _employees;
            set { _employees = value; RaisePropertyChanged(() => Employees); }
        }

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set { _isRefreshing = value; RaisePropertyChanged(() => IsRefreshing); }
        }

        public TADCenEmployeesViewModel(
            IEmployeesService employeesService,
            IDialogsService dialogsService
            )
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

        /// <summary>
        /// The expression body builds a new command on every read. The tapped Employee arrives as
        /// the command parameter.
        /// </summary>
        public IMvxCommand EmployeeDetailCommand =>
            new MvxCommand<Employee>(employee => EmployeeDetailExecute(employee));
        private void EmployeeDetailExecute(Employee employee)
        {
            // The detail view model is created directly with the selected employee rather than
            // through navigation, and the dialogs service shows it.
            CenEmpDetailViewModel empVM = new CenEmpDetailViewModel {
                Employee = employee
            };
            _dialogsService.ShowEmployeeDetail(empVM);
        }

        public IMvxCommand ReloadCommand => new MvxAsyncCommand(ReloadData);
        public async Task ReloadData()
        {
            IsRefreshing = true;
            try
            {
                Employees = await _employeesService.GetByTADCenter(ActiveResident.CenterID);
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
            // Reloading on ActiveResident keeps the list tied to the currently selected resident.
            if (e.PropertyName == "ActiveResident")
            {
                base.OnPropertyChanged(sender, e);
                ReloadData();
            }
        }

    } 
}
