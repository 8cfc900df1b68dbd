using System;
using MvvmCross;
using ObvoTix.Core.Localization;
using ObvoTix.Core.Services.AnalyticsService;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.ViewModels.Pub;

namespace ObvoTix.Core.Helpers
{
    /// <summary>
    /// Common handling of the errors the services pass up.
    /// </summary>
    public static class ExceptionHandling
    {
        /// <summary>
        /// The session has expired: the user is told so and taken back to Home to sign in again.
        /// </summary>
        public static void HandleSessionException()
        {
            Mvx.IoCProvider.Resolve<IDialogsService>().ShowErrorDialog(LocResources.MSG_ENTER_USR_PWD, typeof(HomeViewModel));
        }

        /// <summary>
        /// The message is shown to the user and tracked as a non-fatal exception; nextmodel is the
        /// screen to go to once the dialog is closed, or null to stay.
        /// </summary>
        public static void HandleCriticalException(Exception ex, Type nextmodel)
        {
            Mvx.IoCProvider.Resolve<IAnalyticsService>().Track_App_Exception(ex.Message, false);
            Mvx.IoCProvider.Resolve<IDialogsService>().ShowErrorDialog(ex.Message, nextmodel);
        }
    }
}
