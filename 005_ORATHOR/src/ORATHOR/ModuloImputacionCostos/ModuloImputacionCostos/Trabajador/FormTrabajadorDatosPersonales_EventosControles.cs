/*
 * Handles control events of the worker form. After the header writes a record, it rebuilds the
 * secondary tabs either empty for a new worker or for the current TraOrden. It checks the category
 * against the category table and supplies query text to the category and supplier lookups. While
 * the header is in new-worker mode it cancels row deletion in the medical and course grids. From
 * the Listados grid it emits a Word template report for the selected worker. objClassCabecera is
 * the shared state: its EsAlta result and its current row decide each branch.
 */
#region USING

using System;
using System.Data;
using System.Windows.Forms;
using System.ServiceProcess;

using Zalvovex.BasesDatos;
using BrariTor;
using Zalvovex.WinForms.Util;
using WelriTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using ORATHOR.Comunicacion;

using VelvoRia.SQLOrathor;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;

using System.Drawing;

#endregion

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador
{
    /// <summary>
    /// FormTrabajadorDatosPersonales
    /// Descripción:    sucesos, eventos de controles del formulario FormTrabajadorDatosPersonales.
    /// </summary>
    public partial class FormTrabajadorDatosPersonales
    {
        /// <summary>
        /// Runs after the header writes. EsAlta chooses between empty grids for a new worker and
        /// grids filtered by the current row's TraOrden.
        /// </summary>
        private void objClassCabecera_DespuesEscritura()
        {
            if (objClassCabecera.EsAlta())
            {
                // With code 0 every grid is built with a filter on TraOrden 0, so the tabs start
                // with no rows, and the photo box is emptied as well.
                InicializeTabDatosPersonales(0);
                InicializeTabRecoMedico(0);
                InicializeTabCursillos(0);
                InicializeTabListados();
                objZalvovexUltraPictureBoxImagenPreliminar.Image = null;


            }
            else
            {
                // The TraOrden of the header's current row selects which worker's phones, notes,
                // medical checks and courses are loaded.
                InitializeTabsSecundarios(Convert.ToInt64(objClassCabecera.GetRowActual().Cells["TraOrden"].Value));
            }
            ((Infragistics.Win.UltraWinTabControl.UltraTabControlBase)objZalvovexTabControlTrabajador).Tabs[0].Selected = true;

            // refresca la descipción
            ActualizarCamposExternos();

            // Markers are cleared after the reload so messages from the previous record do not
            // stay on screen.
            LimpiarErrorProvidersFormulario();

            ((System.Windows.Forms.Control)objZalvovexNumericEditorCodigo).Focus();

        }


        /// <summary>
        /// A non-empty category that has no name in the category table gets an error marker, and
        /// focus goes back to the editor. An empty category is left to
        /// ComprobacionErrorProvidersDatos.
        /// </summary>
        private void objZalvovexTextEditorCategoria_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!((System.Windows.Forms.Control)objZalvovexTextEditorCategoria).Text.Equals("") &&
                Net07Trabajadorcategorias.NombreCategoria(((Infragistics.Win.UltraWinEditors.TextEditorControlBase)objZalvovexTextEditorCategoria).Text, BBDDOrathor.GetConexionPrincipal()) == null)
            {
                objErrorProviderCategoria.SetError(objZalvovexTextEditorCategoria, "La categoria " + ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)objZalvovexTextEditorCategoria).Text + " no es correcta");
                ((System.Windows.Forms.Control)objZalvovexTextEditorCategoria).Focus();
            }
        }

        private void objZalvovexTextEditorCategoria_AeroyudaSeleccionar(object sender, Zalvovex.Interfaces.AeroyudaEventArgs e)
        {
            // The lookup query lists distinct category codes under the alias Codigo, which is the
            // column AeroyudaSeleccionado reads back into the editor.
            e.System.SQL = "SELECT DISTINCT CodigoCategoria as Codigo FROM net07TrabajadorCategoria WHERE CodigoCategoria CONTAINS '<TYPING>' ORDER BY CODIGO";
        }

        private void objZalvovexTextEditorCategoria_AeroyudaSeleccionado(object sender, Zalvovex.Interfaces.AeroyudaEventArgs e)
        {
            ((System.Windows.Forms.Control)objZalvovexTextEditorCategoria).Text = e.System.GetValue("Codigo");
        }

        /// <summary>
        /// Every change of the category code re-reads its description, so the description box
        /// follows the code as it is typed or picked.
        /// </summary>
        private void objZalvovexTextEditorCategoria_ValueChanged(object sender, EventArgs e)
        {
            ((System.Windows.Forms.Control)objZalvovexTextEditorDescripcionCategoria).Text = Net07Trabajadorcategorias.NombreCategoria(((Infragistics.Win.UltraWinEditors.TextEditorControlBase)objZalvovexTextEditorCategoria).Text, BBDDOrathor.GetConexionPrincipal());
        }
        #region "GRID"

        private void AeroyudaSeleccionarProvedor(object sender, Zalvovex.Interfaces.AeroyudaEventArgs e)
        {
            // The supplier lookup only offers rows with PrrCtrOrg = 'P', sorted by name. The typed
            // text is matched against the concatenation of name, tax id, code and the other listed
            // fields.
            e.System.SQL = @"SELECT PrrCod, PrrRaz, PrrCif, PrrNr1, 
                            Pdireccion, PrrNCo 
                            FROM net07Proveedores WHERE PrrCtrOrg = 'P' and PrrRaz || PrrCif || PrrCod || PrrNr1 || PRRDIR|| PrrNCo CONTAINS '%<TYPING>%'
                        ORDER BY PrrRaz";
        }

        private void RepagePrecioHoraRegistro()
        {
            objZalvovexWinGridRecMedico.objUltraGrid.Update();

            BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();

            objClassCabecera.GetUltraGridRowActual();
        }

        #region "TAB RECONOCIMIENTO MEDICO"

        private void objZalvovexWinGrid_CeldaActivada(object sender, CellEventArgs e)
        {
            // refresca los campos externos

            if (objClassCabecera.IsEquals("TraOrden", Convert.ToInt64(objZalvovexWinGridRecMedico.GetValorColumna("TraOrden"))))
            {
                objZalvovexGridSoloClassRecMedico.RefrescarDescripcionColumnas();
            }
        }

        /// <summary>
        /// While the header is in new-worker mode, deleting a medical-check row is cancelled
        /// through Cancel with a message. Otherwise the deletion goes ahead.
        /// </summary>
        private void objZalvovexWinGridRecMedico_AntesFilaBorrada(object sender, CancelEventArgs e)
        {

            if (objClassCabecera.EsAlta())
            {
                Cancel(e, "No es posible eliminar líneas estando dado de alta un trabajador.");
            }
        }

        #endregion

        #region "TAB CURSILLOS"

        private void RepageCursillosPorRegistro()
        {
            BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            objZalvovexWinGridCursos.objUltraGrid.Update();

            objClassCabecera.GetUltraGridRowActual();
        }

        /// <summary>
        /// Same rule as the medical grid: course rows cannot be deleted while a new worker is being
        /// entered.
        /// </summary>
        private void objZalvovexWinGridRecCursos_AntesFilaBorrada(object sender, CancelEventArgs e)
        {
            if (objClassCabecera.EsAlta())
            {
                Cancel(e, "No es posible eliminar líneas estando dado de alta un trabajador.");
            }
        }

        #endregion
        #endregion
        #region "listados"

        /// <summary>
        /// Only a click in the BotonFile column acts. A report is emitted only for a saved,
        /// existing worker; unsaved header changes or new-worker mode stop it with a message.
        /// </summary>
        private void objZalvovexGridSoloClassListados_GridBotonPulsado(object sender, GridBotonPulsadoEventArgs e)
        {
            if (e.NombreColumna.Equals("BotonFile"))
            {
                if (objClassCabecera.GetUltraGridRowActual().DataChanged)
                {
                    ZalvovexMessageBox.Show("Debe guardar los cambios antes de ejecutar el informe", "ERROR", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Error);
                    return;
                }
                if (objClassCabecera.EsAlta())
                {
                    ZalvovexMessageBox.Show("Debe seleccionar un trabajador existente", "ERROR", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Error);
                    return;
                }


                try
                {
                    // The template type DatosDeTrabajadores is the same filter the Listados grid
                    // query uses. The selected row's Codigo picks the template, and the header's
                    // TraOrden is passed as the key.
                    EmitiraPlantilla emitir = new EmitiraPlantilla("DatosDeTrabajadores", BBDDOrathor.GetConexionPrincipal());
                    string sClave = Convert.ToString(objClassCabecera.GetRowActual().Cells["TraOrden"].Value);
                    emitir.emitir(Convert.ToInt64(objZalvovexGridSoloClassListados.GetRowActual().Cells["Codigo"].Value),
                                  sClave);
                }
                catch (Exception ex)
                {
                    // A failure while emitting is logged rather than shown, and the form stays
                    // open.
                    Log.LogException(ex);
                }

            }

        }
        #endregion
    }
}
