using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using ObvoTix.Core.Services.AnalyticsService;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Core.ViewModels.Pub;

namespace ObvoTix.ConsoleHost
{
    /// <summary>
    /// Keeps the screens as a stack: a shown ViewModel is pushed and tracked as a page, a dialog's
    /// ViewModel is pushed until closed, and Home clears the stack. Subscribe/Unsubscribe are called
    /// as the Android fragments do.
    /// </summary>
    public class ConsolePresenter : IMvxViewPresenter
    {
        private readonly List<Screen> _stack = new List<Screen>();
        private readonly SingleThreadContext _context;

        public ConsolePresenter(SingleThreadContext context)
        {
            _context = context;
        }

        public IMvxViewModel Current => _stack.LastOrDefault()?.ViewModel;

        public string Path => string.Join(" > ", _stack.Select(s => s.ViewModel.GetType().Name + (s.IsDialog ? " (dialog)" : "")));

        public void Show(IMvxViewModel viewModel)
        {
            RunOnUi(() =>
            {
                if (viewModel is HomeViewModel)
                {
                    while (_stack.Count > 0)
                        Pop();
                }
                Push(viewModel, false);
                Mvx.IoCProvider.Resolve<IAnalyticsService>().Track_App_Page(viewModel.GetType().Name);
                // As the Android MainActivity does when it is first created.
                (viewModel as MainViewModel)?.ShowMenu();
            });
        }

        /// <summary>
        /// The dialog opens once the current work is done, so a dialog shown while a screen loads
        /// lies over that screen.
        /// </summary>
        public void ShowDialog(IMvxViewModel viewModel)
        {
            Post(() => Push(viewModel, true));
        }

        /// <summary>
        /// Closes the current screen; the page below is tracked again, as it resumes. The first
        /// screen stays.
        /// </summary>
        public bool Back()
        {
            if (_stack.Count < 2)
                return false;
            var closed = Pop();
            if (!closed.IsDialog)
                Mvx.IoCProvider.Resolve<IAnalyticsService>().Track_App_Page(Current.GetType().Name);
            return true;
        }

        /// <summary>
        /// Runs the action on the main thread, as Android's RunOnUiThread does.
        /// </summary>
        private void RunOnUi(Action action)
        {
            if (_context.IsOnThread)
                action();
            else
                Post(action);
        }

        /// <summary>
        /// Queues the action for the main thread, after the work in hand.
        /// </summary>
        public void Post(Action action)
        {
            _context.Post(_ => action(), null);
        }

        private void Push(IMvxViewModel viewModel, bool isDialog)
        {
            _stack.Add(new Screen { ViewModel = viewModel, IsDialog = isDialog });
            viewModel.GetType().GetMethod("Subscribe", Type.EmptyTypes)?.Invoke(viewModel, null);
        }

        private Screen Pop()
        {
            var screen = _stack[_stack.Count - 1];
            _stack.RemoveAt(_stack.Count - 1);
            screen.ViewModel.GetType().GetMethod("Unsubscribe", Type.EmptyTypes)?.Invoke(screen.ViewModel, null);
            return screen;
        }

        private class Screen
        {
            public IMvxViewModel ViewModel;
            public bool IsDialog;
        }
    }
}
