/*
 * Lists the active resident's invoices by IDNAVRES, loading them on start, on reload and when
 * ActiveResident changes. Two commands open an invoice's detail, one as a dialog and one by
 * navigation. Both first put the invoice in AppSession.ActiveInvoice, which ResBillDetailViewModel
 * reads for its Invoice property.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Services.InvoicesService;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Globals;
using MvvmCross.Commands;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class ResBillingViewModel : BaseRESViewModel
    {
        private readonly IInvoicesService _invoicesService;
        private readonly IDialogsService _dialogsService;

        public List<Invoice> _invoices;
        public List<Invoice> Invoices
        {
            get { return _invoices; }
            set
            {
                _invoices = value;
                RaisePropertyChanged(() => Invoices);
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

        public ResBillingViewModel(IInvoicesService invoicesService, IDialogsService dialogsService)
        {
            _invoicesService = invoicesService;
            _dialogsService = dialogsService;
            // Master data is loaded at construction, before the first invoice request from Start.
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

        public IMvxCommand InvoiceDetailCommand
        {
            get
            {
                return new MvxCommand<Invoice>(invoice =>
                {
                    InvoiceDetailExecute(invoice);
                });
            }
        }

        /// <summary>
        /// The invoice is stored before the dialog's view model is built, since that view model
        /// reads it from the session instead of taking it as an argument.
        /// </summary>
        private void InvoiceDetailExecute(Invoice invoice)
        {
            AppSession.ActiveInvoice = invoice;

            _dialogsService.ShowInvoiceDetail(new ResBillDetailViewModel());
        }

        public IMvxCommand InvoiceDetailItemCommand
        {
            get
            {
                return new MvxCommand<Invoice>(invoice =>
                {
                    InvoiceDetailItemExecute(invoice);
                });
            }
        }

        /// <summary>
        /// Uses the same session hand-off as the dialog path, but opens the detail as a navigated
        /// screen.
        /// </summary>
        private void InvoiceDetailItemExecute(Invoice invoice)
        {
            AppSession.ActiveInvoice = invoice;

            this.NavigationService.Navigate<ResBillDetailViewModel>();
        }

        public IMvxCommand ReloadCommand
        {
            get
            {
                return new MvxAsyncCommand(ReloadData);
            }
        }

        /// <summary>
        /// IsRefreshing stays true until the request ends. Finally resets it on success, on the
        /// handled session exception, and on any other exception, which faults the returned task.
        /// </summary>
        public async Task ReloadData()
        {
            IsRefreshing = true;
            try
            {
                Invoices = await _invoicesService.GetInvoices(this.ActiveResident.IDNAVRES);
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
        /// Other property-change notifications are not passed to the base handler. ActiveResident
        /// changes are passed on and trigger an unawaited reload.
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
