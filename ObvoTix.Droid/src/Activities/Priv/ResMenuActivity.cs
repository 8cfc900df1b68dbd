/*
 * Builds a resident's home menu as a grid of six fixed button slots filled in order with only the
 * options that apply to the resident. The toolbar shows the resident's photo and name and enables
 * up navigation. Each used slot gets an icon, a label and a click handler, and the label is also
 * stored in the button's Tag so that EjecutaOpcionMenu can map it back to a view model command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using MvvmCross.Droid.Support.V7.AppCompat;

using ObvoTix.Core.Localization;
using ObvoTix.Core.ViewModels.Priv;
using ObvoTix.Droid.Fragments;
using ObvoTix.Droid.Helpers;

namespace ObvoTix.Droid.Activities.Priv
{
    [Activity(Label = "Main Activity", Theme = "@style/AppTheme", LaunchMode = LaunchMode.SingleTask, Name = "obvotix.droid.activities.priv.ResMenuActivity")]
    public class ResMenuActivity : BaseActivity<ResMenuViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            LogTag = "ResMenuActivity";
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.ResMenuView);

            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolBar);
            // The photo, name and up arrow are set only when the layout has a toolbar and it
            // became the support action bar.
            if (toolbar != null)
            {
                this.SetSupportActionBar(toolbar);
                if (this.SupportActionBar != null)
                {
                    var photo = toolbar.FindViewById<Refractored.Controls.CircleImageView>(Resource.Id.ctlFoto);
                    // The thumbnail bytes are decoded from offset 0 over their full length into a
                    // bitmap for the circular photo.
                    byte[] photoBytes = ViewModel.ActiveResident.GCRData.Thumbnail;
                    photo.SetImageBitmap(BitmapFactory.DecodeByteArray(photoBytes, 0, photoBytes.Length));

                    var txtName = toolbar.FindViewById<TextView>(Resource.Id.lblName);
                    txtName.Text = ViewModel.ActiveResident.Name;

                    this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                }

            }

            StyleHelper.FormatWindow(Window);


            // The six slots correspond to the six button views in ResMenuView; each entry holds
            // the ids of a slot's container, icon and label.
            var menuButtons = new List<MenuButton>();
            menuButtons.Add(new MenuButton { IdCtlBotonMenu = Resource.Id.ctlBotonMenu1, IdCtlImagenMenu = Resource.Id.ctlImagenMenu1, IdCtlTextoMenu = Resource.Id.ctlTextoMenu1 });
            menuButtons.Add(new MenuButton { IdCtlBotonMenu = Resource.Id.ctlBotonMenu2, IdCtlImagenMenu = Resource.Id.ctlImagenMenu2, IdCtlTextoMenu = Resource.Id.ctlTextoMenu2 });
            menuButtons.Add(new MenuButton { IdCtlBotonMenu = Resource.Id.ctlBotonMenu3, IdCtlImagenMenu = Resource.Id.ctlImagenMenu3, IdCtlTextoMenu = Resource.Id.ctlTextoMenu3 });
            menuButtons.Add(new MenuButton { IdCtlBotonMenu = Resource.Id.ctlBotonMenu4, IdCtlImagenMenu = Resource.Id.ctlImagenMenu4, IdCtlTextoMenu = Resource.Id.ctlTextoMenu4 });
            menuButtons.Add(new MenuButton { IdCtlBotonMenu = Resource.Id.ctlBotonMenu5, IdCtlImagenMenu = Resource.Id.ctlImagenMenu5, IdCtlTextoMenu = Resource.Id.ctlTextoMenu5 });
            menuButtons.Add(new MenuButton { IdCtlBotonMenu = Resource.Id.ctlBotonMenu6, IdCtlImagenMenu = Resource.Id.ctlImagenMenu6, IdCtlTextoMenu = Resource.Id.ctlTextoMenu6 });

            var menuOptions = new List<MenuOption>();

            // AGENDA is always first, and the optional entries follow in a fixed order. With all
            // five flags set there are six options, exactly filling the six slots.
            menuOptions.Add(new MenuOption { ImagenMenu = Resource.Drawable.ic_schedule, TextoMenu = "AGENDA" });

            if (ViewModel.ActiveResident.HasFarmas)
            {
                menuOptions.Add(new MenuOption { ImagenMenu = Resource.Drawable.ic_pillbandaid, TextoMenu = "MEDICACIÓN" });
            }
            if (ViewModel.ActiveResident.HasBelongings)
            {
                menuOptions.Add(new MenuOption { ImagenMenu = Resource.Drawable.ic_belongings, TextoMenu = "INVENTARIO" });
            }
            if (ViewModel.ActiveResident.HasVisits)
            {
                menuOptions.Add(new MenuOption { ImagenMenu = Resource.Drawable.ic_visits, TextoMenu = "VISITAS" });
            }
            if (ViewModel.ActiveResident.HasReports)
            {
                menuOptions.Add(new MenuOption { ImagenMenu = Resource.Drawable.ic_reports, TextoMenu = "INFORMES" });
            }
            if (ViewModel.ActiveResident.HasBills)
            {
                menuOptions.Add(new MenuOption { ImagenMenu = Resource.Drawable.ic_bills, TextoMenu = "FACTURAS" });
            }

            // Options fill slots by index. For example, a resident with medication and reports
            // only gets AGENDA, MEDICACIÓN and INFORMES in slots 1 to 3, while slots 4 to 6 are
            // hidden.
            for (int i = 0; i < menuButtons.Count(); i++)
            {
                if (menuOptions.Count() > i)
                {
                    FindViewById<ImageView>(menuButtons[i].IdCtlImagenMenu).SetImageResource(menuOptions[i].ImagenMenu);
                    FindViewById<TextView>(menuButtons[i].IdCtlTextoMenu).Text = menuOptions[i].TextoMenu;
                    // Detaching before attaching keeps at most one EjecutaOpcionMenu handler on
                    // the button.
                    FindViewById<RelativeLayout>(menuButtons[i].IdCtlBotonMenu).Click -= EjecutaOpcionMenu;
                    // The Tag must be exactly one of the case strings in EjecutaOpcionMenu,
                    // accents included, or the click does nothing.
                    FindViewById<RelativeLayout>(menuButtons[i].IdCtlBotonMenu).Tag = menuOptions[i].TextoMenu;
                    FindViewById<RelativeLayout>(menuButtons[i].IdCtlBotonMenu).Click += EjecutaOpcionMenu;
                }
                else
                {
                    FindViewById<RelativeLayout>(menuButtons[i].IdCtlBotonMenu).Click -= EjecutaOpcionMenu;
                    // Invisible rather than Gone keeps the empty slot's space, so the grid
                    // positions of the other buttons stay the same.
                    FindViewById<RelativeLayout>(menuButtons[i].IdCtlBotonMenu).Visibility = ViewStates.Invisible;
                }
            }


        }

        /// <summary>
        /// Resource ids of one slot: the clickable container, its image and its label.
        /// </summary>
        private class MenuButton
        {
            public int IdCtlBotonMenu { get; set; }
            public int IdCtlImagenMenu { get; set; }
            public int IdCtlTextoMenu { get; set; }
        }

        /// <summary>
        /// One menu entry: the drawable shown and the label, which also serves as the key for
        /// dispatch.
        /// </summary>
        private class MenuOption
        {
            public int ImagenMenu { get; set; }
            public string TextoMenu { get; set; }
        }

        /// <summary>
        /// Reads the label stored in the clicked button's Tag and runs the matching view model
        /// command; a tag matching no case is ignored.
        /// </summary>
        public void EjecutaOpcionMenu(object sender, System.EventArgs e)
        {
            /* Agenda, Medicación, Inventario, Informes, Facturas, Visitas */
            string menuOpt = (string)((RelativeLayout)sender).Tag;

            switch (menuOpt)
            {
                case "AGENDA":
                    ViewModel.ShowAgendaCommand.Execute();
                    break;

                case "MEDICACIÓN":
                    ViewModel.ShowMedicacionCommand.Execute();
                    break;

                case "INVENTARIO":
                    ViewModel.ShowInventarioCommand.Execute();
                    break;

                case "INFORMES":
                    ViewModel.ShowInformesCommand.Execute();
                    break;

                case "FACTURAS":
                    ViewModel.ShowFacturasCommand.Execute();
                    break;

                case "VISITAS":
                    ViewModel.ShowVisitasCommand.Execute();
                    break;
            }

        }
    }
}
