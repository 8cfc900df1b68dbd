/*
 * Shows the user's residents from the session with a live name filter and leads to the menu,
 * centre, contact and account pages. Residents always reads the session list. FilteredResidents is
 * derived from that list and SearchString on each read, so typing raises a change for the filtered
 * list. Picking a resident makes it the session's selected resident before opening its menu. Start
 * checks for announcements through the base class, passing both injected services.
 */
using System; using System.Collections.Generic;using System.Linq; using System.Text; using System.Threading.Tasks;
using MvvmCross.Commands;using MvvmCross.ViewModels;
using ObvoTix.Core.DTO;using ObvoTix.Core.Globals;
using System.Reflection;using ObvoTix.Core.Services.UserDataService;
using ObvoTix.Core.Services.DialogsService;
using MvvmCross;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Helpers;
using System.Linq.Expressions;using ObvoTix.Core.Localization;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class SelectResidentViewModel : BaseRESViewModel
    {
        private readonly IUserDataService _userDataService;
        private readonly IDialogsService _dialogsService;

        public List<Resident> Residents
        {
            get{ return AppSession.UserResidents; }
        }

        /// <summary>
        /// The match is a case-insensitive substring test on Name, done by upper-casing both sides,
        /// so the filter "ana" matches "MARIANA". While a filter is set, residents with a null or
        /// empty name are left out. A null or empty filter returns the session list itself rather
        /// than a copy.
        /// </summary>
        public List<Resident> FilteredResidents
        {
            get
            {
                string filter = SearchString;
                if (!string.IsNullOrEmpty(filter))
                {
                    return Residents.Where(r => !string.IsNullOrEmpty(r.Name) && r.Name.ToUpper().Contains(filter.ToUpper())).ToList();
                }
                else
                {
                    return Residents;
                }
            }
        }

        public bool IsAppSuperUser
        {
            get { return AppSession.LoggedUser.IsAppSuperUser; }
        }

        private string _searchString;
        public string SearchString
        {
            get { return _searchString; }
            set
            {
                _searchString = value;
                RaisePropertyChanged(() => SearchString);
                // FilteredResidents has no backing field, so it is raised here to make bindings
                // read it again.
                RaisePropertyChanged(() => FilteredResidents);
            }
        }

        private bool _dialogVisible;
        public bool DialogVisible
        {
            get { return _dialogVisible; }
            set
            {
                _dialogVisible = value;
                RaisePropertyChanged(() => DialogVisible);
            }
        }

        public SelectResidentViewModel(IUserDataService userDataService, IDialogsService dialogsService)
        {
            _userDataService = userDataService;
            _dialogsService = dialogsService;
        }

        public async void Init()
        {
            DialogVisible = true;
        }

        public override void Start()
        {
            base.Start();
            //Check if there are some announcements
            CheckAnnouncements(_dialogsService, _userDataService);
        }

        public IMvxCommand SelectResidentCommand
        {
            get { return new MvxCommand<Resident>((resItem) => SelectResidentExecute(resItem)); }
        }

        public void SelectResidentExecute(Resident resItem)
        {
            // The resident is selected by ID before navigating, so the session already holds the
            // new selection when the menu is requested.
            AppSession.SelectResident(resItem.ID);

            NavigationService.Navigate<ResMenuViewModel>();
        }

        public void ShowCenterData(Center center)
        {
            AppSession.ActiveCenter = center;
            // The centre is stored in the session before navigation, in the same way as the
            // resident selection.
            NavigationService.Navigate<CenterViewModel>();
        }

        public IMvxCommand ShowContactoCommand
        {
            get { return new MvxCommand(ShowContactoExecute); }
        }
        public void ShowContactoExecute()
        {
            // The contact page gets a Center holding only the active resident's two centre IDs; no
            // other Center field is set.
            AppSession.ActiveCenter = new Center{ IDWP = ActiveResident.WPCenterID, IDNAV = ActiveResident.NAVCenterID };
            NavigationService.Navigate<CenContactViewModel>();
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
