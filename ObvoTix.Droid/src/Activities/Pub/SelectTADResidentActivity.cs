/*
 * Lists the residents linked to the user, each row offering the resident's data, the resident's
 * center and an email button for that center. The adapter tags each row's controls with an
 * identifier of the row's resident: IdTele24 for the resident panel and NumDoc for the center
 * panel and email button. Click handlers read that tag back and look the resident up in the view
 * model's Residents list before acting.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Localization;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Droid.Helpers;
using System.Linq;

namespace ObvoTix.Droid.Activities.Pub
{

    [Activity(Label = "Examples", Theme = "@style/AppTheme", LaunchMode = Android.Content.PM.LaunchMode.SingleTask, Name = "obvotix.droid.activities.priv.SelectTADResidentActivity")]
    public class SelectTADResidentActivity : BaseActivity<SelectTADResidentViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "SelectTADResidentActivity";
            // Set before base.OnCreate so the base activity sees it during initialization.
            BackToHome = true;
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.SelectTADResidentView);
            SetupToolbar(LocResources.TTL_MY_FAMILY);
            StyleHelper.FormatWindow(Window);

            var listView = FindViewById<MvxListView>(Resource.Id.lstResidents);
            listView.Adapter = new TADResidentsItemAdapter(ViewModel, listView, this, (IMvxAndroidBindingContext)BindingContext);
        }

        /// <summary>
        /// Binds TADResident items to rows and wires each row's controls to the resident shown in
        /// it.
        /// </summary>
        public class TADResidentsItemAdapter : MvxAdapter
        {
            protected ListView _listView;
            protected Android.Content.Context _context;
            protected SelectTADResidentViewModel _viewModel;

            public TADResidentsItemAdapter(SelectTADResidentViewModel viewModel, ListView listView, Android.Content.Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
            {
                _listView = listView;
                _context = context;
                _viewModel = viewModel;

            }
            protected override View GetBindableView(View convertView, object dataContext, ViewGroup parent, int templateId)
            {
                View view = base.GetBindableView(convertView, dataContext, parent, templateId);
                TADResident resident = dataContext as TADResident;

                // The section title comes from the view model's string indexer using the
                // LBL_SERVICE_INFO key.
                view.FindViewById<TextView>(Resource.Id.lblServicesTitle).Text = _viewModel["LBL_SERVICE_INFO"];

                View panelResidente = view.FindViewById<LinearLayout>(Resource.Id.pnlResidente);
                // Rows are recycled, so the handler is removed before it is added again, which
                // keeps one handler per view, and the tag is refreshed to point at the row's
                // current resident.
                panelResidente.Click -= PnlResidente_Click;
                panelResidente.Tag = resident.IdTele24;
                panelResidente.Click += PnlResidente_Click;

                View panelCentro = view.FindViewById<LinearLayout>(Resource.Id.pnlCentro);
                panelCentro.Click -= PnlCentro_Click;
                panelCentro.Tag = resident.NumDoc;
                panelCentro.Click += PnlCentro_Click;

                View btnContact = view.FindViewById<ImageButton>(Resource.Id.btnConctactCenter);
                btnContact.Click -= btnContact_Click;
                btnContact.Tag = resident.NumDoc;
                btnContact.Click += btnContact_Click;

                return view;

            }

            void PnlResidente_Click(object sender, System.EventArgs e)
            {
                int residentId = (int)((LinearLayout)sender).Tag;

                // First throws if no resident has this IdTele24, so the tag must come from an item
                // still present in Residents.
                TADResident resident = _viewModel.Residents.First(r => r.IdTele24 == residentId);
                _viewModel.SelectResidentCommand.Execute(resident);
            }
            void PnlCentro_Click(object sender, System.EventArgs e)
            {
                string residentDNI = (string)((LinearLayout)sender).Tag;

                TADResident resident = _viewModel.Residents.First(r => r.NumDoc == residentDNI);
                // Only the center's ID is set on the Center passed to ShowCenterData.
                _viewModel.ShowCenterData(new Center { ID = resident.CenterID });
            }
            void btnContact_Click(object sender, System.EventArgs e)
            {
                string residentDNI = (string)((ImageButton)sender).Tag;

                TADResident resident = _viewModel.Residents.First(r => r.NumDoc == residentDNI);

                // An ACTION_SEND intent with the message/rfc822 type is offered to email apps,
                // with the center's address as the only recipient.
                var email = new Android.Content.Intent(Android.Content.Intent.ActionSend);
                email.PutExtra(Android.Content.Intent.ExtraEmail, new[] { resident.CenterMail });
                email.SetType("message/rfc822");
                // The adapter's stored context is used to start the intent, since the adapter has
                // no StartActivity of its own.
                _context.StartActivity(email);

            }
        }

    }
}
