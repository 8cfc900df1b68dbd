/*
 * Loads the active resident's pharmacy plans for PlanDate through IFarmaService and lets the user
 * step day by day, refresh, or open one plan's detail. Every load goes through ReloadData, which
 * holds IsRefreshing true for the duration of the call. The detail screen reads the chosen plan
 * from AppSession.ActivePlanFarma. The screen also reloads when the session raises ActiveResident,
 * but only while Subscribe has been called.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Commands;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Services.FarmaService;

namespace ObvoTix.Core.ViewModels.Priv
{
    /// <summary>
    /// Pharmacy plans of the active resident's episode for one day, today at first.
    /// </summary>
    public class ResFarmaViewModel : BaseRESViewModel
    {
        private readonly IFarmaService _farmaService;

        private List<PlanFarma> _planFarmas;
        public List<PlanFarma> PlanFarmas
        {
            get { return _planFarmas; }
            set
            {
                _planFarmas = value;
                RaisePropertyChanged(() => PlanFarmas);
            }
        }

        /// <summary>
        /// Starts at today's date at midnight, and day steps keep the midnight time.
        /// </summary>
        private DateTime _planDate = DateTime.Today;
        public DateTime PlanDate
        {
            get { return _planDate; }
            set
            {
                _planDate = value;
                RaisePropertyChanged(() => PlanDate);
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

        public ResFarmaViewModel(IFarmaService farmaService)
        {
            _farmaService = farmaService;
        }

        public override void Start()
        {
            base.Start();

            ReloadData();
        }

        public IMvxCommand PlanFarmaDetailCommand
        {
            get
            {
                return new MvxCommand<PlanFarma>(planFarma =>
                {
                    AppSession.ActivePlanFarma = planFarma;
                    NavigationService.Navigate<ResFarmaDetailViewModel>();
                });
            }
        }

        public IMvxCommand PrevDayCommand => new MvxAsyncCommand(() => MoveDay(-1));
        public IMvxCommand NextDayCommand => new MvxAsyncCommand(() => MoveDay(1));

        /// <summary>
        /// PlanDate changes before the load, so the request uses the new day. For example, from
        /// 14/12 PrevDayCommand requests 13/12.
        /// </summary>
        private Task MoveDay(int days)
        {
            PlanDate = PlanDate.AddDays(days);
            return ReloadData();
        }

        public IMvxCommand ReloadCommand
        {
            get { return new MvxAsyncCommand(ReloadData); }
        }

        public async Task ReloadData()
        {
            IsRefreshing = true;
            try
            {
                // Only SARInvalidSessionException is handled here. Any other exception passes to
                // the command after the finally block has reset IsRefreshing.
                PlanFarmas = await _farmaService.GetPlanFarmas(ActiveResident.GCREpisodeID, PlanDate);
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
        /// A change of resident reloads the plans.
        /// </summary>
        protected override void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Other session changes, such as CurrentLocation, are ignored. SelectTADResident also
            // raises this name. ReloadData is started without being awaited.
            if (e.PropertyName == "ActiveResident")
            {
                base.OnPropertyChanged(sender, e);
                ReloadData();
            }
        }
    }
}
