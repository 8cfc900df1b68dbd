/*
 * Backs the screen where the logged-in user edits profile fields and two notification switches.
 * Start copies the profile from AppSession.LoggedUser into the bound properties, builds province
 * and country lists with a leading "select" placeholder, and then starts ReloadData to fetch the
 * notification settings. Each editable property setter reruns ValidateInput, which sets InputError
 * and IsDataValid. DoUpdateExecute sends the profile to the user-data service and, only if that
 * succeeds, mirrors it into the session user and saves the notification settings before showing a
 * result dialog. The IsBusy setter keeps IsIdle as its opposite.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Localization;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.Services.NotificationsConfigService;
using ObvoTix.Core.Services.UserDataService;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class UserDataViewModel : BaseRESViewModel
    {
        #region Fields

        private readonly IUserDataService _userDataService;
        private readonly INotificationsConfigService _notificationsConfigService;
        private readonly IDialogsService _dialogsService;
        /// <summary>
        /// Both switch fields stay false until ReloadData finds notification settings; a key
        /// missing from those settings turns its switch on.
        /// </summary>
        private bool _notifReportEnabled;
        private bool _notifBillEnabled;
        private string _firstName;
        private string _lastName;
        private string _phone;
        private string _mobile;
        private string _street;
        private string _city;
        private string _postCode;
        /// <summary>
        /// Can hold the placeholder entry, whose ID is unset; DoUpdateExecute treats an empty ID as
        /// "no province", and the same goes for the country field below.
        /// </summary>
        private ProvinceSF _selectedProvince;
        private CountrySF _selectedCountry;
        /// <summary>
        /// _isIdle is kept as the negation of _isBusy by the IsBusy setter; assigning IsIdle
        /// directly would break that pairing.
        /// </summary>
        private bool _isBusy;
        private bool _isIdle;
        private bool _isDataValid;
        private string _inputError;
        private string _resultMessage;

        #endregion

        #region Properties

        /// <summary>
        /// Settings loaded by ReloadData. Stays null if loading failed or returned nothing, in
        /// which case DoUpdateExecute creates a new one before saving.
        /// </summary>
        public NotificationsConfig NotificationsConfig { get; set; }

        public bool NotifReportEnabled
        {
            get => _notifReportEnabled;
            set
            {
                _notifReportEnabled = value;
                RaisePropertyChanged(() => NotifReportEnabled);
            }
        }

        public bool NotifBillEnabled
        {
            get => _notifBillEnabled;
            set
            {
                _notifBillEnabled = value;
                RaisePropertyChanged(() => NotifBillEnabled);
            }
        }

        /// <summary>
        /// Validation runs before the change notification. During Start this validates partial
        /// state: after FirstName is set, LastName is still null, so a required-field error exists
        /// until LastName arrives.
        /// </summary>
        public string FirstName
        {
            get => _firstName;
            set
            {
                _firstName = value;
                ValidateInput();
                RaisePropertyChanged(() => FirstName);
            }
        }

        public string LastName
        {
            get => _lastName;
            set
            {
                _lastName = value;
                ValidateInput();
                RaisePropertyChanged(() => LastName);
            }
        }

        public string Phone
        {
            get => _phone;
            set
            {
                _phone = value;
                ValidateInput();
                RaisePropertyChanged(() => Phone);
            }
        }

        public string Mobile
        {
            get => _mobile;
            set
            {
                _mobile = value;
                ValidateInput();
                RaisePropertyChanged(() => Mobile);
            }
        }

        public string Street
        {
            get => _street;
            set
            {
                _street = value;
                ValidateInput();
                RaisePropertyChanged(() => Street);
            }
        }

        public string City
        {
            get => _city;
            set
            {
                _city = value;
                ValidateInput();
                RaisePropertyChanged(() => City);
            }
        }

        public string PostCode
        {
            get => _postCode;
            set
            {
                _postCode = value;
                ValidateInput();
                RaisePropertyChanged(() => PostCode);
            }
        }

        /// <summary>
        /// Its setter raises no change notification, so the view only sees the list that Start
        /// assigns before binding reads it; the same applies to Countries.
        /// </summary>
        public List<ProvinceSF> Provinces { get; set; }

        public ProvinceSF SelectedProvince
        {
            get => _selectedProvince;
            set
            {
                _selectedProvince = value;
                ValidateInput();
                RaisePropertyChanged(() => SelectedProvince);
            }
        }

        public List<CountrySF> Countries { get; set; }

        public CountrySF SelectedCountry
        {
            get => _selectedCountry;
            set
            {
                _selectedCountry = value;
                ValidateInput();
                RaisePropertyChanged(() => SelectedCountry);
            }
        }

        /// <summary>
        /// Also sets IsIdle to the opposite value, so the IsIdle change is raised before the IsBusy
        /// change.
        /// </summary>
        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                _isBusy = value;
                IsIdle = !_isBusy;
                RaisePropertyChanged(() => IsBusy);
            }
        }

        public bool IsIdle
        {
            get => _isIdle;
            set
            {
                _isIdle = value;
                RaisePropertyChanged(() => IsIdle);
            }
        }

        public bool IsDataValid
        {
            get => _isDataValid;
            set
            {
                _isDataValid = value;
                RaisePropertyChanged(() => IsDataValid);
            }
        }

        public string InputError
        {
            get => _inputError;
            set
            {
                _inputError = value;
                RaisePropertyChanged(() => InputError);
            }
        }

        public string ResultMessage
        {
            get => _resultMessage;
            set
            {
                _resultMessage = value;
                RaisePropertyChanged(() => ResultMessage);
            }
        }

        #endregion

        #region Constructor

        public UserDataViewModel(IUserDataService userDataService, INotificationsConfigService notificationsConfigService, IDialogsService dialogsService)
        {
            _userDataService = userDataService;
            _notificationsConfigService = notificationsConfigService;
            _dialogsService = dialogsService;

            // Start later copies AppSession.MasterProvincesSF and MasterCountriesSF into new
            // lists, and the List constructor throws if either is still null at that point.
            MasterDataHelper.LoadMasterData();
        }

        #endregion

        public void Init()
        {
        }

        #region Overrides

        public override void Start()
        {
            base.Start();

            // Each assignment goes through its setter and reruns validation. InputError and
            // IsDataValid are reset further down, so the screen opens with no error shown even
            // when the stored values would fail validation.
            FirstName = AppSession.LoggedUser.FirstName;
            LastName = AppSession.LoggedUser.LastName;
            Phone = AppSession.LoggedUser.Phone;
            Mobile = AppSession.LoggedUser.Mobile;
            Street = AppSession.LoggedUser.Street;
            City = AppSession.LoggedUser.City;
            PostCode = AppSession.LoggedUser.PostCode;

            //Provinces
            Provinces = new List<ProvinceSF>(AppSession.MasterProvincesSF);
            // The placeholder has only a name; its unset ID is what marks "nothing chosen" when
            // saving.
            Provinces.Insert(0, new ProvinceSF { Name = LocResources.LBL_SELECT });
            // Matches the stored province by name. When no entry matches, including when the user
            // has no province, the placeholder at index 0 is selected.
            SelectedProvince = Provinces.AsQueryable().FirstOrDefault(p => p.Name == AppSession.LoggedUser.Province) ?? Provinces[0];

            //Countries
            Countries = new List<CountrySF>(AppSession.MasterCountriesSF);
            Countries.Insert(0, new CountrySF { Name = LocResources.LBL_SELECT });
            SelectedCountry = Countries.AsQueryable().FirstOrDefault(c => c.Name == AppSession.LoggedUser.Country) ?? Countries[0];

            // Clears the messages left by the validations triggered above.
            InputError = string.Empty;

            IsBusy = false;
            IsDataValid = true;

            // Started without awaiting, so Start returns while the settings load and IsBusy stays
            // true until ReloadData finishes.
            ReloadData();
        }

        /// <summary>
        /// Loads the notification settings for the session user's DocID. If the settings or their
        /// dictionary are null, both switches keep their current values. An invalid-session error
        /// goes to the session handler, and IsBusy is cleared in every case.
        /// </summary>
        public async Task ReloadData()
        {
            IsBusy = true;
            try
            {
                NotificationsConfig = await _notificationsConfigService.GetNotificationsConfigByUsername(AppSession.LoggedUser.DocID);
                if (NotificationsConfig != null && NotificationsConfig.Configuration != null)
                {
                    // A key absent from the dictionary enables that notification, e.g. a
                    // dictionary holding only the report key set to false gives bill on and report
                    // off.
                    if (NotificationsConfig.Configuration.ContainsKey(NotificationsConfig.NOTIF_NUEVA_FACTURA))
                    {
                        NotifBillEnabled = NotificationsConfig.Configuration[NotificationsConfig.NOTIF_NUEVA_FACTURA];
                    }
                    else
                    {
                        NotifBillEnabled = true;
                    }
                    if (NotificationsConfig.Configuration.ContainsKey(NotificationsConfig.NOTIF_NUEVO_INFORME))
                    {
                        NotifReportEnabled = NotificationsConfig.Configuration[NotificationsConfig.NOTIF_NUEVO_INFORME];
                    }
                    else
                    {
                        NotifReportEnabled = true;
                    }
                }
            }
            catch (SARInvalidSessionException)
            {
                ExceptionHandling.HandleSessionException();
            }
            catch (Exception ex)
            {
                // Start does not await this task, so any other failure is shown here.
                ExceptionHandling.HandleCriticalException(ex, null);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// A new command object is built each time this property is read.
        /// </summary>
        public IMvxCommand DoUpdateCommand => new MvxAsyncCommand(DoUpdateExecute);

        /// <summary>
        /// Saves the edited profile, then the notification settings, and reports the last response
        /// in a dialog. Only invalid-session exceptions are caught here; any other exception leaves
        /// through the command after the finally block clears IsBusy.
        /// </summary>
        public async Task DoUpdateExecute()
        {
            IsBusy = true;
            try
            {
                // Province and country are sent as empty strings when the placeholder (empty ID)
                // is selected, otherwise by their names.
                OperationResult response = await _userDataService.ModifyUserData(
                    AppSession.LoggedUser.ID,
                    AppSession.LoggedUser.DocID,
                    AppSession.LoggedUser.Email,
                    FirstName,
                    LastName,
                    Phone,
                    Mobile,
                    Street,
                    City,
                    PostCode,
                    string.IsNullOrEmpty(SelectedProvince.ID) ? string.Empty : SelectedProvince.Name,
                    string.IsNullOrEmpty(SelectedCountry.ID) ? string.Empty : SelectedCountry.Name);
                // The session user is updated only after the server accepts the profile. A
                // placeholder selection is stored there as null rather than as an empty string.
                if (response.Success)
                {
                    AppSession.LoggedUser.FirstName = FirstName;
                    AppSession.LoggedUser.LastName = LastName;
                    AppSession.LoggedUser.Phone = Phone;
                    AppSession.LoggedUser.Mobile = Mobile;
                    AppSession.LoggedUser.Street = Street;
                    AppSession.LoggedUser.City = City;
                    AppSession.LoggedUser.PostCode = PostCode;
                    AppSession.LoggedUser.Province = null;
                    if (!string.IsNullOrEmpty(SelectedProvince.ID))
                    {
                        AppSession.LoggedUser.Province = SelectedProvince.Name;
                    }
                    AppSession.LoggedUser.Country = null;
                    if (!string.IsNullOrEmpty(SelectedCountry.ID))
                    {
                        AppSession.LoggedUser.Country = SelectedCountry.Name;
                    }
                    
                    // The notification keys are written only after the profile save succeeds; if
                    // that save fails the notification choices are not sent. Settings that were not
                    // loaded, or had no dictionary, get both keys.
                    NotificationsConfig = NotificationsConfig ?? new NotificationsConfig();
                    NotificationsConfig.Configuration = NotificationsConfig.Configuration ?? new Dictionary<string, bool>();
                    NotificationsConfig.Configuration[NotificationsConfig.NOTIF_NUEVA_FACTURA] = NotifBillEnabled;
                    NotificationsConfig.Configuration[NotificationsConfig.NOTIF_NUEVO_INFORME] = NotifReportEnabled;

                    // This overwrites the profile response, so the dialog reflects the
                    // notification save. A saved profile whose notification save fails is shown as
                    // a failure with that message.
                    response = await _notificationsConfigService.ModifyNotificationsConfig(NotificationsConfig);
                }

                // Cleared before the dialog opens; the finally block clears it again on every
                // path.
                IsBusy = false;

                InputError = string.Empty;
                ResultMessage = response.Message;
                _dialogsService.ShowCreateDone(new CreateDoneViewModel(response.Success, LocResources.TTL_USER_DATA, ResultMessage));
            }
            catch (SARInvalidSessionException)
            {
                IsBusy = false;
                ExceptionHandling.HandleSessionException();
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region Navigation Commands

        public IMvxCommand ShowFamilyCommand => new MvxCommand(ShowFamilyExecute);

        private void ShowFamilyExecute()
        {
            GoToFamily();
        }

        public IMvxCommand ShowContactoCommand => new MvxCommand(ShowContactoExecute);

        /// <summary>
        /// Replaces AppSession.ActiveCenter with a center built from the resident's WP and NAV
        /// center ids, then navigates to the contact screen.
        /// </summary>
        public void ShowContactoExecute()
        {
            AppSession.ActiveCenter = new Center
            {
                IDWP = ActiveResident.WPCenterID,
                IDNAV = ActiveResident.NAVCenterID,
            };
            NavigationService.Navigate<CenContactViewModel>();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds a newline-separated list of messages and publishes it as InputError. Example:
        /// FirstName blank and Phone "12345" gives the required-fields text, a newline, then the
        /// phone-format text. Phone and Mobile both invalid repeat the phone-format text twice.
        /// </summary>
        public void ValidateInput()
        {
            string error = string.Empty;

            if (string.IsNullOrWhiteSpace(FirstName) || string.IsNullOrWhiteSpace(LastName))
            {
                error += "\n" + LocResources.ERR_REQUIRED_FIELDS;
            }

            // An empty phone is allowed. Otherwise only an optional leading plus followed by 9 to
            // 15 digits passes: "123456789" passes, while "12345678" or a number with spaces or
            // dashes fails. IgnoreCase has no effect on this pattern.
            if (!string.IsNullOrEmpty(Phone) && !Regex.IsMatch(Phone, @"^([\+]?[0-9]{9,15})$", RegexOptions.IgnoreCase))
            {
                error += "\n" + LocResources.ERR_PHONE_FORMAT;
            }

            if (!string.IsNullOrEmpty(Mobile) && !Regex.IsMatch(Mobile, @"^([\+]?[0-9]{9,15})$", RegexOptions.IgnoreCase))
            {
                error += "\n" + LocResources.ERR_PHONE_FORMAT;
            }

            // Removes the newline that was added in front of the first message.
            if (error.StartsWith("\n"))
            {
                error = error.Remove(0, 1);
            }

            InputError = error;
            // Data counts as valid only when no message was collected.
            IsDataValid = string.IsNullOrEmpty(error);
        }

        #endregion
    }
}
