/*
 * Sets the position, size, tab order, read-only and visibility flags of date editors,
 * characteristic grids, move buttons and address panels, and wires their event handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;

using Zalvovex.Interfaces;

namespace ORATHOR.Pruebas
{
    public partial class PruebaFormProductos : Zalvovex.Interfaces.ZalvovexFormPersonalizable
    {
    #region Sección de código generado por el Diseñador de Windows Forms
        /// <summary>
        /// The tab pages start at -10000,-10000, off screen; the numeric postal code editor is
        /// hidden, so the text postal code editor takes the input.
        /// </summary>
        private void InitializeComponentPart5()
        {
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            //
            // objZalvovexDateTimeEditorFechaEntrega
            //
            this.objZalvovexDateTimeEditorFechaEntrega.Name = "objZalvovexDateTimeEditorFechaEntrega";
            this.objZalvovexDateTimeEditorFechaEntrega.ReadOnly = true;
            this.objZalvovexDateTimeEditorFechaEntrega.ZalvovexVisible = true;

            this.objZalvovexDateTimeEditorFechaEntrega.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFechaEntrega.SoloLectura = true;

            this.objZalvovexDateTimeEditorFechaEntrega.TabIndex = 5;
            this.objZalvovexDateTimeEditorFechaEntrega.TabStop = false;
            this.objZalvovexDateTimeEditorFechaEntrega.Value = new System.DateTime(2006, 5, 31, 0, 0, 0, 0);

            //
            // objZalvovexLabelFechaEscritura
            //
            this.objZalvovexLabelFechaEscritura.Clave = false;
            this.objZalvovexLabelFechaEscritura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaEscritura.Location = new System.Drawing.Point(8, 40);
            this.objZalvovexLabelFechaEscritura.ModificableDiseño = true;
            this.objZalvovexLabelFechaEscritura.ModificableHabilitado = true;
            this.objZalvovexLabelFechaEscritura.ModificableVisible = true;
            this.objZalvovexLabelFechaEscritura.Name = "objZalvovexLabelFechaEscritura";
            this.objZalvovexLabelFechaEscritura.ZalvovexVisible = true;

            this.objZalvovexLabelFechaEscritura.Size = new System.Drawing.Size(88, 14);
            this.objZalvovexLabelFechaEscritura.SoloLectura = false;

            this.objZalvovexLabelFechaEscritura.TabIndex = 6;
            this.objZalvovexLabelFechaEscritura.Text = "Fecha Escritura";
            //
            // objZalvovexDateTimeEditorFechaEscritura
            //
            this.objZalvovexDateTimeEditorFechaEscritura.Clave = false;
            this.objZalvovexDateTimeEditorFechaEscritura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaEscritura.DateTime = new System.DateTime(2006, 5, 31, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaEscritura.Location = new System.Drawing.Point(102, 36);
            this.objZalvovexDateTimeEditorFechaEscritura.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaEscritura.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaEscritura.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaEscritura.Name = "objZalvovexDateTimeEditorFechaEscritura";
            this.objZalvovexDateTimeEditorFechaEscritura.ReadOnly = true;
            this.objZalvovexDateTimeEditorFechaEscritura.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaEscritura.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFechaEscritura.SoloLectura = true;
            this.objZalvovexDateTimeEditorFechaEscritura.TabIndex = 7;
            this.objZalvovexDateTimeEditorFechaEscritura.TabStop = false;
            this.objZalvovexDateTimeEditorFechaEscritura.Value = new System.DateTime(2006, 5, 31, 0, 0, 0, 0);

            //
            // objZalvovexLabelFechaAlquiler
            //
            this.objZalvovexLabelFechaAlquiler.Clave = false;
            this.objZalvovexLabelFechaAlquiler.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaAlquiler.Location = new System.Drawing.Point(240, 40);
            this.objZalvovexLabelFechaAlquiler.ModificableDiseño = true;
            this.objZalvovexLabelFechaAlquiler.ModificableHabilitado = true;
            this.objZalvovexLabelFechaAlquiler.ModificableVisible = true;
            this.objZalvovexLabelFechaAlquiler.Name = "objZalvovexLabelFechaAlquiler";
            this.objZalvovexLabelFechaAlquiler.ZalvovexVisible = true;
            this.objZalvovexLabelFechaAlquiler.Size = new System.Drawing.Size(138, 14);
            this.objZalvovexLabelFechaAlquiler.SoloLectura = false;
            this.objZalvovexLabelFechaAlquiler.TabIndex = 8;
            this.objZalvovexLabelFechaAlquiler.Text = "Fecha Alquiler Promoción";
            //
            // objZalvovexPanelCaracteristicas2_2
            //
            this.objZalvovexPanelCaracteristicas2_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelCaracteristicas2_2.Clave = false;
            this.objZalvovexPanelCaracteristicas2_2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelCaracteristicas2_2.Controls.Add(this.objZalvovexCurrencyEditorHipotecaMaximaConcedida);
            this.objZalvovexPanelCaracteristicas2_2.Controls.Add(this.objZalvovexLabelHipotecaMaximaConcedida);
            this.objZalvovexPanelCaracteristicas2_2.Controls.Add(this.objZalvovexDateTimeEditorFechaAlquilerInmobiliaria);
            this.objZalvovexPanelCaracteristicas2_2.Controls.Add(this.objZalvovexDateTimeEditorFechaVentaInmobiliaria);
            this.objZalvovexPanelCaracteristicas2_2.Controls.Add(this.objZalvovexLabelFechaVentaInmobiliaria);
            this.objZalvovexPanelCaracteristicas2_2.Controls.Add(this.objZalvovexLabelFechaAlquilerInmobiliaria);
            this.objZalvovexPanelCaracteristicas2_2.Controls.Add(this.objZalvovexLabelDatosRegistro);
            this.objZalvovexPanelCaracteristicas2_2.Controls.Add(this.objZalvovexTextEditorDatosRegistro);
            this.objZalvovexPanelCaracteristicas2_2.Controls.Add(this.objZalvovexLabelTasaciones);
            this.objZalvovexPanelCaracteristicas2_2.Controls.Add(this.objZalvovexCurrencyEditorTasaciones);
            this.objZalvovexPanelCaracteristicas2_2.Location = new System.Drawing.Point(6, 84);
            this.objZalvovexPanelCaracteristicas2_2.ModificableDiseño = true;
            this.objZalvovexPanelCaracteristicas2_2.ModificableHabilitado = true;
            this.objZalvovexPanelCaracteristicas2_2.ModificableVisible = true;
            this.objZalvovexPanelCaracteristicas2_2.Name = "objZalvovexPanelCaracteristicas2_2";
            this.objZalvovexPanelCaracteristicas2_2.ZalvovexVisible = true;
            this.objZalvovexPanelCaracteristicas2_2.Size = new System.Drawing.Size(774, 282);
            this.objZalvovexPanelCaracteristicas2_2.SoloLectura = false;
            this.objZalvovexPanelCaracteristicas2_2.TabIndex = 1;
            //
            // objZalvovexCurrencyEditorHipotecaMaximaConcedida
            //
            this.objZalvovexCurrencyEditorHipotecaMaximaConcedida.AutoSize = false;
            this.objZalvovexCurrencyEditorHipotecaMaximaConcedida.Clave = false;
            this.objZalvovexCurrencyEditorHipotecaMaximaConcedida.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorHipotecaMaximaConcedida.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorHipotecaMaximaConcedida.Location = new System.Drawing.Point(108, 15);
            this.objZalvovexCurrencyEditorHipotecaMaximaConcedida.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorHipotecaMaximaConcedida.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorHipotecaMaximaConcedida.ModificableVisible = true;
            this.objZalvovexCurrencyEditorHipotecaMaximaConcedida.Name = "objZalvovexCurrencyEditorHipotecaMaximaConcedida";
            this.objZalvovexCurrencyEditorHipotecaMaximaConcedida.PromptChar = ' ';
            this.objZalvovexCurrencyEditorHipotecaMaximaConcedida.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorHipotecaMaximaConcedida.Size = new System.Drawing.Size(108, 21);
            this.objZalvovexCurrencyEditorHipotecaMaximaConcedida.SoloLectura = false;
            this.objZalvovexCurrencyEditorHipotecaMaximaConcedida.TabIndex = 1;
            this.objZalvovexCurrencyEditorHipotecaMaximaConcedida.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            //
            // objZalvovexLabelHipotecaMaximaConcedida
            //
            this.objZalvovexLabelHipotecaMaximaConcedida.Clave = false;
            this.objZalvovexLabelHipotecaMaximaConcedida.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelHipotecaMaximaConcedida.Location = new System.Drawing.Point(6, 6);
            this.objZalvovexLabelHipotecaMaximaConcedida.ModificableDiseño = true;
            this.objZalvovexLabelHipotecaMaximaConcedida.ModificableHabilitado = true;
            this.objZalvovexLabelHipotecaMaximaConcedida.ModificableVisible = true;
            this.objZalvovexLabelHipotecaMaximaConcedida.Name = "objZalvovexLabelHipotecaMaximaConcedida";
            this.objZalvovexLabelHipotecaMaximaConcedida.ZalvovexVisible = true;
            this.objZalvovexLabelHipotecaMaximaConcedida.Size = new System.Drawing.Size(96, 30);
            this.objZalvovexLabelHipotecaMaximaConcedida.SoloLectura = false;
            this.objZalvovexLabelHipotecaMaximaConcedida.TabIndex = 0;
            this.objZalvovexLabelHipotecaMaximaConcedida.Text = "Hipoteca Máxima Concedida";
            //
            // objZalvovexDateTimeEditorFechaAlquilerInmobiliaria
            //
            this.objZalvovexDateTimeEditorFechaAlquilerInmobiliaria.Clave = false;
            this.objZalvovexDateTimeEditorFechaAlquilerInmobiliaria.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaAlquilerInmobiliaria.DateTime = new System.DateTime(2006, 5, 31, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaAlquilerInmobiliaria.Location = new System.Drawing.Point(402, 54);
            this.objZalvovexDateTimeEditorFechaAlquilerInmobiliaria.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaAlquilerInmobiliaria.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaAlquilerInmobiliaria.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaAlquilerInmobiliaria.Name = "objZalvovexDateTimeEditorFechaAlquilerInmobiliaria";
            this.objZalvovexDateTimeEditorFechaAlquilerInmobiliaria.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaAlquilerInmobiliaria.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFechaAlquilerInmobiliaria.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaAlquilerInmobiliaria.TabIndex = 7;
            this.objZalvovexDateTimeEditorFechaAlquilerInmobiliaria.Value = new System.DateTime(2006, 5, 31, 0, 0, 0, 0);
            //
            // objZalvovexDateTimeEditorFechaVentaInmobiliaria
            //
            this.objZalvovexDateTimeEditorFechaVentaInmobiliaria.Clave = false;
            this.objZalvovexDateTimeEditorFechaVentaInmobiliaria.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaVentaInmobiliaria.DateTime = new System.DateTime(2006, 5, 31, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaVentaInmobiliaria.Location = new System.Drawing.Point(402, 15);
            this.objZalvovexDateTimeEditorFechaVentaInmobiliaria.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaVentaInmobiliaria.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaVentaInmobiliaria.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaVentaInmobiliaria.Name = "objZalvovexDateTimeEditorFechaVentaInmobiliaria";
            this.objZalvovexDateTimeEditorFechaVentaInmobiliaria.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaVentaInmobiliaria.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFechaVentaInmobiliaria.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaVentaInmobiliaria.TabIndex = 5;
            this.objZalvovexDateTimeEditorFechaVentaInmobiliaria.Value = new System.DateTime(2006, 5, 31, 0, 0, 0, 0);
            //
            // objZalvovexLabelFechaVentaInmobiliaria
            //
            this.objZalvovexLabelFechaVentaInmobiliaria.Clave = false;
            this.objZalvovexLabelFechaVentaInmobiliaria.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaVentaInmobiliaria.Location = new System.Drawing.Point(264, 22);
            this.objZalvovexLabelFechaVentaInmobiliaria.ModificableDiseño = true;
            this.objZalvovexLabelFechaVentaInmobiliaria.ModificableHabilitado = true;
            this.objZalvovexLabelFechaVentaInmobiliaria.ModificableVisible = true;
            this.objZalvovexLabelFechaVentaInmobiliaria.Name = "objZalvovexLabelFechaVentaInmobiliaria";
            this.objZalvovexLabelFechaVentaInmobiliaria.ZalvovexVisible = true;
            this.objZalvovexLabelFechaVentaInmobiliaria.Size = new System.Drawing.Size(138, 14);
            this.objZalvovexLabelFechaVentaInmobiliaria.SoloLectura = false;
            this.objZalvovexLabelFechaVentaInmobiliaria.TabIndex = 4;
            this.objZalvovexLabelFechaVentaInmobiliaria.Text = "Fecha Venta Inmobiliaria";
            //
            // objZalvovexLabelFechaAlquilerInmobiliaria
            //
            this.objZalvovexLabelFechaAlquilerInmobiliaria.Clave = false;
            this.objZalvovexLabelFechaAlquilerInmobiliaria.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaAlquilerInmobiliaria.Location = new System.Drawing.Point(264, 60);
            this.objZalvovexLabelFechaAlquilerInmobiliaria.ModificableDiseño = true;
            this.objZalvovexLabelFechaAlquilerInmobiliaria.ModificableHabilitado = true;
            this.objZalvovexLabelFechaAlquilerInmobiliaria.ModificableVisible = true;
            this.objZalvovexLabelFechaAlquilerInmobiliaria.Name = "objZalvovexLabelFechaAlquilerInmobiliaria";
            this.objZalvovexLabelFechaAlquilerInmobiliaria.ZalvovexVisible = true;
            this.objZalvovexLabelFechaAlquilerInmobiliaria.Size = new System.Drawing.Size(144, 14);
            this.objZalvovexLabelFechaAlquilerInmobiliaria.SoloLectura = false;
            this.objZalvovexLabelFechaAlquilerInmobiliaria.TabIndex = 6;
            this.objZalvovexLabelFechaAlquilerInmobiliaria.Text = "Fecha Alquiler Inmobiliaria";
            //
            // objZalvovexLabelDatosRegistro
            //
            this.objZalvovexLabelDatosRegistro.Clave = false;
            this.objZalvovexLabelDatosRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDatosRegistro.Location = new System.Drawing.Point(552, 6);
            this.objZalvovexLabelDatosRegistro.ModificableDiseño = true;
            this.objZalvovexLabelDatosRegistro.ModificableHabilitado = true;
            this.objZalvovexLabelDatosRegistro.ModificableVisible = true;
            this.objZalvovexLabelDatosRegistro.Name = "objZalvovexLabelDatosRegistro";
            this.objZalvovexLabelDatosRegistro.ZalvovexVisible = true;
            this.objZalvovexLabelDatosRegistro.Size = new System.Drawing.Size(84, 14);
            this.objZalvovexLabelDatosRegistro.SoloLectura = false;
            this.objZalvovexLabelDatosRegistro.TabIndex = 8;
            this.objZalvovexLabelDatosRegistro.Text = "Datos Registro";
            //
            // objZalvovexTextEditorDatosRegistro
            //
            this.objZalvovexTextEditorDatosRegistro.AcceptsReturn = true;
            this.objZalvovexTextEditorDatosRegistro.AutoSize = false;
            this.objZalvovexTextEditorDatosRegistro.Clave = false;
            this.objZalvovexTextEditorDatosRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDatosRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDatosRegistro.Location = new System.Drawing.Point(546, 24);
            this.objZalvovexTextEditorDatosRegistro.MaxLength = 255;
            this.objZalvovexTextEditorDatosRegistro.ModificableDiseño = true;
            this.objZalvovexTextEditorDatosRegistro.ModificableHabilitado = true;
            this.objZalvovexTextEditorDatosRegistro.ModificableVisible = true;
            this.objZalvovexTextEditorDatosRegistro.Multiline = true;
            this.objZalvovexTextEditorDatosRegistro.Name = "objZalvovexTextEditorDatosRegistro";
            this.objZalvovexTextEditorDatosRegistro.ZalvovexVisible = true;
            this.objZalvovexTextEditorDatosRegistro.Size = new System.Drawing.Size(216, 84);
            this.objZalvovexTextEditorDatosRegistro.SoloLectura = false;
            this.objZalvovexTextEditorDatosRegistro.TabIndex = 9;
            //
            // objZalvovexLabelTasaciones
            //
            this.objZalvovexLabelTasaciones.Clave = false;
            this.objZalvovexLabelTasaciones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTasaciones.Location = new System.Drawing.Point(6, 60);
            this.objZalvovexLabelTasaciones.ModificableDiseño = true;
            this.objZalvovexLabelTasaciones.ModificableHabilitado = true;
            this.objZalvovexLabelTasaciones.ModificableVisible = true;
            this.objZalvovexLabelTasaciones.Name = "objZalvovexLabelTasaciones";
            this.objZalvovexLabelTasaciones.ZalvovexVisible = true;
            this.objZalvovexLabelTasaciones.Size = new System.Drawing.Size(90, 14);
            this.objZalvovexLabelTasaciones.SoloLectura = false;
            this.objZalvovexLabelTasaciones.TabIndex = 2;
            this.objZalvovexLabelTasaciones.Text = "Tasaciones";
            //
            // objZalvovexCurrencyEditorTasaciones
            //
            this.objZalvovexCurrencyEditorTasaciones.AutoSize = false;
            this.objZalvovexCurrencyEditorTasaciones.Clave = false;
            this.objZalvovexCurrencyEditorTasaciones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTasaciones.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorTasaciones.Location = new System.Drawing.Point(108, 54);
            this.objZalvovexCurrencyEditorTasaciones.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTasaciones.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTasaciones.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTasaciones.Name = "objZalvovexCurrencyEditorTasaciones";
            this.objZalvovexCurrencyEditorTasaciones.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTasaciones.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTasaciones.Size = new System.Drawing.Size(108, 21);
            this.objZalvovexCurrencyEditorTasaciones.SoloLectura = false;
            this.objZalvovexCurrencyEditorTasaciones.TabIndex = 3;
            this.objZalvovexCurrencyEditorTasaciones.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            //
            // ultraTabPageControl6
            //

            this.ultraTabPageControl6.Controls.Add(this.zalvovexButtonBajarTodos);
            this.ultraTabPageControl6.Controls.Add(this.zalvovexButtonBajarUno);
            this.ultraTabPageControl6.Controls.Add(this.zalvovexButtonSubirTodos);
            this.ultraTabPageControl6.Controls.Add(this.zalvovexButtonSubirUno);
            this.ultraTabPageControl6.Controls.Add(this.objZalvovexGroupBoxCaracteristicasPromocion);
            this.ultraTabPageControl6.Controls.Add(this.objZalvovexGroupBoxCaracteristicasGenerales);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(788, 494);

            //
            // zalvovexButtonBajarTodos
            //
            this.zalvovexButtonBajarTodos.Clave = false;
            this.zalvovexButtonBajarTodos.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexButtonBajarTodos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.zalvovexButtonBajarTodos.Location = new System.Drawing.Point(372, 120);
            this.zalvovexButtonBajarTodos.ModificableDiseño = true;
            this.zalvovexButtonBajarTodos.ModificableHabilitado = true;
            this.zalvovexButtonBajarTodos.ModificableVisible = true;
            this.zalvovexButtonBajarTodos.Name = "zalvovexButtonBajarTodos";
            this.zalvovexButtonBajarTodos.ZalvovexVisible = true;
            this.zalvovexButtonBajarTodos.Size = new System.Drawing.Size(40, 23);
            this.zalvovexButtonBajarTodos.SoloLectura = false;
            this.zalvovexButtonBajarTodos.TabIndex = 12;
            this.zalvovexButtonBajarTodos.Text = ">>";
            this.zalvovexButtonBajarTodos.Click += new System.EventHandler(this.zalvovexButtonBajarTodos_Click);
            //
            // zalvovexButtonBajarUno
            //
            this.zalvovexButtonBajarUno.Clave = false;
            this.zalvovexButtonBajarUno.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexButtonBajarUno.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.zalvovexButtonBajarUno.Location = new System.Drawing.Point(372, 152);
            this.zalvovexButtonBajarUno.ModificableDiseño = true;
            this.zalvovexButtonBajarUno.ModificableHabilitado = true;
            this.zalvovexButtonBajarUno.ModificableVisible = true;
            this.zalvovexButtonBajarUno.Name = "zalvovexButtonBajarUno";
            this.zalvovexButtonBajarUno.ZalvovexVisible = true;
            this.zalvovexButtonBajarUno.Size = new System.Drawing.Size(40, 23);
            this.zalvovexButtonBajarUno.SoloLectura = false;
            this.zalvovexButtonBajarUno.TabIndex = 11;
            this.zalvovexButtonBajarUno.Text = ">";
            this.zalvovexButtonBajarUno.Click += new System.EventHandler(this.zalvovexButtonBajarUno_Click);
            //
            // zalvovexButtonSubirTodos
            //
            this.zalvovexButtonSubirTodos.Clave = false;
            this.zalvovexButtonSubirTodos.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexButtonSubirTodos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.zalvovexButtonSubirTodos.Location = new System.Drawing.Point(372, 216);
            this.zalvovexButtonSubirTodos.ModificableDiseño = true;
            this.zalvovexButtonSubirTodos.ModificableHabilitado = true;
            this.zalvovexButtonSubirTodos.ModificableVisible = true;
            this.zalvovexButtonSubirTodos.Name = "zalvovexButtonSubirTodos";
            this.zalvovexButtonSubirTodos.ZalvovexVisible = true;
            this.zalvovexButtonSubirTodos.Size = new System.Drawing.Size(40, 23);
            this.zalvovexButtonSubirTodos.SoloLectura = false;
            this.zalvovexButtonSubirTodos.TabIndex = 10;
            this.zalvovexButtonSubirTodos.Text = "<<";
            this.zalvovexButtonSubirTodos.Click += new System.EventHandler(this.zalvovexButtonSubirTodos_Click);
            //
            // zalvovexButtonSubirUno
            //
            this.zalvovexButtonSubirUno.Clave = false;
            this.zalvovexButtonSubirUno.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexButtonSubirUno.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.zalvovexButtonSubirUno.Location = new System.Drawing.Point(372, 184);
            this.zalvovexButtonSubirUno.ModificableDiseño = true;
            this.zalvovexButtonSubirUno.ModificableHabilitado = true;
            this.zalvovexButtonSubirUno.ModificableVisible = true;
            this.zalvovexButtonSubirUno.Name = "zalvovexButtonSubirUno";
            this.zalvovexButtonSubirUno.ZalvovexVisible = true;
            this.zalvovexButtonSubirUno.Size = new System.Drawing.Size(40, 23);
            this.zalvovexButtonSubirUno.SoloLectura = false;
            this.zalvovexButtonSubirUno.TabIndex = 9;
            this.zalvovexButtonSubirUno.Text = "<";
            this.zalvovexButtonSubirUno.Click += new System.EventHandler(this.zalvovexButtonSubirUno_Click);
            //
            // objZalvovexGroupBoxCaracteristicasPromocion
            //
            this.objZalvovexGroupBoxCaracteristicasPromocion.Clave = false;
            this.objZalvovexGroupBoxCaracteristicasPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxCaracteristicasPromocion.Controls.Add(this.objZalvovexWinGridCaracterísticasGenerales2);
            this.objZalvovexGroupBoxCaracteristicasPromocion.Location = new System.Drawing.Point(424, 24);
            this.objZalvovexGroupBoxCaracteristicasPromocion.ModificableDiseño = true;
            this.objZalvovexGroupBoxCaracteristicasPromocion.ModificableHabilitado = true;
            this.objZalvovexGroupBoxCaracteristicasPromocion.ModificableVisible = true;
            this.objZalvovexGroupBoxCaracteristicasPromocion.Name = "objZalvovexGroupBoxCaracteristicasPromocion";
            this.objZalvovexGroupBoxCaracteristicasPromocion.ZalvovexVisible = true;
            this.objZalvovexGroupBoxCaracteristicasPromocion.Size = new System.Drawing.Size(352, 328);
            this.objZalvovexGroupBoxCaracteristicasPromocion.SoloLectura = false;
            this.objZalvovexGroupBoxCaracteristicasPromocion.TabIndex = 1;
            this.objZalvovexGroupBoxCaracteristicasPromocion.TabStop = false;
            //
            // objZalvovexWinGridCaracterísticasGenerales2
            //
            this.objZalvovexWinGridCaracterísticasGenerales2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridCaracterísticasGenerales2.Clave = false;
            this.objZalvovexWinGridCaracterísticasGenerales2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridCaracterísticasGenerales2.Location = new System.Drawing.Point(16, 24);
            this.objZalvovexWinGridCaracterísticasGenerales2.ModificableDiseño = true;
            this.objZalvovexWinGridCaracterísticasGenerales2.ModificableHabilitado = true;
            this.objZalvovexWinGridCaracterísticasGenerales2.ModificableVisible = true;
            this.objZalvovexWinGridCaracterísticasGenerales2.Name = "objZalvovexWinGridCaracterísticasGenerales2";
            this.objZalvovexWinGridCaracterísticasGenerales2.ZalvovexVisible = true;
            this.objZalvovexWinGridCaracterísticasGenerales2.Size = new System.Drawing.Size(320, 296);
            this.objZalvovexWinGridCaracterísticasGenerales2.SoloLectura = false;
            this.objZalvovexWinGridCaracterísticasGenerales2.TabIndex = 0;
            this.objZalvovexWinGridCaracterísticasGenerales2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridCaracterísticasGenerales2.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.objZalvovexWinGridCaracterísticasGenerales2_BeforeRowsDeleted);
            //
            // objZalvovexGroupBoxCaracteristicasGenerales
            //
            this.objZalvovexGroupBoxCaracteristicasGenerales.Clave = false;
            this.objZalvovexGroupBoxCaracteristicasGenerales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxCaracteristicasGenerales.Controls.Add(this.objZalvovexButtonNuevaCaracteristica);
            this.objZalvovexGroupBoxCaracteristicasGenerales.Controls.Add(this.objZalvovexWinGridCaracterísticasGenerales1);
            this.objZalvovexGroupBoxCaracteristicasGenerales.Location = new System.Drawing.Point(8, 24);
            this.objZalvovexGroupBoxCaracteristicasGenerales.ModificableDiseño = true;
            this.objZalvovexGroupBoxCaracteristicasGenerales.ModificableHabilitado = true;
            this.objZalvovexGroupBoxCaracteristicasGenerales.ModificableVisible = true;
            this.objZalvovexGroupBoxCaracteristicasGenerales.Name = "objZalvovexGroupBoxCaracteristicasGenerales";
            this.objZalvovexGroupBoxCaracteristicasGenerales.ZalvovexVisible = true;
            this.objZalvovexGroupBoxCaracteristicasGenerales.Size = new System.Drawing.Size(352, 328);
            this.objZalvovexGroupBoxCaracteristicasGenerales.SoloLectura = false;
            this.objZalvovexGroupBoxCaracteristicasGenerales.TabIndex = 0;
            this.objZalvovexGroupBoxCaracteristicasGenerales.TabStop = false;
            //
            // objZalvovexButtonNuevaCaracteristica
            //
            this.objZalvovexButtonNuevaCaracteristica.Clave = false;
            this.objZalvovexButtonNuevaCaracteristica.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevaCaracteristica.Location = new System.Drawing.Point(16, 24);
            this.objZalvovexButtonNuevaCaracteristica.ModificableDiseño = true;
            this.objZalvovexButtonNuevaCaracteristica.ModificableHabilitado = true;
            this.objZalvovexButtonNuevaCaracteristica.ModificableVisible = true;
            this.objZalvovexButtonNuevaCaracteristica.Name = "objZalvovexButtonNuevaCaracteristica";
            this.objZalvovexButtonNuevaCaracteristica.ZalvovexVisible = true;
            this.objZalvovexButtonNuevaCaracteristica.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonNuevaCaracteristica.SoloLectura = false;
            this.objZalvovexButtonNuevaCaracteristica.TabIndex = 2;
            this.objZalvovexButtonNuevaCaracteristica.Text = "Nueva Línea";
            this.objZalvovexButtonNuevaCaracteristica.Click += new System.EventHandler(this.objZalvovexButtonNuevaCaracteristica_Click);
            //
            // objZalvovexWinGridCaracterísticasGenerales1
            //
            this.objZalvovexWinGridCaracterísticasGenerales1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridCaracterísticasGenerales1.Clave = false;
            this.objZalvovexWinGridCaracterísticasGenerales1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridCaracterísticasGenerales1.Location = new System.Drawing.Point(16, 56);
            this.objZalvovexWinGridCaracterísticasGenerales1.ModificableDiseño = true;
            this.objZalvovexWinGridCaracterísticasGenerales1.ModificableHabilitado = true;
            this.objZalvovexWinGridCaracterísticasGenerales1.ModificableVisible = true;
            this.objZalvovexWinGridCaracterísticasGenerales1.Name = "objZalvovexWinGridCaracterísticasGenerales1";
            this.objZalvovexWinGridCaracterísticasGenerales1.ZalvovexVisible = true;
            this.objZalvovexWinGridCaracterísticasGenerales1.Size = new System.Drawing.Size(320, 264);
            this.objZalvovexWinGridCaracterísticasGenerales1.SoloLectura = false;
            this.objZalvovexWinGridCaracterísticasGenerales1.TabIndex = 3;
            this.objZalvovexWinGridCaracterísticasGenerales1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridCaracterísticasGenerales1.AfterEnterEditMode += new System.EventHandler(this.objZalvovexWinGridCaracterísticasGenerales1_AfterEnterEditMode);
            //
            // ultraTabPageControl4
            //

            this.ultraTabPageControl4.Controls.Add(this.objZalvovexPanelDatosConfidenciales_4);
            this.ultraTabPageControl4.Controls.Add(this.objZalvovexPanelDatosConfidenciales_6);
            this.ultraTabPageControl4.Controls.Add(this.objZalvovexPanelDatosConfidenciales_5);
            this.ultraTabPageControl4.Controls.Add(this.objZalvovexPanelDatosConfidenciales_3);
            this.ultraTabPageControl4.Controls.Add(this.objZalvovexPanelDatosConfidenciales_2);
            this.ultraTabPageControl4.Controls.Add(this.objZalvovexPanelDatosConfidenciales_1);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);

            this.ultraTabPageControl4.Name = "ultraTabPageControl4";

            this.ultraTabPageControl4.Size = new System.Drawing.Size(788, 494);

            //
            // objZalvovexPanelDatosConfidenciales_4
            //
            this.objZalvovexPanelDatosConfidenciales_4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelDatosConfidenciales_4.Clave = false;
            this.objZalvovexPanelDatosConfidenciales_4.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelDatosConfidenciales_4.Controls.Add(this.objZalvovexTextEditorPostal);
            this.objZalvovexPanelDatosConfidenciales_4.Controls.Add(this.objZalvovexButtonBusquedaCodigoPostalProducto);
            this.objZalvovexPanelDatosConfidenciales_4.Controls.Add(this.objZalvovexLabelDireccionProducto);
            this.objZalvovexPanelDatosConfidenciales_4.Controls.Add(this.objZalvovexTextEditorDireccionProducto);
            this.objZalvovexPanelDatosConfidenciales_4.Controls.Add(this.objZalvovexTextEditorPoblacionProducto);
            this.objZalvovexPanelDatosConfidenciales_4.Controls.Add(this.objZalvovexLabelCodigoPostalProducto);
            this.objZalvovexPanelDatosConfidenciales_4.Controls.Add(this.objZalvovexNumericEditorCodigoPostalProducto);
            this.objZalvovexPanelDatosConfidenciales_4.Location = new System.Drawing.Point(498, 108);
            this.objZalvovexPanelDatosConfidenciales_4.ModificableDiseño = true;
            this.objZalvovexPanelDatosConfidenciales_4.ModificableHabilitado = true;
            this.objZalvovexPanelDatosConfidenciales_4.ModificableVisible = true;
            this.objZalvovexPanelDatosConfidenciales_4.Name = "objZalvovexPanelDatosConfidenciales_4";
            this.objZalvovexPanelDatosConfidenciales_4.ZalvovexVisible = true;
            this.objZalvovexPanelDatosConfidenciales_4.Size = new System.Drawing.Size(282, 66);
            this.objZalvovexPanelDatosConfidenciales_4.SoloLectura = false;
            this.objZalvovexPanelDatosConfidenciales_4.TabIndex = 3;
            //
            // objZalvovexTextEditorPostal
            //
            this.objZalvovexTextEditorPostal.AutoSize = false;
            this.objZalvovexTextEditorPostal.Clave = false;
            this.objZalvovexTextEditorPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPostal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorPostal.Location = new System.Drawing.Point(60, 36);
            this.objZalvovexTextEditorPostal.MaxLength = 20;
            this.objZalvovexTextEditorPostal.ModificableDiseño = true;
            this.objZalvovexTextEditorPostal.ModificableHabilitado = true;
            this.objZalvovexTextEditorPostal.ModificableVisible = true;
            this.objZalvovexTextEditorPostal.Name = "objZalvovexTextEditorPostal";
            this.objZalvovexTextEditorPostal.ZalvovexVisible = true;
            this.objZalvovexTextEditorPostal.Size = new System.Drawing.Size(70, 20);
            this.objZalvovexTextEditorPostal.SoloLectura = false;
            this.objZalvovexTextEditorPostal.TabIndex = 14;
            this.objZalvovexTextEditorPostal.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorPostal_ValueChanged);
            this.objZalvovexTextEditorPostal.Leave += new System.EventHandler(this.objZalvovexTextEditorPostal_Leave);
            //
            // objZalvovexButtonBusquedaCodigoPostalProducto
            //
            this.objZalvovexButtonBusquedaCodigoPostalProducto.Clave = false;
            this.objZalvovexButtonBusquedaCodigoPostalProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaCodigoPostalProducto.Location = new System.Drawing.Point(138, 32);
            this.objZalvovexButtonBusquedaCodigoPostalProducto.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaCodigoPostalProducto.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaCodigoPostalProducto.ModificableVisible = true;
            this.objZalvovexButtonBusquedaCodigoPostalProducto.Name = "objZalvovexButtonBusquedaCodigoPostalProducto";
            this.objZalvovexButtonBusquedaCodigoPostalProducto.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaCodigoPostalProducto.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaCodigoPostalProducto.SoloLectura = false;
            this.objZalvovexButtonBusquedaCodigoPostalProducto.TabIndex = 4;
            this.objZalvovexButtonBusquedaCodigoPostalProducto.TabStop = false;
            this.objZalvovexButtonBusquedaCodigoPostalProducto.Text = "B";
            this.objZalvovexButtonBusquedaCodigoPostalProducto.Click += new System.EventHandler(this.objZalvovexButtonBusquedaCodigoPostalProducto_Click);
            //
            // objZalvovexLabelDireccionProducto
            //
            this.objZalvovexLabelDireccionProducto.Clave = false;
            this.objZalvovexLabelDireccionProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDireccionProducto.Location = new System.Drawing.Point(6, 6);
            this.objZalvovexLabelDireccionProducto.ModificableDiseño = true;
            this.objZalvovexLabelDireccionProducto.ModificableHabilitado = true;
            this.objZalvovexLabelDireccionProducto.ModificableVisible = true;
            this.objZalvovexLabelDireccionProducto.Name = "objZalvovexLabelDireccionProducto";
            this.objZalvovexLabelDireccionProducto.ZalvovexVisible = true;
            this.objZalvovexLabelDireccionProducto.Size = new System.Drawing.Size(54, 14);
            this.objZalvovexLabelDireccionProducto.SoloLectura = false;
            this.objZalvovexLabelDireccionProducto.TabIndex = 0;
            this.objZalvovexLabelDireccionProducto.Text = "Dirección";
            //
            // objZalvovexTextEditorDireccionProducto
            //
            this.objZalvovexTextEditorDireccionProducto.AutoSize = false;
            this.objZalvovexTextEditorDireccionProducto.Clave = false;
            this.objZalvovexTextEditorDireccionProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDireccionProducto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDireccionProducto.Location = new System.Drawing.Point(60, 6);
            this.objZalvovexTextEditorDireccionProducto.MaxLength = 30;
            this.objZalvovexTextEditorDireccionProducto.ModificableDiseño = true;
            this.objZalvovexTextEditorDireccionProducto.ModificableHabilitado = true;
            this.objZalvovexTextEditorDireccionProducto.ModificableVisible = true;
            this.objZalvovexTextEditorDireccionProducto.Name = "objZalvovexTextEditorDireccionProducto";
            this.objZalvovexTextEditorDireccionProducto.ZalvovexVisible = true;
            this.objZalvovexTextEditorDireccionProducto.Size = new System.Drawing.Size(192, 20);
            this.objZalvovexTextEditorDireccionProducto.SoloLectura = false;
            this.objZalvovexTextEditorDireccionProducto.TabIndex = 1;
            //
            // objZalvovexTextEditorPoblacionProducto
            //
            this.objZalvovexTextEditorPoblacionProducto.AutoSize = false;
            this.objZalvovexTextEditorPoblacionProducto.Clave = false;
            this.objZalvovexTextEditorPoblacionProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPoblacionProducto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorPoblacionProducto.Location = new System.Drawing.Point(168, 36);
            this.objZalvovexTextEditorPoblacionProducto.ModificableDiseño = true;
            this.objZalvovexTextEditorPoblacionProducto.ModificableHabilitado = true;
            this.objZalvovexTextEditorPoblacionProducto.ModificableVisible = true;
            this.objZalvovexTextEditorPoblacionProducto.Name = "objZalvovexTextEditorPoblacionProducto";
            this.objZalvovexTextEditorPoblacionProducto.ReadOnly = true;
            this.objZalvovexTextEditorPoblacionProducto.ZalvovexVisible = true;
            this.objZalvovexTextEditorPoblacionProducto.Size = new System.Drawing.Size(108, 20);
            this.objZalvovexTextEditorPoblacionProducto.SoloLectura = true;
            this.objZalvovexTextEditorPoblacionProducto.TabIndex = 5;
            this.objZalvovexTextEditorPoblacionProducto.TabStop = false;
            //
            // objZalvovexLabelCodigoPostalProducto
            //
            this.objZalvovexLabelCodigoPostalProducto.Clave = false;
            this.objZalvovexLabelCodigoPostalProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigoPostalProducto.Location = new System.Drawing.Point(6, 30);
            this.objZalvovexLabelCodigoPostalProducto.ModificableDiseño = true;
            this.objZalvovexLabelCodigoPostalProducto.ModificableHabilitado = true;
            this.objZalvovexLabelCodigoPostalProducto.ModificableVisible = true;
            this.objZalvovexLabelCodigoPostalProducto.Name = "objZalvovexLabelCodigoPostalProducto";
            this.objZalvovexLabelCodigoPostalProducto.ZalvovexVisible = true;
            this.objZalvovexLabelCodigoPostalProducto.Size = new System.Drawing.Size(42, 30);
            this.objZalvovexLabelCodigoPostalProducto.SoloLectura = false;
            this.objZalvovexLabelCodigoPostalProducto.TabIndex = 2;
            this.objZalvovexLabelCodigoPostalProducto.Text = "Código Postal";
            //
            // objZalvovexNumericEditorCodigoPostalProducto
            //
            appearance24.TextHAlignAsString = "Left";
            this.objZalvovexNumericEditorCodigoPostalProducto.Appearance = appearance24;
            this.objZalvovexNumericEditorCodigoPostalProducto.Clave = false;
            this.objZalvovexNumericEditorCodigoPostalProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorCodigoPostalProducto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorCodigoPostalProducto.Location = new System.Drawing.Point(64, 35);
            this.objZalvovexNumericEditorCodigoPostalProducto.MaskInput = "nnnnnnnnn";
            this.objZalvovexNumericEditorCodigoPostalProducto.MaxValue = 999999999;
            this.objZalvovexNumericEditorCodigoPostalProducto.MinValue = 0;
            this.objZalvovexNumericEditorCodigoPostalProducto.ModificableDiseño = true;
            this.objZalvovexNumericEditorCodigoPostalProducto.ModificableHabilitado = true;
            this.objZalvovexNumericEditorCodigoPostalProducto.ModificableVisible = true;
            this.objZalvovexNumericEditorCodigoPostalProducto.Name = "objZalvovexNumericEditorCodigoPostalProducto";
            this.objZalvovexNumericEditorCodigoPostalProducto.PromptChar = ' ';
            this.objZalvovexNumericEditorCodigoPostalProducto.ZalvovexVisible = true;
            this.objZalvovexNumericEditorCodigoPostalProducto.Size = new System.Drawing.Size(66, 21);
            this.objZalvovexNumericEditorCodigoPostalProducto.SoloLectura = false;
            this.objZalvovexNumericEditorCodigoPostalProducto.TabIndex = 3;
            this.objZalvovexNumericEditorCodigoPostalProducto.Visible = false;
            //
            // objZalvovexPanelDatosConfidenciales_6
            //
            this.objZalvovexPanelDatosConfidenciales_6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelDatosConfidenciales_6.Clave = false;
            this.objZalvovexPanelDatosConfidenciales_6.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelDatosConfidenciales_6.Controls.Add(this.objZalvovexTextEditorEMailPropietario);
            this.objZalvovexPanelDatosConfidenciales_6.Controls.Add(this.objZalvovexTextEditorTelefonoPropietario);
            this.objZalvovexPanelDatosConfidenciales_6.Controls.Add(this.objZalvovexTextEditorCodigoPostalPropietario);
            this.objZalvovexPanelDatosConfidenciales_6.Controls.Add(this.objZalvovexTextEditorDireccionPropietario);
            this.objZalvovexPanelDatosConfidenciales_6.Controls.Add(this.objZalvovexLabelTelefonoPropietario);
            this.objZalvovexPanelDatosConfidenciales_6.Controls.Add(this.objZalvovexLabelEmailPropietario);
            this.objZalvovexPanelDatosConfidenciales_6.Controls.Add(this.objZalvovexLabelCodigoPostalPropietario);
            this.objZalvovexPanelDatosConfidenciales_6.Controls.Add(this.objZalvovexLabelDireccionPropietario);
            this.objZalvovexPanelDatosConfidenciales_6.Controls.Add(this.objZalvovexButtonBusquedaPropietario);
            this.objZalvovexPanelDatosConfidenciales_6.Controls.Add(this.objZalvovexTextEditorPropietario);
            this.objZalvovexPanelDatosConfidenciales_6.Controls.Add(this.objZalvovexLabelPropietario);
            this.objZalvovexPanelDatosConfidenciales_6.Controls.Add(this.objZalvovexTextEditorDescripcionPropietario);
            this.objZalvovexPanelDatosConfidenciales_6.Controls.Add(this.objZalvovexTextEditorPoblacionPropietario);
            this.objZalvovexPanelDatosConfidenciales_6.Controls.Add(this.objZalvovexLabelPoblacionPropietario);

            this.objZalvovexPanelDatosConfidenciales_6.Location = new System.Drawing.Point(354, 180);
            this.objZalvovexPanelDatosConfidenciales_6.ModificableDiseño = true;
            this.objZalvovexPanelDatosConfidenciales_6.ModificableHabilitado = true;
            this.objZalvovexPanelDatosConfidenciales_6.ModificableVisible = false;
            this.objZalvovexPanelDatosConfidenciales_6.Name = "objZalvovexPanelDatosConfidenciales_6";
            this.objZalvovexPanelDatosConfidenciales_6.ZalvovexVisible = true;
            this.objZalvovexPanelDatosConfidenciales_6.Size = new System.Drawing.Size(426, 132);
            this.objZalvovexPanelDatosConfidenciales_6.SoloLectura = false;
            this.objZalvovexPanelDatosConfidenciales_6.TabIndex = 5;
            //
            // objZalvovexTextEditorEMailPropietario
            //
            this.objZalvovexTextEditorEMailPropietario.AutoSize = false;
            this.objZalvovexTextEditorEMailPropietario.Clave = false;
            this.objZalvovexTextEditorEMailPropietario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEMailPropietario.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorEMailPropietario.Location = new System.Drawing.Point(282, 102);
            this.objZalvovexTextEditorEMailPropietario.ModificableDiseño = true;
            this.objZalvovexTextEditorEMailPropietario.ModificableHabilitado = true;
            this.objZalvovexTextEditorEMailPropietario.ModificableVisible = true;
            this.objZalvovexTextEditorEMailPropietario.Name = "objZalvovexTextEditorEMailPropietario";
            this.objZalvovexTextEditorEMailPropietario.ReadOnly = true;
            this.objZalvovexTextEditorEMailPropietario.ZalvovexVisible = true;
            this.objZalvovexTextEditorEMailPropietario.Size = new System.Drawing.Size(138, 20);
            this.objZalvovexTextEditorEMailPropietario.SoloLectura = true;
            this.objZalvovexTextEditorEMailPropietario.TabIndex = 13;
            this.objZalvovexTextEditorEMailPropietario.TabStop = false;
            //
            // objZalvovexTextEditorTelefonoPropietario
            //
            this.objZalvovexTextEditorTelefonoPropietario.AutoSize = false;
            this.objZalvovexTextEditorTelefonoPropietario.Clave = false;
            this.objZalvovexTextEditorTelefonoPropietario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorTelefonoPropietario.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorTelefonoPropietario.Location = new System.Drawing.Point(78, 102);
            this.objZalvovexTextEditorTelefonoPropietario.ModificableDiseño = true;
            this.objZalvovexTextEditorTelefonoPropietario.ModificableHabilitado = true;
            this.objZalvovexTextEditorTelefonoPropietario.ModificableVisible = true;
            this.objZalvovexTextEditorTelefonoPropietario.Name = "objZalvovexTextEditorTelefonoPropietario";
            this.objZalvovexTextEditorTelefonoPropietario.ReadOnly = true;
            this.objZalvovexTextEditorTelefonoPropietario.ZalvovexVisible = true;
            this.objZalvovexTextEditorTelefonoPropietario.Size = new System.Drawing.Size(108, 20);
            this.objZalvovexTextEditorTelefonoPropietario.SoloLectura = true;
            this.objZalvovexTextEditorTelefonoPropietario.TabIndex = 11;
            this.objZalvovexTextEditorTelefonoPropietario.TabStop = false;
            //
            // objZalvovexTextEditorCodigoPostalPropietario
            //
            this.objZalvovexTextEditorCodigoPostalPropietario.AutoSize = false;
            this.objZalvovexTextEditorCodigoPostalPropietario.Clave = false;
            this.objZalvovexTextEditorCodigoPostalPropietario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoPostalPropietario.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoPostalPropietario.Location = new System.Drawing.Point(78, 72);
            this.objZalvovexTextEditorCodigoPostalPropietario.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoPostalPropietario.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoPostalPropietario.ModificableVisible = true;
            this.objZalvovexTextEditorCodigoPostalPropietario.Name = "objZalvovexTextEditorCodigoPostalPropietario";
            this.objZalvovexTextEditorCodigoPostalPropietario.ReadOnly = true;
            this.objZalvovexTextEditorCodigoPostalPropietario.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoPostalPropietario.Size = new System.Drawing.Size(108, 20);
            this.objZalvovexTextEditorCodigoPostalPropietario.SoloLectura = true;
            this.objZalvovexTextEditorCodigoPostalPropietario.TabIndex = 7;
            this.objZalvovexTextEditorCodigoPostalPropietario.TabStop = false;
            //
            // objZalvovexTextEditorDireccionPropietario
            //
            this.objZalvovexTextEditorDireccionPropietario.AutoSize = false;
            this.objZalvovexTextEditorDireccionPropietario.Clave = false;
            this.objZalvovexTextEditorDireccionPropietario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDireccionPropietario.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDireccionPropietario.Location = new System.Drawing.Point(78, 42);
            this.objZalvovexTextEditorDireccionPropietario.ModificableDiseño = true;
            this.objZalvovexTextEditorDireccionPropietario.ModificableHabilitado = true;
            this.objZalvovexTextEditorDireccionPropietario.ModificableVisible = true;
            this.objZalvovexTextEditorDireccionPropietario.Name = "objZalvovexTextEditorDireccionPropietario";
            this.objZalvovexTextEditorDireccionPropietario.ReadOnly = true;
            this.objZalvovexTextEditorDireccionPropietario.ZalvovexVisible = true;
            this.objZalvovexTextEditorDireccionPropietario.Size = new System.Drawing.Size(342, 20);
            this.objZalvovexTextEditorDireccionPropietario.SoloLectura = true;
            this.objZalvovexTextEditorDireccionPropietario.TabIndex = 5;
            this.objZalvovexTextEditorDireccionPropietario.TabStop = false;
            //
            // objZalvovexLabelTelefonoPropietario
            //
            this.objZalvovexLabelTelefonoPropietario.Clave = false;
            this.objZalvovexLabelTelefonoPropietario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTelefonoPropietario.Location = new System.Drawing.Point(6, 108);
            this.objZalvovexLabelTelefonoPropietario.ModificableDiseño = true;
            this.objZalvovexLabelTelefonoPropietario.ModificableHabilitado = true;
            this.objZalvovexLabelTelefonoPropietario.ModificableVisible = true;
            this.objZalvovexLabelTelefonoPropietario.Name = "objZalvovexLabelTelefonoPropietario";
            this.objZalvovexLabelTelefonoPropietario.ZalvovexVisible = true;
            this.objZalvovexLabelTelefonoPropietario.Size = new System.Drawing.Size(64, 14);
            this.objZalvovexLabelTelefonoPropietario.SoloLectura = false;
            this.objZalvovexLabelTelefonoPropietario.TabIndex = 10;
            this.objZalvovexLabelTelefonoPropietario.Text = "Teléfono";
            //
            // objZalvovexLabelEmailPropietario
            //
            this.objZalvovexLabelEmailPropietario.Clave = false;
            this.objZalvovexLabelEmailPropietario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEmailPropietario.Location = new System.Drawing.Point(210, 108);
            this.objZalvovexLabelEmailPropietario.ModificableDiseño = true;
            this.objZalvovexLabelEmailPropietario.ModificableHabilitado = true;
            this.objZalvovexLabelEmailPropietario.ModificableVisible = true;
            this.objZalvovexLabelEmailPropietario.Name = "objZalvovexLabelEmailPropietario";
            this.objZalvovexLabelEmailPropietario.ZalvovexVisible = true;
            this.objZalvovexLabelEmailPropietario.Size = new System.Drawing.Size(64, 14);
            this.objZalvovexLabelEmailPropietario.SoloLectura = false;
            this.objZalvovexLabelEmailPropietario.TabIndex = 12;
            this.objZalvovexLabelEmailPropietario.Text = "E-Mail";
            //
            // objZalvovexLabelCodigoPostalPropietario
            //
            this.objZalvovexLabelCodigoPostalPropietario.Clave = false;
            this.objZalvovexLabelCodigoPostalPropietario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigoPostalPropietario.Location = new System.Drawing.Point(6, 78);
            this.objZalvovexLabelCodigoPostalPropietario.ModificableDiseño = true;
            this.objZalvovexLabelCodigoPostalPropietario.ModificableHabilitado = true;
            this.objZalvovexLabelCodigoPostalPropietario.ModificableVisible = true;
            this.objZalvovexLabelCodigoPostalPropietario.Name = "objZalvovexLabelCodigoPostalPropietario";
            this.objZalvovexLabelCodigoPostalPropietario.ZalvovexVisible = true;
            this.objZalvovexLabelCodigoPostalPropietario.Size = new System.Drawing.Size(64, 14);
            this.objZalvovexLabelCodigoPostalPropietario.SoloLectura = false;
            this.objZalvovexLabelCodigoPostalPropietario.TabIndex = 6;
            this.objZalvovexLabelCodigoPostalPropietario.Text = "Cod. Postal";
            //
            // objZalvovexLabelDireccionPropietario
            //
            this.objZalvovexLabelDireccionPropietario.Clave = false;
            this.objZalvovexLabelDireccionPropietario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDireccionPropietario.Location = new System.Drawing.Point(6, 48);
            this.objZalvovexLabelDireccionPropietario.ModificableDiseño = true;
            this.objZalvovexLabelDireccionPropietario.ModificableHabilitado = true;
            this.objZalvovexLabelDireccionPropietario.ModificableVisible = true;
            this.objZalvovexLabelDireccionPropietario.Name = "objZalvovexLabelDireccionPropietario";
            this.objZalvovexLabelDireccionPropietario.ZalvovexVisible = true;
            this.objZalvovexLabelDireccionPropietario.Size = new System.Drawing.Size(64, 14);
            this.objZalvovexLabelDireccionPropietario.SoloLectura = false;
            this.objZalvovexLabelDireccionPropietario.TabIndex = 4;
            this.objZalvovexLabelDireccionPropietario.Text = "Direccion";
            //
            // objZalvovexButtonBusquedaPropietario
            //
            this.objZalvovexButtonBusquedaPropietario.Clave = false;
            this.objZalvovexButtonBusquedaPropietario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaPropietario.Location = new System.Drawing.Point(150, 8);
            this.objZalvovexButtonBusquedaPropietario.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaPropietario.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaPropietario.ModificableVisible = true;
            this.objZalvovexButtonBusquedaPropietario.Name = "objZalvovexButtonBusquedaPropietario";
            this.objZalvovexButtonBusquedaPropietario.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaPropietario.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaPropietario.SoloLectura = false;
            this.objZalvovexButtonBusquedaPropietario.TabIndex = 2;
            this.objZalvovexButtonBusquedaPropietario.TabStop = false;
            this.objZalvovexButtonBusquedaPropietario.Text = "B";
            this.objZalvovexButtonBusquedaPropietario.Click += new System.EventHandler(this.objZalvovexButtonBusquedaPropietario_Click);
            //
            // objZalvovexTextEditorPropietario
            //
            this.objZalvovexTextEditorPropietario.AutoSize = false;
            this.objZalvovexTextEditorPropietario.Clave = false;
            this.objZalvovexTextEditorPropietario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPropietario.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorPropietario.Location = new System.Drawing.Point(78, 12);
            this.objZalvovexTextEditorPropietario.MaxLength = 5;
            this.objZalvovexTextEditorPropietario.ModificableDiseño = true;
            this.objZalvovexTextEditorPropietario.ModificableHabilitado = true;
            this.objZalvovexTextEditorPropietario.ModificableVisible = true;
            this.objZalvovexTextEditorPropietario.Name = "objZalvovexTextEditorPropietario";
            this.objZalvovexTextEditorPropietario.ZalvovexVisible = true;
        }
    }
}
#endregion
