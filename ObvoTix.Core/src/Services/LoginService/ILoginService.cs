/*
 * Covers login and account flows. PerformLogin returns only a bool, while validation,
 * registration, password reminder and SAD or TAD code confirmation each return an OperationResult
 * with the outcome.
 */
using ObvoTix.Core.DTO;
using ObvoTix.Core.Services.HttpService;
using System.Threading.Tasks;
using System.Net.Http;

namespace ObvoTix.Core.Services.LoginService
{
    /// <summary>
    /// Servicio de login
    /// </summary>
    public interface ILoginService
    {
        Task<bool> PerformLogin(string user, string password);
        Task<OperationResult> ValidateUser(string user);
        Task<OperationResult> ValidateRemember(string user);
        /// <summary>
        /// The password is taken twice, as password and cfpassword, together with a refusecom flag
        /// and a service string.
        /// </summary>
        Task<OperationResult> RegisterUser(string user, string email, string password, string cfpassword, bool refusecom, string service);
        Task<OperationResult> RememberLogin(string user, string email, string password, string cfpassword, string service);
        Task<OperationResult> ConfirmSADCode(string user, string code);
        Task<OperationResult> ConfirmTADCode(string user, string code);

    }
}
