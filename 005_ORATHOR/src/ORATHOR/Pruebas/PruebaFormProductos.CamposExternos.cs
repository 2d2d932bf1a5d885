/*
 * Fills and clears the product form's derived fields by looking up promotion, reservation, zone,
 * VAT, bank, agency, loan, postcode and owner data over the main connection, keyed on codes
 * already in the form's editors. ActualizarCamposExternos does the full refresh: it reads the
 * editors, runs each lookup, computes derived values such as the price per square metre and the
 * instalment, loads a preview image, and finally locks or unlocks price fields from the contracted
 * flag. LimpiarCamposExternos resets most of the same fields. InicializarCombosConValoresNulos
 * keeps combos off index -1. The two CargarGrid methods build the characteristics grids, and
 * ActualizarCaracteristicasProducto reads the second grid back to store room and extra counts for
 * the product.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Zalvovex.BasesDatos;
using WelriTor;
using BrariTor;
using Zalvovex.Interfaces;
using VelvoRia.SQLOrathor.Tablas;
using ORATHOR.Comunicacion;
using ORATHOR.LogicaDeNegocio;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
namespace ORATHOR.Pruebas
{
    public partial class PruebaFormProductos : Zalvovex.Interfaces.ZalvovexFormPersonalizable
    {
        /// <summary>
        /// Every lookup fetches the connection again through BBDDOrathor.GetConexionPrincipal().
        /// Several steps read values written by earlier steps (bank code, then bank description;
        /// postcode, then locality), so their order matters. The price-per-square-metre editor is
        /// only rewritten when the roof surface is non-zero. With a zero surface it keeps whatever
        /// value it had before.
        /// </summary>
        private void ActualizarCamposExternos()
        {
            // Información externa de la promoción
            objZalvovexTextEditorDescripcionPromocion.Text = VelvoRia.SQLOrathor.Tablas.Promocio.Descripcion(objZalvovexTextEditorCodigoPromocion.Text, BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditorDescripcionCompletaPromo.Text = VelvoRia.SQLOrathor.Tablas.Promocio.DireccionComplemento(objZalvovexTextEditorCodigoPromocion.Text, BBDDOrathor.GetConexionPrincipal());

            // Información externa de la reserva
            string sCodigoProducto = objZalvovexTextEditorCodigoProducto.Text;
            // A reservation number of 0 is the sign that the product has no reservation. In that
            // case all six status checkboxes are cleared without querying the reservation tables.
            long lNumeroReserva = VelvoRia.SQLOrathor.Tablas.Producto.NumReserva(DatosUserGeneral.Empresa, sCodigoProducto, BBDDOrathor.GetConexionPrincipal());
            if (lNumeroReserva == 0)
            {
                objZalvovexNumericEditorReserva.Value = 0;
                objZalvovexCheckEditorAlquilado.Checked = false;
                objZalvovexCheckEditorInmovilizado.Checked = false;
                objZalvovexCheckEditorReservado.Checked = false;
                objZalvovexCheckEditorContratado.Checked = false;
                objZalvovexCheckEditorEscriturado.Checked = false;
                objZalvovexCheckEditorEntregado.Checked = false;
            }
            else
            {
                // Each status flag is a separate query. The fixed-asset flag goes through InmComp
                // by product code alone, without the company.
                objZalvovexNumericEditorReserva.Value = lNumeroReserva;
                objZalvovexCheckEditorAlquilado.Checked = VelvoRia.SQLOrathor.Tablas.Reservas.EsAlquilado(DatosUserGeneral.Empresa, sCodigoProducto, BBDDOrathor.GetConexionPrincipal());
                objZalvovexCheckEditorInmovilizado.Checked = VelvoRia.SQLOrathor.Tablas.InmComp.EsProductoInmovilizado(sCodigoProducto, BBDDOrathor.GetConexionPrincipal());
                objZalvovexCheckEditorReservado.Checked = VelvoRia.SQLOrathor.Tablas.Reservas.EsReservado(DatosUserGeneral.Empresa, sCodigoProducto, BBDDOrathor.GetConexionPrincipal());
                objZalvovexCheckEditorContratado.Checked = VelvoRia.SQLOrathor.Tablas.Reservas.EsContratado(DatosUserGeneral.Empresa, sCodigoProducto, BBDDOrathor.GetConexionPrincipal());
                objZalvovexCheckEditorEscriturado.Checked = VelvoRia.SQLOrathor.Tablas.Reservas.EsEscriturado(DatosUserGeneral.Empresa, sCodigoProducto, BBDDOrathor.GetConexionPrincipal());
                objZalvovexCheckEditorEntregado.Checked = VelvoRia.SQLOrathor.Tablas.Reservas.EsEntregado(DatosUserGeneral.Empresa, sCodigoProducto, BBDDOrathor.GetConexionPrincipal());
            }

            // Precio de venta
            CalcularPrecioVenta();

            // Porcentaje de Hipoteca
            objZalvovexNumericEditorPorcHipoteca.Value = CalcularPorcentajeHipoteca();

            // Información externa de la zona
            objZalvovexTextEditorDescipcionZona.Text = VelvoRia.SQLOrathor.Tablas.Zonas.Denominacion(objZalvovexTextEditorZona.Text, BBDDOrathor.GetConexionPrincipal());

            // Información externa de IVA
            objZalvovexTextEditorDescripcionIva.Text = VelvoRia.SQLOrathor.Tablas.Ivas.Descripcion(objZalvovexTextEditorIva.Text, BBDDOrathor.GetConexionPrincipal());

            // Información externa de la entidad y banco
            objshmTextEditorBanco.Text = VelvoRia.SQLOrathor.Tablas.Promocio.GetBanco(objZalvovexTextEditorCodigoPromocion.Text, BBDDOrathor.GetConexionPrincipal());
            // Reads the bank code written by the line above, so the bank lookup must stay before
            // this one.
            objZalvovexTextEditorDescripcionBanco.Text = VelvoRia.SQLOrathor.Tablas.Bancos.Descripcion(objshmTextEditorBanco.Text, BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditorAgencia.Text = VelvoRia.SQLOrathor.Tablas.Promocio.GetAgencia(objZalvovexTextEditorCodigoPromocion.Text, BBDDOrathor.GetConexionPrincipal());
            // The agency description is keyed on both the agency code and the bank code, so both
            // must already be filled.
            objZalvovexTextEditorDescripcionAgencia.Text = VelvoRia.SQLOrathor.Tablas.Agencias.Descripcion(objZalvovexTextEditorAgencia.Text, objshmTextEditorBanco.Text, BBDDOrathor.GetConexionPrincipal());

            // Información externa del préstamo
            objZalvovexTextEditorNumeroPrestamo.Text = VelvoRia.SQLOrathor.Tablas.Promocio.GetNumPrestamo(objZalvovexTextEditorCodigoPromocion.Text, BBDDOrathor.GetConexionPrincipal());

            // Repercusión en el precio del Metro cuadrado de techo
            if (Convert.ToDecimal(objZalvovexNumericEditorSuperficieTechoMetroCuadrado.Value) != 0)
                objZalvovexCurrencyEditorRepercusionEuroPorM2.Value = objZalvovexCurrencyEditorPrecioVenta.Value / Convert.ToDecimal(objZalvovexNumericEditorSuperficieTechoMetroCuadrado.Value);

            // Inicializar valores nulos
            InicializarCombosConValoresNulos();

            // Cálculo de la cuota
            string sPeriodicidad = ((objZalvovexComboEditorPeriodo.SelectedItem.DataValue != System.DBNull.Value) ? Convert.ToString(objZalvovexComboEditorPeriodo.SelectedItem.DataValue) : "");
            // The period code comes from the period combo's DataValue, or an empty string when
            // that value is DBNull. InicializarCombosConValoresNulos runs just before this, so a
            // combo with items has a SelectedItem here. CalcularCuota then receives the mortgage
            // amount, interest rate, period and years as an int.
            objZalvovexCurrencyEditorCuota.Value = CalcularCuota(objZalvovexCurrencyEditorHipoteca.Value, Convert.ToDecimal(objZalvovexNumericEditorPorcentajeInteres.Value), sPeriodicidad, Convert.ToInt32(objZalvovexNumericEditorAmortizacionAños.Value));

            // Nombre de la localidad
            objZalvovexTextEditorPoblacionProducto.Text = VelvoRia.SQLOrathor.Tablas.CPostale.Poblacion(Convert.ToInt64(objZalvovexNumericEditorCodigoPostalProducto.Text), BBDDOrathor.GetConexionPrincipal());
            // The numeric postcode editor is the key here. Its text is parsed to long for both the
            // locality and the postcode text editor.
            objZalvovexTextEditorPostal.Text = VelvoRia.SQLOrathor.Tablas.CPostale.CodigoPostal(Convert.ToInt64(objZalvovexNumericEditorCodigoPostalProducto.Text), BBDDOrathor.GetConexionPrincipal());

            // Información externa del propietario
            if (!objZalvovexTextEditorPropietario.Text.TrimEnd(null).Equals(""))
            {
                // This branch runs only when the owner code has non-blank text, so an empty code
                // never reaches Convert.ToInt64. Each owner field is a separate lookup on the same
                // parsed code.
                objZalvovexTextEditorDescripcionPropietario.Text = VelvoRia.SQLOrathor.Tablas.TeCli.NombreCompleto(Convert.ToInt64(objZalvovexTextEditorPropietario.Text), BBDDOrathor.GetConexionPrincipal());
                objZalvovexTextEditorDireccionPropietario.Text = VelvoRia.SQLOrathor.Tablas.TeCli.Direccion(Convert.ToInt64(objZalvovexTextEditorPropietario.Text), BBDDOrathor.GetConexionPrincipal());
                objZalvovexTextEditorCodigoPostalPropietario.Text = Convert.ToString(VelvoRia.SQLOrathor.Tablas.TeCli.CodigoPostal(Convert.ToInt64(objZalvovexTextEditorPropietario.Text), BBDDOrathor.GetConexionPrincipal()));
                // Uses the owner postcode written by the line above, so that line must run first.
                objZalvovexTextEditorPoblacionPropietario.Text = VelvoRia.SQLOrathor.Tablas.CPostale.Poblacion(Convert.ToInt64(objZalvovexTextEditorCodigoPostalPropietario.Text), BBDDOrathor.GetConexionPrincipal());
                objZalvovexTextEditorTelefonoPropietario.Text = VelvoRia.SQLOrathor.Tablas.TeCli.Telefono(Convert.ToInt64(objZalvovexTextEditorPropietario.Text), BBDDOrathor.GetConexionPrincipal());
                objZalvovexTextEditorEMailPropietario.Text = VelvoRia.SQLOrathor.Tablas.TeCli.Email(Convert.ToInt64(objZalvovexTextEditorPropietario.Text), BBDDOrathor.GetConexionPrincipal());
            }
            else
            {
                // A blank owner code clears all six owner fields, so nothing is left over from the
                // previously shown product.
                objZalvovexTextEditorDescripcionPropietario.Text = "";
                objZalvovexTextEditorDireccionPropietario.Text = "";
                objZalvovexTextEditorCodigoPostalPropietario.Text = "";
                objZalvovexTextEditorPoblacionPropietario.Text = "";
                objZalvovexTextEditorTelefonoPropietario.Text = "";
                objZalvovexTextEditorEMailPropietario.Text = "";
            }
            // Tratamiento de la imagen preliminar
            System.Data.DataTable dtImagenesTemp = VelvoRia.SQLOrathor.Tablas.Net08ProductosArchivos.GetPrimerFicheroImagen(objZalvovexTextEditorCodigoProducto.Text, BBDDOrathor.GetConexionPrincipal());
            // Only the first image row returned for the product is used. With no rows the preview
            // is emptied.
            if (dtImagenesTemp.Rows.Count > 0)
            {
                try
                {
                    // The "Fichero" column is cast to a byte array and wrapped in a memory stream
                    // for decoding.
                    byte[] bFichero = (byte[])dtImagenesTemp.Rows[0]["Fichero"];
                    System.IO.MemoryStream ms = new System.IO.MemoryStream(bFichero);
                    ms.Read(bFichero, 0, bFichero.Length);
                    // The read above moves the stream to its end, so the position is set back to 0
                    // before Image.FromStream reads it.
                    ms.Position = 0;
                    objZalvovexUltraPictureBoxImagenPreliminar.Image = System.Drawing.Image.FromStream(ms);
                    ms.Close();
                }
                catch (Exception e)
                {
                    // Any failure in the cast, stream or decoding is logged with the product code
                    // and leaves the preview empty. The rest of the refresh still runs.
                    BrariTor.Log.LogException(e, new string[] { "No se pudo cargar la imagen para el producto "+ this.objZalvovexTextEditorCodigoProducto.Text});
                    objZalvovexUltraPictureBoxImagenPreliminar.Image = null;
                }
            }
            else
            {
                objZalvovexUltraPictureBoxImagenPreliminar.Image = null;
            }

            // Buttons are enabled only for an existing record when changes are allowed. Otherwise
            // they are left in whatever state they already had.
            if (!bNuevoRegistro && bPermitirCambios)
            {
                HabilitarBotones();
            }
            // A contracted product locks the base price, mortgage amount and mortgage percentage.
            // The flag is also kept in bContratado for other code in the class.
            if (objZalvovexCheckEditorContratado.Checked)
            {
                objZalvovexCurrencyEditorPrecioBase.ReadOnly = true;
                objZalvovexCurrencyEditorHipoteca.ReadOnly = true;
                objZalvovexNumericEditorPorcHipoteca.ReadOnly = true;
                bContratado = true;
            }
            else
            {
                objZalvovexCurrencyEditorPrecioBase.ReadOnly = false;
                objZalvovexCurrencyEditorHipoteca.ReadOnly = false;
                objZalvovexNumericEditorPorcHipoteca.ReadOnly = false;
                bContratado = false;
            }

            // Runs a second time so the method ends with every listed combo at index 0 or above.
            InicializarCombosConValoresNulos();

        }
        /// <summary>
        /// Works in the opposite direction to the main refresh. It resolves the numeric postcode
        /// from the trimmed postal text, then the locality from that numeric code, so the two lines
        /// must stay in this order.
        /// </summary>
        private void ActualizarCamposExternosInmovilizado()
        {
            objZalvovexNumericEditorCodigoPostalProducto.Text = Convert.ToString(VelvoRia.SQLOrathor.Tablas.CPostale.CodigoPostal(objZalvovexTextEditorPostal.Text.Trim(), BBDDOrathor.GetConexionPrincipal()));
            objZalvovexTextEditorPoblacionProducto.Text = VelvoRia.SQLOrathor.Tablas.CPostale.Poblacion(Convert.ToInt64(objZalvovexNumericEditorCodigoPostalProducto.Text), BBDDOrathor.GetConexionPrincipal());
        }
        /// <summary>
        /// Inicializar Campos de Combos a valor 0 si este vale -1
        /// </summary>
        private void InicializarCombosConValoresNulos()
        {
            // Math.Max turns an index of -1 (no selection) into 0, the first item, and keeps any
            // real selection. For example, -1 becomes 0 and 3 stays 3.
            objZalvovexComboEditorProducto.SelectedIndex = Math.Max(objZalvovexComboEditorProducto.SelectedIndex, 0);
            objZalvovexComboEditorVemtaAlquiler.SelectedIndex = Math.Max(objZalvovexComboEditorVemtaAlquiler.SelectedIndex, 0);
            objZalvovexComboEditorTipoAmortizacion.SelectedIndex = Math.Max(objZalvovexComboEditorTipoAmortizacion.SelectedIndex, 0);
            objZalvovexComboEditorPeriodo.SelectedIndex = Math.Max(objZalvovexComboEditorPeriodo.SelectedIndex, 0);
            objZalvovexComboEditorTipoChalet.SelectedIndex = Math.Max(objZalvovexComboEditorTipoChalet.SelectedIndex, 0);
            objZalvovexComboEditorPaisaje.SelectedIndex = Math.Max(objZalvovexComboEditorPaisaje.SelectedIndex, 0);
            objZalvovexComboEditorPiscina.SelectedIndex = Math.Max(objZalvovexComboEditorPiscina.SelectedIndex, 0);
            objZalvovexComboEditorTipoSuelo.SelectedIndex = Math.Max(objZalvovexComboEditorTipoSuelo.SelectedIndex, 0);
            objZalvovexComboEditorJardin.SelectedIndex = Math.Max(objZalvovexComboEditorJardin.SelectedIndex, 0);
            objZalvovexComboEditorExclusiva.SelectedIndex = Math.Max(objZalvovexComboEditorExclusiva.SelectedIndex, 0);
            objZalvovexComboEditorEstado.SelectedIndex = Math.Max(objZalvovexComboEditorEstado.SelectedIndex, 0);
            objZalvovexComboEditorEstadoBien.SelectedIndex = Math.Max(objZalvovexComboEditorEstadoBien.SelectedIndex, 0);
        }
        /// <summary>
        /// Selects the product-type item whose DataValue is "V". The loop does not stop at a match,
        /// so with several matches the last one wins, and with none the selection stays unchanged.
        /// The bank, agency and loan codes, the instalment and the read-only states are not reset
        /// here.
        /// </summary>
        private void LimpiarCamposExternos()
        {
            foreach (ValueListItem ValueListItem_Temp in objZalvovexComboEditorProducto.Items)
            {
                if (ValueListItem_Temp.DataValue.Equals("V"))
                {
                    objZalvovexComboEditorProducto.SelectedItem = ValueListItem_Temp;
                }
            }
            // Matches the no-reservation branch of ActualizarCamposExternos: number 0 and all six
            // status flags off.
            objZalvovexNumericEditorReserva.Value = 0;
            objZalvovexCheckEditorAlquilado.Checked = false;
            objZalvovexCheckEditorInmovilizado.Checked = false;
            objZalvovexCheckEditorReservado.Checked = false;
            objZalvovexCheckEditorContratado.Checked = false;
            objZalvovexCheckEditorEscriturado.Checked = false;
            objZalvovexCheckEditorEntregado.Checked = false;
            objZalvovexTextEditorDescripcionPromocion.Text = "";
            objZalvovexTextEditorDescripcionCompletaPromo.Text = "";
            objZalvovexTextEditorDescipcionZona.Text = "";
            objZalvovexTextEditorDescripcionIva.Text = "";
            objZalvovexTextEditorDescripcionBanco.Text = "";
            objZalvovexTextEditorDescripcionAgencia.Text = "";
            objZalvovexCurrencyEditorRepercusionEuroPorM2.Value = 0;
            objZalvovexTextEditorPoblacionProducto.Text = "";
            objZalvovexTextEditorDescripcionPropietario.Text = "";
            objZalvovexTextEditorDireccionPropietario.Text = "";
            objZalvovexTextEditorCodigoPostalPropietario.Text = "";
            objZalvovexTextEditorPoblacionPropietario.Text = "";
            objZalvovexTextEditorTelefonoPropietario.Text = "";
            objZalvovexTextEditorEMailPropietario.Text = "";
            // Limpiar imagen
            this.objZalvovexUltraPictureBoxImagenPreliminar.Image = null;
        }
        /// <summary>
        /// Scans the second characteristics grid and maps each row's trimmed description to one of
        /// nine counters by exact text match. Counters with no matching row stay 0. If a
        /// description appears twice, the last row wins. All nine counts are then written in a
        /// single update for the trimmed product code.
        /// </summary>
        private void ActualizarCaracteristicasProducto()
        {
            string sCodigoProducto;
            int iNumeroTerrazas = 0;
            int iNumeroSalones = 0;
            int iNumeroSuites = 0;
            int iNumeroDormitorios = 0;
            int iNumeroBaños = 0;
            int iNumeroAseos = 0;
            int iNumeroTendederos = 0;
            int iNumeroGarajes = 0;
            int iNumeroTrasteros = 0;

            // Obtener del grid
            sCodigoProducto = objZalvovexTextEditorCodigoProducto.Text.Trim();
            // "Descripcion" is the external column that CargarGridCaracteriscias2 fills from
            // ProductoCaracteristicasGen. The matching therefore depends on those stored
            // descriptions being exactly these labels.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in objZalvovexWinGridCaracterísticasGenerales2.Rows)
            {
                if (Convert.ToString(row.Cells["Descripcion"].Value).Trim().Equals("Nº Terrazas"))
                {
                    iNumeroTerrazas = Convert.ToInt32(row.Cells["Cantidad"].Value);
                }
                else if (Convert.ToString(row.Cells["Descripcion"].Value).Trim().Equals("Salon-Cocina"))
                {
                    iNumeroSalones = Convert.ToInt32(row.Cells["Cantidad"].Value);
                }
                else if (Convert.ToString(row.Cells["Descripcion"].Value).Trim().Equals("Nº Suites"))
                {
                    iNumeroSuites = Convert.ToInt32(row.Cells["Cantidad"].Value);
                }
                else if (Convert.ToString(row.Cells["Descripcion"].Value).Trim().Equals("Nº Dormitorios"))
                {
                    iNumeroDormitorios = Convert.ToInt32(row.Cells["Cantidad"].Value);
                }
                else if (Convert.ToString(row.Cells["Descripcion"].Value).Trim().Equals("Nº Baños"))
                {
                    iNumeroBaños = Convert.ToInt32(row.Cells["Cantidad"].Value);
                }
                else if (Convert.ToString(row.Cells["Descripcion"].Value).Trim().Equals("Nº Aseos"))
                {
                    iNumeroAseos = Convert.ToInt32(row.Cells["Cantidad"].Value);
                }
                else if (Convert.ToString(row.Cells["Descripcion"].Value).Trim().Equals("Nº Tendederos"))
                {
                    iNumeroTendederos = Convert.ToInt32(row.Cells["Cantidad"].Value);
                }
                else if (Convert.ToString(row.Cells["Descripcion"].Value).Trim().Equals("Nº Garajes"))
                {
                    iNumeroGarajes = Convert.ToInt32(row.Cells["Cantidad"].Value);
                }
                else if (Convert.ToString(row.Cells["Descripcion"].Value).Trim().Equals("Nº Trasteros"))
                {
                    iNumeroTrasteros = Convert.ToInt32(row.Cells["Cantidad"].Value);
                }
            }

            // Only the database update is inside the try. The grid reading above runs outside it.
            try
            {
                VelvoRia.SQLOrathor.Tablas.Producto.UpdateAtributosProducto(sCodigoProducto, iNumeroTerrazas, iNumeroSalones, iNumeroSuites, iNumeroDormitorios, iNumeroBaños, iNumeroAseos, iNumeroTendederos, iNumeroGarajes, iNumeroTrasteros, BBDDOrathor.GetConexionPrincipal());
            }
            catch (GarlaVan.BrariTorException seEx)
            {
                // Errors of the library's own exception type are caught first, then any other
                // exception. Both paths log and show the standard error message, and neither
                // rethrows.
                Log.LogException(seEx);
                LogicaNegocio.MensajeErrorEstandar(seEx);
            }
            catch (Exception ep)
            {
                Log.LogException(ep);
                LogicaNegocio.MensajeErrorEstandar(ep);
            }
        }
        /// <summary>
        /// Builds the master grid over every row of ProductoCaracteristicasGen with a fresh
        /// DataSet. Each call replaces the grid helper held in
        /// objZalvovexGridSoloClassCaracateristicas1.
        /// </summary>
        private void CargarGridCaracteriscias1()
        {
            Zalvovex.BasesDatos.BBDD conexion = BBDDOrathor.GetConexionPrincipal();
            System.Data.DataSet dataSet_slave = new System.Data.DataSet();
            string strSQLPadre;

            // EL GRID MAESTRO
            strSQLPadre = "SELECT ProductoCaracteristicasGenCod, Descripcion FROM ProductoCaracteristicasGen";
            this.objZalvovexGridSoloClassCaracateristicas1 = new Zalvovex.Interfaces.ZalvovexGridSoloClass(ref this.objZalvovexWinGridCaracterísticasGenerales1
                                                                                            , strSQLPadre
                                                                                            , ref dataSet_slave, false, conexion
                                                                                            , new string[] {
                                                                                                "ProductoCaracteristicasGen"});
            // Inicializar los eventos de la clase
            this.objZalvovexGridSoloClassCaracateristicas1.inicializarEventos();
            // Called after inicializarEventos, on this grid only. The second grid instead
            // explicitly allows row deletion.
            this.objZalvovexGridSoloClassCaracateristicas1.anularEventoBeforeRowsDeleted();

            // Cargar todos los campos de las columnas
            this.objZalvovexGridSoloClassCaracateristicas1.InsertarColumnaGrid("ProductoCaracteristicasGenCod", "Código", 80, 0, 100, 5, true, true, false, "Derecha", 0);
            this.objZalvovexGridSoloClassCaracateristicas1.InsertarColumnaGrid("Descripcion", "Descripción", 180, 50, 250, 20, false, false, true, "Izquierda", 0);
            // Refreshes only after the columns are defined, so the loaded data lands in the
            // configured layout.
            objZalvovexGridSoloClassCaracateristicas1.RefrescarGrid();
        }
        /// <summary>
        /// Builds the per-product grid over ProductoCaracteristicas. The WHERE condition for
        /// ProdCod comes from conexion.SQL.TratarCadena with the given product code. A fresh
        /// DataSet is used on every call.
        /// </summary>
        private void CargarGridCaracteriscias2(string sCodigoProducto)
        {
            Zalvovex.BasesDatos.BBDD conexion = BBDDOrathor.GetConexionPrincipal();
            System.Data.DataSet dataSet_slave = new System.Data.DataSet();
            string strSQLPadre;

            // EL GRID MAESTRO
            strSQLPadre = "SELECT ProductoCaracteristicasGenCod, ProdCod, Cantidad FROM ProductoCaracteristicas WHERE" + conexion.SQL.TratarCadena("ProdCod", sCodigoProducto);
            this.objZalvovexGridSoloClassCaracateristicas2 = new Zalvovex.Interfaces.ZalvovexGridSoloClass(ref this.objZalvovexWinGridCaracterísticasGenerales2
                                                                                            , strSQLPadre
                                                                                            , ref dataSet_slave, false, conexion
                                                                                            , new string[] {
                                                                                                "ProductoCaracteristicas"});
            // Inicializar los eventos de la clase
            this.objZalvovexGridSoloClassCaracateristicas2.inicializarEventos();
            // Rows can be deleted in this grid, unlike the master grid.
            this.objZalvovexGridSoloClassCaracateristicas2.setPermitirBorradoFilas(true);
            // Cargar todos los campos de las columnas
            this.objZalvovexGridSoloClassCaracateristicas2.InsertarColumnaGrid("ProductoCaracteristicasGenCod", "Código", 80, 0, 100, 5, false, true, false, "Derecha", 0);
            this.objZalvovexGridSoloClassCaracateristicas2.InsertarColumnaGrid("ProdCod", "Código Prod.", 80, 0, 100, 5, false, true, false, "Izquierda", 0);
            // "Descripcion" is not in the SELECT. It is filled as an external column (configured
            // below) and is the text ActualizarCaracteristicasProducto matches against.
            this.objZalvovexGridSoloClassCaracateristicas2.InsertarColumnaGrid("Descripcion", "Descripción", 180, 50, 250, 20, false, false, true, "Izquierda", 0);
            this.objZalvovexGridSoloClassCaracateristicas2.InsertarColumnaGrid("Cantidad", "Cantidad", 100, 0, 160, 5, false, false, true, "Derecha", 0);
            // Cargar las tablas externas
            this.objZalvovexGridSoloClassCaracateristicas2.setColumnaExterna("Descripcion", true, 2);

            // The two lists pair key fields by position, so entry i of the form list matches entry
            // i of the grid list. Here the single key is the characteristic code on both sides.
            System.Collections.ArrayList arrCamposFormulario = new System.Collections.ArrayList();
            System.Collections.ArrayList arrCamposGrid = new System.Collections.ArrayList();

            arrCamposFormulario.Add("ProductoCaracteristicasGenCod");
            arrCamposGrid.Add("ProductoCaracteristicasGenCod");
            // Fills each row's "Descripcion" from the "Descripcion" column of
            // ProductoCaracteristicasGen, joined on the characteristic code paired in the lists
            // above.
            this.objZalvovexGridSoloClassCaracateristicas2.setParametrosColExterna("Descripcion", "Descripcion", "ProductoCaracteristicasGen", arrCamposFormulario, arrCamposGrid);
            // Refreshes last, after the columns and external lookup are set, so loaded rows show
            // their descriptions.
            objZalvovexGridSoloClassCaracateristicas2.RefrescarGrid();
        }

    }
}
