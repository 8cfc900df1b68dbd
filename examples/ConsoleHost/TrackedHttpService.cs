using System.Net.Http;
using System.Threading.Tasks;
using ObvoTix.Core.Services.HttpService;

namespace ObvoTix.ConsoleHost
{
    /// <summary>
    /// Counts each API call as a pending operation of the main thread's context, so the pump also
    /// waits for the loads that no one awaits (a ReloadData() started in Start).
    /// </summary>
    public class TrackedHttpService : IHttpService
    {
        private readonly IHttpService _httpService;
        private readonly SingleThreadContext _context;

        public TrackedHttpService(IHttpService httpService, SingleThreadContext context)
        {
            _httpService = httpService;
            _context = context;
        }

        public async Task<T> ExecuteHttpCall<T>(string url, HttpMethod method, HttpContent content = null)
        {
            _context.OperationStarted();
            try
            {
                return await _httpService.ExecuteHttpCall<T>(url, method, content);
            }
            finally
            {
                _context.OperationCompleted();
            }
        }
    }
}
