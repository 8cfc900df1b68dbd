/*
 * Handles sign-in and account registration for three kinds of user: a family user, a SAD user and
 * a TAD user. PerformLogin posts the credentials and, depending on which user object the reply
 * carries, writes that user and the session id into AppSession, clears the other two kinds and
 * picks a current resident. The registration, reminder and code-confirmation methods each post a
 * form and turn the reply into an OperationResult. Those methods convert a null reply and a 400
 * reply into a failed result instead of throwing.
 */
using ObvoTix.Core.DTO.APIResults;
using ObvoTix.Core.Services.HttpService;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using ObvoTix.Core.Exceptions;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Localization;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Helpers;
using System.Linq;

namespace ObvoTix.Core.Services.LoginService
{
    public class LoginService : ILoginService
    {
        private readonly IHttpService httpService;

        public LoginService(IHttpService httpService)
        {
            this.httpService = httpService;
        }

        //=== LOGIN ===
        public async Task<bool> PerformLogin(string user, string password)
        {
            List<KeyValuePair<string, string>> _Data = new List<KeyValuePair<string, string>>();

            // With an empty user or password the form is still posted, just with no fields, and
            // the server's reply decides the outcome.
            if (!String.IsNullOrEmpty(user) && !String.IsNullOrEmpty(password))
            {
                // Both values are trimmed before sending, so " abc " is sent as "abc", including
                // inside the password.
                _Data.Add(new KeyValuePair<string, string>("Usuario", user.Trim()));
                _Data.Add(new KeyValuePair<string, string>("Password", password.Trim()));
            }

            try
            {
                // The form content is disposed after the call, and only after HttpService has
                // finished reading the response.
                using (var content = new FormUrlEncodedContent(_Data))
                {
                    // A 400 throws SARBadRequestException, caught below as a rejected login. A 401
                    // throws SARInvalidSessionException, which reaches the general catch and is
                    // rethrown. Other failures yield null.
                    LoginAPIResult _APIResult = await httpService.ExecuteHttpCall<LoginAPIResult>("/Login", HttpMethod.Post, content);

                    // The three branches are tried in order (family user, then SAD, then TAD), and
                    // each also needs a SessionID. If a reply carried more than one user kind, the
                    // first matching branch wins.
                    if (_APIResult != null && _APIResult.LoggedUser != null && _APIResult.SessionID != null)
                    {
                        // The session id is stored before any resident is selected, and the other
                        // two user kinds are cleared, so exactly one logged user is set after a
                        // successful login.
                        AppSession.SessionID = _APIResult.SessionID;
                        AppSession.UserID = user;
                        AppSession.LoggedUser = _APIResult.LoggedUser;
                        AppSession.LoggedSADUser = null;
                        AppSession.LoggedTADUser = null;

                        //Seleccionar residente
                        if (!String.IsNullOrEmpty(AppSession.ActResidentID) && AppSession.UserResidents.Any(u => u.ID == AppSession.ActResidentID))
                        {
                            AppSession.SelectResident(AppSession.ActResidentID);
                        }
                        else
                        {
                            AppSession.SelectResident(null); //selecciona el primero por defecto
                        }

                        //Image no definido
                        if (AppSession.LoggedUser.Residents.Count() > 0)
                        {
                            // Residents without a thumbnail get the gray person placeholder. This
                            // runs after the resident is selected.
                            foreach (var _Res in AppSession.LoggedUser.Residents)
                            {
                                if (_Res.GCRData.Thumbnail == null)
                                    _Res.GCRData.Thumbnail = ImageResources.GetImage("ic_person_gray.png");
                            }
                        }

                        return true;
                    }
                    else if (_APIResult != null && _APIResult.LoggedSADUser != null && _APIResult.SessionID != null)
                    {
                        // SAD users get no resident selection and no thumbnail handling.
                        AppSession.SessionID = _APIResult.SessionID;
                        AppSession.UserID = user;
                        AppSession.LoggedSADUser = _APIResult.LoggedSADUser;
                        AppSession.LoggedUser = null;
                        AppSession.LoggedTADUser = null;

                        return true;
                    }
                    else if (_APIResult != null && _APIResult.LoggedTADUser != null && _APIResult.SessionID != null)
                    {
                        AppSession.SessionID = _APIResult.SessionID;
                        AppSession.UserID = user;
                        AppSession.LoggedTADUser = _APIResult.LoggedTADUser;
                        AppSession.LoggedSADUser = null;
                        AppSession.LoggedUser = null;

                        //Seleccionar residente
                        if (!String.IsNullOrEmpty(AppSession.ActTADResidentID) && AppSession.TADUserResidents.Any(u => u.NumDoc == AppSession.ActTADResidentID))
                        {
                            AppSession.SelectTADResident(AppSession.TADUserResidents.First(u => u.NumDoc == AppSession.ActTADResidentID).IdTele24);
                        }
                        else
                        {
                            AppSession.SelectTADResident(0); //selecciona el primero por defecto
                        }

                        return true;
                    }
                }
            }
            catch (SARBadRequestException)
            {
                // A 400 from the login endpoint is reported as a failed login rather than an
                // error.
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }


            // Reached when the reply is null or carries no user with a session id; AppSession is
            // left unchanged in that case.
            return false;
        }

