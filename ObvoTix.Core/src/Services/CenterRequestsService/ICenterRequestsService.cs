/*
 * Submits one center request and reports the outcome as an OperationResult instead of a bare
 * value.
 */
using ObvoTix.Core.DTO;
using System.Threading.Tasks;
using ObvoTix.Core.Services.HttpService;
using System.Net.Http;

namespace ObvoTix.Core.Services.CenterRequestsService
{
    public interface ICenterRequestsService
    {
        Task<OperationResult> CreateCenterRequest(CenterRequest centerRequest);
    }
}
