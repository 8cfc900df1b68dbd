/*
 * Collects a free-text meeting description, checks it on every change, and submits it through the
 * tasks service, then shows the service's result in a dialog. Each Description change calls
 * ValidateInput, which updates InputError and IsDataValid. IsBusy always drives IsIdle.
 * DoUpdateCommand reads the logged user and active resident from AppSession, and an invalid
 * session is sent to the shared session handler.
 */
using System;
using System.Collections.Generic;
using MvvmCross.Commands;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Localization;
using ObvoTix.Core.Services.TasksService;
using ObvoTix.Core.Services.DialogsService;

namespace ObvoTix.Core.ViewModels.Priv
{
    /// <summary>
    /// Form for a meeting request. Only a non-blank description is required, and it is sent as a
    /// task register.
    /// </summary>
    public class CreateMeetingViewModel : BaseRESViewModel
    {
        readonly ITasksService _tasksService;
        readonly IDialogsService _dialogsService;

        private string _description;
        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                // Validation runs before the change is announced, so InputError and IsDataValid
                // are already current when the view reacts to Description.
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
                // IsIdle always mirrors the inverse of IsBusy, so it never needs to be set on its
                // own.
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

        /// <summary>
        /// Unlike the other create forms, this constructor does not call
        /// MasterDataHelper.LoadMasterData, because this form reads no master lists.
        /// </summary>
        public CreateMeetingViewModel(ITasksService tasksService, IDialogsService dialogsService)
        {
            _tasksService = tasksService;
            _dialogsService = dialogsService;
        }


        public void Init()
        {
        }

        public override void Start()
        {
            base.Start();

            // There is no busy wrapper here because Start loads nothing. An empty description
            // starts the form as invalid.
            Description = string.Empty;
            InputError = string.Empty;
            IsBusy = false;
            ValidateInput();
        }


        public IMvxCommand DoUpdateCommand
        {
            // Each read of the property builds a new MvxAsyncCommand that wraps DoUpdateExecute.
            get { return new MvxAsyncCommand(DoUpdateExecute); }
        }

        public async System.Threading.Tasks.Task DoUpdateExecute()
        {
            // The busy flag stays set while the service call is awaited.
            IsBusy = true;
            
            try
            {
                // Only the user, the resident's center and the text are sent. No resident id is
                // included.
                OperationResult result = await _tasksService.CreateTaskRegister(AppSession.LoggedUser.ID, AppSession.ActiveResident.NAVCenterID, Description);

                IsBusy = false;

                InputError = string.Empty;
                ResultMessage = result.Message;

                _dialogsService.ShowCreateDone(new CreateDoneViewModel(result.Success, LocResources.TTL_CREATE_MEETING, ResultMessage));
            }
            catch (SARInvalidSessionException)
            {
                // The busy flag is cleared before the session handler runs, so the form is not
                // left busy.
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

            // This removes only the one leading separator, so "\nX" becomes "X".
            if (error.StartsWith("\n", StringComparison.CurrentCultureIgnoreCase))
            {
                error = error.Remove(0, 1);
            }

            InputError = error;

            // A description of only spaces, such as "   ", adds the error, so the form stays
            // invalid until it has visible text.
            IsDataValid = string.IsNullOrEmpty(error);
        }
    }
}
