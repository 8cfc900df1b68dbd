/*
 * Takes a username from Prepare, collects a PIN and its confirmation, and submits them through
 * ILoginService.RememberLogin. Each input setter reruns ValidateInput. It checks the PIN format
 * with TextHelper.IsValidPinCode and that both entries match, then rebuilds InputError and
 * IsDataValid. On a failed OperationResult, DoRegisterExecute shows an error dialog. On success it
 * navigates to RecPwdStepD2ViewModel, passing the username and the service message so that step
 * can display it.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Localization;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.Services.LoginService;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ObvoTix.Core.ViewModels.Pub
{
    public class RecPwdStepDViewModel : BaseViewModel<VMParamString>
	{
		private readonly ILoginService _loginService;
		private readonly IDialogsService _dialogsService;
		private string _username;
		private string _pinCode;
		private string _confirmPinCode;
		private bool _isBusy;
		private bool _isIdle;
		private bool _isDataValid;
		private string _inputError;
		private string _message;
		private bool _registerError;

		public string Username
		{
			get { return _username; }
			set { _username = value; ValidateInput(); RaisePropertyChanged(() => Username); }
		}

		public string PinCode
		{
			get { return _pinCode; }
			set { _pinCode = value; ValidateInput(); RaisePropertyChanged(() => PinCode); }
		}

		public string ConfirmPinCode
		{
			get { return _confirmPinCode; }
			set { _confirmPinCode = value; ValidateInput(); RaisePropertyChanged(() => ConfirmPinCode); }
		}

		public bool IsBusy
		{
			get { return _isBusy; }
			set { _isBusy = value; IsIdle = !_isBusy; RaisePropertyChanged(() => IsBusy); }
		}

		public bool IsIdle
		{
			get { return _isIdle; }
			set { _isIdle = value; RaisePropertyChanged(() => IsIdle); }
		}

		public bool IsDataValid
		{
			get { return _isDataValid; }
			set { _isDataValid = value; RaisePropertyChanged(() => IsDataValid); }
		}

		public string InputError
		{
			get { return _inputError; }
			set { _inputError = value; RaisePropertyChanged(() => InputError); }
		}

		public string Message
		{
			get { return _message; }
			set { _message = value; RaisePropertyChanged(() => Message); }
		}

		public bool RegisterError
		{
			get { return _registerError; }
			// RegisterSuccess is computed from the same field, so its change notification is
			// raised here too.
			set { _registerError = value; RaisePropertyChanged(() => RegisterError); RaisePropertyChanged(() => RegisterSuccess); }
		}

		public bool RegisterSuccess
		{
			get { return !_registerError; }
		}

		public RecPwdStepDViewModel(ILoginService loginService, IDialogsService dialogsService)
		{
			_loginService = loginService;
			_dialogsService = dialogsService;
		}

		public override void Prepare(VMParamString parameters)
		{
			Username = parameters.StringParam;
		}

		public override void Start()
		{
			base.Start();
			// Assigning PinCode reruns ValidateInput; IsDataValid is then forced false whatever
			// that run produced.
			PinCode = String.Empty;
			InputError = String.Empty;
			IsBusy = false;
			IsDataValid = false;
		}

		public IMvxCommand DoRegisterCommand
		{
			get
			{
				return new MvxAsyncCommand(DoRegisterExecute);
			}
		}

		public async Task DoRegisterExecute()
		{
			IsBusy = true;

			// The email argument is sent as an empty string and the PIN pair fills the password
			// arguments; the literal "SAD" is passed through unchanged.
			OperationResult opResult = await _loginService.RememberLogin(Username, String.Empty, PinCode, ConfirmPinCode, "SAD");

			IsBusy = false;

			RegisterError = !opResult.Success;
			InputError = String.Empty;
			Message = opResult.Message;

			if (RegisterError)
			{
				_dialogsService.ShowErrorDialog(Message);
			}
			else
			{
				// Message here is the service's success text, which RecPwdStepD2ViewModel reads
				// from StringParam2 and shows when its view appears.
				await NavigationService.Navigate<RecPwdStepD2ViewModel, VMParamString>(new VMParamString { StringParam = Username, StringParam2 = Message });
			}
		}

		public IMvxCommand DoHomeCommand
		{
			get
			{
				return new MvxCommand(DoHomeExecute);
			}
		}

		public void DoHomeExecute()
		{
			NavigateToHome();
		}

		public void ValidateInput()
		{
			// A local shadows the InputError property, so messages collect without raising changes
			// and the property is assigned once.
			string InputError = String.Empty;

			// An empty PIN skips the format check, so a blank field shows no format message;
			// IsDataValid still rejects it below.
			if (!String.IsNullOrEmpty(_pinCode) && !Helpers.TextHelper.IsValidPinCode(_pinCode))
			{
				InputError += "\n" + LocResources.ERR_PIN_FORMAT;
			}

			// Runs if either field has text. PIN "1234" with an empty confirmation reports a
			// mismatch, while two empty fields report nothing.
			if ((!String.IsNullOrEmpty(_pinCode) || !String.IsNullOrEmpty(_confirmPinCode)) && _pinCode != _confirmPinCode)
			{
				InputError += "\n" + LocResources.ERR_PIN_MATCH;
			}

			// Each message starts with a newline, so removing the first character leaves them one
			// per line with none leading.
			if (InputError.StartsWith("\n"))
			{
				InputError = InputError.Remove(0, 1);
			}

			this.InputError = InputError;

			// Username must also be non-empty, though no check above reports a message for it.
			IsDataValid = !String.IsNullOrEmpty(_username) && !String.IsNullOrEmpty(_pinCode)
				&& !String.IsNullOrEmpty(_confirmPinCode)
				&& String.IsNullOrEmpty(InputError);
		}
	}

}
