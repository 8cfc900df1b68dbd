/*
 * Lists the entries of a medication plan in an MvxListView. Its adapter inflates the item_drug row
 * through MvvmCross, then fills the row's icon, name and dose directly from the PlanFarma item.
 * The icon is chosen from the medication type.
 */
using Android.App;
using MvvmCross.Platforms.Android.Binding.Views;
using Android.Support.V7.Widget;
using Android.Widget;
using ObvoTix.Core.ViewModels.Priv;
using Android.OS;
using ObvoTix.Droid.Helpers;
using Android.Views;
using Android.Content;
using ObvoTix.Core.Localization;
using ObvoTix.Core.DTO;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Binding.BindingContext;

namespace ObvoTix.Droid.Activities.Priv
{
    [Activity(Label = "Main Activity",
            Theme = "@style/AppTheme", LaunchMode = Android.Content.PM.LaunchMode.SingleInstance, Name = "obvotix.droid.activities.priv.ResFarmaActivity")]
    public class ResFarmaActivity : BaseActivity<ResFarmaViewModel>
    {
        MvvmCross.ViewModels.MvxPropertyChangedListener _actresListener;

        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "ResFarmaActivity";
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_medication);
            SetupToolbar(LocResources.TTL_FARMA);
            // Create your application here
            StyleHelper.FormatWindow(Window);
            MvxListView listView = FindViewById<MvxListView>(Resource.Id.lstPlanFarmas);
            // MvxAdapter needs the Android binding context, so the activity's context is cast
            // before the adapter is built.
            listView.Adapter = new PlanFarmasItemAdapter(ViewModel, listView, this, (IMvxAndroidBindingContext)BindingContext);
        }

        #region Auxiliary Classes

        public class PlanFarmasItemAdapter : MvxAdapter
        {
            protected ListView _listView;
            protected Context _context;
            protected ResFarmaViewModel _viewModel;
            public PlanFarmasItemAdapter(ResFarmaViewModel viewModel, ListView listView, Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
            {
                _listView = listView;
                _context = context;
                _viewModel = viewModel;
            }

            protected override View GetBindableView(View convertView, object dataContext, ViewGroup parent, int templateId)
            {
                // The template is forced to item_drug; the returned view can be a reused row, so
                // every field below is set again on each call.
                var bindableView = base.GetBindableView(convertView, dataContext, parent, Resource.Layout.item_drug);
                // The data context is expected to be a PlanFarma, and its fields feed the three
                // views below.
                var item = dataContext as PlanFarma;

                var imgMedType = bindableView.FindViewById<ImageView>(Resource.Id.drugImage);
                var txtDrugName = bindableView.FindViewById<TextView>(Resource.Id.txtDrugName);
                var txtMedDose = bindableView.FindViewById<TextView>(Resource.Id.txtMedDose);

                // PILL maps to a pill icon, SHOT maps to a needle, and any other type gets the
                // generic drug icon, so a reused row never keeps a stale image.
                switch (item.MedType)
                {
                    case  PlanFarma.MedTypes.PILL:
                        imgMedType.SetImageResource(Resource.Drawable.ic_pill);
                        break;
                    case PlanFarma.MedTypes.SHOT:
                        imgMedType.SetImageResource(Resource.Drawable.ic_needle);
                        break;
                    default:
                        imgMedType.SetImageResource(Resource.Drawable.ic_drug);
                        break;
                }
                // Name and presentation are written directly, on top of whatever the item_drug
                // bindings set.
                txtDrugName.Text = item.MedicineName;
                txtMedDose.Text = item.MedicinePresentation;

                return bindableView;
            }
        }

        #endregion
    }
}
