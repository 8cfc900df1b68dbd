/*
 * Configures MvvmCross for the Android app. It creates the core App, widens the assemblies
 * searched for views and plugins, and builds the fragment presenter. The presenter is registered
 * in the IoC container and given a handler that empties the fragment back stack when a pop-to-root
 * hint arrives. Platform services are registered during first-chance initialization, ahead of the
 * base setup steps.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Support.V4.Widget;

using MvvmCross;
using MvvmCross.Droid.Support.V7.AppCompat;
using MvvmCross.Platforms.Android;
using MvvmCross.Platforms.Android.Core;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using MvvmCross.Platforms.Android.Presenters;

using ObvoTix.Core;

using ObvoTix.Core.Services.NotificationsService;
using ObvoTix.Droid.Services.NotificationsService;
using ObvoTix.Core.Services.DialogsService;
using ObvoTix.Droid.Services.DialogsService;
using ObvoTix.Core.Services.AnalyticsService;
using ObvoTix.Droid.Utilities;
using ObvoTix.Droid.Services.AnalyticsService;

namespace ObvoTix.Droid
{
    public class Setup : MvxAndroidSetup<App>
    {
        protected override IMvxApplication CreateApp()
        {
            return new App();
        }

        protected override IEnumerable<Assembly> AndroidViewAssemblies
        {
            get
            {
                // Support library and recycler view assemblies are appended so that layouts can
                // name those widget types and MvvmCross can find them.
                List<Assembly> assemblies = new List<Assembly>(base.AndroidViewAssemblies);
                assemblies.Add(typeof(Android.Support.Design.Widget.NavigationView).Assembly);
                assemblies.Add(typeof(Android.Support.Design.Widget.FloatingActionButton).Assembly);
                assemblies.Add(typeof(Android.Support.V7.Widget.Toolbar).Assembly);
                assemblies.Add(typeof(Android.Support.V4.Widget.DrawerLayout).Assembly);
                assemblies.Add(typeof(Android.Support.V4.View.ViewPager).Assembly);
                assemblies.Add(typeof(MvvmCross.Droid.Support.V7.RecyclerView.MvxRecyclerView).Assembly);

                return assemblies;
            }
        }

        public override IEnumerable<Assembly> GetPluginAssemblies()
        {
            // Plugins are found only in loaded assemblies, and no view code loads the Visibility
            // plugin that the layouts' Visibility(...) bindings need, so its assembly is added.
            List<Assembly> assemblies = new List<Assembly>(base.GetPluginAssemblies());
            assemblies.Add(typeof(MvvmCross.Plugin.Visibility.MvxVisibilityValueConverter).Assembly);

            return assemblies;
        }

        protected override IMvxAndroidViewPresenter CreateViewPresenter()
        {
            var presenter = new SARAppFragmentsPresenter(AndroidViewAssemblies);
            // Registered as a singleton so that code resolving the presenter interface gets this
            // same instance.
            Mvx.IoCProvider.RegisterSingleton<IMvxAndroidViewPresenter>(presenter);

            //Look for specific MvxPanelPopToRootPresentationHint and process it accordingly
            presenter.AddPresentationHintHandler<MvxPanelPopToRootPresentationHint>(hint =>
            {
                var fragmentActivity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity as FragmentActivity;
                // PopBackStack only queues a pop, so the count read by the loop stays the same and
                // one pop is queued for each entry present at the start.
                for (int i = 0; i < fragmentActivity.SupportFragmentManager.BackStackEntryCount; i++)
                {
                    fragmentActivity.SupportFragmentManager.PopBackStack();
                }

                // Reports the hint as handled with an already completed task.
                return Task.FromResult(true);
            });

            // Resolving MvxPresentationHint yields a pop-to-root hint, which the handler above
            // processes once it reaches this presenter.
            Mvx.IoCProvider.RegisterSingleton<MvxPresentationHint>(() => new MvxPanelPopToRootPresentationHint());

            return presenter;
        }

        protected override void FillTargetFactories(MvvmCross.Binding.Bindings.Target.Construction.IMvxTargetBindingFactoryRegistry registry)
        {
            base.FillTargetFactories(registry);

            // AppCompat binding targets are added on top of the base defaults.
            MvxAppCompatSetupHelper.FillTargetFactories(registry);
        }

        protected override void InitializeFirstChance()
        {
            // RegisterType creates a new dialogs or notifications service on each resolve, while a
            // single analytics instance is shared by all callers.
            Mvx.IoCProvider.RegisterType<IDialogsService, DialogsService>();

            Mvx.IoCProvider.RegisterType<INotificationsService, NotificationsService>();
            Mvx.IoCProvider.RegisterSingleton<IAnalyticsService>(new SplunkAnalyticsService());

            // These registrations come before the base call, so they exist before later setup
            // steps and the core app resolve them.
            base.InitializeFirstChance();
        }

    }
}