        //=== REGISTRO ===
        public async Task<OperationResult> ValidateUser(string user)
        {
            // The user must not be null, since it is trimmed.
            List<KeyValuePair<string, string>> _Data = new List<KeyValuePair<string, string>>();
            _Data.Add(new KeyValuePair<string, string>("Usuario", user.Trim()));

            try
            {
                using (var content = new FormUrlEncodedContent(_Data))
                {
                    CreateLoginAPIResult _APIResult = await httpService.ExecuteHttpCall<CreateLoginAPIResult>("/ValidateLogin", HttpMethod.Post, content);

                    // A null reply is turned into SARBadRequestException carrying the localized
                    // connection message and caught just below. The caller therefore gets
                    // OperationResult(false, that message) instead of an exception.
                    if (_APIResult != null)
                        return new OperationResult(_APIResult.Success, _APIResult.Message);
                    else
                        throw new SARBadRequestException(LocResources.ERR_CONNECTION);
                }
            }
            catch (SARBadRequestException ex)
            {
                // For a real 400 reply the message is the raw response body that HttpService read.
                return new OperationResult(false, ex.Message);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same flow as ValidateUser, but posts to the remember-validation endpoint.
        /// </summary>
        public async Task<OperationResult> ValidateRemember(string user)
        {
            List<KeyValuePair<string, string>> _Data = new List<KeyValuePair<string, string>>();
            _Data.Add(new KeyValuePair<string, string>("Usuario", user.Trim()));

            try
            {
                using (var content = new FormUrlEncodedContent(_Data))
                {
                    CreateLoginAPIResult _APIResult = await httpService.ExecuteHttpCall<CreateLoginAPIResult>("/ValidateRemember", HttpMethod.Post, content);

                    if (_APIResult != null)
                        return new OperationResult(_APIResult.Success, _APIResult.Message);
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
        /// Posts the full registration form. User, email and both passwords are trimmed and must
        /// not be null; service is sent untrimmed.
        /// </summary>
        public async Task<OperationResult> RegisterUser(string user, string email, string password, string cfpassword, bool refusecom, string service)
        {
            List<KeyValuePair<string, string>> _Data = new List<KeyValuePair<string, string>>();
            _Data.Add(new KeyValuePair<string, string>("Usuario", user.Trim()));
            _Data.Add(new KeyValuePair<string, string>("Email", email.Trim()));
            _Data.Add(new KeyValuePair<string, string>("Password", password.Trim()));
            _Data.Add(new KeyValuePair<string, string>("RePassword", cfpassword.Trim()));
            // The flag travels as the lowercase strings "true" or "false".
            _Data.Add(new KeyValuePair<string, string>("NoPublicidad", refusecom ? "true" : "false"));
            _Data.Add(new KeyValuePair<string, string>("Servicio", service));

            try
            {
                using (var content = new FormUrlEncodedContent(_Data))
                {
                    CreateLoginAPIResult _APIResult = await httpService.ExecuteHttpCall<CreateLoginAPIResult>("/CreateLogin", HttpMethod.Post, content);

                    if (_APIResult != null)
                        return new OperationResult(_APIResult.Success, _APIResult.Message);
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
        /// Same fields as RegisterUser without the advertising flag, posted to the remember
        /// endpoint and read as RememberLoginAPIResult.
        /// </summary>
        public async Task<OperationResult> RememberLogin(string user, string email, string password, string cfpassword, string service)
        {
            List<KeyValuePair<string, string>> _Data = new List<KeyValuePair<string, string>>();
            _Data.Add(new KeyValuePair<string, string>("Usuario", user.Trim()));
            _Data.Add(new KeyValuePair<string, string>("Email", email.Trim()));
            _Data.Add(new KeyValuePair<string, string>("Password", password.Trim()));
            _Data.Add(new KeyValuePair<string, string>("RePassword", cfpassword.Trim()));
            _Data.Add(new KeyValuePair<string, string>("Servicio", service));

            try
            {
                using (var content = new FormUrlEncodedContent(_Data))
                {
                    RememberLoginAPIResult _APIResult = await httpService.ExecuteHttpCall<RememberLoginAPIResult>("/RememberLogin", HttpMethod.Post, content);

                    if (_APIResult != null)
                        return new OperationResult(_APIResult.Success, _APIResult.Message);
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
        /// Posts the trimmed user and code. Failure and null replies follow the same
        /// OperationResult mapping as the registration methods.
        /// </summary>
        public async Task<OperationResult> ConfirmSADCode(string user, string code)
        {
            List<KeyValuePair<string, string>> _Data = new List<KeyValuePair<string, string>>();
            _Data.Add(new KeyValuePair<string, string>("Usuario", user.Trim()));
            _Data.Add(new KeyValuePair<string, string>("Codigo", code.Trim()));

            try
            {
                using (var content = new FormUrlEncodedContent(_Data))
                {
                    CreateLoginAPIResult _APIResult = await httpService.ExecuteHttpCall<CreateLoginAPIResult>("/ConfirmSADCode", HttpMethod.Post, content);

                    if (_APIResult != null)
                        return new OperationResult(_APIResult.Success, _APIResult.Message);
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
        /// Identical to ConfirmSADCode apart from the endpoint it posts to.
        /// </summary>
        public async Task<OperationResult> ConfirmTADCode(string user, string code)
        {
            List<KeyValuePair<string, string>> _Data = new List<KeyValuePair<string, string>>();
            _Data.Add(new KeyValuePair<string, string>("Usuario", user.Trim()));
            _Data.Add(new KeyValuePair<string, string>("Codigo", code.Trim()));

            try
            {
                using (var content = new FormUrlEncodedContent(_Data))
                {
                    CreateLoginAPIResult _APIResult = await httpService.ExecuteHttpCall<CreateLoginAPIResult>("/ConfirmTADCode", HttpMethod.Post, content);

                    if (_APIResult != null)
                        return new OperationResult(_APIResult.Success, _APIResult.Message);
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
