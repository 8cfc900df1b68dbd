/*
 * Fetches blog entry lists for a center given by a string ID. TAD centers have their own method.
 */
using ObvoTix.Core.DTO;
using ObvoTix.Core.Services.HttpService;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace ObvoTix.Core.Services.BlogsService
{
    public interface IBlogsService
    {
        Task<List<BlogEntry>> RetrieveEntriesList(string centerID);
        Task<List<BlogEntry>> RetrieveTADEntriesList(string centerID);
    }
}
