/*
 * Lays out the client header panel, contacts grid, accounts tab and payments tab, and connects
 * their buttons, grids and editors to event handlers.
 */
namespace ORATHOR.ModuloTerceros.Terceros
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;

    /// <summary>
    /// Clientes
    /// </summary>
    public partial class FormClientesTerceros : System.Windows.Forms.Form
    {
        #region Variables

        /// <summary>
        /// Only sets properties on existing controls, so every field used here must be constructed
        /// before this runs.
        /// </summary>
        private void InitializeComponentPart2()
        {
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            this.objZalvovexPanelCliente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelCliente.Clave = false;
            this.objZalvovexPanelCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexLabelCodigo);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexTextEditor_Codigo);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexButton_BuscarCliente);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexLabel_Dni);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexTextEditorDni);
            this.objZalvovexPanelCliente.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexPanelCliente.ModificableDiseño = true;
            this.objZalvovexPanelCliente.ModificableHabilitado = true;
            this.objZalvovexPanelCliente.ModificableVisible = false;
            this.objZalvovexPanelCliente.Name = "objZalvovexPanelCliente";
            this.objZalvovexPanelCliente.ZalvovexVisible = true;
            this.objZalvovexPanelCliente.Size = new System.Drawing.Size(704, 38);
            this.objZalvovexPanelCliente.SoloLectura = false;
            this.objZalvovexPanelCliente.TabIndex = 0;
            // 
            // objZalvovexLabelCodigo
            // 
            this.objZalvovexLabelCodigo.Clave = false;
            this.objZalvovexLabelCodigo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigo.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexLabelCodigo.ModificableDiseño = true;
            this.objZalvovexLabelCodigo.ModificableHabilitado = true;
            this.objZalvovexLabelCodigo.ModificableVisible = true;
            this.objZalvovexLabelCodigo.Name = "objZalvovexLabelCodigo";
            this.objZalvovexLabelCodigo.ZalvovexVisible = true;
            this.objZalvovexLabelCodigo.Size = new System.Drawing.Size(80, 14);
            this.objZalvovexLabelCodigo.SoloLectura = false;
            this.objZalvovexLabelCodigo.TabIndex = 0;
            this.objZalvovexLabelCodigo.Text = "Código Cliente";
            // 
            // objZalvovexTextEditor_Codigo
            // 
            this.objZalvovexTextEditor_Codigo.AutoSize = false;
            this.objZalvovexTextEditor_Codigo.Clave = false;
            this.objZalvovexTextEditor_Codigo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Codigo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditor_Codigo.Location = new System.Drawing.Point(88, 5);
            this.objZalvovexTextEditor_Codigo.MaxLength = 5;
            this.objZalvovexTextEditor_Codigo.ModificableDiseño = true;
            this.objZalvovexTextEditor_Codigo.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Codigo.ModificableVisible = false;
            this.objZalvovexTextEditor_Codigo.Name = "objZalvovexTextEditor_Codigo";
            this.objZalvovexTextEditor_Codigo.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Codigo.Size = new System.Drawing.Size(80, 20);
            this.objZalvovexTextEditor_Codigo.SoloLectura = false;
            this.objZalvovexTextEditor_Codigo.TabIndex = 1;
            // 
            // objZalvovexButton_BuscarCliente
            // 
            this.objZalvovexButton_BuscarCliente.AcceptsFocus = false;
            this.objZalvovexButton_BuscarCliente.Clave = false;
            this.objZalvovexButton_BuscarCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_BuscarCliente.Location = new System.Drawing.Point(176, 5);
            this.objZalvovexButton_BuscarCliente.ModificableDiseño = true;
            this.objZalvovexButton_BuscarCliente.ModificableHabilitado = true;
            this.objZalvovexButton_BuscarCliente.ModificableVisible = true;
            this.objZalvovexButton_BuscarCliente.Name = "objZalvovexButton_BuscarCliente";
            this.objZalvovexButton_BuscarCliente.ZalvovexVisible = true;
            this.objZalvovexButton_BuscarCliente.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButton_BuscarCliente.SoloLectura = false;
            this.objZalvovexButton_BuscarCliente.TabIndex = 2;
            this.objZalvovexButton_BuscarCliente.TabStop = false;
            // 
            // objZalvovexLabel_Dni
            // 
            this.objZalvovexLabel_Dni.Clave = false;
            this.objZalvovexLabel_Dni.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_Dni.Location = new System.Drawing.Point(224, 8);
            this.objZalvovexLabel_Dni.ModificableDiseño = true;
            this.objZalvovexLabel_Dni.ModificableHabilitado = true;
            this.objZalvovexLabel_Dni.ModificableVisible = true;
            this.objZalvovexLabel_Dni.Name = "objZalvovexLabel_Dni";
            this.objZalvovexLabel_Dni.ZalvovexVisible = true;
            this.objZalvovexLabel_Dni.Size = new System.Drawing.Size(48, 14);
            this.objZalvovexLabel_Dni.SoloLectura = false;
            this.objZalvovexLabel_Dni.TabIndex = 3;
            this.objZalvovexLabel_Dni.Text = "DNI/CIF";
            // 
            // objZalvovexTextEditorDni
            // 
            this.objZalvovexTextEditorDni.AutoSize = false;
            this.objZalvovexTextEditorDni.Clave = false;
            this.objZalvovexTextEditorDni.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDni.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDni.Location = new System.Drawing.Point(280, 5);
            this.objZalvovexTextEditorDni.MaxLength = 15;
            this.objZalvovexTextEditorDni.ModificableDiseño = true;
            this.objZalvovexTextEditorDni.ModificableHabilitado = true;
            this.objZalvovexTextEditorDni.ModificableVisible = false;
            this.objZalvovexTextEditorDni.Name = "objZalvovexTextEditorDni";
            this.objZalvovexTextEditorDni.ZalvovexVisible = true;
            this.objZalvovexTextEditorDni.Size = new System.Drawing.Size(128, 20);
            this.objZalvovexTextEditorDni.SoloLectura = false;
            this.objZalvovexTextEditorDni.TabIndex = 4;

            this.objZalvovexWinGridContactos.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexWinGridContactos.Clave = false;
            this.objZalvovexWinGridContactos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridContactos.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGridContactos.Location = new System.Drawing.Point(8, 336);
            this.objZalvovexWinGridContactos.ModificableDiseño = true;
            this.objZalvovexWinGridContactos.ModificableHabilitado = true;
            this.objZalvovexWinGridContactos.ModificableVisible = false;
            this.objZalvovexWinGridContactos.Name = "objZalvovexWinGridContactos";
            this.objZalvovexWinGridContactos.ZalvovexVisible = true;
            this.objZalvovexWinGridContactos.Size = new System.Drawing.Size(704, 176);
            this.objZalvovexWinGridContactos.SoloLectura = false;
            this.objZalvovexWinGridContactos.TabIndex = 4;
            this.objZalvovexWinGridContactos.Text = "Datos de Contacto";
            this.objZalvovexWinGridContactos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridContactos.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridContactos_AfterRowInsert_1);


            // 
            // objZalvovexButtonNuevoContacto
            // 
            this.objZalvovexButtonNuevoContacto.Clave = false;
            this.objZalvovexButtonNuevoContacto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevoContacto.Location = new System.Drawing.Point(8, 304);
            this.objZalvovexButtonNuevoContacto.ModificableDiseño = true;
            this.objZalvovexButtonNuevoContacto.ModificableHabilitado = true;
            this.objZalvovexButtonNuevoContacto.ModificableVisible = true;
            this.objZalvovexButtonNuevoContacto.Name = "objZalvovexButtonNuevoContacto";
            this.objZalvovexButtonNuevoContacto.ZalvovexVisible = true;
            this.objZalvovexButtonNuevoContacto.Size = new System.Drawing.Size(96, 23);
            this.objZalvovexButtonNuevoContacto.SoloLectura = false;
            this.objZalvovexButtonNuevoContacto.TabIndex = 3;
            this.objZalvovexButtonNuevoContacto.Text = "Nueva Linea";
            this.objZalvovexButtonNuevoContacto.Click += new System.EventHandler(this.objZalvovexButton_NuevaLinea_Click);


            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButtonGenerarCuenta);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexTextEditorNumeroRegistroCuenta);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexLabelNumeroRegistroCuenta);
            this.ultraTabPageControl1.Controls.Add(this.zalvovexLabel7);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButtonLineaCuenta);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexWinGridCuentas);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexPanelCuentas);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(732, 518);
            // 
            // objZalvovexButtonGenerarCuenta
            // 
            this.objZalvovexButtonGenerarCuenta.Clave = false;
            this.objZalvovexButtonGenerarCuenta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonGenerarCuenta.Location = new System.Drawing.Point(128, 144);
            this.objZalvovexButtonGenerarCuenta.ModificableDiseño = true;
            this.objZalvovexButtonGenerarCuenta.ModificableHabilitado = true;
            this.objZalvovexButtonGenerarCuenta.ModificableVisible = true;
            this.objZalvovexButtonGenerarCuenta.Name = "objZalvovexButtonGenerarCuenta";
            this.objZalvovexButtonGenerarCuenta.ZalvovexVisible = true;
            this.objZalvovexButtonGenerarCuenta.Size = new System.Drawing.Size(136, 23);
            this.objZalvovexButtonGenerarCuenta.SoloLectura = false;
            this.objZalvovexButtonGenerarCuenta.TabIndex = 2;
            this.objZalvovexButtonGenerarCuenta.Text = "Generar Cuenta";
            // 
            // objZalvovexTextEditorNumeroRegistroCuenta
            // 
            this.objZalvovexTextEditorNumeroRegistroCuenta.AutoSize = false;
            this.objZalvovexTextEditorNumeroRegistroCuenta.Clave = false;
            this.objZalvovexTextEditorNumeroRegistroCuenta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumeroRegistroCuenta.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorNumeroRegistroCuenta.Enabled = false;
            this.objZalvovexTextEditorNumeroRegistroCuenta.Location = new System.Drawing.Point(128, 144);
            this.objZalvovexTextEditorNumeroRegistroCuenta.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroRegistroCuenta.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroRegistroCuenta.ModificableVisible = false;
            this.objZalvovexTextEditorNumeroRegistroCuenta.Name = "objZalvovexTextEditorNumeroRegistroCuenta";
            this.objZalvovexTextEditorNumeroRegistroCuenta.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumeroRegistroCuenta.Size = new System.Drawing.Size(40, 20);
            this.objZalvovexTextEditorNumeroRegistroCuenta.SoloLectura = false;
            this.objZalvovexTextEditorNumeroRegistroCuenta.TabIndex = 37;
            this.objZalvovexTextEditorNumeroRegistroCuenta.Visible = false;
            // 
            // objZalvovexLabelNumeroRegistroCuenta
            // 
            this.objZalvovexLabelNumeroRegistroCuenta.Clave = false;
            this.objZalvovexLabelNumeroRegistroCuenta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroRegistroCuenta.Location = new System.Drawing.Point(384, 136);
            this.objZalvovexLabelNumeroRegistroCuenta.ModificableDiseño = true;
            this.objZalvovexLabelNumeroRegistroCuenta.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroRegistroCuenta.ModificableVisible = true;
            this.objZalvovexLabelNumeroRegistroCuenta.Name = "objZalvovexLabelNumeroRegistroCuenta";
            this.objZalvovexLabelNumeroRegistroCuenta.ZalvovexVisible = true;
            this.objZalvovexLabelNumeroRegistroCuenta.Size = new System.Drawing.Size(24, 14);
            this.objZalvovexLabelNumeroRegistroCuenta.SoloLectura = false;
            this.objZalvovexLabelNumeroRegistroCuenta.TabIndex = 40;
            this.objZalvovexLabelNumeroRegistroCuenta.Visible = false;
            // 
            // zalvovexLabel7
            // 
            appearance30.TextHAlignAsString = "Left";
            this.zalvovexLabel7.Appearance = appearance30;
            this.zalvovexLabel7.Clave = false;
            this.zalvovexLabel7.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel7.Location = new System.Drawing.Point(136, 144);
            this.zalvovexLabel7.ModificableDiseño = true;
            this.zalvovexLabel7.ModificableHabilitado = true;
            this.zalvovexLabel7.ModificableVisible = true;
            this.zalvovexLabel7.Name = "zalvovexLabel7";
            this.zalvovexLabel7.ZalvovexVisible = true;
            this.zalvovexLabel7.Size = new System.Drawing.Size(19, 14);
            this.zalvovexLabel7.SoloLectura = false;
            this.zalvovexLabel7.TabIndex = 38;
            this.zalvovexLabel7.Text = "de";
            this.zalvovexLabel7.Visible = false;
            // 
            // objZalvovexButtonLineaCuenta
            // 
            this.objZalvovexButtonLineaCuenta.Clave = false;
            this.objZalvovexButtonLineaCuenta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonLineaCuenta.Location = new System.Drawing.Point(8, 144);
            this.objZalvovexButtonLineaCuenta.ModificableDiseño = true;
            this.objZalvovexButtonLineaCuenta.ModificableHabilitado = true;
            this.objZalvovexButtonLineaCuenta.ModificableVisible = true;
            this.objZalvovexButtonLineaCuenta.Name = "objZalvovexButtonLineaCuenta";
            this.objZalvovexButtonLineaCuenta.ZalvovexVisible = true;
            this.objZalvovexButtonLineaCuenta.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonLineaCuenta.SoloLectura = false;
            this.objZalvovexButtonLineaCuenta.TabIndex = 1;
            this.objZalvovexButtonLineaCuenta.Text = "Nueva Linea";
            this.objZalvovexButtonLineaCuenta.Click += new System.EventHandler(this.objZalvovexButtonLineaCuenta_Click);
            // 
            // objZalvovexWinGridCuentas
            // 
            this.objZalvovexWinGridCuentas.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexWinGridCuentas.Clave = false;
            this.objZalvovexWinGridCuentas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridCuentas.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGridCuentas.Location = new System.Drawing.Point(8, 176);
            this.objZalvovexWinGridCuentas.ModificableDiseño = true;
            this.objZalvovexWinGridCuentas.ModificableHabilitado = true;
            this.objZalvovexWinGridCuentas.ModificableVisible = false;
            this.objZalvovexWinGridCuentas.Name = "objZalvovexWinGridCuentas";
            this.objZalvovexWinGridCuentas.ZalvovexVisible = true;
            this.objZalvovexWinGridCuentas.Size = new System.Drawing.Size(704, 336);
            this.objZalvovexWinGridCuentas.SoloLectura = false;
            this.objZalvovexWinGridCuentas.TabIndex = 3;
            this.objZalvovexWinGridCuentas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridCuentas.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridCuentas_ClickCellButton);
            this.objZalvovexWinGridCuentas.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGridCuentas_AfterExitEditMode);
            this.objZalvovexWinGridCuentas.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridCuentas_AfterRowInsert);
            this.objZalvovexWinGridCuentas.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGridCuentas_BeforeCellDeactivate);


            // 
            // objZalvovexPanelCuentas
            // 
            this.objZalvovexPanelCuentas.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexPanelCuentas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelCuentas.Clave = false;
            this.objZalvovexPanelCuentas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexNumericEditor_Inicio);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabelRetencionIrpf);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabelRetencionGarantia);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabeIvaAplicar);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabelProvinciaRetencion);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexNumericEditor_RetGarantia);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexNumericEditor_RetIrpf);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexNumericEditor_ProvinciaRetencion);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexButton_BuscaRetencion);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_CodigoRetencion);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexButton_BuscaTipoIva);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_TipoIva);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexComboEditor_TipoIvaAplicar);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_DescripcionProvincia);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_DescripcionRetencion);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_DescripcionIva);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexButton_BuscaProvincia);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabelCodigoRetencion);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabelInicio);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabelTipoIva);
            this.objZalvovexPanelCuentas.Location = new System.Drawing.Point(8, 16);
            this.objZalvovexPanelCuentas.ModificableDiseño = true;
            this.objZalvovexPanelCuentas.ModificableHabilitado = true;
            this.objZalvovexPanelCuentas.ModificableVisible = false;
            this.objZalvovexPanelCuentas.Name = "objZalvovexPanelCuentas";
            this.objZalvovexPanelCuentas.ZalvovexVisible = true;
            this.objZalvovexPanelCuentas.Size = new System.Drawing.Size(704, 104);
            this.objZalvovexPanelCuentas.SoloLectura = false;
            this.objZalvovexPanelCuentas.TabIndex = 0;
            // 
            // objZalvovexLabelRetencionIrpf
            // 
            this.objZalvovexLabelRetencionIrpf.Clave = false;
            this.objZalvovexLabelRetencionIrpf.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelRetencionIrpf.Location = new System.Drawing.Point(568, 8);
            this.objZalvovexLabelRetencionIrpf.ModificableDiseño = true;
            this.objZalvovexLabelRetencionIrpf.ModificableHabilitado = true;
            this.objZalvovexLabelRetencionIrpf.ModificableVisible = true;
            this.objZalvovexLabelRetencionIrpf.Name = "objZalvovexLabelRetencionIrpf";
            this.objZalvovexLabelRetencionIrpf.ZalvovexVisible = true;
            this.objZalvovexLabelRetencionIrpf.Size = new System.Drawing.Size(72, 16);
            this.objZalvovexLabelRetencionIrpf.SoloLectura = false;
            this.objZalvovexLabelRetencionIrpf.TabIndex = 6;
            this.objZalvovexLabelRetencionIrpf.Text = "% Ret. IRPF";
            // 
            // objZalvovexLabelRetencionGarantia
            // 
            this.objZalvovexLabelRetencionGarantia.Clave = false;
            this.objZalvovexLabelRetencionGarantia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelRetencionGarantia.Location = new System.Drawing.Point(544, 40);
            this.objZalvovexLabelRetencionGarantia.ModificableDiseño = true;
            this.objZalvovexLabelRetencionGarantia.ModificableHabilitado = true;
            this.objZalvovexLabelRetencionGarantia.ModificableVisible = true;
            this.objZalvovexLabelRetencionGarantia.Name = "objZalvovexLabelRetencionGarantia";
            this.objZalvovexLabelRetencionGarantia.ZalvovexVisible = true;
            this.objZalvovexLabelRetencionGarantia.Size = new System.Drawing.Size(96, 14);
            this.objZalvovexLabelRetencionGarantia.SoloLectura = false;
            this.objZalvovexLabelRetencionGarantia.TabIndex = 12;
            this.objZalvovexLabelRetencionGarantia.Text = "% Ret. de garatía";
            // 
            // objZalvovexLabeIvaAplicar
            // 
            this.objZalvovexLabeIvaAplicar.Clave = false;
            this.objZalvovexLabeIvaAplicar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabeIvaAplicar.Location = new System.Drawing.Point(384, 72);
            this.objZalvovexLabeIvaAplicar.ModificableDiseño = true;
            this.objZalvovexLabeIvaAplicar.ModificableHabilitado = true;
            this.objZalvovexLabeIvaAplicar.ModificableVisible = true;
            this.objZalvovexLabeIvaAplicar.Name = "objZalvovexLabeIvaAplicar";
            this.objZalvovexLabeIvaAplicar.ZalvovexVisible = true;
            this.objZalvovexLabeIvaAplicar.Size = new System.Drawing.Size(112, 14);
            this.objZalvovexLabeIvaAplicar.SoloLectura = false;
            this.objZalvovexLabeIvaAplicar.TabIndex = 18;
            this.objZalvovexLabeIvaAplicar.Text = "Tipo de IVA a aplicar";
            // 
            // objZalvovexLabelProvinciaRetencion
            // 
            this.objZalvovexLabelProvinciaRetencion.Clave = false;
            this.objZalvovexLabelProvinciaRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelProvinciaRetencion.Location = new System.Drawing.Point(152, 40);
            this.objZalvovexLabelProvinciaRetencion.ModificableDiseño = true;
            this.objZalvovexLabelProvinciaRetencion.ModificableHabilitado = true;
            this.objZalvovexLabelProvinciaRetencion.ModificableVisible = true;
            this.objZalvovexLabelProvinciaRetencion.Name = "objZalvovexLabelProvinciaRetencion";
            this.objZalvovexLabelProvinciaRetencion.ZalvovexVisible = true;
            this.objZalvovexLabelProvinciaRetencion.Size = new System.Drawing.Size(72, 16);
            this.objZalvovexLabelProvinciaRetencion.SoloLectura = false;
            this.objZalvovexLabelProvinciaRetencion.TabIndex = 8;
            this.objZalvovexLabelProvinciaRetencion.Tag = "";
            this.objZalvovexLabelProvinciaRetencion.Text = "Provincia Ret";
            // 
            // objZalvovexNumericEditor_RetGarantia
            // 
            this.objZalvovexNumericEditor_RetGarantia.Clave = false;
            this.objZalvovexNumericEditor_RetGarantia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditor_RetGarantia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexNumericEditor_RetGarantia.Location = new System.Drawing.Point(640, 40);
            this.objZalvovexNumericEditor_RetGarantia.MaskInput = "{double:3.2}";
            this.objZalvovexNumericEditor_RetGarantia.MaxValue = 999.99;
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
            this.objZalvovexNumericEditor_RetGarantia.TabIndex = 13;
            this.objZalvovexNumericEditor_RetGarantia.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditor_RetGarantia.Value = null;
            // 
            // objZalvovexNumericEditor_RetIrpf
            // 
            this.objZalvovexNumericEditor_RetIrpf.Clave = false;
            this.objZalvovexNumericEditor_RetIrpf.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditor_RetIrpf.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexNumericEditor_RetIrpf.Location = new System.Drawing.Point(640, 8);
            this.objZalvovexNumericEditor_RetIrpf.MaskInput = "{double:3.2}";
            this.objZalvovexNumericEditor_RetIrpf.MaxValue = 999.99;
            this.objZalvovexNumericEditor_RetIrpf.MinValue = 0;
            this.objZalvovexNumericEditor_RetIrpf.ModificableDiseño = true;
            this.objZalvovexNumericEditor_RetIrpf.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_RetIrpf.ModificableVisible = true;
            this.objZalvovexNumericEditor_RetIrpf.Name = "objZalvovexNumericEditor_RetIrpf";
            this.objZalvovexNumericEditor_RetIrpf.Nullable = true;
            this.objZalvovexNumericEditor_RetIrpf.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditor_RetIrpf.PromptChar = ' ';
            this.objZalvovexNumericEditor_RetIrpf.ZalvovexVisible = true;
            this.objZalvovexNumericEditor_RetIrpf.Size = new System.Drawing.Size(56, 21);
            this.objZalvovexNumericEditor_RetIrpf.SoloLectura = false;
            this.objZalvovexNumericEditor_RetIrpf.TabIndex = 7;
            this.objZalvovexNumericEditor_RetIrpf.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditor_RetIrpf.Value = null;
            // 
            // objZalvovexNumericEditor_ProvinciaRetencion
            // 
            this.objZalvovexNumericEditor_ProvinciaRetencion.Clave = false;
            this.objZalvovexNumericEditor_ProvinciaRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditor_ProvinciaRetencion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexNumericEditor_ProvinciaRetencion.Location = new System.Drawing.Point(224, 40);
            this.objZalvovexNumericEditor_ProvinciaRetencion.MaskInput = "nn";
            this.objZalvovexNumericEditor_ProvinciaRetencion.MaxValue = 99;
            this.objZalvovexNumericEditor_ProvinciaRetencion.MinValue = 0;
            this.objZalvovexNumericEditor_ProvinciaRetencion.ModificableDiseño = true;
            this.objZalvovexNumericEditor_ProvinciaRetencion.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_ProvinciaRetencion.ModificableVisible = true;
            this.objZalvovexNumericEditor_ProvinciaRetencion.Name = "objZalvovexNumericEditor_ProvinciaRetencion";
            this.objZalvovexNumericEditor_ProvinciaRetencion.Nullable = true;
            this.objZalvovexNumericEditor_ProvinciaRetencion.PromptChar = ' ';
            this.objZalvovexNumericEditor_ProvinciaRetencion.ZalvovexVisible = true;
            this.objZalvovexNumericEditor_ProvinciaRetencion.Size = new System.Drawing.Size(48, 21);
            this.objZalvovexNumericEditor_ProvinciaRetencion.SoloLectura = false;
            this.objZalvovexNumericEditor_ProvinciaRetencion.TabIndex = 9;
            this.objZalvovexNumericEditor_ProvinciaRetencion.Value = null;
            this.objZalvovexNumericEditor_ProvinciaRetencion.ValueChanged += new System.EventHandler(this.objZalvovexNumericEditor_ProvinciaRetencion_ValueChanged);
            this.objZalvovexNumericEditor_ProvinciaRetencion.Leave += new System.EventHandler(this.objZalvovexNumericEditor_ProvinciaRetencion_Leave);
            // 
            // objZalvovexButton_BuscaRetencion
            // 
            this.objZalvovexButton_BuscaRetencion.Clave = false;
            this.objZalvovexButton_BuscaRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_BuscaRetencion.Location = new System.Drawing.Point(280, 8);
            this.objZalvovexButton_BuscaRetencion.ModificableDiseño = true;
            this.objZalvovexButton_BuscaRetencion.ModificableHabilitado = true;
            this.objZalvovexButton_BuscaRetencion.ModificableVisible = true;
            this.objZalvovexButton_BuscaRetencion.Name = "objZalvovexButton_BuscaRetencion";
            this.objZalvovexButton_BuscaRetencion.ZalvovexVisible = true;
            this.objZalvovexButton_BuscaRetencion.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButton_BuscaRetencion.SoloLectura = false;
            this.objZalvovexButton_BuscaRetencion.TabIndex = 4;
            this.objZalvovexButton_BuscaRetencion.TabStop = false;
            this.objZalvovexButton_BuscaRetencion.Click += new System.EventHandler(this.objZalvovexButton_BuscaRetencion_Click);
            // 
            // objZalvovexTextEditor_CodigoRetencion
            // 
            appearance29.TextHAlignAsString = "Right";
            this.objZalvovexTextEditor_CodigoRetencion.Appearance = appearance29;
            this.objZalvovexTextEditor_CodigoRetencion.AutoSize = false;
            this.objZalvovexTextEditor_CodigoRetencion.Clave = false;
            this.objZalvovexTextEditor_CodigoRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_CodigoRetencion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditor_CodigoRetencion.Location = new System.Drawing.Point(224, 8);
            this.objZalvovexTextEditor_CodigoRetencion.MaxLength = 2;
            this.objZalvovexTextEditor_CodigoRetencion.ModificableDiseño = true;
            this.objZalvovexTextEditor_CodigoRetencion.ModificableHabilitado = true;
            this.objZalvovexTextEditor_CodigoRetencion.ModificableVisible = false;
            this.objZalvovexTextEditor_CodigoRetencion.Name = "objZalvovexTextEditor_CodigoRetencion";
            this.objZalvovexTextEditor_CodigoRetencion.ZalvovexVisible = true;
            this.objZalvovexTextEditor_CodigoRetencion.Size = new System.Drawing.Size(48, 20);
            this.objZalvovexTextEditor_CodigoRetencion.SoloLectura = false;
            this.objZalvovexTextEditor_CodigoRetencion.TabIndex = 3;
            this.objZalvovexTextEditor_CodigoRetencion.ValueChanged += new System.EventHandler(this.objZalvovexTextEditor_CodigoRetencion_ValueChanged);
            this.objZalvovexTextEditor_CodigoRetencion.Leave += new System.EventHandler(this.objZalvovexTextEditor_CodigoRetencion_Leave);
            // 
            // objZalvovexButton_BuscaTipoIva
            // 
            this.objZalvovexButton_BuscaTipoIva.Clave = false;
            this.objZalvovexButton_BuscaTipoIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_BuscaTipoIva.Location = new System.Drawing.Point(128, 72);
            this.objZalvovexButton_BuscaTipoIva.ModificableDiseño = true;
            this.objZalvovexButton_BuscaTipoIva.ModificableHabilitado = true;
            this.objZalvovexButton_BuscaTipoIva.ModificableVisible = true;
            this.objZalvovexButton_BuscaTipoIva.Name = "objZalvovexButton_BuscaTipoIva";
            this.objZalvovexButton_BuscaTipoIva.ZalvovexVisible = true;
            this.objZalvovexButton_BuscaTipoIva.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButton_BuscaTipoIva.SoloLectura = false;
            this.objZalvovexButton_BuscaTipoIva.TabIndex = 16;
            this.objZalvovexButton_BuscaTipoIva.TabStop = false;
            this.objZalvovexButton_BuscaTipoIva.Click += new System.EventHandler(this.objZalvovexButton_BuscaTipoIva_Click);
            // 
            // objZalvovexTextEditor_TipoIva
            // 
            appearance31.TextHAlignAsString = "Right";
            this.objZalvovexTextEditor_TipoIva.Appearance = appearance31;
            this.objZalvovexTextEditor_TipoIva.AutoSize = false;
            this.objZalvovexTextEditor_TipoIva.Clave = false;
            this.objZalvovexTextEditor_TipoIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_TipoIva.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditor_TipoIva.Location = new System.Drawing.Point(56, 72);
            this.objZalvovexTextEditor_TipoIva.MaxLength = 2;
            this.objZalvovexTextEditor_TipoIva.ModificableDiseño = true;
            this.objZalvovexTextEditor_TipoIva.ModificableHabilitado = true;
            this.objZalvovexTextEditor_TipoIva.ModificableVisible = false;
            this.objZalvovexTextEditor_TipoIva.Name = "objZalvovexTextEditor_TipoIva";
            this.objZalvovexTextEditor_TipoIva.ZalvovexVisible = true;
            this.objZalvovexTextEditor_TipoIva.Size = new System.Drawing.Size(64, 20);
            this.objZalvovexTextEditor_TipoIva.SoloLectura = false;
            this.objZalvovexTextEditor_TipoIva.TabIndex = 15;
            this.objZalvovexTextEditor_TipoIva.ValueChanged += new System.EventHandler(this.objZalvovexTextEditor_TipoIva_ValueChanged);
            this.objZalvovexTextEditor_TipoIva.Leave += new System.EventHandler(this.objZalvovexTextEditor_TipoIva_Leave);
            // 
            // objZalvovexComboEditor_TipoIvaAplicar
            // 
            this.objZalvovexComboEditor_TipoIvaAplicar.Clave = false;
            this.objZalvovexComboEditor_TipoIvaAplicar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditor_TipoIvaAplicar.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditor_TipoIvaAplicar.Location = new System.Drawing.Point(496, 72);
            this.objZalvovexComboEditor_TipoIvaAplicar.MaxLength = 15;
            this.objZalvovexComboEditor_TipoIvaAplicar.ModificableDiseño = true;
            this.objZalvovexComboEditor_TipoIvaAplicar.ModificableHabilitado = true;
            this.objZalvovexComboEditor_TipoIvaAplicar.ModificableVisible = false;
            this.objZalvovexComboEditor_TipoIvaAplicar.Name = "objZalvovexComboEditor_TipoIvaAplicar";
            this.objZalvovexComboEditor_TipoIvaAplicar.ZalvovexVisible = true;
            this.objZalvovexComboEditor_TipoIvaAplicar.Size = new System.Drawing.Size(200, 21);
            this.objZalvovexComboEditor_TipoIvaAplicar.SoloLectura = false;
            this.objZalvovexComboEditor_TipoIvaAplicar.TabIndex = 19;
            // 
            // objZalvovexTextEditor_DescripcionProvincia
            // 
            this.objZalvovexTextEditor_DescripcionProvincia.AutoSize = false;
            this.objZalvovexTextEditor_DescripcionProvincia.Clave = false;
            this.objZalvovexTextEditor_DescripcionProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_DescripcionProvincia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditor_DescripcionProvincia.Location = new System.Drawing.Point(312, 40);
            this.objZalvovexTextEditor_DescripcionProvincia.ModificableDiseño = true;
            this.objZalvovexTextEditor_DescripcionProvincia.ModificableHabilitado = true;
            this.objZalvovexTextEditor_DescripcionProvincia.ModificableVisible = false;
            this.objZalvovexTextEditor_DescripcionProvincia.Name = "objZalvovexTextEditor_DescripcionProvincia";
            this.objZalvovexTextEditor_DescripcionProvincia.ReadOnly = true;
            this.objZalvovexTextEditor_DescripcionProvincia.ZalvovexVisible = true;
            this.objZalvovexTextEditor_DescripcionProvincia.Size = new System.Drawing.Size(184, 20);
            this.objZalvovexTextEditor_DescripcionProvincia.SoloLectura = true;
            this.objZalvovexTextEditor_DescripcionProvincia.TabIndex = 11;
            this.objZalvovexTextEditor_DescripcionProvincia.TabStop = false;
            // 
            // objZalvovexTextEditor_DescripcionRetencion
            // 
            this.objZalvovexTextEditor_DescripcionRetencion.AutoSize = false;
            this.objZalvovexTextEditor_DescripcionRetencion.Clave = false;
            this.objZalvovexTextEditor_DescripcionRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_DescripcionRetencion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditor_DescripcionRetencion.Location = new System.Drawing.Point(312, 8);
            this.objZalvovexTextEditor_DescripcionRetencion.ModificableDiseño = true;
            this.objZalvovexTextEditor_DescripcionRetencion.ModificableHabilitado = true;
            this.objZalvovexTextEditor_DescripcionRetencion.ModificableVisible = false;
            this.objZalvovexTextEditor_DescripcionRetencion.Name = "objZalvovexTextEditor_DescripcionRetencion";
            this.objZalvovexTextEditor_DescripcionRetencion.ReadOnly = true;
            this.objZalvovexTextEditor_DescripcionRetencion.ZalvovexVisible = true;
            this.objZalvovexTextEditor_DescripcionRetencion.Size = new System.Drawing.Size(232, 20);
            this.objZalvovexTextEditor_DescripcionRetencion.SoloLectura = true;
            this.objZalvovexTextEditor_DescripcionRetencion.TabIndex = 5;
            this.objZalvovexTextEditor_DescripcionRetencion.TabStop = false;
            // 
            // objZalvovexTextEditor_DescripcionIva
            // 
            this.objZalvovexTextEditor_DescripcionIva.AutoSize = false;
            this.objZalvovexTextEditor_DescripcionIva.Clave = false;
            this.objZalvovexTextEditor_DescripcionIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_DescripcionIva.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditor_DescripcionIva.Location = new System.Drawing.Point(160, 72);
            this.objZalvovexTextEditor_DescripcionIva.ModificableDiseño = true;
            this.objZalvovexTextEditor_DescripcionIva.ModificableHabilitado = true;
            this.objZalvovexTextEditor_DescripcionIva.ModificableVisible = false;
            this.objZalvovexTextEditor_DescripcionIva.Name = "objZalvovexTextEditor_DescripcionIva";
            this.objZalvovexTextEditor_DescripcionIva.ReadOnly = true;
            this.objZalvovexTextEditor_DescripcionIva.ZalvovexVisible = true;
            this.objZalvovexTextEditor_DescripcionIva.Size = new System.Drawing.Size(200, 20);
            this.objZalvovexTextEditor_DescripcionIva.SoloLectura = true;
            this.objZalvovexTextEditor_DescripcionIva.TabIndex = 17;
            this.objZalvovexTextEditor_DescripcionIva.TabStop = false;
            // 
            // objZalvovexButton_BuscaProvincia
            // 
            this.objZalvovexButton_BuscaProvincia.Clave = false;
            this.objZalvovexButton_BuscaProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_BuscaProvincia.Location = new System.Drawing.Point(280, 40);
            this.objZalvovexButton_BuscaProvincia.ModificableDiseño = true;
            this.objZalvovexButton_BuscaProvincia.ModificableHabilitado = true;
            this.objZalvovexButton_BuscaProvincia.ModificableVisible = true;
            this.objZalvovexButton_BuscaProvincia.Name = "objZalvovexButton_BuscaProvincia";
            this.objZalvovexButton_BuscaProvincia.ZalvovexVisible = true;
            this.objZalvovexButton_BuscaProvincia.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButton_BuscaProvincia.SoloLectura = false;
            this.objZalvovexButton_BuscaProvincia.TabIndex = 10;
            this.objZalvovexButton_BuscaProvincia.TabStop = false;
            this.objZalvovexButton_BuscaProvincia.Click += new System.EventHandler(this.objZalvovexButton_BuscaProvincia_Click);
            // 
            // objZalvovexLabelCodigoRetencion
            // 
            this.objZalvovexLabelCodigoRetencion.Clave = false;
            this.objZalvovexLabelCodigoRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigoRetencion.Location = new System.Drawing.Point(152, 8);
            this.objZalvovexLabelCodigoRetencion.ModificableDiseño = true;
            this.objZalvovexLabelCodigoRetencion.ModificableHabilitado = true;
            this.objZalvovexLabelCodigoRetencion.ModificableVisible = true;
            this.objZalvovexLabelCodigoRetencion.Name = "objZalvovexLabelCodigoRetencion";
            this.objZalvovexLabelCodigoRetencion.ZalvovexVisible = true;
            this.objZalvovexLabelCodigoRetencion.Size = new System.Drawing.Size(64, 16);
            this.objZalvovexLabelCodigoRetencion.SoloLectura = false;
            this.objZalvovexLabelCodigoRetencion.TabIndex = 2;
            this.objZalvovexLabelCodigoRetencion.Text = "Codigo Ret";
            // 
            // objZalvovexLabelInicio
            // 
            this.objZalvovexLabelInicio.Clave = false;
            this.objZalvovexLabelInicio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelInicio.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexLabelInicio.ModificableDiseño = true;
            this.objZalvovexLabelInicio.ModificableHabilitado = true;
            this.objZalvovexLabelInicio.ModificableVisible = true;
            this.objZalvovexLabelInicio.Name = "objZalvovexLabelInicio";
            this.objZalvovexLabelInicio.ZalvovexVisible = true;
            this.objZalvovexLabelInicio.Size = new System.Drawing.Size(40, 16);
            this.objZalvovexLabelInicio.SoloLectura = false;
            this.objZalvovexLabelInicio.TabIndex = 0;
            this.objZalvovexLabelInicio.Text = "Inicio";
            // 
            // objZalvovexLabelTipoIva
            // 
            this.objZalvovexLabelTipoIva.Clave = false;
            this.objZalvovexLabelTipoIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTipoIva.Location = new System.Drawing.Point(8, 72);
            this.objZalvovexLabelTipoIva.ModificableDiseño = true;
            this.objZalvovexLabelTipoIva.ModificableHabilitado = true;
            this.objZalvovexLabelTipoIva.ModificableVisible = true;
            this.objZalvovexLabelTipoIva.Name = "objZalvovexLabelTipoIva";
            this.objZalvovexLabelTipoIva.ZalvovexVisible = true;
            this.objZalvovexLabelTipoIva.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelTipoIva.SoloLectura = false;
            this.objZalvovexLabelTipoIva.TabIndex = 14;
            this.objZalvovexLabelTipoIva.Text = "Tipo Iva";


            this.ultraTabPageControl2.Controls.Add(this.objZalvovexButtonLineaPagos);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexButtonLineaDatosFinancieros);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexWinGridPagos);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexWinGridFinancieros);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexPanelFinanciero);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(732, 518);
            // 
            // objZalvovexButtonLineaPagos
            // 
            this.objZalvovexButtonLineaPagos.Clave = false;
            this.objZalvovexButtonLineaPagos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonLineaPagos.Location = new System.Drawing.Point(8, 312);
            this.objZalvovexButtonLineaPagos.ModificableDiseño = true;
            this.objZalvovexButtonLineaPagos.ModificableHabilitado = true;
            this.objZalvovexButtonLineaPagos.ModificableVisible = true;
            this.objZalvovexButtonLineaPagos.Name = "objZalvovexButtonLineaPagos";
            this.objZalvovexButtonLineaPagos.ZalvovexVisible = true;
            this.objZalvovexButtonLineaPagos.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonLineaPagos.SoloLectura = false;
            this.objZalvovexButtonLineaPagos.TabIndex = 3;
            this.objZalvovexButtonLineaPagos.Text = "Nueva Linea";
            this.objZalvovexButtonLineaPagos.Click += new System.EventHandler(this.objZalvovexButtonLineaPagos_Click);
            // 
            // objZalvovexButtonLineaDatosFinancieros
            // 
            this.objZalvovexButtonLineaDatosFinancieros.Clave = false;
            this.objZalvovexButtonLineaDatosFinancieros.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonLineaDatosFinancieros.Location = new System.Drawing.Point(8, 64);
            this.objZalvovexButtonLineaDatosFinancieros.ModificableDiseño = true;
            this.objZalvovexButtonLineaDatosFinancieros.ModificableHabilitado = true;
            this.objZalvovexButtonLineaDatosFinancieros.ModificableVisible = true;
            this.objZalvovexButtonLineaDatosFinancieros.Name = "objZalvovexButtonLineaDatosFinancieros";
            this.objZalvovexButtonLineaDatosFinancieros.ZalvovexVisible = true;
            this.objZalvovexButtonLineaDatosFinancieros.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonLineaDatosFinancieros.SoloLectura = false;
            this.objZalvovexButtonLineaDatosFinancieros.TabIndex = 1;
            this.objZalvovexButtonLineaDatosFinancieros.Text = "Nueva Linea";
            this.objZalvovexButtonLineaDatosFinancieros.Click += new System.EventHandler(this.objZalvovexButtonLineaDatosFinancieros_Click);
            // 
            // objZalvovexWinGridPagos
            // 
            this.objZalvovexWinGridPagos.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexWinGridPagos.Clave = false;
            this.objZalvovexWinGridPagos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridPagos.Location = new System.Drawing.Point(8, 344);
            this.objZalvovexWinGridPagos.ModificableDiseño = true;
            this.objZalvovexWinGridPagos.ModificableHabilitado = true;
            this.objZalvovexWinGridPagos.ModificableVisible = false;
            this.objZalvovexWinGridPagos.Name = "objZalvovexWinGridPagos";
            this.objZalvovexWinGridPagos.ZalvovexVisible = true;
            this.objZalvovexWinGridPagos.Size = new System.Drawing.Size(704, 168);
            this.objZalvovexWinGridPagos.SoloLectura = false;
            this.objZalvovexWinGridPagos.TabIndex = 4;
            this.objZalvovexWinGridPagos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridPagos.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridPagos_AfterRowInsert);


            // 
            // objZalvovexWinGridFinancieros
            // 
            this.objZalvovexWinGridFinancieros.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexWinGridFinancieros.Clave = false;
            this.objZalvovexWinGridFinancieros.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridFinancieros.Location = new System.Drawing.Point(8, 96);
            this.objZalvovexWinGridFinancieros.ModificableDiseño = true;
            this.objZalvovexWinGridFinancieros.ModificableHabilitado = true;
            this.objZalvovexWinGridFinancieros.ModificableVisible = false;
            this.objZalvovexWinGridFinancieros.Name = "objZalvovexWinGridFinancieros";
            this.objZalvovexWinGridFinancieros.ZalvovexVisible = true;
            this.objZalvovexWinGridFinancieros.Size = new System.Drawing.Size(704, 200);
            this.objZalvovexWinGridFinancieros.SoloLectura = false;
            this.objZalvovexWinGridFinancieros.TabIndex = 2;
            this.objZalvovexWinGridFinancieros.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridFinancieros.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridFinancieros_ClickCellButton);
            this.objZalvovexWinGridFinancieros.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridFinancieros_AfterRowInsert);
            this.objZalvovexWinGridFinancieros.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGridFinancieros_BeforeCellDeactivate);


            // 
            // objZalvovexPanelFinanciero
            // 
            this.objZalvovexPanelFinanciero.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexPanelFinanciero.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelFinanciero.Clave = false;
            this.objZalvovexPanelFinanciero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexButton_BuscaFormaPago);
            this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexTextEditor_FormaPago);
            this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexLabelFormaPago);
            this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexTextEditorDescripcionPago);
            this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexTextEditorNumeroRegistroFinanciero);
            this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexLabelNumeroRegistroFinanciero);
            this.objZalvovexPanelFinanciero.Location = new System.Drawing.Point(8, 16);
            this.objZalvovexPanelFinanciero.ModificableDiseño = true;
            this.objZalvovexPanelFinanciero.ModificableHabilitado = true;
            this.objZalvovexPanelFinanciero.ModificableVisible = false;
            this.objZalvovexPanelFinanciero.Name = "objZalvovexPanelFinanciero";
            this.objZalvovexPanelFinanciero.ZalvovexVisible = true;
            this.objZalvovexPanelFinanciero.Size = new System.Drawing.Size(608, 32);
            this.objZalvovexPanelFinanciero.SoloLectura = false;
            this.objZalvovexPanelFinanciero.TabIndex = 0;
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
            appearance28.TextHAlignAsString = "Right";
            this.objZalvovexTextEditor_FormaPago.Appearance = appearance28;
            this.objZalvovexTextEditor_FormaPago.AutoSize = false;
            this.objZalvovexTextEditor_FormaPago.Clave = false;
            this.objZalvovexTextEditor_FormaPago.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_FormaPago.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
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
            this.objZalvovexLabelFormaPago.Location = new System.Drawing.Point(8, 8);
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
            this.objZalvovexTextEditorDescripcionPago.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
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
            // objZalvovexTextEditorNumeroRegistroFinanciero
            // 
            this.objZalvovexTextEditorNumeroRegistroFinanciero.AutoSize = false;
        }






        #endregion
    }
}
