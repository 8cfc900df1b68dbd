/*
 * Runs one HTTP request against a URL with optional content and returns the result typed as T.
 */
using System.Net.Http;
using System.Threading.Tasks;
namespace ObvoTix.Core.Services.HttpService
{
    public interface IHttpService
    {
        Task<T> ExecuteHttpCall<T>(string url, HttpMethod method, HttpContent content = null);
    }
}
