/*
 * Builds a meal request for the active resident: a day, a meal type from AppSession.MasterCCNMeal,
 * a head count typed as text and an optional description. Each of these setters reruns
 * ValidateInput, which requires a meal type and a head count that parses as an integer. Start sets
 * defaults for tomorrow and one person. DoUpdateExecute turns the form into a CenterRequest, sends
 * it through the center requests service and shows the outcome in a CreateDoneViewModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Commands;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Localization;
using ObvoTix.Core.Services.CenterRequestsService;
using ObvoTix.Core.Services.DialogsService;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class CreateMealRequestViewModel : BaseRESViewModel
    {
        readonly ICenterRequestsService _centerRequestsService;
        readonly IDialogsService _dialogsService;

        private DateTime _dateStart;
        public DateTime DateStart
        {
            get { return _dateStart; }
            set
            {
                // Start passes a value already cut to midnight with .Date, so only the day is
                // carried.
                _dateStart = DateHelper.CorrectUTCDate(value);
                ValidateInput();
                RaisePropertyChanged(() => DateStart);
            }
        }

        /// <summary>
        /// Copy of the master meal list, made in Start; as an auto-property it raises no change
        /// notification.
        /// </summary>
        public List<MasterSF> MealTypes { get; set; }

        private MasterSF _selectedMealType;
        public MasterSF SelectedMealType
        {
            get { return _selectedMealType; }
            set
            {
                _selectedMealType = value;
                ValidateInput();
                RaisePropertyChanged(() => SelectedMealType);
            }
        }

        /// <summary>
        /// Kept as text for binding; it is converted to an int only on submit.
        /// </summary>
        private string _people;
        public string People
        {
            get { return _people; }
            set
            {
                _people = value;
                ValidateInput();
                RaisePropertyChanged(() => People);
            }
        }

        private string _description;
        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                ValidateInput();
                RaisePropertyChanged(() => Description);
            }
        }

        private bool _isBusy;
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                // Within this class IsIdle is written only here, so it stays the opposite of
                // IsBusy.
                IsIdle = !_isBusy;
                RaisePropertyChanged(() => IsBusy);
            }
        }

        private bool _isIdle;
        public bool IsIdle
        {
            get { return _isIdle; }
            set
            {
                _isIdle = value;
                RaisePropertyChanged(() => IsIdle);
            }
        }

        private bool _isDataValid;
        public bool IsDataValid
        {
            get { return _isDataValid; }
            set
            {
                _isDataValid = value;
                RaisePropertyChanged(() => IsDataValid);
            }
        }

        private string _inputError;
        public string InputError
        {
            get { return _inputError; }
            set
            {
                _inputError = value;
                RaisePropertyChanged(() => InputError);
            }
        }

        private string _resultMessage;
        public string ResultMessage
        {
            get { return _resultMessage; }
            set
            {
                _resultMessage = value;
                RaisePropertyChanged(() => ResultMessage);
            }
        }


        public CreateMealRequestViewModel(ICenterRequestsService centerRequestsService, IDialogsService dialogsService)
        {
            _centerRequestsService = centerRequestsService;
            _dialogsService = dialogsService;

            MasterDataHelper.LoadMasterData();
        }


        public void Init()
        {
        }

        public override void Start()
        {
            base.Start();

            IsBusy = true;

            try
            {
                MealTypes = new List<MasterSF>(AppSession.MasterCCNMeal);

                // FirstOrDefault yields null when no entry has the Name "Comida", and validation
                // then reports required fields until a type is picked.
                SelectedMealType = MealTypes.FirstOrDefault(m => m.Name == "Comida");
                DateStart = DateTime.Now.AddDays(1).Date;
                People = "1";
                Description = string.Empty;
            }
            finally
            {
                // InputError is cleared and then recomputed; with People at "1" and the default
                // meal type found, the form starts valid even with an empty description.
                InputError = string.Empty;
                IsBusy = false;
                ValidateInput();
            }
        }


        public IMvxCommand DoUpdateCommand
        {
            get { return new MvxAsyncCommand(DoUpdateExecute); }
        }

        public async System.Threading.Tasks.Task DoUpdateExecute()
        {
            IsBusy = true;

            try
            {
                CenterRequest request = new CenterRequest();
                request.ResidentID = AppSession.ActiveResident.IDAPP;
                request.UserID = AppSession.LoggedUser.IDAPP;
                request.CenterID = AppSession.ActiveResident.CenterID;
                request.RequestType = "ComeConNosotros";
                // DateFrom holds the meal day and DateTo stays null, so the request has no end
                // date; StringValue1 carries the meal type Name.
                request.DateFrom = DateStart;
                request.DateTo = null;
                request.StringValue1 = SelectedMealType.Name;
                // int.Parse uses the current culture, as ValidateInput does, which lets only an
                // integer through.
                request.NumericValue1 = int.Parse(People);
                request.Comments = Description;
                request.RegistryDate = DateTime.Now;

                OperationResult result = await _centerRequestsService.CreateCenterRequest(request);

                // Busy is cleared before the result dialog opens.
                IsBusy = false;

                InputError = string.Empty;
                ResultMessage = result.Message;

                _dialogsService.ShowCreateDone(new CreateDoneViewModel(result.Success, LocResources.TTL_CREATE_MEAL_REQUEST, ResultMessage));
            }
            catch (SARInvalidSessionException)
            {
                // Only an invalid session is caught; IsBusy is reset here because the success path
                // that clears it was skipped.
                IsBusy = false;
                ExceptionHandling.HandleSessionException();
            }
        }


        public void ValidateInput()
        {
            string error = string.Empty;

            // The description is optional; the meal type and an integer head count are required.
            if (string.IsNullOrEmpty(People) || !int.TryParse(People, out _) || SelectedMealType == null)
            {
                // Any integer passes, including zero or negative values, e.g. "0" is accepted
                // while "1.5" or "two" is not.
                error += "\n" + LocResources.ERR_REQUIRED_FIELDS;
            }

            // The single message loses its leading newline, so "\nX" becomes "X".
            if (error.StartsWith("\n", StringComparison.CurrentCultureIgnoreCase))
            {
                error = error.Remove(0, 1);
            }

            InputError = error;

            IsDataValid = string.IsNullOrEmpty(error);
        }
    }
}
