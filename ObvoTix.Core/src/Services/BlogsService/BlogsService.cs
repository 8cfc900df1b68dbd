/*
 * Fetches blog entries for a center from two GET endpoints, /Blogs and /BlogsTAD, which share the
 * same URL shape and result type. Each request caps the number of entries by placing
 * Constants.CENTERBLOGS_MAX in the path, and carries the current session ID.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using ObvoTix.Core.DTO;
using ObvoTix.Core.DTO.APIResults;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Services.HttpService;

namespace ObvoTix.Core.Services.BlogsService
{
    public class BlogsService : IBlogsService
    {
        private readonly IHttpService httpService;

        public BlogsService(IHttpService httpService)
        {
            this.httpService = httpService;
        }

        public async Task<List<BlogEntry>> RetrieveEntriesList(string centerID)
        {
            // For centerID "12" the path is /Blogs/12/, then the CENTERBLOGS_MAX value and a
            // slash, followed by the SesionId query string.
            string requestUrl = string.Format("/Blogs/{0}/{1}/?SesionId={2}", centerID, Constants.CENTERBLOGS_MAX, AppSession.SessionID);

            BlogsAPIResult result = await httpService.ExecuteHttpCall<BlogsAPIResult>(requestUrl, HttpMethod.Get);

            return result != null && result.BlogEntries != null ? new List<BlogEntry>(result.BlogEntries) : new List<BlogEntry>();
        }

        public async Task<List<BlogEntry>> RetrieveTADEntriesList(string centerID)
        {
            string requestUrl = string.Format("/BlogsTAD/{0}/{1}/?SesionId={2}", centerID, Constants.CENTERBLOGS_MAX, AppSession.SessionID);

            BlogsAPIResult result = await httpService.ExecuteHttpCall<BlogsAPIResult>(requestUrl, HttpMethod.Get);

            // As in RetrieveEntriesList, a null response or a null entry list becomes an empty
            // list rather than null.
            return result != null && result.BlogEntries != null ? new List<BlogEntry>(result.BlogEntries) : new List<BlogEntry>();
        }
    }
}
