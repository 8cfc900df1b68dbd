/*
 * Lists the active resident's belongings, loading them on start, on the reload command and
 * whenever ActiveResident changes, with IsRefreshing set for the duration of each load.
 */
using ObvoTix.Core.DTO;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Services.BelongingsService;
using ObvoTix.Core.Services.DialogsService;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class ResBelongingsViewModel : BaseRESViewModel
    {
        private readonly IBelongingsService _belongingsService;
        private readonly IDialogsService _dialogsService;

        public List<Belonging> _belongings;
        public List<Belonging> Belongings
        {
            get { return _belongings; }
            set
            {
                _belongings = value;
                RaisePropertyChanged(() => Belongings);
            }
        }

        private bool _isRefreshing;
        public bool IsRefreshing
        {
            get { return _isRefreshing; }
            set
            {
                _isRefreshing = value;
                RaisePropertyChanged(() => IsRefreshing);
            }
        }

        public ResBelongingsViewModel(IBelongingsService BelongingsService, IDialogsService dialogsService)
        {
            _belongingsService = BelongingsService;
            _dialogsService = dialogsService;
            // Master data is loaded during construction, before Start triggers the first
            // belongings request.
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


        public IMvxCommand ReloadCommand
        {
            get
            {
                // MvxAsyncCommand awaits ReloadData, unlike the unawaited calls from Start and the
                // property-change handler.
                return new MvxAsyncCommand(ReloadData);
            }
        }

        public async Task ReloadData()
        {
            IsRefreshing = true;
            try
            {
                // IDGCR is a string parsed to int here. A non-numeric value throws
                // FormatException, which the catch below does not handle, though finally still
                // clears IsRefreshing.
                Belongings = await _belongingsService.GetBelongings(int.Parse(ActiveResident.IDGCR));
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

        /// <summary>
        /// Only ActiveResident changes are forwarded to the base handler, and each one reloads the
        /// list for the new resident.
        /// </summary>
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
