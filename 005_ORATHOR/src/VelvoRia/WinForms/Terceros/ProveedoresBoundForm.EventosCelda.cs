/*
 * Keeps a supplier's delivery address consistent with its postal code while the user edits the
 * delivery-address grid. When the postal code cell changes, the code is looked up through
 * getCore(). A unique match sets CodPostal directly. Several matches open a search dialog so the
 * user can pick one. An unknown or blank code clears the derived location fields. The partial
 * class also releases its designer components on disposal.
 */
using System;
using System.Windows.Forms;

using WelriTor;

using Zalvovex.WinForms.Util;

using VelvoRia.Core.Comunes;
using VelvoRia.Core.Terceros;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

namespace VelvoRia.WinForms.Terceros
{
    public partial class ProveedoresBoundForm : FormKey, IScreenId
    {
        private void objZalvovexWinGridDireccionEntrega_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            try
            {
                // The edited row's bound object is cast to ProveedorDireccion; a row bound to
                // another type throws here and is reported by the catch below.
                ProveedorDireccion obj = (ProveedorDireccion)e.Cell.Row.ListObject;

                // Only an edit of the active CodAPostal cell is handled; updates to other columns
                // leave the object untouched.
                if (objZalvovexWinGridDireccionEntrega.ActiveRow != null && objZalvovexWinGridDireccionEntrega.ActiveRow.Cells["CodAPostal"] != null && objZalvovexWinGridDireccionEntrega.ActiveRow.Cells["CodAPostal"].IsActiveCell)
                {
                    if (objZalvovexWinGridDireccionEntrega.ActiveCell.Text.Trim() != String.Empty)
                    {
                        CodigoPostal codigoPostal =
                            getCore().readCodigoPostal(obj.CodAPostal);

                        if (codigoPostal != null)
                        {
                            // More than one record for the typed text makes the code ambiguous, so
                            // the user chooses in a modal search; cancelling keeps the previous
                            // CodPostal.
                            if (getCore().getCodigoPostalCount(objZalvovexWinGridDireccionEntrega.ActiveCell.Text) > 1)
                            {
                                using (CodigoPostalSearchBoundForm frmSearch = new CodigoPostalSearchBoundForm(obj.CodAPostal))
                                {
                                    if (frmSearch.ShowDialog() == DialogResult.OK)
                                    {
                                        CodigoPostal resultCodigoPostal = (CodigoPostal)frmSearch.getSelectedObject();
                                        obj.CodPostal = resultCodigoPostal.Id;
                                        objZalvovexUltraGridManagerDelegacion.Grid.Refresh();
                                    }
                                }
                            }
                            else
                            {
                                obj.CodPostal = codigoPostal.Id;
                            }
                        }
                        else
                        {
                            // An unknown code records a field error and resets location fields and
                            // CodPostal to zero.
                            obj.AddExternalError("CodAPostal", "Código postal inválido");

                            obj.Poblacion = String.Empty;
                            obj.Provincia = String.Empty;
                            obj.Pais = String.Empty;
                            obj.CodPostal = 0;
                        }
                    }
                    else
                    {
                        // Blank text resets the same fields but adds no error.
                        obj.Poblacion = String.Empty;
                        obj.Provincia = String.Empty;
                        obj.Pais = String.Empty;
                        obj.CodPostal = 0;
                    }
                }
            }
            catch (Exception objException)
            {
                // Exceptions are shown in a separate, non-modal form instead of escaping the grid
                // event.
                FormException frmExcepcion = new FormException(objException);
                frmExcepcion.Show();
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
