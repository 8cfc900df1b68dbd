/*
 * Shows one invoice. OnCreate inflates one bound item_bill_detail row per invoice line into a
 * plain LinearLayout, stripes the rows and fills the amounts in Spanish number format. The options
 * menu offers an email action only when an installed app can send email and the invoice has a
 * center contact address. Choosing that action opens a composer addressed to the center, with a
 * subject built from a session variable and the invoice number.
 */
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Content;
using MvvmCross.Platforms.Android.Binding.Views;
using Android.Widget;
using ObvoTix.Core.Localization;
using ObvoTix.Core.ViewModels.Priv;
using Android.OS;
using ObvoTix.Droid.Helpers;
using Android.Runtime;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using ObvoTix.Core.Globals;
using Android.Views;
using Android.Support.V4.Content;
using Android.Graphics;
using Android.Support.Design.Widget;

namespace ObvoTix.Droid.Activities.Priv
{
    [Activity(Label = "Main Activity",
            Theme = "@style/AppTheme", LaunchMode = Android.Content.PM.LaunchMode.SingleInstance, Name = "obvotix.droid.activities.priv.ResBillDetailActivity")]
    public class ResBillDetailActivity : BaseActivity<ResBillDetailViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "ResBillDetailActivity";
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_bill_detail);
            SetupToolbar(LocResources.TTL_BILLING_DETAIL);
            // Create your application here
            StyleHelper.FormatWindow(Window);
            LinearLayout lines_list = FindViewById<LinearLayout>(Resource.Id.lines_list);

            // addedRows counts only rows actually added, so a row that fails to inflate does not
            // break the stripe pattern.
            int addedRows = 0;
            // Rows are built here directly rather than through an adapter, so every line is
            // inflated at once and none are recycled.
            foreach (var line in ViewModel.Invoice.Lines)
            {
                View row = this.BindingInflate(Resource.Layout.item_bill_detail, null);
                if (row != null)
                {
                    // Uses the same stripe pattern as the list adapters: the first added row gets
                    // fondo2, the second white, and so on.
                    if (addedRows % 2 == 1)
                    {
                        row.SetBackgroundColor(Color.White);
                    }
                    else
                    {
                        row.SetBackgroundColor(new Color(ContextCompat.GetColor(this, Resource.Color.fondo2)));
                    }

                    row.FindViewById<TextView>(Resource.Id.txtBillDetailConcept).Text = line.Description;
                    // N2 with es-ES gives two decimals, a dot as thousands separator and a comma
                    // as decimal mark, so 1234.5 shows as 1.234,50.
                    row.FindViewById<TextView>(Resource.Id.txtQuantity).Text = line.Quantity.ToString("N2", CultureInfo.GetCultureInfo("es-ES"));
                    row.FindViewById<TextView>(Resource.Id.txtUnitPrice).Text = line.Base.ToString("N2", CultureInfo.GetCultureInfo("es-ES"));
                    row.FindViewById<TextView>(Resource.Id.txtIva).Text = line.IVAAmount.ToString("N2", CultureInfo.GetCultureInfo("es-ES"));
                    row.FindViewById<TextView>(Resource.Id.txtTotalInvoice).Text = line.TotalAmount.ToString("N2", CultureInfo.GetCultureInfo("es-ES"));
                    lines_list.AddView(row);
                    addedRows++;
                    
                }
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // send
            var emailIntent = new Intent(Intent.ActionSend);
            emailIntent.SetType("message/rfc822");

            // The menu item is inflated only if an email-capable app is installed and
            // CenterEmailATC is non-empty, so the send action is offered only when both exist at
            // the time the menu is built.
            if(PackageManager.QueryIntentActivities(emailIntent, 0).Count > 0 && !string.IsNullOrEmpty(ViewModel.Invoice.CenterEmailATC)) 
            {
                MenuInflater.Inflate(Resource.Menu.menu_email, menu);
            }
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {

                case Resource.Id.menuSender:
                    var emailIntent = new Intent(Intent.ActionSend);
                    emailIntent.PutExtra(Intent.ExtraEmail, new string[] { ViewModel.Invoice.CenterEmailATC });
                    // Looks up the session variable with code MAIL_FRA_ASUNTO; if it is missing or
                    // its value is empty, the built-in prefix is used instead.
                    var subjectPrefix = AppSession.Variables.FirstOrDefault(variable => variable.Code == "MAIL_FRA_ASUNTO")?.ValueString;
                    if (string.IsNullOrEmpty(subjectPrefix)) subjectPrefix = "Consulta sobre factura ";
                    // The prefix is joined directly to the invoice number, so a prefix of "Invoice
                    // " and number 42 give "Invoice 42".
                    emailIntent.PutExtra(Intent.ExtraSubject, subjectPrefix + ViewModel.Invoice.InvoiceNumber);
                    emailIntent.SetType("message/rfc822");
                    StartActivity(emailIntent);
                    break;
                 
            }
            // Every item is still passed to the base implementation, including menuSender after
            // the email has been started.
            return base.OnOptionsItemSelected(item);
        }
    }
}
