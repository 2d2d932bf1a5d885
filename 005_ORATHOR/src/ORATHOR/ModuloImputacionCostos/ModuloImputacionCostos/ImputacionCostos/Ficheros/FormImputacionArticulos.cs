/*
 * Shows and edits article records for one screen code. A header helper binds the upper editors to
 * the article columns and drives a discount grid over GALDto. A second grid lists supplier prices
 * from GAPro for the company and article code on screen, and it is rebuilt with a new helper each
 * time the shown record changes. The four navigation handlers share one sequence: ask about
 * unsaved data, optionally confirm, move the header, rebuild the supplier grid, then re-read the
 * descriptions of the coded fields from the database. The form keeps the header helper, both grid
 * helpers, the last role list and a lazily created core.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

using GarlaVan;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;
using Zalvovex.BasesDatos;
using VelvoRia.LogicaNegocio;
using VelvoRia;
using VelvoRia.Core.Seguridad;
using VelvoRia.Core;
using VelvoRia.WinForms.Util;
using Zalvovex;
using SQLOrathor = VelvoRia.SQLOrathor;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.Ficheros
{
    public class FormImputacionArticulos : System.Windows.Forms.Form, IScreenId
	{
        private Label objLabel_Posicion;
        private WelriTor.ZalvovexButton objZalvovexButtonUltimo;
        private WelriTor.ZalvovexButton objZalvovexButtonAdelante;
        private WelriTor.ZalvovexButton objZalvovexButtonAtras;
        private WelriTor.ZalvovexButton objZalvovexButtonPrimero;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumeroRegistro;
        private WelriTor.ZalvovexLabel objZalvovexLabelNumeroRegistro;
        private WelriTor.ZalvovexLabel objZalvovexLabelDe;
        private WelriTor.ZalvovexLabel zalvovexLabel5;
        private WelriTor.ZalvovexTabControl objZalvovexTabControlArticulos;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Label objLabel_TipoIva;
        private UltraTabPageControl ultraTabPageControl3;
        private Label objLabel_CtaCompras;
        private Label objLabel_CtaVentas;
        private Label objLabel_PesoNeto;
        private Label objLabel_Comision;
        private Label objLabel_TipoFacutra;
        private Label objLabel_Estado;
        private Label objLabel_PesoBruto;
        private Label objLabel_Casillero;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridDescuentoArticulos;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevaLinea;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevoPrecioProveedor;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridProveedoresPrecio;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevaTarifa;
        private WelriTor.ZalvovexButton objZalvovexButtonEliminarArticulo;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevoArticulo;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescarArticulo;
        private WelriTor.ZalvovexButton objZalvovexButtonConfirmarArticulo;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl objUltraTabPageControlArticulos;
        private Label objLabel_DiasVentasStockMinimo;
        private Label objLabel_MargenReal;
        private Label objLabel_MargenTeorico;
        private Label objLabel_StockActual;
        private Label objLabel_StockMinimo;
        private Label objLabel_StockInicial;
        private Label objLabel_UnidadEnvase;
        private Label objLabel_CantidadPendienteServir;
        private Label objLabel_CantidadPendienteRecibir;
        private Label objLabel_Precioventa;
        private Label objLabelPrecioUltimaCompra;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevoDesgloseArticulo1;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevoDesgloseArticulo2;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridDesgloseArticulo2;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridDesgloseArticulo1;
        private Label objLabel_Subfamilia;
        private Label objLabel_Familia;
        private Label objLabel_Codigo;
        private WelriTor.ZalvovexPanel objZalvovexPanelArticulos;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorEstado;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorTipoFactura;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorComision;
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorDiasVtaStockMinimo;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorMargenReal;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorMargenTeorico;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorStockActual;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorStockInicial;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorUnidadEnvase;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCantidadPendienteServir;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCantidadPendienteRecibir;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorPrecioVenta;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorPrecioUltimaCompra;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCtaCompras;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionCompras;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCtaVentas;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorPesoBruto;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorPesoNeto;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCasillero;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionVentas;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorTipoIva;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionIva;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorSubfamilia;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionSubfamilia;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorFamilia;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionFamilia;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigo;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionArticulo;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEmpresa;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorStockMinimo;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarCtaCompras;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarCtaVentas;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarTipoIva;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarEmpresa;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarFamilia;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarArticulo;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarSubfamilia;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionEmpresa;
        /// <summary>
        /// Role list of the current user. It is reloaded every time a grid helper is set up, so it
        /// holds whichever list was read last.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Created on first use by GetCore and then reused, so the form talks to a single core
        /// instance.
        /// </summary>
        private ICore objCore;
        /// <summary>
        /// Header helper that owns record navigation, key lookup and saving for the bound editors
        /// and the discount grid.
        /// </summary>
        private ClassCabecera objClassCabeceraArticulos;
        /// <summary>
        /// Discount grid helper. It is handed to the header helper by reference, so the header's
        /// confirm and refresh also reach this grid.
        /// </summary>
        private ZalvovexGridClass objZalvovexGridClassArticulosDescuento;
        /// <summary>
        /// Supplier price grid helper. InicializeTabProveedoresPrecio replaces it on each record
        /// change, so any reference to it is only good until the next move.
        /// </summary>
        private ZalvovexGridSoloClass objZalvovexGridSoloClassProveedoresPrecios;

		/// <summary>
		/// The order matters. Controls must exist before the header and grids are bound to them.
		/// The control walk runs once everything is bound. The screen id suffix is appended last,
		/// so the walk sees the title without it.
		/// </summary>
		public FormImputacionArticulos()
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();

			//Métodos propios del formulario
			InicializeTabArticulosPrincipal();

			// Walks every control on the form using the screen code 0700130 and the current user's
			// language. This is the same code that is used as IdFormulario and in setScreenId.
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0700130", DatosUser.Idioma);
			setScreenId();
		}

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose (disposing true), not
			// from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Builds the layout: a company row, an article panel (code, family, subfamily), a
        /// navigation bar and a three-tab control keyed Generales, Proveedores and Desglose. Pages
        /// of unselected tabs are parked at -10000. Only the lookup buttons, the four move buttons
        /// and the Closed event get handlers here. The remaining buttons are handed to the header
        /// helper or get images only.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.objUltraTabPageControlArticulos = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexWinGridDescuentoArticulos = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexNumericEditorDiasVtaStockMinimo = new WelriTor.ZalvovexNumericEditor();
            this.objLabel_DiasVentasStockMinimo = new System.Windows.Forms.Label();
            this.objZalvovexNumericEditorMargenReal = new WelriTor.ZalvovexNumericEditor();
            this.objLabel_MargenReal = new System.Windows.Forms.Label();
            this.objZalvovexNumericEditorMargenTeorico = new WelriTor.ZalvovexNumericEditor();
            this.objLabel_MargenTeorico = new System.Windows.Forms.Label();
            this.objZalvovexNumericEditorStockActual = new WelriTor.ZalvovexNumericEditor();
            this.objLabel_StockActual = new System.Windows.Forms.Label();
            this.objZalvovexNumericEditorStockMinimo = new WelriTor.ZalvovexNumericEditor();
            this.objLabel_StockMinimo = new System.Windows.Forms.Label();
            this.objZalvovexNumericEditorStockInicial = new WelriTor.ZalvovexNumericEditor();
            this.objLabel_StockInicial = new System.Windows.Forms.Label();
            this.objZalvovexNumericEditorUnidadEnvase = new WelriTor.ZalvovexNumericEditor();
            this.objLabel_UnidadEnvase = new System.Windows.Forms.Label();
            this.objZalvovexNumericEditorCantidadPendienteServir = new WelriTor.ZalvovexNumericEditor();
            this.objLabel_CantidadPendienteServir = new System.Windows.Forms.Label();
            this.objZalvovexNumericEditorCantidadPendienteRecibir = new WelriTor.ZalvovexNumericEditor();
            this.objLabel_CantidadPendienteRecibir = new System.Windows.Forms.Label();
            this.objZalvovexNumericEditorPrecioVenta = new WelriTor.ZalvovexNumericEditor();
            this.objLabel_Precioventa = new System.Windows.Forms.Label();
            this.objZalvovexNumericEditorPrecioUltimaCompra = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexButtonBuscarCtaCompras = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCtaCompras = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionCompras = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarCtaVentas = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCtaVentas = new WelriTor.ZalvovexTextEditor();
            this.objLabel_Casillero = new System.Windows.Forms.Label();
            this.objZalvovexNumericEditorPesoBruto = new WelriTor.ZalvovexNumericEditor();
            this.objLabel_PesoBruto = new System.Windows.Forms.Label();
            this.objLabel_Estado = new System.Windows.Forms.Label();
            this.objZalvovexComboEditorEstado = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexNumericEditorPesoNeto = new WelriTor.ZalvovexNumericEditor();
            this.objLabel_TipoFacutra = new System.Windows.Forms.Label();
            this.objZalvovexComboEditorTipoFactura = new WelriTor.ZalvovexComboEditor();
            this.objLabel_Comision = new System.Windows.Forms.Label();
            this.objZalvovexComboEditorComision = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexButtonNuevaLinea = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCasillero = new WelriTor.ZalvovexTextEditor();
            this.objLabelPrecioUltimaCompra = new System.Windows.Forms.Label();
            this.objLabel_CtaCompras = new System.Windows.Forms.Label();
            this.objLabel_CtaVentas = new System.Windows.Forms.Label();
            this.objLabel_PesoNeto = new System.Windows.Forms.Label();
            this.objZalvovexTextEditorDescripcionVentas = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorTipoIva = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarTipoIva = new WelriTor.ZalvovexButton();
            this.objLabel_TipoIva = new System.Windows.Forms.Label();
            this.objZalvovexTextEditorDescripcionIva = new WelriTor.ZalvovexTextEditor();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexButtonNuevoPrecioProveedor = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridProveedoresPrecio = new WelriTor.ZalvovexWinGrid();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexButtonNuevoDesgloseArticulo2 = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonNuevoDesgloseArticulo1 = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridDesgloseArticulo2 = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexWinGridDesgloseArticulo1 = new WelriTor.ZalvovexWinGrid();
            this.objLabel_Posicion = new System.Windows.Forms.Label();
            this.objZalvovexButtonEliminarArticulo = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonUltimo = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAdelante = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAtras = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonPrimero = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorNumeroRegistro = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNumeroRegistro = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonNuevoArticulo = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelDe = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonRefrescarArticulo = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonConfirmarArticulo = new WelriTor.ZalvovexButton();
            this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTabControlArticulos = new WelriTor.ZalvovexTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.objZalvovexButtonBuscarEmpresa = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonNuevaTarifa = new WelriTor.ZalvovexButton();
            this.objZalvovexPanelArticulos = new WelriTor.ZalvovexPanel();
            this.objZalvovexTextEditorSubfamilia = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarSubfamilia = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorDescripcionSubfamilia = new WelriTor.ZalvovexTextEditor();
            this.objLabel_Subfamilia = new System.Windows.Forms.Label();
            this.objZalvovexTextEditorFamilia = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarFamilia = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorDescripcionFamilia = new WelriTor.ZalvovexTextEditor();
            this.objLabel_Familia = new System.Windows.Forms.Label();
            this.objZalvovexTextEditorCodigo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarArticulo = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorDescripcionArticulo = new WelriTor.ZalvovexTextEditor();
            this.objLabel_Codigo = new System.Windows.Forms.Label();
            this.objZalvovexTextEditorEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objUltraTabPageControlArticulos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDescuentoArticulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorDiasVtaStockMinimo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMargenReal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMargenTeorico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorStockActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorStockMinimo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorStockInicial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidadEnvase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCantidadPendienteServir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCantidadPendienteRecibir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPrecioVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPrecioUltimaCompra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCtaCompras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCompras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCtaVentas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPesoBruto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorEstado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPesoNeto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorComision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCasillero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionVentas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTipoIva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionIva)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridProveedoresPrecio)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDesgloseArticulo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDesgloseArticulo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlArticulos)).BeginInit();
            this.objZalvovexTabControlArticulos.SuspendLayout();
            this.objZalvovexPanelArticulos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSubfamilia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionSubfamilia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFamilia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionFamilia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionEmpresa)).BeginInit();
            this.SuspendLayout();
            // 
            // objUltraTabPageControlArticulos
            // 
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexWinGridDescuentoArticulos);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexNumericEditorDiasVtaStockMinimo);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objLabel_DiasVentasStockMinimo);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexNumericEditorMargenReal);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objLabel_MargenReal);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexNumericEditorMargenTeorico);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objLabel_MargenTeorico);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexNumericEditorStockActual);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objLabel_StockActual);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexNumericEditorStockMinimo);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objLabel_StockMinimo);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexNumericEditorStockInicial);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objLabel_StockInicial);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexNumericEditorUnidadEnvase);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objLabel_UnidadEnvase);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexNumericEditorCantidadPendienteServir);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objLabel_CantidadPendienteServir);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexNumericEditorCantidadPendienteRecibir);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objLabel_CantidadPendienteRecibir);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexNumericEditorPrecioVenta);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objLabel_Precioventa);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexNumericEditorPrecioUltimaCompra);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexButtonBuscarCtaCompras);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexTextEditorCtaCompras);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexTextEditorDescripcionCompras);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexButtonBuscarCtaVentas);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexTextEditorCtaVentas);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objLabel_Casillero);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexNumericEditorPesoBruto);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objLabel_PesoBruto);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objLabel_Estado);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexComboEditorEstado);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexNumericEditorPesoNeto);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objLabel_TipoFacutra);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexComboEditorTipoFactura);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objLabel_Comision);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexComboEditorComision);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexButtonNuevaLinea);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexTextEditorCasillero);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objLabelPrecioUltimaCompra);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objLabel_CtaCompras);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objLabel_CtaVentas);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objLabel_PesoNeto);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexTextEditorDescripcionVentas);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexTextEditorTipoIva);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexButtonBuscarTipoIva);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objLabel_TipoIva);
            this.objUltraTabPageControlArticulos.Controls.Add(this.objZalvovexTextEditorDescripcionIva);
            this.objUltraTabPageControlArticulos.Location = new System.Drawing.Point(2, 24);
            this.objUltraTabPageControlArticulos.Name = "objUltraTabPageControlArticulos";
            this.objUltraTabPageControlArticulos.Size = new System.Drawing.Size(732, 310);
            // 
            // objZalvovexWinGridDescuentoArticulos
            // 
            this.objZalvovexWinGridDescuentoArticulos.Clave = false;
            this.objZalvovexWinGridDescuentoArticulos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridDescuentoArticulos.EventCounter = 0;
            this.objZalvovexWinGridDescuentoArticulos.Location = new System.Drawing.Point(512, 104);
            this.objZalvovexWinGridDescuentoArticulos.ModificableDiseño = true;
            this.objZalvovexWinGridDescuentoArticulos.ModificableHabilitado = true;
            this.objZalvovexWinGridDescuentoArticulos.ModificableVisible = false;
            this.objZalvovexWinGridDescuentoArticulos.Name = "objZalvovexWinGridDescuentoArticulos";
            this.objZalvovexWinGridDescuentoArticulos.ZalvovexVisible = true;
            this.objZalvovexWinGridDescuentoArticulos.Size = new System.Drawing.Size(200, 184);
            this.objZalvovexWinGridDescuentoArticulos.SoloLectura = false;
            this.objZalvovexWinGridDescuentoArticulos.TabIndex = 56;
            this.objZalvovexWinGridDescuentoArticulos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objZalvovexNumericEditorDiasVtaStockMinimo
            // 
            this.objZalvovexNumericEditorDiasVtaStockMinimo.Clave = false;
            this.objZalvovexNumericEditorDiasVtaStockMinimo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorDiasVtaStockMinimo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorDiasVtaStockMinimo.Location = new System.Drawing.Point(440, 240);
            this.objZalvovexNumericEditorDiasVtaStockMinimo.MaskInput = "nnn";
            this.objZalvovexNumericEditorDiasVtaStockMinimo.MaxValue = 1410065407;
            this.objZalvovexNumericEditorDiasVtaStockMinimo.MinValue = 0;
            this.objZalvovexNumericEditorDiasVtaStockMinimo.ModificableDiseño = true;
            this.objZalvovexNumericEditorDiasVtaStockMinimo.ModificableHabilitado = true;
            this.objZalvovexNumericEditorDiasVtaStockMinimo.ModificableVisible = true;
            this.objZalvovexNumericEditorDiasVtaStockMinimo.Name = "objZalvovexNumericEditorDiasVtaStockMinimo";
            this.objZalvovexNumericEditorDiasVtaStockMinimo.Nullable = true;
            this.objZalvovexNumericEditorDiasVtaStockMinimo.PromptChar = ' ';
            this.objZalvovexNumericEditorDiasVtaStockMinimo.ZalvovexVisible = true;
            this.objZalvovexNumericEditorDiasVtaStockMinimo.Size = new System.Drawing.Size(56, 21);
            this.objZalvovexNumericEditorDiasVtaStockMinimo.SoloLectura = false;
            this.objZalvovexNumericEditorDiasVtaStockMinimo.TabIndex = 55;
            this.objZalvovexNumericEditorDiasVtaStockMinimo.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditorDiasVtaStockMinimo.Value = null;
            // 
            // objLabel_DiasVentasStockMinimo
            // 
            this.objLabel_DiasVentasStockMinimo.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_DiasVentasStockMinimo.Location = new System.Drawing.Point(256, 247);
            this.objLabel_DiasVentasStockMinimo.Name = "objLabel_DiasVentasStockMinimo";
            this.objLabel_DiasVentasStockMinimo.Size = new System.Drawing.Size(136, 14);
            this.objLabel_DiasVentasStockMinimo.TabIndex = 54;
            this.objLabel_DiasVentasStockMinimo.Text = "Dias Venta Stock Mínimo";
            // 
            // objZalvovexNumericEditorMargenReal
            // 
            this.objZalvovexNumericEditorMargenReal.Clave = false;
            this.objZalvovexNumericEditorMargenReal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorMargenReal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorMargenReal.Location = new System.Drawing.Point(384, 216);
            this.objZalvovexNumericEditorMargenReal.MaskInput = "nnnnnnnnnn";
            this.objZalvovexNumericEditorMargenReal.MaxValue = 1410065407;
            this.objZalvovexNumericEditorMargenReal.MinValue = 0;
            this.objZalvovexNumericEditorMargenReal.ModificableDiseño = true;
            this.objZalvovexNumericEditorMargenReal.ModificableHabilitado = true;
            this.objZalvovexNumericEditorMargenReal.ModificableVisible = true;
            this.objZalvovexNumericEditorMargenReal.Name = "objZalvovexNumericEditorMargenReal";
            this.objZalvovexNumericEditorMargenReal.Nullable = true;
            this.objZalvovexNumericEditorMargenReal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorMargenReal.PromptChar = ' ';
            this.objZalvovexNumericEditorMargenReal.ZalvovexVisible = true;
            this.objZalvovexNumericEditorMargenReal.Size = new System.Drawing.Size(112, 21);
            this.objZalvovexNumericEditorMargenReal.SoloLectura = false;
            this.objZalvovexNumericEditorMargenReal.TabIndex = 53;
            this.objZalvovexNumericEditorMargenReal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditorMargenReal.Value = null;
            // 
            // objLabel_MargenReal
            // 
            this.objLabel_MargenReal.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_MargenReal.Location = new System.Drawing.Point(256, 224);
            this.objLabel_MargenReal.Name = "objLabel_MargenReal";
            this.objLabel_MargenReal.Size = new System.Drawing.Size(93, 14);
            this.objLabel_MargenReal.TabIndex = 52;
            this.objLabel_MargenReal.Text = "Margen Real";
            // 
            // objZalvovexNumericEditorMargenTeorico
            // 
            this.objZalvovexNumericEditorMargenTeorico.Clave = false;
            this.objZalvovexNumericEditorMargenTeorico.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorMargenTeorico.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorMargenTeorico.Location = new System.Drawing.Point(384, 192);
            this.objZalvovexNumericEditorMargenTeorico.MaskInput = "nnnnnnnnnn";
            this.objZalvovexNumericEditorMargenTeorico.MaxValue = 1410065407;
            this.objZalvovexNumericEditorMargenTeorico.MinValue = 0;
            this.objZalvovexNumericEditorMargenTeorico.ModificableDiseño = true;
            this.objZalvovexNumericEditorMargenTeorico.ModificableHabilitado = true;
            this.objZalvovexNumericEditorMargenTeorico.ModificableVisible = true;
            this.objZalvovexNumericEditorMargenTeorico.Name = "objZalvovexNumericEditorMargenTeorico";
            this.objZalvovexNumericEditorMargenTeorico.Nullable = true;
            this.objZalvovexNumericEditorMargenTeorico.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorMargenTeorico.PromptChar = ' ';
            this.objZalvovexNumericEditorMargenTeorico.ZalvovexVisible = true;
            this.objZalvovexNumericEditorMargenTeorico.Size = new System.Drawing.Size(112, 21);
            this.objZalvovexNumericEditorMargenTeorico.SoloLectura = false;
            this.objZalvovexNumericEditorMargenTeorico.TabIndex = 51;
            this.objZalvovexNumericEditorMargenTeorico.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditorMargenTeorico.Value = null;
            // 
            // objLabel_MargenTeorico
            // 
            this.objLabel_MargenTeorico.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_MargenTeorico.Location = new System.Drawing.Point(256, 199);
            this.objLabel_MargenTeorico.Name = "objLabel_MargenTeorico";
            this.objLabel_MargenTeorico.Size = new System.Drawing.Size(93, 14);
            this.objLabel_MargenTeorico.TabIndex = 50;
            this.objLabel_MargenTeorico.Text = "Margen Teórico";
            // 
            // objZalvovexNumericEditorStockActual
            // 
            this.objZalvovexNumericEditorStockActual.Clave = false;
            this.objZalvovexNumericEditorStockActual.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorStockActual.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorStockActual.Location = new System.Drawing.Point(96, 264);
            this.objZalvovexNumericEditorStockActual.MaskInput = "nnnnnnnnnn";
            this.objZalvovexNumericEditorStockActual.MaxValue = 1410065407;
            this.objZalvovexNumericEditorStockActual.MinValue = 0;
            this.objZalvovexNumericEditorStockActual.ModificableDiseño = true;
            this.objZalvovexNumericEditorStockActual.ModificableHabilitado = true;
            this.objZalvovexNumericEditorStockActual.ModificableVisible = true;
            this.objZalvovexNumericEditorStockActual.Name = "objZalvovexNumericEditorStockActual";
            this.objZalvovexNumericEditorStockActual.Nullable = true;
            this.objZalvovexNumericEditorStockActual.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorStockActual.PromptChar = ' ';
            this.objZalvovexNumericEditorStockActual.ZalvovexVisible = true;
            this.objZalvovexNumericEditorStockActual.Size = new System.Drawing.Size(144, 21);
            this.objZalvovexNumericEditorStockActual.SoloLectura = false;
            this.objZalvovexNumericEditorStockActual.TabIndex = 49;
            this.objZalvovexNumericEditorStockActual.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditorStockActual.Value = null;
            // 
            // objLabel_StockActual
            // 
            this.objLabel_StockActual.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_StockActual.Location = new System.Drawing.Point(8, 271);
            this.objLabel_StockActual.Name = "objLabel_StockActual";
            this.objLabel_StockActual.Size = new System.Drawing.Size(93, 14);
            this.objLabel_StockActual.TabIndex = 48;
            this.objLabel_StockActual.Text = "Stock Actual";
            // 
            // objZalvovexNumericEditorStockMinimo
            // 
            this.objZalvovexNumericEditorStockMinimo.Clave = false;
            this.objZalvovexNumericEditorStockMinimo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorStockMinimo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorStockMinimo.Location = new System.Drawing.Point(96, 240);
            this.objZalvovexNumericEditorStockMinimo.MaskInput = "nnnnnnnnnn";
            this.objZalvovexNumericEditorStockMinimo.MaxValue = 1410065407;
            this.objZalvovexNumericEditorStockMinimo.MinValue = 0;
            this.objZalvovexNumericEditorStockMinimo.ModificableDiseño = true;
            this.objZalvovexNumericEditorStockMinimo.ModificableHabilitado = true;
            this.objZalvovexNumericEditorStockMinimo.ModificableVisible = true;
            this.objZalvovexNumericEditorStockMinimo.Name = "objZalvovexNumericEditorStockMinimo";
            this.objZalvovexNumericEditorStockMinimo.Nullable = true;
            this.objZalvovexNumericEditorStockMinimo.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorStockMinimo.PromptChar = ' ';
            this.objZalvovexNumericEditorStockMinimo.ZalvovexVisible = true;
            this.objZalvovexNumericEditorStockMinimo.Size = new System.Drawing.Size(144, 21);
            this.objZalvovexNumericEditorStockMinimo.SoloLectura = false;
            this.objZalvovexNumericEditorStockMinimo.TabIndex = 47;
            this.objZalvovexNumericEditorStockMinimo.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditorStockMinimo.Value = null;
            // 
            // objLabel_StockMinimo
            // 
            this.objLabel_StockMinimo.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_StockMinimo.Location = new System.Drawing.Point(8, 247);
            this.objLabel_StockMinimo.Name = "objLabel_StockMinimo";
            this.objLabel_StockMinimo.Size = new System.Drawing.Size(93, 14);
            this.objLabel_StockMinimo.TabIndex = 46;
            this.objLabel_StockMinimo.Text = "Stock Mínimo";
            // 
            // objZalvovexNumericEditorStockInicial
            // 
            this.objZalvovexNumericEditorStockInicial.Clave = false;
            this.objZalvovexNumericEditorStockInicial.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorStockInicial.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorStockInicial.Location = new System.Drawing.Point(96, 216);
            this.objZalvovexNumericEditorStockInicial.MaskInput = "nnnnnnnnnn";
            this.objZalvovexNumericEditorStockInicial.MaxValue = 1410065407;
            this.objZalvovexNumericEditorStockInicial.MinValue = 0;
            this.objZalvovexNumericEditorStockInicial.ModificableDiseño = true;
            this.objZalvovexNumericEditorStockInicial.ModificableHabilitado = true;
            this.objZalvovexNumericEditorStockInicial.ModificableVisible = true;
            this.objZalvovexNumericEditorStockInicial.Name = "objZalvovexNumericEditorStockInicial";
            this.objZalvovexNumericEditorStockInicial.Nullable = true;
            this.objZalvovexNumericEditorStockInicial.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorStockInicial.PromptChar = ' ';
            this.objZalvovexNumericEditorStockInicial.ZalvovexVisible = true;
            this.objZalvovexNumericEditorStockInicial.Size = new System.Drawing.Size(144, 21);
            this.objZalvovexNumericEditorStockInicial.SoloLectura = false;
            this.objZalvovexNumericEditorStockInicial.TabIndex = 45;
            this.objZalvovexNumericEditorStockInicial.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditorStockInicial.Value = null;
            // 
            // objLabel_StockInicial
            // 
            this.objLabel_StockInicial.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_StockInicial.Location = new System.Drawing.Point(8, 224);
            this.objLabel_StockInicial.Name = "objLabel_StockInicial";
            this.objLabel_StockInicial.Size = new System.Drawing.Size(93, 14);
            this.objLabel_StockInicial.TabIndex = 44;
            this.objLabel_StockInicial.Text = "Stock Inicial";
            // 
            // objZalvovexNumericEditorUnidadEnvase
            // 
            this.objZalvovexNumericEditorUnidadEnvase.Clave = false;
            this.objZalvovexNumericEditorUnidadEnvase.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorUnidadEnvase.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorUnidadEnvase.Location = new System.Drawing.Point(96, 192);
            this.objZalvovexNumericEditorUnidadEnvase.MaskInput = "nnnnnnnnnn";
            this.objZalvovexNumericEditorUnidadEnvase.MaxValue = 1410065407;
            this.objZalvovexNumericEditorUnidadEnvase.MinValue = 0;
            this.objZalvovexNumericEditorUnidadEnvase.ModificableDiseño = true;
            this.objZalvovexNumericEditorUnidadEnvase.ModificableHabilitado = true;
            this.objZalvovexNumericEditorUnidadEnvase.ModificableVisible = true;
            this.objZalvovexNumericEditorUnidadEnvase.Name = "objZalvovexNumericEditorUnidadEnvase";
            this.objZalvovexNumericEditorUnidadEnvase.Nullable = true;
            this.objZalvovexNumericEditorUnidadEnvase.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorUnidadEnvase.PromptChar = ' ';
            this.objZalvovexNumericEditorUnidadEnvase.ZalvovexVisible = true;
            this.objZalvovexNumericEditorUnidadEnvase.Size = new System.Drawing.Size(144, 21);
            this.objZalvovexNumericEditorUnidadEnvase.SoloLectura = false;
            this.objZalvovexNumericEditorUnidadEnvase.TabIndex = 43;
            this.objZalvovexNumericEditorUnidadEnvase.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditorUnidadEnvase.Value = null;
            // 
            // objLabel_UnidadEnvase
            // 
            this.objLabel_UnidadEnvase.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_UnidadEnvase.Location = new System.Drawing.Point(8, 199);
            this.objLabel_UnidadEnvase.Name = "objLabel_UnidadEnvase";
            this.objLabel_UnidadEnvase.Size = new System.Drawing.Size(93, 14);
            this.objLabel_UnidadEnvase.TabIndex = 42;
            this.objLabel_UnidadEnvase.Text = "Unid. por Envase";
            // 
            // objZalvovexNumericEditorCantidadPendienteServir
            // 
            this.objZalvovexNumericEditorCantidadPendienteServir.Clave = false;
            this.objZalvovexNumericEditorCantidadPendienteServir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorCantidadPendienteServir.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorCantidadPendienteServir.Location = new System.Drawing.Point(384, 168);
            this.objZalvovexNumericEditorCantidadPendienteServir.MaskInput = "nnnnnnnnnn";
            this.objZalvovexNumericEditorCantidadPendienteServir.MaxValue = 1410065407;
            this.objZalvovexNumericEditorCantidadPendienteServir.MinValue = 0;
            this.objZalvovexNumericEditorCantidadPendienteServir.ModificableDiseño = true;
            this.objZalvovexNumericEditorCantidadPendienteServir.ModificableHabilitado = true;
            this.objZalvovexNumericEditorCantidadPendienteServir.ModificableVisible = true;
            this.objZalvovexNumericEditorCantidadPendienteServir.Name = "objZalvovexNumericEditorCantidadPendienteServir";
            this.objZalvovexNumericEditorCantidadPendienteServir.Nullable = true;
            this.objZalvovexNumericEditorCantidadPendienteServir.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorCantidadPendienteServir.PromptChar = ' ';
            this.objZalvovexNumericEditorCantidadPendienteServir.ZalvovexVisible = true;
            this.objZalvovexNumericEditorCantidadPendienteServir.Size = new System.Drawing.Size(112, 21);
            this.objZalvovexNumericEditorCantidadPendienteServir.SoloLectura = false;
            this.objZalvovexNumericEditorCantidadPendienteServir.TabIndex = 41;
            this.objZalvovexNumericEditorCantidadPendienteServir.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditorCantidadPendienteServir.Value = null;
            // 
            // objLabel_CantidadPendienteServir
            // 
            this.objLabel_CantidadPendienteServir.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_CantidadPendienteServir.Location = new System.Drawing.Point(256, 175);
            this.objLabel_CantidadPendienteServir.Name = "objLabel_CantidadPendienteServir";
            this.objLabel_CantidadPendienteServir.Size = new System.Drawing.Size(128, 14);
            this.objLabel_CantidadPendienteServir.TabIndex = 40;
            this.objLabel_CantidadPendienteServir.Text = "Cantidad Pte. de Servir";
            // 
            // objZalvovexNumericEditorCantidadPendienteRecibir
            // 
            this.objZalvovexNumericEditorCantidadPendienteRecibir.Clave = false;
            this.objZalvovexNumericEditorCantidadPendienteRecibir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorCantidadPendienteRecibir.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorCantidadPendienteRecibir.Location = new System.Drawing.Point(384, 144);
            this.objZalvovexNumericEditorCantidadPendienteRecibir.MaskInput = "nnnnnnnnnn";
            this.objZalvovexNumericEditorCantidadPendienteRecibir.MaxValue = 1410065407;
            this.objZalvovexNumericEditorCantidadPendienteRecibir.MinValue = 0;
            this.objZalvovexNumericEditorCantidadPendienteRecibir.ModificableDiseño = true;
            this.objZalvovexNumericEditorCantidadPendienteRecibir.ModificableHabilitado = true;
            this.objZalvovexNumericEditorCantidadPendienteRecibir.ModificableVisible = true;
            this.objZalvovexNumericEditorCantidadPendienteRecibir.Name = "objZalvovexNumericEditorCantidadPendienteRecibir";
            this.objZalvovexNumericEditorCantidadPendienteRecibir.Nullable = true;
            this.objZalvovexNumericEditorCantidadPendienteRecibir.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorCantidadPendienteRecibir.PromptChar = ' ';
            this.objZalvovexNumericEditorCantidadPendienteRecibir.ZalvovexVisible = true;
            this.objZalvovexNumericEditorCantidadPendienteRecibir.Size = new System.Drawing.Size(112, 21);
            this.objZalvovexNumericEditorCantidadPendienteRecibir.SoloLectura = false;
            this.objZalvovexNumericEditorCantidadPendienteRecibir.TabIndex = 39;
            this.objZalvovexNumericEditorCantidadPendienteRecibir.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditorCantidadPendienteRecibir.Value = null;
            // 
            // objLabel_CantidadPendienteRecibir
            // 
            this.objLabel_CantidadPendienteRecibir.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_CantidadPendienteRecibir.Location = new System.Drawing.Point(256, 151);
            this.objLabel_CantidadPendienteRecibir.Name = "objLabel_CantidadPendienteRecibir";
            this.objLabel_CantidadPendienteRecibir.Size = new System.Drawing.Size(112, 14);
            this.objLabel_CantidadPendienteRecibir.TabIndex = 38;
            this.objLabel_CantidadPendienteRecibir.Text = "Cantidad Pte. Recibir";
            // 
            // objZalvovexNumericEditorPrecioVenta
            // 
            this.objZalvovexNumericEditorPrecioVenta.Clave = false;
            this.objZalvovexNumericEditorPrecioVenta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorPrecioVenta.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorPrecioVenta.Location = new System.Drawing.Point(96, 168);
            this.objZalvovexNumericEditorPrecioVenta.MaskInput = "nnnnnnnnnn";
            this.objZalvovexNumericEditorPrecioVenta.MaxValue = 1410065407;
            this.objZalvovexNumericEditorPrecioVenta.MinValue = 0;
            this.objZalvovexNumericEditorPrecioVenta.ModificableDiseño = true;
            this.objZalvovexNumericEditorPrecioVenta.ModificableHabilitado = true;
            this.objZalvovexNumericEditorPrecioVenta.ModificableVisible = true;
            this.objZalvovexNumericEditorPrecioVenta.Name = "objZalvovexNumericEditorPrecioVenta";
            this.objZalvovexNumericEditorPrecioVenta.Nullable = true;
            this.objZalvovexNumericEditorPrecioVenta.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorPrecioVenta.PromptChar = ' ';
            this.objZalvovexNumericEditorPrecioVenta.ZalvovexVisible = true;
            this.objZalvovexNumericEditorPrecioVenta.Size = new System.Drawing.Size(144, 21);
            this.objZalvovexNumericEditorPrecioVenta.SoloLectura = false;
            this.objZalvovexNumericEditorPrecioVenta.TabIndex = 37;
            this.objZalvovexNumericEditorPrecioVenta.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditorPrecioVenta.Value = null;
            // 
            // objLabel_Precioventa
            // 
            this.objLabel_Precioventa.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_Precioventa.Location = new System.Drawing.Point(8, 175);
            this.objLabel_Precioventa.Name = "objLabel_Precioventa";
            this.objLabel_Precioventa.Size = new System.Drawing.Size(93, 14);
            this.objLabel_Precioventa.TabIndex = 36;
            this.objLabel_Precioventa.Text = "Precio Venta";
            // 
            // objZalvovexNumericEditorPrecioUltimaCompra
            // 
            this.objZalvovexNumericEditorPrecioUltimaCompra.Clave = false;
            this.objZalvovexNumericEditorPrecioUltimaCompra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorPrecioUltimaCompra.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorPrecioUltimaCompra.Location = new System.Drawing.Point(96, 144);
            this.objZalvovexNumericEditorPrecioUltimaCompra.MaskInput = "nnnnnnnnnn";
            this.objZalvovexNumericEditorPrecioUltimaCompra.MaxValue = 1410065407;
            this.objZalvovexNumericEditorPrecioUltimaCompra.MinValue = 0;
            this.objZalvovexNumericEditorPrecioUltimaCompra.ModificableDiseño = true;
            this.objZalvovexNumericEditorPrecioUltimaCompra.ModificableHabilitado = true;
            this.objZalvovexNumericEditorPrecioUltimaCompra.ModificableVisible = true;
            this.objZalvovexNumericEditorPrecioUltimaCompra.Name = "objZalvovexNumericEditorPrecioUltimaCompra";
            this.objZalvovexNumericEditorPrecioUltimaCompra.Nullable = true;
            this.objZalvovexNumericEditorPrecioUltimaCompra.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorPrecioUltimaCompra.PromptChar = ' ';
            this.objZalvovexNumericEditorPrecioUltimaCompra.ZalvovexVisible = true;
            this.objZalvovexNumericEditorPrecioUltimaCompra.Size = new System.Drawing.Size(144, 21);
            this.objZalvovexNumericEditorPrecioUltimaCompra.SoloLectura = false;
            this.objZalvovexNumericEditorPrecioUltimaCompra.TabIndex = 35;
            this.objZalvovexNumericEditorPrecioUltimaCompra.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditorPrecioUltimaCompra.Value = null;
            // 
            // objZalvovexButtonBuscarCtaCompras
            // 
            this.objZalvovexButtonBuscarCtaCompras.AcceptsFocus = false;
            this.objZalvovexButtonBuscarCtaCompras.Clave = false;
            this.objZalvovexButtonBuscarCtaCompras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarCtaCompras.Location = new System.Drawing.Point(224, 120);
            this.objZalvovexButtonBuscarCtaCompras.ModificableDiseño = true;
            this.objZalvovexButtonBuscarCtaCompras.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarCtaCompras.ModificableVisible = true;
            this.objZalvovexButtonBuscarCtaCompras.Name = "objZalvovexButtonBuscarCtaCompras";
            this.objZalvovexButtonBuscarCtaCompras.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarCtaCompras.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBuscarCtaCompras.SoloLectura = false;
            this.objZalvovexButtonBuscarCtaCompras.TabIndex = 34;
            this.objZalvovexButtonBuscarCtaCompras.TabStop = false;
            this.objZalvovexButtonBuscarCtaCompras.Click += new System.EventHandler(this.objZalvovexButtonBuscarCtaCompras_Click);
            // 
            // objZalvovexTextEditorCtaCompras
            // 
            this.objZalvovexTextEditorCtaCompras.AutoSize = false;
            this.objZalvovexTextEditorCtaCompras.Clave = false;
            this.objZalvovexTextEditorCtaCompras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCtaCompras.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCtaCompras.Location = new System.Drawing.Point(96, 121);
            this.objZalvovexTextEditorCtaCompras.MaxLength = 20;
            this.objZalvovexTextEditorCtaCompras.ModificableDiseño = true;
            this.objZalvovexTextEditorCtaCompras.ModificableHabilitado = true;
            this.objZalvovexTextEditorCtaCompras.ModificableVisible = false;
            this.objZalvovexTextEditorCtaCompras.Name = "objZalvovexTextEditorCtaCompras";
            this.objZalvovexTextEditorCtaCompras.ZalvovexVisible = true;
            this.objZalvovexTextEditorCtaCompras.Size = new System.Drawing.Size(120, 20);
            this.objZalvovexTextEditorCtaCompras.SoloLectura = false;
            this.objZalvovexTextEditorCtaCompras.TabIndex = 33;
            // 
            // objZalvovexTextEditorDescripcionCompras
            // 
            this.objZalvovexTextEditorDescripcionCompras.AutoSize = false;
            this.objZalvovexTextEditorDescripcionCompras.Clave = false;
            this.objZalvovexTextEditorDescripcionCompras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionCompras.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionCompras.Location = new System.Drawing.Point(264, 121);
            this.objZalvovexTextEditorDescripcionCompras.MaxLength = 30;
            this.objZalvovexTextEditorDescripcionCompras.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionCompras.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionCompras.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionCompras.Name = "objZalvovexTextEditorDescripcionCompras";
            this.objZalvovexTextEditorDescripcionCompras.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionCompras.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionCompras.Size = new System.Drawing.Size(232, 20);
            this.objZalvovexTextEditorDescripcionCompras.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionCompras.TabIndex = 32;
            // 
            // objZalvovexButtonBuscarCtaVentas
            // 
            this.objZalvovexButtonBuscarCtaVentas.AcceptsFocus = false;
            this.objZalvovexButtonBuscarCtaVentas.Clave = false;
            this.objZalvovexButtonBuscarCtaVentas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarCtaVentas.Location = new System.Drawing.Point(224, 95);
            this.objZalvovexButtonBuscarCtaVentas.ModificableDiseño = true;
            this.objZalvovexButtonBuscarCtaVentas.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarCtaVentas.ModificableVisible = true;
            this.objZalvovexButtonBuscarCtaVentas.Name = "objZalvovexButtonBuscarCtaVentas";
            this.objZalvovexButtonBuscarCtaVentas.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarCtaVentas.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBuscarCtaVentas.SoloLectura = false;
            this.objZalvovexButtonBuscarCtaVentas.TabIndex = 31;
            this.objZalvovexButtonBuscarCtaVentas.TabStop = false;
            this.objZalvovexButtonBuscarCtaVentas.Click += new System.EventHandler(this.objZalvovexButtonBuscarCtaVentas_Click);
            // 
            // objZalvovexTextEditorCtaVentas
            // 
            this.objZalvovexTextEditorCtaVentas.AutoSize = false;
            this.objZalvovexTextEditorCtaVentas.Clave = false;
            this.objZalvovexTextEditorCtaVentas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCtaVentas.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCtaVentas.Location = new System.Drawing.Point(96, 96);
            this.objZalvovexTextEditorCtaVentas.MaxLength = 20;
            this.objZalvovexTextEditorCtaVentas.ModificableDiseño = true;
            this.objZalvovexTextEditorCtaVentas.ModificableHabilitado = true;
            this.objZalvovexTextEditorCtaVentas.ModificableVisible = false;
            this.objZalvovexTextEditorCtaVentas.Name = "objZalvovexTextEditorCtaVentas";
            this.objZalvovexTextEditorCtaVentas.ZalvovexVisible = true;
            this.objZalvovexTextEditorCtaVentas.Size = new System.Drawing.Size(120, 20);
            this.objZalvovexTextEditorCtaVentas.SoloLectura = false;
            this.objZalvovexTextEditorCtaVentas.TabIndex = 30;
            // 
            // objLabel_Casillero
            // 
            this.objLabel_Casillero.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_Casillero.Location = new System.Drawing.Point(8, 78);
            this.objLabel_Casillero.Name = "objLabel_Casillero";
            this.objLabel_Casillero.Size = new System.Drawing.Size(48, 14);
            this.objLabel_Casillero.TabIndex = 29;
            this.objLabel_Casillero.Text = "Casillero";
            // 
            // objZalvovexNumericEditorPesoBruto
            // 
            this.objZalvovexNumericEditorPesoBruto.Clave = false;
            this.objZalvovexNumericEditorPesoBruto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorPesoBruto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorPesoBruto.Location = new System.Drawing.Point(592, 40);
            this.objZalvovexNumericEditorPesoBruto.MaskInput = "nnnnnnnnnn";
            this.objZalvovexNumericEditorPesoBruto.MaxValue = 1410065407;
            this.objZalvovexNumericEditorPesoBruto.MinValue = 0;
            this.objZalvovexNumericEditorPesoBruto.ModificableDiseño = true;
            this.objZalvovexNumericEditorPesoBruto.ModificableHabilitado = true;
            this.objZalvovexNumericEditorPesoBruto.ModificableVisible = true;
            this.objZalvovexNumericEditorPesoBruto.Name = "objZalvovexNumericEditorPesoBruto";
            this.objZalvovexNumericEditorPesoBruto.Nullable = true;
            this.objZalvovexNumericEditorPesoBruto.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorPesoBruto.PromptChar = ' ';
            this.objZalvovexNumericEditorPesoBruto.ZalvovexVisible = true;
            this.objZalvovexNumericEditorPesoBruto.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexNumericEditorPesoBruto.SoloLectura = false;
            this.objZalvovexNumericEditorPesoBruto.TabIndex = 28;
            this.objZalvovexNumericEditorPesoBruto.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditorPesoBruto.Value = null;
            // 
            // objLabel_PesoBruto
            // 
            this.objLabel_PesoBruto.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_PesoBruto.Location = new System.Drawing.Point(520, 45);
            this.objLabel_PesoBruto.Name = "objLabel_PesoBruto";
            this.objLabel_PesoBruto.Size = new System.Drawing.Size(64, 16);
            this.objLabel_PesoBruto.TabIndex = 27;
            this.objLabel_PesoBruto.Text = "Peso Bruto";
            // 
            // objLabel_Estado
            // 
            this.objLabel_Estado.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_Estado.Location = new System.Drawing.Point(520, 16);
            this.objLabel_Estado.Name = "objLabel_Estado";
            this.objLabel_Estado.Size = new System.Drawing.Size(72, 14);
            this.objLabel_Estado.TabIndex = 26;
            this.objLabel_Estado.Text = "Estado";
            // 
            // objZalvovexComboEditorEstado
            // 
            this.objZalvovexComboEditorEstado.Clave = false;
            this.objZalvovexComboEditorEstado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorEstado.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorEstado.Location = new System.Drawing.Point(592, 9);
            this.objZalvovexComboEditorEstado.MaxLength = 15;
            this.objZalvovexComboEditorEstado.ModificableDiseño = true;
            this.objZalvovexComboEditorEstado.ModificableHabilitado = true;
            this.objZalvovexComboEditorEstado.ModificableVisible = false;
            this.objZalvovexComboEditorEstado.Name = "objZalvovexComboEditorEstado";
            this.objZalvovexComboEditorEstado.ZalvovexVisible = true;
            this.objZalvovexComboEditorEstado.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexComboEditorEstado.SoloLectura = false;
            this.objZalvovexComboEditorEstado.TabIndex = 25;
            // 
            // objZalvovexNumericEditorPesoNeto
            // 
            this.objZalvovexNumericEditorPesoNeto.Clave = false;
            this.objZalvovexNumericEditorPesoNeto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorPesoNeto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorPesoNeto.Location = new System.Drawing.Point(408, 40);
            this.objZalvovexNumericEditorPesoNeto.MaskInput = "nnnnnnnnnn";
            this.objZalvovexNumericEditorPesoNeto.MaxValue = 1410065407;
            this.objZalvovexNumericEditorPesoNeto.MinValue = 0;
            this.objZalvovexNumericEditorPesoNeto.ModificableDiseño = true;
            this.objZalvovexNumericEditorPesoNeto.ModificableHabilitado = true;
            this.objZalvovexNumericEditorPesoNeto.ModificableVisible = true;
            this.objZalvovexNumericEditorPesoNeto.Name = "objZalvovexNumericEditorPesoNeto";
            this.objZalvovexNumericEditorPesoNeto.Nullable = true;
            this.objZalvovexNumericEditorPesoNeto.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorPesoNeto.PromptChar = ' ';
            this.objZalvovexNumericEditorPesoNeto.ZalvovexVisible = true;
            this.objZalvovexNumericEditorPesoNeto.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexNumericEditorPesoNeto.SoloLectura = false;
            this.objZalvovexNumericEditorPesoNeto.TabIndex = 24;
            this.objZalvovexNumericEditorPesoNeto.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditorPesoNeto.Value = null;
            // 
            // objLabel_TipoFacutra
            // 
            this.objLabel_TipoFacutra.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_TipoFacutra.Location = new System.Drawing.Point(160, 47);
            this.objLabel_TipoFacutra.Name = "objLabel_TipoFacutra";
            this.objLabel_TipoFacutra.Size = new System.Drawing.Size(72, 14);
            this.objLabel_TipoFacutra.TabIndex = 23;
            this.objLabel_TipoFacutra.Text = "Tipo Factura";
            // 
            // objZalvovexComboEditorTipoFactura
            // 
            this.objZalvovexComboEditorTipoFactura.Clave = false;
            this.objZalvovexComboEditorTipoFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipoFactura.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorTipoFactura.Location = new System.Drawing.Point(232, 40);
            this.objZalvovexComboEditorTipoFactura.MaxLength = 15;
            this.objZalvovexComboEditorTipoFactura.ModificableDiseño = true;
            this.objZalvovexComboEditorTipoFactura.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipoFactura.ModificableVisible = false;
            this.objZalvovexComboEditorTipoFactura.Name = "objZalvovexComboEditorTipoFactura";
            this.objZalvovexComboEditorTipoFactura.ZalvovexVisible = true;
            this.objZalvovexComboEditorTipoFactura.Size = new System.Drawing.Size(96, 21);
            this.objZalvovexComboEditorTipoFactura.SoloLectura = false;
            this.objZalvovexComboEditorTipoFactura.TabIndex = 22;
            // 
            // objLabel_Comision
            // 
            this.objLabel_Comision.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_Comision.Location = new System.Drawing.Point(8, 47);
            this.objLabel_Comision.Name = "objLabel_Comision";
            this.objLabel_Comision.Size = new System.Drawing.Size(56, 14);
            this.objLabel_Comision.TabIndex = 21;
            this.objLabel_Comision.Text = "Comisión";
            // 
            // objZalvovexComboEditorComision
            // 
            this.objZalvovexComboEditorComision.Clave = false;
            this.objZalvovexComboEditorComision.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorComision.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorComision.Location = new System.Drawing.Point(96, 40);
            this.objZalvovexComboEditorComision.MaxLength = 15;
            this.objZalvovexComboEditorComision.ModificableDiseño = true;
            this.objZalvovexComboEditorComision.ModificableHabilitado = true;
            this.objZalvovexComboEditorComision.ModificableVisible = false;
            this.objZalvovexComboEditorComision.Name = "objZalvovexComboEditorComision";
            this.objZalvovexComboEditorComision.ZalvovexVisible = true;
            this.objZalvovexComboEditorComision.Size = new System.Drawing.Size(48, 21);
            this.objZalvovexComboEditorComision.SoloLectura = false;
            this.objZalvovexComboEditorComision.TabIndex = 20;
            // 
            // objZalvovexButtonNuevaLinea
            // 
            this.objZalvovexButtonNuevaLinea.Clave = false;
            this.objZalvovexButtonNuevaLinea.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevaLinea.Location = new System.Drawing.Point(512, 72);
            this.objZalvovexButtonNuevaLinea.ModificableDiseño = true;
            this.objZalvovexButtonNuevaLinea.ModificableHabilitado = true;
            this.objZalvovexButtonNuevaLinea.ModificableVisible = true;
            this.objZalvovexButtonNuevaLinea.Name = "objZalvovexButtonNuevaLinea";
            this.objZalvovexButtonNuevaLinea.ZalvovexVisible = true;
            this.objZalvovexButtonNuevaLinea.Size = new System.Drawing.Size(96, 23);
            this.objZalvovexButtonNuevaLinea.SoloLectura = false;
            this.objZalvovexButtonNuevaLinea.TabIndex = 3;
            this.objZalvovexButtonNuevaLinea.Text = "Nueva Linea";
            // 
            // objZalvovexTextEditorCasillero
            // 
            this.objZalvovexTextEditorCasillero.AutoSize = false;
            this.objZalvovexTextEditorCasillero.Clave = false;
            this.objZalvovexTextEditorCasillero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCasillero.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCasillero.Location = new System.Drawing.Point(96, 72);
            this.objZalvovexTextEditorCasillero.MaxLength = 20;
            this.objZalvovexTextEditorCasillero.ModificableDiseño = true;
            this.objZalvovexTextEditorCasillero.ModificableHabilitado = true;
            this.objZalvovexTextEditorCasillero.ModificableVisible = false;
            this.objZalvovexTextEditorCasillero.Name = "objZalvovexTextEditorCasillero";
            this.objZalvovexTextEditorCasillero.ZalvovexVisible = true;
            this.objZalvovexTextEditorCasillero.Size = new System.Drawing.Size(120, 20);
            this.objZalvovexTextEditorCasillero.SoloLectura = false;
            this.objZalvovexTextEditorCasillero.TabIndex = 3;
            // 
            // objLabelPrecioUltimaCompra
            // 
            this.objLabelPrecioUltimaCompra.BackColor = System.Drawing.Color.Transparent;
            this.objLabelPrecioUltimaCompra.Location = new System.Drawing.Point(8, 151);
            this.objLabelPrecioUltimaCompra.Name = "objLabelPrecioUltimaCompra";
            this.objLabelPrecioUltimaCompra.Size = new System.Drawing.Size(93, 14);
            this.objLabelPrecioUltimaCompra.TabIndex = 6;
            this.objLabelPrecioUltimaCompra.Text = "Pre. Ult. Compra";
            // 
            // objLabel_CtaCompras
            // 
            this.objLabel_CtaCompras.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_CtaCompras.Location = new System.Drawing.Point(8, 127);
            this.objLabel_CtaCompras.Name = "objLabel_CtaCompras";
            this.objLabel_CtaCompras.Size = new System.Drawing.Size(76, 14);
            this.objLabel_CtaCompras.TabIndex = 4;
            this.objLabel_CtaCompras.Text = "Cta. Compras";
            // 
            // objLabel_CtaVentas
            // 
            this.objLabel_CtaVentas.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_CtaVentas.Location = new System.Drawing.Point(8, 102);
            this.objLabel_CtaVentas.Name = "objLabel_CtaVentas";
            this.objLabel_CtaVentas.Size = new System.Drawing.Size(72, 14);
            this.objLabel_CtaVentas.TabIndex = 0;
            this.objLabel_CtaVentas.Text = "Cta. Ventas";
            // 
            // objLabel_PesoNeto
            // 
            this.objLabel_PesoNeto.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_PesoNeto.Location = new System.Drawing.Point(344, 43);
            this.objLabel_PesoNeto.Name = "objLabel_PesoNeto";
            this.objLabel_PesoNeto.Size = new System.Drawing.Size(64, 18);
            this.objLabel_PesoNeto.TabIndex = 2;
            this.objLabel_PesoNeto.Text = "Peso Neto";
            // 
            // objZalvovexTextEditorDescripcionVentas
            // 
            this.objZalvovexTextEditorDescripcionVentas.AutoSize = false;
            this.objZalvovexTextEditorDescripcionVentas.Clave = false;
            this.objZalvovexTextEditorDescripcionVentas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionVentas.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionVentas.Location = new System.Drawing.Point(264, 96);
            this.objZalvovexTextEditorDescripcionVentas.MaxLength = 30;
            this.objZalvovexTextEditorDescripcionVentas.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionVentas.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionVentas.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionVentas.Name = "objZalvovexTextEditorDescripcionVentas";
            this.objZalvovexTextEditorDescripcionVentas.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionVentas.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionVentas.Size = new System.Drawing.Size(232, 20);
            this.objZalvovexTextEditorDescripcionVentas.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionVentas.TabIndex = 1;
            // 
            // objZalvovexTextEditorTipoIva
            // 
            this.objZalvovexTextEditorTipoIva.AutoSize = false;
            this.objZalvovexTextEditorTipoIva.Clave = false;
            this.objZalvovexTextEditorTipoIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorTipoIva.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorTipoIva.Location = new System.Drawing.Point(96, 10);
            this.objZalvovexTextEditorTipoIva.MaxLength = 5;
            this.objZalvovexTextEditorTipoIva.ModificableDiseño = true;
            this.objZalvovexTextEditorTipoIva.ModificableHabilitado = true;
            this.objZalvovexTextEditorTipoIva.ModificableVisible = false;
            this.objZalvovexTextEditorTipoIva.Name = "objZalvovexTextEditorTipoIva";
            this.objZalvovexTextEditorTipoIva.ZalvovexVisible = true;
            this.objZalvovexTextEditorTipoIva.Size = new System.Drawing.Size(56, 20);
            this.objZalvovexTextEditorTipoIva.SoloLectura = false;
            this.objZalvovexTextEditorTipoIva.TabIndex = 1;
            // 
            // objZalvovexButtonBuscarTipoIva
            // 
            this.objZalvovexButtonBuscarTipoIva.AcceptsFocus = false;
            this.objZalvovexButtonBuscarTipoIva.Clave = false;
            this.objZalvovexButtonBuscarTipoIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarTipoIva.Location = new System.Drawing.Point(160, 9);
            this.objZalvovexButtonBuscarTipoIva.ModificableDiseño = true;
            this.objZalvovexButtonBuscarTipoIva.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarTipoIva.ModificableVisible = true;
            this.objZalvovexButtonBuscarTipoIva.Name = "objZalvovexButtonBuscarTipoIva";
            this.objZalvovexButtonBuscarTipoIva.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarTipoIva.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBuscarTipoIva.SoloLectura = false;
            this.objZalvovexButtonBuscarTipoIva.TabIndex = 2;
            this.objZalvovexButtonBuscarTipoIva.TabStop = false;
            this.objZalvovexButtonBuscarTipoIva.Click += new System.EventHandler(this.objZalvovexButtonBuscarTipoIva_Click);
            // 
            // objLabel_TipoIva
            // 
            this.objLabel_TipoIva.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_TipoIva.Location = new System.Drawing.Point(8, 16);
            this.objLabel_TipoIva.Name = "objLabel_TipoIva";
            this.objLabel_TipoIva.Size = new System.Drawing.Size(48, 14);
            this.objLabel_TipoIva.TabIndex = 0;
            this.objLabel_TipoIva.Text = "Tipo Iva";
            // 
            // objZalvovexTextEditorDescripcionIva
            // 
            this.objZalvovexTextEditorDescripcionIva.AutoSize = false;
            this.objZalvovexTextEditorDescripcionIva.Clave = false;
            this.objZalvovexTextEditorDescripcionIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionIva.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionIva.Location = new System.Drawing.Point(192, 10);
            this.objZalvovexTextEditorDescripcionIva.MaxLength = 15;
            this.objZalvovexTextEditorDescripcionIva.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionIva.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionIva.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionIva.Name = "objZalvovexTextEditorDescripcionIva";
            this.objZalvovexTextEditorDescripcionIva.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionIva.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionIva.Size = new System.Drawing.Size(304, 20);
            this.objZalvovexTextEditorDescripcionIva.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionIva.TabIndex = 4;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexButtonNuevoPrecioProveedor);
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexWinGridProveedoresPrecio);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(732, 310);
            // 
            // objZalvovexButtonNuevoPrecioProveedor
            // 
            this.objZalvovexButtonNuevoPrecioProveedor.Clave = false;
            this.objZalvovexButtonNuevoPrecioProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevoPrecioProveedor.Location = new System.Drawing.Point(8, 16);
            this.objZalvovexButtonNuevoPrecioProveedor.ModificableDiseño = true;
            this.objZalvovexButtonNuevoPrecioProveedor.ModificableHabilitado = true;
            this.objZalvovexButtonNuevoPrecioProveedor.ModificableVisible = true;
            this.objZalvovexButtonNuevoPrecioProveedor.Name = "objZalvovexButtonNuevoPrecioProveedor";
            this.objZalvovexButtonNuevoPrecioProveedor.ZalvovexVisible = true;
            this.objZalvovexButtonNuevoPrecioProveedor.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonNuevoPrecioProveedor.SoloLectura = false;
            this.objZalvovexButtonNuevoPrecioProveedor.TabIndex = 0;
            this.objZalvovexButtonNuevoPrecioProveedor.Text = "Nueva Linea";
            // 
            // objZalvovexWinGridProveedoresPrecio
            // 
            this.objZalvovexWinGridProveedoresPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridProveedoresPrecio.Clave = false;
            this.objZalvovexWinGridProveedoresPrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridProveedoresPrecio.EventCounter = 0;
            this.objZalvovexWinGridProveedoresPrecio.Location = new System.Drawing.Point(8, 48);
            this.objZalvovexWinGridProveedoresPrecio.ModificableDiseño = true;
            this.objZalvovexWinGridProveedoresPrecio.ModificableHabilitado = true;
            this.objZalvovexWinGridProveedoresPrecio.ModificableVisible = false;
            this.objZalvovexWinGridProveedoresPrecio.Name = "objZalvovexWinGridProveedoresPrecio";
            this.objZalvovexWinGridProveedoresPrecio.ZalvovexVisible = true;
            this.objZalvovexWinGridProveedoresPrecio.Size = new System.Drawing.Size(704, 248);
            this.objZalvovexWinGridProveedoresPrecio.SoloLectura = false;
            this.objZalvovexWinGridProveedoresPrecio.TabIndex = 1;
            this.objZalvovexWinGridProveedoresPrecio.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButtonNuevoDesgloseArticulo2);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButtonNuevoDesgloseArticulo1);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexWinGridDesgloseArticulo2);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexWinGridDesgloseArticulo1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(732, 310);
            // 
            // objZalvovexButtonNuevoDesgloseArticulo2
            // 
            this.objZalvovexButtonNuevoDesgloseArticulo2.Clave = false;
            this.objZalvovexButtonNuevoDesgloseArticulo2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevoDesgloseArticulo2.Location = new System.Drawing.Point(392, 16);
            this.objZalvovexButtonNuevoDesgloseArticulo2.ModificableDiseño = true;
            this.objZalvovexButtonNuevoDesgloseArticulo2.ModificableHabilitado = true;
            this.objZalvovexButtonNuevoDesgloseArticulo2.ModificableVisible = true;
            this.objZalvovexButtonNuevoDesgloseArticulo2.Name = "objZalvovexButtonNuevoDesgloseArticulo2";
            this.objZalvovexButtonNuevoDesgloseArticulo2.ZalvovexVisible = true;
            this.objZalvovexButtonNuevoDesgloseArticulo2.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonNuevoDesgloseArticulo2.SoloLectura = false;
            this.objZalvovexButtonNuevoDesgloseArticulo2.TabIndex = 5;
            this.objZalvovexButtonNuevoDesgloseArticulo2.Text = "Nueva Linea";
            // 
            // objZalvovexButtonNuevoDesgloseArticulo1
            // 
            this.objZalvovexButtonNuevoDesgloseArticulo1.Clave = false;
            this.objZalvovexButtonNuevoDesgloseArticulo1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevoDesgloseArticulo1.Location = new System.Drawing.Point(48, 16);
            this.objZalvovexButtonNuevoDesgloseArticulo1.ModificableDiseño = true;
            this.objZalvovexButtonNuevoDesgloseArticulo1.ModificableHabilitado = true;
            this.objZalvovexButtonNuevoDesgloseArticulo1.ModificableVisible = true;
            this.objZalvovexButtonNuevoDesgloseArticulo1.Name = "objZalvovexButtonNuevoDesgloseArticulo1";
            this.objZalvovexButtonNuevoDesgloseArticulo1.ZalvovexVisible = true;
            this.objZalvovexButtonNuevoDesgloseArticulo1.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonNuevoDesgloseArticulo1.SoloLectura = false;
            this.objZalvovexButtonNuevoDesgloseArticulo1.TabIndex = 4;
            this.objZalvovexButtonNuevoDesgloseArticulo1.Text = "Nueva Linea";
            // 
            // objZalvovexWinGridDesgloseArticulo2
            // 
            this.objZalvovexWinGridDesgloseArticulo2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridDesgloseArticulo2.Clave = false;
            this.objZalvovexWinGridDesgloseArticulo2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridDesgloseArticulo2.EventCounter = 0;
            this.objZalvovexWinGridDesgloseArticulo2.Location = new System.Drawing.Point(392, 48);
            this.objZalvovexWinGridDesgloseArticulo2.ModificableDiseño = true;
            this.objZalvovexWinGridDesgloseArticulo2.ModificableHabilitado = true;
            this.objZalvovexWinGridDesgloseArticulo2.ModificableVisible = false;
            this.objZalvovexWinGridDesgloseArticulo2.Name = "objZalvovexWinGridDesgloseArticulo2";
            this.objZalvovexWinGridDesgloseArticulo2.ZalvovexVisible = true;
            this.objZalvovexWinGridDesgloseArticulo2.Size = new System.Drawing.Size(288, 208);
            this.objZalvovexWinGridDesgloseArticulo2.SoloLectura = false;
            this.objZalvovexWinGridDesgloseArticulo2.TabIndex = 3;
            this.objZalvovexWinGridDesgloseArticulo2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objZalvovexWinGridDesgloseArticulo1
            // 
            this.objZalvovexWinGridDesgloseArticulo1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridDesgloseArticulo1.Clave = false;
            this.objZalvovexWinGridDesgloseArticulo1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridDesgloseArticulo1.EventCounter = 0;
            this.objZalvovexWinGridDesgloseArticulo1.Location = new System.Drawing.Point(48, 48);
            this.objZalvovexWinGridDesgloseArticulo1.ModificableDiseño = true;
            this.objZalvovexWinGridDesgloseArticulo1.ModificableHabilitado = true;
            this.objZalvovexWinGridDesgloseArticulo1.ModificableVisible = false;
            this.objZalvovexWinGridDesgloseArticulo1.Name = "objZalvovexWinGridDesgloseArticulo1";
            this.objZalvovexWinGridDesgloseArticulo1.ZalvovexVisible = true;
            this.objZalvovexWinGridDesgloseArticulo1.Size = new System.Drawing.Size(288, 208);
            this.objZalvovexWinGridDesgloseArticulo1.SoloLectura = false;
            this.objZalvovexWinGridDesgloseArticulo1.TabIndex = 2;
            this.objZalvovexWinGridDesgloseArticulo1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objLabel_Posicion
            // 
            this.objLabel_Posicion.Location = new System.Drawing.Point(16, 168);
            this.objLabel_Posicion.Name = "objLabel_Posicion";
            this.objLabel_Posicion.Size = new System.Drawing.Size(8, 8);
            this.objLabel_Posicion.TabIndex = 33;
            // 
            // objZalvovexButtonEliminarArticulo
            // 
            this.objZalvovexButtonEliminarArticulo.Clave = false;
            this.objZalvovexButtonEliminarArticulo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonEliminarArticulo.Location = new System.Drawing.Point(120, 6);
            this.objZalvovexButtonEliminarArticulo.ModificableDiseño = true;
            this.objZalvovexButtonEliminarArticulo.ModificableHabilitado = true;
            this.objZalvovexButtonEliminarArticulo.ModificableVisible = true;
            this.objZalvovexButtonEliminarArticulo.Name = "objZalvovexButtonEliminarArticulo";
            this.objZalvovexButtonEliminarArticulo.ZalvovexVisible = true;
            this.objZalvovexButtonEliminarArticulo.Size = new System.Drawing.Size(120, 23);
            this.objZalvovexButtonEliminarArticulo.SoloLectura = false;
            this.objZalvovexButtonEliminarArticulo.TabIndex = 23;
            this.objZalvovexButtonEliminarArticulo.Text = "Eliminar Artículo";
            // 
            // objZalvovexButtonUltimo
            // 
            this.objZalvovexButtonUltimo.Clave = false;
            this.objZalvovexButtonUltimo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonUltimo.Location = new System.Drawing.Point(626, 6);
            this.objZalvovexButtonUltimo.ModificableDiseño = true;
            this.objZalvovexButtonUltimo.ModificableHabilitado = true;
            this.objZalvovexButtonUltimo.ModificableVisible = true;
            this.objZalvovexButtonUltimo.Name = "objZalvovexButtonUltimo";
            this.objZalvovexButtonUltimo.ZalvovexVisible = true;
            this.objZalvovexButtonUltimo.Size = new System.Drawing.Size(32, 23);
            this.objZalvovexButtonUltimo.SoloLectura = false;
            this.objZalvovexButtonUltimo.TabIndex = 32;
            this.objZalvovexButtonUltimo.Text = ">>";
            this.objZalvovexButtonUltimo.Click += new System.EventHandler(this.objZalvovexButtonUltimo_Click);
            // 
            // objZalvovexButtonAdelante
            // 
            this.objZalvovexButtonAdelante.Clave = false;
            this.objZalvovexButtonAdelante.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAdelante.Location = new System.Drawing.Point(602, 6);
            this.objZalvovexButtonAdelante.ModificableDiseño = true;
            this.objZalvovexButtonAdelante.ModificableHabilitado = true;
            this.objZalvovexButtonAdelante.ModificableVisible = true;
            this.objZalvovexButtonAdelante.Name = "objZalvovexButtonAdelante";
            this.objZalvovexButtonAdelante.ZalvovexVisible = true;
            this.objZalvovexButtonAdelante.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAdelante.SoloLectura = false;
            this.objZalvovexButtonAdelante.TabIndex = 31;
            this.objZalvovexButtonAdelante.Text = ">";
            this.objZalvovexButtonAdelante.Click += new System.EventHandler(this.objZalvovexButtonAdelante_Click);
            // 
            // objZalvovexButtonAtras
            // 
            this.objZalvovexButtonAtras.Clave = false;
            this.objZalvovexButtonAtras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAtras.Location = new System.Drawing.Point(465, 6);
            this.objZalvovexButtonAtras.ModificableDiseño = true;
            this.objZalvovexButtonAtras.ModificableHabilitado = true;
            this.objZalvovexButtonAtras.ModificableVisible = true;
            this.objZalvovexButtonAtras.Name = "objZalvovexButtonAtras";
            this.objZalvovexButtonAtras.ZalvovexVisible = true;
            this.objZalvovexButtonAtras.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAtras.SoloLectura = false;
            this.objZalvovexButtonAtras.TabIndex = 27;
            this.objZalvovexButtonAtras.Text = "<";
            this.objZalvovexButtonAtras.Click += new System.EventHandler(this.objZalvovexButtonAtras_Click);
            // 
            // objZalvovexButtonPrimero
            // 
            this.objZalvovexButtonPrimero.Clave = false;
            this.objZalvovexButtonPrimero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonPrimero.Location = new System.Drawing.Point(432, 6);
            this.objZalvovexButtonPrimero.ModificableDiseño = true;
            this.objZalvovexButtonPrimero.ModificableHabilitado = true;
            this.objZalvovexButtonPrimero.ModificableVisible = true;
            this.objZalvovexButtonPrimero.Name = "objZalvovexButtonPrimero";
            this.objZalvovexButtonPrimero.ZalvovexVisible = true;
            this.objZalvovexButtonPrimero.Size = new System.Drawing.Size(33, 23);
            this.objZalvovexButtonPrimero.SoloLectura = false;
            this.objZalvovexButtonPrimero.TabIndex = 26;
            this.objZalvovexButtonPrimero.Text = "<<";
            this.objZalvovexButtonPrimero.Click += new System.EventHandler(this.objZalvovexButtonPrimero_Click);
            // 
            // objZalvovexTextEditorNumeroRegistro
            // 
            this.objZalvovexTextEditorNumeroRegistro.AutoSize = false;
            this.objZalvovexTextEditorNumeroRegistro.Clave = false;
            this.objZalvovexTextEditorNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumeroRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNumeroRegistro.Enabled = false;
            this.objZalvovexTextEditorNumeroRegistro.Location = new System.Drawing.Point(490, 8);
            this.objZalvovexTextEditorNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableVisible = false;
            this.objZalvovexTextEditorNumeroRegistro.Name = "objZalvovexTextEditorNumeroRegistro";
            this.objZalvovexTextEditorNumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumeroRegistro.Size = new System.Drawing.Size(40, 20);
            this.objZalvovexTextEditorNumeroRegistro.SoloLectura = false;
            this.objZalvovexTextEditorNumeroRegistro.TabIndex = 28;
            // 
            // objZalvovexLabelNumeroRegistro
            // 
            this.objZalvovexLabelNumeroRegistro.Clave = false;
            this.objZalvovexLabelNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroRegistro.Location = new System.Drawing.Point(560, 10);
            this.objZalvovexLabelNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexLabelNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroRegistro.ModificableVisible = true;
            this.objZalvovexLabelNumeroRegistro.Name = "objZalvovexLabelNumeroRegistro";
            this.objZalvovexLabelNumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexLabelNumeroRegistro.Size = new System.Drawing.Size(40, 14);
            this.objZalvovexLabelNumeroRegistro.SoloLectura = false;
            this.objZalvovexLabelNumeroRegistro.TabIndex = 30;
            // 
            // objZalvovexButtonNuevoArticulo
            // 
            this.objZalvovexButtonNuevoArticulo.Clave = false;
            this.objZalvovexButtonNuevoArticulo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevoArticulo.Location = new System.Drawing.Point(8, 6);
            this.objZalvovexButtonNuevoArticulo.ModificableDiseño = true;
            this.objZalvovexButtonNuevoArticulo.ModificableHabilitado = true;
            this.objZalvovexButtonNuevoArticulo.ModificableVisible = true;
            this.objZalvovexButtonNuevoArticulo.Name = "objZalvovexButtonNuevoArticulo";
            this.objZalvovexButtonNuevoArticulo.ZalvovexVisible = true;
            this.objZalvovexButtonNuevoArticulo.Size = new System.Drawing.Size(112, 23);
            this.objZalvovexButtonNuevoArticulo.SoloLectura = false;
            this.objZalvovexButtonNuevoArticulo.TabIndex = 22;
            this.objZalvovexButtonNuevoArticulo.Text = "Nuevo Artículo";
            // 
            // objZalvovexLabelDe
            // 
            appearance1.TextHAlignAsString = "Left";
            this.objZalvovexLabelDe.Appearance = appearance1;
            this.objZalvovexLabelDe.Clave = false;
            this.objZalvovexLabelDe.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDe.Location = new System.Drawing.Point(512, 8);
            this.objZalvovexLabelDe.ModificableDiseño = true;
            this.objZalvovexLabelDe.ModificableHabilitado = true;
            this.objZalvovexLabelDe.ModificableVisible = true;
            this.objZalvovexLabelDe.Name = "objZalvovexLabelDe";
            this.objZalvovexLabelDe.ZalvovexVisible = true;
            this.objZalvovexLabelDe.Size = new System.Drawing.Size(19, 14);
            this.objZalvovexLabelDe.SoloLectura = false;
            this.objZalvovexLabelDe.TabIndex = 34;
            this.objZalvovexLabelDe.Text = "de";
            // 
            // objZalvovexButtonRefrescarArticulo
            // 
            this.objZalvovexButtonRefrescarArticulo.Clave = false;
            this.objZalvovexButtonRefrescarArticulo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescarArticulo.Location = new System.Drawing.Point(336, 6);
            this.objZalvovexButtonRefrescarArticulo.ModificableDiseño = true;
            this.objZalvovexButtonRefrescarArticulo.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescarArticulo.ModificableVisible = true;
            this.objZalvovexButtonRefrescarArticulo.Name = "objZalvovexButtonRefrescarArticulo";
            this.objZalvovexButtonRefrescarArticulo.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescarArticulo.Size = new System.Drawing.Size(96, 23);
            this.objZalvovexButtonRefrescarArticulo.SoloLectura = false;
            this.objZalvovexButtonRefrescarArticulo.TabIndex = 25;
            this.objZalvovexButtonRefrescarArticulo.Text = "Refrescar";
            // 
            // objZalvovexButtonConfirmarArticulo
            // 
            this.objZalvovexButtonConfirmarArticulo.Clave = false;
            this.objZalvovexButtonConfirmarArticulo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmarArticulo.Location = new System.Drawing.Point(240, 6);
            this.objZalvovexButtonConfirmarArticulo.ModificableDiseño = true;
            this.objZalvovexButtonConfirmarArticulo.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmarArticulo.ModificableVisible = true;
            this.objZalvovexButtonConfirmarArticulo.Name = "objZalvovexButtonConfirmarArticulo";
            this.objZalvovexButtonConfirmarArticulo.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmarArticulo.Size = new System.Drawing.Size(96, 23);
            this.objZalvovexButtonConfirmarArticulo.SoloLectura = false;
            this.objZalvovexButtonConfirmarArticulo.TabIndex = 24;
            this.objZalvovexButtonConfirmarArticulo.Text = "Confirmar";
            // 
            // zalvovexLabel5
            // 
            appearance2.TextHAlignAsString = "Left";
            this.zalvovexLabel5.Appearance = appearance2;
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel5.Location = new System.Drawing.Point(532, 10);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
            this.zalvovexLabel5.Size = new System.Drawing.Size(24, 14);
            this.zalvovexLabel5.SoloLectura = false;
            this.zalvovexLabel5.TabIndex = 29;
            this.zalvovexLabel5.Text = "de";
            // 
            // objZalvovexTabControlArticulos
            // 
            this.objZalvovexTabControlArticulos.Clave = false;
            this.objZalvovexTabControlArticulos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTabControlArticulos.Controls.Add(this.ultraTabSharedControlsPage1);
            this.objZalvovexTabControlArticulos.Controls.Add(this.objUltraTabPageControlArticulos);
            this.objZalvovexTabControlArticulos.Controls.Add(this.ultraTabPageControl3);
            this.objZalvovexTabControlArticulos.Controls.Add(this.ultraTabPageControl1);
            this.objZalvovexTabControlArticulos.Location = new System.Drawing.Point(8, 184);
            this.objZalvovexTabControlArticulos.ModificableDiseño = true;
            this.objZalvovexTabControlArticulos.ModificableHabilitado = true;
            this.objZalvovexTabControlArticulos.ModificableVisible = true;
            this.objZalvovexTabControlArticulos.Name = "objZalvovexTabControlArticulos";
            this.objZalvovexTabControlArticulos.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.objZalvovexTabControlArticulos.ZalvovexVisible = true;
            this.objZalvovexTabControlArticulos.Size = new System.Drawing.Size(736, 336);
            this.objZalvovexTabControlArticulos.SoloLectura = false;
            this.objZalvovexTabControlArticulos.TabIndex = 36;
            ultraTab1.Key = "Generales";
            ultraTab1.TabPage = this.objUltraTabPageControlArticulos;
            ultraTab1.Text = "Datos Generales";
            ultraTab2.Key = "Proveedores";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "Proveedores y Precios";
            ultraTab3.Key = "Desglose";
            ultraTab3.TabPage = this.ultraTabPageControl1;
            ultraTab3.Text = "Desglose Artículos";
            this.objZalvovexTabControlArticulos.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.objZalvovexTabControlArticulos.TabStop = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(732, 310);
            // 
            // objZalvovexButtonBuscarEmpresa
            // 
            this.objZalvovexButtonBuscarEmpresa.AcceptsFocus = false;
            this.objZalvovexButtonBuscarEmpresa.Clave = false;
            this.objZalvovexButtonBuscarEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarEmpresa.Location = new System.Drawing.Point(8, 40);
            this.objZalvovexButtonBuscarEmpresa.ModificableDiseño = true;
            this.objZalvovexButtonBuscarEmpresa.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarEmpresa.ModificableVisible = true;
            this.objZalvovexButtonBuscarEmpresa.Name = "objZalvovexButtonBuscarEmpresa";
            this.objZalvovexButtonBuscarEmpresa.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarEmpresa.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBuscarEmpresa.SoloLectura = false;
            this.objZalvovexButtonBuscarEmpresa.TabIndex = 37;
            this.objZalvovexButtonBuscarEmpresa.TabStop = false;
            this.objZalvovexButtonBuscarEmpresa.Click += new System.EventHandler(this.objZalvovexButtonBuscarEmpresa_Click);
            // 
            // objZalvovexButtonNuevaTarifa
            // 
            this.objZalvovexButtonNuevaTarifa.Clave = false;
            this.objZalvovexButtonNuevaTarifa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevaTarifa.Location = new System.Drawing.Point(14, -93);
            this.objZalvovexButtonNuevaTarifa.ModificableDiseño = true;
            this.objZalvovexButtonNuevaTarifa.ModificableHabilitado = true;
            this.objZalvovexButtonNuevaTarifa.ModificableVisible = true;
            this.objZalvovexButtonNuevaTarifa.Name = "objZalvovexButtonNuevaTarifa";
            this.objZalvovexButtonNuevaTarifa.ZalvovexVisible = true;
            this.objZalvovexButtonNuevaTarifa.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonNuevaTarifa.SoloLectura = false;
            this.objZalvovexButtonNuevaTarifa.TabIndex = 4;
            this.objZalvovexButtonNuevaTarifa.Text = "Nueva Linea";
            // 
            // objZalvovexPanelArticulos
            // 
            this.objZalvovexPanelArticulos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelArticulos.Clave = false;
            this.objZalvovexPanelArticulos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelArticulos.Controls.Add(this.objZalvovexTextEditorSubfamilia);
            this.objZalvovexPanelArticulos.Controls.Add(this.objZalvovexButtonBuscarSubfamilia);
            this.objZalvovexPanelArticulos.Controls.Add(this.objZalvovexTextEditorDescripcionSubfamilia);
            this.objZalvovexPanelArticulos.Controls.Add(this.objLabel_Subfamilia);
            this.objZalvovexPanelArticulos.Controls.Add(this.objZalvovexTextEditorFamilia);
            this.objZalvovexPanelArticulos.Controls.Add(this.objZalvovexButtonBuscarFamilia);
            this.objZalvovexPanelArticulos.Controls.Add(this.objZalvovexTextEditorDescripcionFamilia);
            this.objZalvovexPanelArticulos.Controls.Add(this.objLabel_Familia);
            this.objZalvovexPanelArticulos.Controls.Add(this.objZalvovexTextEditorCodigo);
            this.objZalvovexPanelArticulos.Controls.Add(this.objZalvovexButtonBuscarArticulo);
            this.objZalvovexPanelArticulos.Controls.Add(this.objZalvovexTextEditorDescripcionArticulo);
            this.objZalvovexPanelArticulos.Controls.Add(this.objLabel_Codigo);
            this.objZalvovexPanelArticulos.Location = new System.Drawing.Point(8, 72);
            this.objZalvovexPanelArticulos.ModificableDiseño = true;
            this.objZalvovexPanelArticulos.ModificableHabilitado = true;
            this.objZalvovexPanelArticulos.ModificableVisible = false;
            this.objZalvovexPanelArticulos.Name = "objZalvovexPanelArticulos";
            this.objZalvovexPanelArticulos.ZalvovexVisible = true;
            this.objZalvovexPanelArticulos.Size = new System.Drawing.Size(736, 88);
            this.objZalvovexPanelArticulos.SoloLectura = false;
            this.objZalvovexPanelArticulos.TabIndex = 39;
            // 
            // objZalvovexTextEditorSubfamilia
            // 
            this.objZalvovexTextEditorSubfamilia.AutoSize = false;
            this.objZalvovexTextEditorSubfamilia.Clave = false;
            this.objZalvovexTextEditorSubfamilia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorSubfamilia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorSubfamilia.Location = new System.Drawing.Point(96, 59);
            this.objZalvovexTextEditorSubfamilia.MaxLength = 5;
            this.objZalvovexTextEditorSubfamilia.ModificableDiseño = true;
            this.objZalvovexTextEditorSubfamilia.ModificableHabilitado = true;
            this.objZalvovexTextEditorSubfamilia.ModificableVisible = false;
            this.objZalvovexTextEditorSubfamilia.Name = "objZalvovexTextEditorSubfamilia";
            this.objZalvovexTextEditorSubfamilia.ZalvovexVisible = true;
            this.objZalvovexTextEditorSubfamilia.Size = new System.Drawing.Size(104, 20);
            this.objZalvovexTextEditorSubfamilia.SoloLectura = false;
            this.objZalvovexTextEditorSubfamilia.TabIndex = 25;
            // 
            // objZalvovexButtonBuscarSubfamilia
            // 
            this.objZalvovexButtonBuscarSubfamilia.AcceptsFocus = false;
            this.objZalvovexButtonBuscarSubfamilia.Clave = false;
            this.objZalvovexButtonBuscarSubfamilia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarSubfamilia.Location = new System.Drawing.Point(208, 58);
            this.objZalvovexButtonBuscarSubfamilia.ModificableDiseño = true;
            this.objZalvovexButtonBuscarSubfamilia.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarSubfamilia.ModificableVisible = true;
            this.objZalvovexButtonBuscarSubfamilia.Name = "objZalvovexButtonBuscarSubfamilia";
            this.objZalvovexButtonBuscarSubfamilia.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarSubfamilia.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBuscarSubfamilia.SoloLectura = false;
            this.objZalvovexButtonBuscarSubfamilia.TabIndex = 26;
            this.objZalvovexButtonBuscarSubfamilia.TabStop = false;
            this.objZalvovexButtonBuscarSubfamilia.Click += new System.EventHandler(this.objZalvovexButtonBuscarSubfamilia_Click);
            // 
            // objZalvovexTextEditorDescripcionSubfamilia
            // 
            this.objZalvovexTextEditorDescripcionSubfamilia.AutoSize = false;
            this.objZalvovexTextEditorDescripcionSubfamilia.Clave = false;
            this.objZalvovexTextEditorDescripcionSubfamilia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionSubfamilia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionSubfamilia.Location = new System.Drawing.Point(240, 59);
            this.objZalvovexTextEditorDescripcionSubfamilia.MaxLength = 15;
            this.objZalvovexTextEditorDescripcionSubfamilia.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionSubfamilia.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionSubfamilia.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionSubfamilia.Name = "objZalvovexTextEditorDescripcionSubfamilia";
            this.objZalvovexTextEditorDescripcionSubfamilia.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionSubfamilia.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionSubfamilia.Size = new System.Drawing.Size(264, 20);
            this.objZalvovexTextEditorDescripcionSubfamilia.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionSubfamilia.TabIndex = 27;
            // 
            // objLabel_Subfamilia
            // 
            this.objLabel_Subfamilia.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_Subfamilia.Location = new System.Drawing.Point(8, 65);
            this.objLabel_Subfamilia.Name = "objLabel_Subfamilia";
            this.objLabel_Subfamilia.Size = new System.Drawing.Size(64, 14);
            this.objLabel_Subfamilia.TabIndex = 24;
            this.objLabel_Subfamilia.Text = "Subfamilia";
            // 
            // objZalvovexTextEditorFamilia
            // 
            this.objZalvovexTextEditorFamilia.AutoSize = false;
            this.objZalvovexTextEditorFamilia.Clave = false;
            this.objZalvovexTextEditorFamilia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorFamilia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorFamilia.Location = new System.Drawing.Point(96, 35);
            this.objZalvovexTextEditorFamilia.MaxLength = 5;
            this.objZalvovexTextEditorFamilia.ModificableDiseño = true;
            this.objZalvovexTextEditorFamilia.ModificableHabilitado = true;
            this.objZalvovexTextEditorFamilia.ModificableVisible = false;
            this.objZalvovexTextEditorFamilia.Name = "objZalvovexTextEditorFamilia";
            this.objZalvovexTextEditorFamilia.ZalvovexVisible = true;
            this.objZalvovexTextEditorFamilia.Size = new System.Drawing.Size(104, 20);
            this.objZalvovexTextEditorFamilia.SoloLectura = false;
            this.objZalvovexTextEditorFamilia.TabIndex = 21;
            // 
            // objZalvovexButtonBuscarFamilia
            // 
            this.objZalvovexButtonBuscarFamilia.AcceptsFocus = false;
            this.objZalvovexButtonBuscarFamilia.Clave = false;
            this.objZalvovexButtonBuscarFamilia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarFamilia.Location = new System.Drawing.Point(208, 34);
            this.objZalvovexButtonBuscarFamilia.ModificableDiseño = true;
            this.objZalvovexButtonBuscarFamilia.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarFamilia.ModificableVisible = true;
            this.objZalvovexButtonBuscarFamilia.Name = "objZalvovexButtonBuscarFamilia";
            this.objZalvovexButtonBuscarFamilia.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarFamilia.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBuscarFamilia.SoloLectura = false;
            this.objZalvovexButtonBuscarFamilia.TabIndex = 22;
            this.objZalvovexButtonBuscarFamilia.TabStop = false;
            this.objZalvovexButtonBuscarFamilia.Click += new System.EventHandler(this.objZalvovexButtonBuscarFamilia_Click);
            // 
            // objZalvovexTextEditorDescripcionFamilia
            // 
            this.objZalvovexTextEditorDescripcionFamilia.AutoSize = false;
            this.objZalvovexTextEditorDescripcionFamilia.Clave = false;
            this.objZalvovexTextEditorDescripcionFamilia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionFamilia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionFamilia.Location = new System.Drawing.Point(240, 35);
            this.objZalvovexTextEditorDescripcionFamilia.MaxLength = 15;
            this.objZalvovexTextEditorDescripcionFamilia.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionFamilia.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionFamilia.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionFamilia.Name = "objZalvovexTextEditorDescripcionFamilia";
            this.objZalvovexTextEditorDescripcionFamilia.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionFamilia.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionFamilia.Size = new System.Drawing.Size(264, 20);
            this.objZalvovexTextEditorDescripcionFamilia.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionFamilia.TabIndex = 23;
            // 
            // objLabel_Familia
            // 
            this.objLabel_Familia.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_Familia.Location = new System.Drawing.Point(8, 41);
            this.objLabel_Familia.Name = "objLabel_Familia";
            this.objLabel_Familia.Size = new System.Drawing.Size(81, 14);
            this.objLabel_Familia.TabIndex = 20;
            this.objLabel_Familia.Text = "Familia";
            // 
            // objZalvovexTextEditorCodigo
            // 
            this.objZalvovexTextEditorCodigo.AutoSize = false;
            this.objZalvovexTextEditorCodigo.Clave = false;
            this.objZalvovexTextEditorCodigo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigo.Location = new System.Drawing.Point(96, 11);
            this.objZalvovexTextEditorCodigo.MaxLength = 5;
            this.objZalvovexTextEditorCodigo.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigo.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigo.ModificableVisible = false;
            this.objZalvovexTextEditorCodigo.Name = "objZalvovexTextEditorCodigo";
            this.objZalvovexTextEditorCodigo.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigo.Size = new System.Drawing.Size(136, 20);
            this.objZalvovexTextEditorCodigo.SoloLectura = false;
            this.objZalvovexTextEditorCodigo.TabIndex = 16;
            // 
            // objZalvovexButtonBuscarArticulo
            // 
            this.objZalvovexButtonBuscarArticulo.AcceptsFocus = false;
            this.objZalvovexButtonBuscarArticulo.Clave = false;
            this.objZalvovexButtonBuscarArticulo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarArticulo.Location = new System.Drawing.Point(240, 10);
            this.objZalvovexButtonBuscarArticulo.ModificableDiseño = true;
            this.objZalvovexButtonBuscarArticulo.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarArticulo.ModificableVisible = true;
            this.objZalvovexButtonBuscarArticulo.Name = "objZalvovexButtonBuscarArticulo";
            this.objZalvovexButtonBuscarArticulo.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarArticulo.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBuscarArticulo.SoloLectura = false;
            this.objZalvovexButtonBuscarArticulo.TabIndex = 17;
            this.objZalvovexButtonBuscarArticulo.TabStop = false;
            this.objZalvovexButtonBuscarArticulo.Click += new System.EventHandler(this.objZalvovexButtonBuscarArticulo_Click);
            // 
            // objZalvovexTextEditorDescripcionArticulo
            // 
            this.objZalvovexTextEditorDescripcionArticulo.AutoSize = false;
            this.objZalvovexTextEditorDescripcionArticulo.Clave = false;
            this.objZalvovexTextEditorDescripcionArticulo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionArticulo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionArticulo.Location = new System.Drawing.Point(272, 11);
            this.objZalvovexTextEditorDescripcionArticulo.MaxLength = 15;
            this.objZalvovexTextEditorDescripcionArticulo.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionArticulo.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionArticulo.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionArticulo.Name = "objZalvovexTextEditorDescripcionArticulo";
            this.objZalvovexTextEditorDescripcionArticulo.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionArticulo.Size = new System.Drawing.Size(328, 20);
            this.objZalvovexTextEditorDescripcionArticulo.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionArticulo.TabIndex = 19;
            // 
            // objLabel_Codigo
            // 
            this.objLabel_Codigo.BackColor = System.Drawing.Color.Transparent;
            this.objLabel_Codigo.Location = new System.Drawing.Point(8, 17);
            this.objLabel_Codigo.Name = "objLabel_Codigo";
            this.objLabel_Codigo.Size = new System.Drawing.Size(81, 14);
            this.objLabel_Codigo.TabIndex = 15;
            this.objLabel_Codigo.Text = "Código Articulo";
            // 
            // objZalvovexTextEditorEmpresa
            // 
            this.objZalvovexTextEditorEmpresa.AutoSize = false;
            this.objZalvovexTextEditorEmpresa.Clave = false;
            this.objZalvovexTextEditorEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorEmpresa.Location = new System.Drawing.Point(48, 41);
            this.objZalvovexTextEditorEmpresa.MaxLength = 15;
            this.objZalvovexTextEditorEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorEmpresa.Name = "objZalvovexTextEditorEmpresa";
            this.objZalvovexTextEditorEmpresa.ReadOnly = true;
            this.objZalvovexTextEditorEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorEmpresa.Size = new System.Drawing.Size(80, 20);
            this.objZalvovexTextEditorEmpresa.SoloLectura = true;
            this.objZalvovexTextEditorEmpresa.TabIndex = 40;
            // 
            // objZalvovexTextEditorDescripcionEmpresa
            // 
            this.objZalvovexTextEditorDescripcionEmpresa.AutoSize = false;
            this.objZalvovexTextEditorDescripcionEmpresa.Clave = false;
            this.objZalvovexTextEditorDescripcionEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionEmpresa.Location = new System.Drawing.Point(40, 41);
            this.objZalvovexTextEditorDescripcionEmpresa.MaxLength = 15;
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionEmpresa.Name = "objZalvovexTextEditorDescripcionEmpresa";
            this.objZalvovexTextEditorDescripcionEmpresa.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionEmpresa.Size = new System.Drawing.Size(552, 20);
            this.objZalvovexTextEditorDescripcionEmpresa.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionEmpresa.TabIndex = 41;
            // 
            // FormImputacionArticulos
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(752, 533);
            this.Controls.Add(this.objZalvovexTextEditorDescripcionEmpresa);
            this.Controls.Add(this.objZalvovexTextEditorEmpresa);
            this.Controls.Add(this.objZalvovexPanelArticulos);
            this.Controls.Add(this.objZalvovexButtonBuscarEmpresa);
            this.Controls.Add(this.objZalvovexTabControlArticulos);
            this.Controls.Add(this.objLabel_Posicion);
            this.Controls.Add(this.objZalvovexButtonEliminarArticulo);
            this.Controls.Add(this.objZalvovexButtonUltimo);
            this.Controls.Add(this.objZalvovexButtonAdelante);
            this.Controls.Add(this.objZalvovexButtonAtras);
            this.Controls.Add(this.objZalvovexButtonPrimero);
            this.Controls.Add(this.objZalvovexTextEditorNumeroRegistro);
            this.Controls.Add(this.objZalvovexLabelNumeroRegistro);
            this.Controls.Add(this.objZalvovexButtonNuevoArticulo);
            this.Controls.Add(this.objZalvovexLabelDe);
            this.Controls.Add(this.objZalvovexButtonRefrescarArticulo);
            this.Controls.Add(this.objZalvovexButtonConfirmarArticulo);
            this.Controls.Add(this.zalvovexLabel5);
            this.Name = "FormImputacionArticulos";
            this.Text = "A/B/C/M Articulos";
            this.Closed += new System.EventHandler(this.FormImputacionArticulos_Closed);
            this.objUltraTabPageControlArticulos.ResumeLayout(false);
            this.objUltraTabPageControlArticulos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDescuentoArticulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorDiasVtaStockMinimo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMargenReal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMargenTeorico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorStockActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorStockMinimo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorStockInicial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidadEnvase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCantidadPendienteServir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCantidadPendienteRecibir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPrecioVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPrecioUltimaCompra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCtaCompras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCompras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCtaVentas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPesoBruto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorEstado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPesoNeto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorComision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCasillero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionVentas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTipoIva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionIva)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridProveedoresPrecio)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDesgloseArticulo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDesgloseArticulo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlArticulos)).EndInit();
            this.objZalvovexTabControlArticulos.ResumeLayout(false);
            this.objZalvovexPanelArticulos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSubfamilia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionSubfamilia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFamilia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionFamilia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionEmpresa)).EndInit();
            this.ResumeLayout(false);
        }

        //COMPONENTES INTERNOS

        private void cargarDibujosBotones()
        {
            // Gives each action button its icon. Every lookup button shares the same search image.
            objZalvovexButtonConfirmarArticulo.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            objZalvovexButtonEliminarArticulo.Appearance.Image = IxraRex.Imagenes.GetBotonEliminar();
            objZalvovexButtonBuscarArticulo.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonRefrescarArticulo.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
            objZalvovexButtonNuevoArticulo.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarRegistro();

            // The discount tab's add-row button and the supplier tab's add-row button use the same
            // insert-line image.
            objZalvovexButtonNuevaLinea.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();

            objZalvovexButtonBuscarEmpresa.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();

            objZalvovexButtonBuscarFamilia.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarSubfamilia.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarTipoIva.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarCtaCompras.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarCtaVentas.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();

            objZalvovexButtonNuevoPrecioProveedor.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();
        }

        /// <summary>
        /// Fills the three combos before the header helper binds them to ArtEst, ArtComSN and
        /// ArtTFac. Binding first would leave them without items. CargarComboSiNo receives the
        /// combo by reference, while the other two receive it by value.
        /// </summary>
        private void CargarCombos()
        {
            Combos.CargarComboSiNo(ref objZalvovexComboEditorComision);
            Combos.cargarComboTipoFacturaArticulo(objZalvovexComboEditorTipoFactura);
            Combos.CargarCombEstadoArticulo(objZalvovexComboEditorEstado);
        }

        /// <summary>
        /// Sets up the general tab in a fixed order: images and combos, then the discount grid,
        /// then the header helper with its buttons and editor bindings, then Inicializar. Only
        /// after that are the supplier grid and descriptions built from the first record's company
        /// and code.
        /// </summary>
        private void InicializeTabArticulosPrincipal()
        {
            cargarDibujosBotones();
            CargarCombos();

            // The table and dataset are passed by reference to the helpers. The dataset is shared
            // between the discount grid and the header helper, so both work on the same data.
            DataTable objDataTable = new DataTable();            
            BBDD bd = Comunicacion.BBDDOrathor.GetConexionPrincipal();
            DataSet objDataSet = new DataSet();

            string strSQLSelect = SQLOrathor.Tablas.GArticul.SelectArticulo();
            // Unlike the supplier query, this query has no WHERE clause in this code. It is handed
            // to the header helper together with the detail table name GALDto.
            string strSQLSelectDescuentos = "SELECT EmiBCod, ArtCod, ArtLDto, ArtPDto FROM GALDto";

            // Wraps the discount grid over the shared dataset and table GALDto.
            objZalvovexGridClassArticulosDescuento = new ZalvovexGridClass(ref objZalvovexWinGridDescuentoArticulos, ref objDataSet, false, bd, new string[] { "GALDto" });
            // The after-row-insert event is turned off before the events are wired.
            objZalvovexGridClassArticulosDescuento.anularEventoAfterRowInsert();
            objZalvovexGridClassArticulosDescuento.inicializarEventos();

            // The company and article columns use the flag pattern false, true, false. The line
            // and percent columns use false, false, true. The supplier grid splits its key and
            // data columns the same way.
            objZalvovexGridClassArticulosDescuento.InsertarColumnaGrid("EmiBCod", "Empresa", 80, 50, 240, 10,false, true, false, "Derecha", 0);
            objZalvovexGridClassArticulosDescuento.InsertarColumnaGrid("ArtCod", "C. Artículo", 80, 50, 240, 15,false, true, false, "Izquierda", 0);
            objZalvovexGridClassArticulosDescuento.InsertarColumnaGrid("ArtLDto", "Línea Dto.", 80, 50, 240, 3, false, false, true, "Izquierda",0);
            objZalvovexGridClassArticulosDescuento.InsertarColumnaGrid("ArtPDto", "% Dto.", 80, 50, 240, 6,false, false, true, "Izquierda", 0);

            // The grid id comes from the grid's Tag, so the Tag must be set before IdGrid is read.
            // A null Tag would throw on ToString. This grid gets suffix -2 and the supplier grid
            // gets -1.
            objZalvovexGridClassArticulosDescuento.IdFormulario = "0700130";
            objZalvovexWinGridDescuentoArticulos.Tag = "0700130-2";
            objZalvovexGridClassArticulosDescuento.IdGrid = objZalvovexWinGridDescuentoArticulos.Tag.ToString();

            // Roles
            Boolean bTienePermisos = false;
            // rol keeps the last role examined. It is read only when the flag is true, and in that
            // case it is the role that granted permission.
            RolOrathor rol = null;
            // Takes the first of the user's roles that has permission on 0700130. For roles A
            // (no), B (yes), C (yes), the loop stops at i = 1 and IdRol becomes B's code. With no
            // roles, or none allowed, IdRol is never set.
            roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);

            for (int i = 0; i < roles.getSize() && !bTienePermisos; i++)
            {
                rol = roles.getAt(i);
                bTienePermisos = rol.tienePermisos("0700130");
            }
            if (bTienePermisos == true)
                objZalvovexGridClassArticulosDescuento.IdRol = rol.Codigo;

            // The discount percent column is shown with the mask nnn.nn.
            objZalvovexGridClassArticulosDescuento.setDecimal("ArtPDto", "nnn.nn");
            // The header helper receives both table names, both queries, the shared table and
            // dataset, the record counter editor and label, and the discount grid helper, all by
            // reference. It also receives the main connection.
            objClassCabeceraArticulos = new ClassCabecera("GArticul", "GALDto", strSQLSelect, strSQLSelectDescuentos, ref objDataTable, ref objDataSet, ref objZalvovexTextEditorNumeroRegistro, ref objZalvovexLabelNumeroRegistro, ref objZalvovexGridClassArticulosDescuento, bd);
            // Seven anular calls, one for each of the seven buttons passed to SetBotones below.
            // The four move buttons already have the form's own handlers from InitializeComponent,
            // which add the save prompt and the supplier grid rebuild.
            objClassCabeceraArticulos.anularBotonAnterior_Click();
            objClassCabeceraArticulos.anularBotonBorrar_Click();
            objClassCabeceraArticulos.anularBotonConfirmar_Click();
            objClassCabeceraArticulos.anularBotonPrimero_Click();
            objClassCabeceraArticulos.anularBotonRefrescar_Click();
            objClassCabeceraArticulos.anularBotonSiguiente_Click();
            objClassCabeceraArticulos.anularBotonUltimo_Click();
            objClassCabeceraArticulos.SetBotones(ref objZalvovexButtonEliminarArticulo, ref objZalvovexButtonAtras, ref objZalvovexButtonAdelante, ref objZalvovexButtonPrimero, ref objZalvovexButtonUltimo, ref objZalvovexButtonRefrescarArticulo, ref objZalvovexButtonConfirmarArticulo);

            //Inicializar Campos del Informe IMPUTACION-ARTICULOS
            objClassCabeceraArticulos.InsertarClaveEditor(ref objZalvovexTextEditorEmpresa, "EmiBCod", "System.String");
            // EmiBCod and ArtCod are registered as key editors and every other field as a plain
            // editor. These two texts are what RefrescarPorClave and the supplier query use. The
            // company editor is read-only and is filled only by its lookup or by navigation.
            objClassCabeceraArticulos.InsertarClaveEditor(ref objZalvovexTextEditorCodigo, "ArtCod", "System.String");
            objClassCabeceraArticulos.InsertarTextEditor(ref objZalvovexTextEditorDescripcionArticulo, "ArtDes", "System.String");

            objClassCabeceraArticulos.InsertarTextEditor(ref objZalvovexTextEditorFamilia, "FamCod", "System.String");
            objClassCabeceraArticulos.InsertarTextEditor(ref objZalvovexTextEditorSubfamilia, "FamSCod", "System.String");

            objClassCabeceraArticulos.InsertarTextEditor(ref objZalvovexTextEditorTipoIva, "ArtTIvC", "System.String");

            // Combos are bound to columns here, after CargarCombos has filled their items.
            objClassCabeceraArticulos.InsertarComboBox(ref objZalvovexComboEditorEstado, "ArtEst");
            objClassCabeceraArticulos.InsertarComboBox(ref objZalvovexComboEditorComision, "ArtComSN");
            objClassCabeceraArticulos.InsertarComboBox(ref objZalvovexComboEditorTipoFactura, "ArtTFac");

            // Numeric editors are bound without a type string, unlike the text editors.
            objClassCabeceraArticulos.InsertarNumericEditor(ref objZalvovexNumericEditorPesoNeto, "ArtPNeto");
            objClassCabeceraArticulos.InsertarNumericEditor(ref objZalvovexNumericEditorPesoBruto, "ArtPBruto");

            objClassCabeceraArticulos.InsertarTextEditor(ref objZalvovexTextEditorCasillero, "ArtCasille", "System.String");

            objClassCabeceraArticulos.InsertarTextEditor(ref objZalvovexTextEditorCtaVentas, "ArtCtaVta", "System.String");
            objClassCabeceraArticulos.InsertarTextEditor(ref objZalvovexTextEditorCtaCompras, "ArtCtaCom", "System.String");

            objClassCabeceraArticulos.InsertarNumericEditor(ref objZalvovexNumericEditorPrecioVenta, "ArtPvP");
            objClassCabeceraArticulos.InsertarNumericEditor(ref objZalvovexNumericEditorCantidadPendienteServir, "ArtCPteS");

            objClassCabeceraArticulos.InsertarNumericEditor(ref objZalvovexNumericEditorUnidadEnvase, "ArtUEnv");
            objClassCabeceraArticulos.InsertarNumericEditor(ref objZalvovexNumericEditorMargenTeorico, "ArtMTeo");
            objClassCabeceraArticulos.InsertarNumericEditor(ref objZalvovexNumericEditorMargenReal, "ArtMRea");

            objClassCabeceraArticulos.InsertarNumericEditor(ref objZalvovexNumericEditorStockInicial, "ArtStIni");
            objClassCabeceraArticulos.InsertarNumericEditor(ref objZalvovexNumericEditorStockMinimo, "ArtStMin");

            objClassCabeceraArticulos.InsertarNumericEditor(ref objZalvovexNumericEditorDiasVtaStockMinimo, "ArtDStIni");

            // Runs only after every editor is registered, so the first record fills all bound
            // fields.
            objClassCabeceraArticulos.Inicializar();

            // Reads the key editors after Inicializar, so the supplier grid and descriptions match
            // the record now shown.
            this.InitializeTabsSecundarias(objZalvovexTextEditorEmpresa.Text.Trim(),objZalvovexTextEditorCodigo.Text.Trim());
            ActualizarCamposExternos();
        }


        /// <summary>
        /// Creates the core once and reuses it. Both role loops go through this method.
        /// </summary>
        private ICore GetCore()
        {
            if (objCore == null)
                objCore = CoreFactory.createCore();
            return objCore;
        }

        /// <summary>
        /// Re-reads the description of every coded field from the database. The subfamily needs the
        /// family and subfamily codes, and both account descriptions need the company and the
        /// account. It is called after every record change and after the article lookup.
        /// </summary>
        private void ActualizarCamposExternos()
        {
            objZalvovexTextEditorDescripcionEmpresa.Text = SQLOrathor.Tablas.Empresa.Descripcion(objZalvovexTextEditorEmpresa.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditorDescripcionFamilia.Text = SQLOrathor.Tablas.GFamilia.Descripcion(objZalvovexTextEditorFamilia.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditorDescripcionSubfamilia.Text = SQLOrathor.Tablas.GFamili1.Descripcion(objZalvovexTextEditorFamilia.Text.Trim(), objZalvovexTextEditorSubfamilia.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditorDescripcionIva.Text = SQLOrathor.Tablas.Ivas.Descripcion(objZalvovexTextEditorTipoIva.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditorDescripcionVentas.Text = SQLOrathor.Tablas.PlanCtas.DescripcionCuenta(objZalvovexTextEditorEmpresa.Text.Trim(), objZalvovexTextEditorCtaVentas.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditorDescripcionCompras.Text = SQLOrathor.Tablas.PlanCtas.DescripcionCuenta(objZalvovexTextEditorEmpresa.Text.Trim(), objZalvovexTextEditorCtaCompras.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal());
        }

        /// <summary>
        /// Saves the header and its discount grid first, then the supplier grid. Callers do this
        /// before moving so the current record's data is saved before the supplier helper is
        /// replaced.
        /// </summary>
        private void ConfirmaCambios()
        {
            objClassCabeceraArticulos.Confirmar();
            objZalvovexGridSoloClassProveedoresPrecios.Confirmar();
        }

        /// <summary>
        /// Returns None when both helpers report saved data. Otherwise it asks Yes, No or Cancel
        /// and returns the answer, which is also stored in the form's DialogResult. If only the
        /// supplier grid has changes, the user is still asked.
        /// </summary>
        private DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
        {
            if ((objClassCabeceraArticulos.IsDatosGuardadosEnBaseDatos() == false) || (objZalvovexGridSoloClassProveedoresPrecios.IsDatosGuardadosEnBaseDatos() == false))
            {
                this.DialogResult = ZalvovexMessageBox.Show(this, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("¿desea guardar los cambios?"), Zalvovex.WinForms.Util.Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Question);
                return this.DialogResult;
            }

            return DialogResult.None;
        }

        /// <summary>
        /// Rebuilds only the supplier price tab for the given company and article.
        /// </summary>
        private void InitializeTabsSecundarias(string sCodigoEmpresa, string sCodigoArticulo)
        {
            InicializeTabProveedoresPrecio(sCodigoEmpresa,sCodigoArticulo);
        }

        /// <summary>
        /// Builds a fresh grid helper for one company and article and loads it. Any helper from an
        /// earlier record is simply replaced.
        /// </summary>
        private void InicializeTabProveedoresPrecio(string sCodigoEmpresa, string sCodigoArticulo)
        {
            
            // Each rebuild uses a new dataset, so rows from the previous article are never mixed
            // in.
            BBDD bd = Comunicacion.BBDDOrathor.GetConexionPrincipal();
            DataSet objDataSetProveedoresPrecios = new DataSet();            

            // The literals WHERE and AND carry no spaces, so the query relies on TratarCadena
            // returning a fragment that includes its own spacing.
            string strSQLSelectProveedoresPrecios = "SELECT EmiBCod, ArtCod, ArtPrCod, ArtPrArt, ArtPrFUC, ArtPrPUC, ArtPrDUC FROM GAPro WHERE" + bd.SQL.TratarCadena("EmiBCod",sCodigoEmpresa) + "AND" + bd.SQL.TratarCadena("ArtCod", sCodigoArticulo);
            // This helper gets its own query and dataset, separate from the header's shared
            // dataset.
            objZalvovexGridSoloClassProveedoresPrecios = new ZalvovexGridSoloClass(ref objZalvovexWinGridProveedoresPrecio, strSQLSelectProveedoresPrecios, ref objDataSetProveedoresPrecios,false, bd, new string[] { "GAPro" });
            objZalvovexGridSoloClassProveedoresPrecios.inicializarEventos();
            objZalvovexGridSoloClassProveedoresPrecios.InsertarColumnaGrid("EmiBCod", "Empresa", 80, 50, 240, 10, false, true, false, "Derecha", 0);
            objZalvovexGridSoloClassProveedoresPrecios.InsertarColumnaGrid("ArtCod", "C. Artículo", 80, 50, 240, 15, false, true, false, "Izquierda", 0);
            objZalvovexGridSoloClassProveedoresPrecios.InsertarColumnaGrid("ArtPrCod", "Proveedor", 90, 50, 240, 5, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassProveedoresPrecios.InsertarColumnaGrid("ArtPrArt", "Artículo", 130, 50, 240, 15, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassProveedoresPrecios.InsertarColumnaGrid("ArtPrFUC", "Fecha Ultima Compra", 150, 150, 400, 30, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassProveedoresPrecios.InsertarColumnaGrid("ArtPrPUC", "Precio Ultima Compra", 160, 70, 360, 18, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassProveedoresPrecios.InsertarColumnaGrid("ArtPrDUC", "Descuento", 90, 50, 260, 6, false, false, true, "Derecha", 0);
            // The last purchase price is shown with the mask nnnnnnnnnnn.nnnnnn.
            objZalvovexGridSoloClassProveedoresPrecios.setMoneda("ArtPrPUC","nnnnnnnnnnn.nnnnnn");

            objZalvovexGridSoloClassProveedoresPrecios.IdFormulario= "0700130";
            objZalvovexWinGridProveedoresPrecio.Tag = "0700130-1";
            // IdGrid is read from the Tag set just above. That Tag must be set first, since a null
            // Tag would throw.
            objZalvovexGridSoloClassProveedoresPrecios.IdGrid = objZalvovexWinGridProveedoresPrecio.Tag.ToString();
            
            // Roles
            Boolean bTienePermisos = false;
            RolOrathor rol = null;
            // The roles are queried again on every rebuild, with the same first-match rule as the
            // discount grid.
            roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
            for (int i = 0; i < roles.getSize() && !bTienePermisos; i++)
            {
                rol = roles.getAt(i);
                bTienePermisos = rol.tienePermisos("0700130");
            }
            if (bTienePermisos == true)
                objZalvovexGridSoloClassProveedoresPrecios.IdRol = rol.Codigo;
            // Loads the rows only after the columns, id and role are set.
            objZalvovexGridSoloClassProveedoresPrecios.RefrescarGrid();
        }

        //EVENTOS
        private void objZalvovexButtonBuscarEmpresa_Click(object sender, System.EventArgs e)
        {
            try
            {
                DataTable objDataTableEmpresa;

                // Only the first row of the lookup result is used: column 0 is the code and column
                // 1 is the description. An empty result leaves both fields unchanged. Picking a
                // company does not reload the header or the supplier grid.
                objDataTableEmpresa = Busquedas.Empresas();
                if (objDataTableEmpresa.Rows.Count > 0)
                {
                    objZalvovexTextEditorEmpresa.Text = Convert.ToString(objDataTableEmpresa.Rows[0][0]).Trim();
                    objZalvovexTextEditorDescripcionEmpresa.Text = Convert.ToString(objDataTableEmpresa.Rows[0][1]).Trim();
                }
            }
            catch (BrariTorException ex)
            {
                // Framework exceptions are caught before the general catch. Both show the same
                // error dialog, so the lookup fails without closing the form.
                FormException frmEx = new FormException(ex);
                frmEx.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException frmEx = new FormException(ex);
                frmEx.ShowDialog();
            }
        }

        private void objZalvovexButtonBuscarArticulo_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The article search is limited to the company currently shown.
                DataTable objDataTable = Busquedas.Articulos(objZalvovexTextEditorEmpresa.Text.Trim());
                if (objDataTable.Rows.Count > 0)
                {
                    objZalvovexTextEditorCodigo.Text = Convert.ToString(objDataTable.Rows[0][0]).Trim();
                    objZalvovexTextEditorDescripcionArticulo.Text = Convert.ToString(objDataTable.Rows[0][1]).Trim();

                    // Reloads the header by the key just written into the code editor. The
                    // supplier grid and descriptions are then rebuilt from that record.
                    objClassCabeceraArticulos.RefrescarPorClave();
                    InitializeTabsSecundarias(objZalvovexTextEditorEmpresa.Text.Trim(), objZalvovexTextEditorCodigo.Text.Trim());
                    ActualizarCamposExternos();
                }
            }
            catch (BrariTorException ex)
            {
                FormException frmEx = new FormException(ex);
                frmEx.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException frmEx = new FormException(ex);
                frmEx.ShowDialog();
            }
        }

        private void objZalvovexButtonBuscarFamilia_Click(object sender, System.EventArgs e)
        {
            try
            {
                DataTable objDataTable = Busquedas.Familias();
                if (objDataTable.Rows.Count > 0)
                {
                    objZalvovexTextEditorFamilia.Text = Convert.ToString(objDataTable.Rows[0][0]).Trim();
                    objZalvovexTextEditorDescripcionFamilia.Text = Convert.ToString(objDataTable.Rows[0][1]).Trim();
                }
            }
            catch (BrariTorException ex)
            {
                FormException frmEx = new FormException(ex);
                frmEx.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException frmEx = new FormException(ex);
                frmEx.ShowDialog();
            }
        }

        private void objZalvovexButtonBuscarSubfamilia_Click(object sender, System.EventArgs e)
        {
            // The check uses the untrimmed text. A family made only of spaces passes, and it
            // reaches the search trimmed to empty.
            if (objZalvovexTextEditorFamilia.Text.Equals(""))
            {
                ZalvovexMessageBox.Show( "Para adjuntar subfamilias debe tener una familia seleccionado","Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                return;
            }
            
            try
            {
                // Subfamilies are searched within the chosen family. Column 0 of the first row is
                // the code and column 1 is the description.
                DataTable objDataTable = Busquedas.SubFamilias(objZalvovexTextEditorFamilia.Text.Trim());
                if (objDataTable.Rows.Count > 0)
                {
                    objZalvovexTextEditorSubfamilia.Text = Convert.ToString(objDataTable.Rows[0][0]).Trim();
                    objZalvovexTextEditorDescripcionSubfamilia.Text = Convert.ToString(objDataTable.Rows[0][1]).Trim();
                }
            }
            catch (BrariTorException ex)
            {
                FormException frmEx = new FormException(ex);
                frmEx.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException frmEx = new FormException(ex);
                frmEx.ShowDialog();
            }
        }

        private void objZalvovexButtonBuscarCtaVentas_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The accounts result places the account in column 1 and its description in column
                // 2. Column 0 is not read. The search is limited to the shown company.
                DataTable objDataTable = Busquedas.PlanCtas(objZalvovexTextEditorEmpresa.Text.Trim());
                if (objDataTable.Rows.Count > 0)
                {
                    objZalvovexTextEditorCtaVentas.Text = Convert.ToString(objDataTable.Rows[0][1]).Trim();
                    objZalvovexTextEditorDescripcionVentas.Text = Convert.ToString(objDataTable.Rows[0][2]).Trim();
                }
            }
            catch (BrariTorException ex)
            {
                FormException frmEx = new FormException(ex);
                frmEx.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException frmEx = new FormException(ex);
                frmEx.ShowDialog();
            }
        }

        private void objZalvovexButtonBuscarCtaCompras_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Same column layout as the sales account lookup, but it writes the purchase
                // account fields.
                DataTable objDataTable = Busquedas.PlanCtas(objZalvovexTextEditorEmpresa.Text.Trim());
                if (objDataTable.Rows.Count > 0)
                {
                    objZalvovexTextEditorCtaCompras.Text = Convert.ToString(objDataTable.Rows[0][1]).Trim();
                    objZalvovexTextEditorDescripcionCompras.Text = Convert.ToString(objDataTable.Rows[0][2]).Trim();
                }
            }
            catch (BrariTorException ex)
            {
                FormException frmEx = new FormException(ex);
                frmEx.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException frmEx = new FormException(ex);
                frmEx.ShowDialog();
            }
        }

        private void objZalvovexButtonBuscarTipoIva_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Column 0 of the first row is the VAT type code and column 1 is its description.
                DataTable objDataTable = Busquedas.Ivas();
                if (objDataTable.Rows.Count > 0)
                {
                    objZalvovexTextEditorTipoIva.Text = Convert.ToString(objDataTable.Rows[0][0]).Trim();
                    objZalvovexTextEditorDescripcionIva.Text = Convert.ToString(objDataTable.Rows[0][1]).Trim();
                }
            }
            catch (BrariTorException ex)
            {
                FormException frmEx = new FormException(ex);
                frmEx.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException frmEx = new FormException(ex);
                frmEx.ShowDialog();
            }
        }

        private void objZalvovexButtonAtras_Click(object sender, System.EventArgs e)
        {
            // Yes saves and then moves. No moves without saving. None (nothing pending) moves.
            // Cancel does nothing, so the record stays put. For example, with an edited price,
            // answering No discards the save and the previous record is shown.
            DialogResult result = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (result == DialogResult.Yes)
            {
                ConfirmaCambios();

                objClassCabeceraArticulos.Anterior();

                // After the move, the key editors hold the new record's company and code. Both the
                // rebuild and the description refresh read them.
                InitializeTabsSecundarias(objZalvovexTextEditorEmpresa.Text.Trim(), objZalvovexTextEditorCodigo.Text.Trim());
                ActualizarCamposExternos();

            }
            else if ((result == DialogResult.No) || (result == DialogResult.None))
            {
                objClassCabeceraArticulos.Anterior();

                InitializeTabsSecundarias(objZalvovexTextEditorEmpresa.Text.Trim(), objZalvovexTextEditorCodigo.Text.Trim());
                ActualizarCamposExternos();
            }
        }

        private void objZalvovexButtonAdelante_Click(object sender, System.EventArgs e)
        {
            // Same prompt, save and move sequence as the back button, but it advances one record.
            DialogResult result = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (result == DialogResult.Yes)
            {
                ConfirmaCambios();

                objClassCabeceraArticulos.Siguiente();

                InitializeTabsSecundarias(objZalvovexTextEditorEmpresa.Text.Trim(), objZalvovexTextEditorCodigo.Text.Trim());
                ActualizarCamposExternos();

            }
            else if ((result == DialogResult.No) || (result == DialogResult.None))
            {
                objClassCabeceraArticulos.Siguiente();

                InitializeTabsSecundarias(objZalvovexTextEditorEmpresa.Text.Trim(), objZalvovexTextEditorCodigo.Text.Trim());
                ActualizarCamposExternos();
            }

        }

        private void objZalvovexButtonPrimero_Click(object sender, System.EventArgs e)
        {
            // Same sequence as the other move buttons, but it jumps to the first record.
            DialogResult result = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (result == DialogResult.Yes)
            {
                ConfirmaCambios();

                objClassCabeceraArticulos.PrimerRegistro();

                InitializeTabsSecundarias(objZalvovexTextEditorEmpresa.Text.Trim(), objZalvovexTextEditorCodigo.Text.Trim());
                ActualizarCamposExternos();

            }
            else if ((result == DialogResult.No) || (result == DialogResult.None))
            {
                objClassCabeceraArticulos.PrimerRegistro();

                InitializeTabsSecundarias(objZalvovexTextEditorEmpresa.Text.Trim(), objZalvovexTextEditorCodigo.Text.Trim());
                ActualizarCamposExternos();
            }
        }

        private void objZalvovexButtonUltimo_Click(object sender, System.EventArgs e)
        {
            // Same sequence as the other move buttons, but it jumps to the last record.
            DialogResult result = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (result == DialogResult.Yes)
            {
                ConfirmaCambios();

                objClassCabeceraArticulos.UltimoRegistro();

                InitializeTabsSecundarias(objZalvovexTextEditorEmpresa.Text.Trim(), objZalvovexTextEditorCodigo.Text.Trim());
                ActualizarCamposExternos();

            }
            else if ((result == DialogResult.No) || (result == DialogResult.None))
            {
                objClassCabeceraArticulos.UltimoRegistro();

                InitializeTabsSecundarias(objZalvovexTextEditorEmpresa.Text.Trim(), objZalvovexTextEditorCodigo.Text.Trim());
                ActualizarCamposExternos();
            }
        }

        private void FormImputacionArticulos_Closed(object sender, System.EventArgs e)
        {
            // Releases the module's reference to this screen, keyed by the form's Name,
            // FormImputacionArticulos.
            Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
        }

        //IScreenId
        public void setScreenId()
        {
            // Appends the screen id built from module 07 and screen 0700130 to the title. Each
            // call appends again, and the constructor calls it exactly once.
            ScreenId screenId = new ScreenId("07", "0700130");
            this.Text += screenId.ToString();
        }
	}
}
