/*
 * Holds the success flag, title and message of a finished create operation for display in a result
 * dialog. The create view models build it with the three-argument constructor, while the
 * parameterless one leaves all three at their defaults.
 */
using ObvoTix.Core.Localization;
using MvvmCross.Commands;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class CreateDoneViewModel : BaseRESViewModel
    {
        private string _title;
        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        private string _message;
        public string Message
        {
            get { return _message; }
            set
            {
                _message = value;
                RaisePropertyChanged(() => Message);
            }
        }

        private bool _success;
        public bool Success
        {
            get { return _success; }
            set
            {
                _success = value;
                RaisePropertyChanged(() => Success);
            }
        }
        
        public CreateDoneViewModel()
        {
        }

        public CreateDoneViewModel(bool success, string title, string message)
        {
            // The values go through the property setters, so each one raises a change notification
            // even during construction.
            Success = success;
            Title = title;
            Message = message;
        }

        public void Init()
        {
        }

        public override void Start()
        {
            base.Start();
        }
    }
}
