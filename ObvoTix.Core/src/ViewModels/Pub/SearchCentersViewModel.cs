/*
 * Searches centers by province, center types, free text and the current location. Start loads
 * master data and builds the province and center-type choice lists from the session copies, each
 * with an "all" entry with an empty code at index 0, and selects that province entry.
 * SearchCommand and ReloadCommand both run ReloadData, which sends the current filters to the
 * centers service and replaces Centers. IsRefreshing stays true during both Start and ReloadData,
 * and finally blocks reset it even when a call throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Commands;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Helpers;

using ObvoTix.Core.DTO;
using ObvoTix.Core.Services.CentersService;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.Localization;

using ObvoTix.Core.Services;

using System.Linq.Expressions;

namespace ObvoTix.Core.ViewModels.Pub
{
    public class SearchCentersViewModel : BaseRESViewModel
    {
        private ICentersService _centersService;
        private IDialogsService _dialogsService;


        public List<Center> _centers;
        public List<Center> Centers
        {
            get { return _centers; }
            set
            {
                _centers = value;
                RaisePropertyChanged(() => Centers);
            }
        }

        private int _selectedCenterIndex;
        public Center SelectedCenter
        {
            // Null while Centers is empty or the index is out of range, for example after a
            // search returns fewer results.
            get { return Centers?.ElementAtOrDefault(_selectedCenterIndex); }
        }
        public int SelectedCenterIndex
        {
            get { return _selectedCenterIndex; }
            set
            {
                _selectedCenterIndex = value;
                // Only SelectedCenter is notified, since it is the value derived from the index;
                // no event is raised for SelectedCenterIndex itself.
                RaisePropertyChanged(() => SelectedCenter);
            }
        }

        public List<Province> Provinces { get; set; }
        private Province _selectedProvince;
        public Province SelectedProvince
        {
            get { return _selectedProvince; }
            set
            {
                _selectedProvince = value;
                RaisePropertyChanged(() => SelectedProvince);
            }
        }

        public List<CenterType> CenterTypes { get; set; }
        public List<string> SelectedCenterTypes { get; set; }

        public int NumberOfFilters
        {
            get
            {
                int filters = 0;
                // The "all provinces" entry has an empty code, so it does not count as a filter.
                // For example, a province with a non-empty code plus two selected center types
                // gives 3.
                if (_selectedProvince != null && !string.IsNullOrEmpty(_selectedProvince.Code))
                    filters++;
                if (SelectedCenterTypes != null)
                    filters += SelectedCenterTypes.Count;
                return filters;
            }
        }

        private string _freeText;
        public string FreeText
        {
            get { return _freeText; }
            set
            {
                _freeText = value;
                RaisePropertyChanged(() => FreeText);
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


        public SearchCentersViewModel(ICentersService centersService, IDialogsService dialogsService)
        {
            _centersService = centersService;
            _dialogsService = dialogsService;
        }


        public override async void Start()
        {
            IsRefreshing = true;
            try {
                MasterDataHelper.LoadMasterData();

                Centers = new List<Center>();
                SelectedCenterIndex = 0;

                // The master lists are copied into new lists, so inserting the "all" entries does
                // not change the lists held by AppSession.
                Provinces = new List<Province>(AppSession.MasterProvinces);
                Provinces.Insert(0, new Province() { Code = string.Empty, Name = LocResources.LBL_SELECT_ALL_PROVINCES });

                CenterTypes = new List<CenterType>(AppSession.MasterCenterTypes);
                CenterTypes.Insert(0, new CenterType() { Code = string.Empty, Name = LocResources.LBL_SELECT_ALL_CENTER_TYPES });

                // Selecting the empty-code entry makes the first search unfiltered by province,
                // because ReloadData sends SelectedProvince.Code as it is.
                SelectedProvince = Provinces[0];
                SelectedCenterTypes = new List<string>();
            } finally {
                IsRefreshing = false;
            }
        }


        public IMvxCommand SearchCommand
        {
            get { return new MvxAsyncCommand(ReloadData); }
        }
        public IMvxCommand ReloadCommand
        {
            get { return new MvxAsyncCommand(ReloadData); }
        }

        public async Task ReloadData()
        {
            IsRefreshing = true;
            try {
                LatLng currentLocation = AppSession.CurrentLocation;
                // Center type codes are joined with ";", so ["A", "B"] is sent as "A;B" and an
                // empty selection as an empty string. SelectedProvince and SelectedCenterTypes are
                // set only in Start, so ReloadData relies on Start having run first.
                Centers = await _centersService.Search(SelectedProvince.Code, string.Join(";", SelectedCenterTypes), FreeText, currentLocation);
            } finally {
                IsRefreshing = false;
            }
        }


        public IMvxCommand ShowFiltersCommand
        {
            get { return new MvxCommand(ShowFiltersExecute); }
        }
        public void ShowFiltersExecute()
        {
            // Passes this view model instance to the dialog service.
            _dialogsService.ShowSearchFilters(this);
        }
    }
}
