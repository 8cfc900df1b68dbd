/*
 * Shows the view model's news items in an MvxListView whose adapter lets MvvmCross bind each row
 * and then loads the row image from its URL with Glide. The activity sets the log tag, layout,
 * toolbar title and window styling before attaching the adapter, and keeps no state of its own.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.Text.Style;
using Android.Net;
using MvvmCross.Binding.BindingContext;
using MvvmCross.ViewModels;
using MvvmCross.Droid.Support.V7.AppCompat;
using ObvoTix.Core.Globals;
using ObvoTix.Droid.Helpers;
using ObvoTix.Core.DTO;
using ObvoTix.Core.ViewModels.Pub;
using ObvoTix.Core.ViewModels.Priv;
using Java.Lang;
using Android.Graphics;
using Refractored.Controls;
using Com.Bumptech.Glide;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace ObvoTix.Droid.Activities.Pub
{
    [Activity(Label = "Examples",
       Name = "obvotix.droid.activities.pub.NewsActivity", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTask)]
    public class NewsActivity : BaseActivity<NewsViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "NewsActivity";

            base.OnCreate(bundle);
            SetContentView(Resource.Layout.NewsActivity);

            //Titulo, Color del Status Bar y Barra de Navegación
            SetupToolbar(Core.Localization.LocResources.TTL_NEWS);
            ObvoTix.Droid.Helpers.StyleHelper.FormatWindow(this.Window);

            var listView = FindViewById<MvxListView>(Resource.Id.News_List);
            // The activity's binding context is passed on so MvxAdapter can bind each row template
            // to its news item.
            listView.Adapter = new NewsItemAdapter(listView, this, (IMvxAndroidBindingContext)this.BindingContext);
    
        }

        /// <summary>
        /// Adds image loading on top of the row binding done by MvxAdapter.
        /// </summary>
        public class NewsItemAdapter : MvxAdapter
        {
            protected ListView _listView;
            protected Android.Content.Context _context;
            public NewsItemAdapter(ListView listView, global::Android.Content.Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
            {
                _listView = listView;
                _context = context;
            }

            protected override View GetBindableView(View convertView, object dataContext, ViewGroup parent, int templateId)
            {
                View view = base.GetBindableView(convertView, dataContext, parent, templateId);
                var item = dataContext as SARNews;
                ImageView image = view.FindViewById<ImageView>(Resource.Id.imageIcon);
                // Glide loads the image off the UI thread and sets it into the view when ready.
                // Targeting the recycled ImageView lets Glide cancel the load still pending for
                // that view's previous item, so a reused row does not end up with the wrong
                // picture.
                Glide.With(_context).Load(item.URLImage).Into(image);

                return view;
            }
        }

    }
}
