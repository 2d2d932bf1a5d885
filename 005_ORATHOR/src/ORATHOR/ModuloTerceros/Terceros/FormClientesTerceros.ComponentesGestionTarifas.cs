/*
 * Lays out and wires the form's tab pages for direct debits, management and representatives, rates
 * and offer prices, delivery addresses, and proxy and notary data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Excel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

namespace ORATHOR.ModuloTerceros.Terceros
{
    /// <summary>
    ///  Clase Ventana Clientes Terceros
    /// </summary>
	public partial class FormClientesTerceros : System.Windows.Forms.Form
	{
				#region InitializeComponentPart3
		/// <summary>
		/// Only sets control properties, nests child controls and subscribes handlers defined
		/// elsewhere in the class; it reads no data.
		/// </summary>
		private void InitializeComponentPart3()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.objZalvovexTextEditorNumeroRegistroFinanciero.Clave = false;
			this.objZalvovexTextEditorNumeroRegistroFinanciero.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexTextEditorNumeroRegistroFinanciero.DisplayStyle =  Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditorNumeroRegistroFinanciero.Enabled = false;
			this.objZalvovexTextEditorNumeroRegistroFinanciero.Location = new System.Drawing.Point(536, 8);
			this.objZalvovexTextEditorNumeroRegistroFinanciero.ModificableDiseño = true;
			this.objZalvovexTextEditorNumeroRegistroFinanciero.ModificableHabilitado = true;
			this.objZalvovexTextEditorNumeroRegistroFinanciero.ModificableVisible = false;
			this.objZalvovexTextEditorNumeroRegistroFinanciero.Name = "objZalvovexTextEditorNumeroRegistroFinanciero";
			this.objZalvovexTextEditorNumeroRegistroFinanciero.ZalvovexVisible = true;
			this.objZalvovexTextEditorNumeroRegistroFinanciero.Size = new System.Drawing.Size(40, 20);
			this.objZalvovexTextEditorNumeroRegistroFinanciero.SoloLectura = false;
			this.objZalvovexTextEditorNumeroRegistroFinanciero.TabIndex = 4;
			this.objZalvovexTextEditorNumeroRegistroFinanciero.TabStop = false;
			this.objZalvovexTextEditorNumeroRegistroFinanciero.Visible = false;
			// 
			// objZalvovexLabelNumeroRegistroFinanciero
			// 
			this.objZalvovexLabelNumeroRegistroFinanciero.Clave = false;
			this.objZalvovexLabelNumeroRegistroFinanciero.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexLabelNumeroRegistroFinanciero.Location = new System.Drawing.Point(544, 8);
			this.objZalvovexLabelNumeroRegistroFinanciero.ModificableDiseño = true;
			this.objZalvovexLabelNumeroRegistroFinanciero.ModificableHabilitado = true;
			this.objZalvovexLabelNumeroRegistroFinanciero.ModificableVisible = true;
			this.objZalvovexLabelNumeroRegistroFinanciero.Name = "objZalvovexLabelNumeroRegistroFinanciero";
			this.objZalvovexLabelNumeroRegistroFinanciero.ZalvovexVisible = true;
			this.objZalvovexLabelNumeroRegistroFinanciero.Size = new System.Drawing.Size(24, 14);
			this.objZalvovexLabelNumeroRegistroFinanciero.SoloLectura = false;
			this.objZalvovexLabelNumeroRegistroFinanciero.TabIndex = 45;
			this.objZalvovexLabelNumeroRegistroFinanciero.Visible = false;
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.objZalvovexButtonNuevaDomiciliacion);
			this.ultraTabPageControl3.Controls.Add(this.objZalvovexWinGridDomiciliacionBancaria);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(732, 518);
			// 
			// objZalvovexButtonNuevaDomiciliacion
			// 
			this.objZalvovexButtonNuevaDomiciliacion.Clave = false;
			this.objZalvovexButtonNuevaDomiciliacion.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexButtonNuevaDomiciliacion.Location = new System.Drawing.Point(8, 16);
			this.objZalvovexButtonNuevaDomiciliacion.ModificableDiseño = true;
			this.objZalvovexButtonNuevaDomiciliacion.ModificableHabilitado = true;
			this.objZalvovexButtonNuevaDomiciliacion.ModificableVisible = true;
			this.objZalvovexButtonNuevaDomiciliacion.Name = "objZalvovexButtonNuevaDomiciliacion";
			this.objZalvovexButtonNuevaDomiciliacion.ZalvovexVisible = true;
			this.objZalvovexButtonNuevaDomiciliacion.Size = new System.Drawing.Size(108, 23);
			this.objZalvovexButtonNuevaDomiciliacion.SoloLectura = false;
			this.objZalvovexButtonNuevaDomiciliacion.TabIndex = 0;
			this.objZalvovexButtonNuevaDomiciliacion.Text = "Nueva Linea";
			this.objZalvovexButtonNuevaDomiciliacion.Click += new System.EventHandler(this.objZalvovexButtonNuevaDomiciliacion_Click);
			// 
			// objZalvovexWinGridDomiciliacionBancaria
			// 
			this.objZalvovexWinGridDomiciliacionBancaria.Anchor =  System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.objZalvovexWinGridDomiciliacionBancaria.Clave = false;
			this.objZalvovexWinGridDomiciliacionBancaria.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexWinGridDomiciliacionBancaria.Location = new System.Drawing.Point(8, 48);
			this.objZalvovexWinGridDomiciliacionBancaria.ModificableDiseño = true;
			this.objZalvovexWinGridDomiciliacionBancaria.ModificableHabilitado = true;
			this.objZalvovexWinGridDomiciliacionBancaria.ModificableVisible = false;
			this.objZalvovexWinGridDomiciliacionBancaria.Name = "objZalvovexWinGridDomiciliacionBancaria";
			this.objZalvovexWinGridDomiciliacionBancaria.ZalvovexVisible = true;
			this.objZalvovexWinGridDomiciliacionBancaria.Size = new System.Drawing.Size(704, 464);
			this.objZalvovexWinGridDomiciliacionBancaria.SoloLectura = false;
			this.objZalvovexWinGridDomiciliacionBancaria.TabIndex = 1;
			this.objZalvovexWinGridDomiciliacionBancaria.UseOsThemes =  Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridDomiciliacionBancaria.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridDomiciliacionBancaria_ClickCellButton);
			this.objZalvovexWinGridDomiciliacionBancaria.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridDomiciliacionBancaria_AfterRowInsert);
			this.objZalvovexWinGridDomiciliacionBancaria.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGridDomiciliacionBancaria_BeforeCellDeactivate);
			// 
			// PestañaRepresentanteEmpresa
			// 
			this.ultraTabPageControl4.Controls.Add(this.objZalvovexButtonLineaRepresentante);
			this.ultraTabPageControl4.Controls.Add(this.objZalvovexTextEditorNumeroRegistroGestion);
			this.ultraTabPageControl4.Controls.Add(this.objZalvovexLabelNumeroRegistroGestion);
			this.ultraTabPageControl4.Controls.Add(this.zalvovexLabel3);
			this.ultraTabPageControl4.Controls.Add(this.objZalvovexButtonLineaGestion);
			this.ultraTabPageControl4.Controls.Add(this.objZalvovexWinGridEmpresa);
			this.ultraTabPageControl4.Controls.Add(this.objZalvovexWinGridRepresentante);
			this.ultraTabPageControl4.Controls.Add(this.objZalvovexPanelVarios);
			this.ultraTabPageControl4.Controls.Add(this.objZalvovexPanelGestion);
			this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(732, 518);
			// 
			// objZalvovexButtonLineaRepresentante
			// 
			this.objZalvovexButtonLineaRepresentante.Clave = false;
			this.objZalvovexButtonLineaRepresentante.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexButtonLineaRepresentante.Location = new System.Drawing.Point(8, 320);
			this.objZalvovexButtonLineaRepresentante.ModificableDiseño = true;
			this.objZalvovexButtonLineaRepresentante.ModificableHabilitado = true;
			this.objZalvovexButtonLineaRepresentante.ModificableVisible = true;
			this.objZalvovexButtonLineaRepresentante.Name = "objZalvovexButtonLineaRepresentante";
			this.objZalvovexButtonLineaRepresentante.ZalvovexVisible = true;
			this.objZalvovexButtonLineaRepresentante.Size = new System.Drawing.Size(108, 23);
			this.objZalvovexButtonLineaRepresentante.SoloLectura = false;
			this.objZalvovexButtonLineaRepresentante.TabIndex = 6;
			this.objZalvovexButtonLineaRepresentante.Text = "Nueva Linea";
			this.objZalvovexButtonLineaRepresentante.Click += new System.EventHandler(this.objZalvovexButtonLineaRepresentante_Click);
			// 
			// objZalvovexTextEditorNumeroRegistroGestion
			// 
			this.objZalvovexTextEditorNumeroRegistroGestion.AutoSize = false;
			this.objZalvovexTextEditorNumeroRegistroGestion.Clave = false;
			this.objZalvovexTextEditorNumeroRegistroGestion.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexTextEditorNumeroRegistroGestion.DisplayStyle =  Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditorNumeroRegistroGestion.Enabled = false;
			this.objZalvovexTextEditorNumeroRegistroGestion.Location = new System.Drawing.Point(160, 120);
			this.objZalvovexTextEditorNumeroRegistroGestion.ModificableDiseño = true;
			this.objZalvovexTextEditorNumeroRegistroGestion.ModificableHabilitado = true;
			this.objZalvovexTextEditorNumeroRegistroGestion.ModificableVisible = false;
			this.objZalvovexTextEditorNumeroRegistroGestion.Name = "objZalvovexTextEditorNumeroRegistroGestion";
			this.objZalvovexTextEditorNumeroRegistroGestion.ZalvovexVisible = true;
			this.objZalvovexTextEditorNumeroRegistroGestion.Size = new System.Drawing.Size(40, 20);
			this.objZalvovexTextEditorNumeroRegistroGestion.SoloLectura = false;
			this.objZalvovexTextEditorNumeroRegistroGestion.TabIndex = 3;
			this.objZalvovexTextEditorNumeroRegistroGestion.TabStop = false;
			this.objZalvovexTextEditorNumeroRegistroGestion.Visible = false;
			// 
			// objZalvovexLabelNumeroRegistroGestion
			// 
			this.objZalvovexLabelNumeroRegistroGestion.Clave = false;
			this.objZalvovexLabelNumeroRegistroGestion.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexLabelNumeroRegistroGestion.Location = new System.Drawing.Point(224, 120);
			this.objZalvovexLabelNumeroRegistroGestion.ModificableDiseño = true;
			this.objZalvovexLabelNumeroRegistroGestion.ModificableHabilitado = true;
			this.objZalvovexLabelNumeroRegistroGestion.ModificableVisible = true;
			this.objZalvovexLabelNumeroRegistroGestion.Name = "objZalvovexLabelNumeroRegistroGestion";
			this.objZalvovexLabelNumeroRegistroGestion.ZalvovexVisible = true;
			this.objZalvovexLabelNumeroRegistroGestion.Size = new System.Drawing.Size(24, 14);
			this.objZalvovexLabelNumeroRegistroGestion.SoloLectura = false;
			this.objZalvovexLabelNumeroRegistroGestion.TabIndex = 45;
			this.objZalvovexLabelNumeroRegistroGestion.Visible = false;
			// 
			// zalvovexLabel3
			// 
			appearance1.TextHAlignAsString = "Left";
			this.zalvovexLabel3.Appearance = appearance1;
			this.zalvovexLabel3.Clave = false;
			this.zalvovexLabel3.ColorDeFondo =  System.Drawing.Color.Empty;
			this.zalvovexLabel3.Location = new System.Drawing.Point(200, 120);
			this.zalvovexLabel3.ModificableDiseño = true;
			this.zalvovexLabel3.ModificableHabilitado = true;
			this.zalvovexLabel3.ModificableVisible = true;
			this.zalvovexLabel3.Name = "zalvovexLabel3";
			this.zalvovexLabel3.ZalvovexVisible = true;
			this.zalvovexLabel3.Size = new System.Drawing.Size(19, 14);
			this.zalvovexLabel3.SoloLectura = false;
			this.zalvovexLabel3.TabIndex = 4;
			this.zalvovexLabel3.Text = "de";
			this.zalvovexLabel3.Visible = false;
			// 
			// objZalvovexButtonLineaGestion
			// 
			this.objZalvovexButtonLineaGestion.Clave = false;
			this.objZalvovexButtonLineaGestion.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexButtonLineaGestion.Location = new System.Drawing.Point(8, 120);
			this.objZalvovexButtonLineaGestion.ModificableDiseño = true;
			this.objZalvovexButtonLineaGestion.ModificableHabilitado = true;
			this.objZalvovexButtonLineaGestion.ModificableVisible = true;
			this.objZalvovexButtonLineaGestion.Name = "objZalvovexButtonLineaGestion";
			this.objZalvovexButtonLineaGestion.ZalvovexVisible = true;
			this.objZalvovexButtonLineaGestion.Size = new System.Drawing.Size(108, 23);
			this.objZalvovexButtonLineaGestion.SoloLectura = false;
			this.objZalvovexButtonLineaGestion.TabIndex = 2;
			this.objZalvovexButtonLineaGestion.Text = "Nueva Linea";
			this.objZalvovexButtonLineaGestion.Click += new System.EventHandler(this.objZalvovexButtonLineaGestion_Click);
			// 
			// objZalvovexWinGridEmpresa
			// 
			this.objZalvovexWinGridEmpresa.Anchor =  System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.objZalvovexWinGridEmpresa.Clave = false;
			this.objZalvovexWinGridEmpresa.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexWinGridEmpresa.Location = new System.Drawing.Point(8, 152);
			this.objZalvovexWinGridEmpresa.ModificableDiseño = true;
			this.objZalvovexWinGridEmpresa.ModificableHabilitado = true;
			this.objZalvovexWinGridEmpresa.ModificableVisible = false;
			this.objZalvovexWinGridEmpresa.Name = "objZalvovexWinGridEmpresa";
			this.objZalvovexWinGridEmpresa.ZalvovexVisible = true;
			this.objZalvovexWinGridEmpresa.Size = new System.Drawing.Size(704, 160);
			this.objZalvovexWinGridEmpresa.SoloLectura = false;
			this.objZalvovexWinGridEmpresa.TabIndex = 5;
			this.objZalvovexWinGridEmpresa.UseOsThemes =  Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridEmpresa.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridEmpresa_ClickCellButton);
			this.objZalvovexWinGridEmpresa.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridEmpresa_AfterRowInsert);
			this.objZalvovexWinGridEmpresa.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGridEmpresa_BeforeRowDeactivate);
			// 
			// objZalvovexWinGridRepresentante
			// 
			this.objZalvovexWinGridRepresentante.Anchor =  System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.objZalvovexWinGridRepresentante.Clave = false;
			this.objZalvovexWinGridRepresentante.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexWinGridRepresentante.Location = new System.Drawing.Point(8, 352);
			this.objZalvovexWinGridRepresentante.ModificableDiseño = true;
			this.objZalvovexWinGridRepresentante.ModificableHabilitado = true;
			this.objZalvovexWinGridRepresentante.ModificableVisible = false;
			this.objZalvovexWinGridRepresentante.Name = "objZalvovexWinGridRepresentante";
			this.objZalvovexWinGridRepresentante.ZalvovexVisible = true;
			this.objZalvovexWinGridRepresentante.Size = new System.Drawing.Size(704, 160);
			this.objZalvovexWinGridRepresentante.SoloLectura = false;
			this.objZalvovexWinGridRepresentante.TabIndex = 7;
			this.objZalvovexWinGridRepresentante.UseOsThemes =  Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridRepresentante.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridRepresentante_ClickCellButton);
			this.objZalvovexWinGridRepresentante.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridRepresentante_AfterRowInsert);
			this.objZalvovexWinGridRepresentante.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGridRepresentante_BeforeRowDeactivate);
			// 
			// objZalvovexPanelVarios
			// 
			this.objZalvovexPanelVarios.BorderStyle =  System.Windows.Forms.BorderStyle.FixedSingle;
			this.objZalvovexPanelVarios.Clave = false;
			this.objZalvovexPanelVarios.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexPanelVarios.Controls.Add(this.objZalvovexCheckEditorFactura);
			this.objZalvovexPanelVarios.Controls.Add(this.objZalvovexCheckEditorSeguroVenta);
			this.objZalvovexPanelVarios.Controls.Add(this.objZalvovexCheckEditorAceptacionEfecto);
			this.objZalvovexPanelVarios.Controls.Add(this.objZalvovexCheckEditorRecargo);
			this.objZalvovexPanelVarios.Controls.Add(this.objZalvovexCheckEditorIva);
			this.objZalvovexPanelVarios.Location = new System.Drawing.Point(464, 16);
			this.objZalvovexPanelVarios.ModificableDiseño = true;
			this.objZalvovexPanelVarios.ModificableHabilitado = true;
			this.objZalvovexPanelVarios.ModificableVisible = false;
			this.objZalvovexPanelVarios.Name = "objZalvovexPanelVarios";
			this.objZalvovexPanelVarios.ZalvovexVisible = true;
			this.objZalvovexPanelVarios.Size = new System.Drawing.Size(248, 88);
			this.objZalvovexPanelVarios.SoloLectura = false;
			this.objZalvovexPanelVarios.TabIndex = 1;
			// 
			// objZalvovexCheckEditorFactura
			// 
			this.objZalvovexCheckEditorFactura.Clave = false;
			this.objZalvovexCheckEditorFactura.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexCheckEditorFactura.Location = new System.Drawing.Point(8, 56);
			this.objZalvovexCheckEditorFactura.ModificableDiseño = true;
			this.objZalvovexCheckEditorFactura.ModificableHabilitado = true;
			this.objZalvovexCheckEditorFactura.ModificableVisible = true;
			this.objZalvovexCheckEditorFactura.Name = "objZalvovexCheckEditorFactura";
			this.objZalvovexCheckEditorFactura.ZalvovexVisible = true;
			this.objZalvovexCheckEditorFactura.Size = new System.Drawing.Size(136, 20);
			this.objZalvovexCheckEditorFactura.SoloLectura = false;
			this.objZalvovexCheckEditorFactura.TabIndex = 4;
			this.objZalvovexCheckEditorFactura.Text = "Fáctura S/Dir Entrega";
			this.objZalvovexCheckEditorFactura.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorFactura_CheckedChanged);
			// 
			// objZalvovexCheckEditorSeguroVenta
			// 
			this.objZalvovexCheckEditorSeguroVenta.Clave = false;
			this.objZalvovexCheckEditorSeguroVenta.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexCheckEditorSeguroVenta.Location = new System.Drawing.Point(120, 32);
			this.objZalvovexCheckEditorSeguroVenta.ModificableDiseño = true;
			this.objZalvovexCheckEditorSeguroVenta.ModificableHabilitado = true;
			this.objZalvovexCheckEditorSeguroVenta.ModificableVisible = true;
			this.objZalvovexCheckEditorSeguroVenta.Name = "objZalvovexCheckEditorSeguroVenta";
			this.objZalvovexCheckEditorSeguroVenta.ZalvovexVisible = true;
			this.objZalvovexCheckEditorSeguroVenta.Size = new System.Drawing.Size(112, 20);
			this.objZalvovexCheckEditorSeguroVenta.SoloLectura = false;
			this.objZalvovexCheckEditorSeguroVenta.TabIndex = 3;
			this.objZalvovexCheckEditorSeguroVenta.Text = "Seguro de Venta";
			this.objZalvovexCheckEditorSeguroVenta.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorSeguroVenta_CheckedChanged);
			// 
			// objZalvovexCheckEditorAceptacionEfecto
			// 
			this.objZalvovexCheckEditorAceptacionEfecto.Clave = false;
			this.objZalvovexCheckEditorAceptacionEfecto.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexCheckEditorAceptacionEfecto.Location = new System.Drawing.Point(120, 8);
			this.objZalvovexCheckEditorAceptacionEfecto.ModificableDiseño = true;
			this.objZalvovexCheckEditorAceptacionEfecto.ModificableHabilitado = true;
			this.objZalvovexCheckEditorAceptacionEfecto.ModificableVisible = true;
			this.objZalvovexCheckEditorAceptacionEfecto.Name = "objZalvovexCheckEditorAceptacionEfecto";
			this.objZalvovexCheckEditorAceptacionEfecto.ZalvovexVisible = true;
			this.objZalvovexCheckEditorAceptacionEfecto.Size = new System.Drawing.Size(128, 20);
			this.objZalvovexCheckEditorAceptacionEfecto.SoloLectura = false;
			this.objZalvovexCheckEditorAceptacionEfecto.TabIndex = 1;
			this.objZalvovexCheckEditorAceptacionEfecto.Text = "Aceptación de Efecto";
			this.objZalvovexCheckEditorAceptacionEfecto.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorAceptacionEfecto_CheckedChanged);
			// 
			// objZalvovexCheckEditorRecargo
			// 
			this.objZalvovexCheckEditorRecargo.Clave = false;
			this.objZalvovexCheckEditorRecargo.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexCheckEditorRecargo.Location = new System.Drawing.Point(8, 32);
			this.objZalvovexCheckEditorRecargo.ModificableDiseño = true;
			this.objZalvovexCheckEditorRecargo.ModificableHabilitado = true;
			this.objZalvovexCheckEditorRecargo.ModificableVisible = true;
			this.objZalvovexCheckEditorRecargo.Name = "objZalvovexCheckEditorRecargo";
			this.objZalvovexCheckEditorRecargo.ZalvovexVisible = true;
			this.objZalvovexCheckEditorRecargo.Size = new System.Drawing.Size(64, 20);
			this.objZalvovexCheckEditorRecargo.SoloLectura = false;
			this.objZalvovexCheckEditorRecargo.TabIndex = 2;
			this.objZalvovexCheckEditorRecargo.Text = "Recargo";
			this.objZalvovexCheckEditorRecargo.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorRecargo_CheckedChanged);
			// 
			// objZalvovexCheckEditorIva
			// 
			this.objZalvovexCheckEditorIva.Clave = false;
			this.objZalvovexCheckEditorIva.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexCheckEditorIva.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexCheckEditorIva.ModificableDiseño = true;
			this.objZalvovexCheckEditorIva.ModificableHabilitado = true;
			this.objZalvovexCheckEditorIva.ModificableVisible = true;
			this.objZalvovexCheckEditorIva.Name = "objZalvovexCheckEditorIva";
			this.objZalvovexCheckEditorIva.ZalvovexVisible = true;
			this.objZalvovexCheckEditorIva.Size = new System.Drawing.Size(56, 20);
			this.objZalvovexCheckEditorIva.SoloLectura = false;
			this.objZalvovexCheckEditorIva.TabIndex = 0;
			this.objZalvovexCheckEditorIva.Text = "Iva";
			this.objZalvovexCheckEditorIva.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorIva_CheckedChanged);
			// 
			// objZalvovexPanelGestion
			// 
			this.objZalvovexPanelGestion.BorderStyle =  System.Windows.Forms.BorderStyle.FixedSingle;
			this.objZalvovexPanelGestion.Clave = false;
			this.objZalvovexPanelGestion.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexPanelGestion.Controls.Add(this.objZalvovexButton_BuscaMoneda);
			this.objZalvovexPanelGestion.Controls.Add(this.objZalvovexButton_BuscaZona);
			this.objZalvovexPanelGestion.Controls.Add(this.objZalvovexTextEditor_CodigoMoneda);
			this.objZalvovexPanelGestion.Controls.Add(this.objZalvovexTextEditor_CodigoZona);
			this.objZalvovexPanelGestion.Controls.Add(this.objZalvovexLabelDtoArticulo);
			this.objZalvovexPanelGestion.Controls.Add(this.objZalvovexTextEditor_DescripcionMoneda);
			this.objZalvovexPanelGestion.Controls.Add(this.objZalvovexLabelCodigoZona);
			this.objZalvovexPanelGestion.Controls.Add(this.objZalvovexTextEditor_DescripcionZona);
			this.objZalvovexPanelGestion.Controls.Add(this.objZalvovexLabelCodigoMoneda);
			this.objZalvovexPanelGestion.Controls.Add(this.objZalvovexLabelRiesgoConcedido);
			this.objZalvovexPanelGestion.Controls.Add(this.objZalvovexTextEditor_TipoDescuento);
			this.objZalvovexPanelGestion.Controls.Add(this.objZalvovexNumericEditor_RiesgoConcedido);
			this.objZalvovexPanelGestion.Location = new System.Drawing.Point(8, 16);
			this.objZalvovexPanelGestion.ModificableDiseño = true;
			this.objZalvovexPanelGestion.ModificableHabilitado = true;
			this.objZalvovexPanelGestion.ModificableVisible = false;
			this.objZalvovexPanelGestion.Name = "objZalvovexPanelGestion";
			this.objZalvovexPanelGestion.ZalvovexVisible = true;
			this.objZalvovexPanelGestion.Size = new System.Drawing.Size(448, 88);
			this.objZalvovexPanelGestion.SoloLectura = false;
			this.objZalvovexPanelGestion.TabIndex = 0;
			// 
			// objZalvovexButton_BuscaMoneda
			// 
			this.objZalvovexButton_BuscaMoneda.Clave = false;
			this.objZalvovexButton_BuscaMoneda.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexButton_BuscaMoneda.Location = new System.Drawing.Point(192, 56);
			this.objZalvovexButton_BuscaMoneda.ModificableDiseño = true;
			this.objZalvovexButton_BuscaMoneda.ModificableHabilitado = true;
			this.objZalvovexButton_BuscaMoneda.ModificableVisible = true;
			this.objZalvovexButton_BuscaMoneda.Name = "objZalvovexButton_BuscaMoneda";
			this.objZalvovexButton_BuscaMoneda.ZalvovexVisible = true;
			this.objZalvovexButton_BuscaMoneda.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButton_BuscaMoneda.SoloLectura = false;
			this.objZalvovexButton_BuscaMoneda.TabIndex = 10;
			this.objZalvovexButton_BuscaMoneda.TabStop = false;
			this.objZalvovexButton_BuscaMoneda.Click += new System.EventHandler(this.objZalvovexButton_BuscaMoneda_Click);
			// 
			// objZalvovexButton_BuscaZona
			// 
			this.objZalvovexButton_BuscaZona.Clave = false;
			this.objZalvovexButton_BuscaZona.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexButton_BuscaZona.Location = new System.Drawing.Point(192, 32);
			this.objZalvovexButton_BuscaZona.ModificableDiseño = true;
			this.objZalvovexButton_BuscaZona.ModificableHabilitado = true;
			this.objZalvovexButton_BuscaZona.ModificableVisible = true;
			this.objZalvovexButton_BuscaZona.Name = "objZalvovexButton_BuscaZona";
			this.objZalvovexButton_BuscaZona.ZalvovexVisible = true;
			this.objZalvovexButton_BuscaZona.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButton_BuscaZona.SoloLectura = false;
			this.objZalvovexButton_BuscaZona.TabIndex = 6;
			this.objZalvovexButton_BuscaZona.TabStop = false;
			this.objZalvovexButton_BuscaZona.Click += new System.EventHandler(this.objZalvovexButton_BuscaZona_Click);
			// 
			// objZalvovexTextEditor_CodigoMoneda
			// 
			appearance2.TextHAlignAsString = "Right";
			this.objZalvovexTextEditor_CodigoMoneda.Appearance = appearance2;
			this.objZalvovexTextEditor_CodigoMoneda.AutoSize = false;
			this.objZalvovexTextEditor_CodigoMoneda.Clave = false;
			this.objZalvovexTextEditor_CodigoMoneda.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_CodigoMoneda.DisplayStyle =  Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditor_CodigoMoneda.Location = new System.Drawing.Point(112, 56);
			this.objZalvovexTextEditor_CodigoMoneda.MaxLength = 5;
			this.objZalvovexTextEditor_CodigoMoneda.ModificableDiseño = true;
			this.objZalvovexTextEditor_CodigoMoneda.ModificableHabilitado = true;
			this.objZalvovexTextEditor_CodigoMoneda.ModificableVisible = false;
			this.objZalvovexTextEditor_CodigoMoneda.Name = "objZalvovexTextEditor_CodigoMoneda";
			this.objZalvovexTextEditor_CodigoMoneda.ZalvovexVisible = true;
			this.objZalvovexTextEditor_CodigoMoneda.Size = new System.Drawing.Size(72, 20);
			this.objZalvovexTextEditor_CodigoMoneda.SoloLectura = false;
			this.objZalvovexTextEditor_CodigoMoneda.TabIndex = 9;
			this.objZalvovexTextEditor_CodigoMoneda.ValueChanged += new System.EventHandler(this.objZalvovexTextEditor_CodigoMoneda_ValueChanged);
			this.objZalvovexTextEditor_CodigoMoneda.Leave += new System.EventHandler(this.objZalvovexTextEditor_CodigoMoneda_Leave);
			// 
			// objZalvovexTextEditor_CodigoZona
			// 
			appearance3.TextHAlignAsString = "Right";
			this.objZalvovexTextEditor_CodigoZona.Appearance = appearance3;
			this.objZalvovexTextEditor_CodigoZona.AutoSize = false;
			this.objZalvovexTextEditor_CodigoZona.Clave = false;
			this.objZalvovexTextEditor_CodigoZona.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_CodigoZona.DisplayStyle =  Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditor_CodigoZona.Location = new System.Drawing.Point(112, 32);
			this.objZalvovexTextEditor_CodigoZona.MaxLength = 5;
			this.objZalvovexTextEditor_CodigoZona.ModificableDiseño = true;
			this.objZalvovexTextEditor_CodigoZona.ModificableHabilitado = true;
			this.objZalvovexTextEditor_CodigoZona.ModificableVisible = false;
			this.objZalvovexTextEditor_CodigoZona.Name = "objZalvovexTextEditor_CodigoZona";
			this.objZalvovexTextEditor_CodigoZona.ZalvovexVisible = true;
			this.objZalvovexTextEditor_CodigoZona.Size = new System.Drawing.Size(72, 20);
			this.objZalvovexTextEditor_CodigoZona.SoloLectura = false;
			this.objZalvovexTextEditor_CodigoZona.TabIndex = 5;
			this.objZalvovexTextEditor_CodigoZona.ValueChanged += new System.EventHandler(this.objZalvovexTextEditor_CodigoZona_ValueChanged);
			this.objZalvovexTextEditor_CodigoZona.Leave += new System.EventHandler(this.objZalvovexTextEditor_CodigoZona_Leave);
			// 
			// objZalvovexLabelDtoArticulo
			// 
			this.objZalvovexLabelDtoArticulo.Clave = false;
			this.objZalvovexLabelDtoArticulo.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexLabelDtoArticulo.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexLabelDtoArticulo.ModificableDiseño = true;
			this.objZalvovexLabelDtoArticulo.ModificableHabilitado = true;
			this.objZalvovexLabelDtoArticulo.ModificableVisible = true;
			this.objZalvovexLabelDtoArticulo.Name = "objZalvovexLabelDtoArticulo";
			this.objZalvovexLabelDtoArticulo.ZalvovexVisible = true;
			this.objZalvovexLabelDtoArticulo.Size = new System.Drawing.Size(104, 16);
			this.objZalvovexLabelDtoArticulo.SoloLectura = false;
			this.objZalvovexLabelDtoArticulo.TabIndex = 0;
			this.objZalvovexLabelDtoArticulo.Text = "Tipo Dto en Artículo";
			// 
			// objZalvovexTextEditor_DescripcionMoneda
			// 
			this.objZalvovexTextEditor_DescripcionMoneda.AutoSize = false;
			this.objZalvovexTextEditor_DescripcionMoneda.Clave = false;
			this.objZalvovexTextEditor_DescripcionMoneda.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_DescripcionMoneda.DisplayStyle =  Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditor_DescripcionMoneda.Location = new System.Drawing.Point(224, 56);
			this.objZalvovexTextEditor_DescripcionMoneda.ModificableDiseño = true;
			this.objZalvovexTextEditor_DescripcionMoneda.ModificableHabilitado = true;
			this.objZalvovexTextEditor_DescripcionMoneda.ModificableVisible = false;
			this.objZalvovexTextEditor_DescripcionMoneda.Name = "objZalvovexTextEditor_DescripcionMoneda";
			this.objZalvovexTextEditor_DescripcionMoneda.ReadOnly = true;
			this.objZalvovexTextEditor_DescripcionMoneda.ZalvovexVisible = true;
			this.objZalvovexTextEditor_DescripcionMoneda.Size = new System.Drawing.Size(184, 20);
			this.objZalvovexTextEditor_DescripcionMoneda.SoloLectura = true;
			this.objZalvovexTextEditor_DescripcionMoneda.TabIndex = 11;
			this.objZalvovexTextEditor_DescripcionMoneda.TabStop = false;
			// 
			// objZalvovexLabelCodigoZona
			// 
			this.objZalvovexLabelCodigoZona.Clave = false;
			this.objZalvovexLabelCodigoZona.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexLabelCodigoZona.Location = new System.Drawing.Point(8, 32);
			this.objZalvovexLabelCodigoZona.ModificableDiseño = true;
			this.objZalvovexLabelCodigoZona.ModificableHabilitado = true;
			this.objZalvovexLabelCodigoZona.ModificableVisible = true;
			this.objZalvovexLabelCodigoZona.Name = "objZalvovexLabelCodigoZona";
			this.objZalvovexLabelCodigoZona.ZalvovexVisible = true;
			this.objZalvovexLabelCodigoZona.Size = new System.Drawing.Size(104, 16);
			this.objZalvovexLabelCodigoZona.SoloLectura = false;
			this.objZalvovexLabelCodigoZona.TabIndex = 4;
			this.objZalvovexLabelCodigoZona.Text = "Código de Zona";
			// 
			// objZalvovexTextEditor_DescripcionZona
			// 
			this.objZalvovexTextEditor_DescripcionZona.AutoSize = false;
			this.objZalvovexTextEditor_DescripcionZona.Clave = false;
			this.objZalvovexTextEditor_DescripcionZona.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_DescripcionZona.DisplayStyle =  Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditor_DescripcionZona.Location = new System.Drawing.Point(224, 32);
			this.objZalvovexTextEditor_DescripcionZona.ModificableDiseño = true;
			this.objZalvovexTextEditor_DescripcionZona.ModificableHabilitado = true;
			this.objZalvovexTextEditor_DescripcionZona.ModificableVisible = false;
			this.objZalvovexTextEditor_DescripcionZona.Name = "objZalvovexTextEditor_DescripcionZona";
			this.objZalvovexTextEditor_DescripcionZona.ReadOnly = true;
			this.objZalvovexTextEditor_DescripcionZona.ZalvovexVisible = true;
			this.objZalvovexTextEditor_DescripcionZona.Size = new System.Drawing.Size(184, 20);
			this.objZalvovexTextEditor_DescripcionZona.SoloLectura = true;
			this.objZalvovexTextEditor_DescripcionZona.TabIndex = 7;
			this.objZalvovexTextEditor_DescripcionZona.TabStop = false;
			// 
			// objZalvovexLabelCodigoMoneda
			// 
			this.objZalvovexLabelCodigoMoneda.Clave = false;
			this.objZalvovexLabelCodigoMoneda.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexLabelCodigoMoneda.Location = new System.Drawing.Point(8, 56);
			this.objZalvovexLabelCodigoMoneda.ModificableDiseño = true;
			this.objZalvovexLabelCodigoMoneda.ModificableHabilitado = true;
			this.objZalvovexLabelCodigoMoneda.ModificableVisible = true;
			this.objZalvovexLabelCodigoMoneda.Name = "objZalvovexLabelCodigoMoneda";
			this.objZalvovexLabelCodigoMoneda.ZalvovexVisible = true;
			this.objZalvovexLabelCodigoMoneda.Size = new System.Drawing.Size(104, 16);
			this.objZalvovexLabelCodigoMoneda.SoloLectura = false;
			this.objZalvovexLabelCodigoMoneda.TabIndex = 8;
			this.objZalvovexLabelCodigoMoneda.Text = "Código de Moneda";
			// 
			// objZalvovexLabelRiesgoConcedido
			// 
			this.objZalvovexLabelRiesgoConcedido.Clave = false;
			this.objZalvovexLabelRiesgoConcedido.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexLabelRiesgoConcedido.Location = new System.Drawing.Point(240, 8);
			this.objZalvovexLabelRiesgoConcedido.ModificableDiseño = true;
			this.objZalvovexLabelRiesgoConcedido.ModificableHabilitado = true;
			this.objZalvovexLabelRiesgoConcedido.ModificableVisible = true;
			this.objZalvovexLabelRiesgoConcedido.Name = "objZalvovexLabelRiesgoConcedido";
			this.objZalvovexLabelRiesgoConcedido.ZalvovexVisible = true;
			this.objZalvovexLabelRiesgoConcedido.Size = new System.Drawing.Size(104, 16);
			this.objZalvovexLabelRiesgoConcedido.SoloLectura = false;
			this.objZalvovexLabelRiesgoConcedido.TabIndex = 2;
			this.objZalvovexLabelRiesgoConcedido.Text = "Riesgo Concedido";
			// 
			// objZalvovexTextEditor_TipoDescuento
			// 
			this.objZalvovexTextEditor_TipoDescuento.Clave = false;
			this.objZalvovexTextEditor_TipoDescuento.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_TipoDescuento.DisplayStyle =  Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditor_TipoDescuento.Location = new System.Drawing.Point(112, 8);
			this.objZalvovexTextEditor_TipoDescuento.MaskInput = "nnn";
			this.objZalvovexTextEditor_TipoDescuento.MaxValue = 999;
			this.objZalvovexTextEditor_TipoDescuento.MinValue = 0;
			this.objZalvovexTextEditor_TipoDescuento.ModificableDiseño = true;
			this.objZalvovexTextEditor_TipoDescuento.ModificableHabilitado = true;
			this.objZalvovexTextEditor_TipoDescuento.ModificableVisible = true;
			this.objZalvovexTextEditor_TipoDescuento.Name = "objZalvovexTextEditor_TipoDescuento";
			this.objZalvovexTextEditor_TipoDescuento.Nullable = true;
			this.objZalvovexTextEditor_TipoDescuento.PromptChar = ' ';
			this.objZalvovexTextEditor_TipoDescuento.ZalvovexVisible = true;
			this.objZalvovexTextEditor_TipoDescuento.Size = new System.Drawing.Size(64, 21);
			this.objZalvovexTextEditor_TipoDescuento.SoloLectura = false;
			this.objZalvovexTextEditor_TipoDescuento.TabIndex = 1;
			this.objZalvovexTextEditor_TipoDescuento.TabNavigation =  Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.objZalvovexTextEditor_TipoDescuento.Value = null;
			// 
			// objZalvovexNumericEditor_RiesgoConcedido
			// 
			this.objZalvovexNumericEditor_RiesgoConcedido.Clave = false;
			this.objZalvovexNumericEditor_RiesgoConcedido.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexNumericEditor_RiesgoConcedido.DisplayStyle =  Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexNumericEditor_RiesgoConcedido.Location = new System.Drawing.Point(344, 8);
			this.objZalvovexNumericEditor_RiesgoConcedido.MaskInput = "nn";
			this.objZalvovexNumericEditor_RiesgoConcedido.MaxValue = 99;
			this.objZalvovexNumericEditor_RiesgoConcedido.MinValue = 0;
			this.objZalvovexNumericEditor_RiesgoConcedido.ModificableDiseño = true;
			this.objZalvovexNumericEditor_RiesgoConcedido.ModificableHabilitado = true;
			this.objZalvovexNumericEditor_RiesgoConcedido.ModificableVisible = true;
			this.objZalvovexNumericEditor_RiesgoConcedido.Name = "objZalvovexNumericEditor_RiesgoConcedido";
			this.objZalvovexNumericEditor_RiesgoConcedido.Nullable = true;
			this.objZalvovexNumericEditor_RiesgoConcedido.PromptChar = ' ';
			this.objZalvovexNumericEditor_RiesgoConcedido.ZalvovexVisible = true;
			this.objZalvovexNumericEditor_RiesgoConcedido.Size = new System.Drawing.Size(64, 21);
			this.objZalvovexNumericEditor_RiesgoConcedido.SoloLectura = false;
			this.objZalvovexNumericEditor_RiesgoConcedido.TabIndex = 3;
			this.objZalvovexNumericEditor_RiesgoConcedido.Value = null;
			// 
			// PestañaTArifas
			// 
			this.ultraTabPageControl5.Controls.Add(this.objZalvovexButtonNuevaTarifa1);
			this.ultraTabPageControl5.Controls.Add(this.objZalvovexButtonNuevaTarifa);
			this.ultraTabPageControl5.Controls.Add(this.objZalvovexWinGridPreciosOferta);
			this.ultraTabPageControl5.Controls.Add(this.objZalvovexWinGridTarifas);
			this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl5.Name = "ultraTabPageControl5";
			this.ultraTabPageControl5.Size = new System.Drawing.Size(732, 518);
			// 
			// objZalvovexButtonNuevaTarifa1
			// 
			this.objZalvovexButtonNuevaTarifa1.Clave = false;
			this.objZalvovexButtonNuevaTarifa1.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexButtonNuevaTarifa1.Location = new System.Drawing.Point(8, 272);
			this.objZalvovexButtonNuevaTarifa1.ModificableDiseño = true;
			this.objZalvovexButtonNuevaTarifa1.ModificableHabilitado = true;
			this.objZalvovexButtonNuevaTarifa1.ModificableVisible = true;
			this.objZalvovexButtonNuevaTarifa1.Name = "objZalvovexButtonNuevaTarifa1";
			this.objZalvovexButtonNuevaTarifa1.ZalvovexVisible = true;
			this.objZalvovexButtonNuevaTarifa1.Size = new System.Drawing.Size(108, 23);
			this.objZalvovexButtonNuevaTarifa1.SoloLectura = false;
			this.objZalvovexButtonNuevaTarifa1.TabIndex = 2;
			this.objZalvovexButtonNuevaTarifa1.Text = "Nueva Linea";
			this.objZalvovexButtonNuevaTarifa1.Click += new System.EventHandler(this.objZalvovexButtonNuevaTarifa1_Click);
			// 
			// objZalvovexButtonNuevaTarifa
			// 
			this.objZalvovexButtonNuevaTarifa.Clave = false;
			this.objZalvovexButtonNuevaTarifa.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexButtonNuevaTarifa.Location = new System.Drawing.Point(8, 16);
			this.objZalvovexButtonNuevaTarifa.ModificableDiseño = true;
			this.objZalvovexButtonNuevaTarifa.ModificableHabilitado = true;
			this.objZalvovexButtonNuevaTarifa.ModificableVisible = true;
			this.objZalvovexButtonNuevaTarifa.Name = "objZalvovexButtonNuevaTarifa";
			this.objZalvovexButtonNuevaTarifa.ZalvovexVisible = true;
			this.objZalvovexButtonNuevaTarifa.Size = new System.Drawing.Size(108, 23);
			this.objZalvovexButtonNuevaTarifa.SoloLectura = false;
			this.objZalvovexButtonNuevaTarifa.TabIndex = 0;
			this.objZalvovexButtonNuevaTarifa.Text = "Nueva Linea";
			this.objZalvovexButtonNuevaTarifa.Click += new System.EventHandler(this.objZalvovexButtonNuevaTarifa_Click);
			// 
			// objZalvovexWinGridPreciosOferta
			// 
			this.objZalvovexWinGridPreciosOferta.Anchor =  System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.objZalvovexWinGridPreciosOferta.Clave = false;
			this.objZalvovexWinGridPreciosOferta.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexWinGridPreciosOferta.Location = new System.Drawing.Point(8, 304);
			this.objZalvovexWinGridPreciosOferta.ModificableDiseño = true;
			this.objZalvovexWinGridPreciosOferta.ModificableHabilitado = true;
			this.objZalvovexWinGridPreciosOferta.ModificableVisible = false;
			this.objZalvovexWinGridPreciosOferta.Name = "objZalvovexWinGridPreciosOferta";
			this.objZalvovexWinGridPreciosOferta.ZalvovexVisible = true;
			this.objZalvovexWinGridPreciosOferta.Size = new System.Drawing.Size(704, 208);
			this.objZalvovexWinGridPreciosOferta.SoloLectura = false;
			this.objZalvovexWinGridPreciosOferta.TabIndex = 3;
			this.objZalvovexWinGridPreciosOferta.Text = "Precios Especiales de Oferta";
			this.objZalvovexWinGridPreciosOferta.UseOsThemes =  Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridPreciosOferta.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridPreciosOferta_ClickCellButton);
			this.objZalvovexWinGridPreciosOferta.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGridPreciosOferta_AfterExitEditMode);
			this.objZalvovexWinGridPreciosOferta.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridPreciosOferta_AfterRowInsert);
			this.objZalvovexWinGridPreciosOferta.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGridPreciosOferta_BeforeCellDeactivate);
			// 
			// objZalvovexWinGridTarifas
			// 
			this.objZalvovexWinGridTarifas.Anchor =  System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.objZalvovexWinGridTarifas.Clave = false;
			this.objZalvovexWinGridTarifas.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexWinGridTarifas.Location = new System.Drawing.Point(8, 48);
			this.objZalvovexWinGridTarifas.ModificableDiseño = true;
			this.objZalvovexWinGridTarifas.ModificableHabilitado = true;
			this.objZalvovexWinGridTarifas.ModificableVisible = false;
			this.objZalvovexWinGridTarifas.Name = "objZalvovexWinGridTarifas";
			this.objZalvovexWinGridTarifas.ZalvovexVisible = true;
			this.objZalvovexWinGridTarifas.Size = new System.Drawing.Size(704, 208);
			this.objZalvovexWinGridTarifas.SoloLectura = false;
			this.objZalvovexWinGridTarifas.TabIndex = 1;
			this.objZalvovexWinGridTarifas.Text = "Tarifas";
			this.objZalvovexWinGridTarifas.UseOsThemes =  Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridTarifas.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridTarifas_ClickCellButton);
			this.objZalvovexWinGridTarifas.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridTarifas_AfterRowInsert);
			this.objZalvovexWinGridTarifas.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGridTarifas_BeforeCellDeactivate);
			// 
			// PestañaDireccionesEntrega
			// 
			this.ultraTabPageControl6.Controls.Add(this.objZalvovexButtonInsertarDireccion);
			this.ultraTabPageControl6.Controls.Add(this.objZalvovexWinGridDireccionEntrega);
			this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl6.Name = "ultraTabPageControl6";
			this.ultraTabPageControl6.Size = new System.Drawing.Size(732, 518);
			// 
			// objZalvovexButtonInsertarDireccion
			// 
			this.objZalvovexButtonInsertarDireccion.Clave = false;
			this.objZalvovexButtonInsertarDireccion.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexButtonInsertarDireccion.Location = new System.Drawing.Point(8, 16);
			this.objZalvovexButtonInsertarDireccion.ModificableDiseño = true;
			this.objZalvovexButtonInsertarDireccion.ModificableHabilitado = true;
			this.objZalvovexButtonInsertarDireccion.ModificableVisible = true;
			this.objZalvovexButtonInsertarDireccion.Name = "objZalvovexButtonInsertarDireccion";
			this.objZalvovexButtonInsertarDireccion.ZalvovexVisible = true;
			this.objZalvovexButtonInsertarDireccion.Size = new System.Drawing.Size(108, 23);
			this.objZalvovexButtonInsertarDireccion.SoloLectura = false;
			this.objZalvovexButtonInsertarDireccion.TabIndex = 0;
			this.objZalvovexButtonInsertarDireccion.Text = "Nueva Linea";
			this.objZalvovexButtonInsertarDireccion.Click += new System.EventHandler(this.objZalvovexButtonInsertarDireccion_Click);
			// 
			// objZalvovexWinGridDireccionEntrega
			// 
			this.objZalvovexWinGridDireccionEntrega.Anchor =  System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.objZalvovexWinGridDireccionEntrega.Clave = false;
			this.objZalvovexWinGridDireccionEntrega.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexWinGridDireccionEntrega.Location = new System.Drawing.Point(8, 48);
			this.objZalvovexWinGridDireccionEntrega.ModificableDiseño = true;
			this.objZalvovexWinGridDireccionEntrega.ModificableHabilitado = true;
			this.objZalvovexWinGridDireccionEntrega.ModificableVisible = false;
			this.objZalvovexWinGridDireccionEntrega.Name = "objZalvovexWinGridDireccionEntrega";
			this.objZalvovexWinGridDireccionEntrega.ZalvovexVisible = true;
			this.objZalvovexWinGridDireccionEntrega.Size = new System.Drawing.Size(704, 464);
			this.objZalvovexWinGridDireccionEntrega.SoloLectura = false;
			this.objZalvovexWinGridDireccionEntrega.TabIndex = 1;
			this.objZalvovexWinGridDireccionEntrega.UseOsThemes =  Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridDireccionEntrega.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridDireccionEntrega_ClickCellButton);
			this.objZalvovexWinGridDireccionEntrega.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridDireccionEntrega_AfterRowInsert);
			this.objZalvovexWinGridDireccionEntrega.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGridDireccionEntrega_BeforeCellDeactivate);
			// 
			// ultraTabPageControl7
			// 
			this.ultraTabPageControl7.Controls.Add(this.objZalvovexPanelCargo);
			this.ultraTabPageControl7.Controls.Add(this.objZalvovexPanelNotario);
			this.ultraTabPageControl7.Controls.Add(this.objZalvovexPanelDatosApoderado);
			this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl7.Name = "ultraTabPageControl7";
			this.ultraTabPageControl7.Size = new System.Drawing.Size(732, 518);
			// 
			// objZalvovexPanelCargo
			// 
			this.objZalvovexPanelCargo.Anchor =  System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.objZalvovexPanelCargo.BorderStyle =  System.Windows.Forms.BorderStyle.FixedSingle;
			this.objZalvovexPanelCargo.Clave = false;
			this.objZalvovexPanelCargo.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexPanelCargo.Controls.Add(this.objZalvovexTextEditor_Cargo);
			this.objZalvovexPanelCargo.Controls.Add(this.objZalvovexLabelCargo);
			this.objZalvovexPanelCargo.Location = new System.Drawing.Point(16, 224);
			this.objZalvovexPanelCargo.ModificableDiseño = true;
			this.objZalvovexPanelCargo.ModificableHabilitado = true;
			this.objZalvovexPanelCargo.ModificableVisible = false;
			this.objZalvovexPanelCargo.Name = "objZalvovexPanelCargo";
			this.objZalvovexPanelCargo.ZalvovexVisible = true;
			this.objZalvovexPanelCargo.Size = new System.Drawing.Size(688, 56);
			this.objZalvovexPanelCargo.SoloLectura = false;
			this.objZalvovexPanelCargo.TabIndex = 2;
			// 
			// objZalvovexTextEditor_Cargo
			// 
			this.objZalvovexTextEditor_Cargo.AutoSize = false;
			this.objZalvovexTextEditor_Cargo.Clave = false;
			this.objZalvovexTextEditor_Cargo.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_Cargo.DisplayStyle =  Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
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
			this.objZalvovexLabelCargo.ColorDeFondo =  System.Drawing.Color.Empty;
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
			this.objZalvovexPanelNotario.Anchor =  System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.objZalvovexPanelNotario.BorderStyle =  System.Windows.Forms.BorderStyle.FixedSingle;
			this.objZalvovexPanelNotario.Clave = false;
			this.objZalvovexPanelNotario.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexLabelEscritura);
			this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexLabelFechaPoder);
			this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexLabelNotario);
			this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexTextEditor_Notario);
			this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexTextEditor_Escritura);
			this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexDateTimeEditorFechaPoder);
			this.objZalvovexPanelNotario.Location = new System.Drawing.Point(16, 144);
			this.objZalvovexPanelNotario.ModificableDiseño = true;
			this.objZalvovexPanelNotario.ModificableHabilitado = true;
			this.objZalvovexPanelNotario.ModificableVisible = false;
			this.objZalvovexPanelNotario.Name = "objZalvovexPanelNotario";
			this.objZalvovexPanelNotario.ZalvovexVisible = true;
			this.objZalvovexPanelNotario.Size = new System.Drawing.Size(688, 64);
			this.objZalvovexPanelNotario.SoloLectura = false;
			this.objZalvovexPanelNotario.TabIndex = 1;
			// 
			// objZalvovexLabelEscritura
			// 
			this.objZalvovexLabelEscritura.Clave = false;
			this.objZalvovexLabelEscritura.ColorDeFondo =  System.Drawing.Color.Empty;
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
			this.objZalvovexLabelFechaPoder.ColorDeFondo =  System.Drawing.Color.Empty;
			this.objZalvovexLabelFechaPoder.Location = new System.Drawing.Point(420, 8);
			this.objZalvovexLabelFechaPoder.ModificableDiseño = true;
			this.objZalvovexLabelFechaPoder.ModificableHabilitado = true;
			this.objZalvovexLabelFechaPoder.ModificableVisible = true;
			this.objZalvovexLabelFechaPoder.Name = "objZalvovexLabelFechaPoder";
			this.objZalvovexLabelFechaPoder.ZalvovexVisible = true;
			this.objZalvovexLabelFechaPoder.Size = new System.Drawing.Size(76, 14);
			this.objZalvovexLabelFechaPoder.SoloLectura = false;
			this.objZalvovexLabelFechaPoder.TabIndex = 2;
		}
		#endregion
	}
}
