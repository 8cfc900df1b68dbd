using MvvmCross.Commands;

namespace ObvoTix.Core.ViewModels.Priv
{
    /// <summary>
    /// Page of the attended person (the SAD account): theoretical schedule and coordinator, and the
    /// ways to the real schedule and the invoices.
    /// </summary>
    public class SADAttendedViewModel : BaseSADViewModel
    {
        public IMvxCommand ShowRealScheduleCommand
        {
            get { return new MvxCommand(() => NavigationService.Navigate<SADRealScheduleViewModel>()); }
        }

        public IMvxCommand ShowBillingCommand
        {
            get { return new MvxCommand(() => NavigationService.Navigate<SADBillingViewModel>()); }
        }
    }
}
