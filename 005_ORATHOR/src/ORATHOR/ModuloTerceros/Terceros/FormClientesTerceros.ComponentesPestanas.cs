using System;
using System.Drawing;
using System.Windows.Forms;

namespace ORATHOR.ModuloTerceros.Terceros {

  public partial class FormClientesTerceros : System.Windows.Forms.Form {
    //
    // NOTA: el Diseñador de Windows Forms necesita el siguiente procedimiento
    // Se puede modificar utilizando el Diseñador de Windows Forms.
    // No lo modifique con el editor de código.
    //
    private void InitializeComponentPart4() {
		Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		this.objZalvovexLabelFechaPoder.Text = "Fecha Poder";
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
		this.objZalvovexPanelDatosApoderado.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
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
		this.objZalvovexPanelDatosApoderado.Location = new System.Drawing.Point(16, 24);
		this.objZalvovexPanelDatosApoderado.ModificableDiseño = true;
		this.objZalvovexPanelDatosApoderado.ModificableHabilitado = true;
		this.objZalvovexPanelDatosApoderado.ModificableVisible = false;
		this.objZalvovexPanelDatosApoderado.Name = "objZalvovexPanelDatosApoderado";
		this.objZalvovexPanelDatosApoderado.ZalvovexVisible = true;
		this.objZalvovexPanelDatosApoderado.Size = new System.Drawing.Size(688, 104);
		this.objZalvovexPanelDatosApoderado.SoloLectura = false;
		this.objZalvovexPanelDatosApoderado.TabIndex = 0;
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
		this.objZalvovexLabelPoblacionApoderado.Clave = false;
		this.objZalvovexLabelPoblacionApoderado.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexLabelPoblacionApoderado.Location = new System.Drawing.Point(416, 48);
		this.objZalvovexLabelPoblacionApoderado.ModificableDiseño = true;
		this.objZalvovexLabelPoblacionApoderado.ModificableHabilitado = true;
		this.objZalvovexLabelPoblacionApoderado.ModificableVisible = true;
		this.objZalvovexLabelPoblacionApoderado.Name = "objZalvovexLabelPoblacionApoderado";
		this.objZalvovexLabelPoblacionApoderado.ZalvovexVisible = true;
		this.objZalvovexLabelPoblacionApoderado.Size = new System.Drawing.Size(56, 14);
		this.objZalvovexLabelPoblacionApoderado.SoloLectura = false;
		this.objZalvovexLabelPoblacionApoderado.TabIndex = 11;
		this.objZalvovexLabelPoblacionApoderado.Text = "Población";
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
		this.objZalvovexTextEditor_PoblacionApoderado.AutoSize = false;
		this.objZalvovexTextEditor_PoblacionApoderado.Clave = false;
		this.objZalvovexTextEditor_PoblacionApoderado.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexTextEditor_PoblacionApoderado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
		this.objZalvovexTextEditor_PoblacionApoderado.Location = new System.Drawing.Point(416, 64);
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
		this.objZalvovexTextEditor_NombreApoderado.AutoSize = false;
		this.objZalvovexTextEditor_NombreApoderado.Clave = false;
		this.objZalvovexTextEditor_NombreApoderado.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexTextEditor_NombreApoderado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
		this.objZalvovexTextEditor_NombreApoderado.Location = new System.Drawing.Point(8, 24);
		this.objZalvovexTextEditor_NombreApoderado.MaxLength = 30;
		this.objZalvovexTextEditor_NombreApoderado.ModificableDiseño = true;
		this.objZalvovexTextEditor_NombreApoderado.ModificableHabilitado = true;
		this.objZalvovexTextEditor_NombreApoderado.ModificableVisible = false;
		this.objZalvovexTextEditor_NombreApoderado.Name = "objZalvovexTextEditor_NombreApoderado";
		this.objZalvovexTextEditor_NombreApoderado.ZalvovexVisible = true;
		this.objZalvovexTextEditor_NombreApoderado.Size = new System.Drawing.Size(240, 20);
		this.objZalvovexTextEditor_NombreApoderado.SoloLectura = false;
		this.objZalvovexTextEditor_NombreApoderado.TabIndex = 1;
		this.objZalvovexTextEditor_ApellidoApoderado.AutoSize = false;
		this.objZalvovexTextEditor_ApellidoApoderado.Clave = false;
		this.objZalvovexTextEditor_ApellidoApoderado.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexTextEditor_ApellidoApoderado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
		this.objZalvovexTextEditor_ApellidoApoderado.Location = new System.Drawing.Point(264, 24);
		this.objZalvovexTextEditor_ApellidoApoderado.MaxLength = 20;
		this.objZalvovexTextEditor_ApellidoApoderado.ModificableDiseño = true;
		this.objZalvovexTextEditor_ApellidoApoderado.ModificableHabilitado = true;
		this.objZalvovexTextEditor_ApellidoApoderado.ModificableVisible = false;
		this.objZalvovexTextEditor_ApellidoApoderado.Name = "objZalvovexTextEditor_ApellidoApoderado";
		this.objZalvovexTextEditor_ApellidoApoderado.ZalvovexVisible = true;
		this.objZalvovexTextEditor_ApellidoApoderado.Size = new System.Drawing.Size(150, 20);
		this.objZalvovexTextEditor_ApellidoApoderado.SoloLectura = false;
		this.objZalvovexTextEditor_ApellidoApoderado.TabIndex = 3;
		this.objZalvovexTextEditor_ApellidoApoderado2.AutoSize = false;
		this.objZalvovexTextEditor_ApellidoApoderado2.Clave = false;
		this.objZalvovexTextEditor_ApellidoApoderado2.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexTextEditor_ApellidoApoderado2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
		this.objZalvovexTextEditor_ApellidoApoderado2.Location = new System.Drawing.Point(448, 24);
		this.objZalvovexTextEditor_ApellidoApoderado2.MaxLength = 20;
		this.objZalvovexTextEditor_ApellidoApoderado2.ModificableDiseño = true;
		this.objZalvovexTextEditor_ApellidoApoderado2.ModificableHabilitado = true;
		this.objZalvovexTextEditor_ApellidoApoderado2.ModificableVisible = false;
		this.objZalvovexTextEditor_ApellidoApoderado2.Name = "objZalvovexTextEditor_ApellidoApoderado2";
		this.objZalvovexTextEditor_ApellidoApoderado2.ZalvovexVisible = true;
		this.objZalvovexTextEditor_ApellidoApoderado2.Size = new System.Drawing.Size(150, 20);
		this.objZalvovexTextEditor_ApellidoApoderado2.SoloLectura = false;
		this.objZalvovexTextEditor_ApellidoApoderado2.TabIndex = 5;
		this.zalvovexLabel1.Clave = false;
		this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
		this.zalvovexLabel1.Location = new System.Drawing.Point(515, 408);
		this.zalvovexLabel1.ModificableDiseño = true;
		this.zalvovexLabel1.ModificableHabilitado = true;
		this.zalvovexLabel1.ModificableVisible = true;
		this.zalvovexLabel1.Name = "zalvovexLabel1";
		this.zalvovexLabel1.ZalvovexVisible = true;
		this.zalvovexLabel1.Size = new System.Drawing.Size(46, 12);
		this.zalvovexLabel1.SoloLectura = false;
		this.zalvovexLabel1.TabIndex = 24;
		this.zalvovexLabel1.Text = "Importe";
		this.label5.BackColor = System.Drawing.Color.Transparent;
		this.label5.Location = new System.Drawing.Point(8, 344);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(76, 14);
		this.label5.TabIndex = 12;
		this.label5.Text = "Cif";
		this.label6.BackColor = System.Drawing.Color.Transparent;
		this.label6.Location = new System.Drawing.Point(515, 344);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(76, 14);
		this.label6.TabIndex = 14;
		this.label6.Text = "Teléfono";
		this.label7.BackColor = System.Drawing.Color.Transparent;
		this.label7.Location = new System.Drawing.Point(515, 376);
		this.label7.Name = "label7";
		this.label7.Size = new System.Drawing.Size(28, 14);
		this.label7.TabIndex = 18;
		this.label7.Text = "Fax";
		this.zalvovexTextEditor2.AutoSize = false;
		this.zalvovexTextEditor2.Clave = false;
		this.zalvovexTextEditor2.ColorDeFondo = System.Drawing.Color.Empty;
		this.zalvovexTextEditor2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
		this.zalvovexTextEditor2.Location = new System.Drawing.Point(107, 344);
		this.zalvovexTextEditor2.MaxLength = 15;
		this.zalvovexTextEditor2.ModificableDiseño = true;
		this.zalvovexTextEditor2.ModificableHabilitado = true;
		this.zalvovexTextEditor2.ModificableVisible = false;
		this.zalvovexTextEditor2.Name = "zalvovexTextEditor2";
		this.zalvovexTextEditor2.ZalvovexVisible = true;
		this.zalvovexTextEditor2.Size = new System.Drawing.Size(388, 20);
		this.zalvovexTextEditor2.SoloLectura = false;
		this.zalvovexTextEditor2.TabIndex = 13;
		this.label12.Location = new System.Drawing.Point(0, 0);
		this.label12.Name = "label12";
		this.label12.Size = new System.Drawing.Size(100, 23);
		this.label12.TabIndex = 0;
		this.label13.BackColor = System.Drawing.Color.Transparent;
		this.label13.Location = new System.Drawing.Point(8, 320);
		this.label13.Name = "label13";
		this.label13.Size = new System.Drawing.Size(93, 14);
		this.label13.TabIndex = 8;
		this.label13.Text = "Dirección";
		this.zalvovexTextEditor6.AutoSize = false;
		this.zalvovexTextEditor6.Clave = false;
		this.zalvovexTextEditor6.ColorDeFondo = System.Drawing.Color.Empty;
		this.zalvovexTextEditor6.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
		this.zalvovexTextEditor6.Location = new System.Drawing.Point(107, 320);
		this.zalvovexTextEditor6.MaxLength = 100;
		this.zalvovexTextEditor6.ModificableDiseño = true;
		this.zalvovexTextEditor6.ModificableHabilitado = true;
		this.zalvovexTextEditor6.ModificableVisible = false;
		this.zalvovexTextEditor6.Name = "zalvovexTextEditor6";
		this.zalvovexTextEditor6.ZalvovexVisible = true;
		this.zalvovexTextEditor6.Size = new System.Drawing.Size(388, 20);
		this.zalvovexTextEditor6.SoloLectura = false;
		this.zalvovexTextEditor6.TabIndex = 9;
		this.label14.BackColor = System.Drawing.Color.Transparent;
		this.label14.Location = new System.Drawing.Point(8, 376);
		this.label14.Name = "label14";
		this.label14.Size = new System.Drawing.Size(84, 14);
		this.label14.TabIndex = 16;
		this.label14.Text = "E-mail";
		this.label15.BackColor = System.Drawing.Color.Transparent;
		this.label15.Location = new System.Drawing.Point(264, 400);
		this.label15.Name = "label15";
		this.label15.Size = new System.Drawing.Size(77, 14);
		this.label15.TabIndex = 22;
		this.label15.Text = "Próximo Cont.";
		this.label16.BackColor = System.Drawing.Color.Transparent;
		this.label16.Location = new System.Drawing.Point(8, 400);
		this.label16.Name = "label16";
		this.label16.Size = new System.Drawing.Size(84, 14);
		this.label16.TabIndex = 20;
		this.label16.Text = "Contacto Inicial";
		this.zalvovexTextEditor9.AutoSize = false;
		this.zalvovexTextEditor9.Clave = false;
		this.zalvovexTextEditor9.ColorDeFondo = System.Drawing.Color.Empty;
		this.zalvovexTextEditor9.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
		this.zalvovexTextEditor9.Location = new System.Drawing.Point(107, 376);
		this.zalvovexTextEditor9.MaxLength = 50;
		this.zalvovexTextEditor9.ModificableDiseño = true;
		this.zalvovexTextEditor9.ModificableHabilitado = true;
		this.zalvovexTextEditor9.ModificableVisible = false;
		this.zalvovexTextEditor9.Name = "zalvovexTextEditor9";
		this.zalvovexTextEditor9.ZalvovexVisible = true;
		this.zalvovexTextEditor9.Size = new System.Drawing.Size(388, 20);
		this.zalvovexTextEditor9.SoloLectura = false;
		this.zalvovexTextEditor9.TabIndex = 17;
		this.label28.Location = new System.Drawing.Point(0, 0);
		this.label28.Name = "label28";
		this.label28.Size = new System.Drawing.Size(100, 23);
		this.label28.TabIndex = 0;
		this.label29.BackColor = System.Drawing.Color.Transparent;
		this.label29.Location = new System.Drawing.Point(8, 320);
		this.label29.Name = "label29";
		this.label29.Size = new System.Drawing.Size(93, 14);
		this.label29.TabIndex = 8;
		this.label29.Text = "Dirección";
		this.zalvovexTextEditor18.AutoSize = false;
		this.zalvovexTextEditor18.Clave = false;
		this.zalvovexTextEditor18.ColorDeFondo = System.Drawing.Color.Empty;
		this.zalvovexTextEditor18.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
		this.zalvovexTextEditor18.Location = new System.Drawing.Point(107, 320);
		this.zalvovexTextEditor18.MaxLength = 100;
		this.zalvovexTextEditor18.ModificableDiseño = true;
		this.zalvovexTextEditor18.ModificableHabilitado = true;
		this.zalvovexTextEditor18.ModificableVisible = false;
		this.zalvovexTextEditor18.Name = "zalvovexTextEditor18";
		this.zalvovexTextEditor18.ZalvovexVisible = true;
		this.zalvovexTextEditor18.Size = new System.Drawing.Size(388, 20);
		this.zalvovexTextEditor18.SoloLectura = false;
		this.zalvovexTextEditor18.TabIndex = 9;
		this.label30.BackColor = System.Drawing.Color.Transparent;
		this.label30.Location = new System.Drawing.Point(8, 376);
		this.label30.Name = "label30";
		this.label30.Size = new System.Drawing.Size(84, 14);
		this.label30.TabIndex = 16;
		this.label30.Text = "E-mail";
		this.zalvovexTextEditor20.AutoSize = false;
		this.zalvovexTextEditor20.Clave = false;
		this.zalvovexTextEditor20.ColorDeFondo = System.Drawing.Color.Empty;
		this.zalvovexTextEditor20.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
		this.zalvovexTextEditor20.Location = new System.Drawing.Point(107, 376);
		this.zalvovexTextEditor20.MaxLength = 50;
		this.zalvovexTextEditor20.ModificableDiseño = true;
		this.zalvovexTextEditor20.ModificableHabilitado = true;
		this.zalvovexTextEditor20.ModificableVisible = false;
		this.zalvovexTextEditor20.Name = "zalvovexTextEditor20";
		this.zalvovexTextEditor20.ZalvovexVisible = true;
		this.zalvovexTextEditor20.Size = new System.Drawing.Size(388, 20);
		this.zalvovexTextEditor20.SoloLectura = false;
		this.zalvovexTextEditor20.TabIndex = 17;
		this.label24.Location = new System.Drawing.Point(0, 0);
		this.label24.Name = "label24";
		this.label24.Size = new System.Drawing.Size(100, 23);
		this.label24.TabIndex = 0;
		this.label25.BackColor = System.Drawing.Color.Transparent;
		this.label25.Location = new System.Drawing.Point(8, 320);
		this.label25.Name = "label25";
		this.label25.Size = new System.Drawing.Size(93, 14);
		this.label25.TabIndex = 8;
		this.label25.Text = "Dirección";
		this.zalvovexTextEditor14.AutoSize = false;
		this.zalvovexTextEditor14.Clave = false;
		this.zalvovexTextEditor14.ColorDeFondo = System.Drawing.Color.Empty;
		this.zalvovexTextEditor14.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
		this.zalvovexTextEditor14.Location = new System.Drawing.Point(107, 320);
		this.zalvovexTextEditor14.MaxLength = 100;
		this.zalvovexTextEditor14.ModificableDiseño = true;
		this.zalvovexTextEditor14.ModificableHabilitado = true;
		this.zalvovexTextEditor14.ModificableVisible = false;
		this.zalvovexTextEditor14.Name = "zalvovexTextEditor14";
		this.zalvovexTextEditor14.ZalvovexVisible = true;
		this.zalvovexTextEditor14.Size = new System.Drawing.Size(388, 20);
		this.zalvovexTextEditor14.SoloLectura = false;
		this.zalvovexTextEditor14.TabIndex = 9;
		this.label26.BackColor = System.Drawing.Color.Transparent;
		this.label26.Location = new System.Drawing.Point(8, 376);
		this.label26.Name = "label26";
		this.label26.Size = new System.Drawing.Size(84, 14);
		this.label26.TabIndex = 16;
		this.label26.Text = "E-mail";
		this.zalvovexTextEditor17.AutoSize = false;
		this.zalvovexTextEditor17.Clave = false;
		this.zalvovexTextEditor17.ColorDeFondo = System.Drawing.Color.Empty;
		this.zalvovexTextEditor17.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
		this.zalvovexTextEditor17.Location = new System.Drawing.Point(107, 376);
		this.zalvovexTextEditor17.MaxLength = 50;
		this.zalvovexTextEditor17.ModificableDiseño = true;
		this.zalvovexTextEditor17.ModificableHabilitado = true;
		this.zalvovexTextEditor17.ModificableVisible = false;
		this.zalvovexTextEditor17.Name = "zalvovexTextEditor17";
		this.zalvovexTextEditor17.ZalvovexVisible = true;
		this.zalvovexTextEditor17.Size = new System.Drawing.Size(388, 20);
		this.zalvovexTextEditor17.SoloLectura = false;
		this.zalvovexTextEditor17.TabIndex = 17;
		this.label10.Location = new System.Drawing.Point(0, 0);
		this.label10.Name = "label10";
		this.label10.Size = new System.Drawing.Size(100, 23);
		this.label10.TabIndex = 0;
		this.label11.BackColor = System.Drawing.Color.Transparent;
		this.label11.Location = new System.Drawing.Point(8, 320);
		this.label11.Name = "label11";
		this.label11.Size = new System.Drawing.Size(93, 14);
		this.label11.TabIndex = 8;
		this.label11.Text = "Dirección";
		this.zalvovexTextEditor5.AutoSize = false;
		this.zalvovexTextEditor5.Clave = false;
		this.zalvovexTextEditor5.ColorDeFondo = System.Drawing.Color.Empty;
		this.zalvovexTextEditor5.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
		this.zalvovexTextEditor5.Location = new System.Drawing.Point(107, 320);
		this.zalvovexTextEditor5.MaxLength = 100;
		this.zalvovexTextEditor5.ModificableDiseño = true;
		this.zalvovexTextEditor5.ModificableHabilitado = true;
		this.zalvovexTextEditor5.ModificableVisible = false;
		this.zalvovexTextEditor5.Name = "zalvovexTextEditor5";
		this.zalvovexTextEditor5.ZalvovexVisible = true;
		this.zalvovexTextEditor5.Size = new System.Drawing.Size(388, 20);
		this.zalvovexTextEditor5.SoloLectura = false;
		this.zalvovexTextEditor5.TabIndex = 9;
		this.label17.BackColor = System.Drawing.Color.Transparent;
		this.label17.Location = new System.Drawing.Point(8, 376);
		this.label17.Name = "label17";
		this.label17.Size = new System.Drawing.Size(84, 14);
		this.label17.TabIndex = 16;
		this.label17.Text = "E-mail";
		this.zalvovexTextEditor10.AutoSize = false;
		this.zalvovexTextEditor10.Clave = false;
		this.zalvovexTextEditor10.ColorDeFondo = System.Drawing.Color.Empty;
		this.zalvovexTextEditor10.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
		this.zalvovexTextEditor10.Location = new System.Drawing.Point(107, 376);
		this.zalvovexTextEditor10.MaxLength = 50;
		this.zalvovexTextEditor10.ModificableDiseño = true;
		this.zalvovexTextEditor10.ModificableHabilitado = true;
		this.zalvovexTextEditor10.ModificableVisible = false;
		this.zalvovexTextEditor10.Name = "zalvovexTextEditor10";
		this.zalvovexTextEditor10.ZalvovexVisible = true;
		this.zalvovexTextEditor10.Size = new System.Drawing.Size(388, 20);
		this.zalvovexTextEditor10.SoloLectura = false;
		this.zalvovexTextEditor10.TabIndex = 17;
		this.objZalvovexButtonRefrescarContacto.Clave = false;
		this.objZalvovexButtonRefrescarContacto.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexButtonRefrescarContacto.Location = new System.Drawing.Point(345, 64);
		this.objZalvovexButtonRefrescarContacto.ModificableDiseño = true;
		this.objZalvovexButtonRefrescarContacto.ModificableHabilitado = true;
		this.objZalvovexButtonRefrescarContacto.ModificableVisible = true;
		this.objZalvovexButtonRefrescarContacto.Name = "objZalvovexButtonRefrescarContacto";
		this.objZalvovexButtonRefrescarContacto.ZalvovexVisible = true;
		this.objZalvovexButtonRefrescarContacto.Size = new System.Drawing.Size(96, 23);
		this.objZalvovexButtonRefrescarContacto.SoloLectura = false;
		this.objZalvovexButtonRefrescarContacto.TabIndex = 8;
		this.objZalvovexButtonRefrescarContacto.Text = "Refrescar";
		this.objZalvovexButtonRefrescarContacto.Click += new System.EventHandler(this.objZalvovexButton_Refrescar_Click);
		this.objZalvovexButtonConfirmarCliente.Clave = false;
		this.objZalvovexButtonConfirmarCliente.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexButtonConfirmarCliente.Location = new System.Drawing.Point(246, 64);
		this.objZalvovexButtonConfirmarCliente.ModificableDiseño = true;
		this.objZalvovexButtonConfirmarCliente.ModificableHabilitado = true;
		this.objZalvovexButtonConfirmarCliente.ModificableVisible = true;
		this.objZalvovexButtonConfirmarCliente.Name = "objZalvovexButtonConfirmarCliente";
		this.objZalvovexButtonConfirmarCliente.ZalvovexVisible = true;
		this.objZalvovexButtonConfirmarCliente.Size = new System.Drawing.Size(96, 23);
		this.objZalvovexButtonConfirmarCliente.SoloLectura = false;
		this.objZalvovexButtonConfirmarCliente.TabIndex = 7;
		this.objZalvovexButtonConfirmarCliente.Text = "Confirmar";
		this.objZalvovexButtonConfirmarCliente.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
		this.objZalvovexButtonEliminarCliente.Clave = false;
		this.objZalvovexButtonEliminarCliente.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexButtonEliminarCliente.Location = new System.Drawing.Point(123, 64);
		this.objZalvovexButtonEliminarCliente.ModificableDiseño = true;
		this.objZalvovexButtonEliminarCliente.ModificableHabilitado = true;
		this.objZalvovexButtonEliminarCliente.ModificableVisible = true;
		this.objZalvovexButtonEliminarCliente.Name = "objZalvovexButtonEliminarCliente";
		this.objZalvovexButtonEliminarCliente.ZalvovexVisible = true;
		this.objZalvovexButtonEliminarCliente.Size = new System.Drawing.Size(120, 23);
		this.objZalvovexButtonEliminarCliente.SoloLectura = false;
		this.objZalvovexButtonEliminarCliente.TabIndex = 6;
		this.objZalvovexButtonEliminarCliente.Text = "Eliminar Cliente";
		this.objZalvovexButtonEliminarCliente.Click += new System.EventHandler(this.objZalvovexButton_Eliminar_Click);
		this.objZalvovexButtonUltimo.Clave = false;
		this.objZalvovexButtonUltimo.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexButtonUltimo.Location = new System.Drawing.Point(642, 64);
		this.objZalvovexButtonUltimo.ModificableDiseño = true;
		this.objZalvovexButtonUltimo.ModificableHabilitado = true;
		this.objZalvovexButtonUltimo.ModificableVisible = true;
		this.objZalvovexButtonUltimo.Name = "objZalvovexButtonUltimo";
		this.objZalvovexButtonUltimo.ZalvovexVisible = true;
		this.objZalvovexButtonUltimo.Size = new System.Drawing.Size(32, 23);
		this.objZalvovexButtonUltimo.SoloLectura = false;
		this.objZalvovexButtonUltimo.TabIndex = 15;
		this.objZalvovexButtonUltimo.Text = ">>";
		this.objZalvovexButtonUltimo.Click += new System.EventHandler(this.objZalvovexButton_Ultimo_Click);
		this.objZalvovexButtonAdelante.Clave = false;
		this.objZalvovexButtonAdelante.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexButtonAdelante.Location = new System.Drawing.Point(615, 64);
		this.objZalvovexButtonAdelante.ModificableDiseño = true;
		this.objZalvovexButtonAdelante.ModificableHabilitado = true;
		this.objZalvovexButtonAdelante.ModificableVisible = true;
		this.objZalvovexButtonAdelante.Name = "objZalvovexButtonAdelante";
		this.objZalvovexButtonAdelante.ZalvovexVisible = true;
		this.objZalvovexButtonAdelante.Size = new System.Drawing.Size(24, 23);
		this.objZalvovexButtonAdelante.SoloLectura = false;
		this.objZalvovexButtonAdelante.TabIndex = 14;
		this.objZalvovexButtonAdelante.Text = ">";
		this.objZalvovexButtonAdelante.Click += new System.EventHandler(this.objZalvovexButton_Adelante_Click);
		this.objZalvovexButtonAtras.Clave = false;
		this.objZalvovexButtonAtras.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexButtonAtras.Location = new System.Drawing.Point(480, 64);
		this.objZalvovexButtonAtras.ModificableDiseño = true;
		this.objZalvovexButtonAtras.ModificableHabilitado = true;
		this.objZalvovexButtonAtras.ModificableVisible = true;
		this.objZalvovexButtonAtras.Name = "objZalvovexButtonAtras";
		this.objZalvovexButtonAtras.ZalvovexVisible = true;
		this.objZalvovexButtonAtras.Size = new System.Drawing.Size(24, 23);
		this.objZalvovexButtonAtras.SoloLectura = false;
		this.objZalvovexButtonAtras.TabIndex = 10;
		this.objZalvovexButtonAtras.Text = "<";
		this.objZalvovexButtonAtras.Click += new System.EventHandler(this.objZalvovexButton_Atras_Click);
		this.objZalvovexButtonPrimero.Clave = false;
		this.objZalvovexButtonPrimero.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexButtonPrimero.Location = new System.Drawing.Point(444, 64);
		this.objZalvovexButtonPrimero.ModificableDiseño = true;
		this.objZalvovexButtonPrimero.ModificableHabilitado = true;
		this.objZalvovexButtonPrimero.ModificableVisible = true;
		this.objZalvovexButtonPrimero.Name = "objZalvovexButtonPrimero";
		this.objZalvovexButtonPrimero.ZalvovexVisible = true;
		this.objZalvovexButtonPrimero.Size = new System.Drawing.Size(33, 23);
		this.objZalvovexButtonPrimero.SoloLectura = false;
		this.objZalvovexButtonPrimero.TabIndex = 9;
		this.objZalvovexButtonPrimero.Text = "<<";
		this.objZalvovexButtonPrimero.Click += new System.EventHandler(this.objZalvovexButton_Primero_Click);
		this.objZalvovexTextEditorNumeroRegistro.AutoSize = false;
		this.objZalvovexTextEditorNumeroRegistro.Clave = false;
		this.objZalvovexTextEditorNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexTextEditorNumeroRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
		this.objZalvovexTextEditorNumeroRegistro.Enabled = false;
		this.objZalvovexTextEditorNumeroRegistro.Location = new System.Drawing.Point(507, 65);
		this.objZalvovexTextEditorNumeroRegistro.ModificableDiseño = true;
		this.objZalvovexTextEditorNumeroRegistro.ModificableHabilitado = true;
		this.objZalvovexTextEditorNumeroRegistro.ModificableVisible = false;
		this.objZalvovexTextEditorNumeroRegistro.Name = "objZalvovexTextEditorNumeroRegistro";
		this.objZalvovexTextEditorNumeroRegistro.ZalvovexVisible = true;
		this.objZalvovexTextEditorNumeroRegistro.Size = new System.Drawing.Size(40, 20);
		this.objZalvovexTextEditorNumeroRegistro.SoloLectura = false;
		this.objZalvovexTextEditorNumeroRegistro.TabIndex = 11;
		this.objZalvovexLabelNumeroRegistro.Clave = false;
		this.objZalvovexLabelNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexLabelNumeroRegistro.Location = new System.Drawing.Point(572, 68);
		this.objZalvovexLabelNumeroRegistro.ModificableDiseño = true;
		this.objZalvovexLabelNumeroRegistro.ModificableHabilitado = true;
		this.objZalvovexLabelNumeroRegistro.ModificableVisible = true;
		this.objZalvovexLabelNumeroRegistro.Name = "objZalvovexLabelNumeroRegistro";
		this.objZalvovexLabelNumeroRegistro.ZalvovexVisible = true;
		this.objZalvovexLabelNumeroRegistro.Size = new System.Drawing.Size(40, 14);
		this.objZalvovexLabelNumeroRegistro.SoloLectura = false;
		this.objZalvovexLabelNumeroRegistro.TabIndex = 13;
		this.objZalvovexButtonNuevoCliente.Clave = false;
		this.objZalvovexButtonNuevoCliente.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexButtonNuevoCliente.Location = new System.Drawing.Point(8, 64);
		this.objZalvovexButtonNuevoCliente.ModificableDiseño = true;
		this.objZalvovexButtonNuevoCliente.ModificableHabilitado = true;
		this.objZalvovexButtonNuevoCliente.ModificableVisible = true;
		this.objZalvovexButtonNuevoCliente.Name = "objZalvovexButtonNuevoCliente";
		this.objZalvovexButtonNuevoCliente.ZalvovexVisible = true;
		this.objZalvovexButtonNuevoCliente.Size = new System.Drawing.Size(112, 23);
		this.objZalvovexButtonNuevoCliente.SoloLectura = false;
		this.objZalvovexButtonNuevoCliente.TabIndex = 5;
		this.objZalvovexButtonNuevoCliente.Text = "Nuevo Cliente";
		this.objZalvovexButtonNuevoCliente.Click += new System.EventHandler(this.objZalvovexButton_NuevoRegistro_Click);
		appearance17.TextHAlignAsString = "Left";
		this.objZalvovexLabelDe.Appearance = appearance17;
		this.objZalvovexLabelDe.Clave = false;
		this.objZalvovexLabelDe.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexLabelDe.Location = new System.Drawing.Point(550, 68);
		this.objZalvovexLabelDe.ModificableDiseño = true;
		this.objZalvovexLabelDe.ModificableHabilitado = true;
		this.objZalvovexLabelDe.ModificableVisible = true;
		this.objZalvovexLabelDe.Name = "objZalvovexLabelDe";
		this.objZalvovexLabelDe.ZalvovexVisible = true;
		this.objZalvovexLabelDe.Size = new System.Drawing.Size(19, 14);
		this.objZalvovexLabelDe.SoloLectura = false;
		this.objZalvovexLabelDe.TabIndex = 21;
		this.objZalvovexLabelDe.Text = "de";
		// 
		// objErrorProviderCodigoCliente
		// 
		this.objErrorProviderCodigoCliente.ContainerControl = this;
		// 
		// objErrorProviderGridContactos
		// 
		this.objErrorProviderGridContactos.ContainerControl = this;
		// 
		// objErrorProviderDni
		// 
		this.objErrorProviderDni.ContainerControl = this;
		this.objZalvovexTabControlProductos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.objZalvovexTabControlProductos.Clave = false;
		this.objZalvovexTabControlProductos.ColorDeFondo = System.Drawing.Color.Empty;
		this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabSharedControlsPage1);
		this.objZalvovexTabControlProductos.Controls.Add(this.objUltraTabPageControlProductos);
		this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl1);
		this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl2);
		this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl3);
		this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl4);
		this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl5);
		this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl6);
		this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl7);
		this.objZalvovexTabControlProductos.Location = new System.Drawing.Point(8, 112);
		this.objZalvovexTabControlProductos.ModificableDiseño = true;
		this.objZalvovexTabControlProductos.ModificableHabilitado = true;
		this.objZalvovexTabControlProductos.ModificableVisible = true;
		this.objZalvovexTabControlProductos.Name = "objZalvovexTabControlProductos";
		this.objZalvovexTabControlProductos.SharedControlsPage = this.ultraTabSharedControlsPage1;
		this.objZalvovexTabControlProductos.ZalvovexVisible = true;
		this.objZalvovexTabControlProductos.Size = new System.Drawing.Size(736, 544);
		this.objZalvovexTabControlProductos.SoloLectura = false;
		this.objZalvovexTabControlProductos.TabIndex = 0;
		ultraTab1.Key = "Clientes";
		ultraTab1.TabPage = this.objUltraTabPageControlProductos;
		ultraTab1.Text = "Clientes";
		ultraTab2.Key = "Cuentas";
		ultraTab2.TabPage = this.ultraTabPageControl1;
		ultraTab2.Text = "Cuentas";
		ultraTab3.Key = "Financiero";
		ultraTab3.TabPage = this.ultraTabPageControl2;
		ultraTab3.Text = "Datos Financieros";
		ultraTab4.Key = "Domiciliacion";
		ultraTab4.TabPage = this.ultraTabPageControl3;
		ultraTab4.Text = "Domiciliacion Bancaria";
		ultraTab5.Key = "Gestion";
		ultraTab5.TabPage = this.ultraTabPageControl4;
		ultraTab5.Text = "Gestión";
		ultraTab6.Key = "Tarifas";
		ultraTab6.TabPage = this.ultraTabPageControl5;
		ultraTab6.Text = "Tarífas";
		ultraTab7.Key = "Entrega";
		ultraTab7.TabPage = this.ultraTabPageControl6;
		ultraTab7.Text = "Dirección Entrega";
		ultraTab8.Key = "Apoderado";
		ultraTab8.TabPage = this.ultraTabPageControl7;
		ultraTab8.Text = "Datos Apoderado";
		this.objZalvovexTabControlProductos.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
                                                                                                   ultraTab1,
                                                                                                   ultraTab2,
                                                                                                   ultraTab3,
                                                                                                   ultraTab4,
                                                                                                   ultraTab5,
                                                                                                   ultraTab6,
                                                                                                   ultraTab7,
                                                                                                   ultraTab8});
		this.objZalvovexTabControlProductos.TabStop = false;
		this.objZalvovexTabControlProductos.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.objZalvovexTabControlProductos_SelectedTabChanged);
		// 
		// ultraTabSharedControlsPage1
		// 
		this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
		this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
		this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(732, 518);
		// 
		// objErrorProviderGridDomiciliacionBancaria
		// 
		this.objErrorProviderGridDomiciliacionBancaria.ContainerControl = this;
		// 
		// objErrorProviderFormaPago
		// 
		this.objErrorProviderFormaPago.ContainerControl = this;
		// 
		// objErrorProviderGridCuentas
		// 
		this.objErrorProviderGridCuentas.ContainerControl = this;
		//
		// objErrorProviderGridFinanciero
		//
		this.objErrorProviderGridFinanciero.ContainerControl = this;

		//
		// objErrorProviderGridFinancieros
		//
		this.objErrorProviderGridFinancieros.ContainerControl = this;

		//
		// objErrorProviderGridEmpresas
		//
		this.objErrorProviderGridEmpresas.ContainerControl = this;

		//
		// objErrorProviderGridRepresentante
		//
		this.objErrorProviderGridRepresentante.ContainerControl = this;

		//
		// objErrorProviderGridTarifas
		//
		this.objErrorProviderGridTarifas.ContainerControl = this;


        //
        // objErrorProviderGridPrecios
        //
        this.objErrorProviderGridPrecios.ContainerControl = this;


        //
        // objErrorProviderTipoIva
        //
        this.objErrorProviderTipoIva.ContainerControl = this;


		//
		// objErrorProviderCodigoPostal
		//
		this.objErrorProviderCodigoPostal.ContainerControl = this;

		// 
		// objErrorProviderRetencion
		// 
		this.objErrorProviderRetencion.ContainerControl = this;



		//
		// objErrorProviderRetProvincia
		//
		this.objErrorProviderRetProvincia.ContainerControl = this;
		//
		// objErrorProviderZona
		// 
		this.objErrorProviderZona.ContainerControl = this;
		// 
		// objErrorProviderMoneda
		// 
		this.objErrorProviderMoneda.ContainerControl = this;
		//
		// objErrorProviderGridEntrega
		//
		this.objErrorProviderGridEntrega.ContainerControl = this;
		// 
		// objErrorProviderGlobal
		// 
		this.objErrorProviderGlobal.ContainerControl = this;
		//
		// objErrorProviderTabCuentas
		//
		this.objErrorProviderTabCuentas.ContainerControl = this;
		//
		// objErrorProviderTabClientes
		//
		this.objErrorProviderTabClientes.ContainerControl = this;

		//
		// objErrorProviderTabFinanciero
		//
		this.objErrorProviderTabFinanciero.ContainerControl = this;

		//
		// objErrorProviderTabDomiciliacion
		//
		this.objErrorProviderTabDomiciliacion.ContainerControl = this;

		//
		// objErrorProviderTabGestion
		//
		this.objErrorProviderTabGestion.ContainerControl = this;

		//
		// objErrorProviderTabTarifas
		//
		this.objErrorProviderTabTarifas.ContainerControl = this;


		//
		// objErrorProviderTabEntrega
		//
		this.objErrorProviderTabEntrega.ContainerControl = this;

		//
		// objLabel_Posicion
		//
		this.objLabel_Posicion.Location = new System.Drawing.Point(16, 96);
		this.objLabel_Posicion.Name = "objLabel_Posicion";
		this.objLabel_Posicion.Size = new System.Drawing.Size(8, 8);
		this.objLabel_Posicion.TabIndex = 18;
		//
		// objErrorProviderTabApoderado
		//
		this.objErrorProviderTabApoderado.ContainerControl = this;
		//
		// objErrorProviderPostalApoderado
		//
		this.objErrorProviderPostalApoderado.ContainerControl = this;
		// 
		// objErrorProviderValidoCif
		// 
		this.objErrorProviderValidoCif.ContainerControl = this;
		// 
		// objErrorProviderValidoNif
		// 
		this.objErrorProviderValidoNif.ContainerControl = this;
		// 
		// objErrorProviderDniDoble
		// 
		this.objErrorProviderDniDoble.ContainerControl = this;
		this.objZalvovexPanelCabecera.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.objZalvovexPanelCabecera.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.objZalvovexPanelCabecera.Clave = false;

	}
  }
}
