// Stand-in for MvvmCross 6's commands (MvvmCross.Commands): only the members the app calls.
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace MvvmCross.Commands
{
    public interface IMvxCommand : ICommand
    {
        void Execute();
    }

    public interface IMvxCommand<T> : IMvxCommand
    {
        void Execute(T parameter);
    }

    public class MvxCommand : IMvxCommand
    {
        private readonly Action _execute;

        public MvxCommand(Action execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => _execute();

        public void Execute() => _execute();
    }

    public class MvxCommand<T> : IMvxCommand<T>
    {
        private readonly Action<T> _execute;

        public MvxCommand(Action<T> execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => _execute((T)parameter);

        public void Execute(T parameter) => _execute(parameter);

        public void Execute() => _execute(default(T));
    }

    public class MvxAsyncCommand : IMvxCommand
    {
        private readonly Func<Task> _execute;

        public MvxAsyncCommand(Func<Task> execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// This stays true even while a run is pending, unlike MvvmCross, whose async command by
        /// default reports false until the run finishes.
        /// </summary>
        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => ExecuteAsync(parameter);

        public void Execute() => ExecuteAsync();

        public Task ExecuteAsync(object parameter = null) => _execute();
    }
}
