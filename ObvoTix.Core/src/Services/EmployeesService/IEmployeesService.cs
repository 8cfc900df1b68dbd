/*
 * Lists a center's employees from its string ID. A separate method serves TAD centers, and both
 * return the list asynchronously.
 */
using ObvoTix.Core.DTO;
using ObvoTix.Core.Services.HttpService;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ObvoTix.Core.Services.EmployeesService
{
    /// <summary>
    /// Servicio de empleados
    /// </summary>
    public interface IEmployeesService
    {
        Task<List<Employee>> GetByCenter(string centerID);
        Task<List<Employee>> GetByTADCenter(string centerID);
    }
}
