/*
 * Handles the product form's lookup buttons, its price and mortgage calculations, and the copying
 * of general characteristics into the product's own list. Each lookup opens a search through
 * Busquedas, takes the first row of the returned table and writes its code and description columns
 * into the matching editors. Some lookups then fetch more details over the main connection. The
 * mortgage amount and percentage editors recompute each other from the sale price when the user
 * leaves them. The sale and base prices are derived from each other through the total of free
 * amounts stored for the product code.
 */
#region Using

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using ORATHOR.LogicaDeNegocio;
using Zalvovex.BasesDatos;
using WelriTor;
using GarlaVan;
using BrariTor;
using Zalvovex.Interfaces;
using VelvoRia.LogicaNegocio;
using VelvoRia;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;

using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Erp = ORATHOR.Comunicacion.BBDDOrathor;

#endregion

namespace ORATHOR.Pruebas
{
    public partial class PruebaFormProductos : ZalvovexFormPersonalizable
    {
        #region Eventos

        #region BalsePuntoClick

        /// <summary>
        /// Click de búsqueda de productos
        /// </summary>
        private void objZalvovexButtonBusquedaCodigoProducto_Click(object sender, EventArgs e)
        {
            // Both catch blocks below do the same thing: log the exception and show the standard
            // error message, so a failed search never leaves the form in an unhandled state.
            try
            {
                // The search returns a table of the chosen rows; only the first row is used, and
                // column 0 holds the product code.
                DataTable laProductosDataTable = Busquedas.Productos();

                // An empty table means the search was closed with no choice, and the code editor
                // keeps its previous text.
                if (laProductosDataTable.Rows.Count > 0)
                {
                    this.objZalvovexTextEditorCodigoProducto.Text = Convert.ToString(laProductosDataTable.Rows[0][0]).Trim();
                }
                
                // Runs whether or not a row was chosen, so the external fields are always cleared
                // before the header reloads.
                LimpiarCamposExternos();

                // The header loads the record for the key now in the code editor; the external
                // fields are refilled only after that load.
                objClassCabecera.TabularClave();
                   
                // Refills the external fields from the record the header just loaded, which is why
                // it must come after TabularClave.
                ActualizarCamposExternos();
            }
            catch (BrariTorException ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        #endregion

        #region Promocion

        /// <summary>
        /// Click de búsqueda de promociones
        /// </summary>
        private void objZalvovexButtonBusquedaCodigoPromocion_Click(object sender, EventArgs e)
        {
            try
            {
                // Column 0 of the first row is the promotion code and column 1 its short
                // description.
                DataTable laPromocionesDataTable = Busquedas.Promociones();

                if (laPromocionesDataTable.Rows.Count > 0)
                {
                    objZalvovexTextEditorCodigoPromocion.Text = Convert.ToString(laPromocionesDataTable.Rows[0][0]).Trim();
                    this.objZalvovexTextEditorDescripcionPromocion.Text = Convert.ToString(laPromocionesDataTable.Rows[0][1]).Trim();
                    // The full description is not in the search table; it is fetched by code over
                    // the main connection after the code editor has been filled.
                    this.objZalvovexTextEditorDescripcionCompletaPromo.Text = Promocio.DireccionComplemento(objZalvovexTextEditorCodigoPromocion.Text, Erp.GetConexionPrincipal());
                }
            }
            catch (BrariTorException ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        #endregion

        #region Zona

        /// <summary>
        /// Click de búsqueda de zonas
        /// </summary>
        private void objZalvovexButtonBusquedaZona_Click(object sender, EventArgs e)
        {
            try
            {
                // Column 0 of the first row is the zone code and column 1 its description.
                DataTable laZonasDataTable = Busquedas.Zonas();

                if (laZonasDataTable.Rows.Count > 0)
                {
                    this.objZalvovexTextEditorZona.Text = Convert.ToString(laZonasDataTable.Rows[0][0]).Trim();
                    this.objZalvovexTextEditorDescipcionZona.Text = Convert.ToString(laZonasDataTable.Rows[0][1]).Trim();
                }
            }
            catch (BrariTorException ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        #endregion

        #region IVA

        /// <summary>
        /// Click de búsqueda de iva's
        /// </summary>
        private void objZalvovexButtonBusquedaIva_Click(object sender, EventArgs e)
        {
            try
            {
                // Column 0 of the first row is the tax code and column 1 its description.
                DataTable laIvasDataTable = Busquedas.Ivas();

                if (laIvasDataTable.Rows.Count > 0)
                {
                    this.objZalvovexTextEditorIva.Text = Convert.ToString(laIvasDataTable.Rows[0][0]).Trim();
                    this.objZalvovexTextEditorDescripcionIva.Text = Convert.ToString(laIvasDataTable.Rows[0][1]).Trim();
                }
            }
            catch (BrariTorException ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        #endregion

        #region Banco

        /// <summary>
        /// Click de búsqueda de bancos
        /// </summary>
        private void objZalvovexButtonBusquedaBanco_Click(object sender, EventArgs e)
        {
            try
            {
                // Column 0 of the first row is the bank code, written to the bank editor that the
                // agency search later filters by.
                DataTable laBancosTable = Busquedas.Bancos();

                if (laBancosTable.Rows.Count > 0)
                {
                    this.objshmTextEditorBanco.Text = Convert.ToString(laBancosTable.Rows[0][0]).Trim();
                    this.objZalvovexTextEditorDescripcionBanco.Text = Convert.ToString(laBancosTable.Rows[0][1]).Trim();
                }
            }
            catch (BrariTorException ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        #endregion

        #region Agencia

        /// <summary>
        /// Click de búsqueda de Agencias
        /// </summary>
        private void objZalvovexButtonBusquedaAgencia_Click(object sender, EventArgs e)
        {
            try
            {
                // The agency search is filtered by whatever text is in the bank editor, so the
                // bank should be chosen first.
                DataTable laAgenciasDataTable = Busquedas.Agencias(this.objshmTextEditorBanco.Text);

                if (laAgenciasDataTable.Rows.Count > 0)
                {
                    // Unlike the other lookups, this table's code is in column 1 and the
                    // description in column 2.
                    this.objZalvovexTextEditorAgencia.Text = Convert.ToString(laAgenciasDataTable.Rows[0][1]).Trim();
                    this.objZalvovexTextEditorDescripcionAgencia.Text = Convert.ToString(laAgenciasDataTable.Rows[0][2]).Trim();
                }
            }
            catch (BrariTorException ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        #endregion

        #region Propietario

        /// <summary>
        /// Click en Búsqueda de Propietario
        /// </summary>
        private void objZalvovexButtonBusquedaPropietario_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the client code (column 0) is taken from the search; every other owner
                // field is fetched by that code over the main connection.
                DataTable laClientesDataTable = Busquedas.Clientes();

                if (laClientesDataTable.Rows.Count > 0)
                {                    
                    objZalvovexTextEditorPropietario.Text = Convert.ToString(laClientesDataTable.Rows[0][0]).Trim();

                    // The code is parsed as Int64 on each call; a non-numeric code raises a
                    // FormatException, which the generic catch logs and shows, and any fields
                    // after it stay unfilled.
                    this.objZalvovexTextEditorDescripcionPropietario.Text = TeCli.NombreCompleto(Convert.ToInt64(objZalvovexTextEditorPropietario.Text), Erp.GetConexionPrincipal());
                    this.objZalvovexTextEditorDireccionPropietario.Text = TeCli.Direccion(Convert.ToInt64(objZalvovexTextEditorPropietario.Text), Erp.GetConexionPrincipal());
                    this.objZalvovexTextEditorCodigoPostalPropietario.Text = Convert.ToString(TeCli.CodigoPostal(Convert.ToInt64(objZalvovexTextEditorPropietario.Text), Erp.GetConexionPrincipal()));
                    // The town is looked up from the postal code just written to its editor, so
                    // this line must run after the postal code line.
                    this.objZalvovexTextEditorPoblacionPropietario.Text = CPostale.Poblacion(Convert.ToInt64(this.objZalvovexTextEditorCodigoPostalPropietario.Text), Erp.GetConexionPrincipal());
                    this.objZalvovexTextEditorTelefonoPropietario.Text = TeCli.Telefono(Convert.ToInt64(objZalvovexTextEditorPropietario.Text), Erp.GetConexionPrincipal());
                    this.objZalvovexTextEditorEMailPropietario.Text = TeCli.Email(Convert.ToInt64(objZalvovexTextEditorPropietario.Text), Erp.GetConexionPrincipal());
                }
            }
            catch (BrariTorException ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        #endregion

        #region CodigoPostalProducto

        /// <summary>
        /// Click de búsqueda de codigo-población
        /// </summary>
        private void objZalvovexButtonBusquedaCodigoPostalProducto_Click(object sender, EventArgs e)
        {
            try
            {
                // Column 0 is written untrimmed to the postal editor, column 1 is the town and
                // column 2 the postal code number.
                DataTable laCpostalDataTable = Busquedas.CodigosPostales();

                if (laCpostalDataTable.Rows.Count > 0)
                {
                    this.objZalvovexTextEditorPostal.Text = Convert.ToString(laCpostalDataTable.Rows[0][0]);
                    this.objZalvovexTextEditorPoblacionProducto.Text = Convert.ToString(laCpostalDataTable.Rows[0][1]).Trim();
                    this.objZalvovexNumericEditorCodigoPostalProducto.Text = Convert.ToString(laCpostalDataTable.Rows[0][2]).Trim();

                    // Refreshes the fields that depend on the newly chosen postal code, and runs
                    // only when a row was chosen.
                    this.ActualizarCamposExternosInmovilizado();
                }
            }
            catch (BrariTorException ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        #endregion

        #region GridControles

        /// <summary>
        /// Click de búsqueda de vendedores (Gris de controles)
        /// </summary>
        private void objZalvovexWinGridComentarios_ClickCellButton(object sender, CellEventArgs e)
        {
            // Only the agent-code column's button starts a search; the ToUpper comparison matches
            // the column key regardless of its case.
            if (e.Cell.Column.Key.ToUpper().Equals("COAGECOD"))
            {
                // Unlike the other lookups, this search runs outside any try/catch.
                DataTable laAgentesDataTable = Busquedas.Vendedores();

                if (laAgentesDataTable.Rows.Count > 0)
                {
                    // Both values go into the row whose button was clicked, found by that row's
                    // index: column 0 is the agent code and column 1 the full name.
                    objZalvovexWinGridComentarios.Rows[e.Cell.Row.Index].Cells["CoAgeCod"].Value = Convert.ToString(laAgentesDataTable.Rows[0][0]).Trim();
                    objZalvovexWinGridComentarios.Rows[e.Cell.Row.Index].Cells["NombreCompletoAgente"].Value = Convert.ToString(laAgentesDataTable.Rows[0][1]).Trim();
                }
            }
        }

        #endregion

        #region Hipoteca

        /// <summary>
        /// Evento Leave sobre el textbox de la hipoteca
        /// </summary>
        private void objZalvovexCurrencyEditorHipoteca_Leave(object sender, EventArgs e)
        {
            // Recomputes the percentage from the amount just typed; for example, a 150000 mortgage
            // on a 200000 sale price gives 75.
            this.objZalvovexNumericEditorPorcHipoteca.Value = CalcularPorcentajeHipoteca();
        }

        /// <summary>
        /// Evento Leave sobre el textbox de porcentanje de hipoteca
        /// </summary>
        private void objZalvovexNumericEditorPorcHipoteca_Leave(object sender, EventArgs e)
        {
            // Precio venta
            decimal decPrecioVenta = this.objZalvovexCurrencyEditorPrecioVenta.Value;
            // Inverse of the amount's Leave handler: 75 percent of a 200000 sale price gives a
            // 150000 mortgage.
            decimal decHipoteca ;

            // Porcentanje de hipoteca
            decimal decPorcentajeHipoteca = Convert.ToDecimal(this.objZalvovexNumericEditorPorcHipoteca.Value);

            // Calculamos la Hipoteca
            decHipoteca = (decPorcentajeHipoteca * decPrecioVenta) / 100;

            // Devolvemos el valor
            this.objZalvovexCurrencyEditorHipoteca.Value = decHipoteca;
        }

        #endregion

        #region Producto

        /// <summary>
        /// TipoProducto
        /// </summary>
        private void objZalvovexComboEditorProducto_ValueChanged(object sender, EventArgs e)
        {
            // Chalet
            if (this.objZalvovexComboEditorProducto.SelectedItem.DataValue.ToString().Trim().Equals("Ch"))
            {
                // Only the value "Ch" enables the plot, below-ground, garden and private-access
                // areas; any other value disables them.
                HabilitarCamposChalet(true);
            }
            else
            {
                HabilitarCamposChalet(false);
            }

            // Garaje
            if (this.objZalvovexComboEditorProducto.SelectedItem.DataValue.ToString().Trim().Equals("G"))
            {
                // Only the value "G" enables the length, width and garage area; since the two
                // checks are independent, any other value disables both groups.
                HabilitarCamposGarage(true);
            }
            else
            {
                HabilitarCamposGarage(false);
            }
        }

        #endregion

        #endregion

        #region Metodos

        /// <summary>
        /// Deshabilitar los botones
        /// </summary>
        private void DesabilitarBotones()
        {
            // Disables the images, attached files, free amounts, annexes and promotion-view
            // buttons, which are re-enabled together by HabilitarBotones.
            this.objZalvovexButtonImagenesAdjuntas.Enabled = false;
            this.objZalvovexButtonFicherosAdjuntos.Enabled = false;
            this.objZalvovexButtonImportesLibres.Enabled = false;
            this.objZalvovexButtonProdAnexos.Enabled = false;
            this.objZalvovexButtonVerPromocion.Enabled = false;
        }

        /// <summary>
        /// Habilitar los botones
        /// </summary>
        private void HabilitarBotones()
        {
            // Enables the same five buttons that DesabilitarBotones turns off.
            this.objZalvovexButtonImagenesAdjuntas.Enabled = true;
            this.objZalvovexButtonFicherosAdjuntos.Enabled = true;
            this.objZalvovexButtonImportesLibres.Enabled = true;
            this.objZalvovexButtonProdAnexos.Enabled = true;
            this.objZalvovexButtonVerPromocion.Enabled = true;
        }

        /// <summary>
        /// Método que genera la secuencia necesaria a la hora de crear un registro
        /// </summary>
        private void NuevoRegistro()
        {
            // Selects the first tab before clearing, so the product code editor that gets focus
            // below is on the visible tab.
            objZalvovexTabControlProductos.Tabs[0].Selected = true;

            // Limpiamos la pantalla
            objClassCabecera.LimpiarPantalla();

            // Controles externos
            this.LimpiarCamposExternos();

            // Deshabilitamos los ErrorProviders
            this.LimpiarErrorProviders();

            // Debemos poner la fecha de creación por defecto
            objZalvovexDateTimeEditorFechaCreacion.Value = FuncionesGenericas.GetFechaHoraServidor(Erp.GetConexionPrincipal());

            // La clave primaria del registro nuevo quedará en el foco, listos para que el usuario introduzca los datos.
            objZalvovexTextEditorCodigoProducto.Focus();

            // Deshabilitamos los botones de Img., Anexos y Faltaban
            DesabilitarBotones();

            // Marcamos que estamos en "Nuevo registro"
            bNuevoRegistro = true;
        }

        /// <summary>
        /// Método que genera la secuencia necesaria a la hora de refrescar un registro
        /// </summary>
        private void Refrescar()
        {
            // Cabecera, Controles externos y Caracteristicas
            objClassCabecera.RefrescarPorClave();
            // Both characteristic grids are reloaded after the header, so they show the rows for
            // the product the header just refreshed.
            objZalvovexGridSoloClassCaracateristicas1.RefrescarGrid();
            objZalvovexGridSoloClassCaracateristicas2.RefrescarGrid();
            
            // Secondary tabs are set up from the trimmed product code now in the editor.
            this.InicializeTabSecundarios(this.objZalvovexTextEditorCodigoProducto.Text.Trim());
            
            // External fields are filled last, from the record that RefrescarPorClave loaded.
            this.ActualizarCamposExternos();

            // Desabilitamos los ToolTips
            this.LimpiarErrorProviders();
        }

        /// <summary>
        /// Calcular el porcentaje de la hipoteca
        /// </summary>
        private decimal CalcularPorcentajeHipoteca()
        {
            // Returns the mortgage as a percentage of the sale price, taking both from their
            // editors.
            decimal decPrecioVenta = this.objZalvovexCurrencyEditorPrecioVenta.Value;
            // Holds the mortgage amount read from its editor; it is only read when the sale price
            // is not zero.
            decimal decValorHipoteca;
            // Holds the percentage that is returned, or 0 when the sale price is zero.
            decimal decValorDevuelto;

            // A zero sale price returns 0 instead of dividing by zero, which would throw a
            // DivideByZeroException with decimals.
            if (decPrecioVenta == 0)
            {
                decValorDevuelto = 0;
            }
            else
            {
                // Hipoteca
                decValorHipoteca = this.objZalvovexCurrencyEditorHipoteca.Value;

                // Devolvemos el valor
                decValorDevuelto = (decValorHipoteca * 100) / decPrecioVenta;
            }

            // For example, a mortgage of 150000 on a sale price of 200000 gives 150000 * 100 /
            // 200000 = 75.
            return decValorDevuelto;
        }

        /// <summary>
        /// Calcular el precio venta
        /// </summary>
        private void CalcularPrecioVenta()
        {
            // Sale price = base price + total of the free amounts stored for the trimmed product
            // code; for example, 200000 + 10000 = 210000.
            decimal decPreciosLibres = Net08ProductoImportesLibres.Total(this.objZalvovexTextEditorCodigoProducto.Text.Trim(), Erp.GetConexionPrincipal());

            // Uses the base price as it stands in the editor, so this gives the inverse of
            // CalcularPrecioBase as long as the base has not been edited.
            this.objZalvovexCurrencyEditorPrecioVenta.Value = Convert.ToDecimal(this.objZalvovexCurrencyEditorPrecioBase.Value) + decPreciosLibres;
        }

        /// <summary>
        /// Calcular el precio base
        /// </summary>
        private void CalcularPrecioBase()
        {
            // Base price = stored sale price − stored free amounts, both read by product code; for
            // example, 210000 − 10000 = 200000.
            decimal decPreciosLibres = Net08ProductoImportesLibres.Total(this.objZalvovexTextEditorCodigoProducto.Text.Trim(), Erp.GetConexionPrincipal());
            // The sale price comes from the stored product, not from the sale price editor.
            decimal decPrecioVenta = Producto.PrecioVenta(this.objZalvovexTextEditorCodigoProducto.Text.Trim(), Erp.GetConexionPrincipal());

            // Overwrites the base price editor; CalcularPrecioVenta applied to this value gives
            // back the stored sale price.
            this.objZalvovexCurrencyEditorPrecioBase.Value = decPrecioVenta - decPreciosLibres;
        }

        /// <summary>
        /// Método para calcular la cuota
        /// </summary>
        private decimal CalcularCuota(decimal decHipoteca, decimal decTipoInteresPorcentaje, string sPeriodo, int iAñosAmortizacion)
        {
            // Returns the periodic payment of a loan with equal instalments: amount * r(1+r)^n /
            // ((1+r)^n − 1), where r is the rate per period and n the number of payments. Any
            // failure is logged and gives 0.
            try
            {
                // Pasarle A para anual
                // S para semestral
                // T para trimestral
                // B para Bimestral 
                // M para mensual

                int iPeriodo;
                // The period letter sets how many payments there are per year: A=1, S=2, T=4, B=6
                // and M=12.
                if (sPeriodo == "A")
                {
                    iPeriodo = 1;
                }
                else if (sPeriodo == "S")
                {
                    iPeriodo = 2;
                }
                else if (sPeriodo == "T")
                {
                    iPeriodo = 4;
                }
                else if (sPeriodo == "B")
                {
                    iPeriodo = 6;
                }
                else if (sPeriodo == "M")
                {
                    iPeriodo = 12;
                }
                else
                {
                    // Any other letter throws, and the method's own catch logs the exception and
                    // returns 0.
                    throw new Exception("El período introducido (" + sPeriodo + ") no es correcto");
                }

                // The yearly percentage becomes a rate per period; for example, 12 percent monthly
                // gives 0.12 / 12 = 0.01.
                double dbTipoInteres = Convert.ToDouble(decTipoInteresPorcentaje / 100) / iPeriodo;
                // For example, 1 year of monthly payments gives n = 12.
                int iTiempo = iAñosAmortizacion * iPeriodo;
                // Numerator of the payment factor, r(1+r)^n; for example, 0.01 * 1.01^12 ≈
                // 0.0112683.
                double dbTerminoIzquierdo = dbTipoInteres * Math.Pow(1 + dbTipoInteres, Convert.ToDouble(iTiempo));

                // A zero numerator, as with a zero rate, returns 0 and avoids dividing by it on
                // the next line.
                if (Convert.ToDecimal(dbTerminoIzquierdo) == 0)
                {
                    return 0;
                }

                // (1+r)^n − 1; for example, 1.01^12 − 1 ≈ 0.126825.
                double dbTerminoDerecho = Math.Pow(1 + dbTipoInteres, Convert.ToDouble(iTiempo)) - 1;
                // The variable is reused for the ratio ((1+r)^n − 1) / (r(1+r)^n); for example,
                // 0.126825 / 0.0112683 ≈ 11.2551.
                dbTerminoIzquierdo = dbTerminoDerecho / dbTerminoIzquierdo;

                // A zero ratio returns 0 rather than dividing the amount by zero.
                if (Convert.ToDecimal(dbTerminoIzquierdo) == 0)
                {
                    return 0;
                }

                // For example, 100000 / 11.2551 ≈ 8884.88 per month.
                return decHipoteca / Convert.ToDecimal(dbTerminoIzquierdo);
            }
            catch (Exception exc)
            {
                // Conversion overflows, as well as an unknown period, end here: the error is
                // logged and the payment becomes 0.
                Log.LogException(exc, "No se pudo calcular el valor de la Cuota");
                return 0;
            }
        }

        #endregion

        #region Otros eventos

        /// <summary>
        /// On leaving the promotion code, the short and full descriptions are both refetched by
        /// code over the main connection.
        /// </summary>
        private void objZalvovexTextEditorCodigoPromocion_Leave(object sender, EventArgs e)
        {
            this.objZalvovexTextEditorDescripcionPromocion.Text = Promocio.Descripcion(this.objZalvovexTextEditorCodigoPromocion.Text, Erp.GetConexionPrincipal());

            this.objZalvovexTextEditorDescripcionCompletaPromo.Text = Promocio.DireccionComplemento(this.objZalvovexTextEditorCodigoPromocion.Text, Erp.GetConexionPrincipal());

        }

        /// <summary>
        /// Turns the four plot-related area editors on or off together, depending on the flag.
        /// </summary>
        private void HabilitarCamposChalet(Boolean bHabilitados)
        {
            if (bHabilitados)
            {
                this.objZalvovexNumericEditorSuperficieParcela.Enabled = true;
                this.objZalvovexNumericEditorSuperficieBajoRasante.Enabled = true;
                this.objZalvovexNumericEditorSuperficieJardin.Enabled = true;
                this.objZalvovexNumericEditorSuperficieAccesoPrivado.Enabled = true;
            }
            else
            {
                this.objZalvovexNumericEditorSuperficieParcela.Enabled = false;
                this.objZalvovexNumericEditorSuperficieBajoRasante.Enabled = false;
                this.objZalvovexNumericEditorSuperficieJardin.Enabled = false;
                this.objZalvovexNumericEditorSuperficieAccesoPrivado.Enabled = false;
            }
        }

        /// <summary>
        /// Turns the length, width and garage area editors on or off together, depending on the
        /// flag.
        /// </summary>
        private void HabilitarCamposGarage(Boolean bHabilitados)
        {
            if (bHabilitados)
            {
                this.objZalvovexNumericEditorLargo.Enabled = true;
                this.objZalvovexNumericEditorAncho.Enabled = true;
                this.objZalvovexNumericEditorSuperficieGarajeM2.Enabled = true;

            }
            else
            {
                this.objZalvovexNumericEditorLargo.Enabled = false;
                this.objZalvovexNumericEditorAncho.Enabled = false;
                this.objZalvovexNumericEditorSuperficieGarajeM2.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the promotions form for the code now in the promotion editor.
        /// </summary>
        private void objZalvovexButtonVerPromocion_Click(object sender, System.EventArgs e)
        {
            ORATHOR.Comunicacion.ModuloPromotora.Ficheros.getFormPromocionesM(true, true, this.objZalvovexTextEditorCodigoPromocion.Text).Show();
        }

        #endregion

        #region Caracteristicas

        /// <summary>
        /// Adds a blank row to the first characteristics grid, ready for the user to fill in.
        /// </summary>
        private void objZalvovexButtonNuevaCaracteristica_Click(object sender, EventArgs e)
        {
            objZalvovexGridSoloClassCaracateristicas1.CrearFilaVacia();
        }

        /// <summary>
        /// Copies into the second grid each general characteristic from the first grid whose code
        /// is not yet there. The Yes, No and None answers run the same copy; any other answer skips
        /// it.
        /// </summary>
        private void zalvovexButtonBajarTodos_Click(object sender, EventArgs e)
        {
            // Code and description of the first-grid row being copied.
            Int64 iCodigo;
            String sDescripcion;
            // Counts matching codes in the second grid for the current first-grid row, and is
            // reset after each row.
            int i = 0;

            // Verificamos antes de bajarnos los datos si algun otro ya los ha actualizado
            System.Windows.Forms.DialogResult drRespuesta = this.VerificarSiHayCambiosCaracteristicas(new System.ComponentModel.CancelEventArgs());

            // Decidimos
            if (drRespuesta == System.Windows.Forms.DialogResult.Yes)
            {
                // Si nos hemos de traer los datos, confirmamos los cambios realizados por el usuario
                this.objZalvovexGridSoloClassCaracateristicas1.Confirmar();

                // Rows added earlier in this loop are seen by later passes, so a code repeated in
                // the first grid is added only once.
                foreach (UltraGridRow gridRow in this.objZalvovexWinGridCaracterísticasGenerales1.Rows)
                {
                    // The characteristic code is read as Int64, so an empty or non-numeric cell
                    // throws here.
                    iCodigo = Convert.ToInt64(gridRow.Cells["ProductoCaracteristicasGenCod"].Value);
                    sDescripcion = Convert.ToString(gridRow.Cells["Descripcion"].Value);

                    // With an empty second grid there is nothing to match against, and the row is
                    // added directly in the else branch.
                    if (this.objZalvovexWinGridCaracterísticasGenerales2.Rows.Count > 0)
                    {

                        // Miramos uno a uno todos los campos  
                        foreach (UltraGridRow gridRowCaracte in this.objZalvovexWinGridCaracterísticasGenerales2.Rows)
                        {
                            // Si es igual
                            if (Convert.ToInt64(gridRowCaracte.Cells["ProductoCaracteristicasGenCod"].Value) == iCodigo)
                            {
                                // The loop counts matches instead of stopping at the first one;
                                // only a count of zero matters.
                                i++;
                            }
                        }

                        // Si no existe la fila
                        if (i == 0)
                        {
                            // Relies on CrearFilaVacia leaving the new row as the active row,
                            // since the cells below are written through ActiveRow.
                            this.objZalvovexGridSoloClassCaracateristicas2.CrearFilaVacia();
                            // The product code links the copied characteristic to the product
                            // shown in the header.
                            this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProdCod"].Value = this.objZalvovexTextEditorCodigoProducto.Text.Trim();
                            this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProductoCaracteristicasGenCod"].Value = iCodigo;
                            this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["Descripcion"].Value = sDescripcion;
                        }

                        // Reseteamos el contador
                        i = 0;
                    }
                    else
                    {
                        // Same row creation as the no-match case, used when the second grid had no
                        // rows at all.
                        this.objZalvovexGridSoloClassCaracateristicas2.CrearFilaVacia();
                        this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProdCod"].Value = this.objZalvovexTextEditorCodigoProducto.Text.Trim();
                        this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProductoCaracteristicasGenCod"].Value = iCodigo;
                        this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["Descripcion"].Value = sDescripcion;
                    }
                }
            }
            else if (drRespuesta == System.Windows.Forms.DialogResult.No | drRespuesta == System.Windows.Forms.DialogResult.None)
            {
                // Si nos hemos de traer los datos, confirmamos los cambios realizados por el usuario
                this.objZalvovexGridSoloClassCaracateristicas1.Confirmar();

                // Same copy as the Yes branch, for the No and None answers.
                foreach (UltraGridRow gridRow in this.objZalvovexWinGridCaracterísticasGenerales1.Rows)
                {
                    // As above, the code is read as Int64 from the first-grid row.
                    iCodigo = Convert.ToInt64(gridRow.Cells["ProductoCaracteristicasGenCod"].Value);
                    sDescripcion = Convert.ToString(gridRow.Cells["Descripcion"].Value);

                    // As in the Yes branch, an empty second grid makes every row be added
                    // directly.
                    if (this.objZalvovexWinGridCaracterísticasGenerales2.Rows.Count > 0)
                    {

                        // Miramos uno a uno todos los campos  
                        foreach (UltraGridRow gridRowCaracte in this.objZalvovexWinGridCaracterísticasGenerales2.Rows)
                        {
                            // Si es igual
                            if (Convert.ToInt64(gridRowCaracte.Cells["ProductoCaracteristicasGenCod"].Value) == iCodigo)
                            {
                                // Counts second-grid rows that already hold this code.
                                i++;
                            }
                        }

                        // Si no existe la fila
                        if (i == 0)
                        {
                            // Writes through ActiveRow, the row that CrearFilaVacia has just
                            // created.
                            this.objZalvovexGridSoloClassCaracateristicas2.CrearFilaVacia();
                            this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProdCod"].Value = this.objZalvovexTextEditorCodigoProducto.Text.Trim();
                            this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProductoCaracteristicasGenCod"].Value = iCodigo;
                            this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["Descripcion"].Value = sDescripcion;
                        }

                        // Reseteamos el contador
                        i = 0;
                    }
                    else
                    {
                        // Adds the row directly when the second grid was empty.
                        this.objZalvovexGridSoloClassCaracateristicas2.CrearFilaVacia();
                        this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProdCod"].Value = this.objZalvovexTextEditorCodigoProducto.Text.Trim();
                        this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProductoCaracteristicasGenCod"].Value = iCodigo;
                        this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["Descripcion"].Value = sDescripcion;
                    }
                }
            }
        }


        #endregion
    }
}
