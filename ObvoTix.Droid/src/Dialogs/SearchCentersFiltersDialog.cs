/*
 * Lets the user pick center types with toggle buttons and then run the center search.
 * SetupFiltroTiposCentro pairs each button with a type code, seeds the flags from the view model's
 * SelectedCenterTypes and wires the clicks to BtnTipoCentro_Click. That method flips one flag and
 * calls UpdateFiltroTiposCentro, which rewrites SelectedCenterTypes and recolors every button. The
 * view model list therefore changes on each tap, before the apply button runs SearchCommand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Droid.Support.V4;
using ObvoTix.Core.ViewModels.Pub;

namespace ObvoTix.Droid.Dialogs
{
    public class SearchCentersFiltersDialog : BaseDialog
    {
        /// <summary>
        /// One entry per button, filled by SetupFiltroTiposCentro. The entry with an empty code
        /// stands for no type filter.
        /// </summary>
        protected List<FltTipoCentro> FltTipoCentros;

        public override Android.App.Dialog OnCreateDialog(Android.OS.Bundle savedState)
        {
            this.EnsureBindingContextIsSet();

            var view = this.BindingInflate(Resource.Layout.dialog_buscador_centros_tiposcentro, null);

            SetupFiltroTiposCentro(view);


            Button btnAplicarFiltros;
            btnAplicarFiltros = view.FindViewById<Button>(Resource.Id.btnSearchCentersFilters_ConfirmDialog);
            btnAplicarFiltros.Click += (sender, e) =>
            {
                var viewModel = (SearchCentersViewModel)this.ViewModel;

                // SelectedCenterTypes was already rewritten by the last tap, so the command
                // searches with the selection the buttons show.
                viewModel.SearchCommand.Execute();

                if (Dialog != null)
                    Dialog.Dismiss();
            };

            var builder = new AlertDialog.Builder(Activity);

            builder.SetView(view);

            return builder.Create();
        }

        private void SetupFiltroTiposCentro(View view)
        {
            FltTipoCentros = new List<FltTipoCentro>()
            {
                new FltTipoCentro() { Codigo = "", Boton = view.FindViewById<Button>(Resource.Id.btnSearchCentersFilters_BtnTipoCtroIdentifiable) },
                new FltTipoCentro() { Codigo = "residencia", Boton = view.FindViewById<Button>(Resource.Id.btnSearchCentersFilters_BtnTipoCtroRM) },
                new FltTipoCentro() { Codigo = "centros-de-atencion-a-la-discapacidad", Boton = view.FindViewById<Button>(Resource.Id.btnSearchCentersFilters_BtnTipoCtroCAD) },
                new FltTipoCentro() { Codigo = "servicios-de-ayuda-a-domicilio", Boton = view.FindViewById<Button>(Resource.Id.btnSearchCentersFilters_BtnTipoCtroSAD) },
                new FltTipoCentro() { Codigo = "centro-de-dia-discapacidad", Boton = view.FindViewById<Button>(Resource.Id.btnSearchCentersFilters_BtnTipoCtroCDD) },
                new FltTipoCentro() { Codigo = "viviendas-con-servicios", Boton = view.FindViewById<Button>(Resource.Id.btnSearchCentersFilters_BtnTipoCtroVCS) },
                new FltTipoCentro() { Codigo = "centro-de-dia", Boton = view.FindViewById<Button>(Resource.Id.btnSearchCentersFilters_BtnTipoCtroCD) },
                new FltTipoCentro() { Codigo = "medicos-y-enfermeras-a-domicilio", Boton = view.FindViewById<Button>(Resource.Id.btnSearchCentersFilters_BtnTipoCtroMEAD) }
            };

            var viewModel = (SearchCentersViewModel)this.ViewModel;
            foreach (FltTipoCentro btn in FltTipoCentros)
            {
                // The empty-code entry starts marked only when no types are selected. Each other
                // entry starts marked when its code is in the list.
                if (string.IsNullOrEmpty(btn.Codigo))
                {
                    btn.Marcado = (viewModel.SelectedCenterTypes.Count == 0);
                }
                else
                {
                    btn.Marcado = viewModel.SelectedCenterTypes.Contains(btn.Codigo);
                }

                // Each handler captures its own entry, since a foreach variable is fresh on every
                // iteration.
                btn.Boton.Click += (sender, e) =>
                {
                    BtnTipoCentro_Click(btn.Codigo);
                };
            }

            // Run once so the initial marks are normalized and colored before any tap.
            UpdateFiltroTiposCentro();
        }

        private void UpdateFiltroTiposCentro()
        {
            var viewModel = (SearchCentersViewModel)this.ViewModel;

            viewModel.SelectedCenterTypes.Clear();
            // The empty-code entry's flag is derived only from the others, so a click on it is
            // overwritten here. For example, with only the empty entry marked, tapping residencia
            // marks it, this branch unmarks the empty entry and the list becomes [residencia].
            // Tapping residencia again restores the empty entry and leaves the list empty.
            if (!FltTipoCentros.Where(f => !string.IsNullOrEmpty(f.Codigo)).Any(f => f.Marcado))
            {
                FltTipoCentros.First(f => string.IsNullOrEmpty(f.Codigo)).Marcado = true;
            }
            else
            {
                FltTipoCentros.First(f => string.IsNullOrEmpty(f.Codigo)).Marcado = false;
                // The empty entry was just unmarked, so only non-empty codes reach the list.
                viewModel.SelectedCenterTypes.AddRange(FltTipoCentros.Where(f => f.Marcado).Select(f => f.Codigo));
            }

            foreach (FltTipoCentro tipo in FltTipoCentros)
            {
                if (tipo.Marcado)
                {
                    // Marked buttons get the blue tag background and text color, and unmarked ones
                    // get the grey pair.
                    tipo.Boton.Background = ContextCompat.GetDrawable(this.Context, Resource.Drawable.tag_blue_background);
                    tipo.Boton.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(this.Context, Resource.Color.sarazul)));
                }
                else
                {
                    tipo.Boton.Background = ContextCompat.GetDrawable(this.Context, Resource.Drawable.tag_grey_background);
                    tipo.Boton.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(this.Context, Resource.Color.sargris2)));
                }
                    
            }
        }

        private void BtnTipoCentro_Click(string code)
        {
            // Codes are distinct and all come from this list, so First finds exactly one entry.
            FltTipoCentro tipo = FltTipoCentros.First(f => f.Codigo == code);
            tipo.Marcado = !tipo.Marcado;

            UpdateFiltroTiposCentro();
        }

        /// <summary>
        /// Pairs a filter code with its button and the button's current selected flag.
        /// </summary>
        protected class FltTipoCentro
        {
            public string Codigo { get; set; }
            public Button Boton { get; set; }
            public bool Marcado { get; set; }
        }
    }
}
