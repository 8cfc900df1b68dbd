/*
 * Each method builds a parameter object stamped with AppSession.SessionID, serializes it with
 * Newtonsoft.Json and sends it through the shared IHttpService in a StringContent marked as
 * application/json. The typed reply is mapped to an OperationResult that carries the server's
 * Success flag and Message. A null reply is turned into a SARBadRequestException with the
 * localized connection error, which the same method catches, so a bad request and a missing reply
 * both reach the caller as a failed result rather than an exception. Any other exception leaves
 * the method and is left to the caller.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ObvoTix.Core.DTO;
using ObvoTix.Core.DTO.APIParams;
using ObvoTix.Core.DTO.APIResults;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Localization;
using ObvoTix.Core.Services.HttpService;

namespace ObvoTix.Core.Services.UserDataService
{
    /// <summary>
    /// Sends profile, welcome and announcement updates to the web service as JSON bodies carrying
    /// the current session ID.
    /// </summary>
    public class UserDataService : IUserDataService
    {
        /// <summary>
        /// Shared by all three methods; each call sends its own request and keeps no state between
        /// calls.
        /// </summary>
        private readonly IHttpService httpService;

        public UserDataService(IHttpService httpService)
        {
            this.httpService = httpService;
        }

        /// <summary>
        /// Empty strings for province or country mean none chosen, as passed by UserDataViewModel.
        /// </summary>
        public async Task<OperationResult> ModifyUserData(string id, string docID, string email, string firstName, string lastName, string phone, string mobile, string street, string city, string postCode, string province, string country)
        {
            // The session ID is read when the method runs, so each request carries whichever
            // session is current at that moment.
            DatosPersonalesAPIParam parameters = new DatosPersonalesAPIParam
            {
                SessionID = AppSession.SessionID,
                UserData = new SFUserAccount
                {
                    ID = id,
                    DocID = docID,
                    Email = email,
                    FirstName = firstName,
                    LastName = lastName,
                    Phone = phone,
                    Mobile = mobile,
                    Street = street,
                    City = city,
                    PostCode = postCode,
                    Province = province,
                    Country = country
                }
            };
            // Serialization happens outside the try block, so a failure here reaches the caller as
            // an exception instead of a failed result.
            string paramsJson = JsonConvert.SerializeObject(parameters);

            try
            {
                // The content is disposed only after the awaited call has finished with it.
                using (StringContent contentPost = new StringContent(paramsJson))
                {
                    // Replaces the text/plain type that StringContent sets by default, so the body
                    // is sent as JSON.
                    contentPost.Headers.ContentType = new MediaTypeHeaderValue("application/json");

                    // Profile edits go as PUT to /DatosPersonales; a bad request turns into a
                    // failed result whose message comes from the exception.
                    BaseUpdateAPIResult result = await httpService.ExecuteHttpCall<BaseUpdateAPIResult>("/DatosPersonales", HttpMethod.Put, contentPost);
                    // A null result, as after a connection failure, becomes a connection-error result.
                    if (result != null)
                        return new OperationResult(result.Success, result.Message);
                    else
                        throw new SARBadRequestException(LocResources.ERR_CONNECTION);
                }
            }
            catch (SARBadRequestException ex)
            {
                // Reached both for a rejected request and for a null reply, so the message is
                // either the server's error text or the localized connection error.
                return new OperationResult(false, ex.Message);
            }
            catch (Exception ex)
            {
                // Rethrowing with "throw ex" resets the stack trace to this line.
                throw ex;
            }
        }

        /// <summary>
        /// Records for the current session that the welcome screen was shown.
        /// </summary>
        public async Task<OperationResult> SetWelcomeShown()
        {
            // Carries only the session ID; the server identifies the user from the session.
            BaseAPIParam parameters = new BaseAPIParam
            {
                SessionID = AppSession.SessionID,
            };
            string paramsJson = JsonConvert.SerializeObject(parameters);

            try
            {
                using (StringContent contentPost = new StringContent(paramsJson))
                {
                    contentPost.Headers.ContentType = new MediaTypeHeaderValue("application/json");

                    // Sent as POST, unlike the PUT used for profile edits.
                    BaseUpdateAPIResult result = await httpService.ExecuteHttpCall<BaseUpdateAPIResult>("/BienvenidaMostrada", HttpMethod.Post, contentPost);
                    if (result != null)
                        return new OperationResult(result.Success, result.Message);
                    else
                        throw new SARBadRequestException(LocResources.ERR_CONNECTION);
                }
            }
            catch (SARBadRequestException ex)
            {
                return new OperationResult(false, ex.Message);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Marks one announcement as read for the given app user.
        /// </summary>
        public async Task<OperationResult> SetAnnouncementRead(int idAnnouncement, int idAppUser)
        {
            // Both IDs are sent as given, with no range check, so zero or negative values go to
            // the server unchanged.
            AnuncioLeidoAPIParam parameters = new AnuncioLeidoAPIParam
            {
                SessionID = AppSession.SessionID,
                IdAnnouncement = idAnnouncement,
                IdAppUser = idAppUser
            };
            string paramsJson = JsonConvert.SerializeObject(parameters);

            try
            {
                using (StringContent contentPost = new StringContent(paramsJson))
                {
                    contentPost.Headers.ContentType = new MediaTypeHeaderValue("application/json");

                    // Uses the same null-reply and bad-request handling as the other two methods.
                    BaseUpdateAPIResult result = await httpService.ExecuteHttpCall<BaseUpdateAPIResult>("/AnuncioLeido", HttpMethod.Post, contentPost);
                    if (result != null)
                        return new OperationResult(result.Success, result.Message);
                    else
                        throw new SARBadRequestException(LocResources.ERR_CONNECTION);
                }
            }
            catch (SARBadRequestException ex)
            {
                return new OperationResult(false, ex.Message);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
