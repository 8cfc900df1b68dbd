/*
 * Loads the attended person's invoices when the screen starts and again on the reload command. A
 * chosen invoice is handed to the detail screen through AppSession.ActiveSADInvoice, which
 * SADBillDetailViewModel reads back. IsRefreshing is set for the length of each load so the view
 * can show progress.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Commands;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Services.SADInvoicesService;

namespace ObvoTix.Core.ViewModels.Priv
{
    /// <summary>
    /// Invoices of the attended person, looked up by NumDoc; an invoice opens its detail page.
    /// </summary>
    public class SADBillingViewModel : BaseSADViewModel
    {
        private readonly ISADInvoicesService _invoicesService;

        private List<SADInvoice> _invoices;
        public List<SADInvoice> Invoices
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

        public SADBillingViewModel(ISADInvoicesService invoicesService)
        {
            _invoicesService = invoicesService;
        }

        public override void Start()
        {
            base.Start();

            // Not awaited, so Start returns at once and Invoices fills in when the service
            // answers.
            ReloadData();
        }

        public IMvxCommand InvoiceDetailCommand
        {
            get
            {
                return new MvxCommand<SADInvoice>(invoice =>
                {
                    // Stored before navigating, because the detail screen takes its invoice from
                    // the session rather than from a navigation parameter.
                    AppSession.ActiveSADInvoice = invoice;
                    NavigationService.Navigate<SADBillDetailViewModel>();
                });
            }
        }

        public IMvxCommand ReloadCommand
        {
            get { return new MvxAsyncCommand(ReloadData); }
        }

        /// <summary>
        /// An invalid session goes to the shared session handling and leaves Invoices as it was.
        /// Any other exception leaves the method, and finally still clears IsRefreshing.
        /// </summary>
        public async Task ReloadData()
        {
            IsRefreshing = true;
            try
            {
                Invoices = await _invoicesService.GetInvoices(ActiveAttended.NumDoc);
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
    }
}
