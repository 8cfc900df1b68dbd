using MvvmCross.Commands;

namespace ObvoTix.Core.ViewModels
{
    /// <summary>
    /// Error screen, with the way back to Home.
    /// </summary>
    public class ErrorViewModel : BaseRESViewModel
    {
        public IMvxCommand DoHomeCommand
        {
            get { return new MvxCommand(NavigateToHome); }
        }
    }
}
