/*
 * Implements the field events, screen reset and report output for the albarán issuing form.
 * Leaving the plate field looks up the plate's code and tare and calls NuevoRegistro. Changing the
 * plate reloads the driver combo. The client-sale check box swaps which destination controls are
 * enabled, and the bBloqueoCheckedChangedVentaCliente flag lets LimpiarPantalla set that box
 * without running the handler. Preview and print both build their data through
 * ConstruirDataTableParaInforme, which returns null when validation fails, so neither goes ahead
 * on invalid input. Closing the form releases its reference by form name.
 */
using System;
using System.Data;
using System.Windows.Forms;

using GarlaVan;
using Zalvovex.WinForms.Util;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor;
using SQLOrathor = VelvoRia.SQLOrathor;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using ORATHOR.MenuPrincipal;

using Zalvovex.BasesDatos;
using ORATHOR.Comunicacion;
using WelriTor;
using VelvoRia.WinForms.Util;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using BrariTor;
using System.Windows.Forms.Design;
using VelvoRia.WinForms;
using VelvoRia;

namespace ORATHOR.ModuloGestionComercial
{
    public partial class FormEmisionAlbaranes : Form, IScreenId
    {
        #region EVENTOS

        /// <summary>
        /// Runs when focus leaves the plate field, and only when the text is non-blank and
        /// ComprobarErrorProviderMatricula passes. It looks up the plate's numeric code, loads that
        /// plate's tare into the tare editor, then calls NuevoRegistro with the current albarán
        /// number and the plate code. Any exception from the lookups is shown in a FormException
        /// dialog instead of escaping the event.
        /// </summary>
        private void objZalvovexTextEditorMatricula_Leave(object sender, EventArgs e)
        {
            try
            {
                // The && short-circuits, so the validator runs only for non-blank text, and a
                // blank plate leaves every field as it was.
                if (!objZalvovexTextEditorMatricula.Text.Trim().Equals("") && ComprobarErrorProviderMatricula())
                {
                        BBDD objConexionORATHOR = BBDDOrathor.GetConexionPrincipal();
                        // One connection object is fetched once and reused for the lookups below.
                        long lCodigoMatricula = SQLOrathor.Tablas.Net11Matriculas.CodigoMatricula(objZalvovexTextEditorMatricula.Text.Trim(), objConexionORATHOR);
                        SQLOrathor.Tablas.Net11MatriculasConductores.PrimerConductorAsociado( lCodigoMatricula, objConexionORATHOR);
                        objZalvovexNumericEditorTara.Value = SQLOrathor.Tablas.Net11Matriculas.Tara(lCodigoMatricula, objConexionORATHOR);
                        // A blank albarán number is passed as 0 and any other text is parsed, so
                        // "125" becomes NuevoRegistro(125, code) and "" becomes NuevoRegistro(0,
                        // code).
                        if (objZalvovexTextEditorNumeroAlbaran.Text.Trim().Equals(""))
                        {
                            NuevoRegistro(0, lCodigoMatricula);
                        }
                        else
                        {
                            NuevoRegistro(Convert.ToInt64(objZalvovexTextEditorNumeroAlbaran.Text.Trim()), lCodigoMatricula);
                        }                  
                        // An empty error string clears the ErrorProvider icon, so a valid plate
                        // removes any earlier error mark.
                        objErrorProviderMatricula.SetError(objZalvovexTextEditorMatricula, "");
                }
            }
            catch (BrariTorException zalvovexEx)
            {
                FormException frmEx = new FormException(zalvovexEx);
                frmEx.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException frmEx = new FormException(ex);
                frmEx.ShowDialog();
            }
        }

