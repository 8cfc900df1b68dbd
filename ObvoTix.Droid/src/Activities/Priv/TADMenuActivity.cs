/*
 * Shows a resident's menu of up to four buttons. OnCreate titles the toolbar with the resident's
 * name, builds the list of options the resident qualifies for in a fixed order, and fills four
 * fixed button slots from that list, hiding the slots it does not use. Each filled button keeps
 * its option's label in Tag. EjecutaOpcionMenu reads that label back to choose which view model
 * command to run, so the labels and the switch cases must match exactly.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Android.Views;
using Android.Net;
using Android.Graphics.Drawables;
using Android.Support.V7.Widget;

using MvvmCross.Platforms.Android.Views;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.ViewModels;

using ObvoTix.Core.ViewModels;
using ObvoTix.Core.ViewModels.Priv;

using Refractored.Controls;
using ObvoTix.Droid.Helpers;

using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace ObvoTix.Droid.Activities.Priv
{    
	[Activity(Label = "Main Activity"
              , Theme = "@style/AppTheme"
			  , LaunchMode = LaunchMode.SingleTop
              , Name = "obvotix.droid.activities.priv.TADMenuActivity")]
    public class TADMenuActivity : BaseActivity<TADMenuViewModel>
	{
		protected override void OnCreate(Bundle bundle)
		{
			LogTag = "TADMenuActivity";

            base.OnCreate(bundle);

			SetContentView(Resource.Layout.fragment_tad_menu);

			// The toolbar is handled directly here: its custom title TextView gets the resident's
			// full name and the up arrow is enabled. The null checks skip this setup when the
			// layout has no toolbar or no action bar was created.
			Toolbar toolBar = FindViewById<Toolbar>(Resource.Id.general_toolbar);
			if (toolBar != null)
			{
                SetSupportActionBar(toolBar);

				if (SupportActionBar != null)
				{                                        
                    ((TextView)toolBar.FindViewById(Resource.Id.general_tv_title)).Text = ViewModel.ActiveResident.NombreCompleto;

					SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                }
            }

         	StyleHelper.FormatWindow(Window);


			// Each slot holds three layout ids of one button: the clickable container, its image
			// and its label.
			var MENU_BUTTONS = new List<MenuButton> {
														new MenuButton { IdCtlBotonMenu = Resource.Id.btnMenuOption0, IdCtlImagenMenu = Resource.Id.imgMenuOption0, IdCtlTextoMenu = Resource.Id.txtMenuOption0 },
														new MenuButton { IdCtlBotonMenu = Resource.Id.btnMenuOption1, IdCtlImagenMenu = Resource.Id.imgMenuOption1, IdCtlTextoMenu = Resource.Id.txtMenuOption1 },
														new MenuButton { IdCtlBotonMenu = Resource.Id.btnMenuOption2, IdCtlImagenMenu = Resource.Id.imgMenuOption2, IdCtlTextoMenu = Resource.Id.txtMenuOption2 },
														new MenuButton { IdCtlBotonMenu = Resource.Id.btnMenuOption3, IdCtlImagenMenu = Resource.Id.imgMenuOption3, IdCtlTextoMenu = Resource.Id.txtMenuOption3 }														
                                                    };

			// Options are added in a fixed order and fill the slots from the first one, so a
			// missing option moves the later ones up. For example, a resident with activities and
			// co-payment only gets AGENDA in slot 0 and FACTURACIÓN in slot 1.
			var AVAILABLE_MENU_OPTIONS = new List<MenuOption>();

			if (ViewModel.ActiveResident.HasActivities)
				AVAILABLE_MENU_OPTIONS.Add(new MenuOption { ImagenMenu = Resource.Drawable.menu_activities, TextoMenu = "AGENDA" });

			if (ViewModel.ActiveResident.HasDevices)
				AVAILABLE_MENU_OPTIONS.Add(new MenuOption { ImagenMenu = Resource.Drawable.menu_devices, TextoMenu = "DISPOSITIVOS" });

			if (ViewModel.ActiveResident.EsCopago)
				AVAILABLE_MENU_OPTIONS.Add(new MenuOption { ImagenMenu = Resource.Drawable.menu_invoices, TextoMenu = "FACTURACIÓN" });

            // The history option needs Situations to be non-null and non-empty.
            if (ViewModel.ActiveResident.Situations != null && ViewModel.ActiveResident.Situations.Length > 0)
                AVAILABLE_MENU_OPTIONS.Add(new MenuOption { ImagenMenu = Resource.Drawable.menu_history, TextoMenu = "HISTÓRICO" });


			// Slots beyond the option count are set Invisible rather than Gone, so they keep their
			// space in the layout. In the example above, slots 2 and 3 are hidden.
			for (int i = 0; i < MENU_BUTTONS.Count; i++)
			 {
				 if (AVAILABLE_MENU_OPTIONS.Count > i)
				 {
					 FindViewById<ImageView>(MENU_BUTTONS[i].IdCtlImagenMenu).SetImageResource(AVAILABLE_MENU_OPTIONS[i].ImagenMenu);
					 FindViewById<TextView>(MENU_BUTTONS[i].IdCtlTextoMenu).Text = AVAILABLE_MENU_OPTIONS[i].TextoMenu;
                     // The handler is removed before Tag is changed and then added again, so each
                     // button keeps a single handler however often this loop runs on the same
                     // views.
                     FindViewById<RelativeLayout>(MENU_BUTTONS[i].IdCtlBotonMenu).Click -= EjecutaOpcionMenu;
                     FindViewById<RelativeLayout>(MENU_BUTTONS[i].IdCtlBotonMenu).Tag = AVAILABLE_MENU_OPTIONS[i].TextoMenu;
                     FindViewById<RelativeLayout>(MENU_BUTTONS[i].IdCtlBotonMenu).Click += EjecutaOpcionMenu;
                 }
				 else
				 {
                     FindViewById<RelativeLayout>(MENU_BUTTONS[i].IdCtlBotonMenu).Click -= EjecutaOpcionMenu;
                     FindViewById<RelativeLayout>(MENU_BUTTONS[i].IdCtlBotonMenu).Visibility = ViewStates.Invisible;
				 }
			 }
		}

		/// <summary>
		/// The sender is the clicked RelativeLayout, and its Tag holds the label set in OnCreate. A
		/// label that matches no case does nothing.
		/// </summary>
		public void EjecutaOpcionMenu(Object sender, EventArgs e)
		{
            var menuOpt = (string)((RelativeLayout)sender).Tag;

            switch (menuOpt)
            {
				case "AGENDA":
					ViewModel.ShowAgendaCommand.Execute();
					break;
				case "DISPOSITIVOS":
					ViewModel.ShowDispositivosCommand.Execute();
					break;
				case "FACTURACIÓN":
					ViewModel.ShowFacturasCommand.Execute();
					break;
                case "HISTÓRICO":
                    ViewModel.ShowHistoricoCommand.Execute();
                    break;
            }
		}

		/// <summary>
		/// Holds the three view ids of one fixed menu slot.
		/// </summary>
		class MenuButton
		{
			public int IdCtlBotonMenu { get; set; }
			public int IdCtlImagenMenu { get; set; }
			public int IdCtlTextoMenu { get; set; }
		}

		/// <summary>
		/// Pairs a drawable resource id with a label that is both displayed and stored as the
		/// button's Tag.
		/// </summary>
		class MenuOption
		{
			public int ImagenMenu { get; set; }
			public string TextoMenu { get; set; }
		}

	}
}
