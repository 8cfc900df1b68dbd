using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ObvoTix.Core.DTO;

namespace ObvoTix.Core.Globals
{
    /// <summary>
    /// State of the signed-in session shared by the services and the view models. PropertyChanged
    /// is raised with "ActiveResident" when the selected resident changes and with
    /// "CurrentLocation" when the device's location changes.
    /// </summary>
    public static class AppSession
    {
        public static event PropertyChangedEventHandler PropertyChanged;

        public static string SessionID { get; set; }
        public static string UserID { get; set; }

        public static SFUserAccount LoggedUser { get; set; }
        public static SADUserAccount LoggedSADUser { get; set; }
        public static TADUserAccount LoggedTADUser { get; set; }

        public static List<Resident> UserResidents
        {
            get { return LoggedUser?.Residents?.ToList() ?? new List<Resident>(); }
        }

        public static List<TADResident> TADUserResidents
        {
            get { return LoggedTADUser?.Residents?.ToList() ?? new List<TADResident>(); }
        }

        public static Resident ActiveResident { get; private set; }
        public static TADResident ActiveTADResident { get; private set; }

        /// <summary>
        /// Id of the last selected resident, kept across sign-ins so that it is selected again.
        /// </summary>
        public static string ActResidentID { get; private set; }
        public static string ActTADResidentID { get; private set; }

        /// <summary>
        /// A null id, or one that is not among the user's residents, selects the first. The active
        /// centre becomes the resident's.
        /// </summary>
        public static void SelectResident(string id)
        {
            var residents = UserResidents;
            ActiveResident = residents.FirstOrDefault(r => r.ID == id) ?? residents.FirstOrDefault();
            ActResidentID = ActiveResident?.ID;
            ActiveCenter = ActiveResident == null ? null : new Center { IDWP = ActiveResident.WPCenterID, IDNAV = ActiveResident.NAVCenterID };
            RaisePropertyChanged(nameof(ActiveResident));
        }

        /// <summary>
        /// The id is matched against IdTele24 or NumDoc; 0, or an id that matches none, selects the
        /// first.
        /// </summary>
        public static void SelectTADResident(int id)
        {
            var residents = TADUserResidents;
            ActiveTADResident = residents.FirstOrDefault(r => r.IdTele24 == id || r.NumDoc == id.ToString()) ?? residents.FirstOrDefault();
            ActTADResidentID = ActiveTADResident?.NumDoc;
            RaisePropertyChanged(nameof(ActiveResident));
        }

        public static Center ActiveCenter { get; set; }
        public static Invoice ActiveInvoice { get; set; }
        public static SADInvoice ActiveSADInvoice { get; set; }
        public static CalendarEvent ActiveCalendarEvent { get; set; }
        public static PlanFarma ActivePlanFarma { get; set; }
        public static FamilyReport ActiveFamilyReport { get; set; }

        public static IEnumerable<Province> MasterProvinces { get; set; }
        public static IEnumerable<CenterType> MasterCenterTypes { get; set; }
        public static IEnumerable<ProvinceSF> MasterProvincesSF { get; set; }
        public static IEnumerable<CountrySF> MasterCountriesSF { get; set; }
        public static IEnumerable<Variable> Variables { get; set; }
        public static IEnumerable<MasterSF> MasterASRType { get; set; }
        public static IEnumerable<MasterSF> MasterASRReason { get; set; }
        public static IEnumerable<MasterSF> MasterCCNMeal { get; set; }

        private static LatLng _currentLocation;
        public static LatLng CurrentLocation
        {
            get { return _currentLocation; }
            set
            {
                _currentLocation = value;
                RaisePropertyChanged(nameof(CurrentLocation));
            }
        }

        private static void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(null, new PropertyChangedEventArgs(propertyName));
        }
    }
}
