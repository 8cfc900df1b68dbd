/*
 * Exposes the invoice held in AppSession.ActiveInvoice, so callers must set that session value
 * before showing this view model.
 */
using ObvoTix.Core.DTO;
using ObvoTix.Core.Globals;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class ResBillDetailViewModel : BaseRESViewModel
    {
        

        public Invoice Invoice
        {
            get { return AppSession.ActiveInvoice; }
        }

        public ResBillDetailViewModel()
        {

        }

        public async void Init()
        {
         
        }

    }
}
