/*
 * Loads the active resident's situation history and splits it into the latest entry and the ones
 * before it. ReloadData fetches by IdResidente on Start, on ReloadCommand and when ActiveResident
 * changes, with IsRefreshing set around the call and session errors sent to the shared handler.
 * CurrentSituation and PreviousSituations are computed from the stored list on each read, so the
 * Situations setter announces all three.
 */
using ObvoTix.Core.DTO;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.Services.TADSituationsService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Commands;

namespace ObvoTix.Core.ViewModels.Priv
{ 
    public class TADSituationsViewModel : BaseTADViewModel 
    { 
        private readonly ITADSituationsService _situationsService;
        private readonly IDialogsService _dialogsService;
        public List<TADSituation> _situations;
        private bool _isRefreshing;

        public List<TADSituation> Situations
        {
            get => _situations;
            set
            {
                _situations = value;
                RaisePropertyChanged(() => Situations);
                RaisePropertyChanged(() => CurrentSituation);
                RaisePropertyChanged(() => PreviousSituations);
            }
        }

        public TADSituation CurrentSituation
        {
            // The newest by StartDate wins, so with StartDate values 1, 3, 2 the entry with 3 is
            // returned. An empty or null list yields a new blank TADSituation, so this never
            // returns null.
            get => (_situations != null && _situations.Count > 0) ? _situations.OrderByDescending(s => s.StartDate).First() : new TADSituation();
        }

        public List<TADSituation> PreviousSituations
        {
            // Returns everything except the newest, newest first, so values 1, 3, 2 give [2, 1].
            // Fewer than two entries yield an empty list. Entries with equal StartDates keep their
            // list order because OrderByDescending is stable.
            get => (_situations != null && _situations.Count > 1) ? _situations.OrderByDescending(s => s.StartDate).Skip(1).ToList() : new List<TADSituation>();
        }

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set { _isRefreshing = value; RaisePropertyChanged(() => IsRefreshing); }
        }

        public TADSituationsViewModel(
            ITADSituationsService situationsService,
            IDialogsService dialogsService
            )
        {
            _situationsService = situationsService;
            _dialogsService = dialogsService;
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
                Situations = await _situationsService.GetSituations(ActiveResident.IdResidente);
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
