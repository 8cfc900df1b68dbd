/*
 * Lists the family reports of the active resident and opens the report sections page for the one
 * picked. Start and the reload command both run ReloadData, which fetches by the resident's
 * episode ID while IsRefreshing is set. Picking a report stores it as the session's active family
 * report and then navigates.
 */
using System;using System.Collections.Generic;using System.Linq; using System.Text; using System.Threading.Tasks;
using MvvmCross.Commands;using MvvmCross.ViewModels;
using ObvoTix.Core.DTO;using ObvoTix.Core.Globals;
using ObvoTix.Core.Services.DialogsService;using ObvoTix.Core.Services.FamilyReportsService;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Helpers;
using System.Linq.Expressions;using ObvoTix.Core.Localization;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class SelectReportViewModel : BaseRESViewModel
    {
        private readonly IFamilyReportsService _familyReportsService;

        private List<FamilyReport> _familyReports;
        public List<FamilyReport> FamilyReports
        {
            get { return _familyReports; }
            set
            { 
                _familyReports = value;
                RaisePropertyChanged(() => FamilyReports);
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
    

        public SelectReportViewModel(IFamilyReportsService familyReportService)
        {
            _familyReportsService = familyReportService; 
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
            get { return new MvxAsyncCommand(ReloadData); }
        }

        /// <summary>
        /// An invalid session is passed to the shared handler and FamilyReports keeps its last
        /// value; other exceptions propagate. IsRefreshing is cleared in finally in every case.
        /// </summary>
        public async Task ReloadData()
        {
            IsRefreshing = true;
            try
            {
                FamilyReports = await _familyReportsService.GetFamilyReportsByResidentID(ActiveResident.GCREpisodeID);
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

        public IMvxCommand SelectReportCommand
        {
            // Each read builds a new command, which takes the tapped report as its parameter.
            get { return new MvxCommand<FamilyReport>((repItem) => SelectReportExecute(repItem)); }
        }

        private void SelectReportExecute(FamilyReport repItem)
        {
            // The report is stored first, so the session already holds it when navigation begins.
            AppSession.ActiveFamilyReport = repItem;
            NavigationService.Navigate<ResReportSectionsViewModel>();
        }
    }
}
