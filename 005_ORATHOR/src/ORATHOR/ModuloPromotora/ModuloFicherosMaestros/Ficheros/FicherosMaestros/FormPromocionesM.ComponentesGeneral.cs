/*
 * Sets the position, size, tab order, input limits and event handlers of the form's bank panel,
 * general-data panel and their child editors.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;
using AlnoTra.DataBinding;
using Infragistics.Win.UltraWinEditors;
using WelriTor;
using Infragistics.Win;

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
	public partial class FormPromocionesM : System.Windows.Forms.Form,Zalvovex.WinForms.Util.IScreenId
	{
        /// <summary>
        /// Each handler attached here must exist on the form, or the class will not compile.
        /// </summary>
        private void InitializeComponentPart2()
        {
            // 
            // objZalvovexTextEditorNumExoCalProv
            // 
            this.objZalvovexTextEditorNumExoCalProv.Size = new System.Drawing.Size(112, 21);
            this.objZalvovexTextEditorNumExoCalProv.SoloLectura = false;
            this.objZalvovexTextEditorNumExoCalProv.TabIndex = 5;
            // 
            // objZalvovexLabelNumExoCalProv
            // 
            this.objZalvovexLabelNumExoCalProv.Clave = false;
            this.objZalvovexLabelNumExoCalProv.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumExoCalProv.Location = new System.Drawing.Point(336, 7);
            this.objZalvovexLabelNumExoCalProv.ModificableDiseño = true;
            this.objZalvovexLabelNumExoCalProv.ModificableHabilitado = true;
            this.objZalvovexLabelNumExoCalProv.ModificableVisible = true;
            this.objZalvovexLabelNumExoCalProv.Name = "objZalvovexLabelNumExoCalProv";
            this.objZalvovexLabelNumExoCalProv.ZalvovexVisible = true;
            this.objZalvovexLabelNumExoCalProv.Size = new System.Drawing.Size(56, 30);
            this.objZalvovexLabelNumExoCalProv.SoloLectura = false;
            this.objZalvovexLabelNumExoCalProv.TabIndex = 4;
            this.objZalvovexLabelNumExoCalProv.Text = "Nº Exp Cal Prov";
            // 
            // objZalvovexPanelBancos
            // 
            this.objZalvovexPanelBancos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelBancos.Clave = false;
            this.objZalvovexPanelBancos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexTextEditorAseguradora);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexDateTimeEditorFechaRecepcion);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexLabelFechaRecepcion);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexNumericEditorInteres);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexTextEditorPoliza);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexLabelPoliza);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexDateTimeEditorFechaEntrega);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexLabelFechaEntrega);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexLabelAseguradora);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexLabelInteres);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexTextEditorPrestamo);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexLabelPrestamo);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexTextEditorDescripcionAgencia);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexButtonBuscarAgencia);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexTextEditorAgencia);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexLabelAgencia);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexTextEditorDescripcionBanco);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexButtonBuscarBanco);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexTextEditorBanco);
            this.objZalvovexPanelBancos.Controls.Add(this.objZalvovexLabelBanco);
            this.objZalvovexPanelBancos.Location = new System.Drawing.Point(8, 184);
            this.objZalvovexPanelBancos.ModificableDiseño = true;
            this.objZalvovexPanelBancos.ModificableHabilitado = true;
            this.objZalvovexPanelBancos.ModificableVisible = false;
            this.objZalvovexPanelBancos.Name = "objZalvovexPanelBancos";
            this.objZalvovexPanelBancos.ZalvovexVisible = true;
            this.objZalvovexPanelBancos.Size = new System.Drawing.Size(659, 104);
            this.objZalvovexPanelBancos.SoloLectura = false;
            this.objZalvovexPanelBancos.TabIndex = 1;
            // 
            // objZalvovexTextEditorAseguradora
            // 
            this.objZalvovexTextEditorAseguradora.AutoSize = false;
            this.objZalvovexTextEditorAseguradora.Clave = false;
            this.objZalvovexTextEditorAseguradora.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorAseguradora.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorAseguradora.Location = new System.Drawing.Point(456, 39);
            this.objZalvovexTextEditorAseguradora.MaxLength = 20;
            this.objZalvovexTextEditorAseguradora.ModificableDiseño = true;
            this.objZalvovexTextEditorAseguradora.ModificableHabilitado = true;
            this.objZalvovexTextEditorAseguradora.ModificableVisible = false;
            this.objZalvovexTextEditorAseguradora.Name = "objZalvovexTextEditorAseguradora";
            this.objZalvovexTextEditorAseguradora.ZalvovexVisible = true;
            this.objZalvovexTextEditorAseguradora.Size = new System.Drawing.Size(184, 20);
            this.objZalvovexTextEditorAseguradora.SoloLectura = false;
            this.objZalvovexTextEditorAseguradora.TabIndex = 20;
            // 
            // objZalvovexDateTimeEditorFechaRecepcion
            // 
            this.objZalvovexDateTimeEditorFechaRecepcion.Clave = false;
            this.objZalvovexDateTimeEditorFechaRecepcion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaRecepcion.DateTime = new System.DateTime(2006, 5, 15, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaRecepcion.Enabled = false;
            this.objZalvovexDateTimeEditorFechaRecepcion.Location = new System.Drawing.Point(304, 72);
            this.objZalvovexDateTimeEditorFechaRecepcion.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaRecepcion.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaRecepcion.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaRecepcion.Name = "objZalvovexDateTimeEditorFechaRecepcion";
            this.objZalvovexDateTimeEditorFechaRecepcion.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaRecepcion.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFechaRecepcion.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaRecepcion.TabIndex = 17;
            this.objZalvovexDateTimeEditorFechaRecepcion.TabStop = false;
            this.objZalvovexDateTimeEditorFechaRecepcion.Value = new System.DateTime(2006, 5, 15, 0, 0, 0, 0);
            // 
            // objZalvovexLabelFechaRecepcion
            // 
            this.objZalvovexLabelFechaRecepcion.Clave = false;
            this.objZalvovexLabelFechaRecepcion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaRecepcion.Location = new System.Drawing.Point(216, 79);
            this.objZalvovexLabelFechaRecepcion.ModificableDiseño = true;
            this.objZalvovexLabelFechaRecepcion.ModificableHabilitado = true;
            this.objZalvovexLabelFechaRecepcion.ModificableVisible = true;
            this.objZalvovexLabelFechaRecepcion.Name = "objZalvovexLabelFechaRecepcion";
            this.objZalvovexLabelFechaRecepcion.ZalvovexVisible = true;
            this.objZalvovexLabelFechaRecepcion.Size = new System.Drawing.Size(96, 14);
            this.objZalvovexLabelFechaRecepcion.SoloLectura = false;
            this.objZalvovexLabelFechaRecepcion.TabIndex = 16;
            this.objZalvovexLabelFechaRecepcion.Text = "Fecha Creación";
            // 
            // objZalvovexNumericEditorInteres
            // 
            this.objZalvovexNumericEditorInteres.Clave = false;
            this.objZalvovexNumericEditorInteres.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorInteres.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexNumericEditorInteres.Location = new System.Drawing.Point(304, 39);
            this.objZalvovexNumericEditorInteres.MaxValue = 99.999;
            this.objZalvovexNumericEditorInteres.MinValue = 0;
            this.objZalvovexNumericEditorInteres.ModificableDiseño = true;
            this.objZalvovexNumericEditorInteres.ModificableHabilitado = true;
            this.objZalvovexNumericEditorInteres.ModificableVisible = true;
            this.objZalvovexNumericEditorInteres.Name = "objZalvovexNumericEditorInteres";
            this.objZalvovexNumericEditorInteres.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorInteres.PromptChar = ' ';
            this.objZalvovexNumericEditorInteres.ZalvovexVisible = true;
            this.objZalvovexNumericEditorInteres.Size = new System.Drawing.Size(56, 21);
            this.objZalvovexNumericEditorInteres.SoloLectura = false;
            this.objZalvovexNumericEditorInteres.TabIndex = 11;
            this.objZalvovexNumericEditorInteres.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexTextEditorPoliza
            // 
            this.objZalvovexTextEditorPoliza.AutoSize = false;
            this.objZalvovexTextEditorPoliza.Clave = false;
            this.objZalvovexTextEditorPoliza.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPoliza.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorPoliza.Location = new System.Drawing.Point(64, 73);
            this.objZalvovexTextEditorPoliza.MaxLength = 15;
            this.objZalvovexTextEditorPoliza.ModificableDiseño = true;
            this.objZalvovexTextEditorPoliza.ModificableHabilitado = true;
            this.objZalvovexTextEditorPoliza.ModificableVisible = false;
            this.objZalvovexTextEditorPoliza.Name = "objZalvovexTextEditorPoliza";
            this.objZalvovexTextEditorPoliza.ZalvovexVisible = true;
            this.objZalvovexTextEditorPoliza.Size = new System.Drawing.Size(120, 20);
            this.objZalvovexTextEditorPoliza.SoloLectura = false;
            this.objZalvovexTextEditorPoliza.TabIndex = 15;
            // 
            // objZalvovexLabelPoliza
            // 
            this.objZalvovexLabelPoliza.Clave = false;
            this.objZalvovexLabelPoliza.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPoliza.Location = new System.Drawing.Point(8, 77);
            this.objZalvovexLabelPoliza.ModificableDiseño = true;
            this.objZalvovexLabelPoliza.ModificableHabilitado = true;
            this.objZalvovexLabelPoliza.ModificableVisible = true;
            this.objZalvovexLabelPoliza.Name = "objZalvovexLabelPoliza";
            this.objZalvovexLabelPoliza.ZalvovexVisible = true;
            this.objZalvovexLabelPoliza.Size = new System.Drawing.Size(64, 16);
            this.objZalvovexLabelPoliza.SoloLectura = false;
            this.objZalvovexLabelPoliza.TabIndex = 14;
            this.objZalvovexLabelPoliza.Text = "Nº Póliza";
            // 
            // objZalvovexDateTimeEditorFechaEntrega
            // 
            this.objZalvovexDateTimeEditorFechaEntrega.Clave = false;
            this.objZalvovexDateTimeEditorFechaEntrega.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaEntrega.DateTime = new System.DateTime(2006, 5, 15, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaEntrega.Location = new System.Drawing.Point(496, 72);
            this.objZalvovexDateTimeEditorFechaEntrega.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaEntrega.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaEntrega.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaEntrega.Name = "objZalvovexDateTimeEditorFechaEntrega";
            this.objZalvovexDateTimeEditorFechaEntrega.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaEntrega.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFechaEntrega.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaEntrega.TabIndex = 19;
            this.objZalvovexDateTimeEditorFechaEntrega.Value = new System.DateTime(2006, 5, 15, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaEntrega.ValueChanged += new System.EventHandler(this.objZalvovexDateTimeEditorFechaEntrega_ValueChanged);
            // 
            // objZalvovexLabelFechaEntrega
            // 
            this.objZalvovexLabelFechaEntrega.Clave = false;
            this.objZalvovexLabelFechaEntrega.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaEntrega.Location = new System.Drawing.Point(408, 79);
            this.objZalvovexLabelFechaEntrega.ModificableDiseño = true;
            this.objZalvovexLabelFechaEntrega.ModificableHabilitado = true;
            this.objZalvovexLabelFechaEntrega.ModificableVisible = true;
            this.objZalvovexLabelFechaEntrega.Name = "objZalvovexLabelFechaEntrega";
            this.objZalvovexLabelFechaEntrega.ZalvovexVisible = true;
            this.objZalvovexLabelFechaEntrega.Size = new System.Drawing.Size(80, 14);
            this.objZalvovexLabelFechaEntrega.SoloLectura = false;
            this.objZalvovexLabelFechaEntrega.TabIndex = 18;
            this.objZalvovexLabelFechaEntrega.Text = "Fecha Entrega";
            // 
            // objZalvovexLabelAseguradora
            // 
            this.objZalvovexLabelAseguradora.Clave = false;
            this.objZalvovexLabelAseguradora.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelAseguradora.Location = new System.Drawing.Point(368, 45);
            this.objZalvovexLabelAseguradora.ModificableDiseño = true;
            this.objZalvovexLabelAseguradora.ModificableHabilitado = true;
            this.objZalvovexLabelAseguradora.ModificableVisible = true;
            this.objZalvovexLabelAseguradora.Name = "objZalvovexLabelAseguradora";
            this.objZalvovexLabelAseguradora.ZalvovexVisible = true;
            this.objZalvovexLabelAseguradora.Size = new System.Drawing.Size(88, 14);
            this.objZalvovexLabelAseguradora.SoloLectura = false;
            this.objZalvovexLabelAseguradora.TabIndex = 12;
            this.objZalvovexLabelAseguradora.Text = "Cía Aseguradora";
            // 
            // objZalvovexLabelInteres
            // 
            this.objZalvovexLabelInteres.Clave = false;
            this.objZalvovexLabelInteres.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelInteres.Location = new System.Drawing.Point(216, 46);
            this.objZalvovexLabelInteres.ModificableDiseño = true;
            this.objZalvovexLabelInteres.ModificableHabilitado = true;
            this.objZalvovexLabelInteres.ModificableVisible = true;
            this.objZalvovexLabelInteres.Name = "objZalvovexLabelInteres";
            this.objZalvovexLabelInteres.ZalvovexVisible = true;
            this.objZalvovexLabelInteres.Size = new System.Drawing.Size(56, 14);
            this.objZalvovexLabelInteres.SoloLectura = false;
            this.objZalvovexLabelInteres.TabIndex = 10;
            this.objZalvovexLabelInteres.Text = "% Interés";
            // 
            // objZalvovexTextEditorPrestamo
            // 
            this.objZalvovexTextEditorPrestamo.AutoSize = false;
            this.objZalvovexTextEditorPrestamo.Clave = false;
            this.objZalvovexTextEditorPrestamo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPrestamo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorPrestamo.Location = new System.Drawing.Point(64, 40);
            this.objZalvovexTextEditorPrestamo.MaxLength = 20;
            this.objZalvovexTextEditorPrestamo.ModificableDiseño = true;
            this.objZalvovexTextEditorPrestamo.ModificableHabilitado = true;
            this.objZalvovexTextEditorPrestamo.ModificableVisible = false;
            this.objZalvovexTextEditorPrestamo.Name = "objZalvovexTextEditorPrestamo";
            this.objZalvovexTextEditorPrestamo.ZalvovexVisible = true;
            this.objZalvovexTextEditorPrestamo.Size = new System.Drawing.Size(136, 20);
            this.objZalvovexTextEditorPrestamo.SoloLectura = false;
            this.objZalvovexTextEditorPrestamo.TabIndex = 9;
            // 
            // objZalvovexLabelPrestamo
            // 
            this.objZalvovexLabelPrestamo.Clave = false;
            this.objZalvovexLabelPrestamo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPrestamo.Location = new System.Drawing.Point(8, 36);
            this.objZalvovexLabelPrestamo.ModificableDiseño = true;
            this.objZalvovexLabelPrestamo.ModificableHabilitado = true;
            this.objZalvovexLabelPrestamo.ModificableVisible = true;
            this.objZalvovexLabelPrestamo.Name = "objZalvovexLabelPrestamo";
            this.objZalvovexLabelPrestamo.ZalvovexVisible = true;
            this.objZalvovexLabelPrestamo.Size = new System.Drawing.Size(56, 24);
            this.objZalvovexLabelPrestamo.SoloLectura = false;
            this.objZalvovexLabelPrestamo.TabIndex = 8;
            this.objZalvovexLabelPrestamo.Text = "Nº Préstamo";
            // 
            // objZalvovexTextEditorDescripcionAgencia
            // 
            this.objZalvovexTextEditorDescripcionAgencia.AutoSize = false;
            this.objZalvovexTextEditorDescripcionAgencia.Clave = false;
            this.objZalvovexTextEditorDescripcionAgencia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionAgencia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDescripcionAgencia.Enabled = false;
            this.objZalvovexTextEditorDescripcionAgencia.Location = new System.Drawing.Point(456, 6);
            this.objZalvovexTextEditorDescripcionAgencia.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionAgencia.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionAgencia.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionAgencia.Name = "objZalvovexTextEditorDescripcionAgencia";
            this.objZalvovexTextEditorDescripcionAgencia.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionAgencia.Size = new System.Drawing.Size(184, 20);
            this.objZalvovexTextEditorDescripcionAgencia.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionAgencia.TabIndex = 7;
            // 
            // objZalvovexButtonBuscarAgencia
            // 
            this.objZalvovexButtonBuscarAgencia.Clave = false;
            this.objZalvovexButtonBuscarAgencia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarAgencia.Location = new System.Drawing.Point(429, 4);
            this.objZalvovexButtonBuscarAgencia.ModificableDiseño = true;
            this.objZalvovexButtonBuscarAgencia.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarAgencia.ModificableVisible = true;
            this.objZalvovexButtonBuscarAgencia.Name = "objZalvovexButtonBuscarAgencia";
            this.objZalvovexButtonBuscarAgencia.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarAgencia.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarAgencia.SoloLectura = false;
            this.objZalvovexButtonBuscarAgencia.TabIndex = 6;
            this.objZalvovexButtonBuscarAgencia.TabStop = false;
            this.objZalvovexButtonBuscarAgencia.Click += new System.EventHandler(this.objZalvovexButtonBuscarAgencia_Click);
            // 
            // objZalvovexTextEditorAgencia
            // 
            this.objZalvovexTextEditorAgencia.AutoSize = false;
            this.objZalvovexTextEditorAgencia.Clave = false;
            this.objZalvovexTextEditorAgencia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorAgencia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorAgencia.Location = new System.Drawing.Point(368, 6);
            this.objZalvovexTextEditorAgencia.MaxLength = 4;
            this.objZalvovexTextEditorAgencia.ModificableDiseño = true;
            this.objZalvovexTextEditorAgencia.ModificableHabilitado = true;
            this.objZalvovexTextEditorAgencia.ModificableVisible = false;
            this.objZalvovexTextEditorAgencia.Name = "objZalvovexTextEditorAgencia";
            this.objZalvovexTextEditorAgencia.ZalvovexVisible = true;
            this.objZalvovexTextEditorAgencia.Size = new System.Drawing.Size(56, 20);
            this.objZalvovexTextEditorAgencia.SoloLectura = false;
            this.objZalvovexTextEditorAgencia.TabIndex = 5;
            this.objZalvovexTextEditorAgencia.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorAgencia_ValueChanged);
            this.objZalvovexTextEditorAgencia.Leave += new System.EventHandler(this.objZalvovexTextEditorAgencia_Leave);
            // 
            // objZalvovexLabelAgencia
            // 
            this.objZalvovexLabelAgencia.Clave = false;
            this.objZalvovexLabelAgencia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelAgencia.Location = new System.Drawing.Point(314, 9);
            this.objZalvovexLabelAgencia.ModificableDiseño = true;
            this.objZalvovexLabelAgencia.ModificableHabilitado = true;
            this.objZalvovexLabelAgencia.ModificableVisible = true;
            this.objZalvovexLabelAgencia.Name = "objZalvovexLabelAgencia";
            this.objZalvovexLabelAgencia.ZalvovexVisible = true;
            this.objZalvovexLabelAgencia.Size = new System.Drawing.Size(48, 14);
            this.objZalvovexLabelAgencia.SoloLectura = false;
            this.objZalvovexLabelAgencia.TabIndex = 4;
            this.objZalvovexLabelAgencia.Text = "Agencia";
            // 
            // objZalvovexTextEditorDescripcionBanco
            // 
            this.objZalvovexTextEditorDescripcionBanco.AutoSize = false;
            this.objZalvovexTextEditorDescripcionBanco.Clave = false;
            this.objZalvovexTextEditorDescripcionBanco.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionBanco.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDescripcionBanco.Enabled = false;
            this.objZalvovexTextEditorDescripcionBanco.Location = new System.Drawing.Point(156, 6);
            this.objZalvovexTextEditorDescripcionBanco.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionBanco.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionBanco.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionBanco.Name = "objZalvovexTextEditorDescripcionBanco";
            this.objZalvovexTextEditorDescripcionBanco.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionBanco.Size = new System.Drawing.Size(148, 20);
            this.objZalvovexTextEditorDescripcionBanco.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionBanco.TabIndex = 3;
            // 
            // objZalvovexButtonBuscarBanco
            // 
            this.objZalvovexButtonBuscarBanco.Clave = false;
            this.objZalvovexButtonBuscarBanco.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarBanco.Location = new System.Drawing.Point(124, 2);
            this.objZalvovexButtonBuscarBanco.ModificableDiseño = true;
            this.objZalvovexButtonBuscarBanco.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarBanco.ModificableVisible = true;
            this.objZalvovexButtonBuscarBanco.Name = "objZalvovexButtonBuscarBanco";
            this.objZalvovexButtonBuscarBanco.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarBanco.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBuscarBanco.SoloLectura = false;
            this.objZalvovexButtonBuscarBanco.TabIndex = 2;
            this.objZalvovexButtonBuscarBanco.TabStop = false;
            this.objZalvovexButtonBuscarBanco.Click += new System.EventHandler(this.objZalvovexButtonBuscarBanco_Click);
            // 
            // objZalvovexTextEditorBanco
            // 
            this.objZalvovexTextEditorBanco.AutoSize = false;
            this.objZalvovexTextEditorBanco.Clave = false;
            this.objZalvovexTextEditorBanco.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorBanco.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorBanco.Location = new System.Drawing.Point(64, 6);
            this.objZalvovexTextEditorBanco.MaxLength = 4;
            this.objZalvovexTextEditorBanco.ModificableDiseño = true;
            this.objZalvovexTextEditorBanco.ModificableHabilitado = true;
            this.objZalvovexTextEditorBanco.ModificableVisible = false;
            this.objZalvovexTextEditorBanco.Name = "objZalvovexTextEditorBanco";
            this.objZalvovexTextEditorBanco.ZalvovexVisible = true;
            this.objZalvovexTextEditorBanco.Size = new System.Drawing.Size(56, 20);
            this.objZalvovexTextEditorBanco.SoloLectura = false;
            this.objZalvovexTextEditorBanco.TabIndex = 1;
            this.objZalvovexTextEditorBanco.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorBanco_ValueChanged);
            this.objZalvovexTextEditorBanco.Leave += new System.EventHandler(this.objZalvovexTextEditorBanco_Leave);
            // 
            // objZalvovexLabelBanco
            // 
            this.objZalvovexLabelBanco.Clave = false;
            this.objZalvovexLabelBanco.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelBanco.Location = new System.Drawing.Point(8, 12);
            this.objZalvovexLabelBanco.ModificableDiseño = true;
            this.objZalvovexLabelBanco.ModificableHabilitado = true;
            this.objZalvovexLabelBanco.ModificableVisible = true;
            this.objZalvovexLabelBanco.Name = "objZalvovexLabelBanco";
            this.objZalvovexLabelBanco.ZalvovexVisible = true;
            this.objZalvovexLabelBanco.Size = new System.Drawing.Size(40, 14);
            this.objZalvovexLabelBanco.SoloLectura = false;
            this.objZalvovexLabelBanco.TabIndex = 0;
            this.objZalvovexLabelBanco.Text = "Banco";
            // 
            // objZalvovexPanelDatosGenerales
            // 
            this.objZalvovexPanelDatosGenerales.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelDatosGenerales.Clave = false;
            this.objZalvovexPanelDatosGenerales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexLabelPlusvalia);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexLabelBarrio);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexLabelParroquia);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexComboEditorPlusvalia);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexComboEditorBarrio);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexComboEditorParroquia);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexCheckEditorLlega);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexTextEditorDescripcionFase);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexButtonBuscarFase);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexTextEditorFase);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexLabelFase);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexTextEditorDescripcionZona);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexButtonBuscarZona);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexTextEditorZona);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexLabelZona);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objshmTextEditorPais);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexLabelPais);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexTextEditorProvincia);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexTextEditorDescripcionPostal);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexButtonBuscarPostal);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexLabelProvincia);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexTextEditorTelefono);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexLabelTelefono);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexTextEditorDireccion);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexLabelDireccion);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexDateTimeEditorFechaInicio);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexLabelFechaInicio);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexTextEditorDescripcionEmpresa);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexButtonBuscarEmpresa);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexTextEditorEmpresa);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexLabelEmpresa);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexTextEditorPostal);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexNumericEditorPostal);
            this.objZalvovexPanelDatosGenerales.Controls.Add(this.objZalvovexLabelPostal);
            this.objZalvovexPanelDatosGenerales.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexPanelDatosGenerales.ModificableDiseño = true;
            this.objZalvovexPanelDatosGenerales.ModificableHabilitado = true;
            this.objZalvovexPanelDatosGenerales.ModificableVisible = false;
            this.objZalvovexPanelDatosGenerales.Name = "objZalvovexPanelDatosGenerales";
            this.objZalvovexPanelDatosGenerales.ZalvovexVisible = true;
            this.objZalvovexPanelDatosGenerales.Size = new System.Drawing.Size(659, 168);
            this.objZalvovexPanelDatosGenerales.SoloLectura = false;
            this.objZalvovexPanelDatosGenerales.TabIndex = 0;
            // 
            // objZalvovexLabelPlusvalia
            // 
            this.objZalvovexLabelPlusvalia.Clave = false;
            this.objZalvovexLabelPlusvalia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPlusvalia.Location = new System.Drawing.Point(390, 108);
            this.objZalvovexLabelPlusvalia.ModificableDiseño = true;
            this.objZalvovexLabelPlusvalia.ModificableHabilitado = true;
            this.objZalvovexLabelPlusvalia.ModificableVisible = true;
            this.objZalvovexLabelPlusvalia.Name = "objZalvovexLabelPlusvalia";
            this.objZalvovexLabelPlusvalia.ZalvovexVisible = true;
            this.objZalvovexLabelPlusvalia.Size = new System.Drawing.Size(56, 14);
            this.objZalvovexLabelPlusvalia.SoloLectura = false;
            this.objZalvovexLabelPlusvalia.TabIndex = 24;
            this.objZalvovexLabelPlusvalia.Text = "Plusvalía";
            // 
            // objZalvovexLabelBarrio
            // 
            this.objZalvovexLabelBarrio.Clave = false;
            this.objZalvovexLabelBarrio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelBarrio.Location = new System.Drawing.Point(216, 106);
            this.objZalvovexLabelBarrio.ModificableDiseño = true;
            this.objZalvovexLabelBarrio.ModificableHabilitado = true;
            this.objZalvovexLabelBarrio.ModificableVisible = true;
            this.objZalvovexLabelBarrio.Name = "objZalvovexLabelBarrio";
            this.objZalvovexLabelBarrio.ZalvovexVisible = true;
            this.objZalvovexLabelBarrio.Size = new System.Drawing.Size(37, 14);
            this.objZalvovexLabelBarrio.SoloLectura = false;
            this.objZalvovexLabelBarrio.TabIndex = 22;
            this.objZalvovexLabelBarrio.Text = "Barrio";
            // 
            // objZalvovexLabelParroquia
            // 
            this.objZalvovexLabelParroquia.Clave = false;
            this.objZalvovexLabelParroquia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelParroquia.Location = new System.Drawing.Point(8, 112);
            this.objZalvovexLabelParroquia.ModificableDiseño = true;
            this.objZalvovexLabelParroquia.ModificableHabilitado = true;
            this.objZalvovexLabelParroquia.ModificableVisible = true;
            this.objZalvovexLabelParroquia.Name = "objZalvovexLabelParroquia";
            this.objZalvovexLabelParroquia.ZalvovexVisible = true;
            this.objZalvovexLabelParroquia.Size = new System.Drawing.Size(48, 14);
            this.objZalvovexLabelParroquia.SoloLectura = false;
            this.objZalvovexLabelParroquia.TabIndex = 20;
            this.objZalvovexLabelParroquia.Text = "Distrito";
            // 
            // objZalvovexComboEditorPlusvalia
            // 
            this.objZalvovexComboEditorPlusvalia.Clave = false;
            this.objZalvovexComboEditorPlusvalia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorPlusvalia.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorPlusvalia.Location = new System.Drawing.Point(445, 103);
            this.objZalvovexComboEditorPlusvalia.ModificableDiseño = true;
            this.objZalvovexComboEditorPlusvalia.ModificableHabilitado = true;
            this.objZalvovexComboEditorPlusvalia.ModificableVisible = false;
            this.objZalvovexComboEditorPlusvalia.Name = "objZalvovexComboEditorPlusvalia";
            this.objZalvovexComboEditorPlusvalia.ZalvovexVisible = true;
            this.objZalvovexComboEditorPlusvalia.Size = new System.Drawing.Size(154, 21);
            this.objZalvovexComboEditorPlusvalia.SoloLectura = false;
            this.objZalvovexComboEditorPlusvalia.TabIndex = 25;
            // 
            // objZalvovexComboEditorBarrio
            // 
            this.objZalvovexComboEditorBarrio.Clave = false;
            this.objZalvovexComboEditorBarrio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorBarrio.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorBarrio.Location = new System.Drawing.Point(253, 103);
            this.objZalvovexComboEditorBarrio.ModificableDiseño = true;
            this.objZalvovexComboEditorBarrio.ModificableHabilitado = true;
            this.objZalvovexComboEditorBarrio.ModificableVisible = false;
            this.objZalvovexComboEditorBarrio.Name = "objZalvovexComboEditorBarrio";
            this.objZalvovexComboEditorBarrio.ZalvovexVisible = true;
            this.objZalvovexComboEditorBarrio.Size = new System.Drawing.Size(129, 21);
            this.objZalvovexComboEditorBarrio.SoloLectura = false;
            this.objZalvovexComboEditorBarrio.TabIndex = 23;
            // 
            // objZalvovexComboEditorParroquia
            // 
            this.objZalvovexComboEditorParroquia.Clave = false;
            this.objZalvovexComboEditorParroquia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorParroquia.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorParroquia.Location = new System.Drawing.Point(64, 105);
            this.objZalvovexComboEditorParroquia.ModificableDiseño = true;
            this.objZalvovexComboEditorParroquia.ModificableHabilitado = true;
            this.objZalvovexComboEditorParroquia.ModificableVisible = false;
            this.objZalvovexComboEditorParroquia.Name = "objZalvovexComboEditorParroquia";
            this.objZalvovexComboEditorParroquia.ZalvovexVisible = true;
            this.objZalvovexComboEditorParroquia.Size = new System.Drawing.Size(136, 21);
            this.objZalvovexComboEditorParroquia.SoloLectura = false;
            this.objZalvovexComboEditorParroquia.TabIndex = 21;
            // 
            // objZalvovexCheckEditorLlega
            // 
            this.objZalvovexCheckEditorLlega.Clave = false;
            this.objZalvovexCheckEditorLlega.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorLlega.Location = new System.Drawing.Point(604, 136);
            this.objZalvovexCheckEditorLlega.ModificableDiseño = true;
            this.objZalvovexCheckEditorLlega.ModificableHabilitado = true;
            this.objZalvovexCheckEditorLlega.ModificableVisible = true;
            this.objZalvovexCheckEditorLlega.Name = "objZalvovexCheckEditorLlega";
            this.objZalvovexCheckEditorLlega.ZalvovexVisible = true;
            this.objZalvovexCheckEditorLlega.Size = new System.Drawing.Size(52, 24);
            this.objZalvovexCheckEditorLlega.SoloLectura = false;
            this.objZalvovexCheckEditorLlega.TabIndex = 34;
            this.objZalvovexCheckEditorLlega.Text = "Llega 80%";
            this.objZalvovexCheckEditorLlega.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorLlega_CheckedChanged);
            // 
            // objZalvovexTextEditorDescripcionFase
            // 
            this.objZalvovexTextEditorDescripcionFase.AutoSize = false;
            this.objZalvovexTextEditorDescripcionFase.Clave = false;
            this.objZalvovexTextEditorDescripcionFase.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionFase.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDescripcionFase.Enabled = false;
            this.objZalvovexTextEditorDescripcionFase.Location = new System.Drawing.Point(434, 139);
            this.objZalvovexTextEditorDescripcionFase.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionFase.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionFase.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionFase.Name = "objZalvovexTextEditorDescripcionFase";
            this.objZalvovexTextEditorDescripcionFase.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionFase.Size = new System.Drawing.Size(164, 20);
            this.objZalvovexTextEditorDescripcionFase.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionFase.TabIndex = 33;
            // 
            // objZalvovexButtonBuscarFase
            // 
            this.objZalvovexButtonBuscarFase.Clave = false;
            this.objZalvovexButtonBuscarFase.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarFase.Location = new System.Drawing.Point(404, 136);
            this.objZalvovexButtonBuscarFase.ModificableDiseño = true;
            this.objZalvovexButtonBuscarFase.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarFase.ModificableVisible = true;
            this.objZalvovexButtonBuscarFase.Name = "objZalvovexButtonBuscarFase";
            this.objZalvovexButtonBuscarFase.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarFase.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBuscarFase.SoloLectura = false;
            this.objZalvovexButtonBuscarFase.TabIndex = 32;
            this.objZalvovexButtonBuscarFase.TabStop = false;
            this.objZalvovexButtonBuscarFase.Click += new System.EventHandler(this.objZalvovexButtonBuscarFase_Click);
            // 
            // objZalvovexTextEditorFase
            // 
            this.objZalvovexTextEditorFase.AutoSize = false;
            this.objZalvovexTextEditorFase.Clave = false;
            this.objZalvovexTextEditorFase.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorFase.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorFase.Location = new System.Drawing.Point(344, 140);
            this.objZalvovexTextEditorFase.MaxLength = 5;
            this.objZalvovexTextEditorFase.ModificableDiseño = true;
            this.objZalvovexTextEditorFase.ModificableHabilitado = true;
            this.objZalvovexTextEditorFase.ModificableVisible = false;
            this.objZalvovexTextEditorFase.Name = "objZalvovexTextEditorFase";
            this.objZalvovexTextEditorFase.ZalvovexVisible = true;
            this.objZalvovexTextEditorFase.Size = new System.Drawing.Size(56, 20);
            this.objZalvovexTextEditorFase.SoloLectura = false;
            this.objZalvovexTextEditorFase.TabIndex = 31;
            this.objZalvovexTextEditorFase.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorFase_ValueChanged);
            this.objZalvovexTextEditorFase.Leave += new System.EventHandler(this.objZalvovexTextEditorFase_Leave);
            // 
            // objZalvovexLabelFase
            // 
            this.objZalvovexLabelFase.Clave = false;
            this.objZalvovexLabelFase.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFase.Location = new System.Drawing.Point(314, 143);
            this.objZalvovexLabelFase.ModificableDiseño = true;
            this.objZalvovexLabelFase.ModificableHabilitado = true;
            this.objZalvovexLabelFase.ModificableVisible = true;
            this.objZalvovexLabelFase.Name = "objZalvovexLabelFase";
            this.objZalvovexLabelFase.ZalvovexVisible = true;
            this.objZalvovexLabelFase.Size = new System.Drawing.Size(40, 14);
            this.objZalvovexLabelFase.SoloLectura = false;
            this.objZalvovexLabelFase.TabIndex = 30;
            this.objZalvovexLabelFase.Text = "Fase";
            // 
            // objZalvovexTextEditorDescripcionZona
            // 
            this.objZalvovexTextEditorDescripcionZona.AutoSize = false;
            this.objZalvovexTextEditorDescripcionZona.Clave = false;
            this.objZalvovexTextEditorDescripcionZona.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionZona.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDescripcionZona.Enabled = false;
            this.objZalvovexTextEditorDescripcionZona.Location = new System.Drawing.Point(158, 140);
            this.objZalvovexTextEditorDescripcionZona.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionZona.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionZona.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionZona.Name = "objZalvovexTextEditorDescripcionZona";
            this.objZalvovexTextEditorDescripcionZona.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionZona.Size = new System.Drawing.Size(146, 20);
            this.objZalvovexTextEditorDescripcionZona.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionZona.TabIndex = 29;
            // 
            // objZalvovexButtonBuscarZona
            // 
            this.objZalvovexButtonBuscarZona.Clave = false;
            this.objZalvovexButtonBuscarZona.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarZona.Location = new System.Drawing.Point(124, 136);
            this.objZalvovexButtonBuscarZona.ModificableDiseño = true;
            this.objZalvovexButtonBuscarZona.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarZona.ModificableVisible = true;
            this.objZalvovexButtonBuscarZona.Name = "objZalvovexButtonBuscarZona";
            this.objZalvovexButtonBuscarZona.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarZona.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBuscarZona.SoloLectura = false;
            this.objZalvovexButtonBuscarZona.TabIndex = 28;
            this.objZalvovexButtonBuscarZona.TabStop = false;
            this.objZalvovexButtonBuscarZona.Click += new System.EventHandler(this.objZalvovexButtonBuscarZona_Click);
            // 
            // objZalvovexTextEditorZona
            // 
            this.objZalvovexTextEditorZona.AutoSize = false;
            this.objZalvovexTextEditorZona.Clave = false;
            this.objZalvovexTextEditorZona.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorZona.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorZona.Location = new System.Drawing.Point(64, 140);
            this.objZalvovexTextEditorZona.MaxLength = 5;
            this.objZalvovexTextEditorZona.ModificableDiseño = true;
            this.objZalvovexTextEditorZona.ModificableHabilitado = true;
            this.objZalvovexTextEditorZona.ModificableVisible = false;
            this.objZalvovexTextEditorZona.Name = "objZalvovexTextEditorZona";
            this.objZalvovexTextEditorZona.ZalvovexVisible = true;
            this.objZalvovexTextEditorZona.Size = new System.Drawing.Size(56, 20);
            this.objZalvovexTextEditorZona.SoloLectura = false;
            this.objZalvovexTextEditorZona.TabIndex = 27;
            this.objZalvovexTextEditorZona.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorZona_ValueChanged);
            this.objZalvovexTextEditorZona.Leave += new System.EventHandler(this.objZalvovexTextEditorZona_Leave);
            // 
            // objZalvovexLabelZona
            // 
            this.objZalvovexLabelZona.Clave = false;
            this.objZalvovexLabelZona.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelZona.Location = new System.Drawing.Point(8, 146);
            this.objZalvovexLabelZona.ModificableDiseño = true;
            this.objZalvovexLabelZona.ModificableHabilitado = true;
            this.objZalvovexLabelZona.ModificableVisible = true;
            this.objZalvovexLabelZona.Name = "objZalvovexLabelZona";
            this.objZalvovexLabelZona.ZalvovexVisible = true;
            this.objZalvovexLabelZona.Size = new System.Drawing.Size(40, 14);
            this.objZalvovexLabelZona.SoloLectura = false;
            this.objZalvovexLabelZona.TabIndex = 26;
            this.objZalvovexLabelZona.Text = "Zona";
            // 
            // objshmTextEditorPais
            // 
            this.objshmTextEditorPais.AutoSize = false;
            this.objshmTextEditorPais.Clave = false;
            this.objshmTextEditorPais.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmTextEditorPais.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objshmTextEditorPais.Enabled = false;
            this.objshmTextEditorPais.Location = new System.Drawing.Point(486, 70);
            this.objshmTextEditorPais.ModificableDiseño = true;
            this.objshmTextEditorPais.ModificableHabilitado = true;
            this.objshmTextEditorPais.ModificableVisible = false;
            this.objshmTextEditorPais.Name = "objshmTextEditorPais";
            this.objshmTextEditorPais.ZalvovexVisible = true;
            this.objshmTextEditorPais.Size = new System.Drawing.Size(82, 20);
            this.objshmTextEditorPais.SoloLectura = false;
            this.objshmTextEditorPais.TabIndex = 19;
            // 
            // objZalvovexLabelPais
            // 
            this.objZalvovexLabelPais.Clave = false;
            this.objZalvovexLabelPais.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPais.Location = new System.Drawing.Point(456, 74);
            this.objZalvovexLabelPais.ModificableDiseño = true;
            this.objZalvovexLabelPais.ModificableHabilitado = true;
            this.objZalvovexLabelPais.ModificableVisible = true;
            this.objZalvovexLabelPais.Name = "objZalvovexLabelPais";
            this.objZalvovexLabelPais.ZalvovexVisible = true;
            this.objZalvovexLabelPais.Size = new System.Drawing.Size(32, 14);
            this.objZalvovexLabelPais.SoloLectura = false;
            this.objZalvovexLabelPais.TabIndex = 18;
            this.objZalvovexLabelPais.Text = "País";
            // 
            // objZalvovexTextEditorProvincia
            // 
            this.objZalvovexTextEditorProvincia.AutoSize = false;
            this.objZalvovexTextEditorProvincia.Clave = false;
            this.objZalvovexTextEditorProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorProvincia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorProvincia.Enabled = false;
            this.objZalvovexTextEditorProvincia.Location = new System.Drawing.Point(372, 71);
            this.objZalvovexTextEditorProvincia.ModificableDiseño = true;
            this.objZalvovexTextEditorProvincia.ModificableHabilitado = true;
            this.objZalvovexTextEditorProvincia.ModificableVisible = false;
            this.objZalvovexTextEditorProvincia.Name = "objZalvovexTextEditorProvincia";
            this.objZalvovexTextEditorProvincia.ZalvovexVisible = true;
            this.objZalvovexTextEditorProvincia.Size = new System.Drawing.Size(72, 20);
            this.objZalvovexTextEditorProvincia.SoloLectura = false;
            this.objZalvovexTextEditorProvincia.TabIndex = 17;
            // 
            // objZalvovexTextEditorDescripcionPostal
            // 
            this.objZalvovexTextEditorDescripcionPostal.AutoSize = false;
            this.objZalvovexTextEditorDescripcionPostal.Clave = false;
            this.objZalvovexTextEditorDescripcionPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionPostal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDescripcionPostal.Enabled = false;
            this.objZalvovexTextEditorDescripcionPostal.Location = new System.Drawing.Point(152, 72);
            this.objZalvovexTextEditorDescripcionPostal.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionPostal.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionPostal.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionPostal.Name = "objZalvovexTextEditorDescripcionPostal";
            this.objZalvovexTextEditorDescripcionPostal.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionPostal.Size = new System.Drawing.Size(152, 20);
            this.objZalvovexTextEditorDescripcionPostal.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionPostal.TabIndex = 15;
            // 
            // objZalvovexButtonBuscarPostal
            // 
            this.objZalvovexButtonBuscarPostal.Clave = false;
            this.objZalvovexButtonBuscarPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarPostal.Location = new System.Drawing.Point(124, 68);
            this.objZalvovexButtonBuscarPostal.ModificableDiseño = true;
            this.objZalvovexButtonBuscarPostal.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarPostal.ModificableVisible = true;
            this.objZalvovexButtonBuscarPostal.Name = "objZalvovexButtonBuscarPostal";
            this.objZalvovexButtonBuscarPostal.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarPostal.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBuscarPostal.SoloLectura = false;
            this.objZalvovexButtonBuscarPostal.TabIndex = 14;
            this.objZalvovexButtonBuscarPostal.TabStop = false;
            this.objZalvovexButtonBuscarPostal.Click += new System.EventHandler(this.objZalvovexButtonBuscarPostal_Click);
            // 
            // objZalvovexLabelProvincia
            // 
            this.objZalvovexLabelProvincia.Clave = false;
            this.objZalvovexLabelProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelProvincia.Location = new System.Drawing.Point(318, 77);
            this.objZalvovexLabelProvincia.ModificableDiseño = true;
            this.objZalvovexLabelProvincia.ModificableHabilitado = true;
            this.objZalvovexLabelProvincia.ModificableVisible = true;
            this.objZalvovexLabelProvincia.Name = "objZalvovexLabelProvincia";
            this.objZalvovexLabelProvincia.ZalvovexVisible = true;
            this.objZalvovexLabelProvincia.Size = new System.Drawing.Size(64, 14);
            this.objZalvovexLabelProvincia.SoloLectura = false;
            this.objZalvovexLabelProvincia.TabIndex = 16;
            this.objZalvovexLabelProvincia.Text = "Provincia";
            // 
            // objZalvovexTextEditorTelefono
            // 
            this.objZalvovexTextEditorTelefono.AutoSize = false;
            this.objZalvovexTextEditorTelefono.Clave = false;
            this.objZalvovexTextEditorTelefono.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorTelefono.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorTelefono.Location = new System.Drawing.Point(461, 40);
            this.objZalvovexTextEditorTelefono.MaxLength = 15;
            this.objZalvovexTextEditorTelefono.ModificableDiseño = true;
            this.objZalvovexTextEditorTelefono.ModificableHabilitado = true;
            this.objZalvovexTextEditorTelefono.ModificableVisible = false;
            this.objZalvovexTextEditorTelefono.Name = "objZalvovexTextEditorTelefono";
            this.objZalvovexTextEditorTelefono.ZalvovexVisible = true;
            this.objZalvovexTextEditorTelefono.Size = new System.Drawing.Size(120, 20);
            this.objZalvovexTextEditorTelefono.SoloLectura = false;
            this.objZalvovexTextEditorTelefono.TabIndex = 11;
            // 
            // objZalvovexLabelTelefono
            // 
            this.objZalvovexLabelTelefono.Clave = false;
            this.objZalvovexLabelTelefono.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTelefono.Location = new System.Drawing.Point(393, 43);
            this.objZalvovexLabelTelefono.ModificableDiseño = true;
            this.objZalvovexLabelTelefono.ModificableHabilitado = true;
            this.objZalvovexLabelTelefono.ModificableVisible = true;
            this.objZalvovexLabelTelefono.Name = "objZalvovexLabelTelefono";
            this.objZalvovexLabelTelefono.ZalvovexVisible = true;
            this.objZalvovexLabelTelefono.Size = new System.Drawing.Size(56, 14);
            this.objZalvovexLabelTelefono.SoloLectura = false;
            this.objZalvovexLabelTelefono.TabIndex = 10;
            this.objZalvovexLabelTelefono.Text = "Teléfono";
            // 
            // objZalvovexTextEditorDireccion
            // 
            this.objZalvovexTextEditorDireccion.AutoSize = false;
            this.objZalvovexTextEditorDireccion.Clave = false;
            this.objZalvovexTextEditorDireccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDireccion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDireccion.Location = new System.Drawing.Point(64, 40);
            this.objZalvovexTextEditorDireccion.MaxLength = 30;
            this.objZalvovexTextEditorDireccion.ModificableDiseño = true;
            this.objZalvovexTextEditorDireccion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDireccion.ModificableVisible = false;
            this.objZalvovexTextEditorDireccion.Name = "objZalvovexTextEditorDireccion";
            this.objZalvovexTextEditorDireccion.ZalvovexVisible = true;
            this.objZalvovexTextEditorDireccion.Size = new System.Drawing.Size(304, 20);
            this.objZalvovexTextEditorDireccion.SoloLectura = false;
            this.objZalvovexTextEditorDireccion.TabIndex = 9;
            // 
            // objZalvovexLabelDireccion
            // 
            this.objZalvovexLabelDireccion.Clave = false;
            this.objZalvovexLabelDireccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDireccion.Location = new System.Drawing.Point(8, 46);
            this.objZalvovexLabelDireccion.ModificableDiseño = true;
            this.objZalvovexLabelDireccion.ModificableHabilitado = true;
            this.objZalvovexLabelDireccion.ModificableVisible = true;
            this.objZalvovexLabelDireccion.Name = "objZalvovexLabelDireccion";
            this.objZalvovexLabelDireccion.ZalvovexVisible = true;
            this.objZalvovexLabelDireccion.Size = new System.Drawing.Size(64, 14);
            this.objZalvovexLabelDireccion.SoloLectura = false;
            this.objZalvovexLabelDireccion.TabIndex = 8;
            this.objZalvovexLabelDireccion.Text = "Dirección";
            // 
            // objZalvovexDateTimeEditorFechaInicio
            // 
            this.objZalvovexDateTimeEditorFechaInicio.Clave = false;
            this.objZalvovexDateTimeEditorFechaInicio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaInicio.DateTime = new System.DateTime(2006, 5, 15, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaInicio.Location = new System.Drawing.Point(461, 6);
            this.objZalvovexDateTimeEditorFechaInicio.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaInicio.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaInicio.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaInicio.Name = "objZalvovexDateTimeEditorFechaInicio";
            this.objZalvovexDateTimeEditorFechaInicio.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaInicio.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFechaInicio.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaInicio.TabIndex = 7;
            this.objZalvovexDateTimeEditorFechaInicio.Value = new System.DateTime(2006, 5, 15, 0, 0, 0, 0);
            // 
            // objZalvovexLabelFechaInicio
            // 
            this.objZalvovexLabelFechaInicio.Clave = false;
            this.objZalvovexLabelFechaInicio.ColorDeFondo = System.Drawing.Color.Empty;
        }
    }
}
