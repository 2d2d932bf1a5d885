/*
 * Drives a supplier maintenance form whose data lives in six holder objects: three record headers
 * (supplier, accounts, financial) and three grids (bank, delegation, SRI). The constructor builds
 * and translates the controls, registers the screen id and prepares the main tab. The helper
 * methods save, reload or check those six holders as a group. After each load,
 * ActualizarCamposExternos looks up the descriptions for the codes in the editors and decides
 * whether the legal-representative fields can be edited. CrearProveedorPrimeraVez handles a
 * supplier's first save and then clears the shared bProveedor flag.
 */
namespace ORATHOR.ModuloTerceros.Terceros
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using Infragistics.Win;
	using Infragistics.Win.Misc;
	using Infragistics.Win.UltraWinChart;
	using Infragistics.Win.UltraWinDock;
	using Infragistics.Win.UltraWinExplorerBar;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win.UltraWinStatusBar;
	using Infragistics.Win.UltraWinTabbedMdi;
	using Infragistics.Win.UltraWinTabControl;
	using Infragistics.Win.UltraWinToolbars;
	using Infragistics.Win.UltraWinTree;
	using Zalvovex.BasesDatos;
	using WelriTor;
	using GarlaVan;
	using Zalvovex.Interfaces;
	using Zalvovex.Interfaces.Util;
	using VelvoRia.LogicaNegocio;
	using VelvoRia.SQLOrathor.Tablas;
	using Zalvovex.WinForms.Util;
	public partial class FormProveedores : Zalvovex.WinForms.Util.FormKey, Zalvovex.WinForms.Util.IScreenId
	{
		private string sCodigoEmpresa = string.Empty;
		public FormProveedores()
		{
			// Must run first: every later call in the constructor reads or changes controls that
			// are created here.
			InitializeComponent();
			// Walks the control tree and translates the captions into the user's language, using
			// the fixed screen code given here. It has to follow InitializeComponent so that the
			// controls exist.
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0300006", VelvoRia.LogicaNegocio.DatosUser.Idioma);
			this.setScreenId();
			this.InicializeTabProveedoresPrincipal();
			this.CargarImagenesNavegacion();
		}
		/// <summary>
		/// Standard dispose pattern: the designer's component container is released only on an
		/// explicit Dispose (disposing true), and the base form always finishes the cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Codigo de programacion
		/// <summary>
		/// Sets the icon on each toolbar and lookup button. All search buttons share the "search
		/// specific" image, and the new-record and new-line buttons use separate insert images.
		/// </summary>
		private void cargarDibujosBotones()
		{
			this.objZalvovexButtonConfirmarProveedor.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
			this.objZalvovexButtonEliminarProveedor.Appearance.Image = IxraRex.Imagenes.GetBotonEliminar();
			this.objZalvovexButton_BuscarProveedor.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonRefrescarContacto.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
			this.objZalvovexButtonNuevoProveedor.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarRegistro();
			this.objZalvovexButtonNuevoContacto.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();
			this.objZalvovexButton_BuscarCodigoPostal.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonBuscarTipoCual.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonBuscarProvincia.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonLineaCuenta.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();
			this.objZalvovexButton_BuscaTipoIva.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButton_BuscaRetencion.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButton_BuscaFormaPago.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonLineaDatosFinancieros.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();
			this.objZalvovexButton_BuscaDomiciliacion.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButton_BuscaDomiciliacion.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonNuevaDomiciliacion.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarRegistro();
			this.objZalvovexButtonInsertarDireccion.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarRegistro();
			this.objZalvovexButton_BuscarPostalApoderado.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonNuevaLineaSRI.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();
		}
		/// <summary>
		/// The combo is passed by ref, so the loader works directly on the form's own editor field
		/// when it fills the VAT types.
		/// </summary>
		private void CargarCombos()
		{
			VelvoRia.LogicaNegocio.Combos.cargarComboIvaFacturaModificado(ref this.objZalvovexComboEditor_TipoIvaAplicar);
		}
		/// <summary>
		/// The tab-level providers all attach to the same label, objLabel_Posicion. Only their
		/// padding differs (5, 65, 130, 250, 380, 460, 590 pixels), which spreads their icons side
		/// by side so each tab's error shows at its own spot. Field-level providers sit top-right
		/// of their own editor with 2 pixels of padding.
		/// </summary>
		private void inicializarErrorProviders()
		{
			this.objErrorProviderTabProveedor.SetIconAlignment(this.objLabel_Posicion, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.objErrorProviderTabProveedor.SetIconPadding(this.objLabel_Posicion, 5);
			this.objErrorProviderTabCuentas.SetIconAlignment(this.objLabel_Posicion, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.objErrorProviderTabCuentas.SetIconPadding(this.objLabel_Posicion, 65);
			this.objErrorProviderTabDomiciliacion.SetIconAlignment(this.objLabel_Posicion, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.objErrorProviderTabDomiciliacion.SetIconPadding(this.objLabel_Posicion, 130);
			this.objErrorProviderTabFinanciero.SetIconAlignment(this.objLabel_Posicion, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.objErrorProviderTabFinanciero.SetIconPadding(this.objLabel_Posicion, 250);
			this.objErrorProviderTabDelegacion.SetIconAlignment(this.objLabel_Posicion, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.objErrorProviderTabDelegacion.SetIconPadding(this.objLabel_Posicion, 380);
			this.objErrorProviderTabApoderado.SetIconAlignment(this.objLabel_Posicion, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.objErrorProviderTabApoderado.SetIconPadding(this.objLabel_Posicion, 460);
			this.objErrorProviderSRI.SetIconAlignment(this.objLabel_Posicion, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.objErrorProviderSRI.SetIconPadding(this.objLabel_Posicion, 590);
			// From here on each provider is tied to the field or grid it validates. The tax id
			// editor gets two providers, one for an invalid value and one for a duplicate.
			this.objErrorProviderValidoNif.SetIconAlignment(this.objZalvovexTextEditor_Apellido2, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.objErrorProviderValidoNif.SetIconPadding(this.objZalvovexTextEditor_Apellido2, 2);
			this.objErrorProviderValidoCif.SetIconAlignment(this.objZalvovexTextEditor_Empresa, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.objErrorProviderValidoCif.SetIconPadding(this.objZalvovexTextEditor_Empresa, 2);
			this.objErrorProviderDniDoble.SetIconAlignment(this.objZalvovexTextEditorDni, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.objErrorProviderDniDoble.SetIconPadding(this.objZalvovexTextEditorDni, 2);
			this.objErrorProviderCodigoProveedor.SetIconAlignment(this.objZalvovexTextEditor_Codigo, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.objErrorProviderCodigoProveedor.SetIconPadding(this.objZalvovexTextEditor_Codigo, 2);
			this.objErrorProviderDni.SetIconAlignment(this.objZalvovexTextEditorDni, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.objErrorProviderDni.SetIconPadding(this.objZalvovexTextEditorDni, 2);
			this.objErrorProviderCodigoPostal.SetIconAlignment(this.objZalvovexTextEditor_CodigoPostal, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.objErrorProviderCodigoPostal.SetIconPadding(this.objZalvovexTextEditor_CodigoPostal, 2);
			this.objErrorProviderGridContactos.SetIconAlignment(this.objZalvovexWinGridContactos, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.objErrorProviderGridContactos.SetIconPadding(this.objZalvovexWinGridContactos, 2);
			this.objErrorProviderTipCual.SetIconAlignment(this.objZalvovexTextEditorTipoCual, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.objErrorProviderTipCual.SetIconPadding(this.objZalvovexTextEditorTipoCual, 2);
			this.objErrorProviderGridCuentas.SetIconAlignment(this.objZalvovexWinGridCuentas, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.objErrorProviderGridCuentas.SetIconPadding(this.objZalvovexWinGridCuentas, 2);
			this.objErrorProviderTipoIva.SetIconAlignment(this.objZalvovexTextEditor_TipoIva, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.objErrorProviderTipoIva.SetIconPadding(this.objZalvovexTextEditor_TipoIva, 2);
			this.objErrorProviderFormaPago.SetIconAlignment(this.objZalvovexTextEditor_FormaPago, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.objErrorProviderFormaPago.SetIconPadding(this.objZalvovexTextEditor_FormaPago, 2);
			this.objErrorProviderDomiciliacion.SetIconAlignment(this.objZalvovexTextEditor_Domiciliacion, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.objErrorProviderDomiciliacion.SetIconPadding(this.objZalvovexTextEditor_Domiciliacion, 2);
			this.objErrorProviderGridFinanciero.SetIconAlignment(this.objZalvovexWinGridFinancieros, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.objErrorProviderGridFinanciero.SetIconPadding(this.objZalvovexWinGridFinancieros, 2);
			this.objErrorProviderGridDomiciliacionBancaria.SetIconAlignment(this.objZalvovexWinGridDomiciliacionBancaria, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.objErrorProviderGridDomiciliacionBancaria.SetIconPadding(this.objZalvovexWinGridDomiciliacionBancaria, 2);
			this.objErrorProviderGridDelegacion.SetIconAlignment(this.objZalvovexWinGridDireccionEntrega, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.objErrorProviderGridDelegacion.SetIconPadding(this.objZalvovexWinGridDireccionEntrega, 2);
			this.objErrorProviderPostalApoderado.SetIconAlignment(this.objZalvovexTextEditor_PostalApoderado, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.objErrorProviderPostalApoderado.SetIconPadding(this.objZalvovexTextEditor_PostalApoderado, 2);
		}
		/// <summary>
		/// Fills every read-only description from the codes currently in the editors, then locks or
		/// unlocks the legal-representative fields. The postal code and legal-representative postal
		/// code fields may be empty, which clears their descriptions; otherwise they, the
		/// withholding province and supplier code fields must all hold numeric values,
		/// because Convert.ToInt64 throws on empty or non-numeric text.
		/// </summary>
		private void ActualizarCamposExternos()
		{
			// One main connection is fetched once and reused for every description lookup below.
			Zalvovex.BasesDatos.BBDD objBBDD = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
			// The tax id check only runs when the editor has text; when it is empty the editor
			// keeps its current colour.
			if (!this.objZalvovexTextEditorDni.Text.Equals(""))
			{
				ComprobarNif(this.objZalvovexTextEditorDni.Text);
			}
			this.objZalvovexTextEditor_DescripcionIva.Text = VelvoRia.SQLOrathor.Tablas.Ivas.Descripcion(this.objZalvovexTextEditor_TipoIva.Text, objBBDD);
			this.objZalvovexTextEditor_DescripcionRetencion.Text = VelvoRia.SQLOrathor.Tablas.Retencio.Descripcion(this.objZalvovexTextEditor_CodigoRetencion.Text, objBBDD);
			// The withholding province number is turned into a province code. The next query needs
			// that code, so this line has to run first.
			this.objZalvovexTextEditor_AProvinciaRetencion.Text = VelvoRia.SQLOrathor.Tablas.Provinci.GetCodigoAProvincia(Convert.ToInt64(this.objZalvovexTextEditor_ProvinciaRetencion.Value), objBBDD);
			// Looks up the withholding data by the trimmed withholding code together with the
			// province code just computed.
			System.Data.DataTable ObjDataTable = VelvoRia.SQLOrathor.Tablas.Retenci2.GetDatosProvinciaRet(this.objZalvovexTextEditor_CodigoRetencion.Text.Trim(), this.objZalvovexTextEditor_AProvinciaRetencion.Text, objBBDD);
			// From the first row, column 1 gives the province description and column 2 the IRPF
			// rate. If column 2 holds a fraction, Convert.ToInt64 rounds it to the nearest whole
			// number, with ties going to the even number.
			if (ObjDataTable.Rows.Count > 0)
			{
				this.objZalvovexTextEditor_DescripcionProvincia.Text = Convert.ToString(ObjDataTable.Rows[0][1]);
				this.objZalvovexTextEditor_RetIrpf.Value = Convert.ToInt64(ObjDataTable.Rows[0][2]);
			}
			else
			{
				// If no row matches, the description is cleared and the rate is set to zero, so
				// nothing is left over from the previous supplier.
				this.objZalvovexTextEditor_DescripcionProvincia.Text = string.Empty;
				this.objZalvovexTextEditor_RetIrpf.Value = 0;
			}
			// The town, province and country all come from the same postal code. An empty or blank
			// code clears all three instead of calling Convert.ToInt64, which would throw on empty
			// text.
			this.objZalvovexTextEditor_Poblacion.Text = this.objZalvovexTextEditor_CodigoPostal.Text.Trim().Length == 0 ? string.Empty : VelvoRia.SQLOrathor.Tablas.CPostale.Poblacion(Convert.ToInt64(this.objZalvovexTextEditor_CodigoPostal.Text), objBBDD);
			this.objZalvovexTextEditorProvincia.Text = this.objZalvovexTextEditor_CodigoPostal.Text.Trim().Length == 0 ? string.Empty : VelvoRia.SQLOrathor.Tablas.CPostale.ProvinciaDesc(Convert.ToInt64(this.objZalvovexTextEditor_CodigoPostal.Text), objBBDD);
			this.objshmTextEditorPais.Text = this.objZalvovexTextEditor_CodigoPostal.Text.Trim().Length == 0 ? string.Empty : VelvoRia.SQLOrathor.Tablas.CPostale.Pais(Convert.ToInt64(this.objZalvovexTextEditor_CodigoPostal.Text), objBBDD);
			// Payment method and direct-debit descriptions are looked up by the text as typed.
			// Neither one needs a number, so an empty code is simply passed to the lookup.
			this.objZalvovexTextEditorDescripcionPago.Text = VelvoRia.SQLOrathor.Tablas.FPago.Descripcion(Convert.ToString(this.objZalvovexTextEditor_FormaPago.Text), objBBDD);
			this.objZalvovexTextEditorDescripcionDomiciliacion.Text = VelvoRia.SQLOrathor.Tablas.Domicili.Descripcion(Convert.ToString(this.objZalvovexTextEditor_Domiciliacion.Text), objBBDD);
			// The legal-representative postal code follows the same rule as the main one: if it is
			// blank, the town is cleared without a query.
			this.objZalvovexTextEditor_PoblacionApoderado.Text = this.objZalvovexTextEditor_PostalApoderado.Text.Trim().Length == 0 ? string.Empty : VelvoRia.SQLOrathor.Tablas.CPostale.Poblacion(Convert.ToInt64(this.objZalvovexTextEditor_PostalApoderado.Text), objBBDD);
			// The code lookups use the trimmed text, so leading or trailing spaces in the editor
			// do not change the result.
			this.objZalvovexTextEditorCodigoPostal.Text = this.objZalvovexTextEditor_CodigoPostal.Text.Trim().Length == 0 ? string.Empty : VelvoRia.SQLOrathor.Tablas.CPostale.CodigoPostal(Convert.ToInt64(this.objZalvovexTextEditor_CodigoPostal.Text.Trim()), objBBDD);
			this.objZalvovexTextEditorPostalApoderado.Text = this.objZalvovexTextEditor_PostalApoderado.Text.Trim().Length == 0 ? string.Empty : VelvoRia.SQLOrathor.Tablas.CPostale.CodigoPostal(Convert.ToInt64(this.objZalvovexTextEditor_PostalApoderado.Text.Trim()), objBBDD);
			this.objZalvovexTextEditorDescripcionTipoCual.Text = VelvoRia.SQLOrathor.Tablas.TipCual.Descripcion(this.objZalvovexTextEditorTipoCual.Text, objBBDD);
			//sacar si es persona juridica o no
			if (VelvoRia.SQLOrathor.Tablas.RePro.PersonaJuridica(Convert.ToInt64(this.objZalvovexTextEditor_Codigo.Text), objBBDD))
			{
				// A legal entity gets editable representative fields (ActivarApoderado(false)
				// clears ReadOnly) and its representative postal code search is enabled.
				ActivarApoderado(false);
				this.objZalvovexButton_BuscarPostalApoderado.Enabled = true;

			}
			else
			{
				// A natural person gets the representative fields locked read-only and the postal
				// code search disabled.
				ActivarApoderado(true);
				this.objZalvovexButton_BuscarPostalApoderado.Enabled = false;

			}
		}
		/// <summary>
		/// Passing an empty string to SetError removes that provider's icon from the control. This
		/// resets the error icons on fields, grids and tabs before a record is shown or reloaded.
		/// </summary>
		private void LimpiarErrorProvidersFormulario()
		{
			this.objErrorProviderGlobal.SetError(this.objZalvovexTabControlProductos, "");
			this.objErrorProviderCodigoProveedor.SetError(this.objZalvovexTextEditor_Codigo, "");
			this.objErrorProviderDni.SetError(this.objZalvovexTextEditorDni, "");
			this.objErrorProviderValidoNif.SetError(this.objZalvovexTextEditor_Apellido2, "");
			this.objErrorProviderValidoCif.SetError(this.objZalvovexTextEditor_Empresa, "");
			this.objErrorProviderDniDoble.SetError(this.objZalvovexTextEditorDni, "");
			this.objErrorProviderCodigoProveedor.SetError(this.objZalvovexTextEditor_Codigo, "");
			this.objErrorProviderCodigoPostal.SetError(this.objZalvovexTextEditor_Poblacion, "");
			this.objErrorProviderPostalApoderado.SetError(this.objZalvovexTextEditor_PoblacionApoderado, "");
			this.objErrorProviderTipoIva.SetError(this.objZalvovexTextEditor_DescripcionIva, "");
			this.objErrorProviderRetencion.SetError(this.objZalvovexTextEditor_DescripcionRetencion, "");
			this.objErrorProviderRetProvincia.SetError(this.objZalvovexTextEditor_DescripcionProvincia, "");
			this.objErrorProviderGridContactos.SetError(this.objZalvovexWinGridContactos, "");
			this.objErrorProviderTipCual.SetError(this.objZalvovexTextEditorTipoCual, "");
			this.objErrorProviderGridCuentas.SetError(this.objZalvovexWinGridCuentas, "");
			this.objErrorProviderFormaPago.SetError(this.objZalvovexTextEditorDescripcionPago, "");
			this.objErrorProviderDomiciliacion.SetError(this.objZalvovexTextEditorDescripcionDomiciliacion, "");
			this.objErrorProviderGridFinanciero.SetError(this.objZalvovexWinGridFinancieros, "");
			this.objErrorProviderGridDomiciliacionBancaria.SetError(this.objZalvovexWinGridDomiciliacionBancaria, "");
			this.objErrorProviderGridDelegacion.SetError(this.objZalvovexWinGridDireccionEntrega, "");
			this.objErrorProviderTabProveedor.SetError(objLabel_Posicion, "");
			this.objErrorProviderTabCuentas.SetError(objLabel_Posicion, "");
			this.objErrorProviderTabFinanciero.SetError(objLabel_Posicion, "");
			this.objErrorProviderTabDomiciliacion.SetError(objLabel_Posicion, "");
			this.objErrorProviderTabDelegacion.SetError(objLabel_Posicion, "");
			this.objErrorProviderTabApoderado.SetError(objLabel_Posicion, "");
		}
		/// <summary>
		/// Colours the tax id editor red or black, but only for a postal code whose country code is
		/// "ES". If the postal code is DBNull or "0", or its country is not "ES", the colour is
		/// left as it was.
		/// </summary>
		private void ComprobarNif(string sNif)
		{
			int iResultado = 0;
			string sClave = "";
			// The && conditions short-circuit, so the country lookup and Convert.ToInt64 run only
			// after DBNull and "0" have been ruled out.
			if ((this.objZalvovexTextEditor_CodigoPostal.Value != System.DBNull.Value) && (this.objZalvovexTextEditor_CodigoPostal.Value.ToString() != "0")
				&& VelvoRia.SQLOrathor.Tablas.CPostale.CodPais(Convert.ToInt64(this.objZalvovexTextEditor_CodigoPostal.Value), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()).Equals("ES"))
			{
				// Anything longer than 9 characters goes straight to red without calling either
				// check.
				if (sNif.Length <= 9)
				{
					// The personal (NIF) check runs first, and the company (CIF) check runs only
					// if it fails. Because of that, iResultado can only end at 0 or 1.
					if (VelvoRia.LogicaNegocio.FuncionesGenericas.Verificar_NIF(sNif.Trim(), sClave))
					{
						iResultado++;
					}
					else
					{
						if (VelvoRia.LogicaNegocio.FuncionesGenericas.Verificar_CIF(sNif.Trim(), sClave))
						{
							iResultado++;
						}
					}
					// With that branching, red here means that neither check accepted the trimmed
					// value, and black means that one of them did.
					if ((iResultado == 0) || (iResultado == 2))
					{
						this.objZalvovexTextEditorDni.Appearance.ForeColor = Color.Red;
					}
					else
					{
						this.objZalvovexTextEditorDni.Appearance.ForeColor = Color.Black;
					}
				}
				else
				{
					this.objZalvovexTextEditorDni.Appearance.ForeColor = Color.Red;
				}
			}
		}
		/// <summary>
		/// Confirms the three headers and then the three grids in a fixed order. Each holder saves
		/// on its own; there is no shared transaction.
		/// </summary>
		private void ConfirmarCambios()
		{
			this.objClassCabeceraProveedores.Confirmar();
			this.objClassCabeceraCuenta.Confirmar();
			this.objClassCabeceraFinanciero.Confirmar();
			this.objZalvovexGridSoloClassBancaria.Confirmar();
			this.objZalvovexGridSoloClassDelegacion.Confirmar();
			this.objZalvovexGridSoloClassSRI.Confirmar();
		}
		/// <summary>
		/// First save of a new supplier. The tax id is coloured first, and the header is confirmed
		/// before the two table updates that use its supplier code. The code text must be numeric
		/// because Convert.ToInt64 is applied to it.
		/// </summary>
		private void CrearProveedorPrimeraVez()
		{
			ComprobarNif(this.objZalvovexTextEditorDni.Text);
			this.objClassCabeceraProveedores.Confirmar();
			Zalvovex.BasesDatos.BBDD objBBDD = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
			try
			{
				// Both table updates for the new supplier code are committed together, or rolled
				// back together if either one throws.
				objBBDD.beginTransaction();
				VelvoRia.SQLOrathor.Tablas.ContTer.UpdateProveedores(Convert.ToInt64(this.objZalvovexTextEditor_Codigo.Text), objBBDD);
				VelvoRia.SQLOrathor.Tablas.RePro.UpdateNulosGX(Convert.ToInt64(this.objZalvovexTextEditor_Codigo.Text), objBBDD);
				objBBDD.commitTransaction();
			}
			catch (Exception ex)
			{
				// On failure the transaction is rolled back and the exception dialog is shown. The
				// method then carries on with the reload below.
				objBBDD.rollbackTransaction();
				FormException frmException = new FormException(ex);
				frmException.ShowDialog();
			}
			// Reloads the header by its key, builds the secondary tabs for this supplier code,
			// fills the read-only header and recomputes the descriptions. It then clears the error
			// icons and sets bProveedor to false.
			this.objClassCabeceraProveedores.RefrescarPorClave();
			this.InitializeTabsSecundarias(Convert.ToInt64(this.objZalvovexTextEditor_Codigo.Text));
			this.llenarCabeceraLectura();
			this.ActualizarCamposExternos();
			this.LimpiarErrorProvidersFormulario();
			this.bProveedor = false;
		}
		/// <summary>
		/// Reloads the three headers by key and the three grids. ActualizarCamposExternos runs last
		/// because it reads the editor values that were just reloaded.
		/// </summary>
		private void Refrescar()
		{
			this.objClassCabeceraProveedores.RefrescarPorClave();
			this.objClassCabeceraCuenta.RefrescarPorClave();
			this.objClassCabeceraFinanciero.RefrescarPorClave();
			this.objZalvovexGridSoloClassBancaria.RefrescarGrid();
			this.objZalvovexGridSoloClassDelegacion.RefrescarGrid();
			this.objZalvovexGridSoloClassSRI.RefrescarGrid();
			this.ActualizarCamposExternos();
		}
		/// <summary>
		/// Returns DialogResult.None when all six holders report their data as saved in the
		/// database. The || stops at the first holder with unsaved data.
		/// </summary>
		private DialogResult VerificarSiHayCambios(CancelEventArgs e)
		{
			if ((this.objClassCabeceraProveedores.IsDatosGuardadosEnBaseDatos() == false) || (this.objClassCabeceraCuenta.IsDatosGuardadosEnBaseDatos() == false) || (this.objClassCabeceraFinanciero.IsDatosGuardadosEnBaseDatos() == false) || (this.objZalvovexGridSoloClassBancaria.IsDatosGuardadosEnBaseDatos() == false) ||
				 (this.objZalvovexGridSoloClassDelegacion.IsDatosGuardadosEnBaseDatos() == false) || (this.objZalvovexGridSoloClassSRI.IsDatosGuardadosEnBaseDatos() == false))
			{
				// Asks Save or Cancel using the translated question and, as the title, the form
				// text in lower case. The answer is stored in the form's DialogResult and also
				// returned.
				this.DialogResult = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(this, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("¿Desea guardar los cambios?"), Zalvovex.WinForms.Util.Regionalizar.traducirTexto(this.Text.ToLower()), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.SaveCancel, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question);
				return this.DialogResult;
			}
			return DialogResult.None;
		}
		/// <summary>
		/// True makes the five legal-representative fields read-only and false makes them editable.
		/// The value is assigned directly to ReadOnly.
		/// </summary>
		private void ActivarApoderado(bool bActivar)
		{
			this.objZalvovexTextEditor_NombreApoderado.ReadOnly = bActivar;
			this.objZalvovexTextEditor_ApellidoApoderado.ReadOnly = bActivar;
			this.objZalvovexTextEditor_ApellidoApoderado2.ReadOnly = bActivar;
			this.objZalvovexTextEditor_DomicilioApoderado.ReadOnly = bActivar;
			this.objZalvovexTextEditorPostalApoderado.ReadOnly = bActivar;
		}
		#endregion
	}
}
