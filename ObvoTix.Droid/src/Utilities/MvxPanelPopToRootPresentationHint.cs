/*
 * A presentation hint with no values; its constructor passes a null MvxBundle to the base.
 */
using MvvmCross.ViewModels;

namespace ObvoTix.Droid.Utilities
{
	public class MvxPanelPopToRootPresentationHint : MvxPresentationHint
	{
        public MvxPanelPopToRootPresentationHint() : base((MvxBundle)null)
        {
            
        }
	}
}
