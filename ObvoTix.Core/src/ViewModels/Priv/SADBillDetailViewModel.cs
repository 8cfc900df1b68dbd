using ObvoTix.Core.DTO;
using ObvoTix.Core.Globals;

namespace ObvoTix.Core.ViewModels.Priv
{
    /// <summary>
    /// Shows the SAD invoice held in AppSession.ActiveSADInvoice.
    /// </summary>
    public class SADBillDetailViewModel : BaseSADViewModel
    {
        public SADInvoice Invoice
        {
            get { return AppSession.ActiveSADInvoice; }
        }
    }
}
