/*
 * Fetches the SARNews list asynchronously, taking no arguments.
 */
using ObvoTix.Core.DTO;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace ObvoTix.Core.Services.SARNewsService
{
    public interface ISARNewsService
    {
        Task<List<SARNews>> RetrieveNewsList();
    }
}
