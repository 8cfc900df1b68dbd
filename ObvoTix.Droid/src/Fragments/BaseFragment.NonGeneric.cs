using MvvmCross.Droid.Support.V4;

namespace ObvoTix.Droid.Fragments
{
    /// <summary>
    /// Root of the app's page fragments: the layout each one inflates, and the fragment on screen
    /// kept in GlobalContext for the dialogs that need its fragment manager.
    /// </summary>
    public abstract class BaseFragment : MvxFragment
    {
        /// <summary>
        /// Layout resource the fragment inflates with BindingInflate.
        /// </summary>
        protected abstract int FragmentId { get; }

        /// <summary>
        /// Whether the page wants its host's hamburger menu; every page fragment sets it to false.
        /// </summary>
        public bool ShowHamburgerMenu { get; set; }

        public override void OnResume()
        {
            base.OnResume();
            GlobalContext.CurrentFragment = this;
        }

        public override void OnPause()
        {
            // Only clears the reference if it still points to this fragment, so a fragment that
            // resumed since keeps its entry.
            if (this.Equals(GlobalContext.CurrentFragment))
                GlobalContext.CurrentFragment = null;
            base.OnPause();
        }
    }
}
