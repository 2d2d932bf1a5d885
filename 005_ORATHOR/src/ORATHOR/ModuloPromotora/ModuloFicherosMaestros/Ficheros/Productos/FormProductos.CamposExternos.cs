/*
 * Fills, clears and saves the product form's derived fields: descriptions and data looked up from
 * the codes typed into the form, reservation status checkboxes, the promotion's bank and loan
 * data, owner contact details and a preview image. The two characteristics grids are built here,
 * and the counts shown in the second grid are written back to the product row. Every lookup and
 * write goes through BBDDOrathor.GetConexionPrincipal(). ActualizarCamposExternos expects the code
 * editors to be loaded already, and it sets bContratado and the ReadOnly state of several editors
 * that other parts of the class rely on. ActualizarCaracteristicasProducto reads the rows that
 * CargarGridCaracteriscias2 loads, so that grid must be built first.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;

using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;


using Zalvovex.WinForms.Util;
using VelvoRia.SQLOrathor;
using GarlaVan;
using Zalvovex.Interfaces;
using Zalvovex.BasesDatos;
using Zalvovex.TiposDatos;
using Zalvovex.BasesDatos;
using ORATHOR.Comunicacion;
using WelriTor;
using ORATHOR.LogicaDeNegocio;
using VelvoRia.SQLOrathor.Tablas;
using BrariTor;

using Y = ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros;

using ModuloPromotora = ORATHOR.ModuloPromotora;




namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.Productos
{
    public partial class FormProductos : System.Windows.Forms.Form,IScreenId
	{

		/// <summary>
		/// Rebuilds every derived field from the current codes. The order of steps matters because
		/// later lookups read controls filled by earlier ones, such as bank before agency and owner
		/// postal code before owner population.
		/// </summary>
		private void ActualizarCamposExternos()
		{
			objZalvovexTextEditorDescripcionPromocion.Text = Promocio.Descripcion(objZalvovexTextEditorCodigoPromocion.Text,BBDDOrathor.GetConexionPrincipal());
			objZalvovexTextEditorDescripcionCompletaPromo.Text = Promocio.DireccionComplemento(objZalvovexTextEditorCodigoPromocion.Text,BBDDOrathor.GetConexionPrincipal());
						
			// Starts as the product's own code, but becomes the containing property's code when
			// the product is an annex with no reservation of its own. All later reservation,
			// immobilised and reservation-code lookups use this value, not the editor text.
			string sCodigoProductoPrincipal = objZalvovexTextEditorCodigoProducto.Text;
			long reservaProducto = 0;

			// The product's own reservation wins, and NumReserva is called once to test and once
			// to read. Example: an annex with 0 reservations whose container has reservation 12
			// shows 12 and the container's flags. A non-annex with 0 reservations keeps its own
			// code and 0.
			if (VelvoRia.SQLOrathor.Tablas.Producto.NumReserva(DatosUserGeneral.Empresa,sCodigoProductoPrincipal,BBDDOrathor.GetConexionPrincipal()) > 0)
			{
				reservaProducto = VelvoRia.SQLOrathor.Tablas.Producto.NumReserva(DatosUserGeneral.Empresa,sCodigoProductoPrincipal,BBDDOrathor.GetConexionPrincipal());
			}
			else if (VelvoRia.SQLOrathor.Tablas.Producto.ExisteProductoAnexo(sCodigoProductoPrincipal,BBDDOrathor.GetConexionPrincipal())>0)
			{
				//si el producto es un anexo, el producto principal pasa a ser el inmueble que lo contiene
                sCodigoProductoPrincipal = VelvoRia.SQLOrathor.Tablas.Producto.ProductoPrincipalAnexo(objZalvovexTextEditorCodigoProducto.Text,BBDDOrathor.GetConexionPrincipal());
				reservaProducto = VelvoRia.SQLOrathor.Tablas.Producto.NumReserva(DatosUserGeneral.Empresa,sCodigoProductoPrincipal,BBDDOrathor.GetConexionPrincipal());
			}

			if (reservaProducto == 0)// Si no hay reserva ponemos en blanco los check y el número
			{
				// The immobilised flag is cleared here too, even though it comes from InmComp
				// rather than Reservas, so a product without a reservation never shows it checked.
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
				objZalvovexNumericEditorReserva.Value = reservaProducto;
				// Each flag is a separate query keyed by company and the principal code, except
				// the immobilised check, which takes no company.
				objZalvovexCheckEditorAlquilado.Checked = Reservas.EsAlquilado(DatosUserGeneral.Empresa, sCodigoProductoPrincipal, BBDDOrathor.GetConexionPrincipal());
				objZalvovexCheckEditorInmovilizado.Checked = InmComp.EsProductoInmovilizado(sCodigoProductoPrincipal, BBDDOrathor.GetConexionPrincipal());
				objZalvovexCheckEditorReservado.Checked = Reservas.EsReservado(DatosUserGeneral.Empresa, sCodigoProductoPrincipal, BBDDOrathor.GetConexionPrincipal());
				objZalvovexCheckEditorContratado.Checked = Reservas.EsContratado(DatosUserGeneral.Empresa, sCodigoProductoPrincipal, BBDDOrathor.GetConexionPrincipal());
				objZalvovexCheckEditorEscriturado.Checked = Reservas.EsEscriturado(DatosUserGeneral.Empresa, sCodigoProductoPrincipal, BBDDOrathor.GetConexionPrincipal());
                objZalvovexCheckEditorEntregado.Checked = Reservas.EsEntregado(DatosUserGeneral.Empresa, sCodigoProductoPrincipal, BBDDOrathor.GetConexionPrincipal());
			}
			// CodReserva is a separate query from NumReserva and also uses the principal code, so
			// an annex inside a reserved property gets its leaving date locked as well.
			long lCodReserva = VelvoRia.SQLOrathor.Tablas.Producto.CodReserva(sCodigoProductoPrincipal,BBDDOrathor.GetConexionPrincipal());

			if(lCodReserva != 0)// Desabilita el campo Fecha Baja si éste está reservado
			{
				objZalvovexDateTimeEditorFechaBaja.ReadOnly = true;
			}
			else
			{
				// The field is explicitly unlocked in the else branch, so moving from a reserved
				// product to an unreserved one makes it editable again.
				objZalvovexDateTimeEditorFechaBaja.ReadOnly = false;
			}

			// The sale price must be recalculated first because the per-square-metre figure
			// further down divides its current value.
			CalcularPrecioVenta();
			objZalvovexNumericEditorPorcHipoteca.Value = CalcularPorcentajeHipoteca();
			
			objZalvovexTextEditorDescipcionZona.Text = Zonas.Denominacion(objZalvovexTextEditorZona.Text,BBDDOrathor.GetConexionPrincipal());
			objZalvovexTextEditorDescripcionIva.Text = Ivas.Descripcion(objZalvovexTextEditorIva.Text,BBDDOrathor.GetConexionPrincipal());
			// Bank, agency and loan number all come from the promotion, not the product. The bank
			// code is written to its editor first because the agency description below needs both
			// agency and bank codes.
			objshmTextEditorBanco.Text = Promocio.GetBanco(objZalvovexTextEditorCodigoPromocion.Text,BBDDOrathor.GetConexionPrincipal());
			objZalvovexTextEditorDescripcionBanco.Text = Bancos.Descripcion(objshmTextEditorBanco.Text,BBDDOrathor.GetConexionPrincipal());
			objZalvovexTextEditorAgencia.Text = Promocio.GetAgencia(objZalvovexTextEditorCodigoPromocion.Text,BBDDOrathor.GetConexionPrincipal());
			objZalvovexTextEditorDescripcionAgencia.Text = Agencias.Descripcion(objZalvovexTextEditorAgencia.Text,objshmTextEditorBanco.Text,BBDDOrathor.GetConexionPrincipal());
			objZalvovexTextEditorNumeroPrestamo.Text = Promocio.GetNumPrestamo(objZalvovexTextEditorCodigoPromocion.Text,BBDDOrathor.GetConexionPrincipal());
	  
			
			// The guard avoids dividing by zero. When the surface is 0 the field is left as it
			// was, not reset. Example: price 120000 and surface 80 give 1500.
			if(Convert.ToDecimal(objZalvovexNumericEditorSuperficieTechoMetroCuadrado.Value) != 0)
			{
				objZalvovexCurrencyEditorRepercusionEuroPorM2.Value  = Convert.ToDecimal(objZalvovexCurrencyEditorPrecioVenta.Value) / Convert.ToDecimal(objZalvovexNumericEditorSuperficieTechoMetroCuadrado.Value);
			}
			// Forces each combo with no selection (index -1) onto its first item, so SelectedItem
			// on the next line is not null. A DBNull period value becomes an empty string.
			InicializarCombosConValoresNulos();		
			//calcular la cuota de la financiacion
			string OpsFiPerio = objZalvovexComboEditorPeriodo.SelectedItem.DataValue != (object)System.DBNull.Value ? System.Convert.ToString(objZalvovexComboEditorPeriodo.SelectedItem.DataValue) : "" ;

			// The installment is worked out from the mortgage amount, interest rate, period code
			// and amortisation years currently on screen.
			objZalvovexCurrencyEditorCuota.Value = CalcularCuota(objZalvovexCurrencyEditorHipoteca.Value, 
				Convert.ToDecimal(objZalvovexNumericEditorPorcentajeInteres.Value), OpsFiPerio, 
				Convert.ToInt32(objZalvovexNumericEditorAmortizacionAños.Value));
			
			// The product's postal code editor holds an internal code. It must contain numeric
			// text for Convert.ToInt64, and it is resolved both to the town and to the postal code
			// shown in the text editor.
			objZalvovexTextEditorPoblacionProducto.Text = VelvoRia.SQLOrathor.Tablas.CPostale.Poblacion(Convert.ToInt64(objZalvovexNumericEditorCodigoPostalProducto.Text),BBDDOrathor.GetConexionPrincipal());
			objZalvovexTextEditorPostal.Text = Convert.ToString(VelvoRia.SQLOrathor.Tablas.CPostale.CodigoPostal(Convert.ToInt64(objZalvovexNumericEditorCodigoPostalProducto.Text),BBDDOrathor.GetConexionPrincipal()));
			// Cargamos los datos del cliente
            if (!objZalvovexTextEditorPropietario.Text.TrimEnd().Equals(""))
            {
                // The owner code must be numeric. The postal code is written to its editor before
                // the next line, which reads that editor back to look up the town.
                objZalvovexTextEditorDescripcionPropietario.Text = TeCli.NombreCompleto(Convert.ToInt64(objZalvovexTextEditorPropietario.Text), BBDDOrathor.GetConexionPrincipal());
                objZalvovexTextEditorDireccionPropietario.Text = TeCli.Direccion(Convert.ToInt64(objZalvovexTextEditorPropietario.Text), BBDDOrathor.GetConexionPrincipal());
                objZalvovexTextEditorCodigoPostalPropietario.Text = Convert.ToString(TeCli.CodigoPostal(Convert.ToInt64(objZalvovexTextEditorPropietario.Text), BBDDOrathor.GetConexionPrincipal()));
                objZalvovexTextEditorPoblacionPropietario.Text = VelvoRia.SQLOrathor.Tablas.CPostale.Poblacion(Convert.ToInt64(objZalvovexTextEditorCodigoPostalPropietario.Text), BBDDOrathor.GetConexionPrincipal());
                objZalvovexTextEditorTelefonoPropietario.Text = TeCli.Telefono(Convert.ToInt64(objZalvovexTextEditorPropietario.Text), BBDDOrathor.GetConexionPrincipal());
                objZalvovexTextEditorEMailPropietario.Text = TeCli.Email(Convert.ToInt64(objZalvovexTextEditorPropietario.Text), BBDDOrathor.GetConexionPrincipal());
            }
            else
            {
                // A blank owner code clears all six owner fields so nothing from the previously
                // shown product stays on screen.
                objZalvovexTextEditorDescripcionPropietario.Text = "";
                objZalvovexTextEditorDireccionPropietario.Text = "";
                objZalvovexTextEditorCodigoPostalPropietario.Text = "";
                objZalvovexTextEditorPoblacionPropietario.Text = "";
                objZalvovexTextEditorTelefonoPropietario.Text = "";
                objZalvovexTextEditorEMailPropietario.Text = "";
            }

            // Only the first image file of the product is shown. Any failure while casting the
            // Fichero column or decoding the bytes is logged with the product code and leaves the
            // preview empty instead of stopping the refresh.
            System.Data.DataTable dtAux = Net08ProductosArchivos.GetPrimerFicheroImagen(objZalvovexTextEditorCodigoProducto.Text, BBDDOrathor.GetConexionPrincipal());
            if (dtAux.Rows.Count > 0)
            {
                try
                {
                    byte[] imgBytes = (byte[])dtAux.Rows[0]["Fichero"];
                    MemoryStream stream2 = new MemoryStream(imgBytes);
                    stream2.Read(imgBytes, 0, imgBytes.Length);
                    // The stream is rewound to the start before decoding, so Image.FromStream
                    // reads from the first byte.
                    stream2.Position = 0;
                    Image imagenCargada = Image.FromStream(stream2);
                    objZalvovexUltraPictureBoxImagenPreliminar.Image = imagenCargada;
                    stream2.Close();
                }
                catch (System.Exception ex)
                {
                    Log.LogException(ex, "No se pudo cargar la imagen para el producto " + objZalvovexTextEditorCodigoProducto.Text);
                    objZalvovexUltraPictureBoxImagenPreliminar.Image = null;

                }
            }
            else
                objZalvovexUltraPictureBoxImagenPreliminar.Image = null;

            // Buttons are enabled only for an existing record when changes are allowed. Otherwise
            // their current state is left as it is.
            if (!bNuevoRegistro && bPermitirCambios)
            {
                HabilitarBotones();
            }
            // A contracted product locks the base price, mortgage and mortgage percentage, and
            // bContratado records that state for the rest of the class.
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
			// Applied again at the end so that every listed combo leaves this method with a
			// selection.
			InicializarCombosConValoresNulos();		
		}

		/// <summary>
		/// Works in the opposite direction from the main refresh: it turns the typed postal code
		/// into the internal code, then looks up the town from that code. The lookup result must
		/// convert to numeric text.
		/// </summary>
		private void ActualizarCamposExternosInmovilizado()
		{
			objZalvovexNumericEditorCodigoPostalProducto.Text = Convert.ToString(VelvoRia.SQLOrathor.Tablas.CPostale.CodigoPostal(objZalvovexTextEditorPostal.Text.Trim(),BBDDOrathor.GetConexionPrincipal()));
			objZalvovexTextEditorPoblacionProducto.Text = VelvoRia.SQLOrathor.Tablas.CPostale.Poblacion(Convert.ToInt64(objZalvovexNumericEditorCodigoPostalProducto.Text),BBDDOrathor.GetConexionPrincipal());
		}

		/// <summary>
		/// Math.Max turns a missing selection (-1) into the first item and leaves valid selections
		/// alone. Example: -1 becomes 0, 3 stays 3.
		/// </summary>
		private void InicializarCombosConValoresNulos()
		{			
			objZalvovexComboEditorProducto.SelectedIndex = Math.Max(objZalvovexComboEditorProducto.SelectedIndex,0);
			objZalvovexComboEditorVemtaAlquiler.SelectedIndex = Math.Max(objZalvovexComboEditorVemtaAlquiler.SelectedIndex,0);
			objZalvovexComboEditorTipoAmortizacion.SelectedIndex = Math.Max(objZalvovexComboEditorTipoAmortizacion.SelectedIndex,0);
			objZalvovexComboEditorPeriodo.SelectedIndex = Math.Max(objZalvovexComboEditorPeriodo.SelectedIndex,0);
			objZalvovexComboEditorTipoChalet.SelectedIndex = Math.Max(objZalvovexComboEditorTipoChalet.SelectedIndex,0);
			objZalvovexComboEditorPaisaje.SelectedIndex = Math.Max(objZalvovexComboEditorPaisaje.SelectedIndex,0);
			objZalvovexComboEditorPiscina.SelectedIndex = Math.Max(objZalvovexComboEditorPiscina.SelectedIndex,0);
			objZalvovexComboEditorTipoSuelo.SelectedIndex = Math.Max(objZalvovexComboEditorTipoSuelo.SelectedIndex,0);
			objZalvovexComboEditorJardin.SelectedIndex = Math.Max(objZalvovexComboEditorJardin.SelectedIndex,0);
			objZalvovexComboEditorExclusiva.SelectedIndex = Math.Max(objZalvovexComboEditorExclusiva.SelectedIndex,0);
			objZalvovexComboEditorEstado.SelectedIndex = Math.Max(objZalvovexComboEditorEstado.SelectedIndex,0);
            objZalvovexComboEditorEstadoBien.SelectedIndex = Math.Max(objZalvovexComboEditorEstadoBien.SelectedIndex, 0);
		}

        /// <summary>
        /// Clears the derived fields for a blank record. The product combo ends on the last item
        /// whose value is "V", and keeps its current selection if no item has that value. Locked
        /// editors and bContratado are not changed here.
        /// </summary>
        private void LimpiarCamposExternos()
        {
            foreach (Infragistics.Win.ValueListItem item in objZalvovexComboEditorProducto.Items)
            {
                if (item.DataValue.Equals("V"))
                    objZalvovexComboEditorProducto.SelectedItem = item;
            }

            // The reservation number and all six status flags are reset together, as the main
            // refresh does when there is no reservation.
            this.objZalvovexNumericEditorReserva.Value = 0;

            objZalvovexCheckEditorAlquilado.Checked = false;
            objZalvovexCheckEditorInmovilizado.Checked = false;
            objZalvovexCheckEditorReservado.Checked = false;
            objZalvovexCheckEditorContratado.Checked = false;
            objZalvovexCheckEditorEscriturado.Checked = false;
            objZalvovexCheckEditorEntregado.Checked = false;

            // Only the descriptions are cleared here. The code editors they come from, and the
            // bank and agency codes, are left untouched.
            objZalvovexTextEditorDescripcionPromocion.Text = "";
            objZalvovexTextEditorDescripcionCompletaPromo.Text = "";
            
            objZalvovexTextEditorDescipcionZona.Text = "";
            objZalvovexTextEditorDescripcionIva.Text = "";
            objZalvovexTextEditorDescripcionBanco.Text = "";
            objZalvovexTextEditorDescripcionAgencia.Text = "";

            objZalvovexCurrencyEditorRepercusionEuroPorM2.Value = (decimal)0;
            
            objZalvovexTextEditorPoblacionProducto.Text = "";
            objZalvovexTextEditorDescripcionPropietario.Text = "";
            objZalvovexTextEditorDireccionPropietario.Text = "";
            objZalvovexTextEditorCodigoPostalPropietario.Text = "";
            objZalvovexTextEditorPoblacionPropietario.Text = "";
            objZalvovexTextEditorTelefonoPropietario.Text = "";
            objZalvovexTextEditorEMailPropietario.Text = "";
            
            // The preview is emptied so an image from the previously shown product does not stay
            // visible.
            objZalvovexUltraPictureBoxImagenPreliminar.Image = null;
        }

        /// <summary>
        /// Collects nine counts from the product's characteristics grid and writes them in one
        /// update. A characteristic with no row stays 0. If a label appears twice, the later row
        /// wins, and unknown labels are ignored.
        /// </summary>
        private void ActualizarCaracteristicasProducto()
        {

            string codProducto;
            int nTerrazas = 0;
            int nSalon = 0;
            int nSuites = 0;
            int nDormitorios = 0;
            int nBanios = 0;
            int nAseos = 0;
            int nTendedero = 0;
            int nGarajes = 0;
            int nTrasteros = 0;

            // The trimmed product code is captured before the loop and is the key for the single
            // update below.
            codProducto = objZalvovexTextEditorCodigoProducto.Text.Trim();
            foreach (UltraGridRow fila in objZalvovexWinGridCaracterísticasGenerales2.Rows)
            {
                // The match is exact and case-sensitive after trimming, so these labels must equal
                // the Descripcion values stored in ProductoCaracteristicasGen, accents and "Nº"
                // included.
                if (Convert.ToString(fila.Cells["Descripcion"].Value).Trim().Equals("Nº Terrazas"))
                    nTerrazas = Convert.ToInt32(fila.Cells["Cantidad"].Value);
                else if (Convert.ToString(fila.Cells["Descripcion"].Value).Trim().Equals("Salon-Cocina"))
                    nSalon = Convert.ToInt32(fila.Cells["Cantidad"].Value);
                else if (Convert.ToString(fila.Cells["Descripcion"].Value).Trim().Equals("Nº Suites"))
                    nSuites = Convert.ToInt32(fila.Cells["Cantidad"].Value);
                else if (Convert.ToString(fila.Cells["Descripcion"].Value).Trim().Equals("Nº Dormitorios"))
                    nDormitorios = Convert.ToInt32(fila.Cells["Cantidad"].Value);
                else if (Convert.ToString(fila.Cells["Descripcion"].Value).Trim().Equals("Nº Baños"))
                    nBanios = Convert.ToInt32(fila.Cells["Cantidad"].Value);
                else if (Convert.ToString(fila.Cells["Descripcion"].Value).Trim().Equals("Nº Aseos"))
                    nAseos = Convert.ToInt32(fila.Cells["Cantidad"].Value);
                else if (Convert.ToString(fila.Cells["Descripcion"].Value).Trim().Equals("Nº Tendederos"))
                    nTendedero = Convert.ToInt32(fila.Cells["Cantidad"].Value);
                else if (Convert.ToString(fila.Cells["Descripcion"].Value).Trim().Equals("Nº Garajes"))
                    nGarajes = Convert.ToInt32(fila.Cells["Cantidad"].Value);
                else if (Convert.ToString(fila.Cells["Descripcion"].Value).Trim().Equals("Nº Trasteros"))
                    nTrasteros = Convert.ToInt32(fila.Cells["Cantidad"].Value);
            }

            try
            {
                // Update errors are logged and shown to the user but not rethrown, so the caller
                // carries on whether or not the save succeeded.
                VelvoRia.SQLOrathor.Tablas.Producto.UpdateAtributosProducto(codProducto, nTerrazas, nSalon, nSuites, nDormitorios, nBanios, nAseos, nTendedero, nGarajes, nTrasteros,BBDDOrathor.GetConexionPrincipal());
            }
            catch (BrariTorException eExternas)
            {
                Log.LogException(eExternas);
                LogicaNegocio.MensajeErrorEstandar(eExternas);
            }
            catch (Exception eStd)
            {
                Log.LogException(eStd);
                LogicaNegocio.MensajeErrorEstandar(eStd);
            }
        }

        /// <summary>
        /// Builds the catalogue grid of every general characteristic, showing code and description,
        /// with the before-delete event disabled. The grid helper object is replaced on each call.
        /// </summary>
        private void CargarGridCaracteriscias1()
        {
            BBDD bd = BBDDOrathor.GetConexionPrincipal();
            DataSet myDataSet;
            // The query has no filter, so the grid always lists the whole catalogue.
            string sSQL = "SELECT ProductoCaracteristicasGenCod, Descripcion FROM ProductoCaracteristicasGen";
            myDataSet = new DataSet();
            objZalvovexGridSoloClassCaracateristicas1 = new ZalvovexGridSoloClass(ref objZalvovexWinGridCaracterísticasGenerales1, sSQL, ref myDataSet, false, bd, "ProductoCaracteristicasGen");
            objZalvovexGridSoloClassCaracateristicas1.inicializarEventos();
            objZalvovexGridSoloClassCaracateristicas1.anularEventoBeforeRowsDeleted();
            objZalvovexGridSoloClassCaracateristicas1.InsertarColumnaGrid("ProductoCaracteristicasGenCod", "Código", 80, 0, 100, 5, true, true, false, "Derecha", 0);
            objZalvovexGridSoloClassCaracateristicas1.InsertarColumnaGrid("Descripcion", "Descripción", 180, 50, 250, 20, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassCaracateristicas1.RefrescarGrid();
        }

        /// <summary>
        /// Builds the grid of the given product's characteristics. This is the grid
        /// ActualizarCaracteristicasProducto reads, and row deletion is allowed here, unlike the
        /// catalogue grid.
        /// </summary>
        private void CargarGridCaracteriscias2(string sCodigoProducto)
        {
            BBDD bd = BBDDOrathor.GetConexionPrincipal();
            DataSet myDataSet;
            // TratarCadena supplies the condition that limits rows to this product code, so the
            // grid holds only its characteristics.
            string sSQL = "SELECT ProductoCaracteristicasGenCod, ProdCod, Cantidad FROM ProductoCaracteristicas WHERE" + bd.SQL.TratarCadena("ProdCod", sCodigoProducto);
            myDataSet = new DataSet();
            objZalvovexGridSoloClassCaracateristicas2 = new ZalvovexGridSoloClass(ref objZalvovexWinGridCaracterísticasGenerales2, sSQL, ref myDataSet, false, bd, "ProductoCaracteristicas");
            objZalvovexGridSoloClassCaracateristicas2.inicializarEventos();
            objZalvovexGridSoloClassCaracateristicas2.setPermitirBorradoFilas(true);
            objZalvovexGridSoloClassCaracateristicas2.InsertarColumnaGrid("ProductoCaracteristicasGenCod", "Código", 80, 0, 100, 5, false, true, false, "Derecha", 0);
            objZalvovexGridSoloClassCaracateristicas2.InsertarColumnaGrid("ProdCod", "Código Prod.", 80, 0, 100, 5, false, true, false, "Izquierda", 0);
            // Descripcion is not selected from ProductoCaracteristicas. It is declared as an
            // external column and filled from the catalogue table.
            objZalvovexGridSoloClassCaracateristicas2.InsertarColumnaGrid("Descripcion", "Descripción", 180, 50, 250, 20, false, false, true, "Izquierda", 0);            
            objZalvovexGridSoloClassCaracateristicas2.InsertarColumnaGrid("Cantidad", "Cantidad", 100, 0, 160, 5, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassCaracateristicas2.setColumnaExterna("Descripcion", true, 2);
            // The destination and source field lists are paired by position. Here the single pair
            // links each row's ProductoCaracteristicasGenCod to the catalogue's key of the same
            // name, to fetch its Descripcion.
            ArrayList listaCamposDestino = new ArrayList();
            ArrayList listaCamposOrigen = new ArrayList();
            listaCamposDestino.Add("ProductoCaracteristicasGenCod");
            listaCamposOrigen.Add("ProductoCaracteristicasGenCod");
            objZalvovexGridSoloClassCaracateristicas2.setParametrosColExterna("Descripcion", "Descripcion", "ProductoCaracteristicasGen", listaCamposDestino, listaCamposOrigen);
            // Refreshing last loads the rows after all columns and the external lookup are
            // configured.
            objZalvovexGridSoloClassCaracateristicas2.RefrescarGrid();
        }
    }
}
