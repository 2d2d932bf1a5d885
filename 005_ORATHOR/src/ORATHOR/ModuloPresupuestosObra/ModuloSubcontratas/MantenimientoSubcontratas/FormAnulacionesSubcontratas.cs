/*
 * Shows one subcontract contract that is about to be annulled, lets the user annul it, and then
 * lets them reassign suppliers to its chapters or descompuestos. The constructor stores the work,
 * supplier and contract codes. InitializeForm then fills the read-only header, the contract,
 * payment and balance totals, and the grid, which RefrescarGrid loads and RefrescarColumnasGrid
 * completes. Aceptar annuls the contract in a transaction and sets bAceptar, which unlocks the
 * grid's supplier button. That button removes the annulment rows for the clicked row and opens a
 * supplier form. After any cell button click, every row's CHECKANULAR cell is recomputed from the
 * database.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ORATHOR.Comunicacion;
using ORATHOR.LogicaDeNegocio;
using Zalvovex.BasesDatos;
using BrariTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.WinForms.Util;
using System.Data;
using GarlaVan;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;

namespace ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.MantenimientoSubcontratas
{
    /// <summary>
    /// FormAnulacionesSubcontratas
    /// </summary>
    public partial class FormAnulacionesSubcontratas : Form, IScreenId
    {
        
        #region Variables

        /// <summary>
        /// Static, so these three codes are shared by every instance of the form; InitializeForm,
        /// RefrescarGrid, RefrescarColumnasGrid and both click handlers read them after the
        /// constructor has set them.
        /// </summary>
        private static String sCodObra;
        private static long   iCodProv;
        private static long   iCodContrato;
        /// <summary>
        /// Set to true by InitializeForm when at least one grid row belongs to a chapter that
        /// Capitulo.Marcado reports; it is never reset. It decides whether the supplier button
        /// works at chapter level or at descompuesto level for every row.
        /// </summary>
        private bool bSubcontratadoCapituloEntero = false;
        /// <summary>
        /// Becomes true only after UpdateAnulacion returned true and the transaction was committed;
        /// while false, Aceptar can run and the supplier button only shows a message.
        /// </summary>
        private bool bAceptar = false;
        /// <summary>
        /// Rebuilt on each RefrescarGrid call and bound there to the grid and its dataset.
        /// </summary>
        ZalvovexGridBaseClass objZalvovexGridBaseClass;
        /// <summary>
        /// Roles of the current user, read in RefrescarGrid to find the role code given to the grid
        /// helper.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Created on first use by GetCore and then reused for the life of the form.
        /// </summary>
        private ICore objCore;
        #endregion

        #region Constructor
        /// <summary>
        /// FormAnulacionesSubcontratas
        /// </summary>
        public FormAnulacionesSubcontratas(String sCodigoObra, Int64 iCodigoProveedor, Int64 iCodigoContrato)
        {
            // InitializeComponent must run first so the controls exist, and the codes must be
            // stored before InitializeForm, which reads them to load every value on the form. The
            // regional pass and the title suffix run last, over controls already filled.
            InitializeComponent();
            sCodObra = sCodigoObra;
            iCodProv = iCodigoProveedor;
            iCodContrato = iCodigoContrato;
            InitializeForm();
            Regionalizar.recorrerControles(this, "1200178", DatosUser.Idioma);
            setScreenId();
        }

        #endregion
        
        #region Control de Metodos

        /// <summary>
        /// Descarga del Formulario
        /// </summary>
        /// <param name="sender">Objeto que envia evento</param>
        /// <param name="e">Evento</param>
        private void FormAnulacionesSubcontratas_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the reference held under this form's Name; the same call is also made from
            // FormClosed, so on a normal close it runs twice with the same Name.
            ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.LiberarReferencia(Name);
        }

        /// <summary>
        /// Descarga del Formulario
        /// </summary>
        /// <param name="sender">Objeto que envia evento</param>
        /// <param name="e">Evento</param>
        private void FormAnulacionesSubcontratas_FormClosed(object sender, FormClosedEventArgs e)
        {
            ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.LiberarReferencia(Name);
        }

        /// <summary>
        /// Frase Pulsado botón Salir
        /// </summary>
        /// <param name="sender">Objeto que envia evento</param>
        /// <param name="e">Evento</param>     
        private void objZalvovexButtonSalir_Click(object sender, EventArgs e)
        {
            // Closing fires FormClosing and FormClosed, which release the form's reference. Salir
            // is disabled after a successful annulment and is re-enabled only by the checkbox pass
            // in the cell button handler.
            Close();
        }

        /// <summary>
        /// Frase Pulsado botón Grid Controles (Botón - Proveedores)
        /// </summary>
        /// <param name="sender">Objeto que envia evento</param>
        /// <param name="e">Evento</param>     
        private void objZalvovexWinGridSubcontratas_ClickCellButton(object sender, CellEventArgs e)
        {
            try
            {
                // Read from the header editor, which InitializeForm filled with the stored work
                // code, and used as the work key for the deletes, the supplier forms and the
                // checkbox pass.
                String sCodigoObra = objZalvovexTextEditorCodigoObra.Text.Trim();
                Enumerados.TipoUnitario enumTipo;
                // Only the supplier button column triggers the delete-and-reassign path; clicks on
                // any other button column go straight to the checkbox pass below.
                if (e.Cell.Column.Key.ToUpper().Equals("BOTONPROVEEDOR"))
                {

                    // Reassignment is allowed only after this form has annulled the contract;
                    // before that the user gets an information message instead.
                    if (bAceptar == true) // si en algun momento se pulso aceptar
                    {
                        BBDD conn = BBDDOrathor.GetConexionPrincipal();
                        // Chapter path: the annulment rows are removed for the whole chapter of
                        // the clicked row, keyed by its CAPCOD cell and type.
                        if (bSubcontratadoCapituloEntero == true)
                        {
                            // The row's TIPOSUBC text, trimmed, is converted to the unit type
                            // passed to both the delete and the supplier form.
                            enumTipo = Enumerados.ToTipoUnitario(Convert.ToString(e.Cell.Row.Cells["TIPOSUBC"].Value).Trim());
                            try
                            {
                                // The delete and the commit share one transaction on the main
                                // connection. On failure it is rolled back and the exception is
                                // shown in FormException, and the supplier form below still opens.
                                conn.beginTransaction();
                                G12ProSu.DeleteAnulacionCapitulo(iCodContrato, sCodigoObra, Convert.ToString(e.Cell.Row.Cells["CAPCOD"].Value), enumTipo, conn);
                                conn.commitTransaction();
                            }
                            catch (Exception exp)
                            {
                                conn.rollbackTransaction();
                                FormException formException2 = new FormException(exp);
                                formException2.ShowDialog();
                            }
                            
                            //mostrar formulario de proveedores y precios para el capitulo
                            ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.GetFormProveedoresCapitulo(sCodigoObra, Convert.ToString(e.Cell.Row.Cells["CAPCOD"].Value), enumTipo).ShowDialog();
                        }
                        else
                        {
                            // Descompuesto path: the same type conversion is used, but the delete
                            // and the supplier form are keyed by both CAPCOD and PARDESCOD.
                            enumTipo = Enumerados.ToTipoUnitario(Convert.ToString(e.Cell.Row.Cells["TIPOSUBC"].Value).Trim());
                            try
                            {
                                // Each step asks BBDDOrathor for the main connection again, so
                                // begin, delete, commit and rollback act as one transaction only
                                // if it returns the same connection each time.
                                BBDDOrathor.GetConexionPrincipal().beginTransaction();
                                G12ProSu.DeleteAnulacionDescomp(iCodContrato, sCodigoObra, Convert.ToString(e.Cell.Row.Cells["CAPCOD"].Value),
                                                                 Convert.ToString(e.Cell.Row.Cells["PARDESCOD"].Value), enumTipo, BBDDOrathor.GetConexionPrincipal());
                                BBDDOrathor.GetConexionPrincipal().commitTransaction();

                            }
                            catch (Exception exp)
                            {
                                // On failure the change is rolled back and shown, and execution
                                // continues to the supplier form.
                                BBDDOrathor.GetConexionPrincipal().rollbackTransaction();
                                FormException formException2 = new FormException(exp);
                                formException2.ShowDialog();
                            }
                            // Opens the supplier form for this descompuesto modally, passing the
                            // row's PEND_CONSTRUIR value converted to decimal.
                            ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.GetFormProveedoresDescompuesto(sCodigoObra, Convert.ToString(e.Cell.Row.Cells["CAPCOD"].Value),
                                                                                Convert.ToString(e.Cell.Row.Cells["PARDESCOD"].Value),
                                                                                Convert.ToDecimal(e.Cell.Row.Cells["PEND_CONSTRUIR"].Value), enumTipo).ShowDialog();


                        }
                        
                    }
                    else
                    {
                        // Shown when the contract has not yet been annulled from this form.
                        ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("Debe anular subcontrata para\nasignar un nuevo proveedor"),Regionalizar.traducirTexto("Información"),ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);
                    }
                    
                }
                // Runs after every cell button click, whatever the column and whether or not the
                // path above ran, and sets each row's checkbox from the database.
                foreach (UltraGridRow rowRegistro in objZalvovexWinGridSubcontratas.Rows)
                {
                    enumTipo = Enumerados.ToTipoUnitario(Convert.ToString(rowRegistro.Cells["TIPOSUBC"].Value).Trim());
                    // When the row's work, chapter, descompuesto and type have a supplier without
                    // a price request, the checkbox is ticked and editable and Salir is enabled
                    // again; otherwise it is cleared and disabled. Example: with three rows and
                    // only one matching, only that row ends ticked and Salir becomes usable.
                    if (G12ProSu.ExisteProveedorSinPedirPrecio(sCodigoObra, Convert.ToString(rowRegistro.Cells["CAPCOD"].Value),
                                                               Convert.ToString(rowRegistro.Cells["PARDESCOD"].Value),
                                                               enumTipo, BBDDOrathor.GetConexionPrincipal()) == true)
                    {
                        rowRegistro.Cells["CHECKANULAR"].Value = 1;
                        rowRegistro.Cells["CHECKANULAR"].Activation = Activation.AllowEdit;
                        objZalvovexButtonSalir.Enabled = true;

                    }
                    else
                    {
                        rowRegistro.Cells["CHECKANULAR"].Activation = Activation.Disabled;
                        rowRegistro.Cells["CHECKANULAR"].Value = 0;
                    }


                }
            }
            catch (BrariTorException exp)
            {
                // BrariTorException and any other exception are both logged and shown through the
                // standard error message; the checkbox pass stops at the failing row.
                Log.LogException(exp);
                LogicaNegocio.MensajeErrorEstandar(exp);
            }
            catch (Exception exp)
            {
                Log.LogException(exp);
                LogicaNegocio.MensajeErrorEstandar(exp);
            }
        }

        /// <summary>
        /// Modificar el registro seleccionado 
        /// </summary>
        /// <param name="sender">Objeto que envia evento</param>
        /// <param name="e">Evento</param>
        private void objZalvovexButtonAceptar_Click(object sender, EventArgs e)
        {
            // Once bAceptar is true the click does nothing, so the contract can be annulled only
            // once per form.
            if (bAceptar == false)
            {
                DialogResult drResult;
                drResult = ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿Esta seguro de anular esta subcontrata?"), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Information);
                // Any answer other than Yes leaves the database and the form unchanged.
                if (drResult == DialogResult.Yes)
                {
                    BBDD conn = BBDDOrathor.GetConexionPrincipal();
                    try
                    {
                        conn.beginTransaction();
                        // UpdateAnulacion's boolean result decides the rest. A false result still
                        // commits the transaction but leaves bAceptar and both buttons as they
                        // were.
                        bool bAnulado = G12Subco.UpdateAnulacion(iCodContrato, conn) == true;
                        if (bAnulado && objZalvovexWinGridSubcontratas.ActiveRow != null)
                        {
                            // Only the grid's active row, if there is one, is disabled; other rows
                            // keep their activation.
                            objZalvovexWinGridSubcontratas.ActiveRow.Activation = Activation.Disabled;
                        }
                        conn.commitTransaction();
                        if (bAnulado)
                        {
                            // Set after the commit, so bAceptar is true only for an annulment that
                            // was committed. Disabling Salir keeps the user in the form until the
                            // checkbox pass in the cell button handler finds a row and enables it
                            // again.
                            bAceptar = true;
                            objZalvovexButtonSalir.Enabled = false;
                            objZalvovexButtonAceptar.Enabled = false;
                        }

                    }
                    catch (BrariTorException exp)
                    {
                        // Either exception type rolls back the transaction and is logged and
                        // shown; bAceptar stays false, so Aceptar can be pressed again.
                        conn.rollbackTransaction();
                        Log.LogException(exp);
                        LogicaNegocio.MensajeErrorEstandar(exp);
                    }
                    catch (Exception exp)
                    {
                        conn.rollbackTransaction();
                        Log.LogException(exp);
                        LogicaNegocio.MensajeErrorEstandar(exp);
                    }
                }
            }
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Loads everything the form shows, in the order the calculations depend on: header data,
        /// contract totals, payments, the grid, balances and finally the chapter flag.
        /// </summary>
        private void InitializeForm()
        {
            // These empty tables are replaced by the query results below.
            DataTable dtDatos = new DataTable();
            DataTable dtPagosEfec = new DataTable();
            DataTable dtSaldos = new DataTable();
            BBDD conn = BBDDOrathor.GetConexionPrincipal();
            // Sets the button images and the four legend boxes at the bottom of the form, whose
            // appearances match the four kinds of subcontracted rows named in their labels.
            objZalvovexButtonSalir.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();
            objZalvovexButtonAceptar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();

            objZalvovexUltraPictureBoxCapCompleto.Appearance = VelvoRia.LogicaNegocio.Apariencias.CapituloSubcontratadoCompleto();
            objZalvovexUltraPictureBoxDescCompleto.Appearance = VelvoRia.LogicaNegocio.Apariencias.DescompuestoSubcontratadoANivelDeCapitulo();
            objZalvovexUltraPictureBoxCapParcial.Appearance = VelvoRia.LogicaNegocio.Apariencias.CapituloSubcontratadoParcialmente();
            objZalvovexUltraPictureBoxDescParcial.Appearance = VelvoRia.LogicaNegocio.Apariencias.DescompuestoSubcontratadoIndividualmente();
            
            //datos de la subcontrata
            objZalvovexNumericEditorContrato.Value = iCodContrato;
            // Header fields come straight from the stored codes; the work description and the
            // supplier name are looked up on the main connection.
            objZalvovexTextEditorCodigoObra.Text = sCodObra;
            objZalvovexTextEditorDescripcionObra.Text = Obra.Descripcion(sCodObra,conn);
            objZalvovexNumericEditorCodigoProveedor.Value = iCodProv;
            objZalvovexTextEditorNombreProveedor.Text = RePro.NombreCompleto(iCodProv, conn);
            // Each date is queried twice, once to compare it with the database's null date and
            // once to assign it. A null date leaves the editor empty instead of showing that null
            // value.
            if (G12Subco.FechaInicio(iCodContrato, conn) != conn.SQL.NuloFecha())
            { objZalvovexDateTimeEditorFechaInicio.Value = G12Subco.FechaInicio(iCodContrato, conn); }
            else
            { objZalvovexDateTimeEditorFechaInicio.Value = null; }

            if (SubCoFac.UltimaFechaFactura(sCodObra, iCodProv, iCodContrato, conn) != conn.SQL.NuloFecha())
            { objZalvovexDateTimeEditorSucontrata.Value = SubCoFac.UltimaFechaFactura(sCodObra, iCodProv, iCodContrato, conn); }
            else
            { objZalvovexDateTimeEditorSucontrata.Value = null; }

            if (MedProdu.FechaUltima(sCodObra, DateTime.Now, conn) != conn.SQL.NuloFecha())
            { objZalvovexDateTimeEditorMedicion.Value = MedProdu.FechaUltima(sCodObra, DateTime.Now, conn);}
            else
            {objZalvovexDateTimeEditorMedicion.Value = null;}

            //datos totales de la subcontrata
            dtDatos = G12Subco.MontosContrato(iCodContrato, conn);
            // With no row, the three contract editors keep their designer values. Otherwise the
            // total is the base amount plus VAT: MONTOBI 1000 and MONTOIVA 210 give 1210.
            if (dtDatos.Rows.Count > 0)
            {
                decimal dImpBI = Convert.ToDecimal(dtDatos.Rows[0]["MONTOBI"]);
                decimal dImpIva = Convert.ToDecimal(dtDatos.Rows[0]["MONTOIVA"]);
                objZalvovexCurrencyEditorMontoSub.Value = dImpBI;
                objZalvovexCurrencyEditorIvaSub.Value = dImpIva;
                objZalvovexCurrencyEditorTotalSub.Value = (dImpBI + dImpIva);

            }

            //pagos efectuados
            decimal dTotal = 0; decimal dIva = 0; decimal dAkum = 0; decimal dPagoBruto = 0; decimal dPagoIVA = 0; decimal dPagoTOTAL = 0;
            // Advances: TOTAL_ANTICIPO goes to dAkum and IVA_ANTICIPO to dPagoIVA; both stay 0
            // when the query returns no row.
            dtPagosEfec = G12Subco.TotalesAnticipo(sCodObra, iCodProv, iCodContrato, conn);
            if (dtPagosEfec.Rows.Count > 0 )
            {
                dAkum = Convert.ToDecimal(dtPagosEfec.Rows[0]["TOTAL_ANTICIPO"]);
                dPagoIVA = Convert.ToDecimal(dtPagosEfec.Rows[0]["IVA_ANTICIPO"]);
            }
                
            // Invoices: TOTAL_FACTURA goes to dPagoBruto and IVA_FACTURA to dPagoTOTAL; both stay
            // 0 when the query returns no row.
            dtDatos = SubCoFac.TotalesFactura(sCodObra, iCodProv, iCodContrato, conn);
            if (dtDatos.Rows.Count > 0)
            {
                dPagoBruto = Convert.ToDecimal(dtDatos.Rows[0]["TOTAL_FACTURA"]);
                dPagoTOTAL = Convert.ToDecimal(dtDatos.Rows[0]["IVA_FACTURA"]);
            }
            
            // The net amount paid is invoice total minus invoice VAT, plus advance total minus
            // advance VAT; payment VAT is the sum of both VAT parts. Example: invoices of 1210
            // with 210 VAT and advances of 605 with 105 VAT give 1000 + 500 = 1500 net, 315 VAT
            // and 1815 total.
            dTotal = (dPagoBruto - dPagoTOTAL) + (dAkum - dPagoIVA);
            dIva = (dPagoTOTAL + dPagoIVA);
            objZalvovexCurrencyEditorMontoPag.Value = dTotal;
            objZalvovexCurrencyEditorIvaPag.Value = dIva;
            objZalvovexCurrencyEditorTotalPag.Value = (dTotal + dIva);
            // This must run after the contract totals are set, because RefrescarColumnasGrid
            // compares produced amounts with objZalvovexCurrencyEditorTotalSub. It must also run before
            // the chapter check below, which walks the rows it loads.
            RefrescarGrid();
            //saldos
            objZalvovexCurrencyEditorMontoSal.Value = (Convert.ToDecimal(objZalvovexCurrencyEditorMontoSub.Value) - Convert.ToDecimal(objZalvovexCurrencyEditorMontoPag.Value));
            // Each balance is the contract value minus the matching payment value. Example:
            // contract 1000/210/1210 against payments 600/126/726 gives balances of 400, 84 and
            // 484.
            objZalvovexCurrencyEditorIvaSal.Value = (Convert.ToDecimal(objZalvovexCurrencyEditorIvaSub.Value) - Convert.ToDecimal(objZalvovexCurrencyEditorIvaPag.Value));
            objZalvovexCurrencyEditorTotalSal.Value = (Convert.ToDecimal(objZalvovexCurrencyEditorTotalSub.Value) - Convert.ToDecimal(objZalvovexCurrencyEditorTotalPag.Value));

            // Any row whose chapter Capitulo.Marcado reports sets bSubcontratadoCapituloEntero;
            // one such row is enough, and an empty grid leaves it false. This check runs after
            // RefrescarGrid because it walks the rows that call loaded.
            if (objZalvovexWinGridSubcontratas.Rows.Count > 0)
            {
                foreach (UltraGridRow rowRegistro in objZalvovexWinGridSubcontratas.Rows)
                {
                    if (Capitulo.Marcado(sCodObra, Convert.ToString(rowRegistro.Cells["CAPCOD"].Value).Trim(), conn) == true)
                    {
                        bSubcontratadoCapituloEntero = true;
                    }
                }
            }
        }

        
        /// <summary>
        /// Refrescar el grid
        /// </summary>
        private void RefrescarGrid()
        {
            // An error at any step is logged and shown, and the grid keeps whatever configuration
            // was applied before it.
            try
            {

                BBDD conn = BBDDOrathor.GetConexionPrincipal();
                // Filled from the annulment rows for the stored contract, work and supplier; the
                // grid helper is then rebuilt on this dataset.
                DataSet dsParDesc = new DataSet();

                //asignar el datados al objeto de dataset
                dsParDesc = G12SubPr.dsDatosAnulacion(iCodContrato, sCodObra, iCodProv, conn);


                //crear las nuevas columnas del grid
                objZalvovexGridBaseClass = new ZalvovexGridBaseClass(ref objZalvovexWinGridSubcontratas, ref dsParDesc, false, conn, new string[] { "" });

                //Inicializar los eventos
                objZalvovexGridBaseClass.inicializarEventos();

                //Insertamos cada una de las columnas del grid
                objZalvovexGridBaseClass.InsertarColumnaGrid("OBRCOD", "Obra", 80, 40, 160, 20, false, false, false, "Izquierda", 0);
                objZalvovexGridBaseClass.InsertarColumnaGrid("PRRCOD", "Proveedor", 80, 40, 160, 20, false, false, false, "Izquierda", 0);
                objZalvovexGridBaseClass.InsertarColumnaGrid("SUBCOCOD", "Contrato", 80, 40, 160, 20, false, false, false, "Izquierda", 0);
                // CAPCOD, PARDESCOD, TIPOSUBC and PEND_CONSTRUIR are read by key in the cell
                // button handler and in InitializeForm, so these keys must match the dataset's
                // column names.
                objZalvovexGridBaseClass.InsertarColumnaGrid("CAPCOD", "Capítulo", 80, 40, 160, 20, false, true, true, "Izquierda", 0);
                objZalvovexGridBaseClass.InsertarColumnaGrid("CAPITULO", "Descripción\nCapítulo", 200, 40, 250, 50, false, true, true, "Izquierda", 0);
                objZalvovexGridBaseClass.InsertarColumnaGrid("PARDESCOD", "Descompuesto", 100, 42, 168, 20, false, true, true, "Izquierda", 0);
                objZalvovexGridBaseClass.InsertarColumnaGrid("DESCOMPUESTO", "Descripción\nDescompuesto", 250, 42, 300, 50, false, true, true, "Izquierda", 0);
                objZalvovexGridBaseClass.InsertarColumnaGrid("TIPOSUBC", "Tipo", 70, 45, 120, 5, false, true, true, "Izquierda", 0);
                objZalvovexGridBaseClass.InsertarColumnaGrid("UNIDADES", "Uds.\nContratadas", 110, 42, 168, 20, false, true, true, "Derecha", 0);
                objZalvovexGridBaseClass.InsertarColumnaGrid("UNID_CONSTRUIDAS", "Uds.\nConstruidas", 110, 42, 168, 20, false, true, true, "Derecha", 0);
                objZalvovexGridBaseClass.InsertarColumnaGrid("PEND_CONSTRUIR", "Pendientes", 105, 42, 168, 20, false, true, true, "Derecha", 0);
                objZalvovexGridBaseClass.InsertarColumnaGrid("BI_ORIGINAL", "BI Original", 100, 45, 180, 20, false, true, true, "Derecha", 0);
                objZalvovexGridBaseClass.InsertarColumnaGrid("IVA_ORIGINAL", "IVA Original", 115, 42, 168, 20, false, true, true, "Derecha", 0);
                objZalvovexGridBaseClass.InsertarColumnaGrid("BI_PRODUCIDO", "BI Producido", 115, 42, 168, 20, false, true, true, "Derecha", 0);
                objZalvovexGridBaseClass.InsertarColumnaGrid("IVA_PRODUCIDO", "IVA Producido", 120, 45, 180, 20, false, true, true, "Derecha", 0);
                objZalvovexGridBaseClass.InsertarColumnaGrid("MONTO_FACTURADO", "Facturado", 105, 42, 168, 20, false, true, true, "Derecha", 0);
                objZalvovexGridBaseClass.InsertarColumnaGrid("IVA_FACTURADO", "IVA", 105, 42, 168, 20, false, true, true, "Derecha", 0);
                // BOTONPROVEEDOR and CHECKANULAR are the keys the click handler and the checkbox
                // pass look up, so renaming either here breaks them.
                objZalvovexGridBaseClass.InsertarColumnaGrid("BOTONPROVEEDOR", "", 20, 20, 20, 0, false, false, true, "Izquierda", 0);
                objZalvovexGridBaseClass.InsertarColumnaGrid("CHECKANULAR", "", 20, 20, 20, 0, false, false, true, "Izquierda", 0);

                // indicamos que las columnas externas
                objZalvovexGridBaseClass.setColumnaExterna("CAPITULO", true, 4);
                // CAPITULO, DESCOMPUESTO, MONTO_FACTURADO and IVA_FACTURADO are filled by
                // RefrescarColumnasGrid after loading. The number given with each matches its
                // insertion position above, counting from zero: CAPITULO is 4 and BOTONPROVEEDOR
                // is 17.
                objZalvovexGridBaseClass.setColumnaExterna("DESCOMPUESTO", true, 6);
                objZalvovexGridBaseClass.setColumnaExterna("MONTO_FACTURADO", true, 15);
                objZalvovexGridBaseClass.setColumnaExterna("IVA_FACTURADO", true, 16);
                objZalvovexGridBaseClass.setColumnaExterna("BOTONPROVEEDOR", true, 17);

                //Definir cabecera de grid a dos lineas
                objZalvovexGridBaseClass.setHeaderLines(2);
                //formatos no monetarios
                objZalvovexGridBaseClass.setDecimal("UNIDADES", "nnn.nn");
                // Unit columns get a two-decimal number format, and the amount columns below get a
                // money format.
                objZalvovexGridBaseClass.setDecimal("UNID_CONSTRUIDAS", "nnn.nn");
                objZalvovexGridBaseClass.setDecimal("PEND_CONSTRUIR", "nnn.nn");
                //formatos monetarios
                objZalvovexGridBaseClass.setMoneda("BI_ORIGINAL", "nnnnnnnnnnnnnnn.nn");
                objZalvovexGridBaseClass.setMoneda("IVA_ORIGINAL", "nnnnnnnnnnnnnnn.nn");
                objZalvovexGridBaseClass.setMoneda("BI_PRODUCIDO", "nnnnnnnnnnnnnnn.nn");
                objZalvovexGridBaseClass.setMoneda("IVA_PRODUCIDO", "nnnnnnnnnnnnnnn.nn");
                objZalvovexGridBaseClass.setMoneda("MONTO_FACTURADO", "nnnnnnnnnnnnnnn.nn");
                objZalvovexGridBaseClass.setMoneda("IVA_FACTURADO", "nnnnnnnnnnnnnnn.nn");

                // CHECKANULAR becomes a checkbox column, and BOTONPROVEEDOR becomes an edit button
                // with the clients image, excluded from filters and summaries.
                objZalvovexGridBaseClass.SetCheck("CHECKANULAR");
                objZalvovexGridBaseClass.setBotonEditar("BOTONPROVEEDOR", IxraRex.Imagenes.GetBotonClientes());
                objZalvovexGridBaseClass.setPermitirFiltros("BOTONPROVEEDOR", false);
                objZalvovexGridBaseClass.setPermitirSumarios("BOTONPROVEEDOR", false);

                // The same identifier is used by the constructor's regional pass, by setScreenId
                // and by the role permission check below; the grid identifier appends "-1" to it
                // through the Tag.
                objZalvovexGridBaseClass.IdFormulario = "1200178";

                objZalvovexWinGridSubcontratas.Tag = "1200178" + "-" + "1";
                objZalvovexGridBaseClass.IdGrid = objZalvovexWinGridSubcontratas.Tag.ToString();

                bool bEncontrado = false;
                Rol objrol = null;
                roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);

                // Stops at the first role of the current user that has permission for this
                // identifier; if no role has it, IdRol is left unset.
                for (int i = 0; i < roles.getSize() && !bEncontrado; i++)
                {
                    objrol = roles.getAt(i);
                    bEncontrado = objrol.tienePermisos("1200178");
                }

                if (bEncontrado)
                {
                    objZalvovexGridBaseClass.IdRol = objrol.Codigo;
                }

                // The helper's refresh loads the rows, and RefrescarColumnasGrid must follow
                // because it fills cells of those rows.
                objZalvovexGridBaseClass.RefrescarGrid();
                RefrescarColumnasGrid();
            }
            catch (BrariTorException exp)
            {
                Log.LogException(exp);
                LogicaNegocio.MensajeErrorEstandar(exp);
            }
            catch (Exception exp)
            {
                Log.LogException(exp);
                LogicaNegocio.MensajeErrorEstandar(exp);
            }
        }

        /// <summary>
        /// Devuelve el acceso al núcleo, creándolo si no existe
        /// </summary>
        /// <returns></returns>
        private ICore GetCore()
        {
            // objCore is created on the first call and reused afterwards.
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore; 
        }


        /// <summary>
        /// RefrescarColumnasGrid
        /// </summary>  
        private void RefrescarColumnasGrid()
        {
            BBDD conn = BBDDOrathor.GetConexionPrincipal();
            DataTable dtDatosFactura = new DataTable();
            decimal dTotalProducido = 0;
            decimal bRet = 0;
            if (objZalvovexWinGridSubcontratas.Rows.Count > 0)
            {
                // Each row gets its chapter and descompuesto descriptions looked up by its own
                // OBRCOD, CAPCOD and PARDESCOD cells.
                foreach (UltraGridRow rowRegistro in objZalvovexWinGridSubcontratas.Rows)
                {
                    rowRegistro.Cells["CAPITULO"].Value = Capitulo.Descripcion(rowRegistro.Cells["OBRCOD"].Text.Trim(), rowRegistro.Cells["CAPCOD"].Text.Trim(),BBDDOrathor.GetConexionPrincipal());
                    rowRegistro.Cells["DESCOMPUESTO"].Value = Pardesco.Descripcion(rowRegistro.Cells["OBRCOD"].Text.Trim(), rowRegistro.Cells["PARDESCOD"].Text.Trim(),BBDDOrathor.GetConexionPrincipal());

                    // The invoiced-totals query uses only the stored contract codes, so it runs
                    // once per row and every row receives the same MONTO_FACTURADO and
                    // IVA_FACTURADO values.
                    dtDatosFactura = SubCoFac.TotalesFacturado(sCodObra, iCodProv, iCodContrato, conn);
                    if (dtDatosFactura.Rows.Count > 0)
                    {
                        rowRegistro.Cells["MONTO_FACTURADO"].Value = Convert.ToDecimal(dtDatosFactura.Rows[0]["MONTO_FACTURADO"]);
                        rowRegistro.Cells["IVA_FACTURADO"].Value = Convert.ToDecimal(dtDatosFactura.Rows[0]["IVA_FACTURADO"]);
                    }
                    // BI_PRODUCIDO is summed across rows and, after each row, compared with the
                    // contract total including VAT. The group title becomes "A cobrar" when the
                    // running sum is higher, "A pagar" when lower, and stays unchanged when equal.
                    // Example: with a total of 1210 and rows producing 600 and 700, the result is
                    // -610 ("A pagar") and then 90 ("A cobrar").
                    dTotalProducido = dTotalProducido + Convert.ToDecimal(rowRegistro.Cells["BI_PRODUCIDO"].Value);
                    bRet = dTotalProducido - Convert.ToDecimal(objZalvovexCurrencyEditorTotalSub.Value);
                    if (bRet > 0)
                    {
                        objZalvovexGroupBoxSaldos.Text = "A cobrar";
                    }
                    else if(bRet < 0)
                    {
                        objZalvovexGroupBoxSaldos.Text = "A pagar";
                    }
                }
            }

        }

        #endregion

        /// <summary>
        /// Appends the screen identifier text to the form title; the constructor calls it once, and
        /// each further call would append the text again.
        /// </summary>
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("12", "1200178");
            this.Text = this.Text + screenId.ToString();
        }
    }
}
