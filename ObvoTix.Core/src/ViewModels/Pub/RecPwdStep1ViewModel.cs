/*
 * Collects a username, an email and a new password with its confirmation, and submits them through
 * ILoginService.RememberLogin. The username comes from the previous screen in Prepare. Every input
 * setter reruns ValidateInput, which rebuilds InputError and IsDataValid for the bound view.
 * DoLoginExecute toggles IsBusy around the service call and copies the OperationResult into
 * RegisterError and Message. It then hands the view model itself to the dialog service to show the
 * outcome.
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
    public class RecPwdStep1ViewModel : BaseViewModel<VMParamString>
	{
		private readonly ILoginService _loginService;
		private readonly IDialogsService _dialogsService;
		private string _username;
		private string _email;
		private string _password;
		private string _confirmPassword;
		private bool _isBusy;
		private bool _isIdle;
		private bool _isDataValid;
		private string _inputError;
		private string _message;
		private bool _registerError;

		public string Username
		{
			get { return _username; }
			// Each input setter validates before raising its own change, so InputError and
			// IsDataValid are already current when the view sees the new value.
			set { _username = value; ValidateInput(); RaisePropertyChanged(() => Username); }
		}

		public string Email
		{
			get { return _email; }
			set { _email = value; ValidateInput(); RaisePropertyChanged(() => Email); }
		}

		public string Password
		{
			get { return _password; }
			set { _password = value; ValidateInput(); RaisePropertyChanged(() => Password); }
		}

		public string ConfirmPassword
		{
			get { return _confirmPassword; }
			set { _confirmPassword = value; ValidateInput(); RaisePropertyChanged(() => ConfirmPassword); }
		}

		public bool IsBusy
		{
			get { return _isBusy; }
			// IsIdle is kept as the inverse of IsBusy so a view can bind either one; setting
			// IsBusy raises both notifications.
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
			set { _registerError = value; RaisePropertyChanged(() => RegisterError); }
		}

		public bool RegisterSuccess
		{
			// Derived only from _registerError; it has no backing field of its own.
			get { return !_registerError; }
		}

		public RecPwdStep1ViewModel(ILoginService loginService, IDialogsService dialogsService)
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
			// Resets the error text and busy state. IsDataValid is forced false here, whatever the
			// validation triggered by Prepare's Username assignment produced.
			InputError = String.Empty;
			IsBusy = false;
			IsDataValid = false;
		}

		public IMvxCommand DoLoginCommand
		{
			get
			{
				// A new MvxAsyncCommand is built on every read of this property.
				return new MvxAsyncCommand(DoLoginExecute);
			}
		}

		public async Task DoLoginExecute()
		{
			IsBusy = true;

			// The literal "RES" is passed through unchanged as the last argument, and the entered
			// Email is sent along with both password fields.
			OperationResult opResult = await _loginService.RememberLogin(Username, Email, Password, ConfirmPassword, "RES");

			IsBusy = false;

			RegisterError = !opResult.Success;
			InputError = String.Empty;
			Message = opResult.Message;

			// RegisterError, InputError and Message must be set before this call, because the
			// dialog receives the view model rather than the values.
			_dialogsService.ShowRegRecPwdResult(this);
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
			// A local shadows the InputError property, so messages accumulate without raising a
			// change per check; the property is assigned once below.
			string InputError = String.Empty;

			if (!String.IsNullOrEmpty(_email) && !System.Text.RegularExpressions.Regex.IsMatch(_email,
                                        @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z",
                                        System.Text.RegularExpressions.RegexOptions.IgnoreCase))
			{
				InputError += "\n" + LocResources.ERR_EMAIL_FORMAT;
			}

			if (!String.IsNullOrEmpty(_password) && !Helpers.TextHelper.IsStrongPassword(_password))
			{
				InputError += "\n" + LocResources.ERR_PWD_FORMAT;
			}

			// Runs when either password field has text, so typing only the confirmation already
			// reports a mismatch; two empty fields produce no error.
			if ((!String.IsNullOrEmpty(_password) || !String.IsNullOrEmpty(_confirmPassword)) && _password != _confirmPassword)
			{
				InputError += "\n" + LocResources.ERR_PWD_MATCH;
			}

			// Each message is prefixed with a newline, so only the first one is stripped: errors A
			// and B build "\nA\nB", which becomes "A\nB".
			if (InputError.StartsWith("\n"))
			{
				InputError = InputError.Remove(0, 1);
			}

			this.InputError = InputError;

			// Validity needs all four fields filled and no error text. InputError here is the
			// local, which now equals the property.
			IsDataValid = !String.IsNullOrEmpty(_username) && !String.IsNullOrEmpty(_email)
				&& !String.IsNullOrEmpty(_password) && !String.IsNullOrEmpty(_confirmPassword)
				&& String.IsNullOrEmpty(InputError);
		}
	}

}
