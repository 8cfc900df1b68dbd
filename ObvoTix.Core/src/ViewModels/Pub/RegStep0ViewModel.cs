/*
 * Asks for a username, checks it through ILoginService.ValidateUser and routes to the next
 * registration screen according to the result. Setting Username reruns ValidateInput, which makes
 * the data valid only while the name is non-empty. DoRegisterExecute toggles IsBusy around the
 * call and stores the OperationResult. On failure it shows an error dialog. On success the
 * returned Message chooses between RegStep1ViewModel and RegStepDViewModel, and each receives the
 * username.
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
	public class RegStep0ViewModel : BaseRESViewModel
	{
		private readonly ILoginService _loginService;
		private readonly IDialogsService _dialogsService;
		private string _username;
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
			// RegisterSuccess is derived from _registerError, so both notifications are raised
			// together.
			set { _registerError = value; RaisePropertyChanged(() => RegisterError);RaisePropertyChanged(() => RegisterSuccess); }
		}

		public bool RegisterSuccess
		{
			get { return !_registerError; }
		}

		public RegStep0ViewModel(ILoginService loginService, IDialogsService dialogsService)
		{
			_loginService = loginService;
			_dialogsService = dialogsService;
		}

		public void Init()
		{
		}

		public override void Start()
		{
			base.Start();
			// Assigning Username runs ValidateInput; IsDataValid is then forced false anyway until
			// the user types.
			Username = String.Empty;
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

			// The call is awaited between the two IsBusy assignments, so IsIdle stays false for
			// the whole request.
			OperationResult opResult = await _loginService.ValidateUser(Username);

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
				// On success Message selects the next screen. Exactly "RES" leads to
				// RegStep1ViewModel with only the username. Any other value goes to
				// RegStepDViewModel as StringParam2 next to the username.
				if (Message == "RES")
				{
					await NavigationService.Navigate<RegStep1ViewModel, VMParamString>(new VMParamString { StringParam = Username });
				}
				else
				{
					await NavigationService.Navigate<RegStepDViewModel, VMParamString>(new VMParamString { StringParam = Username, StringParam2 = Message });
				}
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
			string InputError = String.Empty;

			if (InputError.StartsWith("\n"))
			{
				InputError = InputError.Remove(0, 1);
			}

			this.InputError = InputError;

			// With InputError left empty, validity here depends only on Username being non-empty.
			IsDataValid = !String.IsNullOrEmpty(_username) && String.IsNullOrEmpty(InputError);
		}
	}
}
