using System;
using Zalvovex.Interfaces;

namespace ORATHOR.Pruebas
{
    /// <summary>
    /// Formulario de la tabla Productos
    /// </summary>
    public partial class PruebaFormProductos : ZalvovexFormPersonalizable
    {

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart7()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            this.objZalvovexTextEditorObservacionTasador.Location = new System.Drawing.Point(546, 24);
            this.objZalvovexTextEditorObservacionTasador.MaxLength = 2000;
            this.objZalvovexTextEditorObservacionTasador.ModificableDiseño = true;
            this.objZalvovexTextEditorObservacionTasador.ModificableHabilitado = true;
            this.objZalvovexTextEditorObservacionTasador.ModificableVisible = true;
            this.objZalvovexTextEditorObservacionTasador.Multiline = true;
            this.objZalvovexTextEditorObservacionTasador.Name = "objZalvovexTextEditorObservacionTasador";
            this.objZalvovexTextEditorObservacionTasador.ZalvovexVisible = true;
            this.objZalvovexTextEditorObservacionTasador.Size = new System.Drawing.Size(216, 84);
            this.objZalvovexTextEditorObservacionTasador.SoloLectura = false;
            this.objZalvovexTextEditorObservacionTasador.TabIndex = 9;
            // 
            // objZalvovexLabelValorVentaRapida
            // 
            this.objZalvovexLabelValorVentaRapida.Clave = false;
            this.objZalvovexLabelValorVentaRapida.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelValorVentaRapida.Location = new System.Drawing.Point(6, 64);
            this.objZalvovexLabelValorVentaRapida.ModificableDiseño = true;
            this.objZalvovexLabelValorVentaRapida.ModificableHabilitado = true;
            this.objZalvovexLabelValorVentaRapida.ModificableVisible = true;
            this.objZalvovexLabelValorVentaRapida.Name = "objZalvovexLabelValorVentaRapida";
            this.objZalvovexLabelValorVentaRapida.ZalvovexVisible = true;
            this.objZalvovexLabelValorVentaRapida.Size = new System.Drawing.Size(106, 14);
            this.objZalvovexLabelValorVentaRapida.SoloLectura = false;
            this.objZalvovexLabelValorVentaRapida.TabIndex = 4;
            this.objZalvovexLabelValorVentaRapida.Text = "Valor Venta Rápida";
            // 
            // objZalvovexCurrencyEditorValorVentaRapida
            // 
            this.objZalvovexCurrencyEditorValorVentaRapida.AutoSize = false;
            this.objZalvovexCurrencyEditorValorVentaRapida.Clave = false;
            this.objZalvovexCurrencyEditorValorVentaRapida.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorValorVentaRapida.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorValorVentaRapida.Location = new System.Drawing.Point(112, 57);
            this.objZalvovexCurrencyEditorValorVentaRapida.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorValorVentaRapida.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorValorVentaRapida.ModificableVisible = true;
            this.objZalvovexCurrencyEditorValorVentaRapida.Name = "objZalvovexCurrencyEditorValorVentaRapida";
            this.objZalvovexCurrencyEditorValorVentaRapida.PromptChar = ' ';
            this.objZalvovexCurrencyEditorValorVentaRapida.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorValorVentaRapida.Size = new System.Drawing.Size(108, 21);
            this.objZalvovexCurrencyEditorValorVentaRapida.SoloLectura = false;
            this.objZalvovexCurrencyEditorValorVentaRapida.TabIndex = 5;
            this.objZalvovexCurrencyEditorValorVentaRapida.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexWinGridComentarios);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButtonNuevaLinea);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(788, 494);
            // 
            // objZalvovexWinGridComentarios
            // 
            this.objZalvovexWinGridComentarios.Clave = false;
            this.objZalvovexWinGridComentarios.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridComentarios.Location = new System.Drawing.Point(8, 40);
            this.objZalvovexWinGridComentarios.ModificableDiseño = true;
            this.objZalvovexWinGridComentarios.ModificableHabilitado = true;
            this.objZalvovexWinGridComentarios.ModificableVisible = true;
            this.objZalvovexWinGridComentarios.Name = "objZalvovexWinGridComentarios";
            this.objZalvovexWinGridComentarios.ZalvovexVisible = true;
            this.objZalvovexWinGridComentarios.Size = new System.Drawing.Size(776, 328);
            this.objZalvovexWinGridComentarios.SoloLectura = false;
            this.objZalvovexWinGridComentarios.TabIndex = 1;
            this.objZalvovexWinGridComentarios.Text = "Comentarios";
            this.objZalvovexWinGridComentarios.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridComentarios.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridComentarios_ClickCellButton);
            // 
            // objZalvovexButtonNuevaLinea
            // 
            this.objZalvovexButtonNuevaLinea.Clave = false;
            this.objZalvovexButtonNuevaLinea.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevaLinea.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexButtonNuevaLinea.ModificableDiseño = true;
            this.objZalvovexButtonNuevaLinea.ModificableHabilitado = true;
            this.objZalvovexButtonNuevaLinea.ModificableVisible = true;
            this.objZalvovexButtonNuevaLinea.Name = "objZalvovexButtonNuevaLinea";
            this.objZalvovexButtonNuevaLinea.ZalvovexVisible = true;
            this.objZalvovexButtonNuevaLinea.Size = new System.Drawing.Size(94, 23);
            this.objZalvovexButtonNuevaLinea.SoloLectura = false;
            this.objZalvovexButtonNuevaLinea.TabIndex = 0;
            this.objZalvovexButtonNuevaLinea.Text = "Nueva Linea";
            this.objZalvovexButtonNuevaLinea.Click += new System.EventHandler(this.objZalvovexButtonNuevaLinea_Click);
            // 
            // objZalvovexPanelProducto_1
            // 
            this.objZalvovexPanelProducto_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelProducto_1.Clave = false;
            this.objZalvovexPanelProducto_1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelProducto_1.Controls.Add(this.objZalvovexButtonVerPromocion);
            this.objZalvovexPanelProducto_1.Controls.Add(this.objZalvovexTextEditorDescripcionCompletaPromo);
            this.objZalvovexPanelProducto_1.Controls.Add(this.objZalvovexTextEditorDescripcionPromocion);
            this.objZalvovexPanelProducto_1.Controls.Add(this.objZalvovexButtonBusquedaCodigoPromocion);
            this.objZalvovexPanelProducto_1.Controls.Add(this.objZalvovexTextEditorCodigoPromocion);
            this.objZalvovexPanelProducto_1.Controls.Add(this.objZalvovexLabelCodigoPromocion);
            this.objZalvovexPanelProducto_1.Location = new System.Drawing.Point(276, 42);
            this.objZalvovexPanelProducto_1.ModificableDiseño = true;
            this.objZalvovexPanelProducto_1.ModificableHabilitado = true;
            this.objZalvovexPanelProducto_1.ModificableVisible = true;
            this.objZalvovexPanelProducto_1.Name = "objZalvovexPanelProducto_1";
            this.objZalvovexPanelProducto_1.ZalvovexVisible = true;
            this.objZalvovexPanelProducto_1.Size = new System.Drawing.Size(408, 66);
            this.objZalvovexPanelProducto_1.SoloLectura = false;
            this.objZalvovexPanelProducto_1.TabIndex = 1; 

            // 
            // objZalvovexButtonVerPromocion
            // 
            this.objZalvovexButtonVerPromocion.Clave = false;
            this.objZalvovexButtonVerPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonVerPromocion.Location = new System.Drawing.Point(312, 33);
            this.objZalvovexButtonVerPromocion.ModificableDiseño = true;
            this.objZalvovexButtonVerPromocion.ModificableHabilitado = true;
            this.objZalvovexButtonVerPromocion.ModificableVisible = true;
            this.objZalvovexButtonVerPromocion.Name = "objZalvovexButtonVerPromocion";
            this.objZalvovexButtonVerPromocion.ZalvovexVisible = true;
            this.objZalvovexButtonVerPromocion.Size = new System.Drawing.Size(90, 23);
            this.objZalvovexButtonVerPromocion.SoloLectura = false;
            this.objZalvovexButtonVerPromocion.TabIndex = 6;
            this.objZalvovexButtonVerPromocion.TabStop = false;
            this.objZalvovexButtonVerPromocion.Text = "Promoción";
            this.objZalvovexButtonVerPromocion.Click += new System.EventHandler(this.objZalvovexButtonVerPromocion_Click);
            // 
            // objZalvovexTextEditorDescripcionCompletaPromo
            // 
            this.objZalvovexTextEditorDescripcionCompletaPromo.AutoSize = false;
            this.objZalvovexTextEditorDescripcionCompletaPromo.Clave = false;
            this.objZalvovexTextEditorDescripcionCompletaPromo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionCompletaPromo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionCompletaPromo.Location = new System.Drawing.Point(6, 36);
            this.objZalvovexTextEditorDescripcionCompletaPromo.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionCompletaPromo.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionCompletaPromo.ModificableVisible = true;
            this.objZalvovexTextEditorDescripcionCompletaPromo.Name = "objZalvovexTextEditorDescripcionCompletaPromo";
            this.objZalvovexTextEditorDescripcionCompletaPromo.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionCompletaPromo.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionCompletaPromo.Size = new System.Drawing.Size(294, 20);
            this.objZalvovexTextEditorDescripcionCompletaPromo.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionCompletaPromo.TabIndex = 4;
            this.objZalvovexTextEditorDescripcionCompletaPromo.TabStop = false;
            // 
            // objZalvovexTextEditorDescripcionPromocion
            // 
            this.objZalvovexTextEditorDescripcionPromocion.AutoSize = false;
            this.objZalvovexTextEditorDescripcionPromocion.Clave = false;
            this.objZalvovexTextEditorDescripcionPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionPromocion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionPromocion.Location = new System.Drawing.Point(210, 6);
            this.objZalvovexTextEditorDescripcionPromocion.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionPromocion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionPromocion.ModificableVisible = true;
            this.objZalvovexTextEditorDescripcionPromocion.Name = "objZalvovexTextEditorDescripcionPromocion";
            this.objZalvovexTextEditorDescripcionPromocion.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionPromocion.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionPromocion.Size = new System.Drawing.Size(192, 20);
            this.objZalvovexTextEditorDescripcionPromocion.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionPromocion.TabIndex = 3;
            this.objZalvovexTextEditorDescripcionPromocion.TabStop = false;
            // 
            // objZalvovexButtonBusquedaCodigoPromocion
            // 
            this.objZalvovexButtonBusquedaCodigoPromocion.Clave = false;
            this.objZalvovexButtonBusquedaCodigoPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaCodigoPromocion.Location = new System.Drawing.Point(180, 2);
            this.objZalvovexButtonBusquedaCodigoPromocion.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaCodigoPromocion.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaCodigoPromocion.ModificableVisible = true;
            this.objZalvovexButtonBusquedaCodigoPromocion.Name = "objZalvovexButtonBusquedaCodigoPromocion";
            this.objZalvovexButtonBusquedaCodigoPromocion.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaCodigoPromocion.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaCodigoPromocion.SoloLectura = false;
            this.objZalvovexButtonBusquedaCodigoPromocion.TabIndex = 2;
            this.objZalvovexButtonBusquedaCodigoPromocion.TabStop = false;
            this.objZalvovexButtonBusquedaCodigoPromocion.Text = "B";
            this.objZalvovexButtonBusquedaCodigoPromocion.Click += new System.EventHandler(this.objZalvovexButtonBusquedaCodigoPromocion_Click);
            // 
            // objZalvovexTextEditorCodigoPromocion
            // 
            this.objZalvovexTextEditorCodigoPromocion.AutoSize = false;
            this.objZalvovexTextEditorCodigoPromocion.Clave = false;
            this.objZalvovexTextEditorCodigoPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoPromocion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoPromocion.Location = new System.Drawing.Point(72, 6);
            this.objZalvovexTextEditorCodigoPromocion.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoPromocion.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoPromocion.ModificableVisible = true;
            this.objZalvovexTextEditorCodigoPromocion.Name = "objZalvovexTextEditorCodigoPromocion";
            this.objZalvovexTextEditorCodigoPromocion.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoPromocion.Size = new System.Drawing.Size(106, 20);
            this.objZalvovexTextEditorCodigoPromocion.SoloLectura = false;
            this.objZalvovexTextEditorCodigoPromocion.TabIndex = 1;
            this.objZalvovexTextEditorCodigoPromocion.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoPromocion_Leave);
            // 
            // objZalvovexLabelCodigoPromocion
            // 
            this.objZalvovexLabelCodigoPromocion.Clave = false;
            this.objZalvovexLabelCodigoPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigoPromocion.Location = new System.Drawing.Point(6, 12);
            this.objZalvovexLabelCodigoPromocion.ModificableDiseño = true;
            this.objZalvovexLabelCodigoPromocion.ModificableHabilitado = true;
            this.objZalvovexLabelCodigoPromocion.ModificableVisible = true;
            this.objZalvovexLabelCodigoPromocion.Name = "objZalvovexLabelCodigoPromocion";
            this.objZalvovexLabelCodigoPromocion.ZalvovexVisible = true;
            this.objZalvovexLabelCodigoPromocion.Size = new System.Drawing.Size(64, 14);
            this.objZalvovexLabelCodigoPromocion.SoloLectura = false;
            this.objZalvovexLabelCodigoPromocion.TabIndex = 0;
            this.objZalvovexLabelCodigoPromocion.Text = "Promoción";
            // 
            // objZalvovexButtonBusquedaCodigoProducto
            // 
            this.objZalvovexButtonBusquedaCodigoProducto.Clave = false;
            this.objZalvovexButtonBusquedaCodigoProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaCodigoProducto.Location = new System.Drawing.Point(228, 4);
            this.objZalvovexButtonBusquedaCodigoProducto.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaCodigoProducto.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaCodigoProducto.ModificableVisible = true;
            this.objZalvovexButtonBusquedaCodigoProducto.Name = "objZalvovexButtonBusquedaCodigoProducto";
            this.objZalvovexButtonBusquedaCodigoProducto.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaCodigoProducto.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaCodigoProducto.SoloLectura = false;
            this.objZalvovexButtonBusquedaCodigoProducto.TabIndex = 2;
            this.objZalvovexButtonBusquedaCodigoProducto.TabStop = false;
            this.objZalvovexButtonBusquedaCodigoProducto.Text = "B";
            this.objZalvovexButtonBusquedaCodigoProducto.Click += new System.EventHandler(this.objZalvovexButtonBusquedaCodigoProducto_Click);
            // 
            // objZalvovexTextEditorCodigoProducto
            // 
            this.objZalvovexTextEditorCodigoProducto.AutoSize = false;
            this.objZalvovexTextEditorCodigoProducto.Clave = false;
            this.objZalvovexTextEditorCodigoProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoProducto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoProducto.Location = new System.Drawing.Point(102, 6);
            this.objZalvovexTextEditorCodigoProducto.MaxLength = 10;
            this.objZalvovexTextEditorCodigoProducto.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoProducto.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoProducto.ModificableVisible = true;
            this.objZalvovexTextEditorCodigoProducto.Name = "objZalvovexTextEditorCodigoProducto";
            this.objZalvovexTextEditorCodigoProducto.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoProducto.Size = new System.Drawing.Size(120, 20);
            this.objZalvovexTextEditorCodigoProducto.SoloLectura = false;
            this.objZalvovexTextEditorCodigoProducto.TabIndex = 1;
            this.objZalvovexTextEditorCodigoProducto.Text = "WWWWWWWWWW";
            this.objZalvovexTextEditorCodigoProducto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.objZalvovexTextEditorCodigoProducto_KeyDown);
            this.objZalvovexTextEditorCodigoProducto.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoProducto_Leave);
            // 
            // objZalvovexLabelCodigoProducto
            // 
            this.objZalvovexLabelCodigoProducto.Clave = false;
            this.objZalvovexLabelCodigoProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigoProducto.Location = new System.Drawing.Point(6, 9);
            this.objZalvovexLabelCodigoProducto.ModificableDiseño = true;
            this.objZalvovexLabelCodigoProducto.ModificableHabilitado = true;
            this.objZalvovexLabelCodigoProducto.ModificableVisible = true;
            this.objZalvovexLabelCodigoProducto.Name = "objZalvovexLabelCodigoProducto";
            this.objZalvovexLabelCodigoProducto.ZalvovexVisible = true;
            this.objZalvovexLabelCodigoProducto.Size = new System.Drawing.Size(80, 14);
            this.objZalvovexLabelCodigoProducto.SoloLectura = false;
            this.objZalvovexLabelCodigoProducto.TabIndex = 0;
            this.objZalvovexLabelCodigoProducto.Text = "Cód Producto";
            // 
            // objZalvovexTabControlProductos
            // 
            this.objZalvovexTabControlProductos.Clave = false;
            this.objZalvovexTabControlProductos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabSharedControlsPage1);
            this.objZalvovexTabControlProductos.Controls.Add(this.objUltraTabPageControlProductos);
            this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl2);
            this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl3);
            this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl4);
            this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl1);
            this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl5);
            this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl6);
            this.objZalvovexTabControlProductos.Location = new System.Drawing.Point(-1, 114);
            this.objZalvovexTabControlProductos.ModificableDiseño = true;
            this.objZalvovexTabControlProductos.ModificableHabilitado = true;
            this.objZalvovexTabControlProductos.ModificableVisible = true;
            this.objZalvovexTabControlProductos.Name = "objZalvovexTabControlProductos";
            this.objZalvovexTabControlProductos.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.objZalvovexTabControlProductos.ZalvovexVisible = true;
            this.objZalvovexTabControlProductos.Size = new System.Drawing.Size(792, 520);
            this.objZalvovexTabControlProductos.SoloLectura = false;
            this.objZalvovexTabControlProductos.TabIndex = 2;
            ultraTab10.Key = "Producto";
            ultraTab10.TabPage = this.objUltraTabPageControlProductos;
            ultraTab10.Text = "Producto";
            ultraTab3.Key = "Carac1";
            ultraTab3.TabPage = this.ultraTabPageControl2;
            ultraTab3.Text = "Características (1)";
            ultraTab4.Key = "Carac2";
            ultraTab4.TabPage = this.ultraTabPageControl3;
            ultraTab4.Text = "Características (2)";
            ultraTab5.Key = "Carac3";
            ultraTab5.TabPage = this.ultraTabPageControl6;
            ultraTab5.Text = "Características (3)";
            ultraTab6.Key = "Confid";
            ultraTab6.TabPage = this.ultraTabPageControl4;
            ultraTab6.Text = "Intermediación";
            ultraTab7.Key = "Corretaje";
            ultraTab7.TabPage = this.ultraTabPageControl5;
            ultraTab7.Text = "Corretaje";
            ultraTab9.Key = "Comen";
            ultraTab9.TabPage = this.ultraTabPageControl1;
            ultraTab9.Text = "Comentarios";
            this.objZalvovexTabControlProductos.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab10,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab9});
            this.objZalvovexTabControlProductos.TabStop = false;
            this.objZalvovexTabControlProductos.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.objZalvovexTabControlProductos_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(788, 494);
            // 
            // objZalvovexButtonNuevoRegistro
            // 
            this.objZalvovexButtonNuevoRegistro.Clave = false;
            this.objZalvovexButtonNuevoRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevoRegistro.Location = new System.Drawing.Point(8, 6);
            this.objZalvovexButtonNuevoRegistro.ModificableDiseño = true;
            this.objZalvovexButtonNuevoRegistro.ModificableHabilitado = true;
            this.objZalvovexButtonNuevoRegistro.ModificableVisible = true;
            this.objZalvovexButtonNuevoRegistro.Name = "objZalvovexButtonNuevoRegistro";
            this.objZalvovexButtonNuevoRegistro.ZalvovexVisible = true;
            this.objZalvovexButtonNuevoRegistro.Size = new System.Drawing.Size(112, 23);
            this.objZalvovexButtonNuevoRegistro.SoloLectura = false;
            this.objZalvovexButtonNuevoRegistro.TabIndex = 3;
            this.objZalvovexButtonNuevoRegistro.Text = "Nuevo Registro";
            this.objZalvovexButtonNuevoRegistro.Visible = false;
            this.objZalvovexButtonNuevoRegistro.Click += new System.EventHandler(this.objZalvovexButtonNuevoRegistro_Click);
            // 
            // objZalvovexLabelDe
            // 
            appearance.TextHAlignAsString = "Left";
            this.objZalvovexLabelDe.Appearance = appearance;
            this.objZalvovexLabelDe.Clave = false;
            this.objZalvovexLabelDe.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDe.Location = new System.Drawing.Point(582, 10);
            this.objZalvovexLabelDe.ModificableDiseño = true;
            this.objZalvovexLabelDe.ModificableHabilitado = true;
            this.objZalvovexLabelDe.ModificableVisible = true;
            this.objZalvovexLabelDe.Name = "objZalvovexLabelDe";
            this.objZalvovexLabelDe.ZalvovexVisible = true;
            this.objZalvovexLabelDe.Size = new System.Drawing.Size(19, 14);
            this.objZalvovexLabelDe.SoloLectura = false;
            this.objZalvovexLabelDe.TabIndex = 10;
            this.objZalvovexLabelDe.Text = "de";
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(378, 6);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 6;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(288, 6);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(90, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 5;
            this.objZalvovexButtonConfirmar.Text = "Confirmar";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexButtonEliminar
            // 
            this.objZalvovexButtonEliminar.Clave = false;
            this.objZalvovexButtonEliminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonEliminar.Location = new System.Drawing.Point(204, 6);
            this.objZalvovexButtonEliminar.ModificableDiseño = true;
            this.objZalvovexButtonEliminar.ModificableHabilitado = true;
            this.objZalvovexButtonEliminar.ModificableVisible = true;
            this.objZalvovexButtonEliminar.Name = "objZalvovexButtonEliminar";
            this.objZalvovexButtonEliminar.ZalvovexVisible = true;
            this.objZalvovexButtonEliminar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButtonEliminar.SoloLectura = false;
            this.objZalvovexButtonEliminar.TabIndex = 4;
            this.objZalvovexButtonEliminar.Text = "Eliminar";
            this.objZalvovexButtonEliminar.Click += new System.EventHandler(this.objZalvovexButtonEliminar_Click);
            // 
            // objZalvovexButtonUltimo
            // 
            this.objZalvovexButtonUltimo.Clave = false;
            this.objZalvovexButtonUltimo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonUltimo.Location = new System.Drawing.Point(654, 6);
            this.objZalvovexButtonUltimo.ModificableDiseño = true;
            this.objZalvovexButtonUltimo.ModificableHabilitado = true;
            this.objZalvovexButtonUltimo.ModificableVisible = true;
            this.objZalvovexButtonUltimo.Name = "objZalvovexButtonUltimo";
            this.objZalvovexButtonUltimo.ZalvovexVisible = true;
            this.objZalvovexButtonUltimo.Size = new System.Drawing.Size(32, 23);
            this.objZalvovexButtonUltimo.SoloLectura = false;
            this.objZalvovexButtonUltimo.TabIndex = 13;
            this.objZalvovexButtonUltimo.Text = ">>";
            this.objZalvovexButtonUltimo.Click += new System.EventHandler(this.objZalvovexButtonUltimo_Click);
            // 
            // objZalvovexButtonAdelante
            // 
            this.objZalvovexButtonAdelante.Clave = false;
            this.objZalvovexButtonAdelante.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAdelante.Location = new System.Drawing.Point(630, 6);
            this.objZalvovexButtonAdelante.ModificableDiseño = true;
            this.objZalvovexButtonAdelante.ModificableHabilitado = true;
            this.objZalvovexButtonAdelante.ModificableVisible = true;
            this.objZalvovexButtonAdelante.Name = "objZalvovexButtonAdelante";
            this.objZalvovexButtonAdelante.ZalvovexVisible = true;
            this.objZalvovexButtonAdelante.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAdelante.SoloLectura = false;
            this.objZalvovexButtonAdelante.TabIndex = 12;
            this.objZalvovexButtonAdelante.Text = ">";
            this.objZalvovexButtonAdelante.Click += new System.EventHandler(this.objZalvovexButtonAdelante_Click);
            // 
            // objZalvovexButtonAtras
            // 
            this.objZalvovexButtonAtras.Clave = false;
            this.objZalvovexButtonAtras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAtras.Location = new System.Drawing.Point(506, 6);
            this.objZalvovexButtonAtras.ModificableDiseño = true;
            this.objZalvovexButtonAtras.ModificableHabilitado = true;
            this.objZalvovexButtonAtras.ModificableVisible = true;
            this.objZalvovexButtonAtras.Name = "objZalvovexButtonAtras";
            this.objZalvovexButtonAtras.ZalvovexVisible = true;
            this.objZalvovexButtonAtras.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAtras.SoloLectura = false;
            this.objZalvovexButtonAtras.TabIndex = 8;
            this.objZalvovexButtonAtras.Text = "<";
            this.objZalvovexButtonAtras.Click += new System.EventHandler(this.objZalvovexButtonAtras_Click);
            // 
            // objZalvovexButtonPrimero
            // 
            this.objZalvovexButtonPrimero.Clave = false;
            this.objZalvovexButtonPrimero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonPrimero.Location = new System.Drawing.Point(472, 6);
            this.objZalvovexButtonPrimero.ModificableDiseño = true;
            this.objZalvovexButtonPrimero.ModificableHabilitado = true;
            this.objZalvovexButtonPrimero.ModificableVisible = true;
            this.objZalvovexButtonPrimero.Name = "objZalvovexButtonPrimero";
            this.objZalvovexButtonPrimero.ZalvovexVisible = true;
            this.objZalvovexButtonPrimero.Size = new System.Drawing.Size(33, 23);
            this.objZalvovexButtonPrimero.SoloLectura = false;
            this.objZalvovexButtonPrimero.TabIndex = 7;
            this.objZalvovexButtonPrimero.Text = "<<";
            this.objZalvovexButtonPrimero.Click += new System.EventHandler(this.objZalvovexButtonPrimero_Click);
            // 
            // objZalvovexLabelNumeroRegistro
            // 
            appearance22.TextHAlignAsString = "Left";
            this.objZalvovexLabelNumeroRegistro.Appearance = appearance22;
            this.objZalvovexLabelNumeroRegistro.Clave = false;
            this.objZalvovexLabelNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroRegistro.Location = new System.Drawing.Point(600, 10);
            this.objZalvovexLabelNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexLabelNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroRegistro.ModificableVisible = true;
            this.objZalvovexLabelNumeroRegistro.Name = "objZalvovexLabelNumeroRegistro";
            this.objZalvovexLabelNumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexLabelNumeroRegistro.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexLabelNumeroRegistro.SoloLectura = false;
            this.objZalvovexLabelNumeroRegistro.TabIndex = 11;
            this.objZalvovexLabelNumeroRegistro.Text = "9999";
            // 
            // objZalvovexTextEditorNumeroRegistro
            // 
            appearance23.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance23.ForeColorDisabled = System.Drawing.Color.Black;
            this.objZalvovexTextEditorNumeroRegistro.Appearance = appearance23;
            this.objZalvovexTextEditorNumeroRegistro.AutoSize = false;
            this.objZalvovexTextEditorNumeroRegistro.Clave = false;
            this.objZalvovexTextEditorNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumeroRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNumeroRegistro.Enabled = false;
            this.objZalvovexTextEditorNumeroRegistro.Location = new System.Drawing.Point(531, 7);
            this.objZalvovexTextEditorNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableVisible = true;
            this.objZalvovexTextEditorNumeroRegistro.Name = "objZalvovexTextEditorNumeroRegistro";
            this.objZalvovexTextEditorNumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumeroRegistro.Size = new System.Drawing.Size(45, 20);
            this.objZalvovexTextEditorNumeroRegistro.SoloLectura = false;
            this.objZalvovexTextEditorNumeroRegistro.TabIndex = 9;
            // 
            // objZalvovexUltraPictureBoxImagenPreliminar
            // 
            this.objZalvovexUltraPictureBoxImagenPreliminar.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxImagenPreliminar.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexUltraPictureBoxImagenPreliminar.Clave = false;
            this.objZalvovexUltraPictureBoxImagenPreliminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxImagenPreliminar.Location = new System.Drawing.Point(690, 6);
            this.objZalvovexUltraPictureBoxImagenPreliminar.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxImagenPreliminar.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxImagenPreliminar.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxImagenPreliminar.Name = "objZalvovexUltraPictureBoxImagenPreliminar";
            this.objZalvovexUltraPictureBoxImagenPreliminar.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxImagenPreliminar.Size = new System.Drawing.Size(96, 72);
            this.objZalvovexUltraPictureBoxImagenPreliminar.SoloLectura = false;
            this.objZalvovexUltraPictureBoxImagenPreliminar.TabIndex = 14;
            // 
            // objZalvovexPanelProductos
            // 
            this.objZalvovexPanelProductos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelProductos.Clave = false;
            this.objZalvovexPanelProductos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelProductos.Controls.Add(this.objZalvovexLabelCodigoProducto);
            this.objZalvovexPanelProductos.Controls.Add(this.objZalvovexButtonBusquedaCodigoProducto);
            this.objZalvovexPanelProductos.Controls.Add(this.objZalvovexTextEditorCodigoProducto);
            this.objZalvovexPanelProductos.Location = new System.Drawing.Point(6, 42);
            this.objZalvovexPanelProductos.ModificableDiseño = true;
            this.objZalvovexPanelProductos.ModificableHabilitado = true;
            this.objZalvovexPanelProductos.ModificableVisible = true;
            this.objZalvovexPanelProductos.Name = "objZalvovexPanelProductos";
            this.objZalvovexPanelProductos.ZalvovexVisible = true;
            this.objZalvovexPanelProductos.Size = new System.Drawing.Size(262, 33);
            this.objZalvovexPanelProductos.SoloLectura = false;
            this.objZalvovexPanelProductos.TabIndex = 0;
            // 
            // objErrorProviderNumeroDormitorios
            // 
            this.objErrorProviderNumeroDormitorios.ContainerControl = this;
            // 
            // objErrorProviderCodigoPromocion
            // 
            this.objErrorProviderCodigoPromocion.ContainerControl = this;
            // 
            // objErrorProviderCodigoProducto
            // 
            this.objErrorProviderCodigoProducto.ContainerControl = this;
            // 
            // objErrorProviderPortal
            // 
            this.objErrorProviderPortal.ContainerControl = this;
            // 
            // objErrorProviderPlanta
            // 
            this.objErrorProviderPlanta.ContainerControl = this;
            // 
            // objErrorProviderLetra
            // 
            this.objErrorProviderLetra.ContainerControl = this;
            // 
            // objErrorProviderProducto
            // 
            this.objErrorProviderProducto.ContainerControl = this;
            // 
            // objErrorProviderBloque
            // 
            this.objErrorProviderBloque.ContainerControl = this;
            // 
            // objErrorProviderGlobal
            // 
            this.objErrorProviderGlobal.ContainerControl = this;
            // 
            // objshmButtonReservar
            // 
            this.objshmButtonReservar.Clave = false;
            this.objshmButtonReservar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmButtonReservar.Location = new System.Drawing.Point(120, 6);
            this.objshmButtonReservar.ModificableDiseño = true;
            this.objshmButtonReservar.ModificableHabilitado = true;
            this.objshmButtonReservar.ModificableVisible = true;
            this.objshmButtonReservar.Name = "objshmButtonReservar";
            this.objshmButtonReservar.ZalvovexVisible = true;
            this.objshmButtonReservar.Size = new System.Drawing.Size(84, 23);
            this.objshmButtonReservar.SoloLectura = false;
            this.objshmButtonReservar.TabIndex = 15;
            this.objshmButtonReservar.Text = "Reservar";
            this.objshmButtonReservar.Click += new System.EventHandler(this.objshmButtonReservar_Click);
            // 
            // objErrorProviderCaracteristicaGen
            // 
            this.objErrorProviderCaracteristicaGen.ContainerControl = this;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // objErrorProviderPostal
            // 
            this.objErrorProviderPostal.ContainerControl = this;
            // 
            // objErrorProviderVentaAlquiler
            // 
            this.objErrorProviderVentaAlquiler.ContainerControl = this;
            // 
            // objErrorProviderTipoProducto
            // 
            this.objErrorProviderTipoProducto.ContainerControl = this;
            // 
            // objErrorProviderCategoriaProducto
            // 
            this.objErrorProviderCategoriaProducto.ContainerControl = this;
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // PruebaFormProductos
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(792, 509);
            this.Controls.Add(this.objshmButtonReservar);
            this.Controls.Add(this.objZalvovexPanelProductos);
            this.Controls.Add(this.objZalvovexUltraPictureBoxImagenPreliminar);
            this.Controls.Add(this.objZalvovexButtonNuevoRegistro);
            this.Controls.Add(this.objZalvovexLabelDe);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexButtonEliminar);
            this.Controls.Add(this.objZalvovexButtonUltimo);
            this.Controls.Add(this.objZalvovexButtonAdelante);
            this.Controls.Add(this.objZalvovexButtonAtras);
            this.Controls.Add(this.objZalvovexButtonPrimero);
            this.Controls.Add(this.objZalvovexLabelNumeroRegistro);
            this.Controls.Add(this.objZalvovexTextEditorNumeroRegistro);
            this.Controls.Add(this.objZalvovexTabControlProductos);
            this.Controls.Add(this.objZalvovexPanelProducto_1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "PruebaFormProductos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Productos";
            this.Closed += new System.EventHandler(this.PruebaFormProductos_Closed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PruebaFormProductos_FormClosing);
            this.objUltraTabPageControlProductos.ResumeLayout(false);
            this.objZalvovexPanelProducto_4.ResumeLayout(false);
            this.objZalvovexPanelProducto_6.ResumeLayout(false);
            this.objZalvovexPanelProducto_6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPorcentajeITP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPorcentajeInteres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorAmortizacionAños)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorPeriodo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoAmortizacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionAgencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorAgencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroPrestamo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorCuota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorIva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionBanco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objshmTextEditorBanco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionIva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoInmovilizado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteInventario)).EndInit();
            this.objZalvovexPanelProducto_5.ResumeLayout(false);
            this.objZalvovexPanelProducto_5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorHipoteca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSuperficieTechoMetroCuadrado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaCreacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorBloque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCoeficienteParticipacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPorcHipoteca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorZona)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescipcionZona)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioAlquiler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPlanta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorLetra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPortal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorRepercusionEuroPorM2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMetrosUtiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMetrosConstruidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioVenta)).EndInit();
            this.objZalvovexPanelProducto_3.ResumeLayout(false);
            this.objZalvovexPanelProducto_3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorReserva)).EndInit();
            this.objZalvovexPanelProducto_2.ResumeLayout(false);
            this.objZalvovexPanelProducto_2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorCategoriaProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorVemtaAlquiler)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.objZalvovexPanelCaracteristicas1_5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorObservaciones)).EndInit();
            this.objZalvovexPanelCaracteristicas1_4.ResumeLayout(false);
            this.objZalvovexPanelCaracteristicas1_4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorJardin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorPiscina)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoSuelo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorPaisaje)).EndInit();
            this.objZalvovexPanelCaracteristicas1_3.ResumeLayout(false);
            this.objZalvovexPanelCaracteristicas1_3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorAncho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorLargo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSuperficieGarajeM2)).EndInit();
            this.objZalvovexPanelCaracteristicas1_2.ResumeLayout(false);
            this.objZalvovexPanelCaracteristicas1_2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSuperficieAccesoPrivado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSuperficieJardin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSuperficieBajoRasante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSuperficieParcela)).EndInit();
            this.objZalvovexPanelCaracteristicas1_1.ResumeLayout(false);
            this.objZalvovexPanelCaracteristicas1_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSuperficieElementosComunes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMetrosTerraza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMetrosDespacho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMetrosComedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMetrosSalon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoChalet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMetrosCocina)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMetrosOficio)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.objZalvovexPanelCaracteristicas2_1.ResumeLayout(false);
            this.objZalvovexPanelCaracteristicas2_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaAlquilerPromocion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaReserva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaContrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaEntrega)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaEscritura)).EndInit();
            this.objZalvovexPanelCaracteristicas2_2.ResumeLayout(false);
            this.objZalvovexPanelCaracteristicas2_2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorHipotecaMaximaConcedida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaAlquilerInmobiliaria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaVentaInmobiliaria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDatosRegistro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTasaciones)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            this.objZalvovexGroupBoxCaracteristicasPromocion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCaracterísticasGenerales2)).EndInit();
            this.objZalvovexGroupBoxCaracteristicasGenerales.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCaracterísticasGenerales1)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.objZalvovexPanelDatosConfidenciales_4.ResumeLayout(false);
            this.objZalvovexPanelDatosConfidenciales_4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDireccionProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPoblacionProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPostalProducto)).EndInit();
            this.objZalvovexPanelDatosConfidenciales_6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEMailPropietario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTelefonoPropietario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPostalPropietario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDireccionPropietario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPropietario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPropietario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPoblacionPropietario)).EndInit();
            this.objZalvovexPanelDatosConfidenciales_5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCargasDePropiedad)).EndInit();
            this.objZalvovexPanelDatosConfidenciales_3.ResumeLayout(false);
            this.objZalvovexPanelDatosConfidenciales_3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorEstadoBien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorGastosIBI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorComunidadMes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorAñosFinca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorAñoRehabilitacion)).EndInit();
            this.objZalvovexPanelDatosConfidenciales_2.ResumeLayout(false);
            this.objZalvovexPanelDatosConfidenciales_2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioNetoPropietario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteComision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPorcentajeComision)).EndInit();
            this.objZalvovexPanelDatosConfidenciales_1.ResumeLayout(false);
            this.objZalvovexPanelDatosConfidenciales_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaCaptacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCaptador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaFirmaAcuerdo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorExclusiva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaCartelVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorEstado)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.objZalvovexPanelDatosCorretaje.ResumeLayout(false);
            this.objZalvovexPanelDatosCorretaje.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorComercial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorReposcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaTasacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorObservacionTasador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorVentaRapida)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridComentarios)).EndInit();
            this.objZalvovexPanelProducto_1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCompletaPromo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPromocion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPromocion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlProductos)).EndInit();
            this.objZalvovexTabControlProductos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).EndInit();
            this.objZalvovexPanelProductos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNumeroDormitorios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoPromocion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPortal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPlanta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderLetra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderBloque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCaracteristicaGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderVentaAlquiler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTipoProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCategoriaProducto)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
