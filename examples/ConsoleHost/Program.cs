using System;
using System.Threading;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using ObvoTix.Core;
using ObvoTix.Core.Services.AnalyticsService;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Core.Services.HttpService;
using ObvoTix.Core.Services.NotificationsService;

namespace ObvoTix.ConsoleHost
{
    /// <summary>
    /// Does the Android host's part on a console: registers the platform services and the
    /// presenter, starts the Core App on Home, then runs the commands read from standard input.
    /// The API address is the first argument, else OBVOTIX_API_URL, else the local stand-in.
    /// </summary>
    public static class Program
    {
        private const string DefaultApiUrl = "http://127.0.0.1:5080";

        public static int Main(string[] args)
        {
            var apiUrl = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("OBVOTIX_API_URL");
            var runner = Start(string.IsNullOrEmpty(apiUrl) ? DefaultApiUrl : apiUrl);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (!runner.Execute(line))
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Registers everything against the API at apiUrl and shows the app start; the returned
        /// runner takes the commands.
        /// </summary>
        public static CommandRunner Start(string apiUrl)
        {
            HttpService.BaseUrl = apiUrl;

            var context = new SingleThreadContext { Error = CommandRunner.PrintUnhandled };
            SynchronizationContext.SetSynchronizationContext(context);
            var presenter = new ConsolePresenter(context);

            Mvx.IoCProvider.RegisterSingleton<IMvxNavigationService>(new MvxNavigationService());
            Mvx.IoCProvider.RegisterSingleton<IMvxViewPresenter>(presenter);
            Mvx.IoCProvider.RegisterSingleton(presenter);
            Mvx.IoCProvider.RegisterType<IDialogsService, ConsoleDialogsService>();
            Mvx.IoCProvider.RegisterType<INotificationsService, ConsoleNotificationsService>();
            Mvx.IoCProvider.RegisterSingleton<IAnalyticsService>(new ConsoleAnalyticsService());
            Mvx.IoCProvider.Resolve<IAnalyticsService>().Initialize();

            new App().Initialize();
            Mvx.IoCProvider.RegisterSingleton<IHttpService>(new TrackedHttpService(new HttpService(), context));

            var runner = new CommandRunner(context, presenter);
            runner.Run(() =>
            {
                Mvx.IoCProvider.Resolve<IMvxAppStart>().Start();
                return null;
            });
            return runner;
        }
    }
}
