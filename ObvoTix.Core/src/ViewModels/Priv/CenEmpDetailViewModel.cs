/*
 * Exposes an Employee property that raises a change notification when assigned, so a detail view
 * can bind to whichever employee is set; neither construction nor Init assigns it.
 */
using MvvmCross.ViewModels;
using MvvmCross.Commands;

using ObvoTix.Core.DTO;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Services.CentersService;
using ObvoTix.Core.Services.LoginService;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.Helpers;

using System.Linq.Expressions;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class CenEmpDetailViewModel : BaseRESViewModel
    {
        private Employee _employee;
        public Employee Employee
        {
            get { return _employee; }
            set
            {
                _employee = value;
                RaisePropertyChanged(() => Employee);
            }
        }


        public CenEmpDetailViewModel() : base()
        {
        }


        public async void Init()
        {
        }
    }
}
