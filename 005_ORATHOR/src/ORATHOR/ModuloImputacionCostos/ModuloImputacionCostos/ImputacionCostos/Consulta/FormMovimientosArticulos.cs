/*
 * Shows the stock movements of one article for one company over a date range. The constructor
 * builds the designer controls and then prepares a read-only grid with fixed columns, bound to a
 * DataSet table named "Articulo"; it also assigns a grid role when one of the user's roles has
 * permission for screen "0700126". The user picks a company and an article, by typing a code or
 * with the search buttons, and leaving a code field fills in its description. Refrescar validates
 * both codes, fills in empty dates, queries the movements, rebinds the grid and works out the
 * initial stock from the first row. Closing the form releases its reference by its Name.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WelriTor;
using Zalvovex.Interfaces;
using ORATHOR.Comunicacion;
using BrariTor;
using Zalvovex.WinForms.Util;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.WinForms.Util;
using Infragistics.Win.UltraWinMaskedEdit;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.Consulta {
	public class FormMovimientosArticulos : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId {
		private WelriTor.ZalvovexPanel zalvovexPanel1;
		private WelriTor.ZalvovexLabel zalvovexLabel1;
		private WelriTor.ZalvovexLabel zalvovexLabel2;
		private ZalvovexWinGrid objZalvovexWinGrid;
		private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaArticulos;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaEmpresa;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodEmpresa;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionEmpresa;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionArticulo;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodArticulo;
		private System.Windows.Forms.ErrorProvider objErrorProviderEmpresa;
		private System.Windows.Forms.ErrorProvider objErrorProviderArticulo;
		private System.ComponentModel.IContainer components;
		private Zalvovex.Interfaces.ZalvovexGridBaseClass objZalvovexGridBaseClass;
		private WelriTor.ZalvovexLabel zalvovexLabel3;
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorDesde;
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorHasta;
		private WelriTor.ZalvovexLabel zalvovexLabel4;
		private WelriTor.ZalvovexLabel zalvovexLabel5;
		private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorStockInicial;
		/// <summary>
		/// RefrescarGrid replaces this DataSet with a new one on each refresh and passes the new
		/// one to the grid base class explicitly.
		/// </summary>
		private System.Data.DataSet objDataSetArticulos;
		/// <summary>
		/// Filled once in InicializarForm from the current user's roles.
		/// </summary>
		private BusinessContainer<RolOrathor> roles;
		/// <summary>
		/// Stays null until the first GetCore call creates it.
		/// </summary>
		private ICore objCore;

		public FormMovimientosArticulos() {
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();

			// Must run after InitializeComponent, because it wraps objZalvovexWinGrid, which is
			// created there.
			InicializarForm();
			Regionalizar.recorrerControles((Control)this,"0700126",VelvoRia.LogicaNegocio.DatosUser.Idioma);
			// Runs last, so its suffix is added to the title as it stands at this point.
			setScreenId();
		}

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			this.objZalvovexTextEditorDescripcionArticulo = new WelriTor.ZalvovexTextEditor();
			this.zalvovexPanel1 = new WelriTor.ZalvovexPanel();
			this.objZalvovexNumericEditorStockInicial = new WelriTor.ZalvovexNumericEditor();
			this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
			this.objZalvovexDateTimeEditorHasta = new WelriTor.ZalvovexDateTimeEditor();
			this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
			this.objZalvovexDateTimeEditorDesde = new WelriTor.ZalvovexDateTimeEditor();
			this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorCodArticulo = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorCodEmpresa = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionEmpresa = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonBusquedaEmpresa = new WelriTor.ZalvovexButton();
			this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBusquedaArticulos = new WelriTor.ZalvovexButton();
			this.objZalvovexWinGrid = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
			this.objErrorProviderEmpresa = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderArticulo = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionArticulo)).BeginInit();
			this.zalvovexPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorStockInicial)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorHasta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorDesde)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodArticulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderArticulo)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexTextEditorDescripcionArticulo
			// 
			this.objZalvovexTextEditorDescripcionArticulo.Clave = false;
			this.objZalvovexTextEditorDescripcionArticulo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionArticulo.Location = new System.Drawing.Point(240, 32);
			this.objZalvovexTextEditorDescripcionArticulo.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionArticulo.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionArticulo.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionArticulo.Name = "objZalvovexTextEditorDescripcionArticulo";
			this.objZalvovexTextEditorDescripcionArticulo.ReadOnly = true;
			this.objZalvovexTextEditorDescripcionArticulo.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescripcionArticulo.Size = new System.Drawing.Size(408, 21);
			this.objZalvovexTextEditorDescripcionArticulo.SoloLectura = true;
			this.objZalvovexTextEditorDescripcionArticulo.TabIndex = 7;
			this.objZalvovexTextEditorDescripcionArticulo.TabStop = false;
			// 
			// zalvovexPanel1
			// 
			this.zalvovexPanel1.Clave = false;
			this.zalvovexPanel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexPanel1.Controls.Add(this.objZalvovexNumericEditorStockInicial);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel5);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexDateTimeEditorHasta);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel4);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexDateTimeEditorDesde);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel3);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorCodArticulo);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorCodEmpresa);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorDescripcionEmpresa);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonBusquedaEmpresa);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel2);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorDescripcionArticulo);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel1);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonBusquedaArticulos);
			this.zalvovexPanel1.Location = new System.Drawing.Point(8, 8);
			this.zalvovexPanel1.ModificableDiseño = true;
			this.zalvovexPanel1.ModificableHabilitado = true;
			this.zalvovexPanel1.ModificableVisible = false;
			this.zalvovexPanel1.Name = "zalvovexPanel1";
			this.zalvovexPanel1.ZalvovexVisible = true;
			this.zalvovexPanel1.Size = new System.Drawing.Size(656, 112);
			this.zalvovexPanel1.SoloLectura = false;
			this.zalvovexPanel1.TabIndex = 0;
			// 
			// objZalvovexNumericEditorStockInicial
			// 
			this.objZalvovexNumericEditorStockInicial.Clave = false;
			this.objZalvovexNumericEditorStockInicial.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorStockInicial.Location = new System.Drawing.Point(88, 80);
			this.objZalvovexNumericEditorStockInicial.MaskInput = "{double:-9.4}";
			this.objZalvovexNumericEditorStockInicial.MinValue = ((object)(-(2147483647)));
			this.objZalvovexNumericEditorStockInicial.ModificableDiseño = true;
			this.objZalvovexNumericEditorStockInicial.ModificableHabilitado = true;
			this.objZalvovexNumericEditorStockInicial.ModificableVisible = true;
			this.objZalvovexNumericEditorStockInicial.Name = "objZalvovexNumericEditorStockInicial";
			this.objZalvovexNumericEditorStockInicial.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorStockInicial.PromptChar = ' ';
			this.objZalvovexNumericEditorStockInicial.ReadOnly = true;
			this.objZalvovexNumericEditorStockInicial.ZalvovexVisible = true;
			this.objZalvovexNumericEditorStockInicial.Size = new System.Drawing.Size(144, 21);
			this.objZalvovexNumericEditorStockInicial.SoloLectura = true;
			this.objZalvovexNumericEditorStockInicial.TabIndex = 13;
			this.objZalvovexNumericEditorStockInicial.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
			// 
			// zalvovexLabel5
			// 
			this.zalvovexLabel5.Clave = false;
			this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel5.Location = new System.Drawing.Point(8, 88);
			this.zalvovexLabel5.ModificableDiseño = true;
			this.zalvovexLabel5.ModificableHabilitado = true;
			this.zalvovexLabel5.ModificableVisible = true;
			this.zalvovexLabel5.Name = "zalvovexLabel5";
			this.zalvovexLabel5.ZalvovexVisible = true;
			this.zalvovexLabel5.Size = new System.Drawing.Size(80, 16);
			this.zalvovexLabel5.SoloLectura = false;
			this.zalvovexLabel5.TabIndex = 12;
			this.zalvovexLabel5.Text = "Stock Inicial:";
			// 
			// objZalvovexDateTimeEditorHasta
			// 
			appearance5.TextHAlignAsString = "Right";
			this.objZalvovexDateTimeEditorHasta.Appearance = appearance5;
			this.objZalvovexDateTimeEditorHasta.Clave = false;
			this.objZalvovexDateTimeEditorHasta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorHasta.Location = new System.Drawing.Point(504, 56);
			this.objZalvovexDateTimeEditorHasta.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorHasta.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorHasta.ModificableVisible = true;
			this.objZalvovexDateTimeEditorHasta.Name = "objZalvovexDateTimeEditorHasta";
			this.objZalvovexDateTimeEditorHasta.ZalvovexVisible = true;
			this.objZalvovexDateTimeEditorHasta.Size = new System.Drawing.Size(144, 21);
			this.objZalvovexDateTimeEditorHasta.SoloLectura = false;
			this.objZalvovexDateTimeEditorHasta.TabIndex = 11;
			this.objZalvovexDateTimeEditorHasta.Value = null;
			// 
			// zalvovexLabel4
			// 
			this.zalvovexLabel4.Clave = false;
			this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel4.Location = new System.Drawing.Point(456, 61);
			this.zalvovexLabel4.ModificableDiseño = true;
			this.zalvovexLabel4.ModificableHabilitado = true;
			this.zalvovexLabel4.ModificableVisible = true;
			this.zalvovexLabel4.Name = "zalvovexLabel4";
			this.zalvovexLabel4.ZalvovexVisible = true;
			this.zalvovexLabel4.Size = new System.Drawing.Size(48, 16);
			this.zalvovexLabel4.SoloLectura = false;
			this.zalvovexLabel4.TabIndex = 10;
			this.zalvovexLabel4.Text = "Hasta";
			// 
			// objZalvovexDateTimeEditorDesde
			// 
			appearance1.TextHAlignAsString = "Right";
			this.objZalvovexDateTimeEditorDesde.Appearance = appearance1;
			this.objZalvovexDateTimeEditorDesde.Clave = false;
			this.objZalvovexDateTimeEditorDesde.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorDesde.Location = new System.Drawing.Point(88, 56);
			this.objZalvovexDateTimeEditorDesde.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorDesde.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorDesde.ModificableVisible = true;
			this.objZalvovexDateTimeEditorDesde.Name = "objZalvovexDateTimeEditorDesde";
			this.objZalvovexDateTimeEditorDesde.ZalvovexVisible = true;
			this.objZalvovexDateTimeEditorDesde.Size = new System.Drawing.Size(144, 21);
			this.objZalvovexDateTimeEditorDesde.SoloLectura = false;
			this.objZalvovexDateTimeEditorDesde.TabIndex = 9;
			this.objZalvovexDateTimeEditorDesde.Value = null;
			// 
			// zalvovexLabel3
			// 
			this.zalvovexLabel3.Clave = false;
			this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel3.Location = new System.Drawing.Point(8, 64);
			this.zalvovexLabel3.ModificableDiseño = true;
			this.zalvovexLabel3.ModificableHabilitado = true;
			this.zalvovexLabel3.ModificableVisible = true;
			this.zalvovexLabel3.Name = "zalvovexLabel3";
			this.zalvovexLabel3.ZalvovexVisible = true;
			this.zalvovexLabel3.Size = new System.Drawing.Size(48, 16);
			this.zalvovexLabel3.SoloLectura = false;
			this.zalvovexLabel3.TabIndex = 8;
			this.zalvovexLabel3.Text = "Desde";
			// 
			// objZalvovexTextEditorCodArticulo
			// 
			appearance3.TextHAlignAsString = "Left";
			this.objZalvovexTextEditorCodArticulo.Appearance = appearance3;
			this.objZalvovexTextEditorCodArticulo.Clave = false;
			this.objZalvovexTextEditorCodArticulo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodArticulo.Location = new System.Drawing.Point(88, 32);
			this.objZalvovexTextEditorCodArticulo.ModificableDiseño = true;
			this.objZalvovexTextEditorCodArticulo.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodArticulo.ModificableVisible = false;
			this.objZalvovexTextEditorCodArticulo.Name = "objZalvovexTextEditorCodArticulo";
			this.objZalvovexTextEditorCodArticulo.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodArticulo.Size = new System.Drawing.Size(120, 21);
			this.objZalvovexTextEditorCodArticulo.SoloLectura = false;
			this.objZalvovexTextEditorCodArticulo.TabIndex = 5;
			this.objZalvovexTextEditorCodArticulo.Leave += new System.EventHandler(this.objZalvovexTextEditorCodArticulo_Leave);
			// 
			// objZalvovexTextEditorCodEmpresa
			// 
			appearance4.TextHAlignAsString = "Left";
			this.objZalvovexTextEditorCodEmpresa.Appearance = appearance4;
			this.objZalvovexTextEditorCodEmpresa.Clave = false;
			this.objZalvovexTextEditorCodEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodEmpresa.Location = new System.Drawing.Point(88, 8);
			this.objZalvovexTextEditorCodEmpresa.ModificableDiseño = true;
			this.objZalvovexTextEditorCodEmpresa.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodEmpresa.ModificableVisible = false;
			this.objZalvovexTextEditorCodEmpresa.Name = "objZalvovexTextEditorCodEmpresa";
			this.objZalvovexTextEditorCodEmpresa.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodEmpresa.Size = new System.Drawing.Size(120, 21);
			this.objZalvovexTextEditorCodEmpresa.SoloLectura = false;
			this.objZalvovexTextEditorCodEmpresa.TabIndex = 1;
			this.objZalvovexTextEditorCodEmpresa.Leave += new System.EventHandler(this.objZalvovexTextEditorCodEmpresa_Leave);
			// 
			// objZalvovexTextEditorDescripcionEmpresa
			// 
			this.objZalvovexTextEditorDescripcionEmpresa.Clave = false;
			this.objZalvovexTextEditorDescripcionEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionEmpresa.Location = new System.Drawing.Point(240, 8);
			this.objZalvovexTextEditorDescripcionEmpresa.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionEmpresa.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionEmpresa.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionEmpresa.Name = "objZalvovexTextEditorDescripcionEmpresa";
			this.objZalvovexTextEditorDescripcionEmpresa.ReadOnly = true;
			this.objZalvovexTextEditorDescripcionEmpresa.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescripcionEmpresa.Size = new System.Drawing.Size(408, 21);
			this.objZalvovexTextEditorDescripcionEmpresa.SoloLectura = true;
			this.objZalvovexTextEditorDescripcionEmpresa.TabIndex = 3;
			this.objZalvovexTextEditorDescripcionEmpresa.TabStop = false;
			// 
			// objZalvovexButtonBusquedaEmpresa
			// 
			this.objZalvovexButtonBusquedaEmpresa.Clave = false;
			this.objZalvovexButtonBusquedaEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaEmpresa.Location = new System.Drawing.Point(208, 5);
			this.objZalvovexButtonBusquedaEmpresa.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaEmpresa.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaEmpresa.ModificableVisible = true;
			this.objZalvovexButtonBusquedaEmpresa.Name = "objZalvovexButtonBusquedaEmpresa";
			this.objZalvovexButtonBusquedaEmpresa.ZalvovexVisible = true;
			this.objZalvovexButtonBusquedaEmpresa.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaEmpresa.SoloLectura = false;
			this.objZalvovexButtonBusquedaEmpresa.TabIndex = 2;
			this.objZalvovexButtonBusquedaEmpresa.Text = "B";
			this.objZalvovexButtonBusquedaEmpresa.Click += new System.EventHandler(this.objZalvovexButtonBusquedaEmpresa_Click);
			// 
			// zalvovexLabel2
			// 
			this.zalvovexLabel2.Clave = false;
			this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel2.Location = new System.Drawing.Point(8, 13);
			this.zalvovexLabel2.ModificableDiseño = true;
			this.zalvovexLabel2.ModificableHabilitado = true;
			this.zalvovexLabel2.ModificableVisible = true;
			this.zalvovexLabel2.Name = "zalvovexLabel2";
			this.zalvovexLabel2.ZalvovexVisible = true;
			this.zalvovexLabel2.Size = new System.Drawing.Size(56, 16);
			this.zalvovexLabel2.SoloLectura = false;
			this.zalvovexLabel2.TabIndex = 0;
			this.zalvovexLabel2.Text = "Empresa";
			// 
			// zalvovexLabel1
			// 
			this.zalvovexLabel1.Clave = false;
			this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel1.Location = new System.Drawing.Point(8, 40);
			this.zalvovexLabel1.ModificableDiseño = true;
			this.zalvovexLabel1.ModificableHabilitado = true;
			this.zalvovexLabel1.ModificableVisible = true;
			this.zalvovexLabel1.Name = "zalvovexLabel1";
			this.zalvovexLabel1.ZalvovexVisible = true;
			this.zalvovexLabel1.Size = new System.Drawing.Size(48, 16);
			this.zalvovexLabel1.SoloLectura = false;
			this.zalvovexLabel1.TabIndex = 4;
			this.zalvovexLabel1.Text = "Artículo";
			// 
			// objZalvovexButtonBusquedaArticulos
			// 
			this.objZalvovexButtonBusquedaArticulos.Clave = false;
			this.objZalvovexButtonBusquedaArticulos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaArticulos.Location = new System.Drawing.Point(208, 32);
			this.objZalvovexButtonBusquedaArticulos.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaArticulos.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaArticulos.ModificableVisible = true;
			this.objZalvovexButtonBusquedaArticulos.Name = "objZalvovexButtonBusquedaArticulos";
			this.objZalvovexButtonBusquedaArticulos.ZalvovexVisible = true;
			this.objZalvovexButtonBusquedaArticulos.Size = new System.Drawing.Size(24, 24);
			this.objZalvovexButtonBusquedaArticulos.SoloLectura = false;
			this.objZalvovexButtonBusquedaArticulos.TabIndex = 6;
			this.objZalvovexButtonBusquedaArticulos.Text = "B";
			this.objZalvovexButtonBusquedaArticulos.Click += new System.EventHandler(this.objZalvovexButtonBusquedaArticulos_Click);
			// 
			// objZalvovexWinGrid
			// 
			this.objZalvovexWinGrid.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.objZalvovexWinGrid.Clave = false;
			this.objZalvovexWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGrid.Cursor = System.Windows.Forms.Cursors.Default;
			this.objZalvovexWinGrid.Location = new System.Drawing.Point(7, 128);
			this.objZalvovexWinGrid.ModificableDiseño = true;
			this.objZalvovexWinGrid.ModificableHabilitado = true;
			this.objZalvovexWinGrid.ModificableVisible = false;
			this.objZalvovexWinGrid.Name = "objZalvovexWinGrid";
			this.objZalvovexWinGrid.ZalvovexVisible = true;
			this.objZalvovexWinGrid.Size = new System.Drawing.Size(778, 432);
			this.objZalvovexWinGrid.SoloLectura = false;
			this.objZalvovexWinGrid.TabIndex = 2;
			this.objZalvovexWinGrid.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// objZalvovexButtonRefrescar
			// 
			this.objZalvovexButtonRefrescar.Clave = false;
			this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(670, 8);
			this.objZalvovexButtonRefrescar.ModificableDiseño = true;
			this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
			this.objZalvovexButtonRefrescar.ModificableVisible = true;
			this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
			this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
			this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
			this.objZalvovexButtonRefrescar.SoloLectura = false;
			this.objZalvovexButtonRefrescar.TabIndex = 1;
			this.objZalvovexButtonRefrescar.Text = "Refrescar";
			this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
			// 
			// objErrorProviderEmpresa
			// 
			this.objErrorProviderEmpresa.ContainerControl = this;
			// 
			// objErrorProviderArticulo
			// 
			this.objErrorProviderArticulo.ContainerControl = this;
			// 
			// FormMovimientosArticulos
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.objZalvovexButtonRefrescar);
			this.Controls.Add(this.objZalvovexWinGrid);
			this.Controls.Add(this.zalvovexPanel1);
			this.Name = "FormMovimientosArticulos";
			this.Text = "Movimientos Stock Artículos";
			this.Closed += new System.EventHandler(this.FormMovimientosArticulos_Closed);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionArticulo)).EndInit();
			this.zalvovexPanel1.ResumeLayout(false);
			this.zalvovexPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorStockInicial)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorHasta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorDesde)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodArticulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderArticulo)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void InicializarForm() {
			this.objDataSetArticulos = new System.Data.DataSet();
			// The table name "Articulo" given here is why RefrescarGrid renames every query result
			// to "Articulo" before binding it.
			this.objZalvovexGridBaseClass = new ZalvovexGridBaseClass(ref this.objZalvovexWinGrid, ref this.objDataSetArticulos, false, BBDDOrathor.GetConexionPrincipal(), new string[1] {"Articulo"});
			this.objZalvovexGridBaseClass.setGridSoloLectura(true);

			// These first three columns get zero width arguments and a different final flag from
			// the displayed columns that follow.
			this.objZalvovexGridBaseClass.InsertarColumnaGrid("FCGAlbFac", "CodFactura", 0, 0, 0, 0, false, true, false, "Izquierda", 0);
			this.objZalvovexGridBaseClass.InsertarColumnaGrid("PrRCod", "CodProveedor", 0, 0, 0, 0, false, true, false, "Izquierda", 0);
			this.objZalvovexGridBaseClass.InsertarColumnaGrid("FCGLCon", "Cod", 0, 0, 0, 0, false, true, false, "Izquierda", 0);
			this.objZalvovexGridBaseClass.InsertarColumnaGrid("Fecha", "Fecha", 80, 0, 200, 0, false, true, true, "Izquierda", 0);
			this.objZalvovexGridBaseClass.setFecha("Fecha", "dd/MM/yyyy");
			this.objZalvovexGridBaseClass.InsertarColumnaGrid("NombreClienteProveedor", "Nombre", 200, 0, 600, 0, false, true, true, "Izquierda", 0);
			this.objZalvovexGridBaseClass.InsertarColumnaGrid("Codigo", "N. F/I/A", 80, 0, 300, 0, false, true, true, "Izquierda", 0);
			this.objZalvovexGridBaseClass.InsertarColumnaGrid("Tipo", "Tipo", 70, 0, 300, 0, false, true, true, "Izquierda", 0);
			this.objZalvovexGridBaseClass.InsertarColumnaGrid("CentroNegocio", "Cód.CN", 60, 0, 150, 0, false, true, true, "Izquierda", 0);
			this.objZalvovexGridBaseClass.InsertarColumnaGrid("DescripcionCentroNegocio", "Centro Negocio", 200, 0, 300, 0, false, true, true, "Izquierda", 0);
			this.objZalvovexGridBaseClass.InsertarColumnaGrid("Importe", "Importe", 80, 0, 400, 0, false, true, true, "Derecha", 0);
			this.objZalvovexGridBaseClass.setMoneda("Importe");
			this.objZalvovexGridBaseClass.InsertarColumnaGrid("Entrada", "Entrada", 70, 0, 400, 0, false, true, true, "Derecha", 0);
			this.objZalvovexGridBaseClass.setDecimal("Entrada");
			this.objZalvovexGridBaseClass.InsertarColumnaGrid("Salida", "Salida", 70, 0, 400, 0, false, true, true, "Derecha", 0);
			this.objZalvovexGridBaseClass.setDecimal("Salida");
			this.objZalvovexGridBaseClass.InsertarColumnaGrid("Stock", "Stock", 70, 0, 400, 0, false, true, true, "Derecha", 0);
			this.objZalvovexGridBaseClass.setDecimal("Stock");

			// The grid id is built from the Tag, so both are "0700126-1" and stay tied to the same
			// screen id used for permissions.
			this.objZalvovexGridBaseClass.IdFormulario = "0700126";
			this.objZalvovexWinGrid.Tag = "0700126-1";
			this.objZalvovexGridBaseClass.IdGrid = this.objZalvovexWinGrid.Tag.ToString();

			bool bPermiso = false;
			RolOrathor oRol = null;
			this.roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
			// Stops at the first role that has permission, so oRol keeps that role. For example,
			// with roles A (no permission), B (permission) and C, IdRol becomes B.Codigo and C is
			// never checked. With no roles, or none with permission, IdRol is left unset.
			for (int i = 0; i < this.roles.getSize() && !bPermiso; i++) {
				oRol = this.roles.getAt(i);
				bPermiso = oRol.tienePermisos("0700126");
			}
			if (bPermiso) {
				this.objZalvovexGridBaseClass.IdRol = oRol.Codigo;
			}
		}

		/// <summary>
		/// Creates the core on first use and reuses that same instance on later calls.
		/// </summary>
		private ICore GetCore() {
			if (this.objCore == null) {
				this.objCore = CoreFactory.createCore();
			}
			return this.objCore;
		}

		private void InicializarErrorProviders() {
			// Places each code field's error icon at its top right with 2 pixels of padding.
			this.objErrorProviderEmpresa.SetIconPadding(this.objZalvovexTextEditorCodEmpresa, 2);
			this.objErrorProviderEmpresa.SetIconAlignment(this.objZalvovexTextEditorCodEmpresa, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.objErrorProviderArticulo.SetIconPadding(this.objZalvovexTextEditorCodArticulo, 2);
			this.objErrorProviderArticulo.SetIconAlignment(this.objZalvovexTextEditorCodArticulo, System.Windows.Forms.ErrorIconAlignment.TopRight);
		}

		/// <summary>
		/// Checks the company first and returns false at the first failure. If the company fails,
		/// the article is not checked, so any earlier article error icon stays as it was.
		/// </summary>
		private bool TodosControlesCorrectos() {
			if (VelvoRia.SQLOrathor.Tablas.Empresa.Existe(this.objZalvovexTextEditorCodEmpresa.Text, BBDDOrathor.GetConexionPrincipal())) {
				this.objErrorProviderEmpresa.SetError(this.objZalvovexTextEditorCodEmpresa, "");
			} else {
				this.objErrorProviderEmpresa.SetError(this.objZalvovexTextEditorCodEmpresa, Regionalizar.traducirTexto("código de empresa incorrecto"));
				return false;
			}
			// The article is checked together with the company code, so an article that exists
			// only under another company fails here.
			if (VelvoRia.SQLOrathor.Tablas.GArticul.Existe(this.objZalvovexTextEditorCodArticulo.Text, this.objZalvovexTextEditorCodEmpresa.Text, BBDDOrathor.GetConexionPrincipal())) {
				this.objErrorProviderArticulo.SetError(this.objZalvovexTextEditorCodArticulo, "");
			} else {
				this.objErrorProviderArticulo.SetError(this.objZalvovexTextEditorCodArticulo, Regionalizar.traducirTexto("el artículo no existe o no está asociado a la empresa introducida"));
				return false;
			}
			return true;
		}

		private void RefrescarGrid() {
			DateTime dtInicio = new DateTime();
			DateTime dtFin = new DateTime();
			if (TodosControlesCorrectos()) {
				try {
					// An empty Desde is replaced by the first movement date from the database and
					// written back into the editor, so the user sees the range that was used.
					if (this.objZalvovexDateTimeEditorDesde.Value == null) {
				        this.objZalvovexDateTimeEditorDesde.DateTime = VelvoRia.SQLOrathor.ServiciosDeConsulta.ImputacionCostos.Articulos.MovimientosArticulos.FechaPrimerMovimiento(this.objZalvovexTextEditorCodEmpresa.Text, this.objZalvovexTextEditorCodArticulo.Text, BBDDOrathor.GetConexionPrincipal());
					}
					dtInicio = this.objZalvovexDateTimeEditorDesde.DateTime;					
					if (this.objZalvovexDateTimeEditorHasta.Value == null) {
						// An empty Hasta is set to the current time and written back into the
						// editor.
						this.objZalvovexDateTimeEditorHasta.DateTime = System.DateTime.Now;
					}
					// Moves the end to 23:59:59 of the Hasta day so that movements later that same
					// day are included; a Hasta of 10:30 becomes 23:59:59 of that date.
					dtFin = new DateTime(this.objZalvovexDateTimeEditorHasta.DateTime.Year, this.objZalvovexDateTimeEditorHasta.DateTime.Month, this.objZalvovexDateTimeEditorHasta.DateTime.Day, 23, 59, 59);

					DataTable dtResultado = VelvoRia.SQLOrathor.ServiciosDeConsulta.ImputacionCostos.Articulos.MovimientosArticulos.dtStockArticulos(this.objZalvovexTextEditorCodEmpresa.Text, this.objZalvovexTextEditorCodArticulo.Text, dtInicio, dtFin, BBDDOrathor.GetConexionPrincipal());
					dtResultado.TableName = "Articulo";
					this.objDataSetArticulos = new DataSet();
					this.objDataSetArticulos.Tables.Add(dtResultado);
					this.objZalvovexGridBaseClass.RefrescarGrid(this.objDataSetArticulos);
					if (dtResultado.Rows.Count > 0) {
						// Works out the stock before the first movement by taking that movement
						// back out of the first row's Stock. With Stock 50 and Entrada 10 this
						// gives 40; with Stock 50, Entrada null and Salida 5 it gives 55.
						decimal stock = Convert.ToDecimal(this.objDataSetArticulos.Tables[0].Rows[0]["Stock"]);
						if (this.objDataSetArticulos.Tables[0].Rows[0]["Entrada"] != System.DBNull.Value) {
							stock = stock - Convert.ToDecimal(this.objDataSetArticulos.Tables[0].Rows[0]["Entrada"]);
						} else {
							stock = stock + Convert.ToDecimal(this.objDataSetArticulos.Tables[0].Rows[0]["Salida"]);
						}
						this.objZalvovexNumericEditorStockInicial.Value = stock;
					}
					else
					    this.objZalvovexNumericEditorStockInicial.Value = null;
				    
				} catch (System.Exception e) {
					// Any failure during the query or binding is shown in a FormException dialog
					// instead of being rethrown.
					FormException oFormException = new FormException(e);
					oFormException.ShowDialog();
				}
			}
		}

		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e) {
			RefrescarGrid();
		}

		private void objZalvovexButtonBusquedaEmpresa_Click(object sender, System.EventArgs e) {
			// Only the first row of the search result is used: column 0 as the code, column 1 as
			// the description. An empty result leaves both fields unchanged.
			DataTable dtEmpresa = Busquedas.Empresas(); 
			if (dtEmpresa.Rows.Count > 0) {
				this.objZalvovexTextEditorCodEmpresa.Text = Convert.ToString(dtEmpresa.Rows[0][0]);
				this.objZalvovexTextEditorDescripcionEmpresa.Text = Convert.ToString(dtEmpresa.Rows[0][1]);
			}
		}

		private void objZalvovexButtonBusquedaArticulos_Click(object sender, System.EventArgs e) {
			// The article search is filtered by the company code currently typed in.
			DataTable dtEmpresa = Busquedas.Articulos(this.objZalvovexTextEditorCodEmpresa.Text);
			if (dtEmpresa.Rows.Count > 0) {
				this.objZalvovexTextEditorCodArticulo.Text = Convert.ToString(dtEmpresa.Rows[0][0]);
				this.objZalvovexTextEditorDescripcionArticulo.Text = Convert.ToString(dtEmpresa.Rows[0][1]);
			}
		}

		private void FormMovimientosArticulos_Closed(object sender, System.EventArgs e) {
			// The reference is released under the form's Name, "FormMovimientosArticulos".
			ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
		}

		private void objZalvovexTextEditorCodEmpresa_Leave(object sender, System.EventArgs e) {
			// Reloads the description from the database each time focus leaves the company code
			// field.
			this.objZalvovexTextEditorDescripcionEmpresa.Text = VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(this.objZalvovexTextEditorCodEmpresa.Text, BBDDOrathor.GetConexionPrincipal());
		}

		private void objZalvovexTextEditorCodArticulo_Leave(object sender, System.EventArgs e) {
			// The lookup uses the current company code, so changing the company afterwards does
			// not refresh this description until the article field is left again.
			this.objZalvovexTextEditorDescripcionArticulo.Text = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(this.objZalvovexTextEditorCodArticulo.Text, this.objZalvovexTextEditorCodEmpresa.Text, BBDDOrathor.GetConexionPrincipal());
		}
		#region ACTUALIZARWORKFLOW_5.0
		public void setScreenId() {
			// Appends the text of a ScreenId for group "07" and screen "0700126" to the window
			// title.
			ScreenId ventana = new ScreenId("07", "0700126");
			this.Text = this.Text + ventana.ToString();
		}
		#endregion
    }
}
