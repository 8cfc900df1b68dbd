/*
 * Builds an exit request for the active resident from a start moment and an end moment, each
 * edited as separate date and time parts, plus a required description. The part setters compose
 * DateStart and DateEnd, and moving the start past the end pushes the end to one hour after the
 * start. The DateStart, DateEnd and Description setters rerun ValidateInput, so InputError and
 * IsDataValid track the form. DoUpdateExecute packs the values into a CenterRequest, sends it
 * through the center requests service and shows the outcome in a CreateDoneViewModel.
 */
using System;
using System.Threading.Tasks;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Localization;
using ObvoTix.Core.Services.CenterRequestsService;
using ObvoTix.Core.Services.DialogsService;
using MvvmCross.Commands;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class CreateExitRequestViewModel : BaseRESViewModel
    {
        readonly ICenterRequestsService _centerRequestsService;
        readonly IDialogsService _dialogsService;

        /// <summary>
        /// The four part fields keep the picker values; DateStart and DateEnd hold the combined
        /// moments that are validated and sent.
        /// </summary>
        private DateTime _startDatePart;
        public DateTime StartDatePart
        {
            get { return _startDatePart; }
            set
            {
                _startDatePart = DateHelper.CorrectUTCDate(value);

                // Takes the calendar date of the corrected value and keeps DateStart's current
                // time of day, e.g. a start at 09:30 moved to another day stays at 09:30 on that
                // day.
                DateStart = _startDatePart.Date + DateStart.TimeOfDay;

                // The check is strict, so an end equal to the start is not moved; ValidateInput
                // still rejects that case with ERR_EXIT_DATES.
                if (DateEnd < DateStart)
                {
                    DateTime dt = DateStart.AddHours(1);
                    // Both end parts get the same moment, date first, since EndDatePart keeps
                    // DateEnd's time and EndTimePart keeps DateEnd's date.
                    EndDatePart = dt;
                    EndTimePart = dt;
                }
                RaisePropertyChanged(() => StartDatePart);
            }
        }

        private DateTime _startTimePart;
        public DateTime StartTimePart
        {
            get { return _startTimePart; }
            set
            {
                _startTimePart = DateHelper.CorrectUTCDate(value);

                // Keeps DateStart's date and replaces hour and minute, dropping seconds and
                // fractions, e.g. a picked 14:07:45 gives 14:07:00.
                DateStart = DateStart.Date + new TimeSpan(_startTimePart.Hour, _startTimePart.Minute, 0);

                if (DateEnd < DateStart)
                {
                    DateTime dt = DateStart.AddHours(1);
                    EndDatePart = dt;
                    EndTimePart = dt;
                }
                RaisePropertyChanged(() => StartTimePart);
            }
        }

        private DateTime _endDatePart;
        public DateTime EndDatePart
        {
            get { return _endDatePart; }
            set
            {
                _endDatePart = DateHelper.CorrectUTCDate(value);

                // The end parts never adjust the start; an end set before the start is left in
                // place and reported by ValidateInput.
                DateEnd = _endDatePart.Date + DateEnd.TimeOfDay;

                RaisePropertyChanged(() => EndDatePart);
            }
        }

        private DateTime _endTimePart;
        public DateTime EndTimePart
        {
            get { return _endTimePart; }
            set
            {
                _endTimePart = DateHelper.CorrectUTCDate(value);
                
                DateEnd = DateEnd.Date + new TimeSpan(_endTimePart.Hour, _endTimePart.Minute, 0);

                RaisePropertyChanged(() => EndTimePart);
            }
        }

        private DateTime _dateStart;
        public DateTime DateStart
        {
            get { return _dateStart; }
            set
            {
                // DateStart stores its value unchanged, while DateEnd passes through
                // DateHelper.CorrectUTCDate; the start parts are corrected before they compose the
                // value set here.
                _dateStart = value;
                ValidateInput();
                RaisePropertyChanged(() => DateStart);
            }
        }

        private DateTime _dateEnd;
        public DateTime DateEnd
        {
            get { return _dateEnd; }
            set
            {
                _dateEnd = DateHelper.CorrectUTCDate(value);
                ValidateInput();
                RaisePropertyChanged(() => DateEnd);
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

        public CreateExitRequestViewModel(ICenterRequestsService centerRequestsService, IDialogsService dialogsService)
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
                // DateStart and DateEnd still hold default(DateTime), whose time of day is
                // midnight, so this first call gives a midnight start and pushes the end an hour
                // past it. The next calls set the real start time and then set the end one hour
                // after it.
                StartDatePart = DateTime.Now.AddDays(1);
                StartTimePart = DateTime.Now.AddDays(1);
                EndDatePart = DateTime.Now.AddDays(1).AddHours(1);
                EndTimePart = DateTime.Now.AddDays(1).AddHours(1);
                Description = string.Empty;
            }
            finally
            {
                // InputError is cleared and then recomputed; with the empty description the form
                // starts invalid.
                InputError = string.Empty;
                IsBusy = false;
                ValidateInput();
            }
        }


        public IMvxCommand DoUpdateCommand
        {
            get { return new MvxAsyncCommand(DoUpdateExecute); }
        }

        public async Task DoUpdateExecute()
        {
            IsBusy = true;

            try
            {
                CenterRequest request = new CenterRequest();
                // The identifiers come from IDAPP values and the resident's CenterID; an exit
                // request uses neither string nor numeric value, so those get an empty string and
                // zero.
                request.ResidentID = AppSession.ActiveResident.IDAPP;
                request.UserID = AppSession.LoggedUser.IDAPP;
                request.CenterID = AppSession.ActiveResident.CenterID;
                request.RequestType = "Salida";
                request.DateFrom = DateStart;
                request.DateTo = DateEnd;
                request.StringValue1 = "";
                request.NumericValue1 = 0;
                request.Comments = Description;
                request.RegistryDate = DateTime.Now;

                OperationResult result = await _centerRequestsService.CreateCenterRequest(request);

                // Busy is cleared before the result dialog opens.
                IsBusy = false;

                InputError = string.Empty;
                ResultMessage = result.Message;

                _dialogsService.ShowCreateDone(new CreateDoneViewModel(result.Success, LocResources.TTL_CREATE_EXIT_REQUEST, ResultMessage));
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

            if (string.IsNullOrWhiteSpace(Description))
            {
                error += "\n" + LocResources.ERR_REQUIRED_FIELDS;
            }

            // Equal start and end also fail, so the exit must have a positive length.
            if (DateStart >= DateEnd)
            {
                error += "\n" + LocResources.ERR_EXIT_DATES;
            }

            // Messages are joined by newlines; when both rules fail, "\nA\nB" becomes "A\nB" once
            // the leading newline is removed.
            if (error.StartsWith("\n", StringComparison.CurrentCultureIgnoreCase))
            {
                error = error.Remove(0, 1);
            }

            InputError = error;

            IsDataValid = string.IsNullOrEmpty(error);
        }
    }
}
