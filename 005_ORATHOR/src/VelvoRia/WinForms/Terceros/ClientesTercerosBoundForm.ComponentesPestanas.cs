using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms;
using Infragistics.Win.Misc;
namespace VelvoRia.WinForms.Terceros
{
    public partial class ClientesTercerosBoundForm : Zalvovex.WinForms.Util.FormKey, Zalvovex.WinForms.Util.IScreenId 
    {

#region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart4()
        {
			Infragistics.Win.UltraWinTabControl.UltraTab _zalvovexTabControlProductos_UltraTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab _zalvovexTabControlProductos_UltraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab _zalvovexTabControlProductos_UltraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab _zalvovexTabControlProductos_UltraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab _zalvovexTabControlProductos_UltraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab _zalvovexTabControlProductos_UltraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab _zalvovexTabControlProductos_UltraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab _zalvovexTabControlProductos_UltraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.objZalvovexTextEditor_PostalApoderado.Name = "objZalvovexTextEditor_PostalApoderado";
			this.objZalvovexTextEditor_PostalApoderado.Nullable = false;
			this.objZalvovexTextEditor_PostalApoderado.NullText = "0";
			this.objZalvovexTextEditor_PostalApoderado.ZalvovexVisible = true;
			this.objZalvovexTextEditor_PostalApoderado.Size = new System.Drawing.Size(85, 21);
			this.objZalvovexTextEditor_PostalApoderado.SoloLectura = false;
			this.objZalvovexTextEditor_PostalApoderado.TabIndex = 5;
			this.objZalvovexTextEditor_PostalApoderado.ValueChanged += new System.EventHandler(this.objZalvovexTextEditor_PostalApoderado_ValueChanged);
			this.objZalvovexTextEditor_PostalApoderado.Leave += new System.EventHandler(this.objZalvovexTextEditor_PostalApoderado_Leave);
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
			this.objZalvovexLabelDomicilioApoderado.TabIndex = 20;
			this.objZalvovexLabelDomicilioApoderado.Text = "Domicilio";
			// 
			// objZalvovexLabelPoblacionApoderado
			// 
			this.objZalvovexLabelPoblacionApoderado.Clave = false;
			this.objZalvovexLabelPoblacionApoderado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPoblacionApoderado.Location = new System.Drawing.Point(386, 48);
			this.objZalvovexLabelPoblacionApoderado.ModificableDiseño = true;
			this.objZalvovexLabelPoblacionApoderado.ModificableHabilitado = true;
			this.objZalvovexLabelPoblacionApoderado.ModificableVisible = true;
			this.objZalvovexLabelPoblacionApoderado.Name = "objZalvovexLabelPoblacionApoderado";
			this.objZalvovexLabelPoblacionApoderado.ZalvovexVisible = true;
			this.objZalvovexLabelPoblacionApoderado.Size = new System.Drawing.Size(56, 14);
			this.objZalvovexLabelPoblacionApoderado.SoloLectura = false;
			this.objZalvovexLabelPoblacionApoderado.TabIndex = 20;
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
			this.objZalvovexLabelPostalApoderado.TabIndex = 20;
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
			this.objZalvovexLabelApellidpApoderado2.TabIndex = 20;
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
			this.objZalvovexLabelApellidpApoderado1.TabIndex = 20;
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
			this.objZalvovexLabelNombreApoderado.TabIndex = 20;
			this.objZalvovexLabelNombreApoderado.Text = "Nombre";
			// 
			// objZalvovexButton_BuscarPostalApoderado
			// 
			this.objZalvovexButton_BuscarPostalApoderado.Clave = false;
			this.objZalvovexButton_BuscarPostalApoderado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_BuscarPostalApoderado.Location = new System.Drawing.Point(355, 64);
			this.objZalvovexButton_BuscarPostalApoderado.ModificableDiseño = true;
			this.objZalvovexButton_BuscarPostalApoderado.ModificableHabilitado = true;
			this.objZalvovexButton_BuscarPostalApoderado.ModificableVisible = true;
			this.objZalvovexButton_BuscarPostalApoderado.Name = "objZalvovexButton_BuscarPostalApoderado";
			this.objZalvovexButton_BuscarPostalApoderado.ZalvovexVisible = true;
			this.objZalvovexButton_BuscarPostalApoderado.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButton_BuscarPostalApoderado.SoloLectura = false;
			this.objZalvovexButton_BuscarPostalApoderado.TabIndex = 6;
			this.objZalvovexButton_BuscarPostalApoderado.TabStop = false;
			this.objZalvovexButton_BuscarPostalApoderado.Click += new System.EventHandler(this.objZalvovexButton_BuscarPostalApoderado_Click);
			// 
			// objZalvovexTextEditor_PoblacionApoderado
			// 
			this.objZalvovexTextEditor_PoblacionApoderado.AutoSize = false;
			this.objZalvovexTextEditor_PoblacionApoderado.Clave = false;
			this.objZalvovexTextEditor_PoblacionApoderado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_PoblacionApoderado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditor_PoblacionApoderado.Location = new System.Drawing.Point(386, 64);
			this.objZalvovexTextEditor_PoblacionApoderado.MaxLength = 20;
			this.objZalvovexTextEditor_PoblacionApoderado.ModificableDiseño = true;
			this.objZalvovexTextEditor_PoblacionApoderado.ModificableHabilitado = true;
			this.objZalvovexTextEditor_PoblacionApoderado.ModificableVisible = false;
			this.objZalvovexTextEditor_PoblacionApoderado.Name = "objZalvovexTextEditor_PoblacionApoderado";
			this.objZalvovexTextEditor_PoblacionApoderado.ReadOnly = true;
			this.objZalvovexTextEditor_PoblacionApoderado.ZalvovexVisible = true;
			this.objZalvovexTextEditor_PoblacionApoderado.Size = new System.Drawing.Size(160, 20);
			this.objZalvovexTextEditor_PoblacionApoderado.SoloLectura = true;
			this.objZalvovexTextEditor_PoblacionApoderado.TabIndex = 20;
			this.objZalvovexTextEditor_PoblacionApoderado.TabStop = false;
			// 
			// objZalvovexTextEditor_DomicilioApoderado
			// 
			this.objZalvovexTextEditor_DomicilioApoderado.AutoSize = false;
			this.objZalvovexTextEditor_DomicilioApoderado.Clave = false;
			this.objZalvovexTextEditor_DomicilioApoderado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_DomicilioApoderado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditor_DomicilioApoderado.Location = new System.Drawing.Point(8, 64);
			this.objZalvovexTextEditor_DomicilioApoderado.MaxLength = 30;
			this.objZalvovexTextEditor_DomicilioApoderado.ModificableDiseño = true;
			this.objZalvovexTextEditor_DomicilioApoderado.ModificableHabilitado = true;
			this.objZalvovexTextEditor_DomicilioApoderado.ModificableVisible = false;
			this.objZalvovexTextEditor_DomicilioApoderado.Name = "objZalvovexTextEditor_DomicilioApoderado";
			this.objZalvovexTextEditor_DomicilioApoderado.ZalvovexVisible = true;
			this.objZalvovexTextEditor_DomicilioApoderado.Size = new System.Drawing.Size(240, 20);
			this.objZalvovexTextEditor_DomicilioApoderado.SoloLectura = false;
			this.objZalvovexTextEditor_DomicilioApoderado.TabIndex = 4;
			// 
			// objZalvovexTextEditor_NombreApoderado
			// 
			this.objZalvovexTextEditor_NombreApoderado.AutoSize = false;
			this.objZalvovexTextEditor_NombreApoderado.Clave = false;
			this.objZalvovexTextEditor_NombreApoderado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_NombreApoderado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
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
			// 
			// objZalvovexTextEditor_ApellidoApoderado
			// 
			this.objZalvovexTextEditor_ApellidoApoderado.AutoSize = false;
			this.objZalvovexTextEditor_ApellidoApoderado.Clave = false;
			this.objZalvovexTextEditor_ApellidoApoderado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_ApellidoApoderado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditor_ApellidoApoderado.Location = new System.Drawing.Point(264, 24);
			this.objZalvovexTextEditor_ApellidoApoderado.MaxLength = 20;
			this.objZalvovexTextEditor_ApellidoApoderado.ModificableDiseño = true;
			this.objZalvovexTextEditor_ApellidoApoderado.ModificableHabilitado = true;
			this.objZalvovexTextEditor_ApellidoApoderado.ModificableVisible = false;
			this.objZalvovexTextEditor_ApellidoApoderado.Name = "objZalvovexTextEditor_ApellidoApoderado";
			this.objZalvovexTextEditor_ApellidoApoderado.ZalvovexVisible = true;
			this.objZalvovexTextEditor_ApellidoApoderado.Size = new System.Drawing.Size(150, 20);
			this.objZalvovexTextEditor_ApellidoApoderado.SoloLectura = false;
			this.objZalvovexTextEditor_ApellidoApoderado.TabIndex = 2;
			// 
			// objZalvovexTextEditor_ApellidoApoderado2
			// 
			this.objZalvovexTextEditor_ApellidoApoderado2.AutoSize = false;
			this.objZalvovexTextEditor_ApellidoApoderado2.Clave = false;
			this.objZalvovexTextEditor_ApellidoApoderado2.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_ApellidoApoderado2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditor_ApellidoApoderado2.Location = new System.Drawing.Point(448, 24);
			this.objZalvovexTextEditor_ApellidoApoderado2.MaxLength = 20;
			this.objZalvovexTextEditor_ApellidoApoderado2.ModificableDiseño = true;
			this.objZalvovexTextEditor_ApellidoApoderado2.ModificableHabilitado = true;
			this.objZalvovexTextEditor_ApellidoApoderado2.ModificableVisible = false;
			this.objZalvovexTextEditor_ApellidoApoderado2.Name = "objZalvovexTextEditor_ApellidoApoderado2";
			this.objZalvovexTextEditor_ApellidoApoderado2.ZalvovexVisible = true;
			this.objZalvovexTextEditor_ApellidoApoderado2.Size = new System.Drawing.Size(150, 20);
			this.objZalvovexTextEditor_ApellidoApoderado2.SoloLectura = false;
			this.objZalvovexTextEditor_ApellidoApoderado2.TabIndex = 3;
			// 
			// objZalvovexNumericEditor_PostalApoderado
			// 
			this.objZalvovexNumericEditor_PostalApoderado.Clave = false;
			this.objZalvovexNumericEditor_PostalApoderado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditor_PostalApoderado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditor_PostalApoderado.Location = new System.Drawing.Point(264, 64);
			this.objZalvovexNumericEditor_PostalApoderado.MinValue = 0;
			this.objZalvovexNumericEditor_PostalApoderado.ModificableDiseño = true;
			this.objZalvovexNumericEditor_PostalApoderado.ModificableHabilitado = true;
			this.objZalvovexNumericEditor_PostalApoderado.ModificableVisible = true;
			this.objZalvovexNumericEditor_PostalApoderado.Name = "objZalvovexNumericEditor_PostalApoderado";
			this.objZalvovexNumericEditor_PostalApoderado.NullText = "0";
			this.objZalvovexNumericEditor_PostalApoderado.PromptChar = ' ';
			this.objZalvovexNumericEditor_PostalApoderado.ZalvovexVisible = true;
			this.objZalvovexNumericEditor_PostalApoderado.Size = new System.Drawing.Size(79, 21);
			this.objZalvovexNumericEditor_PostalApoderado.SoloLectura = false;
			this.objZalvovexNumericEditor_PostalApoderado.TabIndex = 14;
			// 
			// zalvovexPanel2
			// 
			this.zalvovexPanel2.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.zalvovexPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.zalvovexPanel2.Clave = false;
			this.zalvovexPanel2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexPanel2.Controls.Add(this.objZalvovexNumericEditorCodigoCliente);
			this.zalvovexPanel2.Controls.Add(this.objZalvovexLabelCodigoCliente);
			this.zalvovexPanel2.Controls.Add(this.objZalvovexTextEditor_NombreCliente);
			this.zalvovexPanel2.Location = new System.Drawing.Point(22, 38);
			this.zalvovexPanel2.ModificableDiseño = true;
			this.zalvovexPanel2.ModificableHabilitado = true;
			this.zalvovexPanel2.ModificableVisible = true;
			this.zalvovexPanel2.Name = "zalvovexPanel2";
			this.zalvovexPanel2.ZalvovexVisible = true;
			this.zalvovexPanel2.Size = new System.Drawing.Size(595, 32);
			this.zalvovexPanel2.SoloLectura = false;
			this.zalvovexPanel2.TabIndex = 21;
			// 
			// objZalvovexNumericEditorCodigoCliente
			// 
			this.objZalvovexNumericEditorCodigoCliente.Clave = false;
			this.objZalvovexNumericEditorCodigoCliente.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorCodigoCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexNumericEditorCodigoCliente.Location = new System.Drawing.Point(86, 5);
			this.objZalvovexNumericEditorCodigoCliente.MaxValue = 99999;
			this.objZalvovexNumericEditorCodigoCliente.MinValue = 0;
			this.objZalvovexNumericEditorCodigoCliente.ModificableDiseño = true;
			this.objZalvovexNumericEditorCodigoCliente.ModificableHabilitado = true;
			this.objZalvovexNumericEditorCodigoCliente.ModificableVisible = true;
			this.objZalvovexNumericEditorCodigoCliente.Name = "objZalvovexNumericEditorCodigoCliente";
			this.objZalvovexNumericEditorCodigoCliente.PromptChar = ' ';
			this.objZalvovexNumericEditorCodigoCliente.ReadOnly = true;
			this.objZalvovexNumericEditorCodigoCliente.ZalvovexVisible = true;
			this.objZalvovexNumericEditorCodigoCliente.Size = new System.Drawing.Size(80, 21);
			this.objZalvovexNumericEditorCodigoCliente.SoloLectura = true;
			this.objZalvovexNumericEditorCodigoCliente.TabIndex = 50;
			this.objZalvovexNumericEditorCodigoCliente.TabStop = false;
			// 
			// objZalvovexLabelCodigoCliente
			// 
			this.objZalvovexLabelCodigoCliente.Clave = false;
			this.objZalvovexLabelCodigoCliente.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCodigoCliente.Location = new System.Drawing.Point(5, 9);
			this.objZalvovexLabelCodigoCliente.ModificableDiseño = true;
			this.objZalvovexLabelCodigoCliente.ModificableHabilitado = true;
			this.objZalvovexLabelCodigoCliente.ModificableVisible = true;
			this.objZalvovexLabelCodigoCliente.Name = "objZalvovexLabelCodigoCliente";
			this.objZalvovexLabelCodigoCliente.ZalvovexVisible = true;
			this.objZalvovexLabelCodigoCliente.Size = new System.Drawing.Size(84, 19);
			this.objZalvovexLabelCodigoCliente.SoloLectura = false;
			this.objZalvovexLabelCodigoCliente.TabIndex = 50;
			this.objZalvovexLabelCodigoCliente.Text = "Código Cliente";
			// 
			// objZalvovexTextEditor_NombreCliente
			// 
			this.objZalvovexTextEditor_NombreCliente.AutoSize = false;
			this.objZalvovexTextEditor_NombreCliente.Clave = false;
			this.objZalvovexTextEditor_NombreCliente.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_NombreCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditor_NombreCliente.Location = new System.Drawing.Point(181, 6);
			this.objZalvovexTextEditor_NombreCliente.MaxLength = 70;
			this.objZalvovexTextEditor_NombreCliente.ModificableDiseño = true;
			this.objZalvovexTextEditor_NombreCliente.ModificableHabilitado = true;
			this.objZalvovexTextEditor_NombreCliente.ModificableVisible = false;
			this.objZalvovexTextEditor_NombreCliente.Name = "objZalvovexTextEditor_NombreCliente";
			this.objZalvovexTextEditor_NombreCliente.ReadOnly = true;
			this.objZalvovexTextEditor_NombreCliente.ZalvovexVisible = true;
			this.objZalvovexTextEditor_NombreCliente.Size = new System.Drawing.Size(389, 20);
			this.objZalvovexTextEditor_NombreCliente.SoloLectura = true;
			this.objZalvovexTextEditor_NombreCliente.TabIndex = 50;
			this.objZalvovexTextEditor_NombreCliente.TabStop = false;
			// 
			// objLabel_Posicion
			// 
			this.objLabel_Posicion.Location = new System.Drawing.Point(19, 77);
			this.objLabel_Posicion.Name = "objLabel_Posicion";
			this.objLabel_Posicion.Size = new System.Drawing.Size(8, 8);
			this.objLabel_Posicion.TabIndex = 19;

			// 
			// objZalvovexTabControlProductos
			// 
			this.objZalvovexTabControlProductos.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.objZalvovexTabControlProductos.Clave = false;
			this.objZalvovexTabControlProductos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabSharedControlsPage1);
			this.objZalvovexTabControlProductos.Controls.Add(this.objUltraTabPageControlProductos);
			this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl1);
			this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl2);
			this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl3);
			this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl6);
			this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl4);
			this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl5);
			this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl8);
			this.errorProviderClientes.SetIconAlignment(this.objZalvovexTabControlProductos, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.errorProviderClientes.SetIconPadding(this.objZalvovexTabControlProductos, 2);
			this.objZalvovexTabControlProductos.Location = new System.Drawing.Point(11, 88);
			this.objZalvovexTabControlProductos.ModificableDiseño = true;
			this.objZalvovexTabControlProductos.ModificableHabilitado = true;
			this.objZalvovexTabControlProductos.ModificableVisible = true;
			this.objZalvovexTabControlProductos.Name = "objZalvovexTabControlProductos";
			this.objZalvovexTabControlProductos.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.objZalvovexTabControlProductos.ZalvovexVisible = true;
			this.objZalvovexTabControlProductos.Size = new System.Drawing.Size(851, 572);
			this.objZalvovexTabControlProductos.SoloLectura = false;
			this.objZalvovexTabControlProductos.TabIndex = 20;

			_zalvovexTabControlProductos_UltraTab.Key = "Clientes";
			_zalvovexTabControlProductos_UltraTab.TabPage = this.objUltraTabPageControlProductos;
			_zalvovexTabControlProductos_UltraTab.Text = "Clientes";
			_zalvovexTabControlProductos_UltraTab2.Key = "Cuentas";
			_zalvovexTabControlProductos_UltraTab2.TabPage = this.ultraTabPageControl1;
			_zalvovexTabControlProductos_UltraTab2.Text = "Cuentas";
			_zalvovexTabControlProductos_UltraTab3.Key = "Domiciliacion";
			_zalvovexTabControlProductos_UltraTab3.TabPage = this.ultraTabPageControl3;
			_zalvovexTabControlProductos_UltraTab3.Text = "Domiciliación Bancaria";
			_zalvovexTabControlProductos_UltraTab4.Key = "Financiero";
			_zalvovexTabControlProductos_UltraTab4.TabPage = this.ultraTabPageControl2;
			_zalvovexTabControlProductos_UltraTab4.Text = "Datos Financieros";
			_zalvovexTabControlProductos_UltraTab5.Key = "Gestion";
			_zalvovexTabControlProductos_UltraTab5.TabPage = this.ultraTabPageControl6;
			_zalvovexTabControlProductos_UltraTab5.Text = "Gestión";
			_zalvovexTabControlProductos_UltraTab6.Key = "Tarifas";
			_zalvovexTabControlProductos_UltraTab6.TabPage = this.ultraTabPageControl8;
			_zalvovexTabControlProductos_UltraTab6.Text = "Tarifas";
			_zalvovexTabControlProductos_UltraTab7.Key = "DireccionEntrega";
			_zalvovexTabControlProductos_UltraTab7.TabPage = this.ultraTabPageControl5;
			_zalvovexTabControlProductos_UltraTab7.Text = "Dirección Entrega";
			_zalvovexTabControlProductos_UltraTab8.Key = "Apoderado";
			_zalvovexTabControlProductos_UltraTab8.TabPage = this.ultraTabPageControl4;
			_zalvovexTabControlProductos_UltraTab8.Text = "Datos Apoderado";

			this.objZalvovexTabControlProductos.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
                                                                                                                                _zalvovexTabControlProductos_UltraTab,
                                                                                                                                _zalvovexTabControlProductos_UltraTab2,
                                                                                                                                _zalvovexTabControlProductos_UltraTab3,
                                                                                                                                _zalvovexTabControlProductos_UltraTab4,
                                                                                                                                _zalvovexTabControlProductos_UltraTab5,
                                                                                                                                _zalvovexTabControlProductos_UltraTab6,
                                                                                                                                _zalvovexTabControlProductos_UltraTab7,
                                                                                                                                _zalvovexTabControlProductos_UltraTab8});
			this.objZalvovexTabControlProductos.TabStop = false;

			// 
			// ultraTabSharedControlsPage1
			// 
			this.errorProviderClientes.SetIconAlignment(this.ultraTabSharedControlsPage1, System.Windows.Forms.ErrorIconAlignment.TopLeft);
			this.errorProviderClientes.SetIconPadding(this.ultraTabSharedControlsPage1, 2);
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(847, 546);

			this.objZalvovexButtonRefrescarCliente.Clave = false;
			this.objZalvovexButtonRefrescarCliente.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescarCliente.Location = new System.Drawing.Point(374, 9);
			this.objZalvovexButtonRefrescarCliente.ModificableDiseño = true;
			this.objZalvovexButtonRefrescarCliente.ModificableHabilitado = true;
			this.objZalvovexButtonRefrescarCliente.ModificableVisible = true;
			this.objZalvovexButtonRefrescarCliente.Name = "objZalvovexButtonRefrescarCliente";
			this.objZalvovexButtonRefrescarCliente.ZalvovexVisible = true;
			this.objZalvovexButtonRefrescarCliente.Size = new System.Drawing.Size(114, 23);
			this.objZalvovexButtonRefrescarCliente.SoloLectura = false;
			this.objZalvovexButtonRefrescarCliente.TabIndex = 51;
			this.objZalvovexButtonRefrescarCliente.Text = "Refrescar [F5]";
			this.objZalvovexButtonRefrescarCliente.Click += new System.EventHandler(this.objZalvovexButtonRefrescarCliente_Click);
			this.objZalvovexButtonConfirmarCliente.Clave = false;
			this.objZalvovexButtonConfirmarCliente.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonConfirmarCliente.Location = new System.Drawing.Point(258, 9);
			this.objZalvovexButtonConfirmarCliente.ModificableDiseño = true;
			this.objZalvovexButtonConfirmarCliente.ModificableHabilitado = true;
			this.objZalvovexButtonConfirmarCliente.ModificableVisible = true;
			this.objZalvovexButtonConfirmarCliente.Name = "objZalvovexButtonConfirmarCliente";
			this.objZalvovexButtonConfirmarCliente.ZalvovexVisible = true;
			this.objZalvovexButtonConfirmarCliente.Size = new System.Drawing.Size(114, 23);
			this.objZalvovexButtonConfirmarCliente.SoloLectura = false;
			this.objZalvovexButtonConfirmarCliente.TabIndex = 50;
			this.objZalvovexButtonConfirmarCliente.Text = "Confirmar [F2]";
			this.objZalvovexButtonConfirmarCliente.Click += new System.EventHandler(this.objZalvovexButtonConfirmarCliente_Click);
			this.zalvovexButton1.Clave = false;
			this.zalvovexButton1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexButton1.Location = new System.Drawing.Point(8, 329);
			this.zalvovexButton1.ModificableDiseño = true;
			this.zalvovexButton1.ModificableHabilitado = true;
			this.zalvovexButton1.ModificableVisible = true;
			this.zalvovexButton1.Name = "zalvovexButton1";
			this.zalvovexButton1.ZalvovexVisible = true;
			this.zalvovexButton1.Size = new System.Drawing.Size(108, 23);
			this.zalvovexButton1.SoloLectura = false;
			this.zalvovexButton1.TabIndex = 3;
			this.zalvovexButton1.Text = "Nueva Línea";
			// 
			// zalvovexButton2
			// 
			this.zalvovexButton2.Clave = false;
			this.zalvovexButton2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexButton2.Location = new System.Drawing.Point(8, 104);
			this.zalvovexButton2.ModificableDiseño = true;
			this.zalvovexButton2.ModificableHabilitado = true;
			this.zalvovexButton2.ModificableVisible = true;
			this.zalvovexButton2.Name = "zalvovexButton2";
			this.zalvovexButton2.ZalvovexVisible = true;
			this.zalvovexButton2.Size = new System.Drawing.Size(108, 23);
			this.zalvovexButton2.SoloLectura = false;
			this.zalvovexButton2.TabIndex = 1;
			this.zalvovexButton2.Text = "Nueva Línea";
			// 
			// zalvovexWinGrid1
			// 
			this.zalvovexWinGrid1.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.zalvovexWinGrid1.Clave = false;
			this.zalvovexWinGrid1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexWinGrid1.EventCounter = 0;
			this.zalvovexWinGrid1.Location = new System.Drawing.Point(8, 136);
			this.zalvovexWinGrid1.ModificableDiseño = true;
			this.zalvovexWinGrid1.ModificableHabilitado = true;
			this.zalvovexWinGrid1.ModificableVisible = false;
			this.zalvovexWinGrid1.Name = "zalvovexWinGrid1";
			this.zalvovexWinGrid1.ZalvovexVisible = true;
			this.zalvovexWinGrid1.Size = new System.Drawing.Size(704, 177);
			this.zalvovexWinGrid1.SoloLectura = false;
			this.zalvovexWinGrid1.TabIndex = 2;
			this.zalvovexWinGrid1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// zalvovexPanel3
			// 
			this.zalvovexPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.zalvovexPanel3.Clave = false;
			this.zalvovexPanel3.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexPanel3.Controls.Add(this.zalvovexButton3);
			this.zalvovexPanel3.Controls.Add(this.zalvovexTextEditor1);
			this.zalvovexPanel3.Controls.Add(this.zalvovexLabel1);
			this.zalvovexPanel3.Controls.Add(this.zalvovexTextEditor2);
			this.zalvovexPanel3.Controls.Add(this.zalvovexButton4);
			this.zalvovexPanel3.Controls.Add(this.zalvovexTextEditor3);
			this.zalvovexPanel3.Controls.Add(this.zalvovexLabel2);
			this.zalvovexPanel3.Controls.Add(this.zalvovexTextEditor4);
			this.zalvovexPanel3.Location = new System.Drawing.Point(8, 16);
			this.zalvovexPanel3.ModificableDiseño = true;
			this.zalvovexPanel3.ModificableHabilitado = true;
			this.zalvovexPanel3.ModificableVisible = false;
			this.zalvovexPanel3.Name = "zalvovexPanel3";
			this.zalvovexPanel3.ZalvovexVisible = true;
			this.zalvovexPanel3.Size = new System.Drawing.Size(608, 72);
			this.zalvovexPanel3.SoloLectura = false;
			this.zalvovexPanel3.TabIndex = 0;
			// 
			// zalvovexButton3
			// 
			this.zalvovexButton3.Clave = false;
			this.zalvovexButton3.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexButton3.Location = new System.Drawing.Point(192, 40);
			this.zalvovexButton3.ModificableDiseño = true;
			this.zalvovexButton3.ModificableHabilitado = true;
			this.zalvovexButton3.ModificableVisible = true;
			this.zalvovexButton3.Name = "zalvovexButton3";
			this.zalvovexButton3.ZalvovexVisible = true;
			this.zalvovexButton3.Size = new System.Drawing.Size(24, 21);
			this.zalvovexButton3.SoloLectura = false;
			this.zalvovexButton3.TabIndex = 6;
			this.zalvovexButton3.TabStop = false;
			// 
			// zalvovexTextEditor1
			// 
			this.zalvovexTextEditor1.AutoSize = false;
			this.zalvovexTextEditor1.Clave = false;
			this.zalvovexTextEditor1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexTextEditor1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.zalvovexTextEditor1.Location = new System.Drawing.Point(80, 40);
			this.zalvovexTextEditor1.MaxLength = 2;
			this.zalvovexTextEditor1.ModificableDiseño = true;
			this.zalvovexTextEditor1.ModificableHabilitado = true;
			this.zalvovexTextEditor1.ModificableVisible = false;
			this.zalvovexTextEditor1.Name = "zalvovexTextEditor1";
			this.zalvovexTextEditor1.ZalvovexVisible = true;
			this.zalvovexTextEditor1.Size = new System.Drawing.Size(104, 20);
			this.zalvovexTextEditor1.SoloLectura = false;
			this.zalvovexTextEditor1.TabIndex = 5;
			// 
			// zalvovexLabel1
			// 
			this.zalvovexLabel1.Clave = false;
			this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel1.Location = new System.Drawing.Point(8, 43);
			this.zalvovexLabel1.ModificableDiseño = true;
			this.zalvovexLabel1.ModificableHabilitado = true;
			this.zalvovexLabel1.ModificableVisible = true;
			this.zalvovexLabel1.Name = "zalvovexLabel1";
			this.zalvovexLabel1.ZalvovexVisible = true;
			this.zalvovexLabel1.Size = new System.Drawing.Size(72, 16);
			this.zalvovexLabel1.SoloLectura = false;
			this.zalvovexLabel1.TabIndex = 4;
			this.zalvovexLabel1.Text = "Domiciliación";
			// 
			// zalvovexTextEditor2
			// 
			this.zalvovexTextEditor2.AutoSize = false;
			this.zalvovexTextEditor2.Clave = false;
			this.zalvovexTextEditor2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexTextEditor2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.zalvovexTextEditor2.Location = new System.Drawing.Point(232, 40);
			this.zalvovexTextEditor2.ModificableDiseño = true;
			this.zalvovexTextEditor2.ModificableHabilitado = true;
			this.zalvovexTextEditor2.ModificableVisible = false;
			this.zalvovexTextEditor2.Name = "zalvovexTextEditor2";
			this.zalvovexTextEditor2.ReadOnly = true;
			this.zalvovexTextEditor2.ZalvovexVisible = true;
			this.zalvovexTextEditor2.Size = new System.Drawing.Size(280, 20);
			this.zalvovexTextEditor2.SoloLectura = true;
			this.zalvovexTextEditor2.TabIndex = 7;
			this.zalvovexTextEditor2.TabStop = false;
			// 
			// zalvovexButton4
			// 
			this.zalvovexButton4.Clave = false;
			this.zalvovexButton4.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexButton4.Location = new System.Drawing.Point(192, 5);
			this.zalvovexButton4.ModificableDiseño = true;
			this.zalvovexButton4.ModificableHabilitado = true;
			this.zalvovexButton4.ModificableVisible = true;
			this.zalvovexButton4.Name = "zalvovexButton4";
			this.zalvovexButton4.ZalvovexVisible = true;
			this.zalvovexButton4.Size = new System.Drawing.Size(24, 21);
			this.zalvovexButton4.SoloLectura = false;
			this.zalvovexButton4.TabIndex = 2;
			this.zalvovexButton4.TabStop = false;
			// 
			// zalvovexTextEditor3
			// 
			this.zalvovexTextEditor3.AutoSize = false;
			this.zalvovexTextEditor3.Clave = false;
			this.zalvovexTextEditor3.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexTextEditor3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.zalvovexTextEditor3.Location = new System.Drawing.Point(80, 5);
			this.zalvovexTextEditor3.MaxLength = 5;
			this.zalvovexTextEditor3.ModificableDiseño = true;
			this.zalvovexTextEditor3.ModificableHabilitado = true;
			this.zalvovexTextEditor3.ModificableVisible = false;
			this.zalvovexTextEditor3.Name = "zalvovexTextEditor3";
			this.zalvovexTextEditor3.ZalvovexVisible = true;
			this.zalvovexTextEditor3.Size = new System.Drawing.Size(104, 20);
			this.zalvovexTextEditor3.SoloLectura = false;
			this.zalvovexTextEditor3.TabIndex = 1;
			// 
			// zalvovexLabel2
			// 
			this.zalvovexLabel2.Clave = false;
			this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel2.Location = new System.Drawing.Point(8, 9);
			this.zalvovexLabel2.ModificableDiseño = true;
			this.zalvovexLabel2.ModificableHabilitado = true;
			this.zalvovexLabel2.ModificableVisible = true;
			this.zalvovexLabel2.Name = "zalvovexLabel2";
			this.zalvovexLabel2.ZalvovexVisible = true;
			this.zalvovexLabel2.Size = new System.Drawing.Size(72, 16);
			this.zalvovexLabel2.SoloLectura = false;
			this.zalvovexLabel2.TabIndex = 0;
			this.zalvovexLabel2.Text = "Forma Pago";
			// 
			// zalvovexTextEditor4
			// 
			this.zalvovexTextEditor4.AutoSize = false;
			this.zalvovexTextEditor4.Clave = false;
			this.zalvovexTextEditor4.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexTextEditor4.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.zalvovexTextEditor4.Location = new System.Drawing.Point(232, 6);
			this.zalvovexTextEditor4.ModificableDiseño = true;
			this.zalvovexTextEditor4.ModificableHabilitado = true;
			this.zalvovexTextEditor4.ModificableVisible = false;
			this.zalvovexTextEditor4.Name = "zalvovexTextEditor4";
			this.zalvovexTextEditor4.ReadOnly = true;
			this.zalvovexTextEditor4.ZalvovexVisible = true;
			this.zalvovexTextEditor4.Size = new System.Drawing.Size(280, 20);
			this.zalvovexTextEditor4.SoloLectura = true;
			this.zalvovexTextEditor4.TabIndex = 3;
			this.zalvovexTextEditor4.TabStop = false;
			// 
			// zalvovexButton5
			// 
			this.zalvovexButton5.Clave = false;
			this.zalvovexButton5.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexButton5.Location = new System.Drawing.Point(8, 329);
			this.zalvovexButton5.ModificableDiseño = true;
			this.zalvovexButton5.ModificableHabilitado = true;
			this.zalvovexButton5.ModificableVisible = true;
			this.zalvovexButton5.Name = "zalvovexButton5";
			this.zalvovexButton5.ZalvovexVisible = true;
			this.zalvovexButton5.Size = new System.Drawing.Size(108, 23);
			this.zalvovexButton5.SoloLectura = false;
			this.zalvovexButton5.TabIndex = 3;
			this.zalvovexButton5.Text = "Nueva Línea";
			// 
			// zalvovexButton6
			// 
			this.zalvovexButton6.Clave = false;
			this.zalvovexButton6.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexButton6.Location = new System.Drawing.Point(8, 104);
			this.zalvovexButton6.ModificableDiseño = true;
			this.zalvovexButton6.ModificableHabilitado = true;
			this.zalvovexButton6.ModificableVisible = true;
			this.zalvovexButton6.Name = "zalvovexButton6";
			this.zalvovexButton6.ZalvovexVisible = true;
			this.zalvovexButton6.Size = new System.Drawing.Size(108, 23);
			this.zalvovexButton6.SoloLectura = false;
			this.zalvovexButton6.TabIndex = 1;
			this.zalvovexButton6.Text = "Nueva Línea";
			// 
			// zalvovexWinGrid2
			// 
			this.zalvovexWinGrid2.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.zalvovexWinGrid2.Clave = false;
			this.zalvovexWinGrid2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexWinGrid2.EventCounter = 0;
			this.zalvovexWinGrid2.Location = new System.Drawing.Point(8, 136);
			this.zalvovexWinGrid2.ModificableDiseño = true;
			this.zalvovexWinGrid2.ModificableHabilitado = true;
			this.zalvovexWinGrid2.ModificableVisible = false;
			this.zalvovexWinGrid2.Name = "zalvovexWinGrid2";
			this.zalvovexWinGrid2.ZalvovexVisible = true;
			this.zalvovexWinGrid2.Size = new System.Drawing.Size(704, 177);
			this.zalvovexWinGrid2.SoloLectura = false;
			this.zalvovexWinGrid2.TabIndex = 2;
			this.zalvovexWinGrid2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// zalvovexPanel4
			// 
			this.zalvovexPanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.zalvovexPanel4.Clave = false;
			this.zalvovexPanel4.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexPanel4.Controls.Add(this.zalvovexButton7);
			this.zalvovexPanel4.Controls.Add(this.zalvovexTextEditor5);
			this.zalvovexPanel4.Controls.Add(this.zalvovexLabel3);
			this.zalvovexPanel4.Controls.Add(this.zalvovexTextEditor6);
			this.zalvovexPanel4.Controls.Add(this.zalvovexButton8);
			this.zalvovexPanel4.Controls.Add(this.zalvovexTextEditor7);
			this.zalvovexPanel4.Controls.Add(this.zalvovexLabel4);
			this.zalvovexPanel4.Controls.Add(this.zalvovexTextEditor8);
			this.zalvovexPanel4.Location = new System.Drawing.Point(8, 16);
			this.zalvovexPanel4.ModificableDiseño = true;
			this.zalvovexPanel4.ModificableHabilitado = true;
			this.zalvovexPanel4.ModificableVisible = false;
			this.zalvovexPanel4.Name = "zalvovexPanel4";
			this.zalvovexPanel4.ZalvovexVisible = true;
			this.zalvovexPanel4.Size = new System.Drawing.Size(608, 72);
			this.zalvovexPanel4.SoloLectura = false;
			this.zalvovexPanel4.TabIndex = 0;
			// 
			// zalvovexButton7
			// 
			this.zalvovexButton7.Clave = false;
			this.zalvovexButton7.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexButton7.Location = new System.Drawing.Point(192, 40);
			this.zalvovexButton7.ModificableDiseño = true;
			this.zalvovexButton7.ModificableHabilitado = true;
			this.zalvovexButton7.ModificableVisible = true;
			this.zalvovexButton7.Name = "zalvovexButton7";
			this.zalvovexButton7.ZalvovexVisible = true;
			this.zalvovexButton7.Size = new System.Drawing.Size(24, 21);
			this.zalvovexButton7.SoloLectura = false;
			this.zalvovexButton7.TabIndex = 6;
			this.zalvovexButton7.TabStop = false;
			// 
			// zalvovexTextEditor5
			// 
			this.zalvovexTextEditor5.AutoSize = false;
			this.zalvovexTextEditor5.Clave = false;
			this.zalvovexTextEditor5.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexTextEditor5.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.zalvovexTextEditor5.Location = new System.Drawing.Point(80, 40);
			this.zalvovexTextEditor5.MaxLength = 2;
			this.zalvovexTextEditor5.ModificableDiseño = true;
			this.zalvovexTextEditor5.ModificableHabilitado = true;
			this.zalvovexTextEditor5.ModificableVisible = false;
			this.zalvovexTextEditor5.Name = "zalvovexTextEditor5";
			this.zalvovexTextEditor5.ZalvovexVisible = true;
			this.zalvovexTextEditor5.Size = new System.Drawing.Size(104, 20);
			this.zalvovexTextEditor5.SoloLectura = false;
			this.zalvovexTextEditor5.TabIndex = 5;
			// 
			// zalvovexLabel3
			// 
			this.zalvovexLabel3.Clave = false;
			this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel3.Location = new System.Drawing.Point(8, 43);
			this.zalvovexLabel3.ModificableDiseño = true;
			this.zalvovexLabel3.ModificableHabilitado = true;
			this.zalvovexLabel3.ModificableVisible = true;
			this.zalvovexLabel3.Name = "zalvovexLabel3";
			this.zalvovexLabel3.ZalvovexVisible = true;
			this.zalvovexLabel3.Size = new System.Drawing.Size(72, 16);
			this.zalvovexLabel3.SoloLectura = false;
			this.zalvovexLabel3.TabIndex = 4;
			this.zalvovexLabel3.Text = "Domiciliación";
			// 
			// zalvovexTextEditor6
			// 
			this.zalvovexTextEditor6.AutoSize = false;
			this.zalvovexTextEditor6.Clave = false;
			this.zalvovexTextEditor6.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexTextEditor6.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.zalvovexTextEditor6.Location = new System.Drawing.Point(232, 40);
			this.zalvovexTextEditor6.ModificableDiseño = true;
			this.zalvovexTextEditor6.ModificableHabilitado = true;
			this.zalvovexTextEditor6.ModificableVisible = false;
			this.zalvovexTextEditor6.Name = "zalvovexTextEditor6";
			this.zalvovexTextEditor6.ReadOnly = true;
			this.zalvovexTextEditor6.ZalvovexVisible = true;
			this.zalvovexTextEditor6.Size = new System.Drawing.Size(280, 20);
			this.zalvovexTextEditor6.SoloLectura = true;
			this.zalvovexTextEditor6.TabIndex = 7;
			this.zalvovexTextEditor6.TabStop = false;
			// 
			// zalvovexButton8
			// 
			this.zalvovexButton8.Clave = false;
			this.zalvovexButton8.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexButton8.Location = new System.Drawing.Point(192, 5);
			this.zalvovexButton8.ModificableDiseño = true;
			this.zalvovexButton8.ModificableHabilitado = true;
			this.zalvovexButton8.ModificableVisible = true;
			this.zalvovexButton8.Name = "zalvovexButton8";
			this.zalvovexButton8.ZalvovexVisible = true;
			this.zalvovexButton8.Size = new System.Drawing.Size(24, 21);
			this.zalvovexButton8.SoloLectura = false;
			this.zalvovexButton8.TabIndex = 2;
			this.zalvovexButton8.TabStop = false;
			// 
			// zalvovexTextEditor7
			// 
			this.zalvovexTextEditor7.AutoSize = false;
			this.zalvovexTextEditor7.Clave = false;
			this.zalvovexTextEditor7.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexTextEditor7.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.zalvovexTextEditor7.Location = new System.Drawing.Point(80, 5);
			this.zalvovexTextEditor7.MaxLength = 5;
			this.zalvovexTextEditor7.ModificableDiseño = true;
			this.zalvovexTextEditor7.ModificableHabilitado = true;
			this.zalvovexTextEditor7.ModificableVisible = false;
			this.zalvovexTextEditor7.Name = "zalvovexTextEditor7";
			this.zalvovexTextEditor7.ZalvovexVisible = true;
			this.zalvovexTextEditor7.Size = new System.Drawing.Size(104, 20);
			this.zalvovexTextEditor7.SoloLectura = false;
			this.zalvovexTextEditor7.TabIndex = 1;
			// 
			// zalvovexLabel4
			// 
			this.zalvovexLabel4.Clave = false;
			this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel4.Location = new System.Drawing.Point(8, 9);
			this.zalvovexLabel4.ModificableDiseño = true;
			this.zalvovexLabel4.ModificableHabilitado = true;
			this.zalvovexLabel4.ModificableVisible = true;
			this.zalvovexLabel4.Name = "zalvovexLabel4";
			this.zalvovexLabel4.ZalvovexVisible = true;
			this.zalvovexLabel4.Size = new System.Drawing.Size(72, 16);
		}

        #endregion
    }
}
