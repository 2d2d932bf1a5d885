/*
 * Handles the grid, button and field-exit events of the promotion form. The text of the promotion
 * code editor acts as the shared key. It is written into the PromCod cell of rows added to several
 * child grids, and it is passed to database helpers that generate surface, product-type and portal
 * rows before the matching grid helper (a ...GridSoloClass field) refreshes. Postal code and
 * direct debit editors fill their dependent town, numeric code or description fields when focus
 * leaves them. The same happens for the postal code cell of the definitive address grid when that
 * cell is deactivated. The two characteristics grids are rebuilt from scratch: a new helper is
 * built from an SQL query, its columns, combo and external columns are declared, and then
 * RefrescarGrid loads the data. Most handlers log failures with Log.LogException and show
 * LogicaNegocio.MensajeErrorEstandar.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using Zalvovex.WinForms.Util;
using Zalvovex.BasesDatos;
using GarlaVan;
using BrariTor;
using VelvoRia.SQLOrathor.Tablas;

using ORATHOR.LogicaDeNegocio;
using ORATHOR.Comunicacion;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using VelvoRia.LogicaNegocio;

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
    public partial class FormPromocionesM : System.Windows.Forms.Form, IScreenId
    {
        #region Eventos Grid
        #region Superficies
        /// <summary>
        /// Fills a newly inserted surface row. It stamps the promotion code, then gives ContOSup
        /// the next counter value. The PromCod assignment sits before the try, so a failure there
        /// is not caught by the handlers below.
        /// </summary>
        private void objZalvovexWinGridSuperficies_AfterRowInsert(object sender, RowEventArgs e)
        {
            this.objZalvovexWinGridSuperficies.ActiveRow.Cells["PromCod"].Value = this.objZalvovexTextEditorCodigoPromocion.Text.Trim();
            try
            {
                // Ends up holding the ContOSup of the last row in grid order whose cell is not
                // DBNull, not the largest one. For example, rows holding 1, 2 and 5 give 5 and the
                // new row gets 6, while rows holding 3 then 1 give 1 and the new row gets 2. A new
                // row whose cell is still DBNull is skipped.
                int contador = 0;

                foreach (UltraGridRow row in this.objZalvovexWinGridSuperficies.Rows)
                {
                    if (row.Cells["ContOSup"].Value != DBNull.Value)
                    {
                        // Parses the displayed Text rather than Value. Text that is not numeric
                        // throws FormatException, which the generic catch logs and shows.
                        contador = Convert.ToInt32(row.Cells["ContOSup"].Text);
                    }
                }
                // With no earlier counter, for example in an empty grid, contador stays 0 and the
                // new row gets 1.
                contador++;
                this.objZalvovexWinGridSuperficies.ActiveRow.Cells["ContOSup"].Value = contador;
            }
            catch (BrariTorException sge)
            {
                Log.LogException(sge);
                LogicaNegocio.MensajeErrorEstandar(sge);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }
        #endregion
        #region Tipo Promocion
        /// <summary>
        /// Asks PromSupC to generate the product-type surface rows for the trimmed promotion code.
        /// The type-promotion grid is reloaded and CalculosGrid runs only when the helper reports
        /// true.
        /// </summary>
        private void objZalvovexButtonTipoProducto_Click(object sender, EventArgs e)
        {
            // The connection is fetched outside the try, so a failure here propagates to the
            // caller.
            BBDD GlobalBBDD = BBDDOrathor.GetConexionPrincipal();
            try
            {
                if (VelvoRia.SQLOrathor.Tablas.PromSupC.GenerarRegistrosTipoProducto(this.objZalvovexTextEditorCodigoPromocion.Text.TrimEnd(), GlobalBBDD) == true)
                {
                    this.objZalvovexGridSoloClassSuperficiesTipoProm.RefrescarGrid();
                    CalculosGrid();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Decides whether the rows about to be deleted may go. The helper flag is first set to
        /// true, then set to false if any selected row has TipoProducto V, L, O, G or T. One such
        /// row among many is enough to turn the flag off for the whole batch. For example, deleting
        /// rows typed L and X ends with the flag false. This handler does not touch e.Cancel.
        /// </summary>
        private void objZalvovexWinGridTipoPromociones_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            try
            {
                // Resets the flag on every call, so a batch that was blocked earlier does not keep
                // later deletions blocked.
                this.objZalvovexGridSoloClassSuperficiesTipoProm.setPermitirBorradoFilas(true);
                foreach (UltraGridRow row in e.Rows)
                {
                    if (row.Cells["TipoProducto"].Value != DBNull.Value)
                    {
                        // The value is trimmed and compared case-sensitively, so "V " matches but
                        // "v" does not.
                        if (
                            (Convert.ToString(row.Cells["TipoProducto"].Value).Trim().Equals("V")) ||
                            (Convert.ToString(row.Cells["TipoProducto"].Value).Trim().Equals("L")) ||
                            (Convert.ToString(row.Cells["TipoProducto"].Value).Trim().Equals("O")) ||
                            (Convert.ToString(row.Cells["TipoProducto"].Value).Trim().Equals("G")) ||
                            (Convert.ToString(row.Cells["TipoProducto"].Value).Trim().Equals("T"))
                        )
                        {
                            this.objZalvovexGridSoloClassSuperficiesTipoProm.setPermitirBorradoFilas(false);

                        }
                    }
                }
            }
            catch (BrariTorException sge)
            {
                Log.LogException(sge);
                LogicaNegocio.MensajeErrorEstandar(sge);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }
        /// <summary>
        /// Copies the four floor values of each of the five product types from the type-promotion
        /// grid into the promotion record through Promocio.UpdateAtributosPromocion. The update
        /// call sits inside the row loop. It therefore runs once per row, in its own transaction,
        /// with the values gathered so far, and the call after the last row carries every type. An
        /// empty grid runs no update at all. When two rows share a type, the later row overwrites
        /// the earlier one.
        /// </summary>
        private void ActualizarSuperficiesEstaticas()
        {
            string sCodigoPromocion;
            // The letters after pp name the column: s for PSotano, b for PBaja, e for PElevada, bc
            // for PBCubierta. The final letter is the TipoProducto (v, l, o, g, t). Every value
            // starts at zero, so a type with no row is sent as 0.
            decimal ppsv = new decimal(0);
            decimal ppsl = new decimal(0);
            decimal ppso = new decimal(0);
            decimal ppsg = new decimal(0);
            decimal ppst = new decimal(0);
            decimal ppbv = new decimal(0);
            decimal ppbl = new decimal(0);
            decimal ppbo = new decimal(0);
            decimal ppbg = new decimal(0);
            decimal ppbt = new decimal(0);
            decimal ppev = new decimal(0);
            decimal ppel = new decimal(0);
            decimal ppeo = new decimal(0);
            decimal ppeg = new decimal(0);
            decimal ppet = new decimal(0);
            decimal ppbcv = new decimal(0);
            decimal ppbcl = new decimal(0);
            decimal ppbco = new decimal(0);
            decimal ppbcg = new decimal(0);
            decimal ppbct = new decimal(0);
            //variable para guardar el codigo de la promocion
            sCodigoPromocion = this.objZalvovexTextEditorCodigoPromocion.Text.Trim();
            //recorremos el grid y “almacenamos” los valores por variable
            //en caso de que no tenga valores y no se pueda realizar la operación no pasa nada
            // ya que todas las variables están iniciadas a cero 
            //en caso de que en el primer campo no haya información, no pasa nada
            //y el resto de campos no existen, así que no entra en el if
            foreach (UltraGridRow row in this.objZalvovexWinGridTipoPromociones.Rows)
            {
                // Convert.ToDecimal turns a null reference into 0 but throws InvalidCastException
                // on DBNull. These conversions sit outside the try below, so such an exception
                // leaves the method.
                if (Convert.ToString(row.Cells["TipoProducto"].Value).Trim().Equals("V"))
                {
                    ppsv = Convert.ToDecimal(row.Cells["PSotano"].Value);
                    ppbv = Convert.ToDecimal(row.Cells["PBaja"].Value);
                    ppev = Convert.ToDecimal(row.Cells["PElevada"].Value);
                    ppbcv = Convert.ToDecimal(row.Cells["PBCubierta"].Value);
                }
                else if (Convert.ToString(row.Cells["TipoProducto"].Value).Trim().Equals("L"))
                {
                    ppsl = Convert.ToDecimal(row.Cells["PSotano"].Value);
                    ppbl = Convert.ToDecimal(row.Cells["PBaja"].Value);
                    ppel = Convert.ToDecimal(row.Cells["PElevada"].Value);
                    ppbcl = Convert.ToDecimal(row.Cells["PBCubierta"].Value);
                }
                else if (Convert.ToString(row.Cells["TipoProducto"].Value).Trim().Equals("O"))
                {
                    ppso = Convert.ToDecimal(row.Cells["PSotano"].Value);
                    ppbo = Convert.ToDecimal(row.Cells["PBaja"].Value);
                    ppeo = Convert.ToDecimal(row.Cells["PElevada"].Value);
                    ppbco = Convert.ToDecimal(row.Cells["PBCubierta"].Value);
                }
                else if (Convert.ToString(row.Cells["TipoProducto"].Value).Trim().Equals("G"))
                {
                    ppsg = Convert.ToDecimal(row.Cells["PSotano"].Value);
                    ppbg = Convert.ToDecimal(row.Cells["PBaja"].Value);
                    ppeg = Convert.ToDecimal(row.Cells["PElevada"].Value);
                    ppbcg = Convert.ToDecimal(row.Cells["PBCubierta"].Value);
                }
                else if (Convert.ToString(row.Cells["TipoProducto"].Value).Trim().Equals("T"))
                {
                    ppst = Convert.ToDecimal(row.Cells["PSotano"].Value);
                    ppbt = Convert.ToDecimal(row.Cells["PBaja"].Value);
                    ppet = Convert.ToDecimal(row.Cells["PElevada"].Value);
                    ppbct = Convert.ToDecimal(row.Cells["PBCubierta"].Value);
                }
                // A row whose type matches none of the five letters still reaches this point and
                // resends the values gathered so far.
                BBDD GlobalBBDD = BBDDOrathor.GetConexionPrincipal();
                try
                {
                    GlobalBBDD.beginTransaction();
                    // Arguments are grouped by floor and ordered V, L, O, G, T within each group:
                    // first the five basement values, then ground floor, raised floor and
                    // under-roof.
                    VelvoRia.SQLOrathor.Tablas.Promocio.UpdateAtributosPromocion(sCodigoPromocion, ppsv, ppsl, ppso, ppsg, ppst, ppbv, ppbl, ppbo, ppbg, ppbt, ppev, ppel, ppeo, ppeg, ppet, ppbcv, ppbcl, ppbco, ppbcg, ppbct, GlobalBBDD);
                    GlobalBBDD.commitTransaction();
                }
                catch (Exception ex)
                {
                    // Rolls back only this row's update. Updates committed for earlier rows stay
                    // in place, and the loop carries on with the next row.
                    GlobalBBDD.rollbackTransaction();
                    Log.LogException(ex);
                    LogicaNegocio.MensajeErrorEstandar(ex);
                }
            }
        }
        #endregion
        #region Datos del Notario
        /// <summary>
        /// Fills the notary's numeric postal code and town from the postal code text in two steps.
        /// The order matters: the town lookup reads back the numeric editor text written by the
        /// first line. An empty result from the first lookup becomes "0" before conversion to
        /// Int64.
        /// </summary>
        private void ActualizarCamposExternosNotario()
        {
            this.objZalvovexNumericEditorPostalNotario.Text = System.Convert.ToString(VelvoRia.SQLOrathor.Tablas.CPostale.CodigoPostal(this.objZalvovexTextEditorPostalNotario.Text.Trim(), BBDDOrathor.GetConexionPrincipal()));
            this.objZalvovexTextEditorNotarioPoblacion.Text = VelvoRia.SQLOrathor.Tablas.CPostale.Poblacion(System.Convert.ToInt64(this.objZalvovexNumericEditorPostalNotario.Text == "" ? "0" : this.objZalvovexNumericEditorPostalNotario.Text), BBDDOrathor.GetConexionPrincipal());
        }
        /// <summary>
        /// Resolves the notary postal code when the editor loses focus. Empty text, or a code that
        /// ExistePoblacion rejects, clears the town and sets the numeric code to 0. Exactly one
        /// matching record fills both fields through ActualizarCamposExternosNotario. More than one
        /// record calls the postal code search filtered by the text and takes its first row.
        /// </summary>
        private void objZalvovexTextEditorPostalNotario_Leave(object sender, EventArgs e)
        {
            string strCodigoPostal = objZalvovexTextEditorPostalNotario.Text;

            // Only the empty string counts as empty, so whitespace-only text goes on to the
            // database checks.
            if (!strCodigoPostal.ToString().Equals(""))
            {
                if (VelvoRia.SQLOrathor.Tablas.CPostale.ExistePoblacion(strCodigoPostal, BBDDOrathor.GetConexionPrincipal()))
                {
                    if (VelvoRia.SQLOrathor.Tablas.CPostale.VerificaRegistros(strCodigoPostal, BBDDOrathor.GetConexionPrincipal()) > 1)
                    {
                        System.Data.DataTable objDataTableCodigosPostales = Busquedas.CodigosPostales(strCodigoPostal);
                        if (objDataTableCodigosPostales.Rows.Count > 0)
                        {
                            // Columns of the search result are used by position: 0 is written back
                            // as the postal text, 1 is the town, 2 is the numeric code. If the
                            // search returns no rows, all three fields keep their current values.
                            objZalvovexTextEditorPostalNotario.Text = Convert.ToString(objDataTableCodigosPostales.Rows[0][0]).Trim();
                            this.objZalvovexTextEditorNotarioPoblacion.Text = Convert.ToString(objDataTableCodigosPostales.Rows[0][1]).Trim();
                            this.objZalvovexNumericEditorPostalNotario.Value = Convert.ToInt64(objDataTableCodigosPostales.Rows[0][2]);
                        }
                    }
                    else
                    {
                        ActualizarCamposExternosNotario();
                    }
                }
                else
                {
                    this.objZalvovexTextEditorNotarioPoblacion.Text = string.Empty;
                    this.objZalvovexNumericEditorPostalNotario.Value = 0;
                }
            }
            else
            {
                this.objZalvovexTextEditorNotarioPoblacion.Text = string.Empty;
                this.objZalvovexNumericEditorPostalNotario.Value = 0;
            }
        }
        #endregion
        #region Datos de la Notaria
        /// <summary>
        /// Same two-step fill as ActualizarCamposExternosNotario, applied to the notarial office
        /// editors. The town lookup depends on the numeric text written just before it.
        /// </summary>
        private void ActualizarCamposExternosNotaria()
        {
            this.objZalvovexNumericEditorPostalNotaria.Text = System.Convert.ToString(VelvoRia.SQLOrathor.Tablas.CPostale.CodigoPostal(this.objZalvovexTextEditorPostalNotaria.Text.Trim(), BBDDOrathor.GetConexionPrincipal()));
            this.objZalvovexTextEditorPoblacionNotaria.Text = VelvoRia.SQLOrathor.Tablas.CPostale.Poblacion(System.Convert.ToInt64(this.objZalvovexNumericEditorPostalNotaria.Text == "" ? "0" : this.objZalvovexNumericEditorPostalNotaria.Text), BBDDOrathor.GetConexionPrincipal());
        }
        /// <summary>
        /// Same resolution as the notary postal code: empty or unknown codes clear the fields, a
        /// single record fills them directly, and several records go through the filtered search
        /// using its first row.
        /// </summary>
        private void objZalvovexTextEditorPostalNotaria_Leave(object sender, EventArgs e)
        {
            string strCodigoPostal = objZalvovexTextEditorPostalNotaria.Text;

            if (!strCodigoPostal.ToString().Equals(""))
            {
                if (VelvoRia.SQLOrathor.Tablas.CPostale.ExistePoblacion(strCodigoPostal, BBDDOrathor.GetConexionPrincipal()))
                {
                    if (VelvoRia.SQLOrathor.Tablas.CPostale.VerificaRegistros(strCodigoPostal, BBDDOrathor.GetConexionPrincipal()) > 1)
                    {
                        System.Data.DataTable objDataTableCodigosPostales = Busquedas.CodigosPostales(strCodigoPostal);
                        if (objDataTableCodigosPostales.Rows.Count > 0)
                        {
                            objZalvovexTextEditorPostalNotaria.Text = Convert.ToString(objDataTableCodigosPostales.Rows[0][0]).Trim();
                            this.objZalvovexTextEditorPoblacionNotaria.Text = Convert.ToString(objDataTableCodigosPostales.Rows[0][1]).Trim();
                            this.objZalvovexNumericEditorPostalNotaria.Value = Convert.ToInt64(objDataTableCodigosPostales.Rows[0][2]);
                        }
                    }
                    else
                    {
                        ActualizarCamposExternosNotaria();
                    }
                }
                else
                {
                    this.objZalvovexTextEditorPoblacionNotaria.Text = string.Empty;
                    this.objZalvovexNumericEditorPostalNotaria.Value = 0;
                }
            }
            else
            {
                this.objZalvovexTextEditorPoblacionNotaria.Text = string.Empty;
                this.objZalvovexNumericEditorPostalNotaria.Value = 0;
            }
        }
        #endregion
        #region Datos de la Domiciliacion
        /// <summary>
        /// Looks up the direct debit description with the trimmed code and overwrites the
        /// description editor with whatever Domicili.Descripcion returns.
        /// </summary>
        private void ActualizarCamposExternoDomiciliacion()
        {
            this.objZalvovexTextEditorDescripcionDomiciliacion.Text = VelvoRia.SQLOrathor.Tablas.Domicili.Descripcion(this.objZalvovexTextEditorDomiciliacion.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
        }
        private void objZalvovexTextEditorDomiciliacion_Leave(object sender, EventArgs e)
        {
            // Only the empty string clears the description. Any other text, including spaces,
            // triggers the lookup.
            if (!this.objZalvovexTextEditorDomiciliacion.Text.Equals(""))
            {
                ActualizarCamposExternoDomiciliacion();
            }
            else
            {
                this.objZalvovexTextEditorDescripcionDomiciliacion.Text = string.Empty;
            }
        }
        #endregion
        #region Direccion Definitiva
        /// <summary>
        /// Asks PromPorN to generate the portal rows of the definitive address for the trimmed
        /// promotion code. On success the grid is reloaded, and the external columns are refreshed
        /// only when the reload produced at least one row.
        /// </summary>
        private void objZalvovexButtonGenerarPortales_Click(object sender, EventArgs e)
        {
            BBDD GlobalBBDD = BBDDOrathor.GetConexionPrincipal();
            try
            {
                //si ha ido bien, refrescamos el grid
                if (VelvoRia.SQLOrathor.Tablas.PromPorN.GenerarRegistrosPromPorN(this.objZalvovexTextEditorCodigoPromocion.Text.TrimEnd(), GlobalBBDD) == true)
                {
                    this.objZalvovexGridSoloClassDireccionDefinitiva.RefrescarGrid();
                    if (this.objZalvovexWinGridDireccionDefinitiva.Rows.Count > 0)
                    {
                        this.objZalvovexGridSoloClassDireccionDefinitiva.RefrescarColumnasExternas();
                    }
                }
            }
            catch (BrariTorException sge)
            {
                Log.LogException(sge);
                LogicaNegocio.MensajeErrorEstandar(sge);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }
        /// <summary>
        /// Stamps new definitive-address rows with the promotion code so they belong to the current
        /// promotion.
        /// </summary>
        private void objZalvovexWinGridDireccionDefinitiva_AfterRowInsert(object sender, RowEventArgs e)
        {
            this.objZalvovexWinGridDireccionDefinitiva.ActiveRow.Cells["PromCod"].Value = this.objZalvovexTextEditorCodigoPromocion.Text.Trim();
        }
        /// <summary>
        /// Handles the cell button of the CODIGOPOSTAL column only. It calls the postal code search
        /// without a filter and, if rows come back, stores column 2 of the first row in PromPCp of
        /// the clicked row. The external columns are refreshed even when the search returns
        /// nothing.
        /// </summary>
        private void objZalvovexWinGridDireccionDefinitiva_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key.ToUpper().Equals("CODIGOPOSTAL"))
            {
                System.Data.DataTable objDataTableCodigosPostales = Busquedas.CodigosPostales();
                if (objDataTableCodigosPostales.Rows.Count > 0)
                    this.objZalvovexWinGridDireccionDefinitiva.Rows[e.Cell.Row.Index].Cells["PromPCp"].Value = Convert.ToString(objDataTableCodigosPostales.Rows[0][2]).Trim();
                this.objZalvovexGridSoloClassDireccionDefinitiva.RefrescarColumnasExternas();
            }
        }
        /// <summary>
        /// Validates the postal code typed in the CODIGOPOSTAL cell as it loses focus and stores
        /// the resolved numeric code in PromPCp. e.Cancel is never set, so leaving the cell is
        /// never blocked.
        /// </summary>
        private void objZalvovexWinGridDireccionDefinitiva_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.objZalvovexWinGridDireccionDefinitiva.ActiveCell.Column.Key.ToUpper().Equals("CODIGOPOSTAL"))
            {
                string strCodigoPostal = string.Empty;
                strCodigoPostal = this.objZalvovexWinGridDireccionDefinitiva.ActiveRow.Cells["CODIGOPOSTAL"].Text;

                // The cell must have both non-empty Text and a Value other than DBNull. Otherwise
                // nothing is written.
                if (!strCodigoPostal.ToString().Equals("") && this.objZalvovexWinGridDireccionDefinitiva.ActiveRow.Cells["CODIGOPOSTAL"].Value != DBNull.Value)
                {
                    if (VelvoRia.SQLOrathor.Tablas.CPostale.ExistePoblacion(strCodigoPostal, BBDDOrathor.GetConexionPrincipal()))
                    {
                        if (VelvoRia.SQLOrathor.Tablas.CPostale.VerificaRegistros(strCodigoPostal, BBDDOrathor.GetConexionPrincipal()) > 1)
                        {
                            // Several towns share the code: the filtered search decides, and
                            // column 2 of its first row becomes PromPCp. With no rows returned,
                            // PromPCp and the external columns stay untouched.
                            System.Data.DataTable objDataTableCodigosPostales = Busquedas.CodigosPostales(strCodigoPostal);
                            if (objDataTableCodigosPostales.Rows.Count > 0)
                            {
                                this.objZalvovexWinGridDireccionDefinitiva.ActiveRow.Cells["PromPCp"].Value = Convert.ToString(objDataTableCodigosPostales.Rows[0][2]).Trim();

                                this.objZalvovexGridSoloClassDireccionDefinitiva.RefrescarColumnasExternas();
                            }
                        }
                        else
                        {
                            // With exactly one record, the numeric code is read straight from
                            // CPostale.CodigoPostal without any search.
                            this.objZalvovexWinGridDireccionDefinitiva.ActiveRow.Cells["PromPCp"].Value = VelvoRia.SQLOrathor.Tablas.CPostale.CodigoPostal(strCodigoPostal.Trim(), BBDDOrathor.GetConexionPrincipal());
                            this.objZalvovexGridSoloClassDireccionDefinitiva.RefrescarColumnasExternas();
                        }
                    }
                    else
                    {
                        // A code that ExistePoblacion rejects is stored as 0 in PromPCp.
                        this.objZalvovexWinGridDireccionDefinitiva.ActiveRow.Cells["PromPCp"].Value = 0;
                        this.objZalvovexGridSoloClassDireccionDefinitiva.RefrescarColumnasExternas();
                    }
                }
            }
        }
        #endregion
        #region Datos de la fecha de entrega

        /// <summary>
        /// Copies the delivery date of the last row in the delivery grid into the date editor. It
        /// does this only when that date is not DBNull, is not the minimum DateTime (the value
        /// parsed here equals DateTime.MinValue), and differs from what the editor already shows.
        /// An empty grid leaves the editor as it is.
        /// </summary>
        private void VerificarFechaEntrega()
        {
            //Habilitamos la parte de abajo de la pantalla y se carga la fecha seleccionada en el Grid.
            if (objZalvovexWinGridFechaEntrega.Rows.Count > 0)
            {
                // Despite its name, this holds the row count, so filaActiva - 1 is the index of
                // the last row. For example, three rows give index 2.
                int filaActiva = this.objZalvovexWinGridFechaEntrega.Rows.Count;
                if (this.objZalvovexWinGridFechaEntrega.Rows[filaActiva - 1].Cells["FecEnt"].Value != DBNull.Value && Convert.ToDateTime(this.objZalvovexWinGridFechaEntrega.Rows[filaActiva - 1].Cells["FecEnt"].Value) != DateTime.Parse("01/01/0001"))
                    if (Convert.ToDateTime(this.objZalvovexDateTimeEditorFechaEntrega.Value) != Convert.ToDateTime(this.objZalvovexWinGridFechaEntrega.Rows[filaActiva - 1].Cells["FecEnt"].Value))
                        this.objZalvovexDateTimeEditorFechaEntrega.Value = this.objZalvovexWinGridFechaEntrega.Rows[filaActiva - 1].Cells["FecEnt"].Value;
            }
        }
        /// <summary>
        /// Makes FecEnt and FecMot read-only on the rows present at call time. Rows added
        /// afterwards stay editable until this runs again.
        /// </summary>
        private void BloquearCeldaFecha()
        {
            //Bloqueamos las celdas de estas columnas.
            foreach (UltraGridRow row in this.objZalvovexWinGridFechaEntrega.Rows)
            {
                row.Cells["FecEnt"].Activation = Activation.NoEdit;
                row.Cells["FecMot"].Activation = Activation.NoEdit;
            }
        }
        /// <summary>
        /// Adds an empty delivery-date row through the grid helper. AfterRowInsert then stamps its
        /// promotion code.
        /// </summary>
        private void objZalvovexButtonNuevaLineaFechaEntrega_Click(object sender, EventArgs e)
        {
            this.objZalvovexGridSoloClassFechaEntrega.CrearFilaVacia();
        }
        /// <summary>
        /// Adds an empty constructive row through its grid helper. AfterRowInsert then stamps its
        /// promotion code.
        /// </summary>
        private void objZalvovexButtonNuevaLineaConstructivo_Click(object sender, EventArgs e)
        {
            this.objZalvovexGridSoloClassConstructivos.CrearFilaVacia();
        }
        /// <summary>
        /// Stamps new delivery-date rows with the trimmed promotion code.
        /// </summary>
        private void objZalvovexWinGridFechaEntrega_AfterRowInsert(object sender, RowEventArgs e)
        {
            this.objZalvovexWinGridFechaEntrega.ActiveRow.Cells["PromCod"].Value = this.objZalvovexTextEditorCodigoPromocion.Text.Trim();
        }
        /// <summary>
        /// Stamps new constructive rows with the trimmed promotion code.
        /// </summary>
        private void objZalvovexWinGridConstructivos_AfterRowInsert(object sender, RowEventArgs e)
        {
            this.objZalvovexWinGridConstructivos.ActiveRow.Cells["PromCod"].Value = this.objZalvovexTextEditorCodigoPromocion.Text.Trim();
        }
        #endregion
        #region Características Generales
        /// <summary>
        /// Rebuilds the general characteristics grid over the whole CarGenerales table. A new
        /// helper replaces the previous field value, events are wired, three columns are declared,
        /// CarNatCod gets the nature combo, and only then is the data loaded by RefrescarGrid.
        /// </summary>
        private void RefrescarGridCaracteristicasGen()
        {
            BBDD GlobalBBDD = BBDDOrathor.GetConexionPrincipal();

            VelvoRia.LogicaNegocio.Combos.CargarComboNaturaleza(GlobalBBDD);

            System.Data.DataSet dsCaracteristicasGen = new System.Data.DataSet();
            string sConsultaSoloCaracteristicasGen = "SELECT CarNatCod, CarValCod, CarValDsc FROM CarGenerales";

            // The dataset is local and passed by ref. The helper works against it and against the
            // table listed in the final array.
            objZalvovexGridSoloClassCaracateristicasGen = new Zalvovex.Interfaces.ZalvovexGridSoloClass(ref objZalvovexWinGridCaracterísticasGenerales, sConsultaSoloCaracteristicasGen, ref dsCaracteristicasGen, false, GlobalBBDD, new string[] { "CarGenerales" });
            objZalvovexGridSoloClassCaracateristicasGen.inicializarEventos();
            objZalvovexGridSoloClassCaracateristicasGen.InsertarColumnaGrid("CarNatCod", "Naturaleza", 120, 80, 240, 2, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassCaracateristicasGen.InsertarColumnaGrid("CarValCod", "Código", 80, 60, 240, 3, true, true, false, "Derecha", 0);
            objZalvovexGridSoloClassCaracateristicasGen.InsertarColumnaGrid("CarValDsc", "Descripción", 250, 170, 400, 100, false, false, true, "Izquierda", 0);
            // The combo is loaded from the database again here, and its result is what the
            // CarNatCod column uses.
            this.objZalvovexGridSoloClassCaracateristicasGen.setCombo("CarNatCod", VelvoRia.LogicaNegocio.Combos.CargarComboNaturaleza(GlobalBBDD));

            objZalvovexGridSoloClassCaracateristicasGen.RefrescarGrid();
        }
        #endregion
        #region Características Promoción
        /// <summary>
        /// Rebuilds the promotion characteristics grid for one promotion code. The WHERE condition
        /// comes from GlobalBBDD.SQL.TratarCadena rather than from concatenating the raw code. The
        /// dataset is kept in the objDataSetCaracateristicasProm field.
        /// </summary>
        private void RefrescarGridCaracteristicasProm(string sCodigoPromocion)
        {
            BBDD GlobalBBDD = BBDDOrathor.GetConexionPrincipal();
            objDataSetCaracateristicasProm = new System.Data.DataSet();
            //Traemos la consulta
            string EscapeSQLCodeCaracateristicasProm = "SELECT PromCod, CarNatCod, CarValCod FROM CarPromocio WHERE" + GlobalBBDD.SQL.TratarCadena("PromCod", sCodigoPromocion);
            objZalvovexGridSoloClassCaracateristicasProm = new Zalvovex.Interfaces.ZalvovexGridSoloClass(ref objZalvovexWinGridCaracterísticasPromocion, EscapeSQLCodeCaracateristicasProm, ref objDataSetCaracateristicasProm, false, GlobalBBDD, new string[] { "CarPromocio" });

            objZalvovexGridSoloClassCaracateristicasProm.inicializarEventos();

            objZalvovexGridSoloClassCaracateristicasProm.InsertarColumnaGrid("PromCod", "Cod. Promocion", 80, 80, 240, 4, false, true, false, "Derecha", 0);
            objZalvovexGridSoloClassCaracateristicasProm.InsertarColumnaGrid("CarNatCod", "Cod. Naturaleza", 80, 80, 240, 2, false, true, false, "Derecha", 0);
            this.objZalvovexGridSoloClassCaracateristicasProm.InsertarColumnaGrid("Naturaleza", "Naturaleza", 120, 80, 240, 30, false, true, true, "Izquierda", 0);
            this.objZalvovexGridSoloClassCaracateristicasProm.InsertarColumnaGrid("CarValCod", "Código", 80, 60, 240, 3, true, true, false, "Derecha", 0);
            this.objZalvovexGridSoloClassCaracateristicasProm.InsertarColumnaGrid("Descripcion", "Descripción", 250, 80, 240, 100, false, true, true, "Izquierda", 0);

            // Naturaleza is not a CarPromocio column. It is declared external and filled from
            // CarNatDsc in NatPromocio.
            objZalvovexGridSoloClassCaracateristicasProm.setColumnaExterna("Naturaleza", true, 2);
            // The two lists pair up by position: origin field i of the grid row is matched against
            // external field i. Here CarNatCod is matched to CarNatCod.
            System.Collections.ArrayList alCamposOrigenParametrosProm = new System.Collections.ArrayList();
            System.Collections.ArrayList alCamposExternoParametrosProm = new System.Collections.ArrayList();
            alCamposOrigenParametrosProm.Add("CarNatCod");
            alCamposExternoParametrosProm.Add("CarNatCod");
            objZalvovexGridSoloClassCaracateristicasProm.setParametrosColExterna("Naturaleza", "CarNatDsc", "NatPromocio", alCamposOrigenParametrosProm, alCamposExternoParametrosProm);
            // Descripcion is declared external without lookup parameters. TraerDescripcion fills
            // it row by row from CarGenerales.
            objZalvovexGridSoloClassCaracateristicasProm.setColumnaExterna("Descripcion", true, 4);
            objZalvovexGridSoloClassCaracateristicasProm.RefrescarGrid();
        }
        /// <summary>
        /// Fills Descripcion on every promotion characteristic row with one CarGenerales lookup per
        /// row, keyed by nature and value code. Convert.ToInt64 turns a null reference into 0 but
        /// throws on DBNull, and nothing here catches it.
        /// </summary>
        private void TraerDescripcion()
        {
            long NatCod;
            long ValCod;
            string sCarValDsc;
            foreach (UltraGridRow row in objZalvovexWinGridCaracterísticasPromocion.Rows)
            {
                NatCod = Convert.ToInt64(row.Cells["CarNatCod"].Value);
                ValCod = Convert.ToInt64(row.Cells["CarValCod"].Value);
                sCarValDsc = VelvoRia.SQLOrathor.Tablas.CarGenerales.Descripcion(NatCod, ValCod, BBDDOrathor.GetConexionPrincipal());
                row.Cells["Descripcion"].Value = sCarValDsc;
            }
        }
        /// <summary>
        /// Opens the nature maintenance form modally. The general grid is rebuilt after it closes,
        /// so the nature combo reflects any changes made there.
        /// </summary>
        private void objZalvovexButtonNaturaleza_Click(object sender, EventArgs e)
        {
            ORATHOR.Comunicacion.ModuloPromotora.Ficheros.getFormPromocionesNaturaleza().ShowDialog();
            this.RefrescarGridCaracteristicasGen();
        }
        /// <summary>
        /// Adds an empty row to the general characteristics grid through its helper.
        /// </summary>
        private void objZalvovexButtonNuevaCaracteristica_Click(object sender, EventArgs e)
        {
            this.objZalvovexGridSoloClassCaracateristicasGen.CrearFilaVacia();
        }
        #endregion

        #endregion
    }
}
