/*
 * Receives a username and a message from RecPwdStepDViewModel and shows that message in a dialog
 * when the view appears. The user then submits a validation code through
 * ILoginService.ConfirmSADCode. Setting Username or ValidationCode reruns ValidateInput, which
 * only checks that both are non-empty. DoRegisterExecute stores the OperationResult in
 * RegisterError and Message. It then shows an error dialog on failure, or an info dialog carrying
 * HomeViewModel's type on success.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Localization;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.Services.LoginService;
using ObvoTix.Core.ViewModels.Priv;
using System;
using System.Threading.Tasks;

namespace ObvoTix.Core.ViewModels.Pub
{
    public class RecPwdStepD2ViewModel : BaseViewModel<VMParamString>
	{
		private readonly ILoginService _loginService;
		private readonly IDialogsService _dialogsService;
		private string _username;
		private string _validationCode;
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

		public string ValidationCode
		{
			get { return _validationCode; }
			set { _validationCode = value; ValidateInput(); RaisePropertyChanged(() => ValidationCode); }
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
			// RegisterSuccess has no field of its own, so its change is raised together with
			// RegisterError's.
			set { _registerError = value; RaisePropertyChanged(() => RegisterError); RaisePropertyChanged(() => RegisterSuccess); }
		}

		public bool RegisterSuccess
		{
			get { return !_registerError; }
		}

		public RecPwdStepD2ViewModel(ILoginService loginService, IDialogsService dialogsService)
		{
			_loginService = loginService;
			_dialogsService = dialogsService;
		}

		public override void Prepare(VMParamString parameters)
		{
			Username = parameters.StringParam;
			// StringParam2 holds the success message from the previous step's service call;
			// ViewAppeared displays it.
			Message = parameters.StringParam2;
		}

		public override void ViewAppeared()
		{
			base.ViewAppeared(); 
			
			// Runs on every appearance of the view, so the same message dialog is shown again each
			// time the view appears.
			_dialogsService.ShowUserMessage(new UserMessageViewModel { Title = "Mensaje", Message = Message });
		}

		public override void Start()
		{
			base.Start();
			// Assigning ValidationCode runs ValidateInput; IsDataValid is then forced false
			// regardless of that result.
			ValidationCode = String.Empty;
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

			// Username comes from Prepare and ValidationCode from the view binding.
			OperationResult opResult = await _loginService.ConfirmSADCode(Username, ValidationCode);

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
				// On success the info dialog receives HomeViewModel's type along with the service
				// message.
				_dialogsService.ShowInfoDialog("Registro completado", Message, typeof(HomeViewModel));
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
			// No format rules apply to the code, so the error text is always cleared and validity
			// needs only two non-empty fields.
			InputError = String.Empty;

			IsDataValid = !String.IsNullOrEmpty(_username) && !String.IsNullOrEmpty(_validationCode);
		}
	}

}
