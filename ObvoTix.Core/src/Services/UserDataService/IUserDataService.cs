/*
 * Updates the user's data. ModifyUserData sends each account field as a string in one call, and
 * SetWelcomeShown takes no arguments. Each method returns an OperationResult.
 */
using ObvoTix.Core.DTO;
using System.Threading.Tasks;
using ObvoTix.Core.Services.HttpService;
using System.Net.Http;

namespace ObvoTix.Core.Services.UserDataService
{
    /// <summary>
    /// Servicio de actualización y modificación de datos del usuario
    /// </summary>
    public interface IUserDataService
    {
        Task<OperationResult> ModifyUserData(string id, string docID, string email, string firstName, string lastName, string phone, string mobile, string street, string city, string postCode, string province, string country);
        Task<OperationResult> SetWelcomeShown();
        /// <summary>
        /// Marks one announcement, by its integer id, as read for one app user, also given by an
        /// integer id.
        /// </summary>
        Task<OperationResult> SetAnnouncementRead(int idAnnouncement, int idAppUser);
    }
}
