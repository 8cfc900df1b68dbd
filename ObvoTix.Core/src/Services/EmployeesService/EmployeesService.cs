/*
 * Fetches the employees of a center from /EmpleadosCentro, or of a TAD center from
 * /EmpleadosCentroTAD, with the same post-processing in both methods. Employees without a
 * thumbnail get a gray person image from ImageResources, and the list is sorted before it is
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using ObvoTix.Core.DTO;
using ObvoTix.Core.DTO.APIResults;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Services.HttpService;

namespace ObvoTix.Core.Services.EmployeesService
{
    public class EmployeesService : IEmployeesService
    {
        private readonly IHttpService httpService;

        public EmployeesService(IHttpService httpService)
        {
            this.httpService = httpService;
        }

        public async Task<List<Employee>> GetByCenter(string centerID)
        {
            string requestUrl = string.Format("/EmpleadosCentro/{0}?SesionId={1}", centerID, AppSession.SessionID);

            EmpleadosAPIResult result = await httpService.ExecuteHttpCall<EmpleadosAPIResult>(requestUrl, HttpMethod.Get);

            // A null response or a null employee list gives an empty list, which passes through
            // the loop and the sort unchanged.
            List<Employee> employees = result != null && result.Employees != null ? new List<Employee>(result.Employees) : new List<Employee>();

            foreach (Employee employee in employees)
            {
                if (employee.Thumbnail == null)
                {
                    // The placeholder is set on the returned Employee objects themselves, so
                    // callers get an image wherever the server sent none.
                    employee.Thumbnail = ImageResources.GetImage("ic_person_gray.png");
                }
            }

            // Employees are sorted by OrderByPosition first, then by Position when OrderByPosition
            // is equal; OrderBy is stable, so full ties keep the server's order.
            return employees.OrderBy(e => e.OrderByPosition).ThenBy(e => e.Position).ToList();
        }

        public async Task<List<Employee>> GetByTADCenter(string centerID)
        {
            string requestUrl = string.Format("/EmpleadosCentroTAD/{0}?SesionId={1}", centerID, AppSession.SessionID);

            EmpleadosAPIResult result = await httpService.ExecuteHttpCall<EmpleadosAPIResult>(requestUrl, HttpMethod.Get);

            List<Employee> employees = result != null && result.Employees != null ? new List<Employee>(result.Employees) : new List<Employee>();

            foreach (Employee employee in employees)
            {
                if (employee.Thumbnail == null)
                {
                    employee.Thumbnail = ImageResources.GetImage("ic_person_gray.png");
                }
            }

            return employees.OrderBy(e => e.OrderByPosition).ThenBy(e => e.Position).ToList();
        }
    }
}
