/*
 * Collects an ASR entry for the active resident: a type and a reason chosen from master lists,
 * plus a required free-text description. Every input setter reruns ValidateInput, which keeps
 * InputError and IsDataValid current for the view, while IsBusy drives IsIdle as its inverse.
 * Start fills the lists and defaults. DoUpdateExecute then sends the selected names and the
 * description to the registry service and reports the outcome through a CreateDoneViewModel shown
 * by the dialogs service.
 */
using System;
using System.Collections.Generic;
using MvvmCross.Commands;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Localization;
using ObvoTix.Core.Services.ASRRegistryService;
using ObvoTix.Core.Services.DialogsService;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class CreateASRViewModel : BaseRESViewModel
    {
        readonly IASRRegistryService _asrRegistryService;
        readonly IDialogsService _dialogsService;

        /// <summary>
        /// Copies of the AppSession master lists, made in Start; as auto-properties these raise no
        /// change notification.
        /// </summary>
        public List<MasterSF> ASRTypes { get; set; }

        private MasterSF _selectedASRType;
        public MasterSF SelectedASRType
        {
            get { return _selectedASRType; }
            set
            {
                _selectedASRType = value;
                ValidateInput();
                RaisePropertyChanged(() => SelectedASRType);
            }
        }

        public List<MasterSF> ASRReasons { get; set; }
        
        private MasterSF _selectedASRReason;
        public MasterSF SelectedASRReason
        {
            get { return _selectedASRReason; }
            set 
            { 
                _selectedASRReason = value;
                ValidateInput();
                RaisePropertyChanged(() => SelectedASRReason);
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

        public CreateASRViewModel(IASRRegistryService asrRegistryService, IDialogsService dialogsService)
        {
            _asrRegistryService = asrRegistryService;
            _dialogsService = dialogsService;

            // Called in the constructor, so it runs ahead of Start, which copies
            // AppSession.MasterASRType and AppSession.MasterASRReason.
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
                ASRTypes = new List<MasterSF>(AppSession.MasterASRType);
                ASRReasons = new List<MasterSF>(AppSession.MasterASRReason);

                // Indexing the first entry throws if a master list is empty; the finally block
                // still clears the busy state and validates.
                SelectedASRType = ASRTypes[0];
                SelectedASRReason = ASRReasons[0];
                // An empty description makes the validation after Start report
                // ERR_REQUIRED_FIELDS, so the form stays invalid until text is typed.
                Description = string.Empty;
            }
            finally
            {
                // InputError is cleared and then at once recomputed by ValidateInput, so its final
                // value is the validation result rather than the empty string.
                InputError = string.Empty;
                IsBusy = false;
                ValidateInput();
            }
        }


        public IMvxCommand DoUpdateCommand
        {
            get { return new MvxAsyncCommand(DoUpdateExecute); }
        }

        public async System.Threading.Tasks.Task DoUpdateExecute()
        {
            IsBusy = true;
            
            try
            {
                // The resident's ID and NAVCenterID and the logged user's ID identify the entry;
                // type and reason are sent by Name, so both selections must be non-null at this
                // point.
                OperationResult result = await _asrRegistryService.CreateASRRegister(AppSession.LoggedUser.ID, AppSession.ActiveResident.ID, AppSession.ActiveResident.NAVCenterID, SelectedASRType.Name, SelectedASRReason.Name, Description);

                // Busy is cleared before the result dialog opens.
                IsBusy = false;

                InputError = string.Empty;
                ResultMessage = result.Message;

                _dialogsService.ShowCreateDone(new CreateDoneViewModel(result.Success, LocResources.TTL_CREATE_ASR, ResultMessage));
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
                // Each failing rule appends a newline and its message; the leading newline is
                // stripped below, e.g. "\nX" becomes "X".
                error += "\n" + LocResources.ERR_REQUIRED_FIELDS;
            }

            if (error.StartsWith("\n", StringComparison.CurrentCultureIgnoreCase))
            {
                error = error.Remove(0, 1);
            }

            InputError = error;

            // The data counts as valid exactly when no message was collected.
            IsDataValid = string.IsNullOrEmpty(error);
        }

    }
}