        /// <summary>
        /// Runs the article search only when ComprobarErrorProviderEmpresas passes. When the typed
        /// company code equals the user's company, the one-argument Busquedas.Articulos overload is
        /// used; otherwise the typed company is passed as well. An empty result leaves the article
        /// fields untouched.
        /// </summary>
        private void objZalvovexButtonBusquedaArticulo_Click(object sender, EventArgs e)
        {
            try
            {
                if (ComprobarErrorProviderEmpresas())
                {
                    DataTable objDataTable;                    
                    if (DatosUserGeneral.Empresa.Equals(objZalvovexTextEditorCodigoEmpresa.Text))
                    {
                        objDataTable = Busquedas.Articulos(DatosUserGeneral.Empresa);
                    }
                    else
                    {
                        objDataTable = Busquedas.Articulos(DatosUserGeneral.Empresa, objZalvovexTextEditorCodigoEmpresa.Text);
                    }

                    if(objDataTable.Rows.Count > 0)
                    {
                        // Only column 0 of row 0 is read as the article code, and any further rows
                        // are ignored.
                        String sCodigoArticulo = Convert.ToString(objDataTable.Rows[0][0]);
                        objZalvovexTextEditorCodigoArticulo.Text = sCodigoArticulo;
                        // This description lookup passes just the code and connection, while the
                        // Leave handler below also passes both company codes.
                        objZalvovexTextEditorDescripcionArticulo.Text = SQLOrathor.Tablas.GArticul.DescripcionArticulo(sCodigoArticulo, BBDDOrathor.GetConexionPrincipal());
                        objErrorProviderCodigoArticulo.SetError(objZalvovexTextEditorCodigoArticulo, "");
                    }                    
                }
            }
            catch (BrariTorException GenEx)
            {
                FormException frmEx = new FormException(GenEx);
                frmEx.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException frmEx = new FormException(ex);
                frmEx.ShowDialog();
            }
        }

