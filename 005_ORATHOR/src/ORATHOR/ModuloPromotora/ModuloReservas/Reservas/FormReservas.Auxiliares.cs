/*
 * Handles events on the reservation form: printing the reservation document through a Word
 * template selection dialog, adding and guarding rows in the deposits grid, tagging the window
 * title with a screen id, and keeping the end date in step with the reservation date. The handlers
 * read the form's fields sCodigoEmpresa, iCodigoReserva, sCodigoPromocion, sCodigoGrupo,
 * bDiasValidez and diasValidez.
 */
using System;
using Zalvovex.Interfaces;
using System.Windows.Forms;
using System.Drawing.Imaging;
using ORATHOR.Comunicacion;
using VelvoRia.Core.Promotora;
using WelriTor;
using Infragistics.Win.UltraWinGrid;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.Core;
using VelvoRia.WinForms.Util;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace ORATHOR.ModuloPromotora.ModuloReservas.Reservas
{
    /// <summary>
    /// Descripción breve de FormReservas.
    /// </summary>
    public partial class FormReservas : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
    {
        private void objZalvovexButtonImprimirContrato_Click(object sender, System.EventArgs e)
        {
            // Both branches open the same dialog. The only difference is the last argument: true
            // when at least one template exists for the promotion and group, false when none does.
            if (GetCore().readPlantillaPromocion(sCodigoPromocion, sCodigoGrupo).Count > 0)
            {
                FormSeleccionPlantillaWord objFormSeleccionPlantillaWord;
                objFormSeleccionPlantillaWord = ORATHOR.Comunicacion.ModuloPromotora.Reservas.getFormSeleccionPlantillaWord(sCodigoEmpresa, iCodigoReserva, sCodigoPromocion, sCodigoGrupo, TipoPlantilla.DocumentoDeReserva, true);
                objFormSeleccionPlantillaWord.ShowDialog();
            }
            else
            {
                FormSeleccionPlantillaWord objFormSeleccionPlantillaWord;
                objFormSeleccionPlantillaWord = ORATHOR.Comunicacion.ModuloPromotora.Reservas.getFormSeleccionPlantillaWord(sCodigoEmpresa, iCodigoReserva,sCodigoPromocion,sCodigoGrupo,TipoPlantilla.DocumentoDeReserva,false);
                objFormSeleccionPlantillaWord.ShowDialog();
            }
        }

        private void objZalvovexButtonNuevaSeñal_Click(object sender, System.EventArgs e)
        {
            // Defaults are inserted only after the empty row exists, so
            // InsertarValoresDefectoSeñales has a row to fill.
            objZalvovexGridSoloClassSeñales.CrearFilaVacia();
            InsertarValoresDefectoSeñales();
        }

        private void objZalvovexWinGridSeñales_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {            
            // If any row in the batch has RowSelectorNumber 1, the whole deletion is cancelled
            // with no prompt, not just that row. For example, deleting rows 1 and 3 together
            // deletes neither.
            foreach (UltraGridRow objUltraGridRow in e.Rows)
            {
                if (objUltraGridRow.RowSelectorNumber == 1)
                {
                    e.Cancel = true;
                    e.DisplayPromptMsg = false;
                }
            } 
        }
        
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("08", "0800025");
            // Appends to the current title, so each further call adds the screen id again.
            this.Text = this.Text + screenId;
        }

        private void objZalvovexDateTimeEditorFechaReserva_ValueChanged(object sender, System.EventArgs e)
        {
            if (bDiasValidez)
            {
                // The value is parsed from its string form. For example, with diasValidez 30, a
                // reservation on day D sets the end date to D plus 30 days.
                DateTime fecha = DateTime.Parse(objZalvovexDateTimeEditorFechaReserva.Value.ToString());
                objZalvovexDateTimeEditorFechaFin.Value = fecha.AddDays(diasValidez);
            }
        }

    }
}
