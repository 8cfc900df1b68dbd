/*
 * Gathers registration data for a username received in Prepare: an email, a password with
 * confirmation, acceptance of the user conditions and a RefuseComercial flag. It submits them
 * through ILoginService.RegisterUser. Setters of the validated inputs rerun ValidateInput. That
 * method builds InputError from the email, password-strength and match checks, and adds a
 * conditions message only when nothing else is wrong. IsDataValid further requires every field
 * filled and AcceptUserCond set. The conditions, privacy and result dialogs all receive the view
 * model itself, so DoRegisterExecute fills RegisterError and Message before requesting the result
 * dialog.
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
    public class RegStep1ViewModel : BaseViewModel<VMParamString>
	{
		private readonly ILoginService _loginService;
		private readonly IDialogsService _dialogsService;
		private string _username;
		private string _email;
		private string _password;
		private string _confirmPassword;
		private bool _acceptUserCond;
		private bool _refuseComercial;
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

		public bool AcceptUserCond
		{
			get { return _acceptUserCond; }
			// Toggling acceptance reruns validation because both IsDataValid and the conditions
			// message depend on it.
			set { _acceptUserCond = value; ValidateInput(); RaisePropertyChanged(() => AcceptUserCond); }
		}

		public bool RefuseComercial
		{
			get { return _refuseComercial; }
			// This setter doesn't call ValidateInput: the flag has no effect on validity and is
			// only sent with the registration.
			set { _refuseComercial = value; RaisePropertyChanged(() => RefuseComercial); }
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
			set { _registerError = value; RaisePropertyChanged(() => RegisterError); RaisePropertyChanged(() => RegisterSuccess); }
		}

		public bool RegisterSuccess
		{
			get { return !_registerError; }
		}

		public RegStep1ViewModel(ILoginService loginService, IDialogsService dialogsService)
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
			// Assigning Password reruns ValidateInput, and IsDataValid is then forced false; Email
			// and ConfirmPassword keep whatever values they already hold.
			Password = String.Empty;
			InputError = String.Empty;
			IsBusy = false;
			IsDataValid = false;
		}

		public IMvxCommand ShowUserConditionsCommand
		{
			get
			{
				return new MvxCommand(ShowUserConditionsExecute);
			}
		}

		public void ShowUserConditionsExecute()
		{
			// The dialog service is handed this view model itself.
			_dialogsService.ShowUserConditions(this);
		}

		public IMvxCommand ShowUserPrivacyCommand
		{
			get
			{
				return new MvxCommand(ShowUserPrivacyExecute);
			}
		}

		public void ShowUserPrivacyExecute()
		{
			// Like the conditions dialog, the privacy dialog receives this view model itself.
			_dialogsService.ShowUserPrivacy(this);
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

			// RefuseComercial is sent as it stands, and the literal "RES" is passed through
			// unchanged as the last argument.
			OperationResult opResult = await _loginService.RegisterUser(Username, Email, Password, ConfirmPassword, RefuseComercial, "RES");

			IsBusy = false;

			RegisterError = !opResult.Success;
			InputError = String.Empty;
			Message = opResult.Message;

			// RegisterError and Message are set above because the result dialog reads them from
			// the view model passed here.
			_dialogsService.ShowRegistrationResult(this);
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

			// Runs when either field has text, so an entry in only one of them already reports a
			// mismatch; two empty fields report nothing.
			if ((!String.IsNullOrEmpty(_password) || !String.IsNullOrEmpty(_confirmPassword)) && _password != _confirmPassword)
			{
				InputError += "\n" + LocResources.ERR_PWD_MATCH;
			}

			// Every earlier message begins with a newline, so a leading newline means at least one
			// check failed. The conditions message is therefore considered only when none did.
			if (InputError.StartsWith("\n"))
			{
				InputError = InputError.Remove(0, 1);
			}
            else
            {
				// Appended without a newline because it can only be the sole message. It appears
				// only once all four text fields are filled: with valid entries and AcceptUserCond
				// false, InputError becomes ERR_ACCEPT_USER_COND and IsDataValid stays false.
				if (!String.IsNullOrEmpty(_username) && !String.IsNullOrEmpty(_email)
					&& !String.IsNullOrEmpty(_password) && !String.IsNullOrEmpty(_confirmPassword) && !AcceptUserCond)
					InputError += LocResources.ERR_ACCEPT_USER_COND;
			}

			this.InputError = InputError;

			// AcceptUserCond is checked again here because, while any field is empty, the
			// conditions message is not added, yet the form must stay invalid.
			IsDataValid = !String.IsNullOrEmpty(_username) && !String.IsNullOrEmpty(_email)
				&& !String.IsNullOrEmpty(_password) && !String.IsNullOrEmpty(_confirmPassword)
				&& String.IsNullOrEmpty(InputError) && AcceptUserCond;
		}
	}
}
