using ObvoTix.Core.DTO;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ObvoTix.Core.Services.SADInvoicesService
{
    /// <summary>
    /// Servicio de facturación a usuarios de SAD
    /// </summary>
    public interface ISADInvoicesService
    {
        /// <summary>
        /// Home-care invoices of one user.
        /// </summary>
        Task<List<SADInvoice>> GetInvoices(string id);
    }
}
