/*
 * Handles the grid and button events of the worker personal-data form. It validates and fills code
 * cells in the medical-provider, course and hourly-price grids, attaches files, deletes the
 * worker, adds observation and phone rows, builds a worker document and confirms or discards
 * changes on close. Most handlers read the worker code from objZalvovexNumericEditorCodigo and
 * fetch the main connection from BBDDOrathor.GetConexionPrincipal on each call rather than keeping
 * one. Lookup buttons open a search through Busquedas and copy from the first returned row; an
 * empty result leaves the cell unchanged. Validation messages go to error providers, which are
 * cleared again when editing resumes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using ORATHOR.Comunicacion;
using ORATHOR.LogicaDeNegocio;
using Zalvovex.BasesDatos;
using WelriTor;
using GarlaVan;
using BrariTor;
using BrariTor.GeneracionDeDocumentos;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.Util;
using Zalvovex.TiposDatos;
using Zalvovex.WinForms.Util;
using lEmpresa = VelvoRia.SQLOrathor.Tablas.Empresa;
using SQLOrathor = VelvoRia.SQLOrathor;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador
{
    public partial class FormTrabajadorDatosPersonales : FormKey, IScreenId
    {
        /// <summary>
        /// Acts only when the cell being left is the provider code cell. Descripcion gets the
        /// provider's full name when the code is non-empty and exists in the database; otherwise it
        /// is blanked, so a stale name never stays next to an invalid code.
        /// </summary>
        private void objZalvovexWinGridRecMedico_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            if (objZalvovexWinGridRecMedico.ActiveRow.Cells["TraPrrCod"].Activated)
            {
                BBDD BBDDPrincipal = BBDDOrathor.GetConexionPrincipal();

                // The Text check comes first and && short-circuits, so Convert.ToInt64 is never
                // reached for an empty cell.
                if (objZalvovexWinGridRecMedico.ActiveRow.Cells["TraPrrCod"].Text != "" && RePro.Existe(Convert.ToInt64(objZalvovexWinGridRecMedico.ActiveRow.Cells["TraPrrCod"].Value),BBDDPrincipal))
                {
                    objZalvovexWinGridRecMedico.ActiveRow.Cells["Descripcion"].Value =
                        RePro.NombreCompleto(Convert.ToInt64(objZalvovexWinGridRecMedico.ActiveRow.Cells["TraPrrCod"].Value), BBDDPrincipal);
                }
                else
                    objZalvovexWinGridRecMedico.ActiveRow.Cells["Descripcion"].Value = "";
            }
        }

        /// <summary>
        /// Same pattern as the medical grid, applied to courses, but the course code is converted
        /// with Convert.ToInt32.
        /// </summary>
        private void objZalvovexWinGridCursos_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            if (objZalvovexWinGridCursos.ActiveRow.Cells["TraCurCod"].Activated)
            {
                BBDD BBDDPrincipal = BBDDOrathor.GetConexionPrincipal();

                if (objZalvovexWinGridCursos.ActiveRow.Cells["TraCurCod"].Text != "" && Cursos.ExisteCurso(Convert.ToInt32(objZalvovexWinGridCursos.ActiveRow.Cells["TraCurCod"].Value), BBDDPrincipal))
                {
                    objZalvovexWinGridCursos.ActiveRow.Cells["Descripcion"].Value = Cursos.Descripcion(Convert.ToInt32(objZalvovexWinGridCursos.ActiveRow.Cells["TraCurCod"].Value), BBDDOrathor.GetConexionPrincipal());
                }
                else
                    objZalvovexWinGridCursos.ActiveRow.Cells["Descripcion"].Value = "";
            }
        }

        /// <summary>
        /// Leaving any cell of the hourly-price grid makes the grid class recompute its externally
        /// derived columns, so they stay in step with what was typed.
        /// </summary>
        private void objZalvovexWinGridPrecioHora_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            objZalvovexGridClassLinTrabajador.RefrescarColumnasExternas();
        }

        /// <summary>
        /// A new price row is tied to the current worker through TraOrden, and its start date
        /// TraFeAl defaults to the current date and time.
        /// </summary>
        private void objZalvovexWinGridPrecioHora_AfterRowInsert(object sender, RowEventArgs e)
        {
            objZalvovexWinGridPrecioHora.ActiveRow.Cells["TraOrden"].Value = objZalvovexNumericEditorCodigo.Value;
            objZalvovexWinGridPrecioHora.ActiveRow.Cells["TraFeAl"].Value = DateTime.Now;
        }

        /// <summary>
        /// The key is upper-cased before comparing, so the button reacts whatever the column key's
        /// casing. Only the first column of the first selected row is used, trimmed, as the company
        /// code.
        /// </summary>
        private void objZalvovexWinGridPrecioHora_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key.ToUpper().Equals("TRAEMP"))
            {
                DataTable dt;
                dt = Busquedas.Empresas();
                if (dt.Rows.Count > 0)
                {
                    objZalvovexWinGridPrecioHora.Rows[e.Cell.Row.Index].Cells["TraEmp"].Value = Convert.ToString(dt.Rows[0][0]).Trim();
                }
            }
        }

        /// <summary>
        /// The row number in messages is one-based; for example, row index 0 is reported as
        /// "Fila:1". Each error is set on the whole grid, so a later message replaces an earlier
        /// one rather than adding to it.
        /// </summary>
        private void objZalvovexWinGridPrecioHora_AfterCellUpdate(object sender, CellEventArgs e)
        {
            Zalvovex.BasesDatos.BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            String iLinea = Convert.ToString(e.Cell.Row.Index + 1);

            // The key is compared exactly as it is, without the upper-casing used in the
            // ClickCellButton handlers.
            switch (e.Cell.Column.Key)
            {
                case "TRAEMP":
                    // DBNull means no company was entered, which gets its own message. Any other
                    // value is looked up in the company table by its text.
                    if(e.Cell.Row.Cells["TraEmp"].Value != System.DBNull.Value)
                    {
                        if (!lEmpresa.Existe(e.Cell.Row.Cells["TraEmp"].Text, objBBDD))
                            objErrorProviderImpCostos.SetError(objZalvovexWinGridPrecioHora, "Fila:" + iLinea + " La empresa no existe\n");
                    }
                    else
                        objErrorProviderImpCostos.SetError(objZalvovexWinGridPrecioHora, "Fila:" + iLinea + " Debe ingresar una empresa\n");

                    break;
            }
        }

        /// <summary>
        /// Attachments are keyed by the worker code, so they are only allowed once the worker
        /// exists in the database. An unsaved worker gets a prompt to confirm it first. This button
        /// stores files of type Otros.
        /// </summary>
        private void objZalvovexButtonCargarDoc_Click(object sender, EventArgs e)
        {
            try
            {
                if (SQLOrathor.Tablas.Trabajad.Existe(Convert.ToInt64(objZalvovexNumericEditorCodigo.Value), BBDDOrathor.GetConexionPrincipal()))
                    FicherosAdjuntos.Trabajador(objZalvovexNumericEditorCodigo.Value.ToString(), VelvoRia.LogicaNegocio.Enumerados.TipoFichero.Otros);
                else
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Debe confirmar el nuevo trabajador"),
                    Regionalizar.traducirTexto("Información"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.VerificarAceptarCancelar,
                    ZalvovexMessageBox.ZalvovexIcon.infomativo);

            }
            catch (BrariTorException exc)
            {
                // BrariTorException is caught before the general Exception because it is more
                // specific. Both paths log the exception and show the standard error message.
                Log.LogException(exc);
                LogicaNegocio.MensajeErrorEstandar(exc);
            }
            catch (Exception Ex)
            {
                Log.LogException(Ex);
                LogicaNegocio.MensajeErrorEstandar(Ex);
            }           
        }

        /// <summary>
        /// Same flow as the document button, but the file is stored with type Imagen for the
        /// worker's photo.
        /// </summary>
        private void objZalvovexButtonFoto_Click(object sender, EventArgs e)
        {
            try
            {
                if (SQLOrathor.Tablas.Trabajad.Existe(Convert.ToInt64(objZalvovexNumericEditorCodigo.Value), BBDDOrathor.GetConexionPrincipal()))
                    FicherosAdjuntos.Trabajador(objZalvovexNumericEditorCodigo.Value.ToString(), VelvoRia.LogicaNegocio.Enumerados.TipoFichero.Imagen);
                else
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Debe confirmar el nuevo trabajador"),
                    Regionalizar.traducirTexto("Información"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.VerificarAceptarCancelar,
                    ZalvovexMessageBox.ZalvovexIcon.infomativo);
            }
            catch (BrariTorException exc)
            {
                Log.LogException(exc);
                LogicaNegocio.MensajeErrorEstandar(exc);
            }
            catch (Exception Ex)
            {
                Log.LogException(Ex);
                LogicaNegocio.MensajeErrorEstandar(Ex);
            }
        }

        /// <summary>
        /// Deletes the worker only after a Yes/No confirmation. When Eliminar returns false,
        /// related data blocks the deletion and the user is told so. In both cases the transaction
        /// is committed and the form moves on to another record.
        /// </summary>
        private void objZalvovexButtonEliminarTrabajador_Click(object sender, EventArgs e)
        {
            DialogResult iResult;
            iResult = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿Desea eliminar los datos del trabajador?"),
                                Regionalizar.traducirTexto(Text.ToLower()),
                                Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.SiNo,
                                Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.interrogante);

            if (iResult == System.Windows.Forms.DialogResult.Yes)
            {
                BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
                // The transaction starts before the try block so both catch blocks can roll it
                // back.
                objBBDD.beginTransaction();

                try
                {

                    if(!SQLOrathor.Tablas.Trabajad.Eliminar(Convert.ToInt64(objZalvovexNumericEditorCodigo.Value), objBBDD))
                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("No se pueden eliminar los datos " +
                        "del trabajador, \n" +
                        "existen datos relacionados"), Regionalizar.traducirTexto("Eliminar Trabajador"),
                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.VerificarAceptarCancelar,
                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.errorGrave);
                    else
                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("Se eliminaron los datos del trabajador correctamente"), Regionalizar.traducirTexto("Eliminar Trabajador"),
                            Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.VerificarAceptarCancelar,
                            Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.errorGrave);

                    objBBDD.commitTransaction();

                    // Header navigation runs first, so the code read on the following line for the
                    // secondary tabs is taken after the move to the last record.
                    objClassCabecera.UltimoRegistro();

                    InitializeTabsSecundarios(Convert.ToInt64(objZalvovexNumericEditorCodigo.Value));

                    ActualizarCamposExternos();

                    LimpiarErrorProvidersFormulario();

                    // Returns the user to the first tab and resets bTrabajador after the record
                    // change.
                    objZalvovexTabControlTrabajador.Tabs[0].Selected = true;
                    bTrabajador = false;
                }
                catch (BrariTorException exc)
                {
                    Log.LogException(exc);
                    LogicaNegocio.MensajeErrorEstandar(exc);
                    objBBDD.rollbackTransaction();
                }
                catch (Exception Ex)
                {
                    Log.LogException(Ex);
                    LogicaNegocio.MensajeErrorEstandar(Ex);
                    objBBDD.rollbackTransaction();
                }
            }
        }


        /// <summary>
        /// Appends an empty observation row bound to the current worker. The date is stored as a
        /// short date string, so its text follows the current culture's format.
        /// </summary>
        private void objZalvovexButtonLineaObs_Click(object sender, EventArgs e)
        {
            objZalvovexGridSoloClassObservaciones.CrearFilaVacia();
            objZalvovexWinGridObservaciones.ActiveRow.Cells["TraOrden"].Value = Convert.ToInt64(objZalvovexNumericEditorCodigo.Value);
            objZalvovexWinGridObservaciones.ActiveRow.Cells["TraObsFec"].Value = DateTime.Now.ToShortDateString();
        }

        /// <summary>
        /// New phone rows start with phone type 1 and are bound to the current worker through
        /// TraOrden.
        /// </summary>
        private void objZalvovexButtonLineaTel_Click(object sender, EventArgs e)
        {
            objZalvovexGridSoloClassTelefonos.CrearFilaVacia();
            objZalvovexWinGridTelefonos.ActiveRow.Cells["TraOrden"].Value = Convert.ToInt64(objZalvovexNumericEditorCodigo.Value);
            objZalvovexWinGridTelefonos.ActiveRow.Cells["TraTelTip"].Value = 1;
        }

        /// <summary>
        /// Tells the module's ImputacionCostos to release the reference it keeps under this form's
        /// Name.
        /// </summary>
        private void FormTrabajadorDatosPersonales_FormClosed(object sender, FormClosedEventArgs e)
        {
            ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
        }

        /// <summary>
        /// Clears the grid-level error as soon as editing starts. A message from AfterCellUpdate
        /// therefore disappears until the next update checks the cell again.
        /// </summary>
        private void objZalvovexWinGridPrecioHora_AfterEnterEditMode(object sender, EventArgs e)
        {
            objErrorProviderImpCostos.SetError(objZalvovexWinGridPrecioHora, "");
        }

        /// <summary>
        /// Provider lookup button. The code is stored as Int64, and the name is read from the
        /// database through RePro rather than from the search table.
        /// </summary>
        private void objZalvovexWinGridRecMedico_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key.ToUpper().Equals("TRAPRRCOD"))
            {
                DataTable dt;
                dt = Busquedas.Proveedores();
                if (dt.Rows.Count > 0)
                {
                    objZalvovexWinGridRecMedico.Rows[e.Cell.Row.Index].Cells["TraPrrCod"].Value = Convert.ToInt64(dt.Rows[0][0]);
                    objZalvovexWinGridRecMedico.Rows[e.Cell.Row.Index].Cells["Descripcion"].Value = RePro.NombreCompleto(Convert.ToInt64(dt.Rows[0][0]),
                        BBDDOrathor.GetConexionPrincipal());
                }
            }
        }

        /// <summary>
        /// When the TRAFEBA date dropdown is about to open, an empty cell or one holding the
        /// database's null-date value gets the current date, so the calendar opens on today instead
        /// of on that sentinel.
        /// </summary>
        private void objZalvovexWinGridPrecioHora_BeforeCellListDropDown(object sender, CancelableCellEventArgs e)
        {
            BBDD BBDDPrincipal = BBDDOrathor.GetConexionPrincipal();

            if (e.Cell.Column.Key.ToString().Equals("TRAFEBA"))
            {
                if (e.Cell.Value == System.DBNull.Value || e.Cell.Value == null)
                    e.Cell.Value = DateTime.Now;
                else if (Convert.ToDateTime(e.Cell.Value).CompareTo(BBDDPrincipal.SQL.NuloFecha()) == 0)
                    e.Cell.Value = DateTime.Now;
            }
        }

        /// <summary>
        /// VerificarSiHayCambios decides the outcome. On Yes, the tabs are validated; valid changes
        /// are confirmed and the header advances, while errors cancel the close and refocus the
        /// form. Cancel also keeps the form open. Any other answer lets it close without saving.
        /// </summary>
        private void FormTrabajadorDatosPersonales_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult iResult;

            iResult = VerificarSiHayCambios(e);
            if(iResult == DialogResult.Yes)
            {
                if (ComprobacionErrorProvidersTab())
                {
                    ConfirmaCambios();

                    objClassCabecera.Siguiente();
                }
                else
                {
                    Activate();
                    e.Cancel = true;
                }
            }
            else if (iResult == DialogResult.Cancel)
            {
                Activate();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Observation text in the first column wraps, trims at character boundaries, and rows
        /// auto-size up to three lines.
        /// </summary>
        private void objZalvovexWinGridObservaciones_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            objZalvovexWinGridObservaciones.DisplayLayout.Override.RowSizingAutoMaxLines = 3;
            objZalvovexWinGridObservaciones.DisplayLayout.Bands[0].Columns[0].CellAppearance.TextTrimming = TextTrimming.Character;

            objZalvovexWinGridObservaciones.DisplayLayout.Bands[0].Columns[0].CellMultiLine = DefaultableBoolean.True;
            objZalvovexWinGridObservaciones.DisplayLayout.Override.RowSizing = RowSizing.AutoFree;
        }

        /// <summary>
        /// The first column becomes a multiline cell with a vertical scrollbar inside a fixed
        /// 80-pixel row, so long text scrolls within the cell.
        /// </summary>
        private void objZalvovexWinGridRecMedico_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            objZalvovexWinGridRecMedico.DisplayLayout.Bands[0].Columns[0].CellMultiLine = DefaultableBoolean.True;
            objZalvovexWinGridRecMedico.DisplayLayout.Bands[0].Columns[0].VertScrollBar = true;
            objZalvovexWinGridRecMedico.DisplayLayout.Override.DefaultRowHeight = 80;
        }

        /// <summary>
        /// Same layout as the medical grid, applied to the course grid.
        /// </summary>
        private void objZalvovexWinGridCursos_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            objZalvovexWinGridCursos.DisplayLayout.Bands[0].Columns[0].CellMultiLine = DefaultableBoolean.True;
            objZalvovexWinGridCursos.DisplayLayout.Bands[0].Columns[0].VertScrollBar = true;
            objZalvovexWinGridCursos.DisplayLayout.Override.DefaultRowHeight = 80;
        }

        /// <summary>
        /// Appends the text of a ScreenId built from two fixed codes to the window title.
        /// </summary>
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId unaPantalla = new VelvoRia.WinForms.Util.ScreenId("07", "0700159");
            Text += unaPantalla.ToString();
        }

        /// <summary>
        /// Any change to the category clears its error marker, so the marker only shows again after
        /// a new validation.
        /// </summary>
        private void objZalvovexTextEditorCategoria_ValueChanged(object sender, EventArgs e)
        {
            objErrorProviderCategoria.SetError(this.objZalvovexTextEditorCategoria, "");
        }

        /// <summary>
        /// Leaving the code editor loads whichever worker code was typed.
        /// </summary>
        private void objZalvovexNumericEditorCodigo_Leave_1(object sender, EventArgs e)
        {
            CodigoTrabajadorSeleccionado();
        }

        /// <summary>
        /// The row's Codigo, the worker code, the worker's start date from Trabaja1.FechaAlta and
        /// the filter date are passed to GenerarDocumento. The path it returns is not used here.
        /// </summary>
        private void objZalvovexWinGridListados_ClickCellButton(object sender, CellEventArgs e)
        {
            BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            // This phrase is matched as a substring of the exception message, so detecting a
            // document left open depends on the language of that message.
            String sMensajeArchivoEnUso = "El proceso no puede obtener acceso al archivo";

            try
            {
                if (e.Cell.Column.Key.Equals("BotonFile"))
                {
                    Int64 iContadorDocumentos = Convert.ToInt64(e.Cell.Row.Cells["Codigo"].Value);
                    Int64 iCodTrabajador = Convert.ToInt64(objZalvovexNumericEditorCodigo.Value);
                    DateTime dFechaActual = SQLOrathor.Tablas.Trabaja1.FechaAlta(iCodTrabajador, objBBDD);

                    DateTime dFechaFiltro = Convert.ToDateTime(objZalvovexDateTimeEditorFiltro.Value);
                    // The row's Codigo fills the first parameter of GenerarDocumento and the
                    // constant 1 fills the second.
                    GenerarDocumento(iContadorDocumentos, 1, iCodTrabajador, dFechaActual, dFechaFiltro, objBBDD);
                }
            }
            catch (Exception ex) 
            {
                // A file-in-use error gets a short notice asking the user to close the document.
                // Every other exception opens the full FormException dialog.
                if (ex.Message.Contains(sMensajeArchivoEnUso))
                {
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Existe un documento abierto.\nCierre el archivo y vuelva a generar.", "Información",
                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.VerificarAceptarCancelar,
                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.errorGrave);
                    return;
                }

                FormException formExc = new FormException(ex);
                formExc.ShowDialog();
            }

        }

        /// <summary>
        /// Builds a generator for template iCodPlantilla whose document name is "Datos de
        /// Trabajadores" plus the counter; for example, counter 1 gives "Datos de Trabajadores1".
        /// The RTF template is filled with the worker's data for the two dates, and the full path
        /// of the generated file is returned.
        /// </summary>
        private String GenerarDocumento(long iCodPlantilla, long iContadorDocumentos, long iCodTrabajador, DateTime dFechaActual, DateTime dFechaFiltro, BBDD objBBDD)
        {
            GeneradorDeDocumentos objGeneradorDeDocumentos = new BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos(iCodPlantilla, objBBDD, "Datos de Trabajadores" + Convert.ToString(iContadorDocumentos));
            PlantillaRTF objPlantillaRTF = new PlantillaRTF(objGeneradorDeDocumentos);

            objPlantillaRTF.DatosDeTrabajadores(iCodTrabajador,  dFechaActual, dFechaFiltro, true);

            return objGeneradorDeDocumentos.RutaCompletaYNombreArchivoRTFGenerado();
        }

        /// <summary>
        /// Handles two lookup columns, each with its own search. TRACURCOD copies both the code and
        /// the description, from the first and second search columns. TRAPCURCOD copies only the
        /// code.
        /// </summary>
        private void objZalvovexWinGridCursos_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key.ToUpper().Equals("TRACURCOD"))
            {
                DataTable dt;
                dt = Busquedas.Cursos();
                if (dt.Rows.Count > 0)
                {
                    objZalvovexWinGridCursos.Rows[e.Cell.Row.Index].Cells["TraCurCod"].Value = Convert.ToString(dt.Rows[0][0]).Trim();
                    objZalvovexWinGridCursos.Rows[e.Cell.Row.Index].Cells["Descripcion"].Value = Convert.ToString(dt.Rows[0][1]).Trim();
                }
            }
            if (e.Cell.Column.Key.ToUpper().Equals("TRAPCURCOD"))
            {
                DataTable dt;
                dt = Busquedas.Cursos();
                if (dt.Rows.Count > 0)
                {
                    objZalvovexWinGridCursos.Rows[e.Cell.Row.Index].Cells["TraPCurCod"].Value = Convert.ToString(dt.Rows[0][0]).Trim();
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container only on an explicit dispose and when it
            // exists, then lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
