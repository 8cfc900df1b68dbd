/*
 * Wires the Core layer into MvvmCross. Each service interface is bound to one shared instance that
 * the container builds only when it is first resolved. Constructor injection in view models such
 * as ResFarmaViewModel and the Mvx.IoCProvider.Resolve calls in the helpers therefore receive the
 * same object every time. Initialize makes these bindings before naming the start view model.
 * Because construction is deferred, a service's own dependencies need only be registered by the
 * time it is first resolved, not earlier in this list.
 */
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.ViewModels;
using ObvoTix.Core.Services.ASRRegistryService;
using ObvoTix.Core.Services.BelongingsService;
using ObvoTix.Core.Services.BlogsService;
using ObvoTix.Core.Services.CalendarEventsService;
using ObvoTix.Core.Services.CenterRequestsService;
using ObvoTix.Core.Services.CentersService;
using ObvoTix.Core.Services.EmployeesService;
using ObvoTix.Core.Services.FamilyReportsService;
using ObvoTix.Core.Services.FarmaService;
using ObvoTix.Core.Services.HttpService;
using ObvoTix.Core.Services.InvoicesService;
using ObvoTix.Core.Services.LoginService;
using ObvoTix.Core.Services.MasterDataService;
using ObvoTix.Core.Services.NotificationsConfigService;
using ObvoTix.Core.Services.PersonalPlansService;
using ObvoTix.Core.Services.SADInvoicesService;
using ObvoTix.Core.Services.SADRealScheduleService;
using ObvoTix.Core.Services.SARNewsService;
using ObvoTix.Core.Services.TADActivitiesService;
using ObvoTix.Core.Services.TADDevicesService;
using ObvoTix.Core.Services.TADSituationsService;
using ObvoTix.Core.Services.TasksService;
using ObvoTix.Core.Services.UserDataService;
using ObvoTix.Core.ViewModels.Pub;

namespace ObvoTix.Core
{
    /// <summary>
    /// The Core application: registers every Core service for its interface and starts on Home.
    /// The platform registers the dialogs, notifications and analytics services itself.
    /// </summary>
    public class App : MvxApplication
    {
        /// <summary>
        /// MvvmCross calls this during setup. Nothing is constructed here, only bound, so no
        /// network or session work happens at this point.
        /// </summary>
        public override void Initialize()
        {
            // The implementation's constructor runs on the first Resolve of the interface. Every
            // later Resolve returns that same instance, so any state a service keeps lasts for the
            // rest of the app's run.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IASRRegistryService, ASRRegistryService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IBelongingsService, BelongingsService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IBlogsService, BlogsService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICalendarEventsService, CalendarEventsService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICenterRequestsService, CenterRequestsService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICentersService, CentersService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IEmployeesService, EmployeesService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IFamilyReportsService, FamilyReportsService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IFarmaService, FarmaService>();
            // Any type that resolves IHttpService shares this one instance rather than creating
            // its own.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IHttpService, HttpService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IInvoicesService, InvoicesService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ILoginService, LoginService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IMasterDataService, MasterDataService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<INotificationsConfigService, NotificationsConfigService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPersonalPlansService, PersonalPlansService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISADInvoicesService, SADInvoicesService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISADRealScheduleService, SADRealScheduleService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISARNewsService, SARNewsService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ITADActivitiesService, TADActivitiesService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ITADDevicesService, TADDevicesService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ITADSituationsService, TADSituationsService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ITasksService, TasksService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IUserDataService, UserDataService>();

            // Home is the first screen whether or not a session exists. ExceptionHandling sends an
            // expired session back to the same view model.
            RegisterAppStart<HomeViewModel>();
        }
    }
}
