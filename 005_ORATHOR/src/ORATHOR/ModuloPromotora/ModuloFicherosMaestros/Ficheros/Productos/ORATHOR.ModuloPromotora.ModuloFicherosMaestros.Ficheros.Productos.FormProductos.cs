/*
 * Code-behind for a product maintenance form, which edits one product header at a time through
 * objClassCabecera. After every navigation, confirm or delete, the handlers run the same sequence:
 * reload secondary tabs with the trimmed product code, then LlenarCabeceraLectura, then
 * ActualizarCamposExternos. bNuevoRegistro is shared state: navigation and confirm clear it, and
 * it decides whether Confirmar inserts or saves changes. Leave handlers fill description fields
 * from lookup tables and compute price per square metre. Each flag checkbox mirrors its state as
 * "S" or "N" in its Tag.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;

using Zalvovex.BasesDatos;
using GarlaVan;
using BrariTor;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

using ORATHOR.Comunicacion;
using ORATHOR.LogicaDeNegocio;


namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.Productos
{
	public partial class FormProductos : System.Windows.Forms.Form,Zalvovex.WinForms.Util.IScreenId
	{
		#region Mostrar Datos
		/// <summary>
		/// Builds the read-only sellers grid for one promotion from PROMRESP rows, in rowid order.
		/// The seller name, phone and e-mail are joined in from VENDEDOR.
		/// </summary>
		private void CargarGridResponsables(string sCodigoPromocion)
		{
			BBDD oBD = BBDDOrathor.GetConexionPrincipal();
			DataSet objDataSet = new DataSet();

			// The filter fragment from TratarCadena is appended straight after "WHERE" with no
			// space in this literal, so the fragment itself must supply the separation.
			string sSQL="SELECT PROMCOD, COAGECOD, PROMAGECAR " + 
				"FROM PROMRESP WHERE" + 
				oBD.SQL.TratarCadena("PromCod", sCodigoPromocion) + 
				" ORDER BY rowid";

			// The grid control and DataSet are passed by ref and the wrapper is told the editable
			// table is PROMRESP. Event wiring happens right after construction, before any columns
			// are added.
			objZalvovexGridSoloClassResponsables = new ZalvovexGridSoloClass(ref objZalvovexWinGridResponsables,sSQL,ref objDataSet,false,oBD,new string[]{"PROMRESP"});
			objZalvovexGridSoloClassResponsables.inicializarEventos();

			// Only PROMCOD, COAGECOD and PROMAGECAR come from the SELECT; NOMBRE, TELEFONO and
			// EMAIL are declared here but are filled by the external-column setup below.
			objZalvovexGridSoloClassResponsables.InsertarColumnaGrid("PROMCOD","Codigo",80,50,240,4,false,true,false,"Derecha",ZalvovexGridBaseClass.TipoColumna.Otro);
			objZalvovexGridSoloClassResponsables.InsertarColumnaGrid("COAGECOD","Vendedor",80,80,240,20,false,false,true,"Derecha",ZalvovexGridBaseClass.TipoColumna.Otro);
			objZalvovexGridSoloClassResponsables.InsertarColumnaGrid("NOMBRE","Nombre",160,50,240,30,false,true,true,"Izquierda",ZalvovexGridBaseClass.TipoColumna.Otro);
			objZalvovexGridSoloClassResponsables.InsertarColumnaGrid("TELEFONO","Telefono",100,50,240,30,false,true,true,"Izquierda",ZalvovexGridBaseClass.TipoColumna.Otro);
			objZalvovexGridSoloClassResponsables.InsertarColumnaGrid("EMAIL","E-Mail",150,50,240,30,false,true,true,"Izquierda",ZalvovexGridBaseClass.TipoColumna.Otro);
			objZalvovexGridSoloClassResponsables.InsertarColumnaGrid("PROMAGECAR","Cargo",180,90,250,30,false,false,true,"Izquierda",ZalvovexGridBaseClass.TipoColumna.Otro);

			// The numbers 2, 3 and 4 given to setColumnaExterna match the zero-based order in
			// which NOMBRE, TELEFONO and EMAIL were inserted above. Each maps a VENDEDOR column
			// (COAGEDEN, COAGETEL, COAGEMAIL) joined on COAGECOD.
			objZalvovexGridSoloClassResponsables.setColumnaExterna("NOMBRE",true,2);
			ArrayList ColumnasKeyJoinExterno= new ArrayList();
			ArrayList ColumnasKeyGridExterno= new ArrayList();
			ColumnasKeyJoinExterno.Add("COAGECOD");
			ColumnasKeyGridExterno.Add("COAGECOD");
			objZalvovexGridSoloClassResponsables.setParametrosColExterna("NOMBRE","COAGEDEN","VENDEDOR",ColumnasKeyJoinExterno,ColumnasKeyGridExterno);

			objZalvovexGridSoloClassResponsables.setColumnaExterna("TELEFONO",true,3);
			// Fresh key lists are built for each external column, so the next Add never appends to
			// a list already handed to the previous column.
			ColumnasKeyJoinExterno= new ArrayList();
			ColumnasKeyGridExterno= new ArrayList();
			ColumnasKeyJoinExterno.Add("COAGECOD");
			ColumnasKeyGridExterno.Add("COAGECOD");
			objZalvovexGridSoloClassResponsables.setParametrosColExterna("TELEFONO","COAGETEL","VENDEDOR",ColumnasKeyJoinExterno,ColumnasKeyGridExterno);

			objZalvovexGridSoloClassResponsables.setColumnaExterna("EMAIL",true,4);
			ColumnasKeyJoinExterno= new ArrayList();
			ColumnasKeyGridExterno= new ArrayList();
			ColumnasKeyJoinExterno.Add("COAGECOD");
			ColumnasKeyGridExterno.Add("COAGECOD");
			objZalvovexGridSoloClassResponsables.setParametrosColExterna("EMAIL","COAGEMAIL","VENDEDOR",ColumnasKeyJoinExterno,ColumnasKeyGridExterno);


			objZalvovexGridSoloClassResponsables.setGridSoloLectura(true);

			// Loading happens last, once every column and join is declared.
			objZalvovexGridSoloClassResponsables.RefrescarGrid();
		}
		#endregion

		#region Tabs
		/// <summary>
		/// Blocks moving off the first tab while the typed product code is empty or not yet in the
		/// database, and offers to save it first.
		/// </summary>
		private void objZalvovexTabControlProductos_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
			// The second features tab puts focus on the maximum mortgage field before the
			// existence check runs.
			if (objZalvovexTabControlProductos.SelectedTab.Key=="Carac2")
			{
				objZalvovexCurrencyEditorHipotecaMaximaConcedida.Focus();
			}

			try
			{
				// The empty test comes first, so an empty code never reaches the database lookup.
				if (objZalvovexTextEditorCodigoProducto.Text.Equals("")||!Producto.isCodigoProductoEnBBDD(objZalvovexTextEditorCodigoProducto.Text.Trim(),BBDDOrathor.GetConexionPrincipal()))
				{
					// Selecting tab 0 below raises this handler again. That nested call finds
					// bCambioTab already true and only resets it to false, so the prompt is shown
					// once per attempt rather than recursively.
					if (bCambioTab==false)
					{
						bCambioTab=true;
						objZalvovexTabControlProductos.Tabs[0].Selected=true;
						objZalvovexTextEditorCodigoProducto.Focus();
						DialogResult button =ZalvovexMessageBox.Show ("el producto aun no esta creado, si esta usted creándolo por primera vez primero debera Confirmar ¿Desea Confirmar ahora?",
							"Información:", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Information);
						// The && short-circuits, so validation runs only after the user answers
						// Yes; a failed validation leaves the user on tab 0 with nothing saved.
						if (button.Equals (DialogResult.Yes) && ComprobacionErrorProviders ())
						{	
							// The creation date is set before Confirmar so it is part of the saved
							// header.
							objZalvovexDateTimeEditorFechaCreacion.Value=DateTime.Now.ToShortDateString();
							objClassCabecera.Confirmar();
							// The sale price is recalculated in the database after the insert.
							// RefrescarPorClave then reloads the record so the form shows the
							// recalculated value.
							Producto.ActualizarPrecioVenta(objZalvovexTextEditorCodigoProducto.Text.Trim(),BBDDOrathor.GetConexionPrincipal());
							objClassCabecera.RefrescarPorClave();
							InicializeTabSecundarios(objZalvovexTextEditorCodigoProducto.Text.Trim());
							LlenarCabeceraLectura();
							ActualizarCamposExternos();
						}
					}
					else
					{
						bCambioTab=false;
					}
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

		#region Barra Comandos Principal

		#region controlbotonera
		private void objZalvovexButtonNuevoRegistro_Click(object sender, System.EventArgs e)
		{
			NuevoRegistro();
		}
		/// <summary>
		/// Deletes the product with the trimmed code. Errors are logged and shown but not rethrown,
		/// so callers carry on as if the delete ran.
		/// </summary>
		private void Borrar()
		{
			try
			{
				VelvoRia.SQLOrathor.Tablas.Producto.BorrarProducto(objZalvovexTextEditorCodigoProducto.Text.Trim(),BBDDOrathor.GetConexionPrincipal());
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

		private void objZalvovexButtonEliminar_Click(object sender, System.EventArgs e)
		{
			DialogResult button = ZalvovexMessageBox.Show(Regionalizar.traducirTexto("¿desea eliminar el producto?"),
				Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Error);
			if (button==DialogResult.Yes)
			{
				// Because Borrar swallows failures, the move to the last record and the reload
				// below happen whether or not the delete succeeded.
				Borrar();
				bNuevoRegistro=false;
				// After deletion the form jumps to the last record, and the tabs reload for
				// whatever code that record shows.
				objClassCabecera.UltimoRegistro();
				
				InicializeTabSecundarios(objZalvovexTextEditorCodigoProducto.Text.Trim());
				
				LlenarCabeceraLectura();
				ActualizarCamposExternos();
			}
		}


		/// <summary>
		/// Saves the header. A new record is inserted and gets follow-up updates in a transaction;
		/// an existing one goes through ConfirmarCambios. Both paths then reload the record, tabs
		/// and external fields.
		/// </summary>
		private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
		{	
			if (bNuevoRegistro)
			{
				if (ComprobacionErrorProviders())
				{
					// Unlike the tab-change path, this stores a full DateTime rather than a short
					// date string.
					objZalvovexDateTimeEditorFechaCreacion.Value=DateTime.Now;
					objClassCabecera.Confirmar();
					BBDD oBD = BBDDOrathor.GetConexionPrincipal();
					try
					{
						// The delivery date update for this product and promotion and the optional
						// leave-date clear run in one transaction after Confirmar, so the header
						// row already exists when they run.
						oBD.beginTransaction();
						Producto.ActualizarFechaEntrega(objZalvovexTextEditorCodigoProducto.Text.Trim(),objZalvovexTextEditorCodigoPromocion.Text.Trim(), oBD);

						// FechaBajaNula runs only when the leave-date editor is empty.
						if(objZalvovexDateTimeEditorFechaBaja.Value==null)
						{
							Producto.FechaBajaNula(objZalvovexTextEditorCodigoProducto.Text.Trim(), oBD);
						}
						
						oBD.commitTransaction();
					}
					catch
					{
						oBD.rollbackTransaction();
					}
					
					objClassCabecera.RefrescarPorClave();

					InicializeTabSecundarios(objZalvovexTextEditorCodigoProducto.Text.Trim());

					bNuevoRegistro=false;
					LlenarCabeceraLectura();
					ActualizarCamposExternos();
					// Only the new-record path refreshes the button states.
					HabilitarBotones();
				}
			}
			else
			{

				if (ComprobacionErrorProviders())
				{
					ConfirmarCambios();

					// For an existing record, emptying the leave-date editor triggers its own
					// small transaction, separate from ConfirmarCambios.
					if(objZalvovexDateTimeEditorFechaBaja.Value==null)
					{
						BBDD oBD = BBDDOrathor.GetConexionPrincipal();
						try
						{
							oBD.beginTransaction();
							Producto.FechaBajaNula(objZalvovexTextEditorCodigoProducto.Text.Trim(), oBD);
							oBD.commitTransaction();
						}
						catch
						{
							oBD.rollbackTransaction();
						}
					}

					objClassCabecera.RefrescarPorClave();

					InicializeTabSecundarios(objZalvovexTextEditorCodigoProducto.Text.Trim());

					bNuevoRegistro=false;
					LlenarCabeceraLectura();
					ActualizarCamposExternos();
				}
			}
			
			
		}

		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
			Refrescar();
		}

		/// <summary>
		/// Each navigation button moves the header and then runs the same reload sequence. It also
		/// clears validation markers left from the previous record, and exits new-record mode.
		/// </summary>
		private void objZalvovexButtonPrimero_Click(object sender, System.EventArgs e)
		{
			objClassCabecera.PrimerRegistro();

			InicializeTabSecundarios(objZalvovexTextEditorCodigoProducto.Text.Trim());

			bNuevoRegistro=false;
			LlenarCabeceraLectura();
			ActualizarCamposExternos();
			LimpiarErrorProviders();
		}

		private void objZalvovexButtonAtras_Click(object sender, System.EventArgs e)
		{
			objClassCabecera.Anterior();

			InicializeTabSecundarios(objZalvovexTextEditorCodigoProducto.Text.Trim());

			bNuevoRegistro=false;
			LlenarCabeceraLectura();
			ActualizarCamposExternos();
			LimpiarErrorProviders();
		}

		private void objZalvovexButtonAdelante_Click(object sender, System.EventArgs e)
		{
			objClassCabecera.Siguiente();

			InicializeTabSecundarios(objZalvovexTextEditorCodigoProducto.Text.Trim());

			bNuevoRegistro=false;
			LlenarCabeceraLectura();
			ActualizarCamposExternos();
			LimpiarErrorProviders();
		}

		private void objZalvovexButtonUltimo_Click(object sender, System.EventArgs e)
		{
			objClassCabecera.UltimoRegistro();

			InicializeTabSecundarios(objZalvovexTextEditorCodigoProducto.Text.Trim());

			bNuevoRegistro=false;
			LlenarCabeceraLectura();
			ActualizarCamposExternos();
			LimpiarErrorProviders();
		}
		#endregion
		
		#endregion

		#region zona1

		/// <summary>
		/// Leaving the code field and pressing Enter in it both resolve the typed code, so Enter
		/// followed by tabbing away runs CodigoProductoSeleccionado twice.
		/// </summary>
		private void objZalvovexTextEditorCodigoProducto_Leave(object sender, System.EventArgs e)
		{
			CodigoProductoSeleccionado();
		}

		private void objZalvovexTextEditorCodigoProducto_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// 13 is the Enter key's value.
			if (e.KeyValue==13)
			{
				CodigoProductoSeleccionado();
			}
		}
		#endregion

		#region ComandosGrid


		/// <summary>
		/// Adds a comment row to the grid only for a product that is already stored. An unsaved one
		/// is offered a save first.
		/// </summary>
		private void objZalvovexButtonNuevaLinea_Click(object sender, System.EventArgs e)
		{
			// TrimEnd(null) strips trailing whitespace only, so a code of spaces counts as empty.
			if (objZalvovexTextEditorCodigoProducto.Text.TrimEnd(null).Equals(""))
			{
				ZalvovexMessageBox.Show("Para anotar comentarios en el grid debe tener un producto seleccionado");
				return;
			}
			if (Producto.isCodigoProductoEnBBDD(objZalvovexTextEditorCodigoProducto.Text.TrimEnd(null),BBDDOrathor.GetConexionPrincipal()))
			{
				CrearFilaVacia();
			}
			else
			{
				DialogResult button =ZalvovexMessageBox.Show ("Para introducir comentarios en el grid el producto debe estar en base de datos, si esta usted creándolo por primera vez primero debera Confirmar ¿Desea Confirmar ahora?",
					"Información:", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Information);
				if (button.Equals (DialogResult.Yes) && ComprobacionErrorProviders ())
				{
					// Row creation follows the save only on Yes with passing validation; otherwise
					// no row is added.
					Confirmar();
					CrearFilaVacia();	
				}
			}
		}
		#endregion

		#region TEXT_LEAVE
		/// <summary>
		/// Fills six owner detail fields from the numeric owner code. Any failure, including a
		/// non-numeric or empty code that makes Convert.ToInt64 throw, silently blanks all six.
		/// </summary>
		private void objZalvovexTextEditorPropietario_Leave(object sender, System.EventArgs e)
		{
			try
			{
				objZalvovexTextEditorDescripcionPropietario.Text = VelvoRia.SQLOrathor.Tablas.TeCli.NombreCompleto(Convert.ToInt64(objZalvovexTextEditorPropietario.Text),BBDDOrathor.GetConexionPrincipal());
				objZalvovexTextEditorDireccionPropietario.Text=VelvoRia.SQLOrathor.Tablas.TeCli.Direccion(Convert.ToInt64(objZalvovexTextEditorPropietario.Text),BBDDOrathor.GetConexionPrincipal());
				// The postal code must be written before the next line, which reads it back from
				// this text box to look up the town.
				objZalvovexTextEditorCodigoPostalPropietario.Text = Convert.ToString(VelvoRia.SQLOrathor.Tablas.TeCli.CodigoPostal(Convert.ToInt64(objZalvovexTextEditorPropietario.Text),BBDDOrathor.GetConexionPrincipal()));
				objZalvovexTextEditorPoblacionPropietario.Text=VelvoRia.SQLOrathor.Tablas.CPostale.Poblacion(Convert.ToInt64(objZalvovexTextEditorCodigoPostalPropietario.Text),BBDDOrathor.GetConexionPrincipal());
				objZalvovexTextEditorTelefonoPropietario.Text=VelvoRia.SQLOrathor.Tablas.TeCli.Telefono(Convert.ToInt64(objZalvovexTextEditorPropietario.Text),BBDDOrathor.GetConexionPrincipal());
				objZalvovexTextEditorEMailPropietario.Text=VelvoRia.SQLOrathor.Tablas.TeCli.Email(Convert.ToInt64(objZalvovexTextEditorPropietario.Text),BBDDOrathor.GetConexionPrincipal());
			}
			catch(System.Exception)
			{
				objZalvovexTextEditorDescripcionPropietario.Text="";
				objZalvovexTextEditorDireccionPropietario.Text="";
				objZalvovexTextEditorCodigoPostalPropietario.Text="";
				objZalvovexTextEditorPoblacionPropietario.Text="";
				objZalvovexTextEditorTelefonoPropietario.Text="";
				objZalvovexTextEditorEMailPropietario.Text="";
			}
		}

		/// <summary>
		/// Zone, VAT, bank and agency fields each show their description from the looked-up table.
		/// Lookup errors are logged and reported, and the field keeps its previous text.
		/// </summary>
		private void objZalvovexTextEditorZona_Leave(object sender, System.EventArgs e)
		{
			try
			{
				objZalvovexTextEditorDescipcionZona.Text = VelvoRia.SQLOrathor.Tablas.Zonas.Denominacion(objZalvovexTextEditorZona.Text,BBDDOrathor.GetConexionPrincipal());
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

		private void objZalvovexTextEditorIva_Leave(object sender, System.EventArgs e)
		{
			try
			{
				objZalvovexTextEditorDescripcionIva.Text = VelvoRia.SQLOrathor.Tablas.Ivas.Descripcion(objZalvovexTextEditorIva.Text,BBDDOrathor.GetConexionPrincipal());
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

		private void objshmTextEditorBanco_Leave(object sender, System.EventArgs e)
		{
			try
			{
				objZalvovexTextEditorDescripcionBanco.Text=VelvoRia.SQLOrathor.Tablas.Bancos.Descripcion(objshmTextEditorBanco.Text,BBDDOrathor.GetConexionPrincipal());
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

		private void objZalvovexTextEditorAgencia_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// The agency description depends on both the agency code and the bank code
				// currently in the bank box, so it reflects whatever bank is typed at that moment.
				objZalvovexTextEditorDescripcionAgencia.Text=VelvoRia.SQLOrathor.Tablas.Agencias.Descripcion(objZalvovexTextEditorAgencia.Text,objshmTextEditorBanco.Text,BBDDOrathor.GetConexionPrincipal());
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

		#region NUM_LEAVE




		/// <summary>
		/// Price per square metre is sale price divided by built surface. For example, 180000 over
		/// 90 m² gives 2000. A zero surface, or an empty one that Convert.ToDecimal turns into 0
		/// from null, skips the division and leaves the previous value.
		/// </summary>
		private void objZalvovexNumericEditorSuperficieTechoMetroCuadrado_Leave(object sender, System.EventArgs e)
		{
			if(Convert.ToDecimal(objZalvovexNumericEditorSuperficieTechoMetroCuadrado.Value)!=0)
			{
				objZalvovexCurrencyEditorRepercusionEuroPorM2.Value=objZalvovexCurrencyEditorPrecioVenta.Value/Convert.ToDecimal(objZalvovexNumericEditorSuperficieTechoMetroCuadrado.Value);
			}
		}

		/// <summary>
		/// Same computation as the surface handler, so changing either input updates the
		/// per-square-metre figure.
		/// </summary>
		private void objZalvovexCurrencyEditorPrecioVenta_Leave(object sender, System.EventArgs e)
		{
			if(Convert.ToDecimal(objZalvovexNumericEditorSuperficieTechoMetroCuadrado.Value)!=0)
			{
				objZalvovexCurrencyEditorRepercusionEuroPorM2.Value=objZalvovexCurrencyEditorPrecioVenta.Value/Convert.ToDecimal(objZalvovexNumericEditorSuperficieTechoMetroCuadrado.Value);
			}
		}


		#endregion
		#region CAL_LEAVE
		private void objZalvovexCurrencyEditorPrecioBase_Leave(object sender, System.EventArgs e)
		{
			CalcularPrecioVenta();
		}
		#endregion

		#region CP_LEAVE
		/// <summary>
		/// A null or DBNull postal code blanks the town instead of looking it up.
		/// </summary>
		private void objZalvovexTextEditorCodigoPostalProducto_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if(objZalvovexNumericEditorCodigoPostalProducto.Value!=null && objZalvovexNumericEditorCodigoPostalProducto.Value!=DBNull.Value)
				{
					objZalvovexTextEditorPoblacionProducto.Text=VelvoRia.SQLOrathor.Tablas.CPostale.Poblacion(Convert.ToInt64(objZalvovexNumericEditorCodigoPostalProducto.Value),BBDDOrathor.GetConexionPrincipal());
				}
				else
				{
					objZalvovexTextEditorPoblacionProducto.Text="";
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
		#region BOTONESESPECIALES

		/// <summary>
		/// The attachment window opens for a stored product or while a new one is being entered.
		/// This button uses the general file type; the images button below uses the image type.
		/// </summary>
		private void objZalvovexButtonFicherosAdjuntos_Click(object sender, System.EventArgs e)
		{
			try
			{

				// The database check uses the untrimmed text while the call below passes the
				// trimmed code.
				if(VelvoRia.SQLOrathor.Tablas.Producto.isCodigoProductoEnBBDD(objZalvovexTextEditorCodigoProducto.Text,BBDDOrathor.GetConexionPrincipal())||bNuevoRegistro==true)
				{
					FicherosAdjuntos.Productos(objZalvovexTextEditorCodigoProducto.Text.Trim(),VelvoRia.LogicaNegocio.Enumerados.TipoFichero.Otros);
				}
				else
				{
					ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Por favor introduzca un código de producto válido"),Regionalizar.traducirTexto("Error"),ZalvovexMessageBox.ZalvovexButtons.OK,ZalvovexMessageBox.ZalvovexIcon.Warning);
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

		private void objZalvovexButtonImagenesAdjuntas_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(VelvoRia.SQLOrathor.Tablas.Producto.isCodigoProductoEnBBDD(objZalvovexTextEditorCodigoProducto.Text,BBDDOrathor.GetConexionPrincipal())||bNuevoRegistro==true)
				{
					FicherosAdjuntos.Productos(objZalvovexTextEditorCodigoProducto.Text.Trim(),VelvoRia.LogicaNegocio.Enumerados.TipoFichero.Imagen);
				}
				else
				{
					ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Por favor introduzca un código de producto válido"),Regionalizar.traducirTexto("Error"),ZalvovexMessageBox.ZalvovexButtons.OK,ZalvovexMessageBox.ZalvovexIcon.Warning);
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

		/// <summary>
		/// Opens the annexes form modally for this product and promotion. bPermitirCambios and
		/// bContratado are passed through unchanged.
		/// </summary>
		private void objZalvovexButtonProdAnexos_Click(object sender, System.EventArgs e)
		{
			if(VelvoRia.SQLOrathor.Tablas.Producto.isCodigoProductoEnBBDD(objZalvovexTextEditorCodigoProducto.Text,BBDDOrathor.GetConexionPrincipal())||bNuevoRegistro==true)
			{
				FormProductosAnexos oFormProductosAnexos;
				oFormProductosAnexos=ORATHOR.Comunicacion.ModuloPromotora.Ficheros.getFormProductosAnexos(objZalvovexTextEditorCodigoProducto.Text.Trim(), objZalvovexTextEditorCodigoPromocion.Text.Trim(), bPermitirCambios, bContratado);
                oFormProductosAnexos.ShowDialog();
				
			}
			else
			{
				ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Por favor introduzca un código de producto válido"),Regionalizar.traducirTexto("Error"),ZalvovexMessageBox.ZalvovexButtons.OK,ZalvovexMessageBox.ZalvovexIcon.Warning);
			}
		}

		/// <summary>
		/// Each flag checkbox keeps its Tag in step with Checked as "S" or "N"; the handlers below
		/// repeat this for every other flag.
		/// </summary>
		private void objZalvovexCheckEditorAlquilado_CheckedChanged(object sender, System.EventArgs e)
		{
			if(objZalvovexCheckEditorAlquilado.Checked)
			{
				objZalvovexCheckEditorAlquilado.Tag="S";
			}
			else
			{
				objZalvovexCheckEditorAlquilado.Tag="N";
			}
		}

		private void objZalvovexCheckEditorContratado_CheckedChanged(object sender, System.EventArgs e)
		{
			if(objZalvovexCheckEditorContratado.Checked)
			{
				objZalvovexCheckEditorContratado.Tag="S";
			}
			else
			{
				objZalvovexCheckEditorContratado.Tag="N";
			}
		}

		private void objZalvovexCheckEditorInmovilizado_CheckedChanged(object sender, System.EventArgs e)
		{
			if(objZalvovexCheckEditorInmovilizado.Checked)
			{
				objZalvovexCheckEditorInmovilizado.Tag="S";
			}
			else
			{
				objZalvovexCheckEditorInmovilizado.Tag="N";
			}
		}

		private void objZalvovexCheckEditorEscriturado_CheckedChanged(object sender, System.EventArgs e)
		{
			if(objZalvovexCheckEditorEscriturado.Checked)
			{
				objZalvovexCheckEditorEscriturado.Tag="S";
			}
			else
			{
				objZalvovexCheckEditorEscriturado.Tag="N";
			}
		}

		private void objZalvovexCheckEditorReservado_CheckedChanged(object sender, System.EventArgs e)
		{
			if(objZalvovexCheckEditorReservado.Checked)
			{
				objZalvovexCheckEditorReservado.Tag="S";
			}
			else
			{
				objZalvovexCheckEditorReservado.Tag="N";
			}
		}

		private void objZalvovexCheckEditorEntregado_CheckedChanged(object sender, System.EventArgs e)
		{
			if(objZalvovexCheckEditorEntregado.Checked)
			{
				objZalvovexCheckEditorEntregado.Tag="S";
			}
			else
			{
				objZalvovexCheckEditorEntregado.Tag="N";
			}
		}

		private void objZalvovexCheckEditorAtico_CheckedChanged(object sender, System.EventArgs e)
		{
			if(objZalvovexCheckEditorAtico.Checked)
			{
				objZalvovexCheckEditorAtico.Tag="S";
			}
			else
			{
				objZalvovexCheckEditorAtico.Tag="N";
			}
		}

		private void objZalvovexCheckEditorDuplex_CheckedChanged(object sender, System.EventArgs e)
		{
			if(objZalvovexCheckEditorDuplex.Checked)
			{
				objZalvovexCheckEditorDuplex.Tag="S";
			}
			else
			{
				objZalvovexCheckEditorDuplex.Tag="N";
			}
		}

		#endregion


	}
}
