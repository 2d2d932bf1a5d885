/*
 * Builds the reservation screen and validates its tabs. InicializarForm sets up the window and the
 * holders grid, then picks the header query from sEstados. In state "A" the query reads RESERVAS
 * unfiltered; otherwise it reads the latest renewal of this company and reservation. Both queries
 * go to ClassCabecera together with a dataset it shares with the holders grid, and each header
 * editor is bound to a column. The fields sEstados, bExterna, sCodigoEmpresa, iCodigoReserva and
 * the product, promotion, seller and group codes steer every later step.
 * ComprobacionErrorProvidersTab combines four per-tab checks into one result and marks each
 * failing tab.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using GarlaVan;
using Zalvovex.WinForms.Util;
using BrariTor;
using VelvoRia.LogicaNegocio;
using Zalvovex.BasesDatos;
using Zalvovex.Interfaces;
using VelvoRia.SQLOrathor;
using IxraRex;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using BBDDOrathor = ORATHOR.Comunicacion.BBDDOrathor;

namespace ORATHOR.ModuloPromotora.ModuloReservas.Reservas
{
	/// <summary>
	/// Este Formulario nos sirve para mostrar la pantalla Reservas. Con ello conseguimos mostrar la interfaz del mismo,
	/// realizar las operaciones de "Insertar" y "Modificar" que se puedan realizar sobre la base de datos y ser capaz de gestionar 
	/// los eventos que se tengan que realizar.
	/// </summary>
	public partial class FormReservas : Form, IScreenId
	{
		#region Metodos
		/// <summary>
		/// Call order matters here. The bindings must exist before Inicializar, defaults and
		/// lookups fill editors after it, and RefrescarColumnasGrid needs the IVA percentage that
		/// ActualizarCamposExternos writes.
		/// </summary>
		public void InicializarForm()
		{
			if (!this.bExterna)
			{
				// Only an internal opening appends the reservation number to the caption, e.g.
				// "Reservas" with 125 becomes "Reservas  (125)".
				this.Text = this.Text + "  (" + this.iCodigoReserva + ")";
			}
			this.Location = new System.Drawing.Point(255, 21);
			// In state "A" the new-signal button is hidden and the BI signal button is moved to
			// (7, 112).
			if (this.sEstados == "A")
			{
				this.objZalvovexButtonNuevaSeñal.Visible = false;
				this.objZalvovexButtonBISeñal.Location = new System.Drawing.Point(7, 112);
			}
			this.CargarDibujoBotones();
			this.InicializarErrorProviders();
			this.ValidarProcesoExterno();
			BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
			DataTable dataTableAux = new DataTable();
			DataSet dataSetAux = new DataSet();
			// Holders query restricted to this company and reservation by the conditions that
			// TratarCadena and TratarNumero build; it becomes the detail query of ClassCabecera.
			string sSentenciaSQL = "SELECT EMIBCOD, RENRO, REREN, RETCOD, RETTIP, RETNRO, RETPUSU, RETPPRI, RETPCOM " +
								   "FROM TITULARE " +
								   "WHERE " + objBBDD.SQL.TratarCadena("EMIBCOD", this.sCodigoEmpresa) +
								   " AND " + objBBDD.SQL.TratarNumero("RENRO", this.iCodigoReserva);
			// dataSetAux is passed by ref both here and to ClassCabecera below, so the grid and
			// the header object work on the same dataset.
			this.objZalvovexGridClassTitulares = new ZalvovexGridClass(ref this.objZalvovexWinGridTitulares, ref dataSetAux, false, objBBDD, new string[] { "Titulare" });
			this.objZalvovexGridClassTitulares.inicializarEventos();
			this.objZalvovexGridClassTitulares.setGridGroupBox(true);
			this.objZalvovexGridClassTitulares.InsertarColumnaGrid("EMIBCOD", "Empresa", 90, 80, 240, 10, false, false, false, "Izquierda", 0);
			this.objZalvovexGridClassTitulares.InsertarColumnaGrid("RENRO", "Nro. Reserva", 80, 60, 240, 10, false, false, false, "Derecha", 0);
			this.objZalvovexGridClassTitulares.InsertarColumnaGrid("REREN", "Nº Renovacion", 250, 170, 400, 3, false, false, false, "Derecha", 0);
			// The two RETCOD definitions differ only in the eighth argument, which is true when
			// the form is opened externally.
			if (this.bExterna)
			{
				this.objZalvovexGridClassTitulares.InsertarColumnaGrid("RETCOD", "Titular", 95, 60, 150, 15, false, true, true, "Izquierda", 0);
			}
			else
			{
				this.objZalvovexGridClassTitulares.InsertarColumnaGrid("RETCOD", "Titular", 95, 60, 150, 15, false, false, true, "Izquierda", 0);
			}
			// NOMBRE is not in the holders SELECT. It is declared as an external column below and
			// is filled row by row in RefrescarColumnasGrid.
			this.objZalvovexGridClassTitulares.InsertarColumnaGrid("NOMBRE", "Nombre/Empresa", 315, 100, 350, 100, false, true, true, "Izquierda", 0);
			this.objZalvovexGridClassTitulares.InsertarColumnaGrid("RETTIP", "Tipo", 100, 80, 200, 1, false, false, true, "Izquierda", 0);
			this.objZalvovexGridClassTitulares.InsertarColumnaGrid("RETNRO", "Titular Numero", 50, 80, 120, 2, false, false, false, "Izquierda", 0);
			this.objZalvovexGridClassTitulares.InsertarColumnaGrid("RETPUSU", "%U.", 50, 80, 120, 6, false, false, true, "Derecha", 0);
			this.objZalvovexGridClassTitulares.InsertarColumnaGrid("RETPPRI", "Privativa", 50, 80, 120, 6, false, false, false, "Derecha", 0);
			this.objZalvovexGridClassTitulares.InsertarColumnaGrid("RETPCOM", "%C.", 50, 80, 120, 6, false, false, true, "Derecha", 0);
			this.objZalvovexGridClassTitulares.setBotonEditar("RETCOD", Imagenes.GetBotonBuscarConcreto());
			this.objZalvovexGridClassTitulares.setColumnaExterna("NOMBRE", true, 4);
			this.objZalvovexGridClassTitulares.setDecimal("RETPUSU", "nnn.nn");
			this.objZalvovexGridClassTitulares.setDecimal("RETPCOM", "nnn.nn");
			this.objZalvovexGridClassTitulares.setCombo("RETTIP", Combos.CargarComboTipoTitular());
			// The form id "0800025" is also the permission code checked against the user's roles
			// below; the grid Tag extends it with "-1" and becomes IdGrid.
			this.objZalvovexGridClassTitulares.IdFormulario = "0800025";
			this.objZalvovexWinGridTitulares.Tag = "0800025-1";
			this.objZalvovexGridClassTitulares.IdGrid = objZalvovexWinGridTitulares.Tag.ToString();

			//cargamos los permisos
			bool existePermisoGrid = false;
			Rol rol = null;

			roles = this.GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);

			// The loop stops at the first role that has permission "0800025", leaving rol pointing
			// at it. When no role has it, IdRol is left unset, and with an empty role list rol
			// stays null but is never read.
			for (int i = 0; i < roles.getSize() && !existePermisoGrid; i++)
			{
				rol = roles.getAt(i);
				existePermisoGrid = rol.tienePermisos("0800025");
			}

			if (existePermisoGrid) this.objZalvovexGridClassTitulares.IdRol = rol.Codigo;

			//Se realiza la consulta para saber los datos que necesitamos actualizar
			//se va a mostrar primero si se viene desde la ventana de reservas, sino
			//se va a visualizar la sentencia de renovaciones.

			string sqlReservaOReno = "";
			// State "A" selects from RESERVAS with no WHERE clause. Any other state filters by
			// company, reservation and the renewal number returned by Res_Cabe.ReservaRenovacion.
			if (sEstados == "A")
			{
				// The column list is identical in both branches, and the editor bindings below
				// rely on these column names.
				sqlReservaOReno = "SELECT EMIBCOD, RENRO, REREN, REPRCOD, REIVA, REULTI, REEST, REFFIN, REFREV, REVCOD, REPRPVP, " +
							   " RECDIR, RECCP, REGRUVEN, RECIFEC, RECIHOR, RECILUG, REF1IMP, Ref4Imp, CODIGOTERMINACION, RECOTIP " +
							   "FROM RESERVAS";
			}
			else
			{
				//Tengo que obtener cual es la ultima renovación para mostrarlo en la
				//ventana
				long nUltimaRenovacion = VelvoRia.SQLOrathor.Tablas.Res_Cabe.ReservaRenovacion(
					sCodigoEmpresa,
					iCodigoReserva,
					objBBDD);

				sqlReservaOReno = "SELECT EMIBCOD, RENRO, REREN, REPRCOD, REIVA, REULTI, REEST, REFFIN, REFREV, REVCOD, REPRPVP, " +
								  " RECDIR, RECCP, REGRUVEN, RECIFEC, RECIHOR, RECILUG, REF1IMP, Ref4Imp, CODIGOTERMINACION, RECOTIP " +
								  "FROM RESERVAS WHERE " +
								  objBBDD.SQL.TratarCadena("EMIBCOD", this.sCodigoEmpresa) +
								  " AND " + objBBDD.SQL.TratarNumero("RENRO", this.iCodigoReserva) +
								  " AND " + objBBDD.SQL.TratarNumero("REREN", nUltimaRenovacion);
			}
			// ClassCabecera receives the header and detail table names, both queries, the shared
			// table and dataset, the record-number editor and label, and the holders grid wrapper.
			this.objClassCabecera = new ClassCabecera("RESERVAS", "TITULARE", sqlReservaOReno,
															sSentenciaSQL, ref dataTableAux, ref dataSetAux,
															ref this.objZalvovexTextEditorNumeroRegistro,
															ref this.objZalvovexLabelNumeroRegistro, ref this.objZalvovexGridClassTitulares, objBBDD);
			// All seven anular calls run before SetBotones hands the form's own delete,
			// navigation, refresh and confirm buttons to the header object.
			this.objClassCabecera.anularBotonAnterior_Click();
			this.objClassCabecera.anularBotonBorrar_Click();
			this.objClassCabecera.anularBotonConfirmar_Click();
			this.objClassCabecera.anularBotonPrimero_Click();
			this.objClassCabecera.anularBotonRefrescar_Click();
			this.objClassCabecera.anularBotonSiguiente_Click();
			this.objClassCabecera.anularBotonUltimo_Click();
			this.objClassCabecera.SetBotones(ref this.objZalvovexButtonEliminar,
												ref objZalvovexButtonAtras,
												ref objZalvovexButtonAdelante,
												ref objZalvovexButtonPrimero,
												ref objZalvovexButtonUltimo,
												ref objZalvovexButtonRefrescar,
												ref objZalvovexButtonConfirmar);
			// The three key editors match the three columns in the renewal query's WHERE clause:
			// EMIBCOD as a string, RENRO and REREN as Int64.
			this.objClassCabecera.InsertarClaveEditor(ref this.objZalvovexTextEditorEmpresa,
													  "EMIBCOD",
													  "System.String");
			this.objClassCabecera.InsertarClaveEditor(ref this.objZalvovexTextEditorNumeroReserva,
													  "RENRO",
													  "System.Int64");
			this.objClassCabecera.InsertarClaveEditor(ref this.objZalvovexTextEditorNumRenovacion,
													  "REREN",
													  "System.Int64");
			// Each remaining binding maps one editor to one column of sqlReservaOReno. A new
			// header column therefore needs both a SELECT entry and a binding here.
			this.objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorProducto,
				"REPRCOD",
				"System.String");
			this.objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorIva,
				"REIVA",
				"System.String");
			this.objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorUltTitular,
				"REULTI",
				"System.Int64");
			this.objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorTipo,
				"REEST",
				"System.String");
			this.objClassCabecera.InsertarDateTime(ref this.objZalvovexDateTimeEditorFechaFin,
				"REFFIN");
			this.objClassCabecera.InsertarDateTime(ref this.objZalvovexDateTimeEditorFechaReserva,
				"REFREV");
			this.objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorVendedor,
				"REVCOD");
			this.objClassCabecera.InsertarCurrencyEditor(ref this.objZalvovexCurrencyEditorPrecioVenta,
				"REPRPVP");
			this.objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorDireccionEnvio,
				"RECDIR");
			this.objClassCabecera.InsertarNumericEditor(ref this.objZalvovexNumericEditorPostal,
				"RECCP");
			this.objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorGrupo,
				"REGRUVEN");
			this.objClassCabecera.InsertarNumericEditor(ref this.objZalvovexNumericEditorCodigoTerminacion,
				"CODIGOTERMINACION");
			this.objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorCodTipo,
				"RECOTIP");
			this.objClassCabecera.InsertarDateTime(ref this.objZalvovexDateTimeEditorFecha,
				"RECIFEC");
			this.objClassCabecera.InsertarNumericEditor(ref this.objZalvovexNumericEditorHora,
				"RECIHOR");
			this.objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorLugar,
				"RECILUG");
			this.objClassCabecera.InsertarCurrencyEditor(ref this.objZalvovexCurrencyEditorImporteEntrada,
				"REF1IMP");
			this.objClassCabecera.InsertarCurrencyEditor(ref this.objZalvovexCurrencyEditorImporteFIV,
				"Ref4Imp");

			// Runs only after every editor and key has been registered, so it sees the complete
			// mapping.
			this.objClassCabecera.Inicializar();

			// The defaults overwrite key and code editors with the form's fields.
			// ActualizarCamposExternos then reads the postal, IVA and termination editors to look
			// up descriptions.
			this.IniciarValoresCabecera();
			this.ActualizarCamposExternos();
			// Grids are loaded in every case except an external opening with bNoRefresca set.
			if (this.bExterna && !this.bNoRefresca)
			{
				this.InicializarGrids();
			}
			else if (!this.bExterna)
			{
				this.InicializarGrids();
			}
			// Only state "M" recalculates the grid columns, using the IVA percentage written by
			// ActualizarCamposExternos.
			if (this.sEstados == "M")
			{
				this.RefrescarColumnasGrid();
			}

			this.ValidarFacturacionSenales();
			this.CargarDatosFormaPago();
		}

		/// <summary>
		/// Creates the core on first use and keeps it in objCore, so every later call reuses the
		/// same instance.
		/// </summary>
		private VelvoRia.Core.ICore GetCore()
		{
			if (this.objCore == null)
				this.objCore = VelvoRia.Core.CoreFactory.createCore();
			return this.objCore;
		}

		private void CargarDibujoBotones()
		{
			this.objZalvovexButtonBuscarPostal.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonBuscarTerminacion.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonNuevaLineaTitulares.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();
			this.objZalvovexButtonNuevaSeñal.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();
			this.objZalvovexButtonSalir.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();
			this.objZalvovexButtonConfirmar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
		}

		/// <summary>
		/// The four tab providers all anchor on objLabel_Posicion at TopRight. Paddings of 5, 65,
		/// 120 and 210 place their icons side by side, one per tab. Field providers sit MiddleLeft
		/// with padding 2, and grid providers sit TopRight with padding 2.
		/// </summary>
		private void InicializarErrorProviders()
		{
			this.objErrorProviderTabReservas.SetIconAlignment((Control)this.objLabel_Posicion, ErrorIconAlignment.TopRight);
			this.objErrorProviderTabReservas.SetIconPadding((Control)this.objLabel_Posicion, 5);
			this.objErrorProviderTabFPagos.SetIconAlignment((Control)this.objLabel_Posicion, ErrorIconAlignment.TopRight);
			this.objErrorProviderTabFPagos.SetIconPadding((Control)this.objLabel_Posicion, 65);
			this.objErrorProviderTabTerminaciones.SetIconAlignment((Control)this.objLabel_Posicion, ErrorIconAlignment.TopRight);
			this.objErrorProviderTabTerminaciones.SetIconPadding((Control)this.objLabel_Posicion, 120);
			this.objErrorProviderTabExtras.SetIconAlignment((Control)this.objLabel_Posicion, ErrorIconAlignment.TopRight);
			this.objErrorProviderTabExtras.SetIconPadding((Control)this.objLabel_Posicion, 210);

			this.objErrorProviderPostal.SetIconAlignment((Control)this.objZalvovexTextEditorPostal, ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderPostal.SetIconPadding((Control)this.objZalvovexTextEditorPostal, 2);
			this.objErrorProviderFechaFin.SetIconAlignment((Control)this.objZalvovexDateTimeEditorFechaFin, ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderFechaFin.SetIconPadding((Control)this.objZalvovexDateTimeEditorFechaFin, 2);
			this.objErrorProviderFecha.SetIconAlignment((Control)this.objZalvovexDateTimeEditorFecha, ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderFecha.SetIconPadding((Control)this.objZalvovexDateTimeEditorFecha, 2);
			this.objErrorProviderHora.SetIconAlignment((Control)this.objZalvovexNumericEditorHora, ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderHora.SetIconPadding((Control)this.objZalvovexNumericEditorHora, 2);
			this.objErrorProviderImporteEntrada.SetIconAlignment((Control)this.objZalvovexCurrencyEditorImporteEntrada, ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderImporteEntrada.SetIconPadding((Control)this.objZalvovexCurrencyEditorImporteEntrada, 2);
			this.objErrorProviderValidaImporte1.SetIconAlignment((Control)this.objZalvovexCurrencyEditorImporteFII, ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderValidaImporte1.SetIconPadding((Control)this.objZalvovexCurrencyEditorImporteFII, 2);
			this.objErrorProviderValidaImporte2.SetIconAlignment((Control)this.objZalvovexCurrencyEditorImporteFIV, ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderValidaImporte2.SetIconPadding((Control)this.objZalvovexCurrencyEditorImporteFIV, 2);
			this.objErrorProviderTerminacion.SetIconAlignment((Control)this.objZalvovexNumericEditorCodigoTerminacion, ErrorIconAlignment.MiddleLeft);
			this.objErrorProviderTerminacion.SetIconPadding((Control)this.objZalvovexNumericEditorCodigoTerminacion, 2);
			this.objErrorProviderGridTitulares.SetIconAlignment((Control)this.objZalvovexWinGridTitulares, ErrorIconAlignment.TopRight);
			this.objErrorProviderGridTitulares.SetIconPadding((Control)this.objZalvovexWinGridTitulares, 2);
			this.objErrorProviderGridSeñales.SetIconAlignment((Control)this.objZalvovexWinGridSeñales, ErrorIconAlignment.TopRight);
			this.objErrorProviderGridSeñales.SetIconPadding((Control)this.objZalvovexWinGridSeñales, 2);
			this.objErrorProviderGridExtras.SetIconAlignment((Control)this.objZalvovexWinGridExtras, ErrorIconAlignment.TopRight);
			this.objErrorProviderGridExtras.SetIconPadding((Control)this.objZalvovexWinGridExtras, 2);
		}

		/// <summary>
		/// Copies the reservation, product, seller, group and company codes from the form's fields
		/// into the header editors, sets renewal "1" and both type editors to "V".
		/// </summary>
		private void IniciarValoresCabecera()
		{
			this.objZalvovexTextEditorNumeroReserva.Text = this.iCodigoReserva.ToString();
			this.objZalvovexTextEditorProducto.Text = this.sCodigoProducto;
			this.objZalvovexTextEditorVendedor.Text = this.sCodigoVendedor;
			this.objZalvovexTextEditorGrupo.Text = this.sCodigoGrupo;
			this.objZalvovexTextEditorEmpresa.Text = this.sCodigoEmpresa;
			this.objZalvovexTextEditorNumRenovacion.Text = "1";
			//intentamos en renovaciones mostrar un campo con el tipo de renovacion.
			this.objZalvovexTextEditorTipo.Text = "V";

			this.objZalvovexTextEditorCodTipo.Text = "V";

			// A new reservation ("A") starts with hour 0, an empty place, no end or delivery date,
			// and the server's current date-time in the date editor.
			if (this.sEstados == "A")
			{
				this.objZalvovexNumericEditorHora.Value = 0;
				this.objZalvovexTextEditorLugar.Text = string.Empty;
				this.objZalvovexDateTimeEditorFechaFin.Value = null;
				this.objZalvovexDateTimeEditorFechaEntrega.Value = null;
				this.objZalvovexDateTimeEditorFecha.Value = 
					FuncionesGenericas.GetFechaHoraServidor(BBDDOrathor.GetConexionPrincipal());

			}
		}

		/// <summary>
		/// Fills the description editors from database lookups keyed by the form's codes. The IVA
		/// percentage is looked up from the trimmed IVA code of the product.
		/// </summary>
		private void ActualizarCamposExternos()
		{
			//Actualizamos los textBox de Vendedor, Grupo, Programa, Promoción, IVA, Postal y Terminación.
			BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();

			this.objZalvovexTextEditorDescripcionVendedor.Text =
				VelvoRia.SQLOrathor.Tablas.Vendedor.Nombre(this.sCodigoVendedor, objBBDD);
			this.objZalvovexTextEditorDescripcionGrupo.Text = VelvoRia.SQLOrathor.Tablas.GruposV_.Denominacion(this.sCodigoGrupo, objBBDD);
			this.objZalvovexTextEditorCodigoPromocion.Text = this.sCodigoPromocion;
			this.objZalvovexTextEditorDescripcionPromo.Text =
				VelvoRia.SQLOrathor.Tablas.Promocio.Descripcion(this.sCodigoPromocion, objBBDD);
			this.objZalvovexTextEditorIva.Text = VelvoRia.SQLOrathor.Tablas.Producto.IvaProducto(this.sCodigoProducto, objBBDD);
			this.objZalvovexTextEditorIvaPorcentaje.Text =
				Convert.ToString(VelvoRia.SQLOrathor.Tablas.Ivas.PorcentajeIVA(this.objZalvovexTextEditorIva.Text.Trim(),
																				  objBBDD));
			if (this.sEstados == "M")
			{
				// Postal lookups run only in "M" and only when the postal editor has text;
				// Convert.ToInt64 throws if that text is not numeric.
				if (this.objZalvovexNumericEditorPostal.Text.Trim().Length > 0)
				{
					this.objZalvovexTextEditorDescripcionPostal.Text = VelvoRia.SQLOrathor.Tablas.CPostale.Poblacion(
						Convert.ToInt64(this.objZalvovexNumericEditorPostal.Text), objBBDD);
					this.objZalvovexTextEditorPostal.Text = VelvoRia.SQLOrathor.Tablas.CPostale.CodigoPostal(
						Convert.ToInt64(this.objZalvovexNumericEditorPostal.Text), objBBDD);
					this.objZalvovexTextEditorProvincia.Text = VelvoRia.SQLOrathor.Tablas.CPostale.ProvinciaDesc(
						Convert.ToInt64(this.objZalvovexNumericEditorPostal.Text), objBBDD);
					this.objshmTextEditorPais.Text = VelvoRia.SQLOrathor.Tablas.CPostale.Pais(
						Convert.ToInt64(this.objZalvovexNumericEditorPostal.Text), objBBDD);
				}
				// Observations are loaded only for an existing reservation (state "M").
				this.objZalvovexTextEditorObservaciones.Text = VelvoRia.SQLOrathor.Tablas.Res_Cabe.Observaciones(
					this.sCodigoEmpresa, this.iCodigoReserva, objBBDD);
			}
			// The termination description is looked up only when the termination editor holds a
			// value rather than DBNull.
			if (this.objZalvovexNumericEditorCodigoTerminacion.Value != DBNull.Value)
			{
				this.objZalvovexTextEditorDescripcionTerminacion.Text =
					VelvoRia.SQLOrathor.Tablas.Net08Terminaciones.Descripcion(this.sCodigoPromocion,
																				 Convert.ToInt32(
																					 this.objZalvovexNumericEditorCodigoTerminacion
																						 .Value), objBBDD);
			}
			if (this.sEstados == "A")
			{
				this.objZalvovexDateTimeEditorFechaReserva.DateTime =
					VelvoRia.LogicaNegocio.FuncionesGenericas.GetFechaHoraServidor(objBBDD);
			}

			// "01/01/0001" parses to DateTime.MinValue, which is read here as "no date". The
			// product's delivery date takes priority, then the promotion's, and otherwise the
			// editor is cleared. Each source is queried twice when its date is set.
			if (VelvoRia.SQLOrathor.Tablas.Producto.FechaEntrega(this.sCodigoProducto, objBBDD) !=
				DateTime.Parse("01/01/0001"))
			{
				this.objZalvovexDateTimeEditorFechaEntrega.DateTime = VelvoRia.SQLOrathor.Tablas.Producto.FechaEntrega(
					this.sCodigoProducto, objBBDD);
			}
			else if (VelvoRia.SQLOrathor.Tablas.Promocio.FechaEntrega(this.sCodigoPromocion, objBBDD) !=
					 DateTime.Parse("01/01/0001"))
			{
				this.objZalvovexDateTimeEditorFechaEntrega.DateTime = VelvoRia.SQLOrathor.Tablas.Promocio.FechaEntrega(
					this.sCodigoPromocion, objBBDD);
			}
			else
			{
				this.objZalvovexDateTimeEditorFechaEntrega.Value = null;
			}
		}

		/// <summary>
		/// When billing is not deferred to the end (bFacturaAlFinal false), BI signal and FII
		/// breakdown are enabled. The contract and billing buttons then depend on bConfirmar. When
		/// billing is at the end, those three are disabled and the FIV breakdown is enabled.
		/// </summary>
		private void ValidarFacturacionSenales()
		{
				if (!this.bFacturaAlFinal)
				{
					this.objZalvovexButtonBISeñal.Enabled = true;
					this.objZalvovexButtonDesglosarImporteFII.Enabled = true;
					if (this.bConfirmar)
					{
						this.objZalvovexButtonImprimirContrato.Enabled = true;
						// Each row overwrites the billing button state, so the last row decides.
						// For rows "Si", "No" it ends disabled; for "No", "Si" it ends enabled.
						// With no rows the button keeps its previous state.
						foreach (UltraGridRow rowSenial in this.objZalvovexWinGridSeñales.Rows)
						{
							if (rowSenial.Cells["RESFASN"].Text.Trim().Equals("Si"))
							{
									this.objZalvovexButtonFacturacion.Enabled = true;
							}
							else
							{
								this.objZalvovexButtonFacturacion.Enabled = false;
							}
						}
					}
					else
					{
						this.objZalvovexButtonImprimirContrato.Enabled = false;
						this.objZalvovexButtonFacturacion.Enabled = false;
					}
				}
				else
				{
					this.objZalvovexButtonBISeñal.Enabled = false;
					this.objZalvovexButtonFacturacion.Enabled = false;
					this.objZalvovexButtonImprimirContrato.Enabled = false;
					this.objZalvovexButtonDesglosarImporteFIV.Enabled = true;
				}
		}

		/// <summary>
		/// Recomputes derived cells that the grid queries do not supply: holder names, signal IVA
		/// and totals, and extra descriptions and units.
		/// </summary>
		private void RefrescarColumnasGrid()
		{
			if (this.objZalvovexWinGridTitulares.Rows.Count > 0)
			{
				foreach (UltraGridRow rowTitular in objZalvovexWinGridTitulares.Rows)
				{
					rowTitular.Cells["NOMBRE"].Value = VelvoRia.SQLOrathor.Tablas.Clientes.NombreCompleto(rowTitular.Cells["RETCOD"].Text.Trim(),
																											BBDDOrathor.GetConexionPrincipal());
				}
			}
			if (this.objZalvovexWinGridSeñales.Rows.Count > 0)
			{
				foreach (UltraGridRow rowSenial in this.objZalvovexWinGridSeñales.Rows)
				{
					// IVA is RESIMP times the percentage / 100, rounded to 2 places; e.g. 100.00
					// at 21 gives 21.00 and RESTOT 121.00. A row not marked "Si" gets IVA 0, so
					// its total equals its amount. An empty or non-numeric percentage text makes
					// Convert.ToDecimal throw.
					if (rowSenial.Cells["RESFASN"].Text.Trim().Equals("Si"))
					{
						rowSenial.Cells["RESIVA"].Value =
							Math.Round((Convert.ToDecimal(rowSenial.Cells["RESIMP"].Value) *
									   (Convert.ToDecimal(this.objZalvovexTextEditorIvaPorcentaje.Text) / 100)), 2);
					}
					else
					{
						rowSenial.Cells["RESIVA"].Value = 0;
					}
					rowSenial.Cells["RESTOT"].Value = Convert.ToDecimal(rowSenial.Cells["RESIMP"].Value) +
													  Convert.ToDecimal(rowSenial.Cells["RESIVA"].Value);
				}
			}
			if (this.objZalvovexWinGridExtras.Rows.Count > 0)
			{
				foreach (UltraGridRow rowExtra in this.objZalvovexWinGridExtras.Rows)
				{
					// Description and unit are both looked up by the promotion code and the row's
					// CODIGOEXTRA converted to Int32.
					rowExtra.Cells["DESCRIPCION"].Value =
						VelvoRia.SQLOrathor.Tablas.Net08Extras.Descripcion(this.sCodigoPromocion,
																			  Convert.ToInt32(
																				  rowExtra.Cells["CODIGOEXTRA"].Value),
																			  BBDDOrathor.GetConexionPrincipal());

					rowExtra.Cells["UMEDIDA"].Value =
						VelvoRia.SQLOrathor.Tablas.Net08Extras.Unidad(this.sCodigoPromocion,
																		 Convert.ToInt32(rowExtra.Cells["CODIGOEXTRA"].Value),
																		 BBDDOrathor.GetConexionPrincipal());
				}
			}
		}

		/// <summary>
		/// All four checks run even after one fails, so every tab's icon is refreshed. An empty
		/// message clears a tab's error. The result is true only when cont reaches 4.
		/// </summary>
		private bool ComprobacionErrorProvidersTab()
		{
			int cont = 0;
			bool bResultado = true;
			if (this.ComprobacionErrorProvidersReservas())
			{
				cont++;
				this.objErrorProviderTabReservas.SetError(this.objLabel_Posicion, "");
			}
			else
			{
				this.objErrorProviderTabReservas.SetError(this.objLabel_Posicion, "Reservas:   Existen Errores aqui verifique e ingrese datos correctos");
			}
			if (this.ComprobacionErrorProvidersFormaPago())
			{
				cont++;
				this.objErrorProviderTabFPagos.SetError(this.objLabel_Posicion, "");
			}
			else
			{
				this.objErrorProviderTabFPagos.SetError(this.objLabel_Posicion, "Forma Pago:   Existen Errores aqui verifique e ingrese datos correctos");
			}
			if (this.ComprobacionErrorProvidersTerminaciones())
			{
				cont++;
				this.objErrorProviderTabTerminaciones.SetError(this.objLabel_Posicion, "");
			}
			else
			{
				this.objErrorProviderTabTerminaciones.SetError(this.objLabel_Posicion, "Terminaciones:   Existen Errores aqui verifique e ingrese datos correctos");
			}
			if (this.ComprobacionErrorProvidersExtras())
			{
				cont++;
				this.objErrorProviderTabExtras.SetError(this.objLabel_Posicion, "");
			}
			else
			{
				this.objErrorProviderTabExtras.SetError(this.objLabel_Posicion, "Extras:   Existen Errores aqui verifique e ingrese datos correctos");
			}
			if (cont < 4)
			{
				bResultado = false;
			}
			return bResultado;
		}

		private bool ComprobacionErrorProvidersReservas()
		{
			// The non-short-circuit & always evaluates both ValidarFechas and ValidarGrids, even
			// when the first returns false.
			if (this.ValidarFechas() & this.ValidarGrids())
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		#endregion Metodos
	}
}
