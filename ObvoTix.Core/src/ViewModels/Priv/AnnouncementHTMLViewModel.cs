/*
 * Holds one announcement for a view to display and raises a change notification each time the
 * Announcement property is assigned.
 */
using MvvmCross.Commands;

using ObvoTix.Core.DTO;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Localization;

using MvvmCross.ViewModels;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class AnnouncementHTMLViewModel : BaseRESViewModel
    {
        private Announcement _announcement;
        public Announcement Announcement
        {
            get { return _announcement; }
            set
            {
                _announcement = value;
                RaisePropertyChanged(() => Announcement);
            }
        }

        public AnnouncementHTMLViewModel() : base()
        {
        }

        public AnnouncementHTMLViewModel(Announcement announcement) : base()
        {
            // Writes the field directly, so no change notification is raised for the value passed
            // at construction.
            _announcement = announcement;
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
