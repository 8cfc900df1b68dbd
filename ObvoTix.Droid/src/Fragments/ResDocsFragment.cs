/*
 * Shows a resident's documents from a ResDocsViewModel in MainViewModel's content_frame. It uses
 * MvxListView's own adapter, so rows come purely from the layout's bindings, and an empty list
 * shows txtError. The file also holds BaseDialogFragment, the base of the detail dialogs. It
 * restyles the positive, neutral and negative buttons of an AlertDialog each time the fragment
 * resumes.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Load.Engine;
using Com.Bumptech.Glide.Request;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Localization;
using ObvoTix.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using ObvoTix.Core.ViewModels.Priv;

namespace ObvoTix.Droid.Fragments
{
    [MvxFragmentPresentationAttribute(typeof(MainViewModel), Resource.Id.content_frame, false)]
    [Register("obvotix.droid.fragments.ResDocsFragment")]
    public class ResDocsFragment : BaseFragment<ResDocsViewModel>
	{
        protected override int FragmentId => Resource.Layout.resdocsview;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ShowHamburgerMenu = false;
            HasOptionsMenu = false;

            LogTag = "Resident / Documents";

            // Runs only for the subscribe and analytics step tagged "Resident / Documents". Its
            // returned view is not used.
            base.OnCreateView(inflater, container, savedInstanceState);

            View mainContent = this.BindingInflate(FragmentId, null);

            // No adapter is assigned here, unlike the other list fragments, so no per-row code
            // runs beyond the bindings.
            var listView = mainContent.FindViewById<MvxListView>(Resource.Id.listViewPosts);
            listView.EmptyView = mainContent.FindViewById<TextView>(Resource.Id.txtError);

            return mainContent;
        }
    }

    /// <summary>
    /// Subclasses must return an Android.App.AlertDialog from OnCreateDialog, because OnResume
    /// casts Dialog to that type.
    /// </summary>
    public class BaseDialogFragment : MvvmCross.Droid.Support.V4.MvxDialogFragment
    {
        public BaseDialogFragment()
        {
        }

        public override void OnResume()
        {
            // DialogFragment shows its dialog in OnStart, so by this point the buttons exist and
            // can be styled. Each one is null-checked before styling.
            base.OnResume();

            var positiveButton = ((Android.App.AlertDialog)this.Dialog).GetButton((int)DialogButtonType.Positive);
            if (positiveButton != null)
            {
                StyleButton(positiveButton);
            }

            var neutralButton = ((Android.App.AlertDialog)this.Dialog).GetButton((int)DialogButtonType.Neutral);
            if (neutralButton != null)
            {
                StyleButton(neutralButton);
            }

            var negativeButton = ((Android.App.AlertDialog)this.Dialog).GetButton((int)DialogButtonType.Negative);
            if (negativeButton != null)
            {
                StyleButton(negativeButton);
            }
        }

        /// <summary>
        /// Sets the ripple background and the primary_dark text colour. ContextCompat.GetColor
        /// returns a packed ARGB int, which is wrapped in Color. Invalidate asks for a redraw with
        /// the new look.
        /// </summary>
        protected void StyleButton(Button button)
        {
            button.SetBackgroundResource(Resource.Drawable.ripple_white_bg);
            button.SetTextColor(new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(this.Context, Resource.Color.primary_dark)));
            button.Invalidate();
        }
    }
}
