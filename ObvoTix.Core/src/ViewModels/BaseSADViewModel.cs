using ObvoTix.Core.DTO;
using ObvoTix.Core.Globals;

namespace ObvoTix.Core.ViewModels
{
    /// <summary>
    /// Base of the home-care (SAD) user's screens; the signed-in SAD account is the attended person.
    /// </summary>
    public abstract class BaseSADViewModel : BaseAppViewModel
    {
        public SADUserAccount ActiveAttended => AppSession.LoggedSADUser;
    }
}
