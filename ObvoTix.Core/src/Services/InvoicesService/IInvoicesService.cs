using ObvoTix.Core.DTO;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ObvoTix.Core.Services.InvoicesService
{
    /// <summary>
    /// Servicio de facturación a residentes
    /// </summary>
    public interface IInvoicesService
    {
        /// <summary>
        /// Invoices of a care-home resident; home-care invoices use ISADInvoicesService.
        /// </summary>
        Task<List<Invoice>> GetInvoices(string id);
        Task<int> GetInvoicesCount(string id);
    }
}
