/*
 * Shows the active resident's devices and a per-kind summary derived from them. ReloadData fetches
 * the list by IdResidente on Start, on ReloadCommand and when ActiveResident changes, toggling
 * IsRefreshing around the call. A session error goes to the shared handler. Setting Devices also
 * announces DeviceGroups, since that value is computed from the same list.
 */
using ObvoTix.Core.DTO;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.Services.TADDevicesService;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Commands;

namespace ObvoTix.Core.ViewModels.Priv
{ 
    public class TADDevicesViewModel : BaseTADViewModel 
    { 
        private readonly ITADDevicesService _devicesService;
        private readonly IDialogsService _dialogsService;
        public List<TADDevice> _devices; 
        private bool _isRefreshing;

        public List<TADDevice> Devices
        {
            get => _devices;
            set { _devices = value;
                RaisePropertyChanged(() => Devices);
                RaisePropertyChanged(() => DeviceGroups);
                }
        }

        public List<KeyValuePair<string, int>> DeviceGroups
        {
            // Recomputed on every read. Devices are grouped by Element, counted and sorted by
            // Element, so Elements B, A, B give [(A,1),(B,2)]. A null list gives an empty list
            // rather than null.
            get => _devices == null ? new List<KeyValuePair<string, int>>() : _devices.GroupBy(d => d.Element).Select(g => new KeyValuePair<string, int>(g.Key, g.Count())).OrderBy(g => g.Key).ToList();
        }

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set { _isRefreshing = value; RaisePropertyChanged(() => IsRefreshing); }
        }

        public TADDevicesViewModel(
            ITADDevicesService devicesService,
            IDialogsService dialogsService
            )
        {
            _devicesService = devicesService;
            _dialogsService = dialogsService;
            // Master data is loaded at construction, before Start triggers the first device fetch.
            MasterDataHelper.LoadMasterData();
        }

        public void Init()
        {
        }

        public override void Start()
        {
            base.Start();
            ReloadData();
        }

        public IMvxCommand ReloadCommand => new MvxAsyncCommand(ReloadData);
        public async Task ReloadData()
        {
            IsRefreshing = true;
            try
            {
                // Only a successful call replaces Devices and, through its setter, DeviceGroups.
                Devices = await _devicesService.GetDevices(ActiveResident.IdResidente);
            }
            catch (SARInvalidSessionException)
            {
                ExceptionHandling.HandleSessionException();
            }
            finally
            {
                IsRefreshing = false;
            }
        }

        protected override void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ActiveResident")
            {
                base.OnPropertyChanged(sender, e);
                ReloadData();
            }
        }

    } 
}
