/*
 * Second registration step: the user enters a validation code, and the view model confirms it with
 * the login service. Prepare receives the username, a service selector and a message from the
 * previous step, and the message is shown in a dialog whenever the view appears. Each input setter
 * re-runs ValidateInput to keep IsDataValid current, IsBusy drives IsIdle, and RegisterError
 * drives RegisterSuccess. DoRegisterExecute picks the confirmation call by Service, then shows an
 * error dialog or a completion dialog with the returned message.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;

using MvvmCross.Commands;
using MvvmCross.ViewModels;

using ObvoTix.Core.Services.LoginService;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Localization;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.ViewModels.Priv;

namespace ObvoTix.Core.ViewModels.Pub
{
    public class RegStepD2ViewModel : BaseViewModel<VMParamString>
    {

        private readonly ILoginService _loginService;
        private readonly IDialogsService _dialogsService;


        private string _username;
        public string Username
        {
            get { return _username; }
            set
            {
                _username = value;
                ValidateInput();
                RaisePropertyChanged(() => Username);
            }
        }

        private string _service;
        public string Service
        {
            get { return _service; }
            set
            {
                _service = value;
                ValidateInput();
                RaisePropertyChanged(() => Service);
            }
        }

        private string _validationCode;
        public string ValidationCode
        {
            get { return _validationCode; }
            set
            {
                _validationCode = value;
                ValidateInput();
                RaisePropertyChanged(() => ValidationCode);
            }
        }

        private bool _isBusy;
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                // IsIdle is kept as the negation of IsBusy only through this setter; setting
                // IsBusy rather than IsIdle keeps the two consistent.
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


        private string _message;
        public string Message
        {
            get { return _message; }
            set
            {
                _message = value;
                RaisePropertyChanged(() => Message);
            }
        }

        private bool _registerError;
        public bool RegisterError
        {
            get { return _registerError; }
            set
            {
                _registerError = value;
                RaisePropertyChanged(() => RegisterError);
                // RegisterSuccess has no setter or field of its own, so its notification is raised
                // here each time RegisterError changes.
                RaisePropertyChanged(() => RegisterSuccess);
            }
        }

        public bool RegisterSuccess
        {
            get { return !_registerError; }
        }


        public RegStepD2ViewModel(ILoginService loginService, IDialogsService dialogsService)
        {
            _loginService = loginService;
            _dialogsService = dialogsService;
        }

        public override void Prepare(VMParamString parameters)
        {
            // The three string slots map by position: StringParam to Username, StringParam2 to
            // Service and StringParam3 to Message, matching what RegStepDViewModel sends.
            Username = parameters.StringParam;
            Service = parameters.StringParam2;
            Message = parameters.StringParam3;
        }

        public override void ViewAppeared()
        {
            base.ViewAppeared();

            // Runs on every appearance, not only the first, so the message dialog shows again if
            // the user returns to this view.
            _dialogsService.ShowUserMessage(new UserMessageViewModel() { Title = "Mensaje", Message = Message });
        }


        public override void Start()
        {
            base.Start();

            // Assigning the code through its property re-runs ValidateInput, which clears
            // InputError and recomputes IsDataValid before the explicit resets below.
            ValidationCode = string.Empty;
            InputError = string.Empty;
            IsBusy = false;
            IsDataValid = false;
        }


        public IMvxCommand DoRegisterCommand
        {
            get { return new MvxAsyncCommand(DoRegisterExecute); }
        }
        public async Task DoRegisterExecute()
        {
            IsBusy = true;

            OperationResult result = null;
            // The comparison is exact and case-sensitive: only "SAD" selects ConfirmSADCode, and
            // every other value, including null, goes to ConfirmTADCode.
            if (Service == "SAD")
            {
                result = await _loginService.ConfirmSADCode(Username, ValidationCode);
            } else
            {
                result = await _loginService.ConfirmTADCode(Username, ValidationCode);
            }

            IsBusy = false;

            // InputError is cleared and Message is replaced by the service's message, so the
            // dialog below shows the server result rather than the message passed in Prepare.
            RegisterError = !result.Success;
            InputError = string.Empty;
            Message = result.Message;

            if (RegisterError)
            {
                _dialogsService.ShowErrorDialog(Message, null);
            }
            else
            {
                _dialogsService.ShowInfoDialog("Registro completado", Message, typeof(HomeViewModel));
            }
        }

        public IMvxCommand DoHomeCommand
        {
            get { return new MvxCommand(DoHomeExecute); }
        }
        public void DoHomeExecute()
        {
            NavigateToHome();
        }


        public void ValidateInput()
        {
            // Validate input
            InputError = string.Empty;

            // Service is not part of the check. For example, Username "ana" with ValidationCode ""
            // gives false, and typing "1234" into the code then gives true.
            IsDataValid = !string.IsNullOrEmpty(_username) &&
                          !string.IsNullOrEmpty(_validationCode);
        }
    }
}
