/*
 * Builds part of the supplier form's layout: the accounts, direct-debit, financial,
 * delivery-address and proxy tab pages, with their grids, editors, labels and buttons, and wires
 * their event handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win; 
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;

using Zalvovex.WinForms.Util;


namespace ORATHOR.ModuloTerceros.Terceros
{
	public partial class FormProveedores : Zalvovex.WinForms.Util.FormKey, Zalvovex.WinForms.Util.IScreenId
	{
		#region Codigo de Configuracion Inicial
		/// <summary>
		/// Sets properties, nests child controls and attaches handlers. Each handler named here
		/// must exist in this class, or the build fails.
		/// </summary>
		private void InitializeComponentPart3()
		{
			//             
			// objZalvovexLabelInicio
			//             
			this.objZalvovexLabelInicio.TabIndex = 0;
			this.objZalvovexLabelInicio.Text = "Inicio";
			//             
			// objZalvovexLabelTipoIva
			//             
			this.objZalvovexLabelTipoIva.Clave = false;
			this.objZalvovexLabelTipoIva.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelTipoIva.Location = new System.Drawing.Point(8, 75);
			this.objZalvovexLabelTipoIva.ModificableDiseño = true;
			this.objZalvovexLabelTipoIva.ModificableHabilitado = true;
			this.objZalvovexLabelTipoIva.ModificableVisible = true;
			this.objZalvovexLabelTipoIva.Name = "objZalvovexLabelTipoIva";
			this.objZalvovexLabelTipoIva.ZalvovexVisible = true;
			this.objZalvovexLabelTipoIva.Size = new System.Drawing.Size(48, 16);
			this.objZalvovexLabelTipoIva.SoloLectura = false;
			this.objZalvovexLabelTipoIva.TabIndex = 14;
			this.objZalvovexLabelTipoIva.Text = "Tipo IVA";
			//             
			// objZalvovexTextEditorNumeroRegistroCuenta
			//             
			this.objZalvovexTextEditorNumeroRegistroCuenta.AutoSize = false;
			this.objZalvovexTextEditorNumeroRegistroCuenta.Clave = false;
			this.objZalvovexTextEditorNumeroRegistroCuenta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorNumeroRegistroCuenta.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorNumeroRegistroCuenta.Enabled = false;
			this.objZalvovexTextEditorNumeroRegistroCuenta.Location = new System.Drawing.Point(144, 136);
			this.objZalvovexTextEditorNumeroRegistroCuenta.ModificableDiseño = true;
			this.objZalvovexTextEditorNumeroRegistroCuenta.ModificableHabilitado = true;
			this.objZalvovexTextEditorNumeroRegistroCuenta.ModificableVisible = false;
			this.objZalvovexTextEditorNumeroRegistroCuenta.Name = "objZalvovexTextEditorNumeroRegistroCuenta";
			this.objZalvovexTextEditorNumeroRegistroCuenta.ZalvovexVisible = true;
			this.objZalvovexTextEditorNumeroRegistroCuenta.Size = new System.Drawing.Size(40, 20);
			this.objZalvovexTextEditorNumeroRegistroCuenta.SoloLectura = false;
			this.objZalvovexTextEditorNumeroRegistroCuenta.TabIndex = 2;
			this.objZalvovexTextEditorNumeroRegistroCuenta.Visible = false;
			//             
			// objZalvovexLabelNumeroRegistroCuenta
			//             
			this.objZalvovexLabelNumeroRegistroCuenta.Clave = false;
			this.objZalvovexLabelNumeroRegistroCuenta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNumeroRegistroCuenta.Location = new System.Drawing.Point(152, 136);
			this.objZalvovexLabelNumeroRegistroCuenta.ModificableDiseño = true;
			this.objZalvovexLabelNumeroRegistroCuenta.ModificableHabilitado = true;
			this.objZalvovexLabelNumeroRegistroCuenta.ModificableVisible = true;
			this.objZalvovexLabelNumeroRegistroCuenta.Name = "objZalvovexLabelNumeroRegistroCuenta";
			this.objZalvovexLabelNumeroRegistroCuenta.ZalvovexVisible = true;
			this.objZalvovexLabelNumeroRegistroCuenta.Size = new System.Drawing.Size(24, 14);
			this.objZalvovexLabelNumeroRegistroCuenta.SoloLectura = false;
			this.objZalvovexLabelNumeroRegistroCuenta.TabIndex = 3;
			this.objZalvovexLabelNumeroRegistroCuenta.Visible = false;
			//             
			// objZalvovexButtonLineaCuenta
			//             
			this.objZalvovexButtonLineaCuenta.Clave = false;
			this.objZalvovexButtonLineaCuenta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonLineaCuenta.Location = new System.Drawing.Point(8, 136);
			this.objZalvovexButtonLineaCuenta.ModificableDiseño = true;
			this.objZalvovexButtonLineaCuenta.ModificableHabilitado = true;
			this.objZalvovexButtonLineaCuenta.ModificableVisible = true;
			this.objZalvovexButtonLineaCuenta.Name = "objZalvovexButtonLineaCuenta";
			this.objZalvovexButtonLineaCuenta.ZalvovexVisible = true;
			this.objZalvovexButtonLineaCuenta.Size = new System.Drawing.Size(108, 23);
			this.objZalvovexButtonLineaCuenta.SoloLectura = false;
			this.objZalvovexButtonLineaCuenta.TabIndex = 1;
			this.objZalvovexButtonLineaCuenta.Text = "Nueva Línea";
			this.objZalvovexButtonLineaCuenta.Click += new System.EventHandler(this.objZalvovexButtonNuevaCuenta_Click);
			//             
			// objZalvovexWinGridCuentas
			//             
			this.objZalvovexWinGridCuentas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.objZalvovexWinGridCuentas.Clave = false;
			this.objZalvovexWinGridCuentas.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridCuentas.Cursor = System.Windows.Forms.Cursors.Default;
			this.objZalvovexWinGridCuentas.EventCounter = 0;
			this.objZalvovexWinGridCuentas.Location = new System.Drawing.Point(8, 168);
			this.objZalvovexWinGridCuentas.ModificableDiseño = true;
			this.objZalvovexWinGridCuentas.ModificableHabilitado = true;
			this.objZalvovexWinGridCuentas.ModificableVisible = false;
			this.objZalvovexWinGridCuentas.Name = "objZalvovexWinGridCuentas";
			this.objZalvovexWinGridCuentas.ZalvovexVisible = true;
			this.objZalvovexWinGridCuentas.Size = new System.Drawing.Size(704, 339);
			this.objZalvovexWinGridCuentas.SoloLectura = false;
			this.objZalvovexWinGridCuentas.TabIndex = 4;
			this.objZalvovexWinGridCuentas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridCuentas.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridCuentas_ClickCellButton);
			this.objZalvovexWinGridCuentas.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGridCuentas_AfterExitEditMode);
			this.objZalvovexWinGridCuentas.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridCuentas_AfterRowInsert);
			this.objZalvovexWinGridCuentas.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGridCuentas_BeforeCellDeactivate);
			//             
			// ultraTabPageControl3
			//             
			this.ultraTabPageControl3.Controls.Add(this.objZalvovexButtonNuevaDomiciliacion);
			this.ultraTabPageControl3.Controls.Add(this.objZalvovexWinGridDomiciliacionBancaria);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(732, 541);
			//             
			// objZalvovexButtonNuevaDomiciliacion
			//             
			this.objZalvovexButtonNuevaDomiciliacion.Clave = false;
			this.objZalvovexButtonNuevaDomiciliacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonNuevaDomiciliacion.Location = new System.Drawing.Point(8, 16);
			this.objZalvovexButtonNuevaDomiciliacion.ModificableDiseño = true;
			this.objZalvovexButtonNuevaDomiciliacion.ModificableHabilitado = true;
			this.objZalvovexButtonNuevaDomiciliacion.ModificableVisible = true;
			this.objZalvovexButtonNuevaDomiciliacion.Name = "objZalvovexButtonNuevaDomiciliacion";
			this.objZalvovexButtonNuevaDomiciliacion.ZalvovexVisible = true;
			this.objZalvovexButtonNuevaDomiciliacion.Size = new System.Drawing.Size(108, 23);
			this.objZalvovexButtonNuevaDomiciliacion.SoloLectura = false;
			this.objZalvovexButtonNuevaDomiciliacion.TabIndex = 0;
			this.objZalvovexButtonNuevaDomiciliacion.Text = "Nueva Línea";
			this.objZalvovexButtonNuevaDomiciliacion.Click += new System.EventHandler(this.objZalvovexButtonNuevaDomiciliacion_Click);
			//             
			// objZalvovexWinGridDomiciliacionBancaria
			//             
			this.objZalvovexWinGridDomiciliacionBancaria.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridDomiciliacionBancaria.Clave = false;
			this.objZalvovexWinGridDomiciliacionBancaria.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridDomiciliacionBancaria.EventCounter = 0;
			this.objZalvovexWinGridDomiciliacionBancaria.Location = new System.Drawing.Point(8, 48);
			this.objZalvovexWinGridDomiciliacionBancaria.ModificableDiseño = true;
			this.objZalvovexWinGridDomiciliacionBancaria.ModificableHabilitado = true;
			this.objZalvovexWinGridDomiciliacionBancaria.ModificableVisible = false;
			this.objZalvovexWinGridDomiciliacionBancaria.Name = "objZalvovexWinGridDomiciliacionBancaria";
			this.objZalvovexWinGridDomiciliacionBancaria.ZalvovexVisible = true;
			this.objZalvovexWinGridDomiciliacionBancaria.Size = new System.Drawing.Size(704, 487);
			this.objZalvovexWinGridDomiciliacionBancaria.SoloLectura = false;
			this.objZalvovexWinGridDomiciliacionBancaria.TabIndex = 1;
			this.objZalvovexWinGridDomiciliacionBancaria.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridDomiciliacionBancaria.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridDomiciliacionBancaria_ClickCellButton);
			this.objZalvovexWinGridDomiciliacionBancaria.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridDomiciliacionBancaria_AfterRowInsert);
			this.objZalvovexWinGridDomiciliacionBancaria.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGridDomiciliacionBancaria_BeforeCellDeactivate);
			//             
			// ultraTabPageControl2
			//             
			this.ultraTabPageControl2.Controls.Add(this.objZalvovexTextEditorNumeroRegistroFinanciero);
			this.ultraTabPageControl2.Controls.Add(this.objZalvovexLabelNumeroRegistroFinanciero);
			this.ultraTabPageControl2.Controls.Add(this.objZalvovexButtonLineaDatosFinancieros);
			this.ultraTabPageControl2.Controls.Add(this.objZalvovexWinGridFinancieros);
			this.ultraTabPageControl2.Controls.Add(this.objZalvovexPanelFinanciero);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(732, 541);
			//             
			// objZalvovexTextEditorNumeroRegistroFinanciero
			//             
			this.objZalvovexTextEditorNumeroRegistroFinanciero.AutoSize = false;
			this.objZalvovexTextEditorNumeroRegistroFinanciero.Clave = false;
			this.objZalvovexTextEditorNumeroRegistroFinanciero.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorNumeroRegistroFinanciero.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorNumeroRegistroFinanciero.Enabled = false;
			this.objZalvovexTextEditorNumeroRegistroFinanciero.Location = new System.Drawing.Point(184, 104);
			this.objZalvovexTextEditorNumeroRegistroFinanciero.ModificableDiseño = true;
			this.objZalvovexTextEditorNumeroRegistroFinanciero.ModificableHabilitado = true;
			this.objZalvovexTextEditorNumeroRegistroFinanciero.ModificableVisible = false;
			this.objZalvovexTextEditorNumeroRegistroFinanciero.Name = "objZalvovexTextEditorNumeroRegistroFinanciero";
			this.objZalvovexTextEditorNumeroRegistroFinanciero.ZalvovexVisible = true;
			this.objZalvovexTextEditorNumeroRegistroFinanciero.Size = new System.Drawing.Size(32, 20);
			this.objZalvovexTextEditorNumeroRegistroFinanciero.SoloLectura = false;
			this.objZalvovexTextEditorNumeroRegistroFinanciero.TabIndex = 42;
			this.objZalvovexTextEditorNumeroRegistroFinanciero.Visible = false;
			//             
			// objZalvovexLabelNumeroRegistroFinanciero
			//             
			this.objZalvovexLabelNumeroRegistroFinanciero.Clave = false;
			this.objZalvovexLabelNumeroRegistroFinanciero.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNumeroRegistroFinanciero.Location = new System.Drawing.Point(200, 104);
			this.objZalvovexLabelNumeroRegistroFinanciero.ModificableDiseño = true;
			this.objZalvovexLabelNumeroRegistroFinanciero.ModificableHabilitado = true;
			this.objZalvovexLabelNumeroRegistroFinanciero.ModificableVisible = true;
			this.objZalvovexLabelNumeroRegistroFinanciero.Name = "objZalvovexLabelNumeroRegistroFinanciero";
			this.objZalvovexLabelNumeroRegistroFinanciero.ZalvovexVisible = true;
			this.objZalvovexLabelNumeroRegistroFinanciero.Size = new System.Drawing.Size(16, 14);
			this.objZalvovexLabelNumeroRegistroFinanciero.SoloLectura = false;
			this.objZalvovexLabelNumeroRegistroFinanciero.TabIndex = 45;
			this.objZalvovexLabelNumeroRegistroFinanciero.Visible = false;
			//             
			// objZalvovexButtonLineaDatosFinancieros
			//             
			this.objZalvovexButtonLineaDatosFinancieros.Clave = false;
			this.objZalvovexButtonLineaDatosFinancieros.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonLineaDatosFinancieros.Location = new System.Drawing.Point(8, 104);
			this.objZalvovexButtonLineaDatosFinancieros.ModificableDiseño = true;
			this.objZalvovexButtonLineaDatosFinancieros.ModificableHabilitado = true;
			this.objZalvovexButtonLineaDatosFinancieros.ModificableVisible = true;
			this.objZalvovexButtonLineaDatosFinancieros.Name = "objZalvovexButtonLineaDatosFinancieros";
			this.objZalvovexButtonLineaDatosFinancieros.ZalvovexVisible = true;
			this.objZalvovexButtonLineaDatosFinancieros.Size = new System.Drawing.Size(108, 23);
			this.objZalvovexButtonLineaDatosFinancieros.SoloLectura = false;
			this.objZalvovexButtonLineaDatosFinancieros.TabIndex = 1;
			this.objZalvovexButtonLineaDatosFinancieros.Text = "Nueva Línea";
			this.objZalvovexButtonLineaDatosFinancieros.Click += new System.EventHandler(this.objZalvovexButtonLineaDatosFinancieros_Click);
			//             
			// objZalvovexWinGridFinancieros
			//             
			this.objZalvovexWinGridFinancieros.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.objZalvovexWinGridFinancieros.Clave = false;
			this.objZalvovexWinGridFinancieros.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridFinancieros.EventCounter = 0;
			this.objZalvovexWinGridFinancieros.Location = new System.Drawing.Point(8, 136);
			this.objZalvovexWinGridFinancieros.ModificableDiseño = true;
			this.objZalvovexWinGridFinancieros.ModificableHabilitado = true;
			this.objZalvovexWinGridFinancieros.ModificableVisible = false;
			this.objZalvovexWinGridFinancieros.Name = "objZalvovexWinGridFinancieros";
			this.objZalvovexWinGridFinancieros.ZalvovexVisible = true;
			this.objZalvovexWinGridFinancieros.Size = new System.Drawing.Size(704, 399);
			this.objZalvovexWinGridFinancieros.SoloLectura = false;
			this.objZalvovexWinGridFinancieros.TabIndex = 2;
			this.objZalvovexWinGridFinancieros.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridFinancieros.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridFinancieros_ClickCellButton);
			this.objZalvovexWinGridFinancieros.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridFinancieros_AfterRowInsert);
			this.objZalvovexWinGridFinancieros.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGridFinancieros_BeforeCellDeactivate);
			//             
			// objZalvovexPanelFinanciero
			//             
			this.objZalvovexPanelFinanciero.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.objZalvovexPanelFinanciero.Clave = false;
			this.objZalvovexPanelFinanciero.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexButton_BuscaDomiciliacion);
			this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexTextEditor_Domiciliacion);
			this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexLabelDomiciliacion);
			this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexTextEditorDescripcionDomiciliacion);
			this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexButton_BuscaFormaPago);
			this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexTextEditor_FormaPago);
			this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexLabelFormaPago);
			this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexTextEditorDescripcionPago);
			this.objZalvovexPanelFinanciero.Location = new System.Drawing.Point(8, 16);
			this.objZalvovexPanelFinanciero.ModificableDiseño = true;
			this.objZalvovexPanelFinanciero.ModificableHabilitado = true;
			this.objZalvovexPanelFinanciero.ModificableVisible = false;
			this.objZalvovexPanelFinanciero.Name = "objZalvovexPanelFinanciero";
			this.objZalvovexPanelFinanciero.ZalvovexVisible = true;
			this.objZalvovexPanelFinanciero.Size = new System.Drawing.Size(608, 72);
			this.objZalvovexPanelFinanciero.SoloLectura = false;
			this.objZalvovexPanelFinanciero.TabIndex = 0;
			//             
			// objZalvovexButton_BuscaDomiciliacion
			//             
			this.objZalvovexButton_BuscaDomiciliacion.Clave = false;
			this.objZalvovexButton_BuscaDomiciliacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_BuscaDomiciliacion.Location = new System.Drawing.Point(192, 40);
			this.objZalvovexButton_BuscaDomiciliacion.ModificableDiseño = true;
			this.objZalvovexButton_BuscaDomiciliacion.ModificableHabilitado = true;
			this.objZalvovexButton_BuscaDomiciliacion.ModificableVisible = true;
			this.objZalvovexButton_BuscaDomiciliacion.Name = "objZalvovexButton_BuscaDomiciliacion";
			this.objZalvovexButton_BuscaDomiciliacion.ZalvovexVisible = true;
			this.objZalvovexButton_BuscaDomiciliacion.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButton_BuscaDomiciliacion.SoloLectura = false;
			this.objZalvovexButton_BuscaDomiciliacion.TabIndex = 6;
			this.objZalvovexButton_BuscaDomiciliacion.TabStop = false;
			this.objZalvovexButton_BuscaDomiciliacion.Click += new System.EventHandler(this.objZalvovexButton_BuscaDomiciliacion_Click);
			//             
			// objZalvovexTextEditor_Domiciliacion
			//             
			this.objZalvovexTextEditor_Domiciliacion.AutoSize = false;
			this.objZalvovexTextEditor_Domiciliacion.Clave = false;
			this.objZalvovexTextEditor_Domiciliacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_Domiciliacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_Domiciliacion.Location = new System.Drawing.Point(80, 40);
			this.objZalvovexTextEditor_Domiciliacion.MaxLength = 2;
			this.objZalvovexTextEditor_Domiciliacion.ModificableDiseño = true;
			this.objZalvovexTextEditor_Domiciliacion.ModificableHabilitado = true;
			this.objZalvovexTextEditor_Domiciliacion.ModificableVisible = false;
			this.objZalvovexTextEditor_Domiciliacion.Name = "objZalvovexTextEditor_Domiciliacion";
			this.objZalvovexTextEditor_Domiciliacion.ZalvovexVisible = true;
			this.objZalvovexTextEditor_Domiciliacion.Size = new System.Drawing.Size(104, 20);
			this.objZalvovexTextEditor_Domiciliacion.SoloLectura = false;
			this.objZalvovexTextEditor_Domiciliacion.TabIndex = 5;
			this.objZalvovexTextEditor_Domiciliacion.ValueChanged += new System.EventHandler(this.objZalvovexTextEditor_Domiciliacion_ValueChanged);
			this.objZalvovexTextEditor_Domiciliacion.Leave += new System.EventHandler(this.objZalvovexTextEditor_Domiciliacion_Leave);
			//             
			// objZalvovexLabelDomiciliacion
			//             
			this.objZalvovexLabelDomiciliacion.Clave = false;
			this.objZalvovexLabelDomiciliacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelDomiciliacion.Location = new System.Drawing.Point(8, 43);
			this.objZalvovexLabelDomiciliacion.ModificableDiseño = true;
			this.objZalvovexLabelDomiciliacion.ModificableHabilitado = true;
			this.objZalvovexLabelDomiciliacion.ModificableVisible = true;
			this.objZalvovexLabelDomiciliacion.Name = "objZalvovexLabelDomiciliacion";
			this.objZalvovexLabelDomiciliacion.ZalvovexVisible = true;
			this.objZalvovexLabelDomiciliacion.Size = new System.Drawing.Size(72, 16);
			this.objZalvovexLabelDomiciliacion.SoloLectura = false;
			this.objZalvovexLabelDomiciliacion.TabIndex = 4;
			this.objZalvovexLabelDomiciliacion.Text = "Domiciliación";
			//             
			// objZalvovexTextEditorDescripcionDomiciliacion
			//             
			this.objZalvovexTextEditorDescripcionDomiciliacion.AutoSize = false;
			this.objZalvovexTextEditorDescripcionDomiciliacion.Clave = false;
			this.objZalvovexTextEditorDescripcionDomiciliacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionDomiciliacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDescripcionDomiciliacion.Location = new System.Drawing.Point(232, 40);
			this.objZalvovexTextEditorDescripcionDomiciliacion.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionDomiciliacion.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionDomiciliacion.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionDomiciliacion.Name = "objZalvovexTextEditorDescripcionDomiciliacion";
			this.objZalvovexTextEditorDescripcionDomiciliacion.ReadOnly = true;
			this.objZalvovexTextEditorDescripcionDomiciliacion.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescripcionDomiciliacion.Size = new System.Drawing.Size(280, 20);
			this.objZalvovexTextEditorDescripcionDomiciliacion.SoloLectura = true;
			this.objZalvovexTextEditorDescripcionDomiciliacion.TabIndex = 7;
			this.objZalvovexTextEditorDescripcionDomiciliacion.TabStop = false;
			//             
			// objZalvovexButton_BuscaFormaPago
			//             
			this.objZalvovexButton_BuscaFormaPago.Clave = false;
			this.objZalvovexButton_BuscaFormaPago.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_BuscaFormaPago.Location = new System.Drawing.Point(192, 5);
			this.objZalvovexButton_BuscaFormaPago.ModificableDiseño = true;
			this.objZalvovexButton_BuscaFormaPago.ModificableHabilitado = true;
			this.objZalvovexButton_BuscaFormaPago.ModificableVisible = true;
			this.objZalvovexButton_BuscaFormaPago.Name = "objZalvovexButton_BuscaFormaPago";
			this.objZalvovexButton_BuscaFormaPago.ZalvovexVisible = true;
			this.objZalvovexButton_BuscaFormaPago.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButton_BuscaFormaPago.SoloLectura = false;
			this.objZalvovexButton_BuscaFormaPago.TabIndex = 2;
			this.objZalvovexButton_BuscaFormaPago.TabStop = false;
			this.objZalvovexButton_BuscaFormaPago.Click += new System.EventHandler(this.objZalvovexButton_BuscaFormaPago_Click);
			//             
			// objZalvovexTextEditor_FormaPago
			//             
			this.objZalvovexTextEditor_FormaPago.AutoSize = false;
			this.objZalvovexTextEditor_FormaPago.Clave = false;
			this.objZalvovexTextEditor_FormaPago.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_FormaPago.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_FormaPago.Location = new System.Drawing.Point(80, 5);
			this.objZalvovexTextEditor_FormaPago.MaxLength = 5;
			this.objZalvovexTextEditor_FormaPago.ModificableDiseño = true;
			this.objZalvovexTextEditor_FormaPago.ModificableHabilitado = true;
			this.objZalvovexTextEditor_FormaPago.ModificableVisible = false;
			this.objZalvovexTextEditor_FormaPago.Name = "objZalvovexTextEditor_FormaPago";
			this.objZalvovexTextEditor_FormaPago.ZalvovexVisible = true;
			this.objZalvovexTextEditor_FormaPago.Size = new System.Drawing.Size(104, 20);
			this.objZalvovexTextEditor_FormaPago.SoloLectura = false;
			this.objZalvovexTextEditor_FormaPago.TabIndex = 1;
			this.objZalvovexTextEditor_FormaPago.ValueChanged += new System.EventHandler(this.objZalvovexTextEditor_FormaPago_ValueChanged);
			this.objZalvovexTextEditor_FormaPago.Leave += new System.EventHandler(this.objZalvovexTextEditor_FormaPago_Leave);
			//             
			// objZalvovexLabelFormaPago
			//             
			this.objZalvovexLabelFormaPago.Clave = false;
			this.objZalvovexLabelFormaPago.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelFormaPago.Location = new System.Drawing.Point(8, 9);
			this.objZalvovexLabelFormaPago.ModificableDiseño = true;
			this.objZalvovexLabelFormaPago.ModificableHabilitado = true;
			this.objZalvovexLabelFormaPago.ModificableVisible = true;
			this.objZalvovexLabelFormaPago.Name = "objZalvovexLabelFormaPago";
			this.objZalvovexLabelFormaPago.ZalvovexVisible = true;
			this.objZalvovexLabelFormaPago.Size = new System.Drawing.Size(72, 16);
			this.objZalvovexLabelFormaPago.SoloLectura = false;
			this.objZalvovexLabelFormaPago.TabIndex = 0;
			this.objZalvovexLabelFormaPago.Text = "Forma Pago";
			//             
			// objZalvovexTextEditorDescripcionPago
			//             
			this.objZalvovexTextEditorDescripcionPago.AutoSize = false;
			this.objZalvovexTextEditorDescripcionPago.Clave = false;
			this.objZalvovexTextEditorDescripcionPago.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionPago.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDescripcionPago.Location = new System.Drawing.Point(232, 6);
			this.objZalvovexTextEditorDescripcionPago.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionPago.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionPago.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionPago.Name = "objZalvovexTextEditorDescripcionPago";
			this.objZalvovexTextEditorDescripcionPago.ReadOnly = true;
			this.objZalvovexTextEditorDescripcionPago.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescripcionPago.Size = new System.Drawing.Size(280, 20);
			this.objZalvovexTextEditorDescripcionPago.SoloLectura = true;
			this.objZalvovexTextEditorDescripcionPago.TabIndex = 3;
			this.objZalvovexTextEditorDescripcionPago.TabStop = false;
			//             
			// ultraTabPageControl6
			//             
			this.ultraTabPageControl6.Controls.Add(this.objZalvovexButtonInsertarDireccion);
			this.ultraTabPageControl6.Controls.Add(this.objZalvovexWinGridDireccionEntrega);
			this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl6.Name = "ultraTabPageControl6";
			this.ultraTabPageControl6.Size = new System.Drawing.Size(732, 541);
			//             
			// objZalvovexButtonInsertarDireccion
			//             
			this.objZalvovexButtonInsertarDireccion.Clave = false;
			this.objZalvovexButtonInsertarDireccion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonInsertarDireccion.Location = new System.Drawing.Point(8, 16);
			this.objZalvovexButtonInsertarDireccion.ModificableDiseño = true;
			this.objZalvovexButtonInsertarDireccion.ModificableHabilitado = true;
			this.objZalvovexButtonInsertarDireccion.ModificableVisible = true;
			this.objZalvovexButtonInsertarDireccion.Name = "objZalvovexButtonInsertarDireccion";
			this.objZalvovexButtonInsertarDireccion.ZalvovexVisible = true;
			this.objZalvovexButtonInsertarDireccion.Size = new System.Drawing.Size(108, 23);
			this.objZalvovexButtonInsertarDireccion.SoloLectura = false;
			this.objZalvovexButtonInsertarDireccion.TabIndex = 0;
			this.objZalvovexButtonInsertarDireccion.Text = "Nueva Línea";
			this.objZalvovexButtonInsertarDireccion.Click += new System.EventHandler(this.objZalvovexButtonInsertarDireccion_Click);
			//             
			// objZalvovexWinGridDireccionEntrega
			//             
			this.objZalvovexWinGridDireccionEntrega.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridDireccionEntrega.Clave = false;
			this.objZalvovexWinGridDireccionEntrega.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridDireccionEntrega.EventCounter = 0;
			this.objZalvovexWinGridDireccionEntrega.Location = new System.Drawing.Point(8, 48);
			this.objZalvovexWinGridDireccionEntrega.ModificableDiseño = true;
			this.objZalvovexWinGridDireccionEntrega.ModificableHabilitado = true;
			this.objZalvovexWinGridDireccionEntrega.ModificableVisible = false;
			this.objZalvovexWinGridDireccionEntrega.Name = "objZalvovexWinGridDireccionEntrega";
			this.objZalvovexWinGridDireccionEntrega.ZalvovexVisible = true;
			this.objZalvovexWinGridDireccionEntrega.Size = new System.Drawing.Size(704, 487);
			this.objZalvovexWinGridDireccionEntrega.SoloLectura = false;
			this.objZalvovexWinGridDireccionEntrega.TabIndex = 1;
			this.objZalvovexWinGridDireccionEntrega.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridDireccionEntrega.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridDireccionEntrega_ClickCellButton);
			this.objZalvovexWinGridDireccionEntrega.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridDireccionEntrega_AfterRowInsert);
			this.objZalvovexWinGridDireccionEntrega.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGridDireccionEntrega_BeforeCellDeactivate);
			//             
			// ultraTabPageControl4
			//             
			this.ultraTabPageControl4.Controls.Add(this.zalvovexPanel1);
			this.ultraTabPageControl4.Controls.Add(this.objZalvovexPanelNotario);
			this.ultraTabPageControl4.Controls.Add(this.objZalvovexPanelDatosApoderado);
			this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(732, 541);
			//             
			// zalvovexPanel1
			//             
			this.zalvovexPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.zalvovexPanel1.Clave = false;
			this.zalvovexPanel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditor_Cargo);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexLabelCargo);
			this.zalvovexPanel1.Location = new System.Drawing.Point(8, 216);
			this.zalvovexPanel1.ModificableDiseño = true;
			this.zalvovexPanel1.ModificableHabilitado = true;
			this.zalvovexPanel1.ModificableVisible = false;
			this.zalvovexPanel1.Name = "zalvovexPanel1";
			this.zalvovexPanel1.ZalvovexVisible = true;
			this.zalvovexPanel1.Size = new System.Drawing.Size(408, 56);
			this.zalvovexPanel1.SoloLectura = false;
			this.zalvovexPanel1.TabIndex = 4;
			//             
			// objZalvovexTextEditor_Cargo
			//             
			this.objZalvovexTextEditor_Cargo.AutoSize = false;
			this.objZalvovexTextEditor_Cargo.Clave = false;
			this.objZalvovexTextEditor_Cargo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_Cargo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_Cargo.Location = new System.Drawing.Point(8, 22);
			this.objZalvovexTextEditor_Cargo.MaxLength = 50;
			this.objZalvovexTextEditor_Cargo.ModificableDiseño = true;
			this.objZalvovexTextEditor_Cargo.ModificableHabilitado = true;
			this.objZalvovexTextEditor_Cargo.ModificableVisible = false;
			this.objZalvovexTextEditor_Cargo.Name = "objZalvovexTextEditor_Cargo";
			this.objZalvovexTextEditor_Cargo.ZalvovexVisible = true;
			this.objZalvovexTextEditor_Cargo.Size = new System.Drawing.Size(368, 20);
			this.objZalvovexTextEditor_Cargo.SoloLectura = false;
			this.objZalvovexTextEditor_Cargo.TabIndex = 1;
			//             
			// objZalvovexLabelCargo
			//             
			this.objZalvovexLabelCargo.Clave = false;
			this.objZalvovexLabelCargo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCargo.Location = new System.Drawing.Point(8, 6);
			this.objZalvovexLabelCargo.ModificableDiseño = true;
			this.objZalvovexLabelCargo.ModificableHabilitado = true;
			this.objZalvovexLabelCargo.ModificableVisible = true;
			this.objZalvovexLabelCargo.Name = "objZalvovexLabelCargo";
			this.objZalvovexLabelCargo.ZalvovexVisible = true;
			this.objZalvovexLabelCargo.Size = new System.Drawing.Size(76, 14);
			this.objZalvovexLabelCargo.SoloLectura = false;
			this.objZalvovexLabelCargo.TabIndex = 0;
			this.objZalvovexLabelCargo.Text = "Cargo";
			//             
			// objZalvovexPanelNotario
			//             
			this.objZalvovexPanelNotario.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.objZalvovexPanelNotario.Clave = false;
			this.objZalvovexPanelNotario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexLabelEscritura);
			this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexLabelFechaPoder);
			this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexLabelNotario);
			this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexTextEditor_Notario);
			this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexTextEditor_Escritura);
			this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexDateTimeEditorFechaPoder);
			this.objZalvovexPanelNotario.Location = new System.Drawing.Point(8, 136);
			this.objZalvovexPanelNotario.ModificableDiseño = true;
			this.objZalvovexPanelNotario.ModificableHabilitado = true;
			this.objZalvovexPanelNotario.ModificableVisible = false;
			this.objZalvovexPanelNotario.Name = "objZalvovexPanelNotario";
			this.objZalvovexPanelNotario.ZalvovexVisible = true;
			this.objZalvovexPanelNotario.Size = new System.Drawing.Size(688, 64);
			this.objZalvovexPanelNotario.SoloLectura = false;
			this.objZalvovexPanelNotario.TabIndex = 3;
			//             
			// objZalvovexLabelEscritura
			//             
			this.objZalvovexLabelEscritura.Clave = false;
			this.objZalvovexLabelEscritura.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelEscritura.Location = new System.Drawing.Point(540, 8);
			this.objZalvovexLabelEscritura.ModificableDiseño = true;
			this.objZalvovexLabelEscritura.ModificableHabilitado = true;
			this.objZalvovexLabelEscritura.ModificableVisible = true;
			this.objZalvovexLabelEscritura.Name = "objZalvovexLabelEscritura";
			this.objZalvovexLabelEscritura.ZalvovexVisible = true;
			this.objZalvovexLabelEscritura.Size = new System.Drawing.Size(76, 14);
			this.objZalvovexLabelEscritura.SoloLectura = false;
			this.objZalvovexLabelEscritura.TabIndex = 4;
			this.objZalvovexLabelEscritura.Text = "Nº Escritura";
			//             
			// objZalvovexLabelFechaPoder
			//             
			this.objZalvovexLabelFechaPoder.Clave = false;
			this.objZalvovexLabelFechaPoder.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelFechaPoder.Location = new System.Drawing.Point(420, 8);
			this.objZalvovexLabelFechaPoder.ModificableDiseño = true;
			this.objZalvovexLabelFechaPoder.ModificableHabilitado = true;
			this.objZalvovexLabelFechaPoder.ModificableVisible = true;
			this.objZalvovexLabelFechaPoder.Name = "objZalvovexLabelFechaPoder";
			this.objZalvovexLabelFechaPoder.ZalvovexVisible = true;
			this.objZalvovexLabelFechaPoder.Size = new System.Drawing.Size(76, 14);
			this.objZalvovexLabelFechaPoder.SoloLectura = false;
			this.objZalvovexLabelFechaPoder.TabIndex = 2;
			this.objZalvovexLabelFechaPoder.Text = "Fecha Poder";
			//             
			// objZalvovexLabelNotario
			//             
			this.objZalvovexLabelNotario.Clave = false;
			this.objZalvovexLabelNotario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNotario.Location = new System.Drawing.Point(12, 8);
			this.objZalvovexLabelNotario.ModificableDiseño = true;
			this.objZalvovexLabelNotario.ModificableHabilitado = true;
			this.objZalvovexLabelNotario.ModificableVisible = true;
			this.objZalvovexLabelNotario.Name = "objZalvovexLabelNotario";
			this.objZalvovexLabelNotario.ZalvovexVisible = true;
			this.objZalvovexLabelNotario.Size = new System.Drawing.Size(76, 14);
			this.objZalvovexLabelNotario.SoloLectura = false;
			this.objZalvovexLabelNotario.TabIndex = 0;
			this.objZalvovexLabelNotario.Text = "Notario";
			//             
			// objZalvovexTextEditor_Notario
			//             
			this.objZalvovexTextEditor_Notario.AutoSize = false;
			this.objZalvovexTextEditor_Notario.Clave = false;
			this.objZalvovexTextEditor_Notario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_Notario.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_Notario.Location = new System.Drawing.Point(12, 24);
			this.objZalvovexTextEditor_Notario.MaxLength = 50;
			this.objZalvovexTextEditor_Notario.ModificableDiseño = true;
			this.objZalvovexTextEditor_Notario.ModificableHabilitado = true;
			this.objZalvovexTextEditor_Notario.ModificableVisible = false;
			this.objZalvovexTextEditor_Notario.Name = "objZalvovexTextEditor_Notario";
			this.objZalvovexTextEditor_Notario.ZalvovexVisible = true;
			this.objZalvovexTextEditor_Notario.Size = new System.Drawing.Size(392, 20);
			this.objZalvovexTextEditor_Notario.SoloLectura = false;
			this.objZalvovexTextEditor_Notario.TabIndex = 1;
			//             
			// objZalvovexTextEditor_Escritura
			//             
			this.objZalvovexTextEditor_Escritura.AutoSize = false;
			this.objZalvovexTextEditor_Escritura.Clave = false;
			this.objZalvovexTextEditor_Escritura.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_Escritura.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_Escritura.Location = new System.Drawing.Point(540, 24);
			this.objZalvovexTextEditor_Escritura.MaxLength = 15;
			this.objZalvovexTextEditor_Escritura.ModificableDiseño = true;
			this.objZalvovexTextEditor_Escritura.ModificableHabilitado = true;
			this.objZalvovexTextEditor_Escritura.ModificableVisible = false;
			this.objZalvovexTextEditor_Escritura.Name = "objZalvovexTextEditor_Escritura";
			this.objZalvovexTextEditor_Escritura.ZalvovexVisible = true;
			this.objZalvovexTextEditor_Escritura.Size = new System.Drawing.Size(136, 20);
			this.objZalvovexTextEditor_Escritura.SoloLectura = false;
			this.objZalvovexTextEditor_Escritura.TabIndex = 5;
			//             
			// objZalvovexDateTimeEditorFechaPoder
			//             
			this.objZalvovexDateTimeEditorFechaPoder.Clave = false;
			this.objZalvovexDateTimeEditorFechaPoder.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorFechaPoder.Location = new System.Drawing.Point(420, 24);
			this.objZalvovexDateTimeEditorFechaPoder.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorFechaPoder.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorFechaPoder.ModificableVisible = true;
			this.objZalvovexDateTimeEditorFechaPoder.Name = "objZalvovexDateTimeEditorFechaPoder";
			this.objZalvovexDateTimeEditorFechaPoder.ZalvovexVisible = true;
			this.objZalvovexDateTimeEditorFechaPoder.Size = new System.Drawing.Size(104, 21);
			this.objZalvovexDateTimeEditorFechaPoder.SoloLectura = false;
			this.objZalvovexDateTimeEditorFechaPoder.TabIndex = 3;
			//             
			// objZalvovexPanelDatosApoderado
			//             
			this.objZalvovexPanelDatosApoderado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.objZalvovexPanelDatosApoderado.Clave = false;
			this.objZalvovexPanelDatosApoderado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexTextEditorPostalApoderado);
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexLabelDomicilioApoderado);
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexLabelPoblacionApoderado);
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexLabelPostalApoderado);
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexLabelApellidpApoderado2);
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexLabelApellidpApoderado1);
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexLabelNombreApoderado);
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexTextEditor_PostalApoderado);
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexButton_BuscarPostalApoderado);
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexTextEditor_PoblacionApoderado);
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexTextEditor_DomicilioApoderado);
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexTextEditor_NombreApoderado);
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexTextEditor_ApellidoApoderado);
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexTextEditor_ApellidoApoderado2);
			this.objZalvovexPanelDatosApoderado.Location = new System.Drawing.Point(8, 16);
			this.objZalvovexPanelDatosApoderado.ModificableDiseño = true;
			this.objZalvovexPanelDatosApoderado.ModificableHabilitado = true;
			this.objZalvovexPanelDatosApoderado.ModificableVisible = false;
			this.objZalvovexPanelDatosApoderado.Name = "objZalvovexPanelDatosApoderado";
			this.objZalvovexPanelDatosApoderado.ZalvovexVisible = true;
			this.objZalvovexPanelDatosApoderado.Size = new System.Drawing.Size(688, 104);
			this.objZalvovexPanelDatosApoderado.SoloLectura = false;
			this.objZalvovexPanelDatosApoderado.TabIndex = 1;
			//             
			// objZalvovexTextEditorPostalApoderado
			//             
			this.objZalvovexTextEditorPostalApoderado.AutoSize = false;
			this.objZalvovexTextEditorPostalApoderado.Clave = false;
			this.objZalvovexTextEditorPostalApoderado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorPostalApoderado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorPostalApoderado.Location = new System.Drawing.Point(264, 64);
			this.objZalvovexTextEditorPostalApoderado.MaxLength = 20;
			this.objZalvovexTextEditorPostalApoderado.ModificableDiseño = true;
			this.objZalvovexTextEditorPostalApoderado.ModificableHabilitado = true;
			this.objZalvovexTextEditorPostalApoderado.ModificableVisible = false;
			this.objZalvovexTextEditorPostalApoderado.Name = "objZalvovexTextEditorPostalApoderado";
			this.objZalvovexTextEditorPostalApoderado.ZalvovexVisible = true;
			this.objZalvovexTextEditorPostalApoderado.Size = new System.Drawing.Size(104, 21);
			this.objZalvovexTextEditorPostalApoderado.SoloLectura = false;
			this.objZalvovexTextEditorPostalApoderado.TabIndex = 9;
			this.objZalvovexTextEditorPostalApoderado.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorPostalApoderado_ValueChanged);
			this.objZalvovexTextEditorPostalApoderado.Leave += new System.EventHandler(this.objZalvovexTextEditorPostalApoderado_Leave);
			//             
			// objZalvovexLabelDomicilioApoderado
			//             
			this.objZalvovexLabelDomicilioApoderado.Clave = false;
			this.objZalvovexLabelDomicilioApoderado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelDomicilioApoderado.Location = new System.Drawing.Point(8, 48);
			this.objZalvovexLabelDomicilioApoderado.ModificableDiseño = true;
			this.objZalvovexLabelDomicilioApoderado.ModificableHabilitado = true;
			this.objZalvovexLabelDomicilioApoderado.ModificableVisible = true;
			this.objZalvovexLabelDomicilioApoderado.Name = "objZalvovexLabelDomicilioApoderado";
			this.objZalvovexLabelDomicilioApoderado.ZalvovexVisible = true;
			this.objZalvovexLabelDomicilioApoderado.Size = new System.Drawing.Size(76, 14);
			this.objZalvovexLabelDomicilioApoderado.SoloLectura = false;
			this.objZalvovexLabelDomicilioApoderado.TabIndex = 6;
			this.objZalvovexLabelDomicilioApoderado.Text = "Domicilio";
			//             
			// objZalvovexLabelPoblacionApoderado
			//             
			this.objZalvovexLabelPoblacionApoderado.Clave = false;
			this.objZalvovexLabelPoblacionApoderado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPoblacionApoderado.Location = new System.Drawing.Point(424, 48);
			this.objZalvovexLabelPoblacionApoderado.ModificableDiseño = true;
			this.objZalvovexLabelPoblacionApoderado.ModificableHabilitado = true;
			this.objZalvovexLabelPoblacionApoderado.ModificableVisible = true;
			this.objZalvovexLabelPoblacionApoderado.Name = "objZalvovexLabelPoblacionApoderado";
			this.objZalvovexLabelPoblacionApoderado.ZalvovexVisible = true;
			this.objZalvovexLabelPoblacionApoderado.Size = new System.Drawing.Size(56, 14);
			this.objZalvovexLabelPoblacionApoderado.SoloLectura = false;
			this.objZalvovexLabelPoblacionApoderado.TabIndex = 11;
			this.objZalvovexLabelPoblacionApoderado.Text = "Población";
			//             
			// objZalvovexLabelPostalApoderado
			//             
			this.objZalvovexLabelPostalApoderado.Clave = false;
			this.objZalvovexLabelPostalApoderado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPostalApoderado.Location = new System.Drawing.Point(264, 48);
			this.objZalvovexLabelPostalApoderado.ModificableDiseño = true;
			this.objZalvovexLabelPostalApoderado.ModificableHabilitado = true;
			this.objZalvovexLabelPostalApoderado.ModificableVisible = true;
			this.objZalvovexLabelPostalApoderado.Name = "objZalvovexLabelPostalApoderado";
			this.objZalvovexLabelPostalApoderado.ZalvovexVisible = true;
			this.objZalvovexLabelPostalApoderado.Size = new System.Drawing.Size(76, 14);
			this.objZalvovexLabelPostalApoderado.SoloLectura = false;
			this.objZalvovexLabelPostalApoderado.TabIndex = 8;
			this.objZalvovexLabelPostalApoderado.Text = "Código Postal";
			//             
			// objZalvovexLabelApellidpApoderado2
			//             
			this.objZalvovexLabelApellidpApoderado2.Clave = false;
			this.objZalvovexLabelApellidpApoderado2.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelApellidpApoderado2.Location = new System.Drawing.Point(448, 8);
			this.objZalvovexLabelApellidpApoderado2.ModificableDiseño = true;
			this.objZalvovexLabelApellidpApoderado2.ModificableHabilitado = true;
			this.objZalvovexLabelApellidpApoderado2.ModificableVisible = true;
			this.objZalvovexLabelApellidpApoderado2.Name = "objZalvovexLabelApellidpApoderado2";
			this.objZalvovexLabelApellidpApoderado2.ZalvovexVisible = true;
			this.objZalvovexLabelApellidpApoderado2.Size = new System.Drawing.Size(76, 14);
			this.objZalvovexLabelApellidpApoderado2.SoloLectura = false;
			this.objZalvovexLabelApellidpApoderado2.TabIndex = 4;
			this.objZalvovexLabelApellidpApoderado2.Text = "2º Apellido";
			//             
			// objZalvovexLabelApellidpApoderado1
			//             
			this.objZalvovexLabelApellidpApoderado1.Clave = false;
			this.objZalvovexLabelApellidpApoderado1.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelApellidpApoderado1.Location = new System.Drawing.Point(264, 8);
			this.objZalvovexLabelApellidpApoderado1.ModificableDiseño = true;
			this.objZalvovexLabelApellidpApoderado1.ModificableHabilitado = true;
			this.objZalvovexLabelApellidpApoderado1.ModificableVisible = true;
			this.objZalvovexLabelApellidpApoderado1.Name = "objZalvovexLabelApellidpApoderado1";
			this.objZalvovexLabelApellidpApoderado1.ZalvovexVisible = true;
			this.objZalvovexLabelApellidpApoderado1.Size = new System.Drawing.Size(76, 14);
			this.objZalvovexLabelApellidpApoderado1.SoloLectura = false;
			this.objZalvovexLabelApellidpApoderado1.TabIndex = 2;
			this.objZalvovexLabelApellidpApoderado1.Text = "1º Apellido";
			//             
			// objZalvovexLabelNombreApoderado
			//             
			this.objZalvovexLabelNombreApoderado.Clave = false;
			this.objZalvovexLabelNombreApoderado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNombreApoderado.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexLabelNombreApoderado.ModificableDiseño = true;
			this.objZalvovexLabelNombreApoderado.ModificableHabilitado = true;
			this.objZalvovexLabelNombreApoderado.ModificableVisible = true;
			this.objZalvovexLabelNombreApoderado.Name = "objZalvovexLabelNombreApoderado";
			this.objZalvovexLabelNombreApoderado.ZalvovexVisible = true;
			this.objZalvovexLabelNombreApoderado.Size = new System.Drawing.Size(76, 14);
			this.objZalvovexLabelNombreApoderado.SoloLectura = false;
			this.objZalvovexLabelNombreApoderado.TabIndex = 0;
			this.objZalvovexLabelNombreApoderado.Text = "Nombre";
			//             
			// objZalvovexTextEditor_PostalApoderado
			//             
			this.objZalvovexTextEditor_PostalApoderado.Clave = false;
			this.objZalvovexTextEditor_PostalApoderado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_PostalApoderado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_PostalApoderado.Location = new System.Drawing.Point(264, 64);
			this.objZalvovexTextEditor_PostalApoderado.MaskInput = "nnnnnnnnn";
			this.objZalvovexTextEditor_PostalApoderado.MaxValue = 999999999;
			this.objZalvovexTextEditor_PostalApoderado.MinValue = 0;
			this.objZalvovexTextEditor_PostalApoderado.ModificableDiseño = true;
			this.objZalvovexTextEditor_PostalApoderado.ModificableHabilitado = true;
			this.objZalvovexTextEditor_PostalApoderado.ModificableVisible = true;
			this.objZalvovexTextEditor_PostalApoderado.Name = "objZalvovexTextEditor_PostalApoderado";
			this.objZalvovexTextEditor_PostalApoderado.Nullable = true;
			this.objZalvovexTextEditor_PostalApoderado.PromptChar = ' ';
			this.objZalvovexTextEditor_PostalApoderado.ZalvovexVisible = true;
			this.objZalvovexTextEditor_PostalApoderado.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexTextEditor_PostalApoderado.SoloLectura = false;
			this.objZalvovexTextEditor_PostalApoderado.TabIndex = 9;
			this.objZalvovexTextEditor_PostalApoderado.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.objZalvovexTextEditor_PostalApoderado.Value = null;
			//             
			// objZalvovexButton_BuscarPostalApoderado
			//             
			this.objZalvovexButton_BuscarPostalApoderado.Clave = false;
			this.objZalvovexButton_BuscarPostalApoderado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_BuscarPostalApoderado.Location = new System.Drawing.Point(376, 64);
			this.objZalvovexButton_BuscarPostalApoderado.ModificableDiseño = true;
			this.objZalvovexButton_BuscarPostalApoderado.ModificableHabilitado = true;
			this.objZalvovexButton_BuscarPostalApoderado.ModificableVisible = true;
			this.objZalvovexButton_BuscarPostalApoderado.Name = "objZalvovexButton_BuscarPostalApoderado";
			this.objZalvovexButton_BuscarPostalApoderado.ZalvovexVisible = true;
			this.objZalvovexButton_BuscarPostalApoderado.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButton_BuscarPostalApoderado.SoloLectura = false;
			this.objZalvovexButton_BuscarPostalApoderado.TabIndex = 10;
			this.objZalvovexButton_BuscarPostalApoderado.TabStop = false;
			this.objZalvovexButton_BuscarPostalApoderado.Click += new System.EventHandler(this.objZalvovexButton_BuscarPostalApoderado_Click);
			//             
			// objZalvovexTextEditor_PoblacionApoderado
			//             
			this.objZalvovexTextEditor_PoblacionApoderado.AutoSize = false;
			this.objZalvovexTextEditor_PoblacionApoderado.Clave = false;
			this.objZalvovexTextEditor_PoblacionApoderado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_PoblacionApoderado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_PoblacionApoderado.Location = new System.Drawing.Point(424, 64);
			this.objZalvovexTextEditor_PoblacionApoderado.MaxLength = 20;
			this.objZalvovexTextEditor_PoblacionApoderado.ModificableDiseño = true;
			this.objZalvovexTextEditor_PoblacionApoderado.ModificableHabilitado = true;
			this.objZalvovexTextEditor_PoblacionApoderado.ModificableVisible = false;
			this.objZalvovexTextEditor_PoblacionApoderado.Name = "objZalvovexTextEditor_PoblacionApoderado";
			this.objZalvovexTextEditor_PoblacionApoderado.ReadOnly = true;
			this.objZalvovexTextEditor_PoblacionApoderado.ZalvovexVisible = true;
			this.objZalvovexTextEditor_PoblacionApoderado.Size = new System.Drawing.Size(160, 20);
			this.objZalvovexTextEditor_PoblacionApoderado.SoloLectura = true;
			this.objZalvovexTextEditor_PoblacionApoderado.TabIndex = 12;
			this.objZalvovexTextEditor_PoblacionApoderado.TabStop = false;
			//             
			// objZalvovexTextEditor_DomicilioApoderado
			//             
			this.objZalvovexTextEditor_DomicilioApoderado.AutoSize = false;
			this.objZalvovexTextEditor_DomicilioApoderado.Clave = false;
			this.objZalvovexTextEditor_DomicilioApoderado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_DomicilioApoderado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_DomicilioApoderado.Location = new System.Drawing.Point(8, 64);
			this.objZalvovexTextEditor_DomicilioApoderado.MaxLength = 30;
			this.objZalvovexTextEditor_DomicilioApoderado.ModificableDiseño = true;
			this.objZalvovexTextEditor_DomicilioApoderado.ModificableHabilitado = true;
			this.objZalvovexTextEditor_DomicilioApoderado.ModificableVisible = false;
			this.objZalvovexTextEditor_DomicilioApoderado.Name = "objZalvovexTextEditor_DomicilioApoderado";
			this.objZalvovexTextEditor_DomicilioApoderado.ZalvovexVisible = true;
			this.objZalvovexTextEditor_DomicilioApoderado.Size = new System.Drawing.Size(240, 20);
			this.objZalvovexTextEditor_DomicilioApoderado.SoloLectura = false;
			this.objZalvovexTextEditor_DomicilioApoderado.TabIndex = 7;
		}
		#endregion    
	}
}
