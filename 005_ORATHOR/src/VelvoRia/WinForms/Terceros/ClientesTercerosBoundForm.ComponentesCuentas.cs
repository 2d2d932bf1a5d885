#pragma warning disable 1591

namespace VelvoRia.WinForms.Terceros
{
    using System;
    
    
    /// <summary>
    /// Summary description for ClientesTercerosBoundForm.
    /// </summary>
    public partial class ClientesTercerosBoundForm : Zalvovex.WinForms.Util.FormKey, Zalvovex.WinForms.Util.IScreenId
    {
        
        private void InitializeComponentPart2()
        {
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            this.objZalvovexNumericEditor_CodigoPostal.NullText = "0";
            this.objZalvovexNumericEditor_CodigoPostal.PromptChar = ' ';
            this.objZalvovexNumericEditor_CodigoPostal.ZalvovexVisible = true;
            this.objZalvovexNumericEditor_CodigoPostal.Size = new System.Drawing.Size(68, 21);
            this.objZalvovexNumericEditor_CodigoPostal.SoloLectura = false;
            this.objZalvovexNumericEditor_CodigoPostal.TabIndex = 25;
            // 
            // objZalvovexPanelCliente
            // 
            this.objZalvovexPanelCliente.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexPanelCliente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelCliente.Clave = false;
            this.objZalvovexPanelCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexComboEditorTipoIdentificador);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexButtonCargarImg);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexButtonCargarDoc);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexNumericEditor_Codigo);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexLabelCodigo);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexLabel_Dni);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexTextEditor_Dni);
            this.objZalvovexPanelCliente.Location = new System.Drawing.Point(9, 8);
            this.objZalvovexPanelCliente.ModificableDiseño = true;
            this.objZalvovexPanelCliente.ModificableHabilitado = true;
            this.objZalvovexPanelCliente.ModificableVisible = false;
            this.objZalvovexPanelCliente.Name = "objZalvovexPanelCliente";
            this.objZalvovexPanelCliente.ZalvovexVisible = true;
            this.objZalvovexPanelCliente.Size = new System.Drawing.Size(835, 38);
            this.objZalvovexPanelCliente.SoloLectura = false;
            this.objZalvovexPanelCliente.TabIndex = 0;
            // 
            // objZalvovexComboEditorTipoIdentificador
            // 
            this.objZalvovexComboEditorTipoIdentificador.Clave = false;
            this.objZalvovexComboEditorTipoIdentificador.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipoIdentificador.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorTipoIdentificador.Location = new System.Drawing.Point(269, 7);
            this.objZalvovexComboEditorTipoIdentificador.MaxLength = 15;
            this.objZalvovexComboEditorTipoIdentificador.ModificableDiseño = true;
            this.objZalvovexComboEditorTipoIdentificador.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipoIdentificador.ModificableVisible = false;
            this.objZalvovexComboEditorTipoIdentificador.Name = "objZalvovexComboEditorTipoIdentificador";
            this.objZalvovexComboEditorTipoIdentificador.ZalvovexVisible = true;
            this.objZalvovexComboEditorTipoIdentificador.Size = new System.Drawing.Size(177, 21);
            this.objZalvovexComboEditorTipoIdentificador.SoloLectura = false;
            this.objZalvovexComboEditorTipoIdentificador.TabIndex = 21;
            // 
            // objZalvovexButtonCargarImg
            // 
            this.objZalvovexButtonCargarImg.Clave = false;
            this.objZalvovexButtonCargarImg.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCargarImg.Location = new System.Drawing.Point(702, 6);
            this.objZalvovexButtonCargarImg.ModificableDiseño = true;
            this.objZalvovexButtonCargarImg.ModificableHabilitado = true;
            this.objZalvovexButtonCargarImg.ModificableVisible = true;
            this.objZalvovexButtonCargarImg.Name = "objZalvovexButtonCargarImg";
            this.objZalvovexButtonCargarImg.ZalvovexVisible = true;
            this.objZalvovexButtonCargarImg.Size = new System.Drawing.Size(125, 23);
            this.objZalvovexButtonCargarImg.SoloLectura = false;
            this.objZalvovexButtonCargarImg.TabIndex = 2;
            this.objZalvovexButtonCargarImg.Text = "Cargar Fotos";
            this.objZalvovexButtonCargarImg.Click += new System.EventHandler(this.objZalvovexButtonCargarImg_Click);
            // 
            // objZalvovexButtonCargarDoc
            // 
            this.objZalvovexButtonCargarDoc.Clave = false;
            this.objZalvovexButtonCargarDoc.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCargarDoc.Location = new System.Drawing.Point(576, 6);
            this.objZalvovexButtonCargarDoc.ModificableDiseño = true;
            this.objZalvovexButtonCargarDoc.ModificableHabilitado = true;
            this.objZalvovexButtonCargarDoc.ModificableVisible = true;
            this.objZalvovexButtonCargarDoc.Name = "objZalvovexButtonCargarDoc";
            this.objZalvovexButtonCargarDoc.ZalvovexVisible = true;
            this.objZalvovexButtonCargarDoc.Size = new System.Drawing.Size(125, 23);
            this.objZalvovexButtonCargarDoc.SoloLectura = false;
            this.objZalvovexButtonCargarDoc.TabIndex = 1;
            this.objZalvovexButtonCargarDoc.Text = "Cargar Documentos";
            this.objZalvovexButtonCargarDoc.Click += new System.EventHandler(this.objZalvovexButtonCargarDoc_Click);
            // 
            // objZalvovexNumericEditor_Codigo
            // 
            this.objZalvovexNumericEditor_Codigo.Clave = false;
            this.objZalvovexNumericEditor_Codigo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditor_Codigo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexNumericEditor_Codigo.Location = new System.Drawing.Point(86, 7);
            this.objZalvovexNumericEditor_Codigo.MaxValue = 99999;
            this.objZalvovexNumericEditor_Codigo.MinValue = 0;
            this.objZalvovexNumericEditor_Codigo.ModificableDiseño = true;
            this.objZalvovexNumericEditor_Codigo.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_Codigo.ModificableVisible = true;
            this.objZalvovexNumericEditor_Codigo.Name = "objZalvovexNumericEditor_Codigo";
            this.objZalvovexNumericEditor_Codigo.PromptChar = ' ';
            this.objZalvovexNumericEditor_Codigo.ReadOnly = true;
            this.objZalvovexNumericEditor_Codigo.ZalvovexVisible = true;
            this.objZalvovexNumericEditor_Codigo.Size = new System.Drawing.Size(78, 21);
            this.objZalvovexNumericEditor_Codigo.SoloLectura = true;
            this.objZalvovexNumericEditor_Codigo.TabIndex = 20;
            this.objZalvovexNumericEditor_Codigo.TabStop = false;
            // 
            // objZalvovexLabelCodigo
            // 
            this.objZalvovexLabelCodigo.Clave = false;
            this.objZalvovexLabelCodigo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigo.Location = new System.Drawing.Point(8, 10);
            this.objZalvovexLabelCodigo.ModificableDiseño = true;
            this.objZalvovexLabelCodigo.ModificableHabilitado = true;
            this.objZalvovexLabelCodigo.ModificableVisible = true;
            this.objZalvovexLabelCodigo.Name = "objZalvovexLabelCodigo";
            this.objZalvovexLabelCodigo.ZalvovexVisible = true;
            this.objZalvovexLabelCodigo.Size = new System.Drawing.Size(96, 14);
            this.objZalvovexLabelCodigo.SoloLectura = false;
            this.objZalvovexLabelCodigo.TabIndex = 20;
            this.objZalvovexLabelCodigo.Text = "Código Cliente";
            // 
            // objZalvovexLabel_Dni
            // 
            this.objZalvovexLabel_Dni.Clave = false;
            this.objZalvovexLabel_Dni.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_Dni.Location = new System.Drawing.Point(168, 10);
            this.objZalvovexLabel_Dni.ModificableDiseño = true;
            this.objZalvovexLabel_Dni.ModificableHabilitado = true;
            this.objZalvovexLabel_Dni.ModificableVisible = true;
            this.objZalvovexLabel_Dni.Name = "objZalvovexLabel_Dni";
            this.objZalvovexLabel_Dni.ZalvovexVisible = true;
            this.objZalvovexLabel_Dni.Size = new System.Drawing.Size(105, 14);
            this.objZalvovexLabel_Dni.SoloLectura = false;
            this.objZalvovexLabel_Dni.TabIndex = 20;
            this.objZalvovexLabel_Dni.Text = "Identificador Fiscal";
            // 
            // objZalvovexTextEditor_Dni
            // 
            this.objZalvovexTextEditor_Dni.AutoSize = false;
            this.objZalvovexTextEditor_Dni.Clave = false;
            this.objZalvovexTextEditor_Dni.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Dni.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_Dni.Location = new System.Drawing.Point(450, 7);
            this.objZalvovexTextEditor_Dni.MaxLength = 15;
            this.objZalvovexTextEditor_Dni.ModificableDiseño = true;
            this.objZalvovexTextEditor_Dni.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Dni.ModificableVisible = false;
            this.objZalvovexTextEditor_Dni.Name = "objZalvovexTextEditor_Dni";
            this.objZalvovexTextEditor_Dni.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Dni.Size = new System.Drawing.Size(121, 20);
            this.objZalvovexTextEditor_Dni.SoloLectura = false;
            this.objZalvovexTextEditor_Dni.TabIndex = 0;
            // 
            // objZalvovexWinGridContactos
            // 
            this.objZalvovexWinGridContactos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexWinGridContactos.Clave = false;
            this.objZalvovexWinGridContactos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridContactos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.objZalvovexWinGridContactos.EventCounter = 0;
            this.objZalvovexWinGridContactos.Location = new System.Drawing.Point(9, 330);
            this.objZalvovexWinGridContactos.ModificableDiseño = true;
            this.objZalvovexWinGridContactos.ModificableHabilitado = true;
            this.objZalvovexWinGridContactos.ModificableVisible = false;
            this.objZalvovexWinGridContactos.Name = "objZalvovexWinGridContactos";
            this.objZalvovexWinGridContactos.ZalvovexVisible = true;
            this.objZalvovexWinGridContactos.Size = new System.Drawing.Size(835, 210);
            this.objZalvovexWinGridContactos.SoloLectura = false;
            this.objZalvovexWinGridContactos.TabIndex = 13;
            this.objZalvovexWinGridContactos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objZalvovexButtonNuevoContacto
            // 
            this.objZalvovexButtonNuevoContacto.Clave = false;
            this.objZalvovexButtonNuevoContacto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevoContacto.Location = new System.Drawing.Point(9, 301);
            this.objZalvovexButtonNuevoContacto.ModificableDiseño = true;
            this.objZalvovexButtonNuevoContacto.ModificableHabilitado = true;
            this.objZalvovexButtonNuevoContacto.ModificableVisible = true;
            this.objZalvovexButtonNuevoContacto.Name = "objZalvovexButtonNuevoContacto";
            this.objZalvovexButtonNuevoContacto.ZalvovexVisible = true;
            this.objZalvovexButtonNuevoContacto.Size = new System.Drawing.Size(96, 23);
            this.objZalvovexButtonNuevoContacto.SoloLectura = false;
            this.objZalvovexButtonNuevoContacto.TabIndex = 12;
            this.objZalvovexButtonNuevoContacto.Text = "Nueva Línea";
            this.objZalvovexButtonNuevoContacto.Click += new System.EventHandler(this.objZalvovexButtonNuevoContacto_Click);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButton_GenerarCuentas);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexPanelCuentas);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButtonNuevaCuenta);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexWinGridCuentas);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(847, 546);
            // 
            // objZalvovexButton_GenerarCuentas
            // 
            this.objZalvovexButton_GenerarCuentas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexButton_GenerarCuentas.Clave = false;
            this.objZalvovexButton_GenerarCuentas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_GenerarCuentas.Enabled = false;
            this.objZalvovexButton_GenerarCuentas.Location = new System.Drawing.Point(19, 513);
            this.objZalvovexButton_GenerarCuentas.ModificableDiseño = true;
            this.objZalvovexButton_GenerarCuentas.ModificableHabilitado = true;
            this.objZalvovexButton_GenerarCuentas.ModificableVisible = true;
            this.objZalvovexButton_GenerarCuentas.Name = "objZalvovexButton_GenerarCuentas";
            this.objZalvovexButton_GenerarCuentas.ZalvovexVisible = true;
            this.objZalvovexButton_GenerarCuentas.Size = new System.Drawing.Size(110, 23);
            this.objZalvovexButton_GenerarCuentas.SoloLectura = false;
            this.objZalvovexButton_GenerarCuentas.TabIndex = 8;
            this.objZalvovexButton_GenerarCuentas.Text = "Generar Cuentas";
            this.objZalvovexButton_GenerarCuentas.Click += new System.EventHandler(this.objZalvovexButton_GenerarCuentas_Click);
            // 
            // objZalvovexPanelCuentas
            // 
            this.objZalvovexPanelCuentas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelCuentas.Clave = false;
            this.objZalvovexPanelCuentas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_ProvinciaRetencion);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_Inicio);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexButton_BuscarProvincia);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabelRetencionIrpf);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabelRetencionGarantia);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexNumericEditor_RetIrpf);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabeIvaAplicar);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexNumericEditor_RetGarantia);
            this.objZalvovexPanelCuentas.Controls.Add(this.zalvovexLabel17);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexButton_BuscarRetencion);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_CodigoRetencion);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexButton_BuscarTipoIva);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_TipoIva);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexComboEditor_TipoIvaAplicar);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_DescripcionProvincia);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_DescripcionRetencion);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_DescripcionIva);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabelCodigoRetencion);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabelInicio);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabelTipoIva);
            this.objZalvovexPanelCuentas.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexPanelCuentas.ModificableDiseño = true;
            this.objZalvovexPanelCuentas.ModificableHabilitado = true;
            this.objZalvovexPanelCuentas.ModificableVisible = false;
            this.objZalvovexPanelCuentas.Name = "objZalvovexPanelCuentas";
            this.objZalvovexPanelCuentas.ZalvovexVisible = true;
            this.objZalvovexPanelCuentas.Size = new System.Drawing.Size(713, 104);
            this.objZalvovexPanelCuentas.SoloLectura = false;
            this.objZalvovexPanelCuentas.TabIndex = 0;
            // 
            // objZalvovexTextEditor_ProvinciaRetencion
            // 
            appearance20.TextHAlignAsString = "Left";
            this.objZalvovexTextEditor_ProvinciaRetencion.Appearance = appearance20;
            this.objZalvovexTextEditor_ProvinciaRetencion.AutoSize = false;
            this.objZalvovexTextEditor_ProvinciaRetencion.Clave = false;
            this.objZalvovexTextEditor_ProvinciaRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_ProvinciaRetencion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_ProvinciaRetencion.Location = new System.Drawing.Point(226, 40);
            this.objZalvovexTextEditor_ProvinciaRetencion.MaxLength = 2;
            this.objZalvovexTextEditor_ProvinciaRetencion.ModificableDiseño = true;
            this.objZalvovexTextEditor_ProvinciaRetencion.ModificableHabilitado = true;
            this.objZalvovexTextEditor_ProvinciaRetencion.ModificableVisible = false;
            this.objZalvovexTextEditor_ProvinciaRetencion.Name = "objZalvovexTextEditor_ProvinciaRetencion";
            this.objZalvovexTextEditor_ProvinciaRetencion.ZalvovexVisible = true;
            this.objZalvovexTextEditor_ProvinciaRetencion.Size = new System.Drawing.Size(66, 20);
            this.objZalvovexTextEditor_ProvinciaRetencion.SoloLectura = false;
            this.objZalvovexTextEditor_ProvinciaRetencion.TabIndex = 3;
            this.objZalvovexTextEditor_ProvinciaRetencion.AfterEnterEditMode += new System.EventHandler(this.objZalvovexTextEditor_ProvinciaRetencion_AfterEnterEditMode);
            this.objZalvovexTextEditor_ProvinciaRetencion.Leave += new System.EventHandler(this.objZalvovexTextEditor_ProvinciaRetencion_Leave);
            // 
            // objZalvovexTextEditor_Inicio
            // 
            this.objZalvovexTextEditor_Inicio.Clave = false;
            this.objZalvovexTextEditor_Inicio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Inicio.Location = new System.Drawing.Point(43, 8);
            this.objZalvovexTextEditor_Inicio.MaskInput = "nnnnnnnnnnnnnnn";
            this.objZalvovexTextEditor_Inicio.MaxValue = 999999999999999L;
            this.objZalvovexTextEditor_Inicio.MinValue = 0;
            this.objZalvovexTextEditor_Inicio.ModificableDiseño = true;
            this.objZalvovexTextEditor_Inicio.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Inicio.ModificableVisible = true;
            this.objZalvovexTextEditor_Inicio.Name = "objZalvovexTextEditor_Inicio";
            this.objZalvovexTextEditor_Inicio.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexTextEditor_Inicio.PromptChar = ' ';
            this.objZalvovexTextEditor_Inicio.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Inicio.Size = new System.Drawing.Size(109, 21);
            this.objZalvovexTextEditor_Inicio.SoloLectura = false;
            this.objZalvovexTextEditor_Inicio.TabIndex = 0;
            this.objZalvovexTextEditor_Inicio.ValueChanged += new System.EventHandler(this.objZalvovexTextEditor_Inicio_ValueChanged);
            // 
            // objZalvovexButton_BuscarProvincia
            // 
            this.objZalvovexButton_BuscarProvincia.Clave = false;
            this.objZalvovexButton_BuscarProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_BuscarProvincia.Location = new System.Drawing.Point(295, 39);
            this.objZalvovexButton_BuscarProvincia.ModificableDiseño = true;
            this.objZalvovexButton_BuscarProvincia.ModificableHabilitado = true;
            this.objZalvovexButton_BuscarProvincia.ModificableVisible = true;
            this.objZalvovexButton_BuscarProvincia.Name = "objZalvovexButton_BuscarProvincia";
            this.objZalvovexButton_BuscarProvincia.ZalvovexVisible = true;
            this.objZalvovexButton_BuscarProvincia.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButton_BuscarProvincia.SoloLectura = false;
            this.objZalvovexButton_BuscarProvincia.TabIndex = 3;
            this.objZalvovexButton_BuscarProvincia.TabStop = false;
            this.objZalvovexButton_BuscarProvincia.Click += new System.EventHandler(this.objZalvovexButton_BuscarProvinciaRetencion_Click);
            // 
            // objZalvovexLabelRetencionIrpf
            // 
            this.objZalvovexLabelRetencionIrpf.Clave = false;
            this.objZalvovexLabelRetencionIrpf.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelRetencionIrpf.Location = new System.Drawing.Point(564, 43);
            this.objZalvovexLabelRetencionIrpf.ModificableDiseño = true;
            this.objZalvovexLabelRetencionIrpf.ModificableHabilitado = true;
            this.objZalvovexLabelRetencionIrpf.ModificableVisible = true;
            this.objZalvovexLabelRetencionIrpf.Name = "objZalvovexLabelRetencionIrpf";
            this.objZalvovexLabelRetencionIrpf.ZalvovexVisible = true;
            this.objZalvovexLabelRetencionIrpf.Size = new System.Drawing.Size(70, 15);
            this.objZalvovexLabelRetencionIrpf.SoloLectura = false;
            this.objZalvovexLabelRetencionIrpf.TabIndex = 20;
            this.objZalvovexLabelRetencionIrpf.Text = "% Ret. IRPF";
            // 
            // objZalvovexLabelRetencionGarantia
            // 
            this.objZalvovexLabelRetencionGarantia.Clave = false;
            this.objZalvovexLabelRetencionGarantia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelRetencionGarantia.Location = new System.Drawing.Point(536, 10);
            this.objZalvovexLabelRetencionGarantia.ModificableDiseño = true;
            this.objZalvovexLabelRetencionGarantia.ModificableHabilitado = true;
            this.objZalvovexLabelRetencionGarantia.ModificableVisible = true;
            this.objZalvovexLabelRetencionGarantia.Name = "objZalvovexLabelRetencionGarantia";
            this.objZalvovexLabelRetencionGarantia.ZalvovexVisible = true;
            this.objZalvovexLabelRetencionGarantia.Size = new System.Drawing.Size(98, 14);
            this.objZalvovexLabelRetencionGarantia.SoloLectura = false;
            this.objZalvovexLabelRetencionGarantia.TabIndex = 20;
            this.objZalvovexLabelRetencionGarantia.Text = "% Ret. de garantía";
            // 
            // objZalvovexNumericEditor_RetIrpf
            // 
            this.objZalvovexNumericEditor_RetIrpf.Clave = false;
            this.objZalvovexNumericEditor_RetIrpf.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditor_RetIrpf.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexNumericEditor_RetIrpf.Location = new System.Drawing.Point(634, 39);
            this.objZalvovexNumericEditor_RetIrpf.MaskInput = "{double:5.2}";
            this.objZalvovexNumericEditor_RetIrpf.MaxValue = 999.99D;
            this.objZalvovexNumericEditor_RetIrpf.MinValue = 0;
            this.objZalvovexNumericEditor_RetIrpf.ModificableDiseño = true;
            this.objZalvovexNumericEditor_RetIrpf.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_RetIrpf.ModificableVisible = true;
            this.objZalvovexNumericEditor_RetIrpf.Name = "objZalvovexNumericEditor_RetIrpf";
            this.objZalvovexNumericEditor_RetIrpf.Nullable = true;
            this.objZalvovexNumericEditor_RetIrpf.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditor_RetIrpf.PromptChar = ' ';
            this.objZalvovexNumericEditor_RetIrpf.ReadOnly = true;
            this.objZalvovexNumericEditor_RetIrpf.ZalvovexVisible = true;
            this.objZalvovexNumericEditor_RetIrpf.Size = new System.Drawing.Size(56, 21);
            this.objZalvovexNumericEditor_RetIrpf.SoloLectura = true;
            this.objZalvovexNumericEditor_RetIrpf.TabIndex = 20;
            this.objZalvovexNumericEditor_RetIrpf.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditor_RetIrpf.TabStop = false;
            // 
            // objZalvovexLabeIvaAplicar
            // 
            this.objZalvovexLabeIvaAplicar.Clave = false;
            this.objZalvovexLabeIvaAplicar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabeIvaAplicar.Location = new System.Drawing.Point(378, 76);
            this.objZalvovexLabeIvaAplicar.ModificableDiseño = true;
            this.objZalvovexLabeIvaAplicar.ModificableHabilitado = true;
            this.objZalvovexLabeIvaAplicar.ModificableVisible = true;
            this.objZalvovexLabeIvaAplicar.Name = "objZalvovexLabeIvaAplicar";
            this.objZalvovexLabeIvaAplicar.ZalvovexVisible = true;
            this.objZalvovexLabeIvaAplicar.Size = new System.Drawing.Size(112, 14);
            this.objZalvovexLabeIvaAplicar.SoloLectura = false;
            this.objZalvovexLabeIvaAplicar.TabIndex = 20;
            this.objZalvovexLabeIvaAplicar.Text = "Tipo de IVA a aplicar";
            // 
            // objZalvovexNumericEditor_RetGarantia
            // 
            this.objZalvovexNumericEditor_RetGarantia.Clave = false;
            this.objZalvovexNumericEditor_RetGarantia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditor_RetGarantia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexNumericEditor_RetGarantia.Location = new System.Drawing.Point(634, 7);
            this.objZalvovexNumericEditor_RetGarantia.MaskInput = "{double:5.2}";
            this.objZalvovexNumericEditor_RetGarantia.MaxValue = 999.99D;
            this.objZalvovexNumericEditor_RetGarantia.MinValue = 0;
            this.objZalvovexNumericEditor_RetGarantia.ModificableDiseño = true;
            this.objZalvovexNumericEditor_RetGarantia.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_RetGarantia.ModificableVisible = true;
            this.objZalvovexNumericEditor_RetGarantia.Name = "objZalvovexNumericEditor_RetGarantia";
            this.objZalvovexNumericEditor_RetGarantia.Nullable = true;
            this.objZalvovexNumericEditor_RetGarantia.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditor_RetGarantia.PromptChar = ' ';
            this.objZalvovexNumericEditor_RetGarantia.ZalvovexVisible = true;
            this.objZalvovexNumericEditor_RetGarantia.Size = new System.Drawing.Size(56, 21);
            this.objZalvovexNumericEditor_RetGarantia.SoloLectura = false;
            this.objZalvovexNumericEditor_RetGarantia.TabIndex = 2;
            this.objZalvovexNumericEditor_RetGarantia.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // zalvovexLabel17
            // 
            this.zalvovexLabel17.Clave = false;
            this.zalvovexLabel17.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel17.Location = new System.Drawing.Point(152, 43);
            this.zalvovexLabel17.ModificableDiseño = true;
            this.zalvovexLabel17.ModificableHabilitado = true;
            this.zalvovexLabel17.ModificableVisible = true;
            this.zalvovexLabel17.Name = "zalvovexLabel17";
            this.zalvovexLabel17.ZalvovexVisible = true;
            this.zalvovexLabel17.Size = new System.Drawing.Size(75, 14);
            this.zalvovexLabel17.SoloLectura = false;
            this.zalvovexLabel17.TabIndex = 20;
            this.zalvovexLabel17.Text = "Provincia Ret.";
            // 
            // objZalvovexButton_BuscarRetencion
            // 
            this.objZalvovexButton_BuscarRetencion.Clave = false;
            this.objZalvovexButton_BuscarRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_BuscarRetencion.Location = new System.Drawing.Point(295, 8);
            this.objZalvovexButton_BuscarRetencion.ModificableDiseño = true;
            this.objZalvovexButton_BuscarRetencion.ModificableHabilitado = true;
            this.objZalvovexButton_BuscarRetencion.ModificableVisible = true;
            this.objZalvovexButton_BuscarRetencion.Name = "objZalvovexButton_BuscarRetencion";
            this.objZalvovexButton_BuscarRetencion.ZalvovexVisible = true;
            this.objZalvovexButton_BuscarRetencion.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButton_BuscarRetencion.SoloLectura = false;
            this.objZalvovexButton_BuscarRetencion.TabIndex = 1;
            this.objZalvovexButton_BuscarRetencion.TabStop = false;
            this.objZalvovexButton_BuscarRetencion.Click += new System.EventHandler(this.objZalvovexButton_BuscarRetencion_Click);
            // 
            // objZalvovexTextEditor_CodigoRetencion
            // 
            appearance22.TextHAlignAsString = "Left";
            this.objZalvovexTextEditor_CodigoRetencion.Appearance = appearance22;
            this.objZalvovexTextEditor_CodigoRetencion.AutoSize = false;
            this.objZalvovexTextEditor_CodigoRetencion.Clave = false;
            this.objZalvovexTextEditor_CodigoRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_CodigoRetencion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_CodigoRetencion.Location = new System.Drawing.Point(226, 8);
            this.objZalvovexTextEditor_CodigoRetencion.MaxLength = 2;
            this.objZalvovexTextEditor_CodigoRetencion.ModificableDiseño = true;
            this.objZalvovexTextEditor_CodigoRetencion.ModificableHabilitado = true;
            this.objZalvovexTextEditor_CodigoRetencion.ModificableVisible = false;
            this.objZalvovexTextEditor_CodigoRetencion.Name = "objZalvovexTextEditor_CodigoRetencion";
            this.objZalvovexTextEditor_CodigoRetencion.ZalvovexVisible = true;
            this.objZalvovexTextEditor_CodigoRetencion.Size = new System.Drawing.Size(66, 20);
            this.objZalvovexTextEditor_CodigoRetencion.SoloLectura = false;
            this.objZalvovexTextEditor_CodigoRetencion.TabIndex = 1;
            this.objZalvovexTextEditor_CodigoRetencion.AfterEnterEditMode += new System.EventHandler(this.objZalvovexTextEditor_CodigoRetencion_AfterEnterEditMode);
            this.objZalvovexTextEditor_CodigoRetencion.Leave += new System.EventHandler(this.objZalvovexTextEditor_CodigoRetencion_Leave);
            // 
            // objZalvovexButton_BuscarTipoIva
            // 
            this.objZalvovexButton_BuscarTipoIva.Clave = false;
            this.objZalvovexButton_BuscarTipoIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_BuscarTipoIva.Location = new System.Drawing.Point(128, 72);
            this.objZalvovexButton_BuscarTipoIva.ModificableDiseño = true;
            this.objZalvovexButton_BuscarTipoIva.ModificableHabilitado = true;
            this.objZalvovexButton_BuscarTipoIva.ModificableVisible = true;
            this.objZalvovexButton_BuscarTipoIva.Name = "objZalvovexButton_BuscarTipoIva";
            this.objZalvovexButton_BuscarTipoIva.ZalvovexVisible = true;
            this.objZalvovexButton_BuscarTipoIva.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButton_BuscarTipoIva.SoloLectura = false;
            this.objZalvovexButton_BuscarTipoIva.TabIndex = 4;
            this.objZalvovexButton_BuscarTipoIva.TabStop = false;
            this.objZalvovexButton_BuscarTipoIva.Click += new System.EventHandler(this.objZalvovexButton_BuscarTipoIva_Click);
            // 
            // objZalvovexTextEditor_TipoIva
            // 
            appearance21.TextHAlignAsString = "Left";
            this.objZalvovexTextEditor_TipoIva.Appearance = appearance21;
            this.objZalvovexTextEditor_TipoIva.AutoSize = false;
            this.objZalvovexTextEditor_TipoIva.Clave = false;
            this.objZalvovexTextEditor_TipoIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_TipoIva.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_TipoIva.Location = new System.Drawing.Point(56, 72);
            this.objZalvovexTextEditor_TipoIva.MaxLength = 2;
            this.objZalvovexTextEditor_TipoIva.ModificableDiseño = true;
            this.objZalvovexTextEditor_TipoIva.ModificableHabilitado = true;
            this.objZalvovexTextEditor_TipoIva.ModificableVisible = false;
            this.objZalvovexTextEditor_TipoIva.Name = "objZalvovexTextEditor_TipoIva";
            this.objZalvovexTextEditor_TipoIva.ZalvovexVisible = true;
            this.objZalvovexTextEditor_TipoIva.Size = new System.Drawing.Size(64, 20);
            this.objZalvovexTextEditor_TipoIva.SoloLectura = false;
            this.objZalvovexTextEditor_TipoIva.TabIndex = 4;
            this.objZalvovexTextEditor_TipoIva.Leave += new System.EventHandler(this.objZalvovexTextEditor_TipoIva_Leave);
            // 
            // objZalvovexComboEditor_TipoIvaAplicar
            // 
            this.objZalvovexComboEditor_TipoIvaAplicar.Clave = false;
            this.objZalvovexComboEditor_TipoIvaAplicar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditor_TipoIvaAplicar.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditor_TipoIvaAplicar.Location = new System.Drawing.Point(490, 72);
            this.objZalvovexComboEditor_TipoIvaAplicar.MaxLength = 15;
            this.objZalvovexComboEditor_TipoIvaAplicar.ModificableDiseño = true;
            this.objZalvovexComboEditor_TipoIvaAplicar.ModificableHabilitado = true;
            this.objZalvovexComboEditor_TipoIvaAplicar.ModificableVisible = false;
            this.objZalvovexComboEditor_TipoIvaAplicar.Name = "objZalvovexComboEditor_TipoIvaAplicar";
            this.objZalvovexComboEditor_TipoIvaAplicar.ZalvovexVisible = true;
            this.objZalvovexComboEditor_TipoIvaAplicar.Size = new System.Drawing.Size(200, 21);
            this.objZalvovexComboEditor_TipoIvaAplicar.SoloLectura = false;
            this.objZalvovexComboEditor_TipoIvaAplicar.TabIndex = 5;
            // 
            // objZalvovexTextEditor_DescripcionProvincia
            // 
            this.objZalvovexTextEditor_DescripcionProvincia.AutoSize = false;
            this.objZalvovexTextEditor_DescripcionProvincia.Clave = false;
            this.objZalvovexTextEditor_DescripcionProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_DescripcionProvincia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_DescripcionProvincia.Location = new System.Drawing.Point(323, 40);
            this.objZalvovexTextEditor_DescripcionProvincia.ModificableDiseño = true;
            this.objZalvovexTextEditor_DescripcionProvincia.ModificableHabilitado = true;
            this.objZalvovexTextEditor_DescripcionProvincia.ModificableVisible = false;
            this.objZalvovexTextEditor_DescripcionProvincia.Name = "objZalvovexTextEditor_DescripcionProvincia";
            this.objZalvovexTextEditor_DescripcionProvincia.ReadOnly = true;
            this.objZalvovexTextEditor_DescripcionProvincia.ZalvovexVisible = true;
            this.objZalvovexTextEditor_DescripcionProvincia.Size = new System.Drawing.Size(207, 20);
            this.objZalvovexTextEditor_DescripcionProvincia.SoloLectura = true;
            this.objZalvovexTextEditor_DescripcionProvincia.TabIndex = 20;
            this.objZalvovexTextEditor_DescripcionProvincia.TabStop = false;
            // 
            // objZalvovexTextEditor_DescripcionRetencion
            // 
            this.objZalvovexTextEditor_DescripcionRetencion.AutoSize = false;
            this.objZalvovexTextEditor_DescripcionRetencion.Clave = false;
            this.objZalvovexTextEditor_DescripcionRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_DescripcionRetencion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_DescripcionRetencion.Location = new System.Drawing.Point(323, 8);
            this.objZalvovexTextEditor_DescripcionRetencion.ModificableDiseño = true;
            this.objZalvovexTextEditor_DescripcionRetencion.ModificableHabilitado = true;
            this.objZalvovexTextEditor_DescripcionRetencion.ModificableVisible = false;
            this.objZalvovexTextEditor_DescripcionRetencion.Name = "objZalvovexTextEditor_DescripcionRetencion";
            this.objZalvovexTextEditor_DescripcionRetencion.ReadOnly = true;
            this.objZalvovexTextEditor_DescripcionRetencion.ZalvovexVisible = true;
            this.objZalvovexTextEditor_DescripcionRetencion.Size = new System.Drawing.Size(207, 20);
            this.objZalvovexTextEditor_DescripcionRetencion.SoloLectura = true;
            this.objZalvovexTextEditor_DescripcionRetencion.TabIndex = 20;
            this.objZalvovexTextEditor_DescripcionRetencion.TabStop = false;
            // 
            // objZalvovexTextEditor_DescripcionIva
            // 
            this.objZalvovexTextEditor_DescripcionIva.AutoSize = false;
            this.objZalvovexTextEditor_DescripcionIva.Clave = false;
            this.objZalvovexTextEditor_DescripcionIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_DescripcionIva.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditor_DescripcionIva.Location = new System.Drawing.Point(160, 72);
            this.objZalvovexTextEditor_DescripcionIva.ModificableDiseño = true;
            this.objZalvovexTextEditor_DescripcionIva.ModificableHabilitado = true;
            this.objZalvovexTextEditor_DescripcionIva.ModificableVisible = false;
            this.objZalvovexTextEditor_DescripcionIva.Name = "objZalvovexTextEditor_DescripcionIva";
            this.objZalvovexTextEditor_DescripcionIva.ReadOnly = true;
            this.objZalvovexTextEditor_DescripcionIva.ZalvovexVisible = true;
            this.objZalvovexTextEditor_DescripcionIva.Size = new System.Drawing.Size(200, 20);
            this.objZalvovexTextEditor_DescripcionIva.SoloLectura = true;
            this.objZalvovexTextEditor_DescripcionIva.TabIndex = 20;
            this.objZalvovexTextEditor_DescripcionIva.TabStop = false;
            // 
            // objZalvovexLabelCodigoRetencion
            // 
            this.objZalvovexLabelCodigoRetencion.Clave = false;
            this.objZalvovexLabelCodigoRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigoRetencion.Location = new System.Drawing.Point(163, 10);
            this.objZalvovexLabelCodigoRetencion.ModificableDiseño = true;
            this.objZalvovexLabelCodigoRetencion.ModificableHabilitado = true;
            this.objZalvovexLabelCodigoRetencion.ModificableVisible = true;
            this.objZalvovexLabelCodigoRetencion.Name = "objZalvovexLabelCodigoRetencion";
            this.objZalvovexLabelCodigoRetencion.ZalvovexVisible = true;
            this.objZalvovexLabelCodigoRetencion.Size = new System.Drawing.Size(64, 16);
            this.objZalvovexLabelCodigoRetencion.SoloLectura = false;
            this.objZalvovexLabelCodigoRetencion.TabIndex = 20;
            this.objZalvovexLabelCodigoRetencion.Text = "Código Ret.";
            // 
            // objZalvovexLabelInicio
            // 
            this.objZalvovexLabelInicio.Clave = false;
            this.objZalvovexLabelInicio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelInicio.Location = new System.Drawing.Point(8, 11);
            this.objZalvovexLabelInicio.ModificableDiseño = true;
            this.objZalvovexLabelInicio.ModificableHabilitado = true;
            this.objZalvovexLabelInicio.ModificableVisible = true;
            this.objZalvovexLabelInicio.Name = "objZalvovexLabelInicio";
            this.objZalvovexLabelInicio.ZalvovexVisible = true;
            this.objZalvovexLabelInicio.Size = new System.Drawing.Size(40, 16);
            this.objZalvovexLabelInicio.SoloLectura = false;
            this.objZalvovexLabelInicio.TabIndex = 20;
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
            this.objZalvovexLabelTipoIva.TabIndex = 20;
            this.objZalvovexLabelTipoIva.Text = "Tipo IVA";
            // 
            // objZalvovexButtonNuevaCuenta
            // 
            this.objZalvovexButtonNuevaCuenta.Clave = false;
            this.objZalvovexButtonNuevaCuenta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevaCuenta.Location = new System.Drawing.Point(8, 136);
            this.objZalvovexButtonNuevaCuenta.ModificableDiseño = true;
            this.objZalvovexButtonNuevaCuenta.ModificableHabilitado = true;
            this.objZalvovexButtonNuevaCuenta.ModificableVisible = true;
            this.objZalvovexButtonNuevaCuenta.Name = "objZalvovexButtonNuevaCuenta";
            this.objZalvovexButtonNuevaCuenta.ZalvovexVisible = true;
            this.objZalvovexButtonNuevaCuenta.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonNuevaCuenta.SoloLectura = false;
            this.objZalvovexButtonNuevaCuenta.TabIndex = 6;
            this.objZalvovexButtonNuevaCuenta.Text = "Nueva Línea";
            this.objZalvovexButtonNuevaCuenta.Click += new System.EventHandler(this.objZalvovexButtonNuevaCuenta_Click);
            // 
            // objZalvovexWinGridCuentas
            // 
            this.objZalvovexWinGridCuentas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.objZalvovexWinGridCuentas.Size = new System.Drawing.Size(836, 339);
            this.objZalvovexWinGridCuentas.SoloLectura = false;
            this.objZalvovexWinGridCuentas.TabIndex = 7;
            this.objZalvovexWinGridCuentas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridCuentas.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGridCuentas_InitializeRow);
            this.objZalvovexWinGridCuentas.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGridCuentas_AfterExitEditMode);
            this.objZalvovexWinGridCuentas.Enter += new System.EventHandler(this.objZalvovexWinGridCuentas_Enter);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexButtonNuevaDomiciliacion);
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexWinGridDomiciliacionBancaria);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(847, 546);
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
            this.objZalvovexWinGridDomiciliacionBancaria.Size = new System.Drawing.Size(836, 487);
            this.objZalvovexWinGridDomiciliacionBancaria.SoloLectura = false;
            this.objZalvovexWinGridDomiciliacionBancaria.TabIndex = 1;
            this.objZalvovexWinGridDomiciliacionBancaria.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridDomiciliacionBancaria.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridDomiciliacionBancaria_AfterCellUpdate);
            this.objZalvovexWinGridDomiciliacionBancaria.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGridDomiciliacionBancaria_InitializeRow);
            this.objZalvovexWinGridDomiciliacionBancaria.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGridDomiciliacionBancaria_AfterExitEditMode);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexWinGridPagos);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexButtonNuevoPago);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexButtonNuevoDatoFinanciero);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexWinGridFinancieros);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexPanelFinanciero);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(847, 546);
            // 
            // objZalvovexWinGridPagos
            // 
            this.objZalvovexWinGridPagos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridPagos.Clave = false;
            this.objZalvovexWinGridPagos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridPagos.EventCounter = 0;
            this.objZalvovexWinGridPagos.Location = new System.Drawing.Point(8, 349);
            this.objZalvovexWinGridPagos.ModificableDiseño = true;
            this.objZalvovexWinGridPagos.ModificableHabilitado = true;
            this.objZalvovexWinGridPagos.ModificableVisible = false;
            this.objZalvovexWinGridPagos.Name = "objZalvovexWinGridPagos";
            this.objZalvovexWinGridPagos.ZalvovexVisible = true;
            this.objZalvovexWinGridPagos.Size = new System.Drawing.Size(836, 179);
            this.objZalvovexWinGridPagos.SoloLectura = false;
            this.objZalvovexWinGridPagos.TabIndex = 4;
            this.objZalvovexWinGridPagos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objZalvovexButtonNuevoPago
            // 
            this.objZalvovexButtonNuevoPago.Clave = false;
            this.objZalvovexButtonNuevoPago.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevoPago.Location = new System.Drawing.Point(8, 320);
            this.objZalvovexButtonNuevoPago.ModificableDiseño = true;
            this.objZalvovexButtonNuevoPago.ModificableHabilitado = true;
            this.objZalvovexButtonNuevoPago.ModificableVisible = true;
            this.objZalvovexButtonNuevoPago.Name = "objZalvovexButtonNuevoPago";
            this.objZalvovexButtonNuevoPago.ZalvovexVisible = true;
            this.objZalvovexButtonNuevoPago.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonNuevoPago.SoloLectura = false;
            this.objZalvovexButtonNuevoPago.TabIndex = 3;
            this.objZalvovexButtonNuevoPago.Text = "Nueva Línea";
            this.objZalvovexButtonNuevoPago.Click += new System.EventHandler(this.objZalvovexButtonNuevoPago_Click);
            // 
            // objZalvovexButtonNuevoDatoFinanciero
            // 
            this.objZalvovexButtonNuevoDatoFinanciero.Clave = false;
            this.objZalvovexButtonNuevoDatoFinanciero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevoDatoFinanciero.Location = new System.Drawing.Point(8, 63);
            this.objZalvovexButtonNuevoDatoFinanciero.ModificableDiseño = true;
            this.objZalvovexButtonNuevoDatoFinanciero.ModificableHabilitado = true;
            this.objZalvovexButtonNuevoDatoFinanciero.ModificableVisible = true;
            this.objZalvovexButtonNuevoDatoFinanciero.Name = "objZalvovexButtonNuevoDatoFinanciero";
            this.objZalvovexButtonNuevoDatoFinanciero.ZalvovexVisible = true;
            this.objZalvovexButtonNuevoDatoFinanciero.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonNuevoDatoFinanciero.SoloLectura = false;
            this.objZalvovexButtonNuevoDatoFinanciero.TabIndex = 1;
            this.objZalvovexButtonNuevoDatoFinanciero.Text = "Nueva Línea";
            this.objZalvovexButtonNuevoDatoFinanciero.Click += new System.EventHandler(this.objZalvovexButtonNuevoDatoFinanciero_Click);
            // 
            // objZalvovexWinGridFinancieros
            // 
            this.objZalvovexWinGridFinancieros.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridFinancieros.Clave = false;
            this.objZalvovexWinGridFinancieros.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridFinancieros.EventCounter = 0;
            this.objZalvovexWinGridFinancieros.Location = new System.Drawing.Point(8, 92);
            this.objZalvovexWinGridFinancieros.ModificableDiseño = true;
            this.objZalvovexWinGridFinancieros.ModificableHabilitado = true;
            this.objZalvovexWinGridFinancieros.ModificableVisible = false;
            this.objZalvovexWinGridFinancieros.Name = "objZalvovexWinGridFinancieros";
            this.objZalvovexWinGridFinancieros.ZalvovexVisible = true;
            this.objZalvovexWinGridFinancieros.Size = new System.Drawing.Size(836, 222);
            this.objZalvovexWinGridFinancieros.SoloLectura = false;
            this.objZalvovexWinGridFinancieros.TabIndex = 2;
            this.objZalvovexWinGridFinancieros.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridFinancieros.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGridFinancieros_InitializeRow);
            this.objZalvovexWinGridFinancieros.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGridFinancieros_AfterExitEditMode);
            // 
            // objZalvovexPanelFinanciero
            // 
            this.objZalvovexPanelFinanciero.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelFinanciero.Clave = false;
            this.objZalvovexPanelFinanciero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexButton_BuscarFormaPago);
            this.objZalvovexPanelFinanciero.Controls.Add(this.zalvovexLabel5);
            this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexTextEditor_FormaPago);
            this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexLabelFormaPago);
            this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexTextEditorDescripcionPago);
            this.objZalvovexPanelFinanciero.Location = new System.Drawing.Point(8, 16);
            this.objZalvovexPanelFinanciero.ModificableDiseño = true;
            this.objZalvovexPanelFinanciero.ModificableHabilitado = true;
            this.objZalvovexPanelFinanciero.ModificableVisible = false;
            this.objZalvovexPanelFinanciero.Name = "objZalvovexPanelFinanciero";
            this.objZalvovexPanelFinanciero.ZalvovexVisible = true;
            this.objZalvovexPanelFinanciero.Size = new System.Drawing.Size(716, 32);
            this.objZalvovexPanelFinanciero.SoloLectura = false;
            this.objZalvovexPanelFinanciero.TabIndex = 0;
            // 
            // objZalvovexButton_BuscarFormaPago
            // 
            this.objZalvovexButton_BuscarFormaPago.Clave = false;
            this.objZalvovexButton_BuscarFormaPago.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_BuscarFormaPago.Location = new System.Drawing.Point(198, 5);
            this.objZalvovexButton_BuscarFormaPago.ModificableDiseño = true;
            this.objZalvovexButton_BuscarFormaPago.ModificableHabilitado = true;
            this.objZalvovexButton_BuscarFormaPago.ModificableVisible = true;
            this.objZalvovexButton_BuscarFormaPago.Name = "objZalvovexButton_BuscarFormaPago";
            this.objZalvovexButton_BuscarFormaPago.ZalvovexVisible = true;
            this.objZalvovexButton_BuscarFormaPago.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButton_BuscarFormaPago.SoloLectura = false;
            this.objZalvovexButton_BuscarFormaPago.TabIndex = 41;
            this.objZalvovexButton_BuscarFormaPago.TabStop = false;
            this.objZalvovexButton_BuscarFormaPago.Click += new System.EventHandler(this.objZalvovexButton_BuscarFormaPago_Click);
            // 
            // zalvovexLabel5
            // 
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel5.Location = new System.Drawing.Point(8, 35);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
        }
    }
}
