/*
 * Holds one announcement for a template view and notifies bound views each time the Announcement
 * property is assigned.
 */
using MvvmCross.Commands;

using ObvoTix.Core.DTO;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Helpers;
using ObvoTix.Core.Localization;

using MvvmCross.ViewModels;

namespace ObvoTix.Core.ViewModels.Priv
{
    public class AnnouncementTemplateViewModel : BaseRESViewModel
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

        public AnnouncementTemplateViewModel() : base()
        {
        }

        public AnnouncementTemplateViewModel(Announcement announcement) : base()
        {
            // Sets the backing field rather than the property, so constructing with an
            // announcement raises no property-changed event.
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