        /// <summary>
        /// On leaving the article code, the description is fetched only if both the company and
        /// article validators pass. Both the user's company and the typed company code go to the
        /// lookup, and the article error mark is cleared afterwards.
        /// </summary>
        private void objZalvovexTextEditorCodigoArticulo_Leave(object sender, EventArgs e)
        {
            try
            {
                if (ComprobarErrorProviderEmpresas() && ComprobarErrorProviderArticulo())
                {
                    objZalvovexTextEditorDescripcionArticulo.Text = SQLOrathor.Tablas.GArticul.DescripcionArticulo(objZalvovexTextEditorCodigoArticulo.Text.Trim(), DatosUserGeneral.Empresa, objZalvovexTextEditorCodigoEmpresa.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
                    objErrorProviderCodigoArticulo.SetError(objZalvovexTextEditorCodigoArticulo, "");
                }
            }
            catch (BrariTorException zalvovexEx)
            {
                FormException frmEx = new FormException(zalvovexEx);
                frmEx.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException frmEx = new FormException(ex);
                frmEx.ShowDialog();
            }
        }

        /// <summary>
        /// Any change of the destination business-centre combo blanks its description and the
        /// destination address, so no text from the earlier choice stays on screen.
        /// </summary>
        private void objZalvovexComboEditorCodigoCentroNegocioDestino_ValueChanged(object sender, EventArgs e)
        {
            objZalvovexTextEditorDescripcionCentroNegocioDestino.Text = "";
            objZalvovexTextEditorDireccion.Text = "";
        }

        /// <summary>
        /// Does nothing while the lock flag is set. Otherwise it switches the controls to client
        /// mode or destination-centre mode and blanks the destination address in both cases.
        /// </summary>
        private void objZalvovexCheckEditorVentaCliente_CheckedChanged(object sender, EventArgs e)
        {
            if (!bBloqueoCheckedChangedVentaCliente)
            {
                if (objZalvovexCheckEditorVentaCliente.Checked)
                {
                    CheckedVentaCliente();
                }
                else
                {
                    NoCheckedVentaCliente();
                }
                objZalvovexTextEditorDireccion.Text = "";
            }
        }

        /// <summary>
        /// Client-sale layout: the client and delegation inputs and search buttons are enabled, and
        /// the destination-centre combo and button are disabled. Only the destination description
        /// and its error mark are cleared; client fields keep their text.
        /// </summary>
        private void CheckedVentaCliente()
        {
            objZalvovexLabelCentroNegocioDestino.Enabled = false;
            objZalvovexLabelCliente.Enabled = true;
            objZalvovexLabelDelegacion.Enabled = true;
            objZalvovexComboEditorCodigoCentroNegocioDestino.Enabled = false;
            objZalvovexButtonBusquedaCentroNegocioDestino.Enabled = false;
            objZalvovexTextEditorCodigoCliente.Enabled = true;
            objZalvovexButtonBusquedaCliente.Enabled = true;
            objZalvovexTextEditorCodigoDelegacion.Enabled = true;
            objZalvovexButtonBusquedaDelegacion.Enabled = true;
            objZalvovexTextEditorDescripcionCentroNegocioDestino.Text = "";
            objErrorProviderDescripcionCentroNegocio.SetError(objZalvovexTextEditorDescripcionCentroNegocioDestino, "");

        }

        /// <summary>
        /// Destination-centre layout, the mirror of CheckedVentaCliente. Client and delegation
        /// codes, descriptions and error marks are cleared, so no client data lingers once the box
        /// is unchecked.
        /// </summary>
        private void NoCheckedVentaCliente()
        {
            objZalvovexLabelCentroNegocioDestino.Enabled = true;
            objZalvovexLabelCliente.Enabled = false;
            objZalvovexLabelDelegacion.Enabled = false;
            objZalvovexComboEditorCodigoCentroNegocioDestino.Enabled = true;
            objZalvovexButtonBusquedaCentroNegocioDestino.Enabled = true;
            objZalvovexTextEditorCodigoCliente.Enabled = false;
            objZalvovexButtonBusquedaCliente.Enabled = false;
            objZalvovexTextEditorCodigoDelegacion.Enabled = false;
            objZalvovexButtonBusquedaDelegacion.Enabled = false;            
            objZalvovexTextEditorCodigoCliente.Text = "";
            objZalvovexTextEditorDescripcionCliente.Text = "";
            objZalvovexTextEditorCodigoDelegacion.Text = "";
            objZalvovexTextEditorDescripcionDelegacion.Text = "";
            objErrorProviderCodigoCliente.SetError(objZalvovexTextEditorCodigoCliente, "");
            objErrorProviderCodigoDelegacion.SetError(objZalvovexTextEditorCodigoDelegacion, "");

        }

        /// <summary>
        /// Set around any code that changes the client-sale box itself, so CheckedChanged skips its
        /// work and does not blank the address; see LimpiarPantalla.
        /// </summary>
        private void BloquearCheckedChangedVentaCliente()
        {
            bBloqueoCheckedChangedVentaCliente = true;
        }

        private void DesbloquearCheckedChangedVentaCliente()
        {
            bBloqueoCheckedChangedVentaCliente = false;
        }

        #endregion


        #region FUNCIONES


        /// <summary>
        /// Returns the form to a fresh-entry state. It clears every field's error mark, selects the
        /// CC entry in both centre combos, forces client-sale mode, stamps the current time, sets
        /// the register number to "0", and empties all text and numeric fields.
        /// </summary>
        private void LimpiarPantalla()
        {            
            objErrorProviderDescripcionCentroNegocio.SetError(objZalvovexTextEditorDescripcionCentroNegocioDestino, "");
            objErrorProviderDescripcionCentroCosto.SetError(objZalvovexTextEditorDescripcionCentroCostoOrigen, "");
            objErrorProviderCodigoCliente.SetError(objZalvovexTextEditorCodigoCliente, "");
            objErrorProviderCodigoDelegacion.SetError(objZalvovexTextEditorCodigoDelegacion, "");
            objErrorProviderNumeroAlbaran.SetError(objZalvovexTextEditorNumeroAlbaran, "");
            objErrorProviderMatricula.SetError(objZalvovexTextEditorMatricula, "");
            objErrorProviderConductor.SetError(objZalvovexComboEditorConductor, "");
            objErrorProviderFecha.SetError(objZalvovexDateTimeEditorFechaHora, "");
            objErrorProviderCodigoArticulo.SetError(objZalvovexTextEditorCodigoArticulo, "");
            objErrorProviderPesoBruto.SetError(objZalvovexNumericEditorPesoBruto, "");
            objErrorProviderCodigoEmpresa.SetError(objZalvovexTextEditorCodigoEmpresa, "");
           
            // Enumerados.ToInt turns the CC value into an index into Items, so both combos must
            // already hold at least that many items when this runs.
            objZalvovexComboEditorCodigoCentroNegocioDestino.SelectedItem = objZalvovexComboEditorCodigoCentroNegocioDestino.Items[Enumerados.ToInt(Enumerados.CentroDeNegocio.CC)];
            objZalvovexComboEditorCodigoCentroCostoOrigen.SelectedItem = objZalvovexComboEditorCodigoCentroCostoOrigen.Items[Enumerados.ToInt(Enumerados.CentroDeNegocio.CC)];

            // The lock stops the CheckedChanged handler from running when CheckedValue is set.
            // CheckedVentaCliente is then called directly, so the client-sale layout is applied
            // even when the box was already checked and no event would fire.
            BloquearCheckedChangedVentaCliente();
            objZalvovexCheckEditorVentaCliente.CheckedValue = true;
            CheckedVentaCliente();
            DesbloquearCheckedChangedVentaCliente();

            
            // Every reset stamps the current date and time, not a blank value.
            objZalvovexDateTimeEditorFechaHora.DateTime = System.DateTime.Now;
            objZalvovexTextEditorNumeroRegistro.Text = "0";
            objZalvovexTextEditorCodigoEmpresa.Text = "";
            objZalvovexTextEditorCodigoArticulo.Text = "";
            objZalvovexTextEditorDescripcionArticulo.Text = "";
            objZalvovexTextEditorDescripcionCentroCostoOrigen.Text = "";
            objZalvovexTextEditorDescripcionCentroNegocioDestino.Text = "";
            objZalvovexTextEditorCodigoCliente.Text = "";
            objZalvovexTextEditorDescripcionCliente.Text = "";
            objZalvovexTextEditorCodigoDelegacion.Text = "";
            objZalvovexTextEditorDescripcionDelegacion.Text = "";
            objZalvovexTextEditorDescripcionEmpresa.Text = "";
            objZalvovexTextEditorDireccion.Text = "";
            objZalvovexTextEditorMatricula.Text = "";
            objZalvovexComboEditorConductor.Text = "";
            objZalvovexTextEditorObservaciones.Text = "";
            // Each numeric editor gets both its Text emptied and its Value set to 0, so peso
            // bruto, peso neto and tara all start at zero.
            objZalvovexNumericEditorPesoBruto.Text = "";
            objZalvovexNumericEditorPesoBruto.Value = 0;
            objZalvovexNumericEditorPesoNeto.Text = "";
            objZalvovexNumericEditorPesoNeto.Value = 0;
            objZalvovexNumericEditorTara.Text = "";
            objZalvovexNumericEditorTara.Value = 0;
        }

        #endregion

        #region OBETNER QUERY DE IMPRESION

        /// <summary>
        /// Preview only: a null table means validation failed, and in that case nothing is shown.
        /// </summary>
        private void objZalvovexButtonVisualizar_Click(object sender, EventArgs e)
        {
            DataTable dtDatosInforme = ConstruirDataTableParaInforme();
            if (dtDatosInforme != null)
            {
                MostrarReportAlbaran(dtDatosInforme);                
            }
        }

        /// <summary>
        /// Prints with the printer dialog, then asks whether to start a new albarán. On Yes,
        /// NuevoRegistro gets number 0 and the plate code looked up again from the current plate
        /// text. The question is asked even when the dialog was cancelled, because
        /// ImprimirReportAlbaran returns nothing that tells the caller.
        /// </summary>
        private void objZalvovexButtonImprimir_Click(object sender, EventArgs e)
        {
            DataTable dtDatosInforme = ConstruirDataTableParaInforme();
            if (dtDatosInforme != null)
            {
                ImprimirReportAlbaran(dtDatosInforme, true);
                if (ZalvovexMessageBox.Show("¿Desea crear un nuevo albarán?", "Pregunta:", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question).Equals(DialogResult.Yes))
                {
                    NuevoRegistro(0, Convert.ToInt64(SQLOrathor.Tablas.Net11Matriculas.CodigoMatricula(objZalvovexTextEditorMatricula.Text.Trim(), BBDDOrathor.GetConexionPrincipal())));
                }
            }
        }


        /// <summary>
        /// Starts the main menu's active animation while ReportAlbaran runs and its document is
        /// handed to a new viewer form. The animation stops before the viewer is shown non-modally
        /// and brought to the front.
        /// </summary>
        public void MostrarReportAlbaran(DataTable objDataTableDatos)
        {                                           
            Animacion objAnimacion = new Animacion(ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal().GetObjetoAnimacionActivo());
            objAnimacion.IniciarAnimacion();
            ReportAlbaran objReportAlbaran = new ReportAlbaran(objDataTableDatos);
            objReportAlbaran.Run();
            FormVisorReportAlbaran objFormVisorReportAlbaran = new FormVisorReportAlbaran();
            objFormVisorReportAlbaran.objViewer.Document = objReportAlbaran.Document;
            objAnimacion.DetenerAnimacion();
            objFormVisorReportAlbaran.Show();
            objFormVisorReportAlbaran.Activate();
        }

        /// <summary>
        /// With bMostrarDialogoImpresion false, the report prints using the report's own printer
        /// settings. If the dialog is cancelled, nothing is printed. Print is called with false and
        /// true whenever the report prints.
        /// </summary>
        public void ImprimirReportAlbaran(DataTable objDataTableDatos, bool bMostrarDialogoImpresion)
        {
            ReportAlbaran objReportAlbaran = new ReportAlbaran(objDataTableDatos);
            objReportAlbaran.Run();
            if (bMostrarDialogoImpresion)
            {
                // The dialog gets a fresh PrintDocument, and on OK only the chosen PrinterSettings
                // are copied to the report's printer.
                System.Windows.Forms.PrintDialog objPrintDialog = new PrintDialog();
                objPrintDialog.Document = new System.Drawing.Printing.PrintDocument();
                if (objPrintDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)                                     
                {
                    objReportAlbaran.Document.Printer.PrinterSettings = objPrintDialog.PrinterSettings;
                }                
                else
                {
                    return;
                }
            }
            objReportAlbaran.Document.Print(false, true);
        }
        

        /// <summary>
        /// Construye los datos para el informe en un datatable.
        /// </summary>
        /// <returns></returns> Devuelve un datatable con los datos para el informe de un albaran.
        /// <returns></returns> Si los datos son incorrectos devuelve null.
        private DataTable ConstruirDataTableParaInforme()
        {
            if (ComprobacionesErrorProvider())
            {
                BBDD objConexionORATHOR = BBDDOrathor.GetConexionPrincipal();
                DataTable dtDatosInforme = new DataTable();            
                dtDatosInforme.Columns.Add("IntercambioOalbaran", Type.GetType("System.Boolean"));
                dtDatosInforme.Columns.Add("NombreCliente", Type.GetType("System.String"));
                dtDatosInforme.Columns.Add("DireccionCliente", Type.GetType("System.String"));
                dtDatosInforme.Columns.Add("DireccionComplementoCliente", Type.GetType("System.String"));
                dtDatosInforme.Columns.Add("NumeroAlbaran", Type.GetType("System.String"));
                dtDatosInforme.Columns.Add("Fecha", Type.GetType("System.String"));
                dtDatosInforme.Columns.Add("MatriculaVehiculo", Type.GetType("System.String"));
                dtDatosInforme.Columns.Add("MatriculaSemiremolque", Type.GetType("System.String"));
                dtDatosInforme.Columns.Add("Tara", Type.GetType("System.String"));
                dtDatosInforme.Columns.Add("Conductor", Type.GetType("System.String"));
                dtDatosInforme.Columns.Add("DireccionDestino", Type.GetType("System.String"));
                dtDatosInforme.Columns.Add("Articulo", Type.GetType("System.String"));
                dtDatosInforme.Columns.Add("PesoNeto", Type.GetType("System.String"));
                dtDatosInforme.Columns.Add("Observaciones", Type.GetType("System.String"));
                dtDatosInforme.Columns.Add("NombreEmpresa", Type.GetType("System.String"));
                dtDatosInforme.Columns.Add("DireccionEmpresa", Type.GetType("System.String"));
                dtDatosInforme.Columns.Add("DireccionComplementoEmpresa", Type.GetType("System.String"));
                dtDatosInforme.Columns.Add("CIF", Type.GetType("System.String"));
                dtDatosInforme.Columns.Add("Telefono", Type.GetType("System.String"));
                dtDatosInforme.Columns.Add("FAX", Type.GetType("System.String"));
                dtDatosInforme.Columns.Add("Email", Type.GetType("System.String"));                
                DataRow drDatosInforme = dtDatosInforme.NewRow();

                long lCodigoCliente;
                // In client-sale mode IntercambioOalbaran is false and the client name and both
                // address lines are filled. Otherwise it is true, and those three client columns
                // stay DBNull in the row.
                if (objZalvovexCheckEditorVentaCliente.Checked)
                {
                    // The client address lines are read from the database by the client code
                    // parsed from the code field, while the name is the description text already
                    // on screen.
                    lCodigoCliente = Convert.ToInt64(objZalvovexTextEditorCodigoCliente.Text.Trim());
                    drDatosInforme["IntercambioOalbaran"] = false;
                    drDatosInforme["NombreCliente"] = objZalvovexTextEditorDescripcionCliente.Text;
                    drDatosInforme["DireccionCliente"] = SQLOrathor.Tablas.TeCli.Direccion(lCodigoCliente, objConexionORATHOR);
                    drDatosInforme["DireccionComplementoCliente"] = SQLOrathor.Tablas.TeCli.DireccionComplemento(lCodigoCliente, objConexionORATHOR);
                }
                else
                {
                    drDatosInforme["IntercambioOalbaran"] = true;
                }

                drDatosInforme["NumeroAlbaran"] = objZalvovexTextEditorNumeroAlbaran.Text.Trim();
                // Two-digit day and month, four-digit year and a 24-hour time with seconds. In a
                // custom format the "/" is replaced by the current culture's date separator.
                drDatosInforme["Fecha"] = objZalvovexDateTimeEditorFechaHora.DateTime.ToString("dd/MM/yyyy HH:mm:ss");
                drDatosInforme["MatriculaVehiculo"] = objZalvovexTextEditorMatricula.Text.Trim();
                // The tare put in the report is read again from the database by plate code, not
                // from the tare editor, so an edited tare on screen does not reach the report.
                long lCodigoMatricula = SQLOrathor.Tablas.Net11Matriculas.CodigoMatricula(objZalvovexTextEditorMatricula.Text.Trim(), objConexionORATHOR);
                drDatosInforme["MatriculaSemiremolque"] = SQLOrathor.Tablas.Net11Matriculas.MatriculaSemiremolque(lCodigoMatricula, objConexionORATHOR);
                drDatosInforme["Tara"] = SQLOrathor.Tablas.Net11Matriculas.Tara(lCodigoMatricula, objConexionORATHOR);
                drDatosInforme["Conductor"] = objZalvovexComboEditorConductor.Text.Trim();
                drDatosInforme["DireccionDestino"] = objZalvovexTextEditorDireccion.Text.Trim();
                drDatosInforme["Articulo"] = objZalvovexTextEditorDescripcionArticulo.Text.Trim();
                // Net weight is taken from the editor's Text, so it prints as it is displayed
                // rather than as the numeric Value.
                drDatosInforme["PesoNeto"] = objZalvovexNumericEditorPesoNeto.Text.Trim();
                drDatosInforme["Observaciones"] = objZalvovexTextEditorObservaciones.Text.Trim();
                // Company name, address lines, CIF, phone, fax and email are each fetched by a
                // separate call that takes only the connection.
                drDatosInforme["NombreEmpresa"] = SQLOrathor.Tablas.Empresa.Descripcion(objConexionORATHOR);
                drDatosInforme["DireccionEmpresa"] = SQLOrathor.Tablas.Empresa.Direccion(objConexionORATHOR);
                drDatosInforme["DireccionComplementoEmpresa"] = SQLOrathor.Tablas.Empresa.DireccionComplemento(objConexionORATHOR);
                drDatosInforme["CIF"] = SQLOrathor.Tablas.Empresa.CIF(objConexionORATHOR);
                drDatosInforme["Telefono"] = SQLOrathor.Tablas.Empresa.Telefono(objConexionORATHOR);
                drDatosInforme["FAX"] = SQLOrathor.Tablas.Empresa.Fax(objConexionORATHOR);
                drDatosInforme["Email"] = SQLOrathor.Tablas.Empresa.Email(objConexionORATHOR);             

                dtDatosInforme.Rows.Add(drDatosInforme);
                return dtDatosInforme;
            }
            return null;
        }


        #endregion

        /// <summary>
        /// After the calendar drop-down closes, the picked year, month and day are kept, and the
        /// time is replaced with the current hour, minute and second. A day picked at 14:07:09
        /// becomes that day at 14:07:09.
        /// </summary>
        private void objZalvovexDateTimeEditorFechaHora_AfterCloseUp(object sender, EventArgs e)
        {
            objZalvovexDateTimeEditorFechaHora.DateTime = new DateTime(objZalvovexDateTimeEditorFechaHora.DateTime.Year, objZalvovexDateTimeEditorFechaHora.DateTime.Month, objZalvovexDateTimeEditorFechaHora.DateTime.Day, System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second);
        }

        /// <summary>
        /// Passes the form's Name to GestionCantera.liberarReferencia when the form closes.
        /// </summary>
        private void FormEmisionAlbaranes_Closed(object sender, EventArgs e)
        {
            ORATHOR.Comunicacion.ModuloGestionComercial.GestionCantera.liberarReferencia(this.Name);
        }

        /// <summary>
        /// On every plate value change, the driver items are cleared and reloaded for the plate
        /// code looked up from the trimmed text, then the combo is enabled. This means one database
        /// lookup for each change.
        /// </summary>
        private void objZalvovexTextEditorMatricula_ValueChanged(object sender, EventArgs e)
        {
            BBDD objConexionORATHOR = BBDDOrathor.GetConexionPrincipal();            
            objZalvovexComboEditorConductor.Items.Clear();
            long lCodigoMatricula = SQLOrathor.Tablas.Net11Matriculas.CodigoMatricula(objZalvovexTextEditorMatricula.Text.Trim(), objConexionORATHOR);
            Combos.CargarComboConductores(ref objZalvovexComboEditorConductor, lCodigoMatricula, objConexionORATHOR);
            objZalvovexComboEditorConductor.Enabled = true;
        }

        /// <summary>
        /// Appends a ScreenId built from two fixed strings to the caption. Because it uses +=, each
        /// extra call appends the id again.
        /// </summary>
        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("11", "1100113");
            this.Text += screenId;
        }
    }
}
