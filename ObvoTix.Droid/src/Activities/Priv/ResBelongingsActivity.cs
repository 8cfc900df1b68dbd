/*
 * Lists belongings in an MvxListView through a custom adapter built from the activity's binding
 * context. The adapter always inflates the item_belonging template and paints rows in alternating
 * colors. MvvmCross binds each row's data, so the adapter only fixes the layout and the
 * background.
 */
using Android.App;
using MvvmCross.Platforms.Android.Binding.Views;
using Android.Widget;
using ObvoTix.Core.ViewModels.Priv;
using Android.OS;
using ObvoTix.Droid.Helpers;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Views;
using ObvoTix.Core.Localization;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace ObvoTix.Droid.Activities.Priv
{
    [Activity(Label = "Main Activity",
            Theme = "@style/AppTheme", LaunchMode = Android.Content.PM.LaunchMode.SingleInstance, Name = "obvotix.droid.activities.priv.ResBelongingsActivity")]
    public class ResBelongingsActivity : BaseActivity<ResBelongingsViewModel>
    {

        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "ResBelongingsActivity";
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_belongings);
            SetupToolbar(LocResources.TTL_BELONGINGS);
            // Create your application here
            StyleHelper.FormatWindow(Window);
            MvxListView listView = FindViewById<MvxListView>(Resource.Id.lstBelongings);
            // MvxAdapter needs an Android binding context to inflate bound rows, so the activity's
            // context is cast to that type.
            listView.Adapter = new BelongingsItemAdapter(ViewModel, listView, this, (IMvxAndroidBindingContext)BindingContext);
        }

        #region Auxiliary Classes

        public class BelongingsItemAdapter : MvxAdapter
        {
            protected ListView _listView;
            protected Context _context;
            protected ResBelongingsViewModel _viewModel;

            public BelongingsItemAdapter(ResBelongingsViewModel viewModel, ListView listView, Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext)
            {
                _listView = listView;
                _context = context;
                _viewModel = viewModel;
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                // The base adapter creates or reuses the bound row, and only its background is
                // changed afterwards.
                var view = base.GetView(position, convertView, parent);

                // Even positions (0, 2, 4…) get the fondo2 color and odd positions get white, so
                // the first row is colored.
                if (position % 2 == 1)
                {
                    view.SetBackgroundColor(Color.White);
                }
                else
                {
                    view.SetBackgroundColor(new Color(ContextCompat.GetColor(Context, Resource.Color.fondo2)));
                }

                return view;
            }

            protected override View GetBindableView(View convertView, object dataContext, ViewGroup parent, int templateId)
            {
                // The templateId passed in is ignored, so every row uses item_belonging.
                return base.GetBindableView(convertView, dataContext, parent, Resource.Layout.item_belonging);
            }
        }

        #endregion
    }
}
