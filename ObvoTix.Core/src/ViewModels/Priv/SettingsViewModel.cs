/*
 * Loads the logged-in user's notification settings into two switches and writes them back on
 * request. ReloadData maps the service's key-to-flag dictionary onto NotifBillEnabled and
 * NotifReportEnabled, treating a missing key as enabled. DoUpdateExecute writes both flags into
 * the same NotificationsConfig object and sends it back. IsBusy covers each service call, and its
 * setter keeps IsIdle as its inverse. A save result ends up in either ResultMessage or InputError.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;using System.Threading.Tasks;
using MvvmCross.Commands;using MvvmCross.ViewModels;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Services.NotificationsConfigService;using ObvoTix.Core.Globals;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Helpers;
using System.Linq.Expressions;using ObvoTix.Core.Localization;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class SettingsViewModel : BaseRESViewModel
    {
        private readonly INotificationsConfigService _notificationsConfigService;

        /// <summary>
        /// The loaded object is kept between load and save. A save sends it back with both flags
        /// overwritten and any other dictionary keys left as they were.
        /// </summary>
        public NotificationsConfig NotificationsConfig { get; set; }

        private bool _notifReportEnabled;
        public bool NotifReportEnabled
        {
            get { return _notifReportEnabled; }
            set
            {
                _notifReportEnabled = value;
                RaisePropertyChanged(() => NotifReportEnabled);
            }
        }

        private bool _notifBillEnabled;
        public bool NotifBillEnabled
        {
            get { return _notifBillEnabled; }
            set
            {
                _notifBillEnabled = value;
                RaisePropertyChanged(() => NotifBillEnabled);
            }
        }

        private bool _isBusy;
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                // IsIdle is derived only here; setting IsIdle directly does not change IsBusy.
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

		public SettingsViewModel(INotificationsConfigService notificationsConfigService)
        {
            _notificationsConfigService = notificationsConfigService;
        }

        public void Init()
        {
        }

        public override void Start()
        {
            base.Start();
            ReloadData();
        }

        /// <summary>
        /// Both switches are false until the first load. For example, a dictionary holding only the
        /// new-bill key set to false gives NotifBillEnabled false and NotifReportEnabled true. If
        /// the service returns null, or a config without a dictionary, both switches keep their
        /// current values.
        /// </summary>
        public async Task ReloadData()
        {
            IsBusy = true;
            try
            {
                // The settings are fetched by the logged user's DocID.
                NotificationsConfig = await _notificationsConfigService.GetNotificationsConfigByUsername(AppSession.LoggedUser.DocID);
                if (NotificationsConfig != null && NotificationsConfig.Configuration != null)
                {
                    if (NotificationsConfig.Configuration.ContainsKey(NotificationsConfig.NOTIF_NUEVA_FACTURA))
                    {
                        NotifBillEnabled = NotificationsConfig.Configuration[NotificationsConfig.NOTIF_NUEVA_FACTURA];
                    }
                    else
                    {
                        NotifBillEnabled = true;
                    }
                    if (NotificationsConfig.Configuration.ContainsKey(NotificationsConfig.NOTIF_NUEVO_INFORME))
                    {
                        NotifReportEnabled = NotificationsConfig.Configuration[NotificationsConfig.NOTIF_NUEVO_INFORME];
                    }
                    else
                    {
                        NotifReportEnabled = true;
                    }
                }
            }
            catch (SARInvalidSessionException)
            {
                // On an invalid session the switches are left as they were and the shared handler
                // takes over; other exceptions propagate once finally has cleared IsBusy.
                ExceptionHandling.HandleSessionException();
            }
            finally
            {
                IsBusy = false;
            }
        }

        public IMvxCommand DoUpdateCommand
        {
            get { return new MvxAsyncCommand(DoUpdateExecute); }
        }

        /// <summary>
        /// On success InputError is cleared and the service message goes to ResultMessage. On
        /// failure the message goes to InputError and ResultMessage is left unchanged.
        /// </summary>
        public async Task DoUpdateExecute()
        {
            IsBusy = true;

            try
            {
                // Both keys are written on every save, so a configuration that lacked a key gets
                // it stored explicitly, as does one that was not loaded or had no dictionary.
                NotificationsConfig = NotificationsConfig ?? new NotificationsConfig();
                // Empty or missing containers are created first, so the two writes below always
                // have a dictionary to fill.
                NotificationsConfig.Configuration = NotificationsConfig.Configuration ?? new Dictionary<string, bool>();
                NotificationsConfig.Configuration[NotificationsConfig.NOTIF_NUEVA_FACTURA] = NotifBillEnabled;
                NotificationsConfig.Configuration[NotificationsConfig.NOTIF_NUEVO_INFORME] = NotifReportEnabled;

                // The object is sent back with the flags as currently bound, whether or not they
                // were changed since the load.
                OperationResult result = await _notificationsConfigService.ModifyNotificationsConfig(NotificationsConfig);

                // IsBusy is cleared here, in the session branch and, for any other exception, in
                // the finally block.
                IsBusy = false;
                if (result.Success)
                {
                    InputError = string.Empty;
                    ResultMessage = result.Message;
                }
                else
                {
                    InputError = result.Message;
                }
            }
            catch (SARInvalidSessionException)
            {
                IsBusy = false;
                ExceptionHandling.HandleSessionException();
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
