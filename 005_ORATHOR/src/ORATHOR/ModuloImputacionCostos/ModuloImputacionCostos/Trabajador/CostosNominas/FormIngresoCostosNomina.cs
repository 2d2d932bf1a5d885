/*
 * Imports a payroll XML file for one company and one period, checks its workers against the
 * database and saves each valid worker's amounts as cost lines under one header. The user chooses
 * a file and a company, then clicks Importar; the parsed file stays in dsDatosXML and the valid
 * and invalid workers stay in two DataTables. Aceptar reads that stored state inside a database
 * transaction, so it can only run after a clean import. Borrar clears all of this state and
 * rebuilds the grids so a new import can start. The two grid helper objects read their data from
 * fields of this form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

using ORATHOR.Comunicacion;

using Zalvovex.BasesDatos;
using GarlaVan;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using BrariTor;

using VelvoRia;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.Util;

using IxraRex;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.WinForms.Util;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador.CostosNominas
{
    public class FormIngresoCostosNomina : System.Windows.Forms.Form,
        Zalvovex.WinForms.Util.IScreenId
    {
        #region Propiedades Privadas

        /// <summary>
        /// Holds the parsed payroll file from Importar until Aceptar reads it. Both handlers index
        /// its tables by name (Liquidacion, Trabajadores, Nomina, SeguridadSocial, Pagas).
        /// </summary>
        private System.Data.DataSet dsDatosXML = new DataSet();

        /// <summary>
        /// Grid helper for the saved cost lines. It is built from sQueryLineasNomina, so it is
        /// rebuilt whenever that query changes.
        /// </summary>
        private ZalvovexGridSoloClass objZalvovexGridSoloClassNomina;

        /// <summary>
        /// Workers from the file that passed both checks, with DNI and Nombre columns. Aceptar
        /// writes cost lines only for these rows.
        /// </summary>
        private DataTable objDataTableTrabajador = new DataTable("Trabajador");
        /// <summary>
        /// Workers that failed a check, with DNI, Nombre and Error. The table is added to
        /// objDataSet only when it has rows, so that the invalid-records grid shows it.
        /// </summary>
        private DataTable objDataTableInvalidos = new DataTable("Invalidos");
        /// <summary>
        /// Aceptar writes the header number into the first slot. The whole array goes to
        /// CosGioL.crearSelect and is also used for the success message.
        /// </summary>
        private String[] aCodigoNomina = new String[2];
        /// <summary>
        /// Grid helper for the invalid-records tab, bound by reference to objDataSet.
        /// </summary>
        private ZalvovexGridBaseClass objZalvovexGridBaseClassInvalidos;
        /// <summary>
        /// Query for the saved-lines grid. It stays empty until Aceptar builds it from the company
        /// and the header numbers, and LimpiarControles empties it again.
        /// </summary>
        private String sQueryLineasNomina = "";
        /// <summary>
        /// Data source of the invalid-records grid. LimpiarControles removes its tables so that the
        /// next import can add objDataTableInvalidos again without a duplicate-table error.
        /// </summary>
        private DataSet objDataSet = new DataSet();
        #endregion

        #region Controles del formulario

        /// <summary>
        /// Container that owns the two ErrorProviders, so Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxSeleccion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionEmpresa;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionArchivo;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaEmpresa;
        private WelriTor.ZalvovexLabel objZalvovexLabelArchivo;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaArchivo;
        private WelriTor.ZalvovexLabel objZalvovexLabelEmpresa;
        private WelriTor.ZalvovexLabel objZalvovexLabelPeriodo;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEmpresa;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorProcesados;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorValidos;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotSalarios;
        private WelriTor.ZalvovexLabel objZalvovexLabelTotSalarios;
        private WelriTor.ZalvovexLabel objZalvovexLabelError;
        private WelriTor.ZalvovexLabel objZalvovexLabelProcesados;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotSegSocial;
        private WelriTor.ZalvovexLabel objZalvovexLabelTotSegSocial;
        private WelriTor.ZalvovexLabel objZalvovexLabelFecha;
        private WelriTor.ZalvovexLabel objZalvovexLabelValidos;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorError;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxCostos;
        private WelriTor.ZalvovexButton objZalvovexButtonBorrar;
        private WelriTor.ZalvovexButton objZalvovexButtonCancelar;
        private WelriTor.ZalvovexButton objZalvovexButtonContabilizar;
        private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxImputacion;
        private WelriTor.ZalvovexLabel objZalvovexLabelGSalarios;
        private WelriTor.ZalvovexLabel objZalvovexLabelGSegSocial;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxAcciones;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFecha;
        private System.Windows.Forms.ErrorProvider objErrorProviderArchivo;
        private System.Windows.Forms.ErrorProvider objErrorProviderEmpresa;
        private WelriTor.ZalvovexButton objZalvovexButtonImportar;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorGSegSocial;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorGSalarios;
        private WelriTor.ZalvovexLabel objZalvovexLabelMensaje;
        private WelriTor.ZalvovexTabControl zalvovexTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridCostosNomina;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridRegInvalidos;
        private WelriTor.ZalvovexComboEditor zalvovexComboEditorMes;
        private WelriTor.ZalvovexComboEditor zalvovexComboEditorAño;
        private WelriTor.ZalvovexLabel zalvovexLabel1;

        #endregion

        #region Métodos Públicos

        public FormIngresoCostosNomina()
        {
            // The designer controls must exist before any of the setup calls below touch them.
            this.InitializeComponent();

            // CargarCombos sets the month text before the month list is loaded. CargarComboMes
            // then selects index 0, so the month starts on the first item.
            this.CargarCombos();
            this.CargarComboMes();

            // Puts the images on the company search, Aceptar, Cancelar and Borrar buttons.
            this.CarcarDibujoBotones();
            InitializeForm();

            // Runs Regionalizar over every control of the form with the screen code and the
            // current user's language.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(
                                            ((Control)this),
                                            "0700150",
                                            DatosUser.Idioma);

            // Runs last, so the screen id is appended to whatever title the form has at this
            // point.
            setScreenId();
        }

        #endregion

        #region Inicializacion Grid

        /// <summary>
        /// Método que inicializa los grid que se utilizan en el proceso.
        /// </summary>
        private void InitializeForm()
        {
            // Each call builds both grid helpers again. Aceptar and Borrar call it a second time
            // so the helpers pick up the current sQueryLineasNomina and objDataSet.
            BBDD objBBDD = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            DataSet objData = new DataSet();
            String[] aCampoClave = new String[1];
            // The saved-lines grid is keyed on the COSGIOL column.
            aCampoClave[0] = "COSGIOL";

            // The grid helper receives the query string at construction. Changing
            // sQueryLineasNomina afterwards has no effect until this method runs again.
            objZalvovexGridSoloClassNomina = new ZalvovexGridSoloClass(ref objZalvovexWinGridCostosNomina, sQueryLineasNomina, ref objData, false, objBBDD, aCampoClave);
            objZalvovexGridSoloClassNomina.inicializarEventos();

            // Inserto las columnas del grid.
            objZalvovexGridSoloClassNomina.InsertarColumnaGrid("GILCont", "Código", 65,
                                                           40, 160, 20, false, false, true,
                                                           "Izquierda", 0);

            // Each column takes a field name, a caption, a width and further size arguments, plus
            // flags and an alignment. The field names must match the columns returned by the query
            // from CosGioL.crearSelect.
            objZalvovexGridSoloClassNomina.InsertarColumnaGrid("GILImp", "Importe", 100,
                                                           40, 160, 20, false, false, true,
                                                           "Derecha", 0);

            objZalvovexGridSoloClassNomina.InsertarColumnaGrid("GILCodG", "Gasto", 80,
                                                           40, 160, 20, false, false, true,
                                                           "Izquierda", 0);

            objZalvovexGridSoloClassNomina.InsertarColumnaGrid("GILCosto", "Costo", 80,
                                                           40, 160, 20, false, false, true,
                                                           "Izquierda", 0);

            objZalvovexGridSoloClassNomina.InsertarColumnaGrid("GILDesCos", "Descripción", 200,
                                                           40, 250, 50, false, false, true,
                                                           "Izquierda", 0);

            objZalvovexGridSoloClassNomina.InsertarColumnaGrid("GILConce", "Concepto", 270,
                                                           42, 300, 50, false, false, true,
                                                           "Izquierda", 0);

            objZalvovexGridSoloClassNomina.InsertarColumnaGrid("GILTip", "Tipo", 70,
                                                           45, 120, 5, false, false, true,
                                                           "Izquierda", 0);

            // Shows GILImp with the currency mask given here.
            objZalvovexGridSoloClassNomina.setMoneda("GILImp", "nnnnnnnnnnnnnnn.nn");
            // Saved lines are display-only on this form.
            objZalvovexGridSoloClassNomina.setGridSoloLectura(true);



            // Binds to objDataSet, which holds no table until an import finds invalid workers. The
            // helper gets a single empty key name because this grid is never saved.
            objZalvovexGridBaseClassInvalidos = new ZalvovexGridBaseClass(ref objZalvovexWinGridRegInvalidos, ref objDataSet, false, objBBDD, new String[] { "" });
            objZalvovexGridBaseClassInvalidos.inicializarEventos();

            // The field names DNI, Nombre and Error must equal the columns that Importar adds to
            // objDataTableInvalidos, or the grid shows nothing for them.
            objZalvovexGridBaseClassInvalidos.InsertarColumnaGrid("DNI", "Dni", 90,
                                                               40, 250, 20, false, false, true,
                                                               "Izquierda", 0);


            objZalvovexGridBaseClassInvalidos.InsertarColumnaGrid("Nombre", "Nombre", 230,
                                                               40, 360, 150, false, false, true,
                                                               "Izquierda", 0);
            objZalvovexGridBaseClassInvalidos.InsertarColumnaGrid("Error", "Error", 340,
                                                               40, 360, 300, false, false, true,
                                                               "Izquierda", 0);
            // Invalid records can only be viewed here, not edited.
            objZalvovexGridBaseClassInvalidos.setGridSoloLectura(true);
        }

        #endregion

        #region Carga de Dataset

        private void InsertarArchivos()
        {
            OpenFileDialog objOpenFileDialog = new OpenFileDialog();
            // The filter lists only .xml files, with its label translated for the user's language.
            objOpenFileDialog.Filter = Regionalizar.traducirTexto("archivos XML (*.xml)") + "|*.xml";

            DialogResult objDialogResult = objOpenFileDialog.ShowDialog();

            // Any result other than Cancel counts as a chosen file.
            if (objDialogResult != DialogResult.Cancel)
            {
                try
                {
                    FileInfo objFileInfo = new FileInfo(objOpenFileDialog.FileName.ToString());
                    // The path box is disabled in the designer, so this line is the only way a
                    // path gets in. Setting it raises ValueChanged, which clears the file error
                    // icon.
                    objZalvovexTextEditorDescripcionArchivo.Text = objFileInfo.FullName;
                }
                catch (Exception exception)
                {
                    Log.LogException(exception);
                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto("error inesperado al insertar el fichero"), Regionalizar.traducirTexto("error"), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Error);
                }

            }
        }


        /// <summary>
        /// Este método nos carga los datos del archivo XML en un dataset, en función de la direccion informada
        /// en el control correspondiente.
        /// </summary>
        /// <modificación> dsMallas -> dsDatosXML </modificación>
        private DataSet dsInfoXML()
        {
            // <summary>Este método nos carga el archivo y lo convierte en un dataset.</summary>
            // <modificación> dsMallas -> dsDatosXML </modificación>
            DataSet dsDatosXML = new DataSet();

            // Reads the path that InsertarArchivos stored in the disabled path box. The method
            // builds a DataSet with an inferred schema, so its table and relation names come from
            // the element names in the file.
            String sDireccionArchivo = objZalvovexTextEditorDescripcionArchivo.Text.Trim();

            System.IO.FileStream objFileStream = new System.IO.FileStream(sDireccionArchivo, System.IO.FileMode.Open);

            try
            {
                // DTDs are ignored and no XmlResolver is set, so reading the file never loads
                // external resources.
                System.Xml.XmlReaderSettings objXmlReaderSettings = new System.Xml.XmlReaderSettings();
                objXmlReaderSettings.DtdProcessing = System.Xml.DtdProcessing.Ignore;
                objXmlReaderSettings.XmlResolver = null;

                using (System.Xml.XmlReader objXmlReader = System.Xml.XmlReader.Create(objFileStream, objXmlReaderSettings))
                {
                    // InferSchema turns each repeated element into a table. Nested elements become
                    // child tables joined by relations named Parent_Child, and Aceptar looks those
                    // relations up by name.
                    dsDatosXML.ReadXml(objXmlReader, System.Data.XmlReadMode.InferSchema);
                }

            }
            catch (BrariTorException exBraritorException)
            {
                // This branch logs and reports the error but does not reset the DataSet, so the
                // caller receives whatever was read before the error.
                Log.LogException(exBraritorException);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exBraritorException);
            }
            catch (Exception exException)
            {
                Log.LogException(exException);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exException);
                // A partly read file is discarded, so the caller gets a DataSet with no tables.
                dsDatosXML.Reset();
            }
            finally
            {
                objFileStream.Close();
            }
            // The stream is closed in finally before this return, whether or not reading failed.
            return dsDatosXML;
        }

        #endregion

        #region Inicializar Combos.

        /// <summary>
        /// Fills the month combo from the shared Combos helper. Selecting index 0 gives the period
        /// check in Importar a month text to compare against.
        /// </summary>
        private void CargarComboMes()
        {
            Combos.CargarComboMes(this.zalvovexComboEditorMes);
            // Seleccionar Primero el item
            this.zalvovexComboEditorMes.SelectedIndex = 0;
        }

        /// <summary>
        /// Takes the year and month from the system clock. The year combo's display texts are year
        /// numbers, so the current year's item is selected when one matches.
        /// </summary>
        private void CargarCombos()
        {
            this.zalvovexComboEditorAño.Text = System.DateTime.Now.Year.ToString();
            this.zalvovexComboEditorMes.Text = System.DateTime.Now.Month.ToString();
        }

        #endregion

        #region Carga de imagenes Botones
        /// <summary>
        /// Only four buttons get images. Importar, Examinar and the hidden Contabilizar keep their
        /// text.
        /// </summary>
        private void CarcarDibujoBotones()
        {
            this.objZalvovexButtonBusquedaEmpresa.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            this.objZalvovexButtonAceptar.Appearance.Image = Imagenes.GetBotonConfirmar();
            this.objZalvovexButtonCancelar.Appearance.Image = Imagenes.GetBotonSalir();
            this.objZalvovexButtonBorrar.Appearance.Image = Imagenes.GetBotonEliminar();
        }
        #endregion

        #region ErrorProviders

        /// <summary>
        /// Inicializacion del control para los errores.
        /// </summary>
        private void InitializeErrorProvider()
        {
            this.objErrorProviderArchivo.SetIconAlignment(this.objZalvovexTextEditorDescripcionArchivo, ErrorIconAlignment.TopRight);
			this.objErrorProviderArchivo.SetIconPadding(this.objZalvovexTextEditorDescripcionArchivo, 2);

            this.objErrorProviderEmpresa.SetIconAlignment(this.objZalvovexTextEditorEmpresa, ErrorIconAlignment.TopLeft);
            this.objErrorProviderEmpresa.SetIconPadding(this.objZalvovexTextEditorEmpresa, 2);
        }

        /// <summary>
        /// Limpiar control de errores.
        /// </summary>
        private void LimpiarErrorProvider()
        {
            this.objErrorProviderArchivo.SetError(this.objZalvovexTextEditorDescripcionArchivo, "");
            this.objErrorProviderEmpresa.SetError(this.objZalvovexTextEditorEmpresa, "");
        }

        /// <summary>
        /// ComprobacionErrorProvider
        /// </summary>
        private bool ComprobacionErrorProvider()
        {
            // Despite its name, bError is true when every check passes. Each failed check sets its
            // own error icon and makes the method return false. All checks always run, so several
            // icons can appear at once.
            bool bError = true;

            if (this.objZalvovexTextEditorDescripcionArchivo.Text.Equals(""))
            {
                objErrorProviderArchivo.SetError(this.objZalvovexTextEditorDescripcionArchivo, "Debe seleccionar la ruta del XML");
                bError = false;
            }

            if (objZalvovexTextEditorEmpresa.Text.Equals(""))
            {
                objErrorProviderEmpresa.SetError(this.objZalvovexTextEditorEmpresa, "Introduzca una empresa");
                bError = false;
            }
            // Only a non-empty company code is looked up. An empty code has already been flagged
            // above.
            if (!objZalvovexTextEditorEmpresa.Text.Equals(""))
            {
                if (Empresa.Existe(this.objZalvovexTextEditorEmpresa.Text.Trim(), BBDDOrathor.GetConexionPrincipal()))
                {
                    objErrorProviderEmpresa.SetError(this.objZalvovexTextEditorEmpresa, "");
                }
                else
                {
                    objErrorProviderEmpresa.SetError(this.objZalvovexTextEditorEmpresa, "La empresa seleccionada no existe");
                    bError = false;
                }
            }
            // Importar continues only when this returns true.
            return bError;
        }

        #endregion

        #region Carga de los eventos de los botones

        /// <summary>
        /// Este método es el que inicializa los controles.
        /// </summary>
        private void LimpiarControles()
        {

            //para liquidaciones

            this.zalvovexComboEditorAño.Text = System.DateTime.Now.Year.ToString();

            // Setting Text on the DropDownList combos selects an item only when an item's text
            // matches.
            this.zalvovexComboEditorMes.Text = System.DateTime.Now.Month.ToString();

            // Aceptar starts disabled again and Importar enabled, so the only path forward after
            // clearing is a new import.
            this.objZalvovexButtonAceptar.Enabled = false;

            this.objZalvovexButtonImportar.Enabled = true;

            this.objZalvovexTextEditorEmpresa.Text = string.Empty;

            this.objZalvovexTextEditorDescripcionEmpresa.Text = string.Empty;

            this.objZalvovexTextEditorDescripcionArchivo.Text = string.Empty;

            this.objZalvovexCurrencyEditorTotSalarios.Value = 0;

            this.objZalvovexCurrencyEditorTotSegSocial.Value = 0;

            this.objZalvovexDateTimeEditorFecha.Value = null;

            this.objZalvovexNumericEditorError.Value = 0;

            this.objZalvovexNumericEditorProcesados.Value = 0;

            this.objZalvovexNumericEditorValidos.Value = 0;

            this.objZalvovexTextEditorGSalarios.Text = string.Empty;

            this.objZalvovexTextEditorGSegSocial.Text = string.Empty;

            // Both tables lose their columns as well as their rows, because Importar adds the
            // columns again on every run.
            this.objDataTableTrabajador.Clear();
            this.objDataTableTrabajador.Columns.Clear();

            // Clearing the columns here prevents a duplicate-column error when Importar adds DNI,
            // Nombre and Error again.
            this.objDataTableInvalidos.Clear();
            this.objDataTableInvalidos.Columns.Clear();

            // Forgets the header number, so the next Aceptar cannot reuse the previous header in
            // the grid query.
            for (int i = 0; i < this.aCodigoNomina.Length; i++)
            {
                this.aCodigoNomina[i] = null;
            }

            // DataSet.Clear removes rows but keeps the inferred tables. Importar replaces the
            // whole field with a fresh DataSet anyway.
            this.dsDatosXML.Clear();

            // Detaches objDataTableInvalidos so Importar can add it again.
            objDataSet.Tables.Clear();

            // With an empty query, the InitializeForm call that Borrar makes next builds the line
            // grid with no data.
            sQueryLineasNomina = String.Empty;


        }

        private void MarcarRegInvalidos()
        {
            foreach (UltraGridRow objUltraGridRowActual in this.objZalvovexWinGridRegInvalidos.Rows)
            {
                objUltraGridRowActual.Appearance.BackColor = System.Drawing.Color.Red;
            }
        }

        #endregion

        #region Eventos de los botones

        private void objZalvovexButtonBusquedaArchivo_Click(object sender, EventArgs e)
        {
            // Picks the file; the path is not checked until Importar.
            InsertarArchivos();
        }

        private void objZalvovexButtonBusquedaEmpresa_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the company search. An empty result leaves the fields unchanged.
                DataTable objDataTableCliente = Busquedas.Empresas();

                if (objDataTableCliente.Rows.Count > 0)
                {
                    // The code comes from column 0 and the description from column 1 of the first
                    // returned row.
                    this.objZalvovexTextEditorEmpresa.Text = System.Convert.ToString(objDataTableCliente.Rows[0][0]);
                    this.objZalvovexTextEditorDescripcionEmpresa.Text = System.Convert.ToString(objDataTableCliente.Rows[0][1]);
                }
            }
            catch (BrariTorException exceptionBrariTor)
            {
                FormException formException = new FormException(exceptionBrariTor);
                formException.ShowDialog();
            }
            catch (Exception exception)
            {
                FormException formException = new FormException(exception);
                formException.ShowDialog();
            }
        }

        private void objZalvovexButtonImportar_Click(object sender, EventArgs e)
        {
            bool bValidoFicheros = false;
            long lTotalRegInvalidos = 0;
            long lTotalRegValidos = 0;
            long lTotalRegProcesados = 0;
            Decimal dImporteSalarios = 0;
            Decimal dImporteSegSocial = 0;
            // One connection is shared by every lookup during the import.
            BBDD BasedeDatos = BBDDOrathor.GetConexionPrincipal();

            // Nothing is parsed unless a file path is set and an existing company is chosen.
            if (ComprobacionErrorProvider())
            {
                // The result replaces the field, so Aceptar later works on this file's data.
                dsDatosXML = this.dsInfoXML();
                // An empty DataSet means dsInfoXML failed and has already shown the error.
                if (dsDatosXML.Tables.Count == 0) return;
                //Comprobar empresa
                if (Empresa.CIF(this.objZalvovexTextEditorEmpresa.Text.Trim(), BasedeDatos) == Convert.ToString(dsDatosXML.Tables["Liquidacion"].Rows[0]["CIF_Empresa"]).Trim())
                {
                    bValidoFicheros = true;
                }
                else
                {
                    ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("La Empresa seleccionada difiere del archivo informado"), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Info);
                    return;
                }
                //comprobar cuentas
                if (!Empresa.CtaGtosSalariosC(dsDatosXML.Tables["Liquidacion"].Rows[0]["CIF_Empresa"].ToString(), BasedeDatos).Equals("") && !Empresa.CtaGtosSeguridadC(dsDatosXML.Tables["Liquidacion"].Rows[0]["CIF_Empresa"].ToString(), BasedeDatos).Equals(""))
                {
                    bValidoFicheros = true;
                }
                else
                {
                    ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("Cuentas Contables no definidas en la Empresa"), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Info);
                    return;
                }
                //Comprobar mes y año
                Enumerados.Mes mes = Enumerados.ToEmunMes(Convert.ToInt32(dsDatosXML.Tables["Liquidacion"].Rows[0]["MesIni"]));
                // The file's period is the text of the month value built from MesIni, a space and
                // Anyo. The selected period is built from the combo texts in the same way. For
                // example, combo texts M and 2024 give "M 2024", which matches only when the file
                // yields that same month text and the year 2024.
                string Periodo = mes.ToString() + " " + Convert.ToString(dsDatosXML.Tables["Liquidacion"].Rows[0]["Anyo"]);
                string Fechaseleccionada = this.zalvovexComboEditorMes.Text.ToString() + " " + this.zalvovexComboEditorAño.Text.ToString();
                if (bValidoFicheros && Fechaseleccionada == Periodo)
                {
                    bValidoFicheros = true;
                }
                else
                {
                    ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("El Período difiere del informado en el archivo"), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Info);
                    return;
                }

                // Importar is disabled from here on, so a second import of the same data needs
                // Borrar, which also resets the columns added below.
                objZalvovexButtonImportar.Enabled = false;

                if (bValidoFicheros)
                {
                    // The date must be set before the worker loop, because ValidarTrabajador
                    // checks each worker against this editor's date.
                    this.objZalvovexDateTimeEditorFecha.Value = Convert.ToDateTime(dsDatosXML.Tables["Liquidacion"].Rows[0]["Fecha"]);

                    string CifEmpresa = dsDatosXML.Tables["Liquidacion"].Rows[0]["CIF_Empresa"].ToString();
                    // Each box shows the company's two account codes for that expense type,
                    // separated by two spaces.
                    this.objZalvovexTextEditorGSalarios.Text = Empresa.CtaGtosSalariosC(CifEmpresa, BasedeDatos) + "  " + Empresa.CtaGtosSalariosD(CifEmpresa, BasedeDatos);

                    this.objZalvovexTextEditorGSegSocial.Text = Empresa.CtaGtosSeguridadC(CifEmpresa, BasedeDatos) + "  " + Empresa.CtaGtosSeguridadD(CifEmpresa, BasedeDatos);


                    // These columns exist only after an import. LimpiarControles removes them so
                    // that this code can run again.
                    this.objDataTableTrabajador.Columns.Add("DNI", Type.GetType("System.String"));
                    this.objDataTableTrabajador.Columns.Add("Nombre", Type.GetType("System.String"));

                    this.objDataTableInvalidos.Columns.Add("DNI", Type.GetType("System.String"));
                    this.objDataTableInvalidos.Columns.Add("Nombre", Type.GetType("System.String"));
                    this.objDataTableInvalidos.Columns.Add("Error", Type.GetType("System.String"));

                    // Every worker row lands in exactly one of the two tables. For example, 10
                    // rows with 2 unknown DNIs and 1 worker outside the company give Error 3,
                    // Validos 7 and Procesados 10.
                    foreach (DataRow drTrabajadores in dsDatosXML.Tables["Trabajadores"].Rows)
                    {
                        // First check: the DNI must exist in the worker table.
                        if (!Trabajad.Existe(Convert.ToString(drTrabajadores["DNI"]), BasedeDatos))
                        {
                            lTotalRegInvalidos++;
                            DataRow dRwInvalidos = objDataTableInvalidos.NewRow();
                            dRwInvalidos["DNI"] = drTrabajadores["DNI"].ToString();
                            dRwInvalidos["Nombre"] = drTrabajadores["Nombre"].ToString();
                            dRwInvalidos["Error"] = "El Trabajador no existe en la base de datos";
                            objDataTableInvalidos.Rows.Add(dRwInvalidos);
                        }
                        else
                        {
                            Int64 lCodigoOrden = Trabajad.CodigoOrden(Convert.ToString(drTrabajadores["DNI"]), BasedeDatos);
                            // Second check: the worker's order code must be valid for this company
                            // on the file's date.
                            if (!(Trabajad.ValidarTrabajador(CifEmpresa, this.objZalvovexDateTimeEditorFecha.DateTime, lCodigoOrden, BasedeDatos)))
                            {
                                lTotalRegInvalidos++;
                                DataRow dRwInvalidos = objDataTableInvalidos.NewRow();
                                dRwInvalidos["DNI"] = drTrabajadores["DNI"].ToString();
                                dRwInvalidos["Nombre"] = drTrabajadores["Nombre"].ToString();
                                dRwInvalidos["Error"] = "El trabajador no pertenece a la empresa o ya esta dado de baja";
                                objDataTableInvalidos.Rows.Add(dRwInvalidos);
                            }
                            else
                            {

                                DataRow dRwValidos = objDataTableTrabajador.NewRow();
                                dRwValidos["DNI"] = drTrabajadores["DNI"].ToString();
                                dRwValidos["Nombre"] = drTrabajadores["Nombre"].ToString();
                                objDataTableTrabajador.Rows.Add(dRwValidos);
                                lTotalRegValidos++;
                            }
                        }
                        // Counts every row, valid or not, so Procesados always equals Validos plus
                        // Error.
                        lTotalRegProcesados++;
                    }
                    // The table is added only when it has rows, so a clean import leaves the
                    // invalid-records grid empty.
                    if (objDataTableInvalidos.Rows.Count > 0) objDataSet.Tables.Add(objDataTableInvalidos);

                    // The totals cover every row in the file, including the rows of workers found
                    // invalid.
                    foreach (DataRow drNomina in dsDatosXML.Tables["Nomina"].Rows)
                    {
                        dImporteSalarios = dImporteSalarios + Convert.ToDecimal(drNomina["Devengado"]);
                    }
                    // Social security total = sum of SeguridadSocial.Empresa, plus IRPF from Pagas
                    // below.
                    foreach (DataRow drSegSocial in dsDatosXML.Tables["SeguridadSocial"].Rows)
                    {
                        dImporteSegSocial = dImporteSegSocial + Convert.ToDecimal(drSegSocial["Empresa"]);

                    }
                    // Pagas adds to both totals. For example, Devengado 1000 and 1200 plus one
                    // Bruto of 500 give a salaries total of 2700.
                    foreach (DataRow drPagas in dsDatosXML.Tables["Pagas"].Rows)
                    {
                        dImporteSalarios = dImporteSalarios + Convert.ToDecimal(drPagas["Bruto"]);
                        dImporteSegSocial = dImporteSegSocial + Convert.ToDecimal(drPagas["IRPF"]);
                    }
                    // With any invalid worker, Aceptar stays disabled and the invalid grid is
                    // refreshed. Only Borrar can then reset the form.
                    if (lTotalRegInvalidos > 0) objZalvovexGridBaseClassInvalidos.RefrescarGrid();
                    else
                    {
                        objZalvovexButtonAceptar.Enabled = true;
                        objZalvovexButtonImportar.Enabled = false;
                    }

                    // The counters and totals are shown only for a file that passed the company,
                    // account and period checks.
                    this.objZalvovexNumericEditorError.Value = lTotalRegInvalidos;
                    this.objZalvovexNumericEditorProcesados.Value = lTotalRegProcesados;
                    this.objZalvovexNumericEditorValidos.Value = lTotalRegValidos;
                    this.objZalvovexCurrencyEditorTotSalarios.Value = dImporteSalarios;
                    this.objZalvovexCurrencyEditorTotSegSocial.Value = dImporteSegSocial;
                }
            }
        }
        /// <summary>
        /// Método que almacena la información en la Base de Datos.
        /// </summary>
        private void objZalvovexButtonAceptar_Click(object sender, EventArgs e)
        {
            // Everything written below uses this one connection, so the transaction covers every
            // insert, update and delete.
            BBDD BasedeDatos = BBDDOrathor.GetConexionPrincipal();
            decimal Tipo_N = 0;
            decimal Tipo_S = 0;
            decimal Tipo_I = 0;
            decimal Tipo_P = 0;
            long lCabecera = 0;
            // Reloads the date and company from the imported file rather than from the editors.
            this.objZalvovexDateTimeEditorFecha.Value = Convert.ToDateTime(dsDatosXML.Tables["Liquidacion"].Rows[0]["Fecha"]);
            string CifEmpresa = dsDatosXML.Tables["Liquidacion"].Rows[0]["CIF_Empresa"].ToString();
            string sCtaGtosSalarios = Empresa.CtaGtosSalariosC(CifEmpresa,BasedeDatos);
            string sCtaGtosSeguridad = Empresa.CtaGtosSeguridadC(CifEmpresa, BasedeDatos);
            // The period is read from the combos at the moment of saving. Importar checked the
            // same combos against the file.
            string sPeriodo = this.zalvovexComboEditorMes.Text.ToString() + " " + this.zalvovexComboEditorAño.Text.ToString();
            
            try
            {
                // The header and all its lines are saved together. Any exception rolls them all
                // back in the catch below.
                BasedeDatos.beginTransaction();
                // Looks for an existing cost header for this company, date and period. If none
                // exists, a new header is inserted. If one exists, it is updated and its lines are
                // replaced.
                if (!CosGioC.ExisteCosto(Empresa.CodigoEmpresa(CifEmpresa, BasedeDatos), Convert.ToDateTime(this.objZalvovexDateTimeEditorFecha.Value), sPeriodo, BasedeDatos))
                {
                    // InsertCabecera receives the number of valid workers and returns the new
                    // header number, which is stored in the first slot.
                    this.aCodigoNomina[lCabecera] = Convert.ToString(CosGioC.InsertCabecera(CifEmpresa, Convert.ToDateTime(this.objZalvovexDateTimeEditorFecha.Value), Convert.ToInt64(objDataTableTrabajador.Rows.Count), BasedeDatos));
                    lCabecera++;
                    ArrayList alLineas = new ArrayList();
                    // For each valid worker, finds its row in the file and collects its amounts as
                    // "amount;type" strings into alLineas.
                    foreach (DataRow drValidos in objDataTableTrabajador.Rows)
                    {
                        foreach (DataRow drTrabajadores in dsDatosXML.Tables["Trabajadores"].Rows)
                        {
                            if (drValidos["DNI"] == drTrabajadores["DNI"])
                            {
                                // Walks every child relation of Trabajadores and picks the
                                // relations by the names InferSchema gave them.
                                foreach (DataRelation drRelacionTrabajadores in dsDatosXML.Tables["Trabajadores"].ChildRelations)
                                {
                                    if (drValidos["DNI"] == drTrabajadores["DNI"])
                                    {
                                        // N line: column 0 of the worker's first Nomina child.
                                        // Values are read by position, so they depend on the order
                                        // of that element's fields in the file.
                                        if (drRelacionTrabajadores.RelationName.Equals("Trabajadores_Nomina"))
                                        {
                                            DataRow[] drLineas = drTrabajadores.GetChildRows(drRelacionTrabajadores);
                                            Tipo_N = Convert.ToDecimal(drLineas[0][0]);
                                            // Decimal plus string is formatted with the current
                                            // culture, so 1500.5 becomes "1500.5;N" or "1500,5;N"
                                            // depending on the culture.
                                            alLineas.Add(Tipo_N + ";N");
                                        }
                                        // S line: column 1 of the first SeguridadSocial child.
                                        if (drRelacionTrabajadores.RelationName.Equals("Trabajadores_SeguridadSocial"))
                                        {
                                            DataRow[] drLineas = drTrabajadores.GetChildRows(drRelacionTrabajadores);
                                            Tipo_S = Convert.ToDecimal(drLineas[0][1]);
                                            alLineas.Add(Tipo_S + ";S");
                                        }
                                        if (drRelacionTrabajadores.RelationName.Equals("Trabajadores_Pagas"))
                                        {
                                            if (Convert.ToDecimal(drTrabajadores.GetChildRows(drRelacionTrabajadores)[0][1]) > 0)
                                            {
                                                DataRow[] drLineas = drTrabajadores.GetChildRows(drRelacionTrabajadores);
                                                Tipo_I = Convert.ToDecimal(drLineas[0][1]);
                                                alLineas.Add(Tipo_I + ";I");
                                            }
                                        }
                                        // P line: column 0 of the first Pagas child, added only
                                        // when it is greater than zero. A worker with both values
                                        // at zero gets no Pagas lines.
                                        if (drRelacionTrabajadores.RelationName.Equals("Trabajadores_Pagas"))
                                        {
                                            if (Convert.ToDecimal(drTrabajadores.GetChildRows(drRelacionTrabajadores)[0][0]) > 0)
                                            {
                                                DataRow[] drLineas = drTrabajadores.GetChildRows(drRelacionTrabajadores);
                                                Tipo_P = Convert.ToDecimal(drLineas[0][0]);
                                                alLineas.Add(Tipo_P + ";P");
                                            }
                                        }
                                    }
                                }
                                if (!(alLineas == null))
                                {
                                    // Writes all collected lines for this worker in one call,
                                    // together with the two expense accounts read before the
                                    // transaction.
                                    CosGioL.InsertLineas(CifEmpresa, Convert.ToString(drValidos["Nombre"]), Convert.ToDateTime(this.objZalvovexDateTimeEditorFecha.Value), sPeriodo, alLineas, Convert.ToString(drValidos["DNI"]), sCtaGtosSalarios, sCtaGtosSeguridad, BasedeDatos);
                                    // Starts a new list, so the next worker's lines do not carry
                                    // this worker's amounts.
                                    alLineas = new ArrayList();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Reuses the existing header number for the grid query and the success
                    // message.
                    Int64 lCabeceraAntigua = CosGioC.NumeroCont(Empresa.CodigoEmpresa(CifEmpresa, BasedeDatos), Convert.ToDateTime(this.objZalvovexDateTimeEditorFecha.Value), sPeriodo, BasedeDatos); this.aCodigoNomina[lCabecera] = Convert.ToString(lCabeceraAntigua);
                    lCabecera++;
                    // Updates the existing header with the current valid-worker count.
                    CosGioC.UpdateCabecera(lCabeceraAntigua, CifEmpresa, Convert.ToDateTime(this.objZalvovexDateTimeEditorFecha.Value), Convert.ToInt64(objDataTableTrabajador.Rows.Count), BasedeDatos);
                    // The header's old lines are deleted before the loop below inserts them again,
                    // so saving the same period twice leaves one set of lines.
                    CosGioL.DeleteLineas(lCabeceraAntigua, CifEmpresa, BasedeDatos);
                    ArrayList alLineas = new ArrayList();
                    foreach (DataRow drValidos in objDataTableTrabajador.Rows)
                    {
                        foreach (DataRow drTrabajadores in dsDatosXML.Tables["Trabajadores"].Rows)
                        {
                            if (drValidos["DNI"] == drTrabajadores["DNI"])
                            {
                                foreach (DataRelation drRelacionTrabajadores in dsDatosXML.Tables["Trabajadores"].ChildRelations)
                                {
                                    if (drValidos["DNI"] == drTrabajadores["DNI"])
                                    {
                                        if (drRelacionTrabajadores.RelationName.Equals("Trabajadores_Nomina"))
                                        {
                                            DataRow[] drLineas = drTrabajadores.GetChildRows(drRelacionTrabajadores);
                                            Tipo_N = Convert.ToDecimal(drLineas[0][0]);
                                            alLineas.Add(Tipo_N + ";N");
                                        }
                                        if (drRelacionTrabajadores.RelationName.Equals("Trabajadores_SeguridadSocial"))
                                        {
                                            DataRow[] drLineas = drTrabajadores.GetChildRows(drRelacionTrabajadores);
                                            Tipo_S = Convert.ToDecimal(drLineas[0][1]);
                                            alLineas.Add(Tipo_S + ";S");
                                        }
                                        if (drRelacionTrabajadores.RelationName.Equals("Trabajadores_Pagas"))
                                        {
                                            if (Convert.ToDecimal(drTrabajadores.GetChildRows(drRelacionTrabajadores)[0][1]) > 0)
                                            {
                                                DataRow[] drLineas = drTrabajadores.GetChildRows(drRelacionTrabajadores);
                                                Tipo_I = Convert.ToDecimal(drLineas[0][1]);
                                                alLineas.Add(Tipo_I + ";I");
                                            }
                                        }
                                        if (drRelacionTrabajadores.RelationName.Equals("Trabajadores_Pagas"))
                                        {
                                            if (Convert.ToDecimal(drTrabajadores.GetChildRows(drRelacionTrabajadores)[0][0]) > 0)
                                            {
                                                DataRow[] drLineas = drTrabajadores.GetChildRows(drRelacionTrabajadores);
                                                Tipo_P = Convert.ToDecimal(drLineas[0][0]);
                                                alLineas.Add(Tipo_P + ";P");
                                            }
                                        }
                                    }
                                }
                                if (!(alLineas == null))
                                {
                                    CosGioL.InsertLineas(CifEmpresa, Convert.ToString(drValidos["Nombre"]), Convert.ToDateTime(this.objZalvovexDateTimeEditorFecha.Value), sPeriodo, alLineas, Convert.ToString(drValidos["DNI"]), sCtaGtosSalarios, sCtaGtosSeguridad, BasedeDatos);
                                    alLineas = new ArrayList();
                                }
                            }
                        }
                    }
                }
                // Commits the header and all line changes at once.
                BasedeDatos.commitTransaction();
                // Builds the grid query from the company code box and the header numbers, then
                // rebuilds the grid helpers so they use it.
                sQueryLineasNomina = CosGioL.crearSelect(this.objZalvovexTextEditorEmpresa.Text.Trim(), aCodigoNomina);
                this.InitializeForm();
                objZalvovexGridSoloClassNomina.RefrescarGrid();
                objZalvovexButtonAceptar.Enabled = false;
                // Reports the header number held in the first slot.
                ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("Se han procesado los datos correctamente\n       Gastos\\Ingresos Nº " + aCodigoNomina[0].ToString()), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Info);
            }

            catch (Exception exception)
            {
                // Undoes the header and line changes made inside the transaction before showing
                // the error.
                BasedeDatos.rollbackTransaction();
                FormException formException = new FormException(exception);
                formException.ShowDialog();
            }

        }

        /// <summary>
        /// Evento que se produce en el botón cancelar.
        /// </summary>
        private void objZalvovexButtonCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Evento del botón borrar.
        /// </summary>
        private void objZalvovexButtonBorrar_Click(object sender, EventArgs e)
        {
            // Clears the shared state first. InitializeForm then rebuilds both grid helpers over
            // the emptied query and DataSet.
            LimpiarControles();
            // Empties the saved-lines grid before its helper is replaced.
            this.objZalvovexGridSoloClassNomina.VaciarGrid();
            this.InitializeForm();
        }

        private void objZalvovexButtonContabilizar_Click(object sender, EventArgs e)
        {

        }

        #endregion

        private void objZalvovexTextEditorEmpresa_Leave(object sender, EventArgs e)
        {
            if (!objZalvovexTextEditorEmpresa.Text.Trim().Equals(""))
            {
                // Looks up the description for the typed company code each time the box loses
                // focus. An empty code clears the description.
                this.objZalvovexTextEditorDescripcionEmpresa.Text = Empresa.Descripcion(this.objZalvovexTextEditorEmpresa.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
            }
            else
            {
                this.objZalvovexTextEditorDescripcionEmpresa.Text = "";
            }
        }

        private void objZalvovexTextEditorEmpresa_ValueChanged(object sender, EventArgs e)
        {
            // Typing a new code clears the old company error until the next check.
            objErrorProviderEmpresa.SetError(this.objZalvovexTextEditorEmpresa, "");
        }

        private void objZalvovexTextEditorDescripcionArchivo_ValueChanged(object sender, EventArgs e)
        {
            // Runs when InsertarArchivos sets a path and clears the missing-file error.
            objErrorProviderArchivo.SetError(this.objZalvovexTextEditorDescripcionArchivo, "");
        }

        #region Eventos del formulario.

        private void FormIngresoCostosNomina_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the form's reference, registered under its Name, with the module that
            // opened it.
            ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
        }

        private void FormIngresoCostosNomina_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both closing events call LiberarReferencia, so the release also runs here.
            ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
        }

        #endregion

        #region IScreenId Members

        public void setScreenId()
        {
            ScreenId objScreenId = new ScreenId("07", "0700150");

            // String concatenation appends the ScreenId's text to the title. The screen code
            // matches the one passed to Regionalizar.
            this.Text += objScreenId;
        }

        #endregion

        #region Diseño del formulario

        /// <summary>
        /// Disposes the components container, which owns the two ErrorProviders, then the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. Aceptar starts disabled and Contabilizar is disabled and hidden.
        /// The path, company description and account boxes are disabled, so only code fills them.
        /// The company code is limited to 5 characters, the counters to 0..99999 and the totals use
        /// the currency:9.2 mask. The invalid-records tab page starts off-screen.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexWinGridCostosNomina = new WelriTor.ZalvovexWinGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexWinGridRegInvalidos = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexGroupBoxSeleccion = new WelriTor.ZalvovexGroupBox();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.zalvovexComboEditorAño = new WelriTor.ZalvovexComboEditor();
            this.zalvovexComboEditorMes = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelMensaje = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonImportar = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelPeriodo = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionArchivo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaEmpresa = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelArchivo = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBusquedaArchivo = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelEmpresa = new WelriTor.ZalvovexLabel();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexDateTimeEditorFecha = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexNumericEditorError = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorProcesados = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorValidos = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexCurrencyEditorTotSalarios = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelTotSalarios = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelError = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelProcesados = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorTotSegSocial = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelTotSegSocial = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelFecha = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelValidos = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxCostos = new WelriTor.ZalvovexGroupBox();
            this.zalvovexTabControl1 = new WelriTor.ZalvovexTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.objZalvovexButtonBorrar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonContabilizar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBoxImputacion = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorGSegSocial = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorGSalarios = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelGSalarios = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelGSegSocial = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxAcciones = new WelriTor.ZalvovexGroupBox();
            this.objErrorProviderArchivo = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderEmpresa = new System.Windows.Forms.ErrorProvider(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCostosNomina)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridRegInvalidos)).BeginInit();
            this.objZalvovexGroupBoxSeleccion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexComboEditorAño)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexComboEditorMes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionArchivo)).BeginInit();
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorProcesados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorValidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotSalarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotSegSocial)).BeginInit();
            this.objZalvovexGroupBoxCostos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTabControl1)).BeginInit();
            this.zalvovexTabControl1.SuspendLayout();
            this.objZalvovexGroupBoxImputacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorGSegSocial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorGSalarios)).BeginInit();
            this.objZalvovexGroupBoxAcciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderArchivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEmpresa)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexWinGridCostosNomina);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(674, 238);
            // 
            // objZalvovexWinGridCostosNomina
            // 
            this.objZalvovexWinGridCostosNomina.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridCostosNomina.Clave = false;
            this.objZalvovexWinGridCostosNomina.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridCostosNomina.Location = new System.Drawing.Point(5, 10);
            this.objZalvovexWinGridCostosNomina.ModificableDiseño = true;
            this.objZalvovexWinGridCostosNomina.ModificableHabilitado = true;
            this.objZalvovexWinGridCostosNomina.ModificableVisible = false;
            this.objZalvovexWinGridCostosNomina.Name = "objZalvovexWinGridCostosNomina";
            this.objZalvovexWinGridCostosNomina.ZalvovexVisible = true;
            this.objZalvovexWinGridCostosNomina.Size = new System.Drawing.Size(658, 225);
            this.objZalvovexWinGridCostosNomina.SoloLectura = false;
            this.objZalvovexWinGridCostosNomina.TabIndex = 2;
            this.objZalvovexWinGridCostosNomina.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexWinGridRegInvalidos);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(674, 231);
            // 
            // objZalvovexWinGridRegInvalidos
            // 
            this.objZalvovexWinGridRegInvalidos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridRegInvalidos.Clave = false;
            this.objZalvovexWinGridRegInvalidos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridRegInvalidos.Location = new System.Drawing.Point(5, 10);
            this.objZalvovexWinGridRegInvalidos.ModificableDiseño = true;
            this.objZalvovexWinGridRegInvalidos.ModificableHabilitado = true;
            this.objZalvovexWinGridRegInvalidos.ModificableVisible = false;
            this.objZalvovexWinGridRegInvalidos.Name = "objZalvovexWinGridRegInvalidos";
            this.objZalvovexWinGridRegInvalidos.ZalvovexVisible = true;
            this.objZalvovexWinGridRegInvalidos.Size = new System.Drawing.Size(658, 246);
            this.objZalvovexWinGridRegInvalidos.SoloLectura = false;
            this.objZalvovexWinGridRegInvalidos.TabIndex = 3;
            this.objZalvovexWinGridRegInvalidos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objZalvovexGroupBoxSeleccion
            // 
            this.objZalvovexGroupBoxSeleccion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxSeleccion.Clave = false;
            this.objZalvovexGroupBoxSeleccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.zalvovexLabel1);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.zalvovexComboEditorAño);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.zalvovexComboEditorMes);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexLabelMensaje);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexTextEditorEmpresa);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexButtonImportar);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexLabelPeriodo);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexTextEditorDescripcionEmpresa);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexTextEditorDescripcionArchivo);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexButtonBusquedaEmpresa);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexLabelArchivo);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexButtonBusquedaArchivo);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexLabelEmpresa);
            this.objZalvovexGroupBoxSeleccion.Location = new System.Drawing.Point(12, 12);
            this.objZalvovexGroupBoxSeleccion.ModificableDiseño = true;
            this.objZalvovexGroupBoxSeleccion.ModificableHabilitado = true;
            this.objZalvovexGroupBoxSeleccion.ModificableVisible = true;
            this.objZalvovexGroupBoxSeleccion.Name = "objZalvovexGroupBoxSeleccion";
            this.objZalvovexGroupBoxSeleccion.ZalvovexVisible = true;
            this.objZalvovexGroupBoxSeleccion.Size = new System.Drawing.Size(695, 81);
            this.objZalvovexGroupBoxSeleccion.SoloLectura = false;
            this.objZalvovexGroupBoxSeleccion.TabIndex = 0;
            this.objZalvovexGroupBoxSeleccion.TabStop = false;
            this.objZalvovexGroupBoxSeleccion.Text = "Selección de datos";
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.zalvovexLabel1.Location = new System.Drawing.Point(607, 16);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(10, 20);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 5;
            this.zalvovexLabel1.Text = "/";
            // 
            // zalvovexComboEditorAño
            // 
            this.zalvovexComboEditorAño.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexComboEditorAño.Clave = false;
            this.zalvovexComboEditorAño.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexComboEditorAño.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.zalvovexComboEditorAño.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            valueListItem1.DataValue = "ValueListItem0";
            valueListItem1.DisplayText = "2000";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "2001";
            valueListItem3.DataValue = "ValueListItem2";
            valueListItem3.DisplayText = "2002";
            valueListItem4.DataValue = "ValueListItem3";
            valueListItem4.DisplayText = "2003";
            valueListItem5.DataValue = "ValueListItem4";
            valueListItem5.DisplayText = "2004";
            valueListItem6.DataValue = "ValueListItem5";
            valueListItem6.DisplayText = "2005";
            valueListItem7.DataValue = "ValueListItem6";
            valueListItem7.DisplayText = "2007";
            valueListItem8.DataValue = "ValueListItem7";
            valueListItem8.DisplayText = "2008";
            valueListItem9.DataValue = "ValueListItem8";
            valueListItem9.DisplayText = "2009";
            valueListItem10.DataValue = "ValueListItem9";
            valueListItem10.DisplayText = "2010";
            valueListItem11.DataValue = "ValueListItem10";
            valueListItem11.DisplayText = "2011";
            valueListItem12.DataValue = "ValueListItem11";
            valueListItem12.DisplayText = "2012";
            valueListItem13.DataValue = "ValueListItem12";
            valueListItem13.DisplayText = "2013";
            valueListItem14.DataValue = "ValueListItem13";
            valueListItem14.DisplayText = "2014";
            valueListItem15.DataValue = "ValueListItem14";
            valueListItem15.DisplayText = "2015";
            valueListItem16.DataValue = "ValueListItem15";
            valueListItem16.DisplayText = "2016";
            valueListItem17.DataValue = "ValueListItem16";
            valueListItem17.DisplayText = "2017";
            valueListItem18.DataValue = "ValueListItem17";
            valueListItem18.DisplayText = "2018";
            valueListItem19.DataValue = "ValueListItem18";
            valueListItem19.DisplayText = "2019";
            valueListItem20.DataValue = "ValueListItem19";
            valueListItem20.DisplayText = "2020";
            valueListItem21.DataValue = "ValueListItem20";
            valueListItem21.DisplayText = "2021";
            valueListItem22.DataValue = "ValueListItem21";
            valueListItem22.DisplayText = "2022";
            valueListItem23.DataValue = "ValueListItem22";
            valueListItem23.DisplayText = "2023";
            valueListItem24.DataValue = "ValueListItem23";
            valueListItem24.DisplayText = "2024";
            valueListItem25.DataValue = "ValueListItem24";
            valueListItem25.DisplayText = "2025";
            this.zalvovexComboEditorAño.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14,
            valueListItem15,
            valueListItem16,
            valueListItem17,
            valueListItem18,
            valueListItem19,
            valueListItem20,
            valueListItem21,
            valueListItem22,
            valueListItem23,
            valueListItem24,
            valueListItem25});
            this.zalvovexComboEditorAño.Location = new System.Drawing.Point(623, 18);
            this.zalvovexComboEditorAño.ModificableDiseño = true;
            this.zalvovexComboEditorAño.ModificableHabilitado = true;
            this.zalvovexComboEditorAño.ModificableVisible = false;
            this.zalvovexComboEditorAño.Name = "zalvovexComboEditorAño";
            this.zalvovexComboEditorAño.ZalvovexVisible = true;
            this.zalvovexComboEditorAño.Size = new System.Drawing.Size(62, 21);
            this.zalvovexComboEditorAño.SoloLectura = false;
            this.zalvovexComboEditorAño.TabIndex = 6;
            // 
            // zalvovexComboEditorMes
            // 
            this.zalvovexComboEditorMes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexComboEditorMes.Clave = false;
            this.zalvovexComboEditorMes.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexComboEditorMes.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.zalvovexComboEditorMes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.zalvovexComboEditorMes.Location = new System.Drawing.Point(516, 18);
            this.zalvovexComboEditorMes.ModificableDiseño = true;
            this.zalvovexComboEditorMes.ModificableHabilitado = true;
            this.zalvovexComboEditorMes.ModificableVisible = false;
            this.zalvovexComboEditorMes.Name = "zalvovexComboEditorMes";
            this.zalvovexComboEditorMes.ZalvovexVisible = true;
            this.zalvovexComboEditorMes.Size = new System.Drawing.Size(88, 21);
            this.zalvovexComboEditorMes.SoloLectura = false;
            this.zalvovexComboEditorMes.TabIndex = 4;
            // 
            // objZalvovexLabelMensaje
            // 
            this.objZalvovexLabelMensaje.Clave = false;
            this.objZalvovexLabelMensaje.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMensaje.Location = new System.Drawing.Point(466, 83);
            this.objZalvovexLabelMensaje.ModificableDiseño = true;
            this.objZalvovexLabelMensaje.ModificableHabilitado = true;
            this.objZalvovexLabelMensaje.ModificableVisible = true;
            this.objZalvovexLabelMensaje.Name = "objZalvovexLabelMensaje";
            this.objZalvovexLabelMensaje.ZalvovexVisible = true;
            this.objZalvovexLabelMensaje.Size = new System.Drawing.Size(199, 16);
            this.objZalvovexLabelMensaje.SoloLectura = false;
            this.objZalvovexLabelMensaje.TabIndex = 13;
            // 
            // objZalvovexTextEditorEmpresa
            // 
            this.objZalvovexTextEditorEmpresa.Clave = false;
            this.objZalvovexTextEditorEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorEmpresa.Location = new System.Drawing.Point(73, 49);
            this.objZalvovexTextEditorEmpresa.MaxLength = 5;
            this.objZalvovexTextEditorEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorEmpresa.Name = "objZalvovexTextEditorEmpresa";
            this.objZalvovexTextEditorEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorEmpresa.Size = new System.Drawing.Size(74, 21);
            this.objZalvovexTextEditorEmpresa.SoloLectura = false;
            this.objZalvovexTextEditorEmpresa.TabIndex = 8;
            this.objZalvovexTextEditorEmpresa.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorEmpresa_ValueChanged);
            this.objZalvovexTextEditorEmpresa.Leave += new System.EventHandler(this.objZalvovexTextEditorEmpresa_Leave);
            // 
            // objZalvovexButtonImportar
            // 
            this.objZalvovexButtonImportar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonImportar.Clave = false;
            this.objZalvovexButtonImportar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonImportar.Location = new System.Drawing.Point(516, 48);
            this.objZalvovexButtonImportar.ModificableDiseño = true;
            this.objZalvovexButtonImportar.ModificableHabilitado = true;
            this.objZalvovexButtonImportar.ModificableVisible = true;
            this.objZalvovexButtonImportar.Name = "objZalvovexButtonImportar";
            this.objZalvovexButtonImportar.ZalvovexVisible = true;
            this.objZalvovexButtonImportar.Size = new System.Drawing.Size(167, 24);
            this.objZalvovexButtonImportar.SoloLectura = false;
            this.objZalvovexButtonImportar.TabIndex = 11;
            this.objZalvovexButtonImportar.Text = "Importar";
            this.objZalvovexButtonImportar.Click += new System.EventHandler(this.objZalvovexButtonImportar_Click);
            // 
            // objZalvovexLabelPeriodo
            // 
            this.objZalvovexLabelPeriodo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexLabelPeriodo.Clave = false;
            this.objZalvovexLabelPeriodo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPeriodo.Location = new System.Drawing.Point(466, 22);
            this.objZalvovexLabelPeriodo.ModificableDiseño = true;
            this.objZalvovexLabelPeriodo.ModificableHabilitado = true;
            this.objZalvovexLabelPeriodo.ModificableVisible = true;
            this.objZalvovexLabelPeriodo.Name = "objZalvovexLabelPeriodo";
            this.objZalvovexLabelPeriodo.ZalvovexVisible = true;
            this.objZalvovexLabelPeriodo.Size = new System.Drawing.Size(55, 14);
            this.objZalvovexLabelPeriodo.SoloLectura = false;
            this.objZalvovexLabelPeriodo.TabIndex = 3;
            this.objZalvovexLabelPeriodo.Text = "Período";
            // 
            // objZalvovexTextEditorDescripcionEmpresa
            // 
            this.objZalvovexTextEditorDescripcionEmpresa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorDescripcionEmpresa.Clave = false;
            this.objZalvovexTextEditorDescripcionEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionEmpresa.Enabled = false;
            this.objZalvovexTextEditorDescripcionEmpresa.Location = new System.Drawing.Point(182, 48);
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionEmpresa.Name = "objZalvovexTextEditorDescripcionEmpresa";
            this.objZalvovexTextEditorDescripcionEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionEmpresa.Size = new System.Drawing.Size(274, 21);
            this.objZalvovexTextEditorDescripcionEmpresa.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionEmpresa.TabIndex = 10;
            // 
            // objZalvovexTextEditorDescripcionArchivo
            // 
            this.objZalvovexTextEditorDescripcionArchivo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorDescripcionArchivo.Clave = false;
            this.objZalvovexTextEditorDescripcionArchivo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionArchivo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionArchivo.Enabled = false;
            this.objZalvovexTextEditorDescripcionArchivo.Location = new System.Drawing.Point(182, 19);
            this.objZalvovexTextEditorDescripcionArchivo.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionArchivo.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionArchivo.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionArchivo.Name = "objZalvovexTextEditorDescripcionArchivo";
            this.objZalvovexTextEditorDescripcionArchivo.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionArchivo.Size = new System.Drawing.Size(274, 21);
            this.objZalvovexTextEditorDescripcionArchivo.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionArchivo.TabIndex = 2;
            this.objZalvovexTextEditorDescripcionArchivo.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorDescripcionArchivo_ValueChanged);
            // 
            // objZalvovexButtonBusquedaEmpresa
            // 
            this.objZalvovexButtonBusquedaEmpresa.Clave = false;
            this.objZalvovexButtonBusquedaEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaEmpresa.Location = new System.Drawing.Point(153, 48);
            this.objZalvovexButtonBusquedaEmpresa.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaEmpresa.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaEmpresa.ModificableVisible = true;
            this.objZalvovexButtonBusquedaEmpresa.Name = "objZalvovexButtonBusquedaEmpresa";
            this.objZalvovexButtonBusquedaEmpresa.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaEmpresa.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBusquedaEmpresa.SoloLectura = false;
            this.objZalvovexButtonBusquedaEmpresa.TabIndex = 9;
            this.objZalvovexButtonBusquedaEmpresa.Text = "B";
            this.objZalvovexButtonBusquedaEmpresa.Click += new System.EventHandler(this.objZalvovexButtonBusquedaEmpresa_Click);
            // 
            // objZalvovexLabelArchivo
            // 
            this.objZalvovexLabelArchivo.Clave = false;
            this.objZalvovexLabelArchivo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelArchivo.Location = new System.Drawing.Point(12, 22);
            this.objZalvovexLabelArchivo.ModificableDiseño = true;
            this.objZalvovexLabelArchivo.ModificableHabilitado = true;
            this.objZalvovexLabelArchivo.ModificableVisible = true;
            this.objZalvovexLabelArchivo.Name = "objZalvovexLabelArchivo";
            this.objZalvovexLabelArchivo.ZalvovexVisible = true;
            this.objZalvovexLabelArchivo.Size = new System.Drawing.Size(55, 14);
            this.objZalvovexLabelArchivo.SoloLectura = false;
            this.objZalvovexLabelArchivo.TabIndex = 0;
            this.objZalvovexLabelArchivo.Text = "Archivo";
            // 
            // objZalvovexButtonBusquedaArchivo
            // 
            this.objZalvovexButtonBusquedaArchivo.Clave = false;
            this.objZalvovexButtonBusquedaArchivo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaArchivo.Location = new System.Drawing.Point(73, 19);
            this.objZalvovexButtonBusquedaArchivo.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaArchivo.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaArchivo.ModificableVisible = true;
            this.objZalvovexButtonBusquedaArchivo.Name = "objZalvovexButtonBusquedaArchivo";
            this.objZalvovexButtonBusquedaArchivo.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaArchivo.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexButtonBusquedaArchivo.SoloLectura = false;
            this.objZalvovexButtonBusquedaArchivo.TabIndex = 1;
            this.objZalvovexButtonBusquedaArchivo.Text = "Examinar";
            this.objZalvovexButtonBusquedaArchivo.Click += new System.EventHandler(this.objZalvovexButtonBusquedaArchivo_Click);
            // 
            // objZalvovexLabelEmpresa
            // 
            this.objZalvovexLabelEmpresa.Clave = false;
            this.objZalvovexLabelEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEmpresa.Location = new System.Drawing.Point(12, 51);
            this.objZalvovexLabelEmpresa.ModificableDiseño = true;
            this.objZalvovexLabelEmpresa.ModificableHabilitado = true;
            this.objZalvovexLabelEmpresa.ModificableVisible = true;
            this.objZalvovexLabelEmpresa.Name = "objZalvovexLabelEmpresa";
            this.objZalvovexLabelEmpresa.ZalvovexVisible = true;
            this.objZalvovexLabelEmpresa.Size = new System.Drawing.Size(58, 14);
            this.objZalvovexLabelEmpresa.SoloLectura = false;
            this.objZalvovexLabelEmpresa.TabIndex = 7;
            this.objZalvovexLabelEmpresa.Text = "Empresa";
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexDateTimeEditorFecha);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexNumericEditorError);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexNumericEditorProcesados);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexNumericEditorValidos);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexCurrencyEditorTotSalarios);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelTotSalarios);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelError);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelProcesados);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexCurrencyEditorTotSegSocial);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelTotSegSocial);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelFecha);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelValidos);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(12, 99);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(695, 81);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 1;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Información del proceso";
            // 
            // objZalvovexDateTimeEditorFecha
            // 
            this.objZalvovexDateTimeEditorFecha.Clave = false;
            this.objZalvovexDateTimeEditorFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFecha.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFecha.Location = new System.Drawing.Point(129, 22);
            this.objZalvovexDateTimeEditorFecha.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFecha.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFecha.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFecha.Name = "objZalvovexDateTimeEditorFecha";
            this.objZalvovexDateTimeEditorFecha.ReadOnly = true;
            this.objZalvovexDateTimeEditorFecha.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFecha.Size = new System.Drawing.Size(87, 21);
            this.objZalvovexDateTimeEditorFecha.SoloLectura = true;
            this.objZalvovexDateTimeEditorFecha.TabIndex = 12;
            this.objZalvovexDateTimeEditorFecha.Value = null;
            // 
            // objZalvovexNumericEditorError
            // 
            this.objZalvovexNumericEditorError.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.objZalvovexNumericEditorError.Clave = false;
            this.objZalvovexNumericEditorError.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorError.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorError.Location = new System.Drawing.Point(325, 50);
            this.objZalvovexNumericEditorError.MaxValue = 99999;
            this.objZalvovexNumericEditorError.MinValue = 0;
            this.objZalvovexNumericEditorError.ModificableDiseño = true;
            this.objZalvovexNumericEditorError.ModificableHabilitado = true;
            this.objZalvovexNumericEditorError.ModificableVisible = true;
            this.objZalvovexNumericEditorError.Name = "objZalvovexNumericEditorError";
            this.objZalvovexNumericEditorError.Nullable = true;
            this.objZalvovexNumericEditorError.PromptChar = ' ';
            this.objZalvovexNumericEditorError.ReadOnly = true;
            this.objZalvovexNumericEditorError.ZalvovexVisible = true;
            this.objZalvovexNumericEditorError.Size = new System.Drawing.Size(90, 21);
            this.objZalvovexNumericEditorError.SoloLectura = true;
            this.objZalvovexNumericEditorError.TabIndex = 9;
            this.objZalvovexNumericEditorError.Value = null;
            // 
            // objZalvovexNumericEditorProcesados
            // 
            this.objZalvovexNumericEditorProcesados.Clave = false;
            this.objZalvovexNumericEditorProcesados.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorProcesados.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorProcesados.Location = new System.Drawing.Point(129, 50);
            this.objZalvovexNumericEditorProcesados.MaxValue = 99999;
            this.objZalvovexNumericEditorProcesados.MinValue = 0;
            this.objZalvovexNumericEditorProcesados.ModificableDiseño = true;
            this.objZalvovexNumericEditorProcesados.ModificableHabilitado = true;
            this.objZalvovexNumericEditorProcesados.ModificableVisible = true;
            this.objZalvovexNumericEditorProcesados.Name = "objZalvovexNumericEditorProcesados";
            this.objZalvovexNumericEditorProcesados.Nullable = true;
            this.objZalvovexNumericEditorProcesados.PromptChar = ' ';
            this.objZalvovexNumericEditorProcesados.ReadOnly = true;
            this.objZalvovexNumericEditorProcesados.ZalvovexVisible = true;
            this.objZalvovexNumericEditorProcesados.Size = new System.Drawing.Size(87, 21);
            this.objZalvovexNumericEditorProcesados.SoloLectura = true;
            this.objZalvovexNumericEditorProcesados.TabIndex = 7;
            this.objZalvovexNumericEditorProcesados.Value = null;
            // 
            // objZalvovexNumericEditorValidos
            // 
            this.objZalvovexNumericEditorValidos.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.objZalvovexNumericEditorValidos.Clave = false;
            this.objZalvovexNumericEditorValidos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorValidos.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorValidos.Location = new System.Drawing.Point(325, 22);
            this.objZalvovexNumericEditorValidos.MaxValue = 99999;
            this.objZalvovexNumericEditorValidos.MinValue = 0;
            this.objZalvovexNumericEditorValidos.ModificableDiseño = true;
            this.objZalvovexNumericEditorValidos.ModificableHabilitado = true;
            this.objZalvovexNumericEditorValidos.ModificableVisible = true;
            this.objZalvovexNumericEditorValidos.Name = "objZalvovexNumericEditorValidos";
            this.objZalvovexNumericEditorValidos.Nullable = true;
            this.objZalvovexNumericEditorValidos.PromptChar = ' ';
            this.objZalvovexNumericEditorValidos.ReadOnly = true;
            this.objZalvovexNumericEditorValidos.ZalvovexVisible = true;
            this.objZalvovexNumericEditorValidos.Size = new System.Drawing.Size(90, 21);
            this.objZalvovexNumericEditorValidos.SoloLectura = true;
            this.objZalvovexNumericEditorValidos.TabIndex = 3;
            this.objZalvovexNumericEditorValidos.Value = null;
            // 
            // objZalvovexCurrencyEditorTotSalarios
            // 
            this.objZalvovexCurrencyEditorTotSalarios.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexCurrencyEditorTotSalarios.AutoSize = false;
            this.objZalvovexCurrencyEditorTotSalarios.Clave = false;
            this.objZalvovexCurrencyEditorTotSalarios.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTotSalarios.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorTotSalarios.Location = new System.Drawing.Point(527, 22);
            this.objZalvovexCurrencyEditorTotSalarios.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorTotSalarios.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTotSalarios.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTotSalarios.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTotSalarios.Name = "objZalvovexCurrencyEditorTotSalarios";
            this.objZalvovexCurrencyEditorTotSalarios.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTotSalarios.ReadOnly = true;
            this.objZalvovexCurrencyEditorTotSalarios.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTotSalarios.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexCurrencyEditorTotSalarios.SoloLectura = true;
            this.objZalvovexCurrencyEditorTotSalarios.TabIndex = 5;
            this.objZalvovexCurrencyEditorTotSalarios.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorTotSalarios.TabStop = false;
            // 
            // objZalvovexLabelTotSalarios
            // 
            this.objZalvovexLabelTotSalarios.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.TextHAlignAsString = "Right";
            this.objZalvovexLabelTotSalarios.Appearance = appearance1;
            this.objZalvovexLabelTotSalarios.Clave = false;
            this.objZalvovexLabelTotSalarios.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTotSalarios.Location = new System.Drawing.Point(466, 18);
            this.objZalvovexLabelTotSalarios.ModificableDiseño = true;
            this.objZalvovexLabelTotSalarios.ModificableHabilitado = true;
            this.objZalvovexLabelTotSalarios.ModificableVisible = true;
            this.objZalvovexLabelTotSalarios.Name = "objZalvovexLabelTotSalarios";
            this.objZalvovexLabelTotSalarios.ZalvovexVisible = true;
            this.objZalvovexLabelTotSalarios.Size = new System.Drawing.Size(47, 28);
            this.objZalvovexLabelTotSalarios.SoloLectura = false;
            this.objZalvovexLabelTotSalarios.TabIndex = 4;
            this.objZalvovexLabelTotSalarios.Text = "Total Salarios";
            // 
            // objZalvovexLabelError
            // 
            this.objZalvovexLabelError.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.objZalvovexLabelError.Clave = false;
            this.objZalvovexLabelError.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelError.Location = new System.Drawing.Point(262, 46);
            this.objZalvovexLabelError.ModificableDiseño = true;
            this.objZalvovexLabelError.ModificableHabilitado = true;
            this.objZalvovexLabelError.ModificableVisible = true;
            this.objZalvovexLabelError.Name = "objZalvovexLabelError";
            this.objZalvovexLabelError.ZalvovexVisible = true;
            this.objZalvovexLabelError.Size = new System.Drawing.Size(53, 28);
            this.objZalvovexLabelError.SoloLectura = false;
            this.objZalvovexLabelError.TabIndex = 8;
            this.objZalvovexLabelError.Text = "Cantidad con error";
            // 
            // objZalvovexLabelProcesados
            // 
            this.objZalvovexLabelProcesados.Clave = false;
            this.objZalvovexLabelProcesados.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelProcesados.Location = new System.Drawing.Point(53, 46);
            this.objZalvovexLabelProcesados.ModificableDiseño = true;
            this.objZalvovexLabelProcesados.ModificableHabilitado = true;
            this.objZalvovexLabelProcesados.ModificableVisible = true;
            this.objZalvovexLabelProcesados.Name = "objZalvovexLabelProcesados";
            this.objZalvovexLabelProcesados.ZalvovexVisible = true;
            this.objZalvovexLabelProcesados.Size = new System.Drawing.Size(70, 28);
            this.objZalvovexLabelProcesados.SoloLectura = false;
            this.objZalvovexLabelProcesados.TabIndex = 6;
            this.objZalvovexLabelProcesados.Text = "Registros procesados";
            // 
            // objZalvovexCurrencyEditorTotSegSocial
            // 
            this.objZalvovexCurrencyEditorTotSegSocial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexCurrencyEditorTotSegSocial.AutoSize = false;
            this.objZalvovexCurrencyEditorTotSegSocial.Clave = false;
            this.objZalvovexCurrencyEditorTotSegSocial.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTotSegSocial.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorTotSegSocial.Location = new System.Drawing.Point(527, 50);
            this.objZalvovexCurrencyEditorTotSegSocial.MaskInput = "{currency:9.2}";
            this.objZalvovexCurrencyEditorTotSegSocial.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTotSegSocial.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTotSegSocial.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTotSegSocial.Name = "objZalvovexCurrencyEditorTotSegSocial";
            this.objZalvovexCurrencyEditorTotSegSocial.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTotSegSocial.ReadOnly = true;
            this.objZalvovexCurrencyEditorTotSegSocial.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTotSegSocial.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexCurrencyEditorTotSegSocial.SoloLectura = true;
            this.objZalvovexCurrencyEditorTotSegSocial.TabIndex = 11;
            this.objZalvovexCurrencyEditorTotSegSocial.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexLabelTotSegSocial
            // 
            this.objZalvovexLabelTotSegSocial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.TextHAlignAsString = "Right";
            this.objZalvovexLabelTotSegSocial.Appearance = appearance2;
            this.objZalvovexLabelTotSegSocial.Clave = false;
            this.objZalvovexLabelTotSegSocial.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTotSegSocial.Location = new System.Drawing.Point(452, 46);
            this.objZalvovexLabelTotSegSocial.ModificableDiseño = true;
            this.objZalvovexLabelTotSegSocial.ModificableHabilitado = true;
            this.objZalvovexLabelTotSegSocial.ModificableVisible = true;
            this.objZalvovexLabelTotSegSocial.Name = "objZalvovexLabelTotSegSocial";
            this.objZalvovexLabelTotSegSocial.ZalvovexVisible = true;
            this.objZalvovexLabelTotSegSocial.Size = new System.Drawing.Size(61, 28);
            this.objZalvovexLabelTotSegSocial.SoloLectura = false;
            this.objZalvovexLabelTotSegSocial.TabIndex = 10;
            this.objZalvovexLabelTotSegSocial.Text = "Total   Seg. Social";
            // 
            // objZalvovexLabelFecha
            // 
            this.objZalvovexLabelFecha.Clave = false;
            this.objZalvovexLabelFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFecha.Location = new System.Drawing.Point(53, 24);
            this.objZalvovexLabelFecha.ModificableDiseño = true;
            this.objZalvovexLabelFecha.ModificableHabilitado = true;
            this.objZalvovexLabelFecha.ModificableVisible = true;
            this.objZalvovexLabelFecha.Name = "objZalvovexLabelFecha";
            this.objZalvovexLabelFecha.ZalvovexVisible = true;
            this.objZalvovexLabelFecha.Size = new System.Drawing.Size(70, 16);
            this.objZalvovexLabelFecha.SoloLectura = false;
            this.objZalvovexLabelFecha.TabIndex = 0;
            this.objZalvovexLabelFecha.Text = "Fecha";
            // 
            // objZalvovexLabelValidos
            // 
            this.objZalvovexLabelValidos.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.objZalvovexLabelValidos.Clave = false;
            this.objZalvovexLabelValidos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelValidos.Location = new System.Drawing.Point(262, 18);
            this.objZalvovexLabelValidos.ModificableDiseño = true;
            this.objZalvovexLabelValidos.ModificableHabilitado = true;
            this.objZalvovexLabelValidos.ModificableVisible = true;
            this.objZalvovexLabelValidos.Name = "objZalvovexLabelValidos";
            this.objZalvovexLabelValidos.ZalvovexVisible = true;
            this.objZalvovexLabelValidos.Size = new System.Drawing.Size(53, 28);
            this.objZalvovexLabelValidos.SoloLectura = false;
            this.objZalvovexLabelValidos.TabIndex = 2;
            this.objZalvovexLabelValidos.Text = "Cantidad válidos";
            // 
            // objZalvovexGroupBoxCostos
            // 
            this.objZalvovexGroupBoxCostos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxCostos.Clave = false;
            this.objZalvovexGroupBoxCostos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxCostos.Controls.Add(this.zalvovexTabControl1);
            this.objZalvovexGroupBoxCostos.Location = new System.Drawing.Point(12, 186);
            this.objZalvovexGroupBoxCostos.ModificableDiseño = true;
            this.objZalvovexGroupBoxCostos.ModificableHabilitado = true;
            this.objZalvovexGroupBoxCostos.ModificableVisible = true;
            this.objZalvovexGroupBoxCostos.Name = "objZalvovexGroupBoxCostos";
            this.objZalvovexGroupBoxCostos.ZalvovexVisible = true;
            this.objZalvovexGroupBoxCostos.Size = new System.Drawing.Size(695, 287);
            this.objZalvovexGroupBoxCostos.SoloLectura = false;
            this.objZalvovexGroupBoxCostos.TabIndex = 2;
            this.objZalvovexGroupBoxCostos.TabStop = false;
            this.objZalvovexGroupBoxCostos.Text = "Costos por Nóminas";
            // 
            // zalvovexTabControl1
            // 
            this.zalvovexTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexTabControl1.Clave = false;
            this.zalvovexTabControl1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.zalvovexTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.zalvovexTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.zalvovexTabControl1.Location = new System.Drawing.Point(7, 17);
            this.zalvovexTabControl1.ModificableDiseño = true;
            this.zalvovexTabControl1.ModificableHabilitado = true;
            this.zalvovexTabControl1.ModificableVisible = true;
            this.zalvovexTabControl1.Name = "zalvovexTabControl1";
            this.zalvovexTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.zalvovexTabControl1.ZalvovexVisible = true;
            this.zalvovexTabControl1.Size = new System.Drawing.Size(678, 264);
            this.zalvovexTabControl1.SoloLectura = false;
            this.zalvovexTabControl1.TabIndex = 1;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Registros Válidos";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Registros Inválidos";
            this.zalvovexTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(674, 238);
            // 
            // objZalvovexButtonBorrar
            // 
            this.objZalvovexButtonBorrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonBorrar.Clave = false;
            this.objZalvovexButtonBorrar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBorrar.Location = new System.Drawing.Point(368, 19);
            this.objZalvovexButtonBorrar.ModificableDiseño = true;
            this.objZalvovexButtonBorrar.ModificableHabilitado = true;
            this.objZalvovexButtonBorrar.ModificableVisible = true;
            this.objZalvovexButtonBorrar.Name = "objZalvovexButtonBorrar";
            this.objZalvovexButtonBorrar.ZalvovexVisible = true;
            this.objZalvovexButtonBorrar.Size = new System.Drawing.Size(100, 23);
            this.objZalvovexButtonBorrar.SoloLectura = false;
            this.objZalvovexButtonBorrar.TabIndex = 1;
            this.objZalvovexButtonBorrar.Text = "Borrar";
            this.objZalvovexButtonBorrar.Click += new System.EventHandler(this.objZalvovexButtonBorrar_Click);
            // 
            // objZalvovexButtonCancelar
            // 
            this.objZalvovexButtonCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonCancelar.Clave = false;
            this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(474, 19);
            this.objZalvovexButtonCancelar.ModificableDiseño = true;
            this.objZalvovexButtonCancelar.ModificableHabilitado = true;
            this.objZalvovexButtonCancelar.ModificableVisible = true;
            this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            this.objZalvovexButtonCancelar.ZalvovexVisible = true;
            this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(100, 23);
            this.objZalvovexButtonCancelar.SoloLectura = false;
            this.objZalvovexButtonCancelar.TabIndex = 2;
            this.objZalvovexButtonCancelar.Text = "Cancelar";
            this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
            // 
            // objZalvovexButtonContabilizar
            // 
            this.objZalvovexButtonContabilizar.Clave = false;
            this.objZalvovexButtonContabilizar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonContabilizar.Enabled = false;
            this.objZalvovexButtonContabilizar.Location = new System.Drawing.Point(6, 19);
            this.objZalvovexButtonContabilizar.ModificableDiseño = true;
            this.objZalvovexButtonContabilizar.ModificableHabilitado = true;
            this.objZalvovexButtonContabilizar.ModificableVisible = true;
            this.objZalvovexButtonContabilizar.Name = "objZalvovexButtonContabilizar";
            this.objZalvovexButtonContabilizar.ZalvovexVisible = true;
            this.objZalvovexButtonContabilizar.Size = new System.Drawing.Size(154, 23);
            this.objZalvovexButtonContabilizar.SoloLectura = false;
            this.objZalvovexButtonContabilizar.TabIndex = 0;
            this.objZalvovexButtonContabilizar.Text = "Generar Gastos/Ingresos";
            this.objZalvovexButtonContabilizar.Visible = false;
            this.objZalvovexButtonContabilizar.Click += new System.EventHandler(this.objZalvovexButtonContabilizar_Click);
            // 
            // objZalvovexButtonAceptar
            // 
            this.objZalvovexButtonAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonAceptar.Clave = false;
            this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAceptar.Enabled = false;
            this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(580, 19);
            this.objZalvovexButtonAceptar.ModificableDiseño = true;
            this.objZalvovexButtonAceptar.ModificableHabilitado = true;
            this.objZalvovexButtonAceptar.ModificableVisible = true;
            this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
            this.objZalvovexButtonAceptar.ZalvovexVisible = true;
            this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(100, 23);
            this.objZalvovexButtonAceptar.SoloLectura = false;
            this.objZalvovexButtonAceptar.TabIndex = 3;
            this.objZalvovexButtonAceptar.Text = "Aceptar";
            this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
            // 
            // objZalvovexGroupBoxImputacion
            // 
            this.objZalvovexGroupBoxImputacion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxImputacion.Clave = false;
            this.objZalvovexGroupBoxImputacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxImputacion.Controls.Add(this.objZalvovexTextEditorGSegSocial);
            this.objZalvovexGroupBoxImputacion.Controls.Add(this.objZalvovexTextEditorGSalarios);
            this.objZalvovexGroupBoxImputacion.Controls.Add(this.objZalvovexLabelGSalarios);
            this.objZalvovexGroupBoxImputacion.Controls.Add(this.objZalvovexLabelGSegSocial);
            this.objZalvovexGroupBoxImputacion.Location = new System.Drawing.Point(12, 479);
            this.objZalvovexGroupBoxImputacion.ModificableDiseño = true;
            this.objZalvovexGroupBoxImputacion.ModificableHabilitado = true;
            this.objZalvovexGroupBoxImputacion.ModificableVisible = true;
            this.objZalvovexGroupBoxImputacion.Name = "objZalvovexGroupBoxImputacion";
            this.objZalvovexGroupBoxImputacion.ZalvovexVisible = true;
            this.objZalvovexGroupBoxImputacion.Size = new System.Drawing.Size(695, 73);
            this.objZalvovexGroupBoxImputacion.SoloLectura = false;
            this.objZalvovexGroupBoxImputacion.TabIndex = 3;
            this.objZalvovexGroupBoxImputacion.TabStop = false;
            this.objZalvovexGroupBoxImputacion.Text = "Imputación Contable";
            // 
            // objZalvovexTextEditorGSegSocial
            // 
            this.objZalvovexTextEditorGSegSocial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorGSegSocial.Clave = false;
            this.objZalvovexTextEditorGSegSocial.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorGSegSocial.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorGSegSocial.Enabled = false;
            this.objZalvovexTextEditorGSegSocial.Location = new System.Drawing.Point(280, 45);
            this.objZalvovexTextEditorGSegSocial.ModificableDiseño = true;
            this.objZalvovexTextEditorGSegSocial.ModificableHabilitado = true;
            this.objZalvovexTextEditorGSegSocial.ModificableVisible = false;
            this.objZalvovexTextEditorGSegSocial.Name = "objZalvovexTextEditorGSegSocial";
            this.objZalvovexTextEditorGSegSocial.ReadOnly = true;
            this.objZalvovexTextEditorGSegSocial.ZalvovexVisible = true;
            this.objZalvovexTextEditorGSegSocial.Size = new System.Drawing.Size(244, 21);
            this.objZalvovexTextEditorGSegSocial.SoloLectura = true;
            this.objZalvovexTextEditorGSegSocial.TabIndex = 9;
            // 
            // objZalvovexTextEditorGSalarios
            // 
            this.objZalvovexTextEditorGSalarios.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorGSalarios.Clave = false;
            this.objZalvovexTextEditorGSalarios.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorGSalarios.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorGSalarios.Enabled = false;
            this.objZalvovexTextEditorGSalarios.Location = new System.Drawing.Point(280, 16);
            this.objZalvovexTextEditorGSalarios.ModificableDiseño = true;
            this.objZalvovexTextEditorGSalarios.ModificableHabilitado = true;
            this.objZalvovexTextEditorGSalarios.ModificableVisible = false;
            this.objZalvovexTextEditorGSalarios.Name = "objZalvovexTextEditorGSalarios";
            this.objZalvovexTextEditorGSalarios.ReadOnly = true;
            this.objZalvovexTextEditorGSalarios.ZalvovexVisible = true;
            this.objZalvovexTextEditorGSalarios.Size = new System.Drawing.Size(244, 21);
            this.objZalvovexTextEditorGSalarios.SoloLectura = true;
            this.objZalvovexTextEditorGSalarios.TabIndex = 8;
            // 
            // objZalvovexLabelGSalarios
            // 
            this.objZalvovexLabelGSalarios.Clave = false;
            this.objZalvovexLabelGSalarios.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelGSalarios.Location = new System.Drawing.Point(138, 19);
            this.objZalvovexLabelGSalarios.ModificableDiseño = true;
            this.objZalvovexLabelGSalarios.ModificableHabilitado = true;
            this.objZalvovexLabelGSalarios.ModificableVisible = true;
            this.objZalvovexLabelGSalarios.Name = "objZalvovexLabelGSalarios";
            this.objZalvovexLabelGSalarios.ZalvovexVisible = true;
            this.objZalvovexLabelGSalarios.Size = new System.Drawing.Size(90, 14);
            this.objZalvovexLabelGSalarios.SoloLectura = false;
            this.objZalvovexLabelGSalarios.TabIndex = 0;
            this.objZalvovexLabelGSalarios.Text = "Gastos Salarios";
            // 
            // objZalvovexLabelGSegSocial
            // 
            this.objZalvovexLabelGSegSocial.Clave = false;
            this.objZalvovexLabelGSegSocial.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelGSegSocial.Location = new System.Drawing.Point(138, 48);
            this.objZalvovexLabelGSegSocial.ModificableDiseño = true;
            this.objZalvovexLabelGSegSocial.ModificableHabilitado = true;
            this.objZalvovexLabelGSegSocial.ModificableVisible = true;
            this.objZalvovexLabelGSegSocial.Name = "objZalvovexLabelGSegSocial";
            this.objZalvovexLabelGSegSocial.ZalvovexVisible = true;
            this.objZalvovexLabelGSegSocial.Size = new System.Drawing.Size(134, 14);
            this.objZalvovexLabelGSegSocial.SoloLectura = false;
            this.objZalvovexLabelGSegSocial.TabIndex = 1;
            this.objZalvovexLabelGSegSocial.Text = "Gastos Seguridad Social";
            // 
            // objZalvovexGroupBoxAcciones
            // 
            this.objZalvovexGroupBoxAcciones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxAcciones.Clave = false;
            this.objZalvovexGroupBoxAcciones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexButtonCancelar);
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexButtonAceptar);
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexButtonBorrar);
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexButtonContabilizar);
            this.objZalvovexGroupBoxAcciones.Location = new System.Drawing.Point(12, 558);
            this.objZalvovexGroupBoxAcciones.ModificableDiseño = true;
            this.objZalvovexGroupBoxAcciones.ModificableHabilitado = true;
            this.objZalvovexGroupBoxAcciones.ModificableVisible = true;
            this.objZalvovexGroupBoxAcciones.Name = "objZalvovexGroupBoxAcciones";
            this.objZalvovexGroupBoxAcciones.ZalvovexVisible = true;
            this.objZalvovexGroupBoxAcciones.Size = new System.Drawing.Size(695, 53);
            this.objZalvovexGroupBoxAcciones.SoloLectura = false;
            this.objZalvovexGroupBoxAcciones.TabIndex = 4;
            this.objZalvovexGroupBoxAcciones.TabStop = false;
            this.objZalvovexGroupBoxAcciones.Text = "Acciones";
            // 
            // objErrorProviderArchivo
            // 
            this.objErrorProviderArchivo.ContainerControl = this;
            // 
            // objErrorProviderEmpresa
            // 
            this.objErrorProviderEmpresa.ContainerControl = this;
            // 
            // FormIngresoCostosNomina
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(719, 620);
            this.Controls.Add(this.objZalvovexGroupBoxAcciones);
            this.Controls.Add(this.objZalvovexGroupBoxImputacion);
            this.Controls.Add(this.objZalvovexGroupBoxCostos);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Controls.Add(this.objZalvovexGroupBoxSeleccion);
            this.Name = "FormIngresoCostosNomina";
            this.Text = "Importación de Costos de Nóminas";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormIngresoCostosNomina_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormIngresoCostosNomina_FormClosing);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCostosNomina)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridRegInvalidos)).EndInit();
            this.objZalvovexGroupBoxSeleccion.ResumeLayout(false);
            this.objZalvovexGroupBoxSeleccion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexComboEditorAño)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexComboEditorMes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionArchivo)).EndInit();
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.zalvovexGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorProcesados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorValidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotSalarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotSegSocial)).EndInit();
            this.objZalvovexGroupBoxCostos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTabControl1)).EndInit();
            this.zalvovexTabControl1.ResumeLayout(false);
            this.objZalvovexGroupBoxImputacion.ResumeLayout(false);
            this.objZalvovexGroupBoxImputacion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorGSegSocial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorGSalarios)).EndInit();
            this.objZalvovexGroupBoxAcciones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderArchivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEmpresa)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
