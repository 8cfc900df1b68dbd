/*
 * First registration step: collects a username and service from navigation, a PIN typed twice and
 * acceptance of the user conditions, then registers the account through the login service. Every
 * input setter except RefuseComercial calls ValidateInput, which rebuilds InputError and
 * IsDataValid from the current fields. On success, the username, service and server message are
 * passed to RegStepD2ViewModel for the code confirmation; on failure, an error dialog shows the
 * message. IsBusy and IsIdle, and RegisterError and RegisterSuccess, are kept as complementary
 * pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

using MvvmCross.Commands;
using MvvmCross.ViewModels;

using ObvoTix.Core.Services.LoginService;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Localization;
using ObvoTix.Core.DTO;

namespace ObvoTix.Core.ViewModels.Pub
{
    public class RegStepDViewModel : BaseViewModel<VMParamString>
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

        private string _pinCode;
        public string PinCode
        {
            get { return _pinCode; }
            set
            {
                _pinCode = value;
                ValidateInput();
                RaisePropertyChanged(() => PinCode);
            }
        }

        private string _confirmPinCode;
        public string ConfirmPinCode
        {
            get { return _confirmPinCode; }
            set
            {
                _confirmPinCode = value;
                ValidateInput();
                RaisePropertyChanged(() => ConfirmPinCode);
            }
        }

        private bool _acceptUserCond;
        public bool AcceptUserCond
        {
            get { return _acceptUserCond; }
            set
            {
                _acceptUserCond = value;
                ValidateInput();
                RaisePropertyChanged(() => AcceptUserCond);
            }
        }

        private bool _refuseComercial;
        public bool RefuseComercial
        {
            get { return _refuseComercial; }
            set
            {
                _refuseComercial = value;
                // Changing this flag does not re-run validation, because IsDataValid does not
                // depend on it; it is only sent with the registration request.
                RaisePropertyChanged(() => RefuseComercial);
            }
        }


        private bool _isBusy;
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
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
                RaisePropertyChanged(() => RegisterSuccess);
            }
        }

        public bool RegisterSuccess
        {
            get { return !_registerError; }
        }


        public RegStepDViewModel(ILoginService loginService, IDialogsService dialogsService)
        {
            _loginService = loginService;
            _dialogsService = dialogsService;
        }

        public override void Prepare(VMParamString parameters)
        {
            // Username and Service come from the first two string slots of the navigation
            // parameter; StringParam3 is not read here.
            Username = parameters.StringParam;
            Service = parameters.StringParam2;
        }

        public override void Start()
        {
            base.Start();

            // Only PinCode is cleared here and ConfirmPinCode keeps its value; the PinCode setter
            // re-runs validation before IsDataValid is forced to false.
            PinCode = string.Empty;
            InputError = string.Empty;
            IsBusy = false;
            IsDataValid = false;
        }


        public IMvxCommand ShowUserConditionsCommand
        {
            get { return new MvxCommand(ShowUserConditionsExecute); }
        }
        public void ShowUserConditionsExecute()
        {
            // Passes this view model instance to the dialog service, as the privacy command below
            // also does.
            _dialogsService.ShowUserConditions(this);
        }

        public IMvxCommand ShowUserPrivacyCommand
        {
            get { return new MvxCommand(ShowUserPrivacyExecute); }
        }
        public void ShowUserPrivacyExecute()
        {
            _dialogsService.ShowUserPrivacy(this);
        }

        public IMvxCommand DoRegisterCommand
        {
            get { return new MvxAsyncCommand(DoRegisterExecute); }
        }
        public async Task DoRegisterExecute()
        {
            IsBusy = true;

            // The second argument is always an empty string, and RefuseComercial and Service are
            // sent alongside the two PIN fields.
            var result = await _loginService.RegisterUser(Username, string.Empty, PinCode, ConfirmPinCode, RefuseComercial, Service);

            IsBusy = false;

            RegisterError = !result.Success;
            InputError = string.Empty;
            Message = result.Message;

            if (RegisterError)
            {
                _dialogsService.ShowErrorDialog(Message, null);
            } else
            {
                // The Message from the registration result becomes StringParam3, which
                // RegStepD2ViewModel stores in Prepare and shows when its view appears.
                await NavigationService.Navigate<RegStepD2ViewModel, VMParamString>(new VMParamString() { StringParam = Username, StringParam2 = Service, StringParam3 = Message });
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
            string error = string.Empty;

            // The format check only runs on a non-empty PIN, so an empty field never reports a
            // format error.
            if (!string.IsNullOrEmpty(_pinCode) && !TextHelper.IsValidPinCode(_pinCode))
            {
                error += "\n" + LocResources.ERR_PIN_FORMAT;
            }

            // A mismatch is checked once either field has text. Null and empty both count as
            // empty, so null against "" never reports a mismatch, while "1234" against "" does.
            if (!string.IsNullOrEmpty(_pinCode) || !string.IsNullOrEmpty(_confirmPinCode))
            {
                if (_pinCode != _confirmPinCode)
                {
                    error += "\n" + LocResources.ERR_PIN_MATCH;
                }
            }

            // Each error is prefixed with a newline, so removing the first one leaves them
            // newline-separated. For example, "\n" followed by the match message becomes just the
            // match message.
            if (error.StartsWith("\n"))
            {
                error = error.Remove(0, 1);
            }
            else if (!string.IsNullOrEmpty(_username) && !string.IsNullOrEmpty(_pinCode) && !string.IsNullOrEmpty(_confirmPinCode) && !AcceptUserCond)
            {
                // The conditions message is added only when there was no PIN error and all three
                // fields are filled but the conditions are not accepted, so it never appears
                // together with a PIN error.
                error += LocResources.ERR_ACCEPT_USER_COND;
            }

            InputError = error;

            // Valid only when all three fields have text, no error text was built and the
            // conditions are accepted. For example, a valid matching PIN with AcceptUserCond false
            // sets InputError to the conditions message and IsDataValid to false.
            IsDataValid = !string.IsNullOrEmpty(_username) &&
                          !string.IsNullOrEmpty(_pinCode) &&
                          !string.IsNullOrEmpty(_confirmPinCode) &&
                          string.IsNullOrEmpty(error) && AcceptUserCond;
        }
    }
}
