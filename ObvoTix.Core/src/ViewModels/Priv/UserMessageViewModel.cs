/*
 * Holds a title and a message for a simple message screen, raising change notifications when
 * either property is set. The two-argument constructor writes the backing fields directly, so no
 * notification fires for those initial values; the parameterless constructor leaves both null.
 * Init does nothing, and Start only calls the base implementation.
 */
using MvvmCross.ViewModels;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class UserMessageViewModel : BaseRESViewModel
    {
        #region Properties

        private string _title;
        private string _message;

        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                RaisePropertyChanged(() => Title);
            }
        }
        public string Message
        {
            get => _message;
            set
            {
                _message = value;
                RaisePropertyChanged(() => Message);
            }
        }
        #endregion

        #region Constructors
        public UserMessageViewModel()
        {
        }

        public UserMessageViewModel(string title, string message)
        {
            _title = title;
            _message = message;
        }
        #endregion

        public void Init()
        {
        }

        #region Overrides
        public override void Start()
        {
            base.Start();
        }
        #endregion
    }
}
