/*
 * Runs the first password recovery step: the user types a username, ValidateRemember checks it,
 * and the returned message decides the next screen. A failure shows that message as an error. A
 * success with "RES" goes to RecPwdStep1 with the username, and any other success goes to
 * RecPwdStepD with the username and the message. Start resets the form each time the screen
 * starts.
 */
using MvvmCross.Commands;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.Services.LoginService;
using System;
using System.Threading.Tasks;

namespace ObvoTix.Core.ViewModels.Pub
{
	/// <summary>
	/// First password recovery step: checks the username with ValidateRemember and picks the next
	/// step from the returned message, "RES" by e-mail, any other service by PIN and code.
	/// </summary>
	public class RecPwdStep0ViewModel : BaseRESViewModel
	{
		private readonly ILoginService _loginService;
		private readonly IDialogsService _dialogsService;
		private string _username;
		private bool _isBusy;
		private bool _isDataValid;
		private string _inputError;
		private string _message;

		public string Username
		{
			get { return _username; }
			// IsDataValid follows the username on every set, and null or empty makes it false.
			// Start's reset to String.Empty therefore also clears it.
			set { _username = value; IsDataValid = !String.IsNullOrEmpty(_username); RaisePropertyChanged(() => Username); }
		}

		public bool IsBusy
		{
			get { return _isBusy; }
			set { _isBusy = value; RaisePropertyChanged(() => IsBusy); RaisePropertyChanged(() => IsIdle); }
		}

		public bool IsIdle
		{
			get { return !_isBusy; }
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

		public RecPwdStep0ViewModel(ILoginService loginService, IDialogsService dialogsService)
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
			Username = String.Empty;
			InputError = String.Empty;
			IsBusy = false;
		}

		public IMvxCommand DoRecPwdCommand
		{
			get { return new MvxAsyncCommand(DoRecPwdExecute); }
		}

		public async Task DoRecPwdExecute()
		{
			IsBusy = true;
			OperationResult opResult = await _loginService.ValidateRemember(Username);
			// Reset before the result is read, so a failure leaves the form usable again.
			IsBusy = false;

			// Message holds the error text on failure and the service name on success, and stays
			// bound to the screen either way.
			Message = opResult.Message;
			if (!opResult.Success)
			{
				_dialogsService.ShowErrorDialog(Message);
			}
			else if (Message == "RES")
			{
				await NavigationService.Navigate<RecPwdStep1ViewModel, VMParamString>(new VMParamString { StringParam = Username });
			}
			else
			{
				await NavigationService.Navigate<RecPwdStepDViewModel, VMParamString>(new VMParamString { StringParam = Username, StringParam2 = Message });
			}
		}

		public IMvxCommand DoHomeCommand
		{
			get { return new MvxCommand(NavigateToHome); }
		}
	}
}
