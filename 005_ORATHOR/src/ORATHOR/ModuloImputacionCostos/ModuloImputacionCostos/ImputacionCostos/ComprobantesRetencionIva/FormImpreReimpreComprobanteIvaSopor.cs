/*
 * Shows a supplier invoice's data and the fields for its IVA withholding voucher, reading the
 * supplier name, ID, template description and tax bases from the database through static helpers.
 * The constructor stores the invoice keys and sets edit mode when a withholding record already
 * exists for them. InitializeForm copies those keys into the controls and ends with
 * ActualizarCamposExternos, which reads the amounts and derives the totals from them. The
 * validation methods flag each empty required field with its own ErrorProvider.
 * ComprobacionErrorProvidersTab runs both tab checks and marks each tab's result on one shared
 * label. CargarCombos reads its dates from the invoice date control, so it gets lists for the
 * invoice date only after InitializeForm has set that control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win;

using Zalvovex.BasesDatos;
using Zalvovex.WinForms;
using Zalvovex.WinForms.Util;

using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.LogicaNegocio;

using WelriTor;
using ORATHOR.Comunicacion;
using static VelvoRia.LogicaNegocio.Enumerados;
using IxraRex;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.ComprobantesRetencionIva
{
	/// <summary>
	/// Summary description for FormImpreReimpreComprobanteIvaSopor.
	/// </summary>
	public partial class FormImpreReimpreComprobanteIvaSopor : System.Windows.Forms.Form, IScreenId
	{
		string informarSriDB = string.Empty;

		#region Declaracion de variables y arreglos

		/// <summary>
		/// Invoice keys passed to the constructor. sNumeroOrden is converted to Int64 in the
		/// constructor and sCodProveedor is parsed as long in ActualizarCamposExternos, so both
		/// must hold numeric text or those calls throw.
		/// </summary>
		String sCodEmpresa;
		String sCodProveedor;
		String sNumeroFactura;
		String sNumeroOrden;
		DateTime dFechaFactura;
		/// <summary>
		/// Word template code. It is shown in the numeric editor and used to look up the template
		/// description of type RetencionDeIVA.
		/// </summary>
		long iPlantilla;

		bool bIntroduceDatosRetenciones;
		/// <summary>
		/// Set to true only in the constructor, when RetSop.Existe finds a record for company,
		/// order and invoice date; otherwise it keeps the default false.
		/// </summary>
		bool bModoEdicion;
		#endregion Declaracion de variables y arreglos

		#region "Windows form generated stuff"

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ZalvovexGroupBox objZalvovexGroupBoxDatosFactura;
		private ZalvovexTextEditor objZalvovexTextEditorNombre;
		private ZalvovexLabel objZalvovexLabelNombre;
		private ZalvovexDateTimeEditor objZalvovexDateTimeFecha;
		private ZalvovexTextEditor objZalvovexTextEditorNumero;
		private ZalvovexLabel objZalvovexLabelNumero;
		private ZalvovexTextEditor objZalvovexTextEditorCodigoProveedor;
    private ZalvovexLabel objZalvovexLabelFecha;
    private ZalvovexLabel objZalvovexLabelProveedor;
    private ZalvovexGroupBox zalvovexGroupBox2;
    private ZalvovexGroupBox zalvovexGroupBox3;
    private ZalvovexCurrencyEditor objZalvovexCurrencyEditorValorRetIvaBien;
    private ZalvovexLabel zalvovexLabel19;
    private ZalvovexLabel zalvovexLabel20;
    private ZalvovexLabel zalvovexLabel18;
    private ZalvovexLabel zalvovexLabel17;
    private ZalvovexCurrencyEditor objZalvovexCurrencyEditorBaseImponibleIvaBien;
    private ZalvovexLabel zalvovexLabel21;
    private ZalvovexGroupBox zalvovexGroupBox4;
    private ZalvovexCurrencyEditor objZalvovexCurrencyEditorBaseImponibleIRPF;
    private ZalvovexLabel zalvovexLabel28;
    private ZalvovexCurrencyEditor objZalvovexCurrencyEditorValorRetIRPF;
    private ZalvovexLabel zalvovexLabel29;
    private ZalvovexLabel zalvovexLabel30;
    private ZalvovexLabel zalvovexLabel32;
    private ZalvovexCurrencyEditor objZalvovexCurrencyEditorBaseImponibleIvaServicio;
    private ZalvovexLabel zalvovexLabel22;
    private ZalvovexCurrencyEditor objZalvovexCurrencyEditorValorRetIvaServicio;
    private ZalvovexLabel zalvovexLabel23;
    private ZalvovexLabel zalvovexLabel24;
    private ZalvovexTextEditor objZalvovexTextEditorNumSerie3;
    private ZalvovexTextEditor objZalvovexTextEditorNumSerie2;
    private ZalvovexTextEditor objZalvovexTextEditorNumAutorizacion;
    private ZalvovexLabel zalvovexLabel25;
    private ZalvovexTextEditor objZalvovexTextEditorNumSerie1;
    private ZalvovexLabel zalvovexLabel26;
    private ZalvovexGroupBox zalvovexGroupBox5;
    private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaEmisionComp;
    private ZalvovexLabel zalvovexLabel33;
    private ZalvovexComboEditor objZalvovexComboEditorTipoComp;
    private ZalvovexLabel zalvovexLabel34;
    private ZalvovexTextEditor objZalvovexTextEditorNumSerieComp3;
    private ZalvovexTextEditor objZalvovexTextEditorNumSerieComp2;
    private ZalvovexTextEditor objZalvovexTextEditorNumAutorizacionComp;
    private ZalvovexLabel zalvovexLabel35;
    private ZalvovexTextEditor objZalvovexTextEditorNumSerieComp1;
    private ZalvovexLabel zalvovexLabel36;
    private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaEmisionRet;
    private ZalvovexLabel zalvovexLabel31;
    private ZalvovexGroupBox objZalvovexGroupBoxAcciones;
    private ZalvovexNumericEditor objZalvovexNumericEditorCodigoPlantilla;
    private ZalvovexTextEditor objZalvovexTextEditorDescripcionPlantilla;
    private ZalvovexButton objZalvovexButtonImprimir;
    private ZalvovexButton objZalvovexButtonBuscarPlantilla;
    private ZalvovexButton objZalvovexButtonCancelar;
    private ZalvovexButton objZalvovexButtonConfirmar;
    private ZalvovexTextEditor objZalvovexTextEditorNumeroIdentificacion;
    private ZalvovexLabel objZalvovexLabelNumeroIdentificacion;
    private ZalvovexComboEditor objZalvovexComboEditorIRPFRet;
    private ZalvovexComboEditor objZalvovexComboEditorIVAServRet;
    private ZalvovexComboEditor objZalvovexComboEditorIVABienRet;
    private ZalvovexTabControl zalvovexTabControl1;
    private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
    private UltraTabPageControl ultraTabPageControl1;
    private UltraTabPageControl ultraTabPageControl2;
    private UltraTabPageControl ultraTabPageControl3;
    private ZalvovexGroupBox objZalvovexGroupBoxDatosAdicionales;
    private ZalvovexComboEditor objZalvovexComboEditorPorcICE;
    private ZalvovexComboEditor objZalvovexComboEditorPorcIVA;
    private ZalvovexCurrencyEditor objZalvovexCurrencyEditorBaseImponibleICE;
    private ZalvovexCurrencyEditor objZalvovexCurrencyEditorBaseImponibleGravada;
    private ZalvovexCurrencyEditor objZalvovexCurrencyEditorBaseImponible0;
    private ZalvovexTextEditor objZalvovexTextEditorSerie2;
    private ZalvovexCurrencyEditor objZalvovexCurrencyEditorMontoICE;
    private ZalvovexLabel zalvovexLabel14;
    private ZalvovexLabel zalvovexLabel15;
    private ZalvovexLabel zalvovexLabel16;
    private ZalvovexCurrencyEditor objZalvovexCurrencyEditorMontoIVA;
    private ZalvovexLabel zalvovexLabel13;
    private ZalvovexLabel zalvovexLabel12;
    private ZalvovexLabel zalvovexLabel11;
    private ZalvovexLabel zalvovexLabel10;
    private ZalvovexLabel zalvovexLabel9;
    private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaEmision;
    private ZalvovexLabel zalvovexLabel8;
    private ZalvovexTextEditor objZalvovexTextEditorAutorizacion;
    private ZalvovexLabel zalvovexLabel7;
    private ZalvovexTextEditor objZalvovexTextEditorSerie1;
    private ZalvovexLabel zalvovexLabel6;
    private ZalvovexDateTimeEditor objZalvovexDateTimeFechaRegistro;
    private ZalvovexLabel zalvovexLabel5;
    private ZalvovexComboEditor objZalvovexComboEditorTipoComprobante;
    private ZalvovexLabel zalvovexLabel4;
    private ZalvovexComboEditor objZalvovexComboEditorTipoProveedor;
    private ZalvovexLabel zalvovexLabel3;
    private ZalvovexLabel zalvovexLabel2;
    private ZalvovexComboEditor objZalvovexComboEditorSusTributario;
    private ZalvovexLabel zalvovexLabel1;
    /// <summary>
    /// Anchor for the three tab-level ErrorProviders. InicializarErrorProviders gives them paddings
    /// of 5, 65 and 120 so their icons sit side by side at this label's top right instead of
    /// overlapping.
    /// </summary>
    private System.Windows.Forms.Label objLabel_Posicion;
    private ErrorProvider objErrorProviderFecRegistro;
    private ErrorProvider objErrorProviderFecEmision;
    private ErrorProvider objErrorProviderSerie1;
    private ErrorProvider objErrorProviderNumAutoriza;
    private ErrorProvider objErrorProviderFecCaducidad;
    private ErrorProvider objErrorProviderBaseImpBienes;
    private ErrorProvider objErrorProviderBaseImpServ;
    private ErrorProvider objErrorProviderValorRetBienes;
    private ErrorProvider objErrorProviderValorRetServ;
    private ErrorProvider objErrorProviderFechaEmisionRet;
    private ErrorProvider objErrorProviderNumAutorizaRet;
    /// <summary>
    /// Tab-level providers that summarise whether a whole tab has errors, all attached to
    /// objLabel_Posicion rather than to a field.
    /// </summary>
    private ErrorProvider objErrorProviderTabAdicionalesSRI;
    private ErrorProvider objErrorProviderTabRetenciones;
    private ErrorProvider objErrorProviderTabNCreditoDebito;
    private ErrorProvider objErrorProviderSerie2;
    private ZalvovexOptionSet objZalvovexOptionSet;
    private ZalvovexTextEditor objZalvovexTextEditorSerie3;
    private ErrorProvider objErrorProviderSerie3;
    private ErrorProvider objErrorProviderNumSerie1;
    private ErrorProvider objErrorProviderNumSerie2;
    private ErrorProvider objErrorProviderNumSerie3;
    /// <summary>
    /// Expiry date is a masked edit rather than a date editor; validation only checks that its
    /// Value is not null.
    /// </summary>
    private ZalvovexMaskedEdit objZalvovexMaskedEditFechaCaducidad;
    private ZalvovexOptionSet objZalvovexOptionSet_informarSri;
    private ZalvovexLabel zalvovexLabel27;
    private ZalvovexButton objZalvovexButtonCerrar;
    private Infragistics.Win.UltraWinToolTip.UltraToolTipManager objUltraToolTipManager;
    private ZalvovexCurrencyEditor objZalvovexCurrencyEditorBaseImponibleIvaTotal;
    private ZalvovexLabel zalvovexLabel37;
    private ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotalFactura;
    private ZalvovexLabel zalvovexLabel38;
    private ZalvovexLabel zalvovexLabel39;
    private ZalvovexLabel zalvovexLabel40;
    private ZalvovexCurrencyEditor objZalvovexCurrencyEditorMontoIvaTotal;
	#endregion

		#region "Constructores y destructores"

		/// <summary>
		/// Stores the invoice keys and decides edit mode before any control is filled; filling the
		/// controls is left to InitializeForm.
		/// </summary>
		public FormImpreReimpreComprobanteIvaSopor(String sEmpresa, String sProveedor, String sNumero, String sOrden, DateTime objFecha, long iCodPlantilla)
		{
			//Required for windows form designer support
			InitializeComponent();

			// Runs right after InitializeComponent so that every control exists when the form's
			// controls are walked with the user's language.
			Regionalizar.recorrerControles(this, "0700123", VelvoRia.LogicaNegocio.DatosUser.Idioma);
			setScreenId();

			sCodEmpresa = sEmpresa;
			sCodProveedor = sProveedor;
			sNumeroFactura = sNumero;
			sNumeroOrden = sOrden;
			dFechaFactura = objFecha;
			iPlantilla = iCodPlantilla;

			BBDD objBBDDPrincipal = BBDDOrathor.GetConexionPrincipal();
			// Convert.ToInt64 throws FormatException when the order number is not numeric, so the
			// form cannot be built with such a value. A null order number converts to 0.
			if (RetSop.Existe(sCodEmpresa, Convert.ToInt64(sNumeroOrden), dFechaFactura, objBBDDPrincipal))
			{
				bModoEdicion = true;	
			}

		}

		#endregion

		#region Metodos
		/// <summary>
		/// Fills the lookup combos. The IVA goods, IVA services, IVA percentage and IRPF lists are
		/// loaded for the date in objZalvovexDateTimeFecha, so that control must already hold the
		/// invoice date or the lists are for whatever date it shows.
		/// </summary>
		private void CargarCombos()
		{

			BBDD objBBDDPrincipal = BBDDOrathor.GetConexionPrincipal();

			Combos.cargarComboTipoIdProveedor(ref objZalvovexComboEditorTipoProveedor);

			Combos.cargarComboSustentoTribu(ref objZalvovexComboEditorSusTributario);

			Combos.cargarComboTipoComprobante(ref objZalvovexComboEditorTipoComprobante);
      // The same voucher-type list goes into both voucher-type combos, the one on the additional
      // SRI data tab and the one on the other tab.
      Combos.cargarComboTipoComprobante(ref objZalvovexComboEditorTipoComp);

			Combos.cargarComboIvaBienes(ref objZalvovexComboEditorIVABienRet, objZalvovexDateTimeFecha.DateTime, objBBDDPrincipal);
			Combos.cargarComboIvaServicios(ref objZalvovexComboEditorIVAServRet, objZalvovexDateTimeFecha.DateTime, objBBDDPrincipal);

			Combos.cargarComboPorcentajeIva(ref objZalvovexComboEditorPorcIVA, objZalvovexDateTimeFecha.DateTime, objBBDDPrincipal);

			Combos.cargarComboPorcentajeIRPF(ref objZalvovexComboEditorIRPFRet, objZalvovexDateTimeFecha.DateTime, objBBDDPrincipal);

		}

		/// <summary>
		/// Assigns the shared button images for confirm, print and close.
		/// </summary>
		private void CargarImagenes()
		{
			objZalvovexButtonConfirmar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
			objZalvovexButtonImprimir.Appearance.Image = IxraRex.Imagenes.GetBotonImprimir();

			objZalvovexButtonCerrar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();
		}

		/// <summary>
		/// Sets tooltips and copies the constructor's values into the controls, then loads the
		/// database-derived fields last.
		/// </summary>
		private void InitializeForm()
		{

			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo objToolTipNumSerie1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo();
			// Tooltips tell the user that focusing the first series field, or typing a sequence
			// number, loads the series and authorization numbers. The loading itself is done by
			// handlers outside these methods.
			objToolTipNumSerie1.ToolTipText = @"Enfocando este control, se realiza la carga automática de Nº de Serie 1, Nº de Serie 2 y Nº de Autorización.";
			objUltraToolTipManager.SetUltraToolTip(objZalvovexTextEditorNumSerie1, objToolTipNumSerie1);

			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo objToolTipNumSecuncia = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo();
			objToolTipNumSecuncia.ToolTipText = @"Insertando un Nº de Secuencia, se realiza la carga automática de Nº de Serie 1, Nº de Serie 2 y Nº de Autorización.";
			objUltraToolTipManager.SetUltraToolTip(objZalvovexTextEditorNumSerieComp3, objToolTipNumSecuncia);
			
			objZalvovexTextEditorCodigoProveedor.Text = sCodProveedor;

			objZalvovexTextEditorNumero.Text = sNumeroFactura;
			objZalvovexDateTimeFecha.Value = dFechaFactura;

      // Takes the first nine characters of the invoice number and trims them. For "123456789ABC"
      // it gives "123456789". An invoice number shorter than nine characters makes Substring throw
      // ArgumentOutOfRangeException.
      objZalvovexTextEditorSerie3.Text = sNumeroFactura.Substring(0, 9).Trim();

			// Registration date defaults to the invoice date.
			objZalvovexDateTimeFechaRegistro.Value = dFechaFactura;
			// Emission date defaults to today and is assigned as a "dd/MM/yyyy" string, not as a
			// DateTime.
			objZalvovexDateTimeEditorFechaEmision.Value = DateTime.Now.ToString("dd/MM/yyyy");

			objZalvovexNumericEditorCodigoPlantilla.Value = iPlantilla;

			// Cancel and Print start disabled; nothing in these methods enables them again.
			objZalvovexButtonCancelar.Enabled = false;

			objZalvovexButtonImprimir.Enabled = false;

			// Runs last because it writes the name, ID, template and amount fields that the steps
			// above leave empty.
			ActualizarCamposExternos();
		}

		/// <summary>
		/// Positions the error icons: field-level icons to the left of their control with padding
		/// 2, tab-level icons on the shared position label.
		/// </summary>
		private void InicializarErrorProviders()
		{
			objErrorProviderTabAdicionalesSRI.SetIconAlignment(objLabel_Posicion, ErrorIconAlignment.TopRight);
			objErrorProviderTabAdicionalesSRI.SetIconPadding(objLabel_Posicion, 5);

			objErrorProviderTabRetenciones.SetIconAlignment(objLabel_Posicion, ErrorIconAlignment.TopRight);
			objErrorProviderTabRetenciones.SetIconPadding(objLabel_Posicion, 65);

			objErrorProviderTabNCreditoDebito.SetIconAlignment(objLabel_Posicion, ErrorIconAlignment.TopRight);
			objErrorProviderTabNCreditoDebito.SetIconPadding(objLabel_Posicion, 120);

			objErrorProviderFecRegistro.SetIconAlignment(objZalvovexDateTimeFechaRegistro, ErrorIconAlignment.MiddleLeft);
			objErrorProviderFecRegistro.SetIconPadding(objZalvovexDateTimeFechaRegistro, 2);

			objErrorProviderFecEmision.SetIconAlignment(objZalvovexDateTimeEditorFechaEmision, ErrorIconAlignment.MiddleLeft);
			objErrorProviderFecEmision.SetIconPadding(objZalvovexDateTimeEditorFechaEmision, 2);

			objErrorProviderFecCaducidad.SetIconAlignment(objZalvovexMaskedEditFechaCaducidad, ErrorIconAlignment.MiddleLeft);
			objErrorProviderFecCaducidad.SetIconPadding(objZalvovexMaskedEditFechaCaducidad, 2);

			objErrorProviderNumAutoriza.SetIconAlignment(objZalvovexTextEditorAutorizacion, ErrorIconAlignment.MiddleLeft);
			objErrorProviderNumAutoriza.SetIconPadding(objZalvovexTextEditorAutorizacion, 2);

			objErrorProviderBaseImpBienes.SetIconAlignment(objZalvovexCurrencyEditorBaseImponibleIvaBien, ErrorIconAlignment.MiddleLeft);
			objErrorProviderBaseImpBienes.SetIconPadding(objZalvovexCurrencyEditorBaseImponibleIvaBien, 2);

			objErrorProviderBaseImpServ.SetIconAlignment(objZalvovexCurrencyEditorBaseImponibleIvaServicio, ErrorIconAlignment.MiddleLeft);
			objErrorProviderBaseImpServ.SetIconPadding(objZalvovexCurrencyEditorBaseImponibleIvaServicio, 2);

			objErrorProviderValorRetBienes.SetIconAlignment(objZalvovexCurrencyEditorValorRetIvaBien, ErrorIconAlignment.MiddleLeft);
			objErrorProviderValorRetBienes.SetIconPadding(objZalvovexCurrencyEditorValorRetIvaBien, 2);

			objErrorProviderValorRetBienes.SetIconAlignment(objZalvovexCurrencyEditorValorRetIvaServicio, ErrorIconAlignment.MiddleLeft);
			objErrorProviderValorRetBienes.SetIconPadding(objZalvovexCurrencyEditorValorRetIvaServicio, 2);

			objErrorProviderNumAutorizaRet.SetIconAlignment(objZalvovexTextEditorNumAutorizacion, ErrorIconAlignment.MiddleLeft);
			objErrorProviderNumAutorizaRet.SetIconPadding(objZalvovexTextEditorNumAutorizacion, 2);

			objErrorProviderFechaEmisionRet.SetIconAlignment(objZalvovexDateTimeEditorFechaEmisionRet, ErrorIconAlignment.MiddleLeft);
			objErrorProviderFechaEmisionRet.SetIconPadding(objZalvovexDateTimeEditorFechaEmisionRet, 2);

			objErrorProviderSerie1.SetIconAlignment(objZalvovexTextEditorSerie1, ErrorIconAlignment.MiddleLeft);
			objErrorProviderSerie1.SetIconPadding(objZalvovexTextEditorSerie1, 2);

			objErrorProviderSerie2.SetIconAlignment(objZalvovexTextEditorSerie2, ErrorIconAlignment.MiddleLeft);
			objErrorProviderSerie2.SetIconPadding(objZalvovexTextEditorSerie2, 2);

			objErrorProviderSerie3.SetIconAlignment(objZalvovexTextEditorSerie3, ErrorIconAlignment.MiddleLeft);
			objErrorProviderSerie3.SetIconPadding(objZalvovexTextEditorSerie3, 2);

			objErrorProviderNumSerie1.SetIconAlignment(objZalvovexTextEditorNumSerie1, ErrorIconAlignment.MiddleLeft);
			objErrorProviderNumSerie1.SetIconPadding(objZalvovexTextEditorNumSerie1, 2);

			objErrorProviderNumSerie2.SetIconAlignment(objZalvovexTextEditorNumSerie2, ErrorIconAlignment.MiddleLeft);
			objErrorProviderNumSerie2.SetIconPadding(objZalvovexTextEditorNumSerie2, 2);

			objErrorProviderNumSerie3.SetIconAlignment(objZalvovexTextEditorNumSerie3, ErrorIconAlignment.MiddleLeft);
			objErrorProviderNumSerie3.SetIconPadding(objZalvovexTextEditorNumSerie3, 2);
		}

		/// <summary>
		/// Reads the supplier data, template description and invoice IVA amounts by company, order
		/// and invoice date, then derives the totals from the editor values rather than from a
		/// second query.
		/// </summary>
		private void ActualizarCamposExternos()
		{

			BBDD objBBDDPrincipal = BBDDOrathor.GetConexionPrincipal();

			// long.Parse throws if the supplier code is not numeric; the same parsed code keys
			// both the name lookup and the ID lookup.
			objZalvovexTextEditorNombre.Text = RePro.NombreCompleto(long.Parse(sCodProveedor), objBBDDPrincipal);
			objZalvovexTextEditorNumeroIdentificacion.Text = RePro.DNI(long.Parse(sCodProveedor), objBBDDPrincipal);

			objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(iPlantilla, TipoPlantilla.RetencionDeIVA, objBBDDPrincipal);

			objZalvovexCurrencyEditorBaseImponible0.Value = IvaSop.BaseImpTar0(sCodEmpresa, sNumeroOrden, dFechaFactura, objBBDDPrincipal);
			objZalvovexCurrencyEditorBaseImponibleGravada.Value = IvaSop.BaseImpGravIva(sCodEmpresa, sNumeroOrden, dFechaFactura, objBBDDPrincipal);
			objZalvovexCurrencyEditorMontoIVA.Value = IvaSop.MontoIva(sCodEmpresa, sNumeroOrden, dFechaFactura, objBBDDPrincipal);

			// Total base is the 0% base plus the taxed base. With 100 and 200 it is 300.
			objZalvovexCurrencyEditorBaseImponibleIvaTotal.Value = objZalvovexCurrencyEditorBaseImponible0.Value + objZalvovexCurrencyEditorBaseImponibleGravada.Value;
			objZalvovexCurrencyEditorMontoIvaTotal.Value = objZalvovexCurrencyEditorMontoIVA.Value;

			// Invoice total is total base plus IVA. With a 300 base and 36 of IVA it is 336.
			objZalvovexCurrencyEditorTotalFactura.Value = objZalvovexCurrencyEditorBaseImponibleIvaTotal.Value + objZalvovexCurrencyEditorMontoIvaTotal.Value;

			// IRPF withholding base is preset to the total IVA base, 300 in the example above.
			objZalvovexCurrencyEditorBaseImponibleIRPF.Value = objZalvovexCurrencyEditorBaseImponibleIvaTotal.Value;
		}

		/// <summary>
		/// Checks every required field of the additional SRI tab without stopping at the first
		/// failure, so all missing fields are flagged at once. It only sets messages; it does not
		/// clear a message when the field is filled.
		/// </summary>
		private bool ComprobacionErrorProviderAdicionalesSRI()
		{
			bool bOk = true;

			// Only an exactly empty string fails; text made only of spaces passes this check.
			if (objZalvovexTextEditorSerie1.Text.Equals(""))
			{
				objErrorProviderSerie1.SetError(objZalvovexTextEditorSerie1, "Ingrese número de serie (Establecimiento)");
				bOk = false;
			}

			if (objZalvovexTextEditorSerie2.Text.Equals(""))
			{
				objErrorProviderSerie2.SetError(objZalvovexTextEditorSerie2, "Ingrese número de serie (Pto de Venta)");
				bOk = false;
			}

			if (objZalvovexTextEditorSerie3.Text.Equals(""))
			{
				objErrorProviderSerie3.SetError(objZalvovexTextEditorSerie3, "Ingrese número de autorización");
				bOk = false;
			}

			if (objZalvovexTextEditorAutorizacion.Text.Equals(""))
			{
				objErrorProviderNumAutoriza.SetError(objZalvovexTextEditorAutorizacion, "Ingrese número de autorización");
				bOk = false;
			}

			// On failure the icon moves from MiddleLeft to TopLeft before the message is set.
			if (objZalvovexDateTimeFechaRegistro.Value == null)
			{
				objErrorProviderFecRegistro.SetIconAlignment(objZalvovexDateTimeFechaRegistro, ErrorIconAlignment.TopLeft);
				objErrorProviderFecRegistro.SetError(objZalvovexDateTimeFechaRegistro, "Debe introducir una fecha de registro");
				bOk = false;
			}

			if (objZalvovexDateTimeEditorFechaEmision.Value == null)
			{
				objErrorProviderFecEmision.SetIconAlignment(objZalvovexDateTimeEditorFechaEmision, ErrorIconAlignment.TopLeft);
				objErrorProviderFecEmision.SetError(objZalvovexDateTimeEditorFechaEmision, "Debe introducir una fecha de emisión");
				bOk = false;
			}

			// The expiry date fails only when the masked edit's Value is null; the text is not
			// checked.
			if (objZalvovexMaskedEditFechaCaducidad.Value == null)
			{
				objErrorProviderFecCaducidad.SetError(objZalvovexMaskedEditFechaCaducidad, "Debe introducir una fecha de caducidad");
				bOk = false;
			}

			return bOk;
		}

		/// <summary>
		/// Same pattern as the SRI check, applied to the withholding voucher fields. It returns
		/// false if any one of the five fields is missing and still sets the messages for all of
		/// them.
		/// </summary>
		private bool ComprobacionErrorProviderRetenciones()
		{
			bool bOk = true;

			if (objZalvovexTextEditorNumSerie1.Text.Equals(""))
			{
				objErrorProviderNumSerie1.SetError(objZalvovexTextEditorNumSerie1, "Ingrese número de serie (Establecimiento)");
				bOk = false;
			}

			if (objZalvovexTextEditorNumSerie2.Text.Equals(""))
			{
				objErrorProviderNumSerie2.SetError(objZalvovexTextEditorNumSerie2, "Ingrese número de serie (Pto de Venta)");
				bOk = false;
			}

			if (objZalvovexTextEditorNumSerie3.Text.Equals(""))
			{
				objErrorProviderNumSerie3.SetError(objZalvovexTextEditorNumSerie3, "Ingrese número de autorización");
				bOk = false;
			}

			if (objZalvovexTextEditorNumAutorizacion.Text.Equals(""))
			{
				objErrorProviderNumAutorizaRet.SetError(objZalvovexTextEditorNumAutorizacion, "Ingrese número de autorización");
				bOk = false;
			}

			if (objZalvovexDateTimeEditorFechaEmisionRet.Value == null)
			{
				objErrorProviderFechaEmisionRet.SetError(objZalvovexDateTimeEditorFechaEmisionRet, "Debe introducir una fecha de emisión");
				bOk = false;
			}

			return bOk;
		}

		/// <summary>
		/// Both tab checks always run, since they are separate if statements, so both tabs get
		/// their summary icon in one pass. The result is true only when both pass.
		/// </summary>
		private bool ComprobacionErrorProvidersTab()
		{

			int iValidos = 0;
			bool bOk = true;

			if (ComprobacionErrorProviderRetenciones())
			{
				iValidos = iValidos + 1;
				// An empty message clears the tab's summary icon after an earlier failure.
				objErrorProviderTabRetenciones.SetError(objLabel_Posicion, "");
			}
			else
				objErrorProviderTabRetenciones.SetError(objLabel_Posicion, "Retenciones:   Existen Errores aqui verifique e ingrese datos correctos");


			if (ComprobacionErrorProviderAdicionalesSRI())
			{
				iValidos = iValidos + 1;
				objErrorProviderTabAdicionalesSRI.SetError(objLabel_Posicion, "");
			}
			else
				objErrorProviderTabAdicionalesSRI.SetError(objLabel_Posicion, "Datos Adicionales SRI:   Existen Errores aqui verifique e ingrese datos correctos");

			// iValidos counts passing tabs, 0 to 2. Any value below 2 means at least one tab
			// failed; for example, a passing withholding tab with a failing SRI tab gives 1 and
			// returns false.
			if (iValidos < 2)
				bOk = false;
			return bOk;

		}

		#endregion
	}
}
