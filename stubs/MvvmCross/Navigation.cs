// Stand-in for MvvmCross 6's navigation and presenter: builds the view model through IoC, runs its
// Init, Prepare and Start, and hands it to the presenter the host registers.
using System;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.ViewModels;

namespace MvvmCross.Presenters
{
    public interface IMvxViewPresenter
    {
        void Show(IMvxViewModel viewModel);
    }
}

namespace MvvmCross.Navigation
{
    using MvvmCross.Presenters;

    public interface IMvxNavigationService
    {
        Task Navigate<TViewModel>() where TViewModel : IMvxViewModel;
        Task Navigate<TViewModel, TParameter>(TParameter param) where TViewModel : IMvxViewModel<TParameter>;
        Task Navigate(Type viewModelType);
    }

    public class MvxNavigationService : IMvxNavigationService
    {
        public Task Navigate<TViewModel>() where TViewModel : IMvxViewModel
        {
            return Navigate(typeof(TViewModel));
        }

        public Task Navigate<TViewModel, TParameter>(TParameter param) where TViewModel : IMvxViewModel<TParameter>
        {
            return Show(Load(typeof(TViewModel), vm => ((IMvxViewModel<TParameter>)vm).Prepare(param)));
        }

        public Task Navigate(Type viewModelType)
        {
            return Show(Load(viewModelType, null));
        }

        private static IMvxViewModel Load(Type viewModelType, Action<IMvxViewModel> prepare)
        {
            var viewModel = (IMvxViewModel)Mvx.IoCProvider.IoCConstruct(viewModelType);
            // Init(...) is found by name, as view models of the older convention declare it.
            var init = viewModelType.GetMethods().FirstOrDefault(m => m.Name == "Init" && m.DeclaringType != typeof(object));
            init?.Invoke(viewModel, new object[init.GetParameters().Length]);
            prepare?.Invoke(viewModel);
            viewModel.Start();
            return viewModel;
        }

        private static Task Show(IMvxViewModel viewModel)
        {
            Mvx.IoCProvider.Resolve<IMvxViewPresenter>().Show(viewModel);
            viewModel.ViewAppeared();
            return Task.CompletedTask;
        }
    }
}
