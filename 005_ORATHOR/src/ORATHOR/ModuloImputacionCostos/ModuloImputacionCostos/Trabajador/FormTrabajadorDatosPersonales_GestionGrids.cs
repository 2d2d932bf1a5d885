/*
 * Builds the grids of the worker tabs. Each grid wraps a WinGrid in a new ZalvovexGridSoloClass
 * over a SELECT filtered by TraOrden, declares its columns, editors and options, and then
 * refreshes. Code 0 gives empty grids for a new worker. A real code loads that worker's phones,
 * notes, medical checks and courses, plus the first stored image as the photo. Each call replaces
 * the wrapper field, so the Confirmar and RefrescarGrid calls elsewhere act on the latest
 * instance. RefrescarColumnasGrid fills the computed Descripcion columns, and
 * LimpiarErrorProvidersFormulario resets every marker the form uses.
 */
#region USING

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using Zalvovex.BasesDatos;
using BrariTor;
using Zalvovex.WinForms.Util;
using WelriTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using IxraRex;

using ORATHOR.Comunicacion;

using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.LogicaNegocio;

#endregion

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador
{
    /// <summary>
    /// FormTrabajadorDatosPersonales
    /// Descripción:    gestión de grids del formulario FormTrabajadorDatosPersonales.
    /// </summary>

    public partial class FormTrabajadorDatosPersonales
    {
        #region METODOS PRIVADOS

        /// <summary>
        /// Called with 0 for a new worker and with TraOrden for an existing one. It rebuilds the
        /// phone and observation grids and reloads the photo.
        /// </summary>
        private void InicializeTabDatosPersonales(Int64 iCodTrabajador)
        {
            Zalvovex.BasesDatos.BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            System.Data.DataSet objDataSet;

            //  grid de telefonos
            objDataSet = new System.Data.DataSet();
            // TratarNumero builds the TraOrden condition from the code, so code 0 selects no
            // phones for a new worker.
            String strSQLTelefonos = "SELECT TraOrden, TraTelNro, TraTelTip FROM NET07TRABAJADORTELEFONOS WHERE" + objBBDD.SQL.TratarNumero("TraOrden", iCodTrabajador);

            // A new wrapper and a new DataSet are created on every call, replacing the previous
            // objZalvovexGridSoloClassTelefonos. The last argument names the table
            // NET07TRABAJADORTELEFONOS.
            objZalvovexGridSoloClassTelefonos = new ZalvovexGridSoloClass(ref objZalvovexWinGridTelefonos,
                                                                strSQLTelefonos,
                                                                ref objDataSet, false, objBBDD, new string[] { "NET07TRABAJADORTELEFONOS" });

            // inicializa eventos de la clase
            objZalvovexGridSoloClassTelefonos.inicializarEventos();
            objZalvovexGridSoloClassTelefonos.InsertarColumnaGrid("TraOrden", "Codigo", 80, 50, 240, 5, false, true, false, "Izquierda", 0);
            objZalvovexGridSoloClassTelefonos.InsertarColumnaGrid("TraTelNro", "Teléfono", 200, 50, 240, 20, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassTelefonos.InsertarColumnaGrid("TraTelTip", "Tipo", 200, 50, 300, 3, false, false, true, "Izquierda", 0);
            // The Tipo column is shown as a combo filled by Combos.CargarComboTipoTelefono.
            objZalvovexGridSoloClassTelefonos.setCombo("TraTelTip", Combos.CargarComboTipoTelefono());

            // Filters and summaries are switched off on the phone number and type columns.
            objZalvovexGridSoloClassTelefonos.setPermitirFiltros("TraTelNro", false);
            objZalvovexGridSoloClassTelefonos.setPermitirSumarios("TraTelNro", false);
            objZalvovexGridSoloClassTelefonos.setPermitirSumarios("TraTelTip", false);

            objZalvovexGridSoloClassTelefonos.RefrescarGrid();

            // grid de observaciones
            objDataSet = new System.Data.DataSet();
            // Observations are sorted newest first by TraObsFec.
            String strSQLObservaciones = "SELECT TraOrden, TraObsNro, TraObsTex, TraObsFec FROM NET07TRABAJADOROBSERVACIONES WHERE" + objBBDD.SQL.TratarNumero("TraOrden", iCodTrabajador) + " order by TraObsFec desc";

            objZalvovexGridSoloClassObservaciones = new ZalvovexGridSoloClass(ref objZalvovexWinGridObservaciones,
                                                                    strSQLObservaciones,
                                                                    ref objDataSet, false, objBBDD, new string[] { "NET07TRABAJADOROBSERVACIONES" });

            // inicializa eventos de la clase
            objZalvovexGridSoloClassObservaciones.inicializarEventos();
            objZalvovexGridSoloClassObservaciones.InsertarColumnaGrid("TraOrden", "Codigo", 80, 50, 240, 5, false, true, false, "Izquierda", 0);
            objZalvovexGridSoloClassObservaciones.InsertarColumnaGrid("TraObsNro", "Numero", 80, 50, 240, 4, true, false, false, "Derecha", 0);
            objZalvovexGridSoloClassObservaciones.InsertarColumnaGrid("TraObsTex", "Observación", 560, 200, 800, 1000, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassObservaciones.InsertarColumnaGrid("TraObsFec", "Fecha", 80, 50, 240, 30, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassObservaciones.setFecha("Fecha", "DD/MM/YYYY");

            objZalvovexGridSoloClassObservaciones.setPermitirFiltros("TraObsTex", false);
            objZalvovexGridSoloClassObservaciones.setPermitirSumarios("TraObsTex", false);
            objZalvovexGridSoloClassObservaciones.setPermitirSumarios("TraObsFec", false);


            objZalvovexGridSoloClassObservaciones.RefrescarGrid();

            // foto
            DataTable datos = Net07TrabajadorArchivos.GetPrimerFicheroImagen(iCodTrabajador.ToString(), BBDDOrathor.GetConexionPrincipal());
            // When the worker has no image row, the photo box is emptied so the previous worker's
            // photo is not left on screen.
            if (datos.Rows.Count > 0)
            {
                try
                {
                    // The Fichero column of the first returned row holds the image bytes. The
                    // stream is set back to position 0 before Image.FromStream reads it.
                    Byte[] pic = (Byte[])datos.Rows[0]["Fichero"];
                    System.IO.MemoryStream stream = new System.IO.MemoryStream(pic);
                    stream.Read(pic, 0, pic.Length);
                    stream.Position = 0;
                    Image.FromStream(stream);
                    stream.Position = 0;
                    objZalvovexUltraPictureBoxImagenPreliminar.Image = Image.FromStream(stream);
                    stream.Close();
                }
                catch (Exception ex)
                {
                    // A failed decode is logged and the photo box emptied, and the rest of the tab
                    // still loads.
                    Log.LogException(ex, "No se pudo cargar la foto");
                    objZalvovexUltraPictureBoxImagenPreliminar.Image = null;
                }
            }
            else
            {
                objZalvovexUltraPictureBoxImagenPreliminar.Image = null;
            }
        }

        /// <summary>
        /// Medical checks for the given TraOrden come from Trabaja3; code 0 gives an empty grid.
        /// </summary>
        private void InicializeTabRecoMedico(Int64 iCodTrabajador)
        {
            Zalvovex.BasesDatos.BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            System.Data.DataSet objDataSet;

            //  grid de RECONOCIMIENTO MEDICO
            objDataSet = new System.Data.DataSet();
            String strSQLRecoMedico = "SELECT TraOrden, TraCodL1, TraFecRec, TraPrrCod, TraFecPR, TraResult FROM Trabaja3 WHERE" + objBBDD.SQL.TratarNumero("TraOrden", iCodTrabajador);

            objZalvovexGridSoloClassRecMedico = new ZalvovexGridSoloClass(ref objZalvovexWinGridRecMedico,
                                                                strSQLRecoMedico,
                                                                ref objDataSet, false, objBBDD, new string[] { "Trabaja3" });

            // Row deletion is switched on here. Deletions while a worker is being created are
            // cancelled by objZalvovexWinGridRecMedico_AntesFilaBorrada.
            objZalvovexGridSoloClassRecMedico.setPermitirBorradoFilas(true);
            // inicializa eventos de la clase
            objZalvovexGridSoloClassRecMedico.inicializarEventos();
            objZalvovexGridSoloClassRecMedico.InsertarColumnaGrid("TraOrden", "Orden", 80, 50, 240, 4, false, true, false, "Izquierda", 0);
            objZalvovexGridSoloClassRecMedico.InsertarColumnaGrid("TraCodL1", "Código", 70, 50, 240, 30, true, true, false, "Izquierda", 0);
            objZalvovexGridSoloClassRecMedico.InsertarColumnaGrid("TraFecRec", "Fecha", 90, 50, 240, 30, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassRecMedico.InsertarColumnaGrid("TraPrrCod", "Proveedor", 100, 50, 240, 10, false, false, true, "Derecha", 0);
            // Descripcion is not in the SELECT. RefrescarColumnasGrid fills it with the supplier
            // name for each row's TraPrrCod.
            objZalvovexGridSoloClassRecMedico.InsertarColumnaGrid("Descripcion", "Nombre del Proveedor", 200, 90, 250, 50, false, true, true, "Izquierda", 0);
            objZalvovexGridSoloClassRecMedico.InsertarColumnaGrid("TraFecPR", "Fecha Próx. Rev.", 90, 50, 240, 30, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassRecMedico.InsertarColumnaGrid("TraResult", "Revisión", 300, 200, 360, 250, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassRecMedico.setColumnaExterna("Descripcion", true, 4); //  campos de sólo lectura, tb:editable, columna origen
            // TraPrrCod gets an edit button showing the search image.
            objZalvovexGridSoloClassRecMedico.setBotonEditar("TraPrrCod", Imagenes.GetBotonBuscarConcreto());

            // Both medical dates are shown as day/month/year.
            objZalvovexGridSoloClassRecMedico.setFecha("TraFecRec", "dd/MM/yyyy");
            objZalvovexGridSoloClassRecMedico.setFecha("TraFecPR", "dd/MM/yyyy");

            // refresca grid
            objZalvovexGridSoloClassRecMedico.RefrescarGrid();
            // llena los campos, creados de camino, de las columnas extra
            RefrescarColumnasGrid();
        }

        /// <summary>
        /// Courses for the given TraOrden come from Trabaja4; code 0 gives an empty grid.
        /// </summary>
        private void InicializeTabCursillos(Int64 iCodTrabajador)
        {
            Zalvovex.BasesDatos.BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            System.Data.DataSet objDataSet;
            //  grid de TABAJA4
            objDataSet = new System.Data.DataSet();
            String strSQLTrabaja4 = "SELECT TraOrden, TraCodL2, TraFecEn, TraCurCod, TraFecPC, TraPCurCod, TraObserv FROM Trabaja4 WHERE" + objBBDD.SQL.TratarNumero("TraOrden", iCodTrabajador);

            objZalvovexGridSoloClassCursillos = new ZalvovexGridSoloClass(ref objZalvovexWinGridCursos,
                                                                strSQLTrabaja4,
                                                                ref objDataSet, false, objBBDD, new string[] { "Trabaja4" });

            // Row deletion is switched on here, unlike the Listados grid, which switches it off.
            objZalvovexGridSoloClassCursillos.setPermitirBorradoFilas(true);
            // inicializa eventos de la clase
            objZalvovexGridSoloClassCursillos.inicializarEventos();

            objZalvovexGridSoloClassCursillos.InsertarColumnaGrid("TraOrden", "Orden", 80, 50, 240, 4, false, true, false, "Izquierda", 0);
            objZalvovexGridSoloClassCursillos.InsertarColumnaGrid("TraCodL2", "Código", 90, 50, 240, 30, true, true, false, "Izquierda", 0);
            objZalvovexGridSoloClassCursillos.InsertarColumnaGrid("TraFecEn", "Fecha", 90, 50, 240, 30, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassCursillos.InsertarColumnaGrid("TraCurCod", "Curso", 90, 50, 240, 10, false, false, true, "Derecha", 0);
            // RefrescarColumnasGrid fills Descripcion from TraCurCod. The next course code
            // TraPCurCod has no description column.
            objZalvovexGridSoloClassCursillos.InsertarColumnaGrid("Descripcion", "Descripción", 150, 50, 240, 50, false, true, true, "Izquierda", 0);
            objZalvovexGridSoloClassCursillos.InsertarColumnaGrid("TraFecPC", "Fecha Sig.", 100, 50, 240, 30, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassCursillos.InsertarColumnaGrid("TraPCurCod", "Próx. Cur.", 100, 50, 240, 30, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassCursillos.InsertarColumnaGrid("TraObserv", "Observación", 320, 200, 360, 250, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassCursillos.setColumnaExterna("Descripcion", true, 4);
            // Both the current and the next course code get an edit button with the search image.
            objZalvovexGridSoloClassCursillos.setBotonEditar("TraCurCod", Imagenes.GetBotonBuscarConcreto());
            objZalvovexGridSoloClassCursillos.setBotonEditar("TraPCurCod", Imagenes.GetBotonBuscarConcreto());

            // Both course dates are shown as day/month/year.
            objZalvovexGridSoloClassCursillos.setFecha("TraFecEn", "dd/MM/yyyy");
            objZalvovexGridSoloClassCursillos.setFecha("TraFecPC", "dd/MM/yyyy");

            // refresca grid
            objZalvovexGridSoloClassCursillos.RefrescarGrid();
            // llena los campos, creados de camino, de las columnas extra
            RefrescarColumnasGrid();
        }

        /// <summary>
        /// Lists the Word templates of type DatosDeTrabajadores. The list does not depend on the
        /// worker, so this method takes no code.
        /// </summary>
        private void InicializeTabListados()
        {
            Zalvovex.BasesDatos.BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            System.Data.DataSet objDataSet;

            //  grid
            objDataSet = new System.Data.DataSet();
            String strSQLListados = "SELECT Codigo, Descripcion FROM NetPlantillasWord WHERE TIPO = 'DatosDeTrabajadores' ORDER BY CODIGO";

            objZalvovexGridSoloClassListados = new ZalvovexGridSoloClass(ref objZalvovexWinGridListados,
                                                                      strSQLListados,
                                                                      ref objDataSet, false, objBBDD, new string[] { "NetPlantillasWord" });
            // Templates cannot be deleted from this grid.
            objZalvovexGridSoloClassListados.setPermitirBorradoFilas(false);
            // inicializa eventos de la clase
            objZalvovexGridSoloClassListados.inicializarEventos();


            objZalvovexGridSoloClassListados.InsertarColumnaGrid("Codigo", "Código", 90, 50, 240, 30, false, true, true, "Derecha", 0);
            objZalvovexGridSoloClassListados.InsertarColumnaGrid("Descripcion", "Descripción", 250, 50, 300, 50, false, true, true, "Izquierda", 0);
            // BotonFile is not a table column; it is the button cell. Its click is handled by
            // comparing the column name "BotonFile" in
            // objZalvovexGridSoloClassListados_GridBotonPulsado.
            objZalvovexGridSoloClassListados.InsertarColumnaGrid("BotonFile", "Emitir", 60, 30, 80, 20, false, false, true, "Centro", 0);
            objZalvovexGridSoloClassListados.setColumnaExterna("BotonFile", true, 2); //  campos de sólo lectura, tb:editable, columna origen
            // BotonFile shows the folder image. Clicks on it reach
            // objZalvovexGridSoloClassListados_GridBotonPulsado through the column name.
            objZalvovexGridSoloClassListados.setBotonEditar("BotonFile", Imagenes.GetImagenFolder(), false);

            objZalvovexGridSoloClassListados.setPermitirFiltros("BotonFile", false);
            objZalvovexGridSoloClassListados.setPermitirSumarios("BotonFile", false);
            objZalvovexGridSoloClassListados.setPermitirSumarios("Codigo", false);
            objZalvovexGridSoloClassListados.setPermitirSumarios("Descripcion", false);

            objZalvovexGridSoloClassListados.RefrescarGrid();

        }

        /// <summary>
        /// Clears every marker the form sets. The four tab summary markers all sit on
        /// objLabel_Posicion, and the rest sit on their own editors and grids. It runs after loads
        /// so that old messages do not survive a change of record.
        /// </summary>
        private void LimpiarErrorProvidersFormulario()
        {
            objErrorProviderDatosPersonales.SetError(objLabel_Posicion, "");
            objErrorProviderImpuCosto.SetError(objLabel_Posicion, "");
            objErrorProviderCursil.SetError(objLabel_Posicion, "");
            objErrorProviderRecoMedico.SetError(objLabel_Posicion, "");

            objErrorProviderTrabajador.SetError(objZalvovexNumericEditorCodigo, "");
            objErrorProviderCategoria.SetError(objZalvovexTextEditorCategoria, "");
            objErrorProviderNombre.SetError(objZalvovexTextEditorNombre, "");
            objErrorProviderApellido1.SetError(objZalvovexTextEditorApellido1, "");
            objErrorProviderApellido2.SetError(objZalvovexTextEditorApellido2, "");
            objErrorProviderPostal.SetError(objZalvovexTextEditorPostal, "");
            objErrorProviderSituacionFam.SetError(objZalvovexComboEditorSituacionFam, "");
            objErrorProviderFormacion.SetError(objZalvovexComboEditorFormacion, "");
            objErrorProviderTelefonos.SetError(objZalvovexWinGridTelefonos, "");
            objErrorProviderObservaciones.SetError(objZalvovexWinGridObservaciones, "");
            objErrorProviderImpCostos.SetError(objZalvovexWinGridPrecioHora, "");

            objErrorProviderRecoMed.SetError(objZalvovexWinGridRecMedico, "");
            objErrorProviderCursillos.SetError(objZalvovexWinGridCursos, "");


        }

        /// <summary>
        /// Recomputes Descripcion in each row: the supplier full name from TraPrrCod for medical
        /// checks and the course description from TraCurCod for courses. It runs after each grid
        /// refresh because those columns are not part of the SELECT.
        /// </summary>
        private void RefrescarColumnasGrid()
        {
            if (objZalvovexWinGridRecMedico.Rows.Count > 0)
            {
                foreach (UltraGridRow objRow in objZalvovexWinGridRecMedico.Rows)
                {
                    // One supplier lookup is made per row, each with its own call to
                    // GetConexionPrincipal.
                    objRow.Cells["Descripcion"].Value = RePro.NombreCompleto(Convert.ToInt64(objRow.Cells["TraPrrCod"].Value), BBDDOrathor.GetConexionPrincipal());

                }
            }


            if (objZalvovexWinGridCursos.Rows.Count > 0)
            {
                foreach (UltraGridRow objRow in objZalvovexWinGridCursos.Rows)
                {
                    // Course codes are converted with Convert.ToInt32, the same type the course
                    // checks in ComprobacionErrorProvidersCursillos pass to Cursos.ExisteCurso.
                    objRow.Cells["Descripcion"].Value = Cursos.Descripcion(Convert.ToInt32(objRow.Cells["TraCurCod"].Value), BBDDOrathor.GetConexionPrincipal());

                }
            }
        }

        #endregion
    }
}
