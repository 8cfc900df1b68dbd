/*
 * Lists the session's TAD residents with a live name filter and opens the TAD menu, centre or
 * account pages. Residents reads the session list on each get, and FilteredResidents filters it by
 * SearchString, whose setter raises both properties. Picking a resident or a centre selects a TAD
 * resident in the session by its IdTele24 before navigating. Start checks for announcements
 * through the base class, passing both injected services.
 */
using System;using System.Collections.Generic;using System.Linq; using System.Text; using System.Threading.Tasks;
using MvvmCross.Commands;
using ObvoTix.Core.DTO;using ObvoTix.Core.Globals;
using System.Reflection;using ObvoTix.Core.Services.UserDataService;
using ObvoTix.Core.Services.DialogsService;
using System.Linq.Expressions;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class SelectTADResidentViewModel : BaseTADViewModel
    {
        private readonly IUserDataService _userDataService;
        private readonly IDialogsService _dialogsService;

        public List<TADResident> Residents
        {
            get{ return AppSession.TADUserResidents; }
        }

        public List<TADResident> FilteredResidents
        {
            get
            {
                string filter = SearchString;
                if (!string.IsNullOrEmpty(filter))
                {
                    // Case-insensitive substring match on NombreCompleto, so "lo" matches
                    // "CARLOS". Entries with an empty full name are dropped only while a filter is
                    // set. An empty filter returns the session list itself.
                    return Residents.Where(r => !string.IsNullOrEmpty(r.NombreCompleto) && r.NombreCompleto.ToUpper().Contains(filter.ToUpper())).ToList();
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
                // The filtered list has no backing field, so it is raised here for bindings to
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

        public SelectTADResidentViewModel(IUserDataService userDataService, IDialogsService dialogsService)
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
            get { return new MvxCommand<TADResident>((resItem) => SelectResidentExecute(resItem)); }
        }

        public void SelectResidentExecute(TADResident resItem)
        {
            // Selection uses IdTele24 and happens before navigation, so the session reflects the
            // choice when the TAD menu is requested.
            AppSession.SelectTADResident(resItem.IdTele24);

            NavigationService.Navigate<TADMenuViewModel>();
        }

        public void ShowCenterData(Center center)
        {
            // The centre is stored first. Then the first resident whose CenterID equals the
            // centre's ID becomes the selected one. First throws InvalidOperationException when no
            // resident has that centre, and in that case no navigation happens.
            AppSession.ActiveCenter = center;
            // The centre pages read the active resident's centre and town.
            AppSession.SelectTADResident(Residents.First(r => r.CenterID == center.ID).IdTele24);
            NavigationService.Navigate<TADCenterViewModel>();
        }


        public IMvxCommand ShowMiCuentaCommand
        {
            get { return new MvxCommand(ShowMiCuentaExecute); }
        }
        public void ShowMiCuentaExecute()
        {
            NavigationService.Navigate<TADUserDataViewModel>();
        }
    }
}
