/*
 * Fetches the personal plans linking a family member id and a resident id, as a list or as a
 * count, with GETs that carry the session id in the query. Both methods catch
 * SARBadRequestException and return an empty list or 0, so a 400 looks the same as having no
 * plans. Any other exception, such as an invalid session, is rethrown.
 */
using ObvoTix.Core.DTO;
using ObvoTix.Core.DTO.APIResults;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Services.HttpService;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace ObvoTix.Core.Services.PersonalPlansService
{
    public class PersonalPlansService : IPersonalPlansService
    {
        private readonly IHttpService httpService;

        public PersonalPlansService(IHttpService httpService)
        {
            this.httpService = httpService;
        }

        //=== PERSONAL PLANS ===
        public async Task<List<PersonalPlan>> GetPersonalPlans(string famId, string resId)
        {
            try
            {
                // Family id comes first in the path, then resident id; swapping them asks for a
                // different pair.
                string url = String.Format("/PlanesPersonales/{0}/{1}?SesionId={2}", famId, resId, AppSession.SessionID);

                PlanesPersonalesAPIResult _APIResult = await httpService.ExecuteHttpCall<PlanesPersonalesAPIResult>(url, HttpMethod.Get, null);

                // A null reply or a null PersonalPlans collection gives an empty list.
                if (_APIResult != null && _APIResult.PersonalPlans != null)
                    return new List<PersonalPlan>(_APIResult.PersonalPlans);
                else
                    return new List<PersonalPlan>();
            }
            catch (SARBadRequestException)
            {
                // A 400 is reported to the caller as an empty list, not as an error.
                return new List<PersonalPlan>();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> GetPersonalPlansCount(string famId, string resId)
        {
            try
            {
                string url = String.Format("/PlanesPersonalesCount/{0}/{1}?SesionId={2}", famId, resId, AppSession.SessionID);

                CountAPIResult _APIResult = await httpService.ExecuteHttpCall<CountAPIResult>(url, HttpMethod.Get, null);

                // A null reply, from an unhandled error status, reads as 0.
                return _APIResult != null ? _APIResult.Count : 0;
            }
            catch (SARBadRequestException)
            {
                // As with the list, a 400 is reported as a count of 0.
                return 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
