/*
 * Shows and edits the advance payments (anticipos) of one subcontract contract, identified by
 * obra, proveedor and contrato codes. The constructor stores those codes in static fields, and
 * InitializeForm reads them to fill the read-only header from the database. InitializeForm then
 * builds the grid through ZalvovexGridSoloClass over SubCoAnticip and works out the remaining
 * advance balance in dSaldoImporte. Grid events recompute each row's IVA and total, or its amount
 * from a percentage, and CalcularTotales sums every row into the bottom editors. Aceptar validates
 * and stores only the last grid row in a transaction, Contabilizar marks the selected anticipo as
 * posted, and Borrar deletes and then calls InitializeForm again to rebuild everything.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Zalvovex.BasesDatos;
using IxraRex;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using WelriTor = WelriTor;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using BrariTor;
using GarlaVan;
using VelvoRia.SQLOrathor;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using Tablas = VelvoRia.SQLOrathor.Tablas;

namespace ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.MantenimientoSubcontratas
{
    public partial class FormAnticiposSubcontratas : System.Windows.Forms.Form, IScreenId
    {
        #region Atributos
        /// <summary>
        /// Grid helper that owns loading, column setup and row creation for the anticipos grid;
        /// InitializeForm creates a new one each time it runs, including after Borrar.
        /// </summary>
        private ZalvovexGridSoloClass objZalvovexGridSoloClass;
        /// <summary>Variable con el Código de Obra</summary>		
        static string sCodObra;
        /// <summary>Variable con el Código de Proveedor</summary>		
        static long iCodProv;
        /// <summary>Variable con el Número de Contrato</summary>		
        static long iCodContrato;
        /// <summary>Variable decimal de cálculo de Impporte de Anticipo</summary>		
        decimal dSaldoImporte = 0;
        /// <summary>
        /// Roles of the current user, read in InitializeForm; the first one with permission for
        /// screen "1200177" supplies the grid helper's IdRol.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Core interface instance, created on first use by GetCore and reused afterwards.
        /// </summary>
        private ICore objCore;
        #endregion

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="iCodigoProveedor"></param>
        /// <param name="iCodigoContrato"></param>
        public FormAnticiposSubcontratas(string sCodigoObra, long iCodigoProveedor, long iCodigoContrato)
        {
            // Must run first so the buttons and editors exist before their images and values are
            // set below.
            InitializeComponent();
            objZalvovexButtonSalir.Appearance.Image = Imagenes.GetBotonSalir();
            objZalvovexButtonBorrar.Appearance.Image = Imagenes.GetBotonEliminar();
            objZalvovexButtonAceptar.Appearance.Image = Imagenes.GetBotonConfirmar();
            objZalvovexButtonImprimir.Appearance.Image = Imagenes.GetBotonImprimir();
            objZalvovexButtonRefrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
            objZalvovexButtonNuevaLinea.Appearance.Image = Imagenes.GetBotonInsertarLinea();

            // The codes go into static fields, so they are shared by every instance of this form;
            // they must be set before InitializeForm, which reads them for every lookup and for
            // the grid query.
            sCodObra = sCodigoObra;
            iCodProv = iCodigoProveedor;
            iCodContrato = iCodigoContrato;
            // Places the grid's error icon before any validation can show a message on it.
            ConfigurarErrorProviders();
            this.InitializeForm();
            // Walks all controls with the same screen id "1200177" used for the grid and the
            // title, in the current user's language.
            Regionalizar.recorrerControles(this, "1200177", DatosUser.Idioma);

            // Appends the screen id to the window title.
            this.setScreenId();
        }

        /// <summary>
        /// Inicializa los datos del formulario
        /// </summary>
        private void InitializeForm()
        {
            // Each method takes the main connection anew instead of keeping one in a field.
            BBDD objBaseDatos = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
			DataTable dtMontosContrato = new DataTable();

            this.objZalvovexNumericEditorContrato.Value = iCodContrato;
            this.objZalvovexTextEditorCodigoObra.Text = sCodObra;
            // Order matters here: the empresa code is looked up from the obra text set just above,
            // and its description from the empresa text set on this line.
            this.objZalvovexTextEditorCodigoEmpresa.Text = Tablas.Obra.Empresa(objZalvovexTextEditorCodigoObra.Text, objBaseDatos);
            this.objZalvovexTextEditorDescripcionEmpresa.Text = Tablas.Empresa.Descripcion(objZalvovexTextEditorCodigoEmpresa.Text, objBaseDatos);

            this.objZalvovexNumericEditorCodigoProveedor.Value = iCodProv;
            this.objZalvovexTextEditorNombreProveedor.Text = Tablas.RePro.NombreCompleto(iCodProv, objBaseDatos);
            this.objZalvovexTextEditorNif.Text = Tablas.RePro.DNI(iCodProv, objBaseDatos);

            this.objZalvovexTextEditorDireccion.Text = Tablas.RePro.Direccion(iCodProv, objBaseDatos);
            // The postal code is turned into text here and parsed back with Convert.ToInt64 on the
            // next line to look up the población, so that text must be numeric or the conversion
            // throws.
            this.objZalvovexTextEditorPostal.Text = Tablas.RePro.CodigoPostal(iCodProv, objBaseDatos).ToString();
            this.objZalvovexTextEditorDescripcionProvincia.Text =
                Tablas.CPostale.Poblacion(Convert.ToInt64(this.objZalvovexTextEditorPostal.Text), objBaseDatos);
            // Start and end dates of the subcontract; the start date is later the lower limit for
            // an anticipo date in ComprobacionesErrorProvider.
            this.objZalvovexDateTimeEditorFechaInicio.DateTime = Tablas.G12Subco.FechaInicio(iCodContrato, objBaseDatos);
            this.objZalvovexDateTimeEditorFechaFin.DateTime = Tablas.G12Subco.FechaFin(iCodContrato, objBaseDatos);

            // Allowed anticipo percentage for this contract, obra and proveedor; it caps the sum
            // of row percentages and drives the balance in dSaldoImporte.
            this.objZalvovexNumericEditorTotAnt.Value = Tablas.G12ProSu.Anticipo(iCodContrato, sCodObra, iCodProv, objBaseDatos);
            dtMontosContrato = Tablas.G12Subco.MontosContrato(iCodContrato, objBaseDatos);
            decimal dImporte = new decimal(0), dDescuento = new decimal(0), dIva = new decimal(0);
            // Without a contract amounts row, importe, descuento and IVA stay at 0 and the four
            // Totales Subcontrata editors keep their designer values.
            if (dtMontosContrato.Rows.Count > 0)
            {
                dImporte = Convert.ToDecimal(dtMontosContrato.Rows[0]["MONTOBI"]);
                dDescuento = Convert.ToDecimal(dtMontosContrato.Rows[0]["DESCUENTO"]);
                dIva = Convert.ToDecimal(dtMontosContrato.Rows[0]["MONTOIVA"]);
                this.objZalvovexCurrencyEditorTotImp.Value = dImporte;
                this.objZalvovexCurrencyEditorTotDto.Value = dDescuento;
                this.objZalvovexCurrencyEditorTotIva.Value = dIva;
                // The shown contract total is base plus IVA; the discount is displayed but not
                // subtracted. Example: MONTOBI 10000 and MONTOIVA 2100 give 12100.
                this.objZalvovexCurrencyEditorTotTot.Value = dImporte + dIva;
            }
            // Retention amount is the retention percentage applied to the base. Example: 5 and
            // 10000 give 5 * 10000 / 100 = 500; with no amounts row it is 0.
            this.objZalvovexCurrencyEditorTotRet.Value = Tablas.G12ProSu.PorcRetencion(iCodContrato, sCodObra, iCodProv, objBaseDatos) * dImporte / 100;

            DataSet dsDatos = new DataSet();
            // Loads the contract's anticipos in date order; the left outer join keeps rows whose
            // postal code has no CPOSTALE match. IvasPor and Total are not read from the database.
            string sCadenaSQL = "SELECT SbaFecha, SbaAnt, SbantNro, SbaConcepto, SbaImpi, SbaTipIva, SbaPorcRet, " +
                                          "SbaTotIva, SbaDir, CPosCod, SbaPorcAnt " +
                                   "FROM SubCoAnticip LEFT OUTER JOIN CPOSTALE ON SbaCP = CPosCod " +
                                   "WHERE " + objBaseDatos.SQL.TratarNumero("SubCoCod", iCodContrato) +
                                   "ORDER BY SbaFecha";
            // The dataset is passed by reference and the grid's table is named "Anticipos".
            objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref this.objZalvovexWinGridAnticipos, sCadenaSQL, ref dsDatos, false, objBaseDatos, new string[] { "Anticipos" });
            objZalvovexGridSoloClass.inicializarEventos();
            objZalvovexGridSoloClass.InsertarColumnaGrid("SbaFecha", "Fecha", 80, 40, 100, 20, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("SbaAnt", "Número\nAnticipo", 85, 40, 160, 20, true, true, true, "Derecha", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("SbantNro", "Número\nFactura", 84, 45, 168, 20, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("SbaConcepto", "Concepto", 130, 42, 168, 50, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("SbaImpi", "Importe", 90, 45, 180, 20, false, true, true, "Derecha", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("SbaTipIva", "Tipo\nIVA", 70, 42, 100, 10, false, false, true, "Derecha", 0);
            // IvasPor and Total have no source column in the query; they are set as external
            // columns further down and filled in code.
            objZalvovexGridSoloClass.InsertarColumnaGrid("IvasPor", "% IVA", 84, 42, 168, 20, false, false, false, "Derecha", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("SbaPorcRet", "% Retención\nIRPF", 90, 42, 100, 6, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("SbaTotIva", "Monto\nIVA", 90, 45, 180, 6, false, true, true, "Derecha", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("Total", "Total\nFactura", 90, 45, 180, 6, false, true, true, "Derecha", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("SbaDir", "Dirección", 100, 42, 168, 20, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("CPosCod", "Código\nPostal", 84, 42, 168, 20, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClass.InsertarColumnaGrid("SbaPorcAnt", " % Anticipo", 95, 42, 168, 20, false, false, true, "Derecha", 0);
            // The form and grid ids must match the screen id used for roles and translation.
            objZalvovexGridSoloClass.IdFormulario = "1200177";
            this.objZalvovexWinGridAnticipos.Tag = "1200177-1";
            objZalvovexGridSoloClass.IdGrid = this.objZalvovexWinGridAnticipos.Tag.ToString();

            bool bBuscado = false;
            RolOrathor rol = null;
            roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            // The loop stops at the first role with permission for "1200177"; if none has it,
            // IdRol is left unset.
            for (int i = 0; (i < roles.getSize()) && (!bBuscado); i++)
            {
                rol = roles.getAt(i);
                if (rol.tienePermisos("1200177"))
                {
                    bBuscado = true;
                    objZalvovexGridSoloClass.IdRol = rol.Codigo;
                }
            }

            objZalvovexGridSoloClass.setHeaderLines(2);
            objZalvovexGridSoloClass.setFecha("SbaFecha", "dd/MM/yyyy");
            objZalvovexGridSoloClass.setMoneda("SbaImpi", "nnnnnnnnnnnnn.nn");
            objZalvovexGridSoloClass.setMoneda("SbaTotIva", "nnnnnnnnnnnnn.nn");
            objZalvovexGridSoloClass.setMoneda("Total", "nnnnnnnnnnnnn.nn");
            objZalvovexGridSoloClass.setDecimal("SbaPorcAnt", "nn.nn");
            objZalvovexGridSoloClass.setDecimal("SbaPorcRet", "nn.nn");
            objZalvovexGridSoloClass.setBotonEditar("SbaTipIva", Imagenes.GetBotonBuscarConcreto());
            objZalvovexGridSoloClass.setColumnaExterna("IvasPor", true, 7);
            objZalvovexGridSoloClass.setColumnaExterna("Total", true, 10);
            // Builds the postal-code dropdown as trimmed CPosCod values shown with their trimmed
            // CPosPob names.
            ValueList objValueListPostal = new ValueList();
            DataTable dtPostal = VelvoRia.SQLOrathor.Tablas.CPostale.dtPostal(objBaseDatos);
            foreach (DataRow drFila in dtPostal.Rows)
            {
                objValueListPostal.ValueListItems.Add(Convert.ToString(drFila["CPosCod"]).Trim(), Convert.ToString(drFila["CPosPob"]).Trim());
            }

            objZalvovexGridSoloClass.setCombo("CPosCod", objValueListPostal);
            // Rows are loaded only after all columns and formats are configured, and the loops
            // below read the loaded rows.
            objZalvovexGridSoloClass.RefrescarGrid();

            if (this.objZalvovexWinGridAnticipos.Rows.Count > 0)
            {
                decimal dTotalAcumulado = new decimal(0);
                foreach (UltraGridRow drFila in this.objZalvovexWinGridAnticipos.Rows)
                {
                    // Row total is amount minus IRPF retention plus IVA. Example: SbaImpi 1000,
                    // SbaPorcRet 15, SbaTotIva 210 give 1000 - 150 + 210 = 1060.
                    drFila.Cells["Total"].Value = Convert.ToDecimal(drFila.Cells["SbaImpi"].Value) -
						Convert.ToDecimal(drFila.Cells["SbaImpi"].Value) * Convert.ToDecimal(drFila.Cells["SbaPorcRet"].Value) / 100
						+ Convert.ToDecimal(drFila.Cells["SbaTotIva"].Value);

                    // Only the base amounts are summed for the already-granted total.
                    dTotalAcumulado = dTotalAcumulado + Convert.ToDecimal(drFila.Cells["SbaImpi"].Value);
                }
                // Balance is the allowed share of the contract total minus what is already
                // granted. Example: 12100 * 10 / 100 = 1210 less 1000 granted leaves 210.
                dSaldoImporte = Convert.ToDecimal(this.objZalvovexCurrencyEditorTotTot.Value) *
                                Convert.ToDecimal(this.objZalvovexNumericEditorTotAnt.Value) / 100 - dTotalAcumulado;
                this.objZalvovexButtonRefrescar.Enabled = true;
                this.objZalvovexButtonAceptar.Enabled = true;
                // Rows dated on or before the last invoice date become fully read-only; later rows
                // stay editable except for their date and invoice number.
                DateTime dtUltimaFecha = Tablas.SubCoFac.UltimaFechaFactura(sCodObra, iCodProv, iCodContrato, objBaseDatos);
                for (int i = 0; i < this.objZalvovexWinGridAnticipos.Rows.Count; i++)
                {
                    if (Convert.ToDateTime(this.objZalvovexWinGridAnticipos.Rows[i].Cells["SbaFecha"].Value) <= dtUltimaFecha)
                        this.objZalvovexWinGridAnticipos.Rows[i].Activation = Activation.NoEdit;
                    else
                    {
                        this.objZalvovexWinGridAnticipos.Rows[i].Cells["SbaFecha"].Activation = Activation.NoEdit;
                        this.objZalvovexWinGridAnticipos.Rows[i].Cells["SbantNro"].Activation = Activation.NoEdit;
                    }
                }
            }
            else
                dSaldoImporte = (decimal)this.objZalvovexCurrencyEditorTotTot.Value *
                                Convert.ToDecimal(this.objZalvovexNumericEditorTotAnt.Value) / 100;

            // A new line is offered only while some balance remains and the allowed percentage is
            // above zero.
            if (dSaldoImporte > (decimal)0 && Convert.ToInt64(this.objZalvovexNumericEditorTotAnt.Value) > 0)
                this.objZalvovexButtonNuevaLinea.Enabled = true;
            else
                this.objZalvovexButtonNuevaLinea.Enabled = false;
            // Fills the Anticipos acumulados editors from the rows just loaded.
            this.CalcularTotales();
        }

        /// <summary>
        /// Obtengo una instancia del Interfaz Core
        /// </summary>
        /// <returns></returns>
        private ICore GetCore()
        {
            // Creates the core on first call only, so repeated InitializeForm runs reuse the same
            // instance.
            if (this.objCore == null)
                this.objCore = CoreFactory.createCore();
            return this.objCore;
        }

        private void ConfigurarErrorProviders()
        {
            // Error icon goes at the grid's top-right corner with 2 pixels of padding.
            this.objErrorProviderGrilla.SetIconAlignment(this.objZalvovexWinGridAnticipos, ErrorIconAlignment.TopRight);
            this.objErrorProviderGrilla.SetIconPadding(this.objZalvovexWinGridAnticipos, 2);
        }
        
        /// <summary>
        /// Es el validador de errores del udsdc
        /// </summary>
        /// <returns>bool: determina si existe algun error en el control de error</returns>
        private bool ComprobacionesErrorProvider()
        {
            // Validates the grid's last row, the one Aceptar stores, gathering every message
            // before showing them together; returns false if any rule fails.
            bool bRetorno = true;
            string sError = "";
            BBDD objBaseDatos = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            UltraGridRow drFilaActiva = this.objZalvovexWinGridAnticipos.Rows[this.objZalvovexWinGridAnticipos.Rows.Count - 1];
            // An empty last row fails validation without adding a message.
            if (!drFilaActiva.IsEmptyRow)
            {
                bool bFechaCorrecta = false;
                if (!drFilaActiva.Cells["SbaFecha"].Value.Equals(DBNull.Value))
                {
                    DateTime dt = Convert.ToDateTime(drFilaActiva.Cells["SbaFecha"].Value);
                    DateTime dtAux = dt.Date;
                    // Only the date parts are compared, so any time on the start day passes; a
                    // null date fails.
                    bFechaCorrecta = dtAux.CompareTo(this.objZalvovexDateTimeEditorFechaInicio.DateTime.Date) >= 0;
                }
                if (!bFechaCorrecta)
                {
                    sError += "La fecha debe ser mayor/igual a la Fecha de Inicio de Subcontrata\n";
                    bRetorno = false;
                }
                // A given IVA type must exist in the IVA table.
                if (drFilaActiva.Cells["SbaTipIva"].Value != DBNull.Value)
                {
                    if (!Tablas.Ivas.Existe(drFilaActiva.Cells["SbaTipIva"].Text.Trim(), objBaseDatos))
                    {
                        sError += "El tipo de iva no existe\n";
                        bRetorno = false;
                    }
                }
                                // When an invoice number is present, concepto and IVA type become
                                // required; an IVA type of "0" counts as missing.
                                if (!((drFilaActiva.Cells["SbantNro"].Value).ToString().Trim().Equals(string.Empty)) && !((drFilaActiva.Cells["SbantNro"].Value).Equals(DBNull.Value)))
                                {
                                    if (drFilaActiva.Cells["SbaConcepto"].Value.Equals(DBNull.Value) || drFilaActiva.Cells["SbaConcepto"].Value.ToString().Trim().Equals(string.Empty) || drFilaActiva.Cells["SbaTipIva"].Value.Equals(DBNull.Value) || drFilaActiva.Cells["SbaTipIva"].Value.ToString().Trim().Equals(string.Empty) || drFilaActiva.Cells["SbaTipIva"].Value.Equals("0"))
                                    {
                                        sError += "Debe ingresar un valor para los campos: ";
                                        sError += "Concepto, %IVA:";
                                        sError += "\n";
                                        bRetorno = false;
                                    }
                                }
                                                // DBNull.Value.ToString() is an empty string, so
                                                // this only tests for DBNull and replaces it with 0
                                                // before the later checks; the retention check below
                                                // does the same.
                                                if ((drFilaActiva.Cells["SbaTipIva"].Value.Equals(DBNull.Value)) && (drFilaActiva.Cells["SbaTipIva"].Value.ToString().Trim().Equals(string.Empty)))
                                {
                                    drFilaActiva.Cells["SbaTipIva"].Value = 0;
                                }
                if ((drFilaActiva.Cells["SbaPorcRet"].Value.Equals(DBNull.Value)) && (drFilaActiva.Cells["SbaPorcRet"].Value.ToString().Trim().Equals(string.Empty)))
                {
                    drFilaActiva.Cells["SbaPorcRet"].Value = 0;
                }

                // The reverse rule: once a concepto, an IVA type other than "0" or a retention
                // other than "0" is present, an invoice number is required.
                if ((!((drFilaActiva.Cells["SbaConcepto"].Value).Equals(DBNull.Value)) && !((drFilaActiva.Cells["SbaConcepto"].Value).ToString().Trim().Equals(string.Empty)) || (!((drFilaActiva.Cells["SbaTipIva"].Value).Equals("0")) || (!(Convert.ToString(drFilaActiva.Cells["SbaPorcRet"].Value).Equals("0"))))) && (((drFilaActiva.Cells["SbantNro"].Value).ToString().Trim().Equals(string.Empty)) || ((drFilaActiva.Cells["SbantNro"].Value).Equals(DBNull.Value))))
                {
                    sError += "Debe ingresar un numero de factura";
                    sError += "\n";
                    bRetorno = false;
                }
            }
            else
                bRetorno = false;
            // The message stays on the grid until AfterEnterEditMode clears it.
            if (!sError.Equals(""))
                this.objErrorProviderGrilla.SetError(this.objZalvovexWinGridAnticipos, sError);
            return bRetorno;
        }
		/// <summary>Calcula los totales de al grid</summary>
        private void CalcularTotales()
        {
            // Recomputes the four bottom totals from every grid row; called on load, on Refrescar
            // and before Aceptar saves.
            decimal dImporte = new decimal(0);
            decimal dRetencion = new decimal(0);
            decimal dIva = new decimal(0);
            foreach (UltraGridRow drFila in objZalvovexWinGridAnticipos.Rows)
            {
                
                // A row missing any one of amount, IVA or retention is left out of all three sums.
                if (!(drFila.Cells["SbaImpi"].Value).Equals(DBNull.Value) && !(drFila.Cells["SbaTotIva"].Value).Equals(DBNull.Value) && !(drFila.Cells["SbaPorcRet"].Value).Equals(DBNull.Value))
                {
                    dImporte = dImporte + Convert.ToDecimal(drFila.Cells["SbaImpi"].Value);
                    // Retention per row is its percentage of its own amount.
                    dRetencion = dRetencion + Convert.ToDecimal(drFila.Cells["SbaPorcRet"].Value)*Convert.ToDecimal(drFila.Cells["SbaImpi"].Value)/100;
                    dIva = dIva + Convert.ToDecimal(drFila.Cells["SbaTotIva"].Value);
                }
            }
            objZalvovexCurrencyEditorBaseImp.Value = dImporte;
            objZalvovexCurrencyEditorIVA.Value = dIva;
            objZalvovexCurrencyEditorTotRetencion.Value = dRetencion;
            // Example: rows 1000/15%/210 and 500/0%/105 give base 1500, retention 150, IVA 315 and
            // total 1500 - 150 + 315 = 1665.
            objZalvovexCurrencyEditorTotales.Value = dImporte - dRetencion + dIva;
        }
        #region Eventos
        /// <summary>
        /// Evento que ocurre al entrar en edición en el grid, limpia el error mostrado
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexWinGridAnticipos_AfterEnterEditMode(object sender, EventArgs e)
        {
            // Clears any grid error as soon as a cell enters edit mode.
            this.objErrorProviderGrilla.SetError(this.objZalvovexWinGridAnticipos, "");
        }

        private void objZalvovexWinGridAnticipos_AfterSelectChange
                        (object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
            BBDD objBaseDatos = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            // Rows with no amount leave the buttons as they were; otherwise Borrar and
            // Contabilizar are disabled first and re-enabled by state.
            if (this.objZalvovexWinGridAnticipos.ActiveRow.Cells["SbaImpi"].Value != DBNull.Value)
            {
                this.objZalvovexButtonBorrar.Enabled = false;
                this.objZalvovexButtonContabilizar.Enabled = false;
                // A stored, unposted anticipo enables Borrar, Contabilizar and Aceptar; a stored,
                // posted one keeps Borrar and Contabilizar disabled.
                if (Tablas.SubCoAnticip.Existe(iCodContrato,
                        Convert.ToInt64(this.objZalvovexWinGridAnticipos.ActiveRow.Cells["SbaAnt"].Value), objBaseDatos))
                {
                    if (!Tablas.SubCoAnticip.Contabilizada(iCodContrato,
                        Convert.ToInt64(this.objZalvovexWinGridAnticipos.ActiveRow.Cells["SbaAnt"].Value), objBaseDatos))
                    {
                        this.objZalvovexButtonBorrar.Enabled = true;
                        this.objZalvovexButtonContabilizar.Enabled = true;
                        this.objZalvovexButtonAceptar.Enabled = true;
                    }
                }
                else
                {
                    // A row not yet stored can be deleted or saved but not posted.
                    this.objZalvovexButtonBorrar.Enabled = true;
                    this.objZalvovexButtonAceptar.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Evento que ocurre despues de que se ha pulsado un boton de columna del grid, evento que abre la búsqueda de tipos de IVA
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexWinGridAnticipos_ClickCellButton(object sender, CellEventArgs e)
        {
            // The column key is compared in upper case, so its spelling case does not matter.
            if (e.Cell.Column.Key.ToUpper().Equals("SBATIPIVA"))
            {
                DataTable dtValores = Busquedas.Ivas();
                // The first cell of the first returned row becomes the IVA type; an empty result
                // leaves the cell unchanged.
                if (dtValores.Rows.Count > 0)
                {
                    this.objZalvovexWinGridAnticipos.Rows[e.Cell.Row.Index].Cells["SbaTipIva"].Value = Convert.ToString(dtValores.Rows[0][0]).Trim();
                }
            }
        }

        private void objZalvovexWinGridAnticipos_AfterCellUpdate(object sender, CellEventArgs e)
        {
            string sFilaError = string.Empty;
            Zalvovex.BasesDatos.BBDD objBaseDatos = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            // One-based row number used in the error messages.
            string sFila = System.Convert.ToString(e.Cell.Row.Index + 1);
			decimal dAcumulado;
                switch (e.Cell.Column.Key.ToUpper())
                {
                    case "SBAPORCRET":
                        // A cleared retention becomes 0, and a negative one is reset to 0.
                        if (e.Cell.Row.Cells["SbaPorcRet"].Value.Equals(DBNull.Value) &&
                                    e.Cell.Row.Cells["SbaPorcRet"].Value.ToString().Trim().Equals(string.Empty))
                        {
                            e.Cell.Row.Cells["SbaPorcRet"].Value = 0;
                        }
                        if (Convert.ToDecimal(e.Cell.Row.Cells["SbaPorcRet"].Value) < 0)
                        {
                            e.Cell.Row.Cells["SbaPorcRet"].Value = 0;
                        }                                                        
						// Without both amount and IVA the row total cannot be computed, so it is
						// left as it is.
						if(e.Cell.Row.Cells["SbaImpi"].Value == DBNull.Value || e.Cell.Row.Cells["SbaTotIva"].Value == DBNull.Value)
							break;

						// Same formula as on load. Example: 1000 + 210 - 15 * (1000 / 100) = 1060.
						e.Cell.Row.Cells["Total"].Value = Convert.ToDecimal(e.Cell.Row.Cells["SbaImpi"].Value) + 
							Convert.ToDecimal(e.Cell.Row.Cells["SbaTotIva"].Value) - 
							Convert.ToDecimal(e.Cell.Row.Cells["SbaPorcRet"].Value) * 
							(Convert.ToDecimal(e.Cell.Row.Cells["SbaImpi"].Value)/100);
                        break;
                    case "SBAPORCANT":
                        // Sums the percentages of all rows, the edited one included, against the
                        // allowed anticipo percentage.
                        if (e.Cell.Row.Cells["SbaPorcAnt"].Value != DBNull.Value)
                        {
                            dAcumulado = new decimal(0);
                            foreach (UltraGridRow drFila in this.objZalvovexWinGridAnticipos.Rows)
                            {
                                dAcumulado = dAcumulado + Convert.ToDecimal(drFila.Cells["SbaPorcAnt"].Value);
                            }
                            if (dAcumulado <= Convert.ToDecimal((this.objZalvovexNumericEditorTotAnt.Value)))
                            {
                                // Within the limit, the amount is that share of the contract
                                // total, rounded to 2 decimals. Example: 12100 * 5 / 100 = 605.00;
                                // IVA and total are not recomputed here.
                                e.Cell.Row.Cells["SbaImpi"].Value = Math.Round(((decimal)this.objZalvovexCurrencyEditorTotTot.Value) *
                                        Convert.ToDecimal(e.Cell.Row.Cells["SbaPorcAnt"].Value) / 100, 2);
                            }
                            else
                                sFilaError = sFilaError + "Fila:" + sFila + " Los anticipos exceden el total permitido" + "\n";
                        }
                        break;
                    case "SBATIPIVA":
                        // A cleared IVA type is replaced by 0 before the existence check.
                        if (e.Cell.Row.Cells["SbaTipIva"].Value.Equals(DBNull.Value) &&
                                    e.Cell.Row.Cells["SbaTipIva"].Value.ToString().Trim().Equals(string.Empty))
                        {
                            e.Cell.Row.Cells["SbaTipIva"].Value = 0;
                        }
                        if (e.Cell.Row.Cells["SbaTipIva"].Value != DBNull.Value)
                        {
                            if (!Tablas.Ivas.Existe(e.Cell.Row.Cells["SbaTipIva"].Text, objBaseDatos))
                                sFilaError = sFilaError + "Fila:" + sFila + " El tipo de iva no existe" + "\n";
                            else
                            {
                                // For a valid type, the IVA percentage is read, then the IVA
                                // amount and the total are rebuilt from it. Example: 1000 at 21
                                // gives 210 and, with 15% retention, a total of 1060.
                                e.Cell.Row.Cells["IvasPor"].Value = Tablas.Ivas.PorcentajeIVA(e.Cell.Row.Cells["SbaTipIva"].Text, objBaseDatos);
                                e.Cell.Row.Cells["SbaTotIva"].Value = Convert.ToDecimal(e.Cell.Row.Cells["SbaImpi"].Value) * Convert.ToDecimal(e.Cell.Row.Cells["IvasPor"].Value) / 100;
                                e.Cell.Row.Cells["Total"].Value = Convert.ToDecimal(e.Cell.Row.Cells["SbaImpi"].Value) +
									Convert.ToDecimal(e.Cell.Row.Cells["SbaTotIva"].Value) -
									Convert.ToDecimal(e.Cell.Row.Cells["SbaPorcRet"].Value) *
									(Convert.ToDecimal(e.Cell.Row.Cells["SbaImpi"].Value)/100);
                                
                            }
                        }
                        else
                            sFilaError = sFilaError + "Fila:" + sFila + " Debe ingresar un tipo de iva" + "\n";
                        break;
                }
            // Messages from any branch are shown together on the grid.
            if (!sFilaError.Equals(""))
                this.objErrorProviderGrilla.SetError(this.objZalvovexWinGridAnticipos, sFilaError);
        }

        /// <summary>
        /// Evento que ocurre al pulsar el botón Refrescar, 
        /// que recalcula los totales del grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            // Only recomputes the bottom totals from the current rows; nothing is reloaded from
            // the database.
            this.CalcularTotales();
        }

        /// <summary>
        /// Evento que ocurre al pulsar el botón Nueva Línea 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonNuevaLinea_Click(object sender, EventArgs e)
        {
            // The helper adds an empty row that becomes the active row, and the defaults below are
            // written into it.
            this.objZalvovexGridSoloClass.CrearFilaVacia();
            this.objZalvovexWinGridAnticipos.ActiveRow.Cells["SbaFecha"].Value = DateTime.Now;
            // Next anticipo number for this contract, taken from the database.
            this.objZalvovexWinGridAnticipos.ActiveRow.Cells["SbaAnt"].Value =
                Tablas.SubCoAnticip.Secuencial(iCodContrato, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            this.objZalvovexWinGridAnticipos.ActiveRow.Cells["SbaDir"].Value = this.objZalvovexTextEditorDireccion.Text.Trim();
            this.objZalvovexWinGridAnticipos.ActiveRow.Cells["CPosCod"].Value = this.objZalvovexTextEditorPostal.Text.Trim();
            // The new row proposes the whole remaining balance. Its percentage is that balance
            // over the contract total, for example 210 * 100 / 12100 ≈ 1.74.
            this.objZalvovexWinGridAnticipos.ActiveRow.Cells["SbaImpi"].Value = dSaldoImporte;
            this.objZalvovexWinGridAnticipos.ActiveRow.Cells["SbaPorcRet"].Value = 0;
            this.objZalvovexWinGridAnticipos.ActiveRow.Cells["SbaTotIva"].Value = 0;
            this.objZalvovexWinGridAnticipos.ActiveRow.Cells["Total"].Value = 0;
            this.objZalvovexWinGridAnticipos.ActiveRow.Cells["SbaPorcAnt"].Value = dSaldoImporte * 100 / Convert.ToDecimal(this.objZalvovexCurrencyEditorTotTot.Value);
            this.objZalvovexButtonAceptar.Enabled = true;
            // Nuevo stays disabled after adding a row, so only one new row is added at a time; it
            // is only enabled again when InitializeForm recomputes the balance.
            this.objZalvovexButtonNuevaLinea.Enabled = false;
        }

        private void objZalvovexButtonAceptar_Click(object sender, EventArgs e)
        {
            // Nothing is written unless the last row passes every check.
            if (this.ComprobacionesErrorProvider())
            {
                Zalvovex.BasesDatos.BBDD objBaseDatos = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
                this.CalcularTotales();
                try
                {
                    // Only the last grid row is stored, whichever row is selected.
                    UltraGridRow drFilaActiva = this.objZalvovexWinGridAnticipos.Rows[
                                                    this.objZalvovexWinGridAnticipos.Rows.Count - 1];
                    if (!drFilaActiva.IsEmptyRow)
                    {
                        // The row is written with its own number, date, address, postal code,
                        // percentages, concepto, IVA type, amount and IVA amount in one
                        // transaction; the grid is not reloaded afterwards.
                        objBaseDatos.beginTransaction();
                        Tablas.SubCoAnticip.GrabarAnticipo(iCodContrato,
                            Convert.ToInt64(drFilaActiva.Cells["SbaAnt"].Value),
                            drFilaActiva.Cells["SbantNro"].Value.ToString(),
                            Convert.ToDateTime(drFilaActiva.Cells["SbaFecha"].Value),
                            drFilaActiva.Cells["SbaDir"].Value.ToString(),
                            Convert.ToInt64(drFilaActiva.Cells["CPosCod"].Value),
                            Convert.ToDecimal(drFilaActiva.Cells["SbaPorcAnt"].Value),
                            Convert.ToDecimal(drFilaActiva.Cells["SbaPorcRet"].Value),
                            drFilaActiva.Cells["SbaConcepto"].Value.ToString(),
                            drFilaActiva.Cells["SbaTipIva"].Value.ToString(),
                            Convert.ToDecimal(drFilaActiva.Cells["SbaImpi"].Value),
                            Convert.ToDateTime("01/01/0001"),
                            Convert.ToDecimal(drFilaActiva.Cells["SbaTotIva"].Value),
                            objBaseDatos);
                        objBaseDatos.commitTransaction();
                    }
                }
                catch (BrariTorException ex)
                {
                    // Any failure is logged, reported to the user and rolled back, and the grid
                    // keeps the edited values.
                    Log.LogException(ex);
                    ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                    objBaseDatos.rollbackTransaction();
                }
                catch (Exception ex)
                {
                    Log.LogException(ex);
                    ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                    objBaseDatos.rollbackTransaction();
                }
            }
        }

        /// <summary>
        /// Posts the selected anticipo with the current date and time only if it is not already
        /// posted, then disables the button; this handler has no catch, so an exception leaves it.
        /// </summary>
        private void objZalvovexButtonContabilizar_Click(object sender, EventArgs e)
        {
            Zalvovex.BasesDatos.BBDD objBaseDatos = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            if (!Tablas.SubCoAnticip.Contabilizada(iCodContrato,
                    Convert.ToInt64(this.objZalvovexWinGridAnticipos.ActiveRow.Cells["SbaAnt"].Value), objBaseDatos))
            {
                objBaseDatos.beginTransaction();
                Tablas.SubCoAnticip.Contabilizar(iCodContrato,
                    Convert.ToInt64(this.objZalvovexWinGridAnticipos.ActiveRow.Cells["SbaAnt"].Value),
                        DateTime.Now, objBaseDatos);
                objBaseDatos.commitTransaction();
                this.objZalvovexButtonContabilizar.Enabled = false;
            }
        }

        private void objZalvovexButtonImprimir_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Evento que ocurre al pulsar el botón Borrar 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonBorrar_Click(object sender, EventArgs e)
        {

            // The transaction starts before the invoice lookup, so the read and the delete share
            // it.
            Zalvovex.BasesDatos.BBDD objBaseDatos = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
			bool bCheckSolo = false;
            objBaseDatos.beginTransaction();
            // Looks up the invoices between the anticipo's date and today; any row whose BIANT is
            // not 0 blocks deletion.
            DataTable dtSbaAnt = Tablas.SubCoFac.AnticiposOtorgados(iCodContrato, Convert.ToDateTime(objZalvovexWinGridAnticipos.ActiveRow.Cells["SbaFecha"].Value), DateTime.Today.Date, objBaseDatos);
            foreach (DataRow dr in dtSbaAnt.Rows)
            {
                if (!((dr["BIANT"]).Equals(0)))
                {
                   bCheckSolo = true;                    
                }
            }
            try
            {
                // Only a stored, unposted anticipo is deleted from the database, after the user
                // confirms with Yes.
                if (Tablas.SubCoAnticip.Existe(iCodContrato,
                        Convert.ToInt64(this.objZalvovexWinGridAnticipos.ActiveRow.Cells["SbaAnt"].Value), objBaseDatos) &&
                    !Tablas.SubCoAnticip.Contabilizada(iCodContrato,
                        Convert.ToInt64(this.objZalvovexWinGridAnticipos.ActiveRow.Cells["SbaAnt"].Value), objBaseDatos))
                {
                    if (!bCheckSolo)
                    {
                        DialogResult drResult = ZalvovexMessageBox.Show("¿Desea Eliminar el anticipo ahora?", "Información:", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Information);
                        if (drResult.Equals(DialogResult.Yes))
                        {
                            Tablas.SubCoAnticip.EliminarAnticipo(iCodContrato,
                                Convert.ToInt64(this.objZalvovexWinGridAnticipos.ActiveRow.Cells["SbaAnt"].Value), objBaseDatos);
                        }
                    }
                    else
                    {
                        ZalvovexMessageBox.Show("El anticipo no será eliminado dado que \n existe una o más facturas con fecha anterior", "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                    }
                }
                else
                    this.objZalvovexWinGridAnticipos.ActiveRow.Delete();
                // Commits even when the user answered No or deletion was blocked.
                objBaseDatos.commitTransaction();
            }
            catch (BrariTorException ex)
            {
                Log.LogException(ex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                objBaseDatos.rollbackTransaction();
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                objBaseDatos.rollbackTransaction();
            }
            // Runs after success or rollback: reloads the grid from the database and recomputes
            // the header, balance, row locks and buttons.
            this.InitializeForm();
        }

        /// <summary>
        /// Evento que ocurre al pulsar el botón Salir
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonSalir_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which releases this form's reference.
            this.Close();
        }
        #endregion

		#region IScreenId Members
		private void FormAnticiposSubcontratas_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Frees the reference to this form, looked up by its name, so the module can open it
			// again.
			ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.LiberarReferencia(this.Name);
		}

		/// <summary>
		/// Metodo para establecer el ScreenId del form
		/// </summary>
		public void setScreenId()
		{
			// Module "12" and screen "1200177"; the id is appended to the existing title text.
			ScreenId screenId = new ScreenId("12","1200177");
			this.Text = this.Text + screenId;
		}

		private void objZalvovexWinGridAnticipos_AfterRowInsert(object sender, RowEventArgs e)
		{
			// Puts the same defaults as Nuevo into the active row, taken to be the row just
			// inserted: date, next number, address, postal code and the balance as amount and
			// percentage.
			this.objZalvovexWinGridAnticipos.ActiveRow.Cells["SbaFecha"].Value = DateTime.Now;
			this.objZalvovexWinGridAnticipos.ActiveRow.Cells["SbaAnt"].Value = Tablas.SubCoAnticip.Secuencial(iCodContrato, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
			this.objZalvovexWinGridAnticipos.ActiveRow.Cells["SbaDir"].Value = this.objZalvovexTextEditorDireccion.Text.Trim();
			this.objZalvovexWinGridAnticipos.ActiveRow.Cells["CPosCod"].Value = this.objZalvovexTextEditorPostal.Text.Trim();
			this.objZalvovexWinGridAnticipos.ActiveRow.Cells["SbaImpi"].Value = dSaldoImporte;
			this.objZalvovexWinGridAnticipos.ActiveRow.Cells["SbaPorcRet"].Value = 0;
			this.objZalvovexWinGridAnticipos.ActiveRow.Cells["SbaTotIva"].Value = 0;
			this.objZalvovexWinGridAnticipos.ActiveRow.Cells["Total"].Value = 0;
			this.objZalvovexWinGridAnticipos.ActiveRow.Cells["SbaPorcAnt"].Value = dSaldoImporte * 100 / Convert.ToDecimal(this.objZalvovexCurrencyEditorTotTot.Value);
			this.objZalvovexButtonAceptar.Enabled = true;
			// As with Nuevo, adding a row enables saving and disables adding another.
			this.objZalvovexButtonNuevaLinea.Enabled = false;
		}
		#endregion
	}
}
