using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.AccessControl;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;
using ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.Productos;
using WelriTor;
using Zalvovex.WinForms.Util;


namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.Productos
{
    partial class FormProductos
    {

        private void InitializeComponentPart3()
        {
            // 
            // objZalvovexLabelBloque
            // 
            this.objZalvovexLabelBloque.Size = new System.Drawing.Size(40, 14);
            this.objZalvovexLabelBloque.SoloLectura = false;
            this.objZalvovexLabelBloque.TabIndex = 6;
            this.objZalvovexLabelBloque.Text = "Bloque";
            // 
            // objZalvovexLabelHipoteca
            // 
            this.objZalvovexLabelHipoteca.Clave = false;
            this.objZalvovexLabelHipoteca.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelHipoteca.Location = new System.Drawing.Point(551, 69);
            this.objZalvovexLabelHipoteca.ModificableDiseño = true;
            this.objZalvovexLabelHipoteca.ModificableHabilitado = true;
            this.objZalvovexLabelHipoteca.ModificableVisible = true;
            this.objZalvovexLabelHipoteca.Name = "objZalvovexLabelHipoteca";
            this.objZalvovexLabelHipoteca.ZalvovexVisible = true;
            this.objZalvovexLabelHipoteca.Size = new System.Drawing.Size(69, 14);
            this.objZalvovexLabelHipoteca.SoloLectura = false;
            this.objZalvovexLabelHipoteca.TabIndex = 25;
            this.objZalvovexLabelHipoteca.Text = "Hipoteca";
            // 
            // objZalvovexLabelCoeficienteParticipacion
            // 
            this.objZalvovexLabelCoeficienteParticipacion.Clave = false;
            this.objZalvovexLabelCoeficienteParticipacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCoeficienteParticipacion.Location = new System.Drawing.Point(372, 3);
            this.objZalvovexLabelCoeficienteParticipacion.ModificableDiseño = true;
            this.objZalvovexLabelCoeficienteParticipacion.ModificableHabilitado = true;
            this.objZalvovexLabelCoeficienteParticipacion.ModificableVisible = true;
            this.objZalvovexLabelCoeficienteParticipacion.Name = "objZalvovexLabelCoeficienteParticipacion";
            this.objZalvovexLabelCoeficienteParticipacion.ZalvovexVisible = true;
            this.objZalvovexLabelCoeficienteParticipacion.Size = new System.Drawing.Size(90, 28);
            this.objZalvovexLabelCoeficienteParticipacion.SoloLectura = false;
            this.objZalvovexLabelCoeficienteParticipacion.TabIndex = 8;
            this.objZalvovexLabelCoeficienteParticipacion.Text = "Coeficiente Participación";
            // 
            // objZalvovexCurrencyEditorRepercusionEuroPorM2
            // 
            this.objZalvovexCurrencyEditorRepercusionEuroPorM2.AutoSize = false;
            this.objZalvovexCurrencyEditorRepercusionEuroPorM2.Clave = false;
            this.objZalvovexCurrencyEditorRepercusionEuroPorM2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorRepercusionEuroPorM2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.UltraFlat;
            this.objZalvovexCurrencyEditorRepercusionEuroPorM2.Location = new System.Drawing.Point(635, 96);
            this.objZalvovexCurrencyEditorRepercusionEuroPorM2.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorRepercusionEuroPorM2.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorRepercusionEuroPorM2.ModificableVisible = true;
            this.objZalvovexCurrencyEditorRepercusionEuroPorM2.Name = "objZalvovexCurrencyEditorRepercusionEuroPorM2";
            this.objZalvovexCurrencyEditorRepercusionEuroPorM2.PromptChar = ' ';
            this.objZalvovexCurrencyEditorRepercusionEuroPorM2.ReadOnly = true;
            this.objZalvovexCurrencyEditorRepercusionEuroPorM2.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorRepercusionEuroPorM2.Size = new System.Drawing.Size(88, 20);
            this.objZalvovexCurrencyEditorRepercusionEuroPorM2.SoloLectura = true;
            this.objZalvovexCurrencyEditorRepercusionEuroPorM2.TabIndex = 34;
            this.objZalvovexCurrencyEditorRepercusionEuroPorM2.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.objZalvovexCurrencyEditorRepercusionEuroPorM2.TabStop = false;
            // 
            // objZalvovexLabelRepercusionEuroPorMetroCuadrado
            // 
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.Clave = false;
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.Location = new System.Drawing.Point(551, 92);
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.ModificableDiseño = true;
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.ModificableHabilitado = true;
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.ModificableVisible = true;
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.Name = "objZalvovexLabelRepercusionEuroPorMetroCuadrado";
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.ZalvovexVisible = true;
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.Size = new System.Drawing.Size(72, 24);
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.SoloLectura = false;
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.TabIndex = 33;
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.Text = "Repercusión €/m2";
            // 
            // objZalvovexLabelSuperficieTechoMetroCuadrado
            // 
            this.objZalvovexLabelSuperficieTechoMetroCuadrado.Clave = false;
            this.objZalvovexLabelSuperficieTechoMetroCuadrado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelSuperficieTechoMetroCuadrado.Location = new System.Drawing.Point(342, 38);
            this.objZalvovexLabelSuperficieTechoMetroCuadrado.ModificableDiseño = true;
            this.objZalvovexLabelSuperficieTechoMetroCuadrado.ModificableHabilitado = true;
            this.objZalvovexLabelSuperficieTechoMetroCuadrado.ModificableVisible = true;
            this.objZalvovexLabelSuperficieTechoMetroCuadrado.Name = "objZalvovexLabelSuperficieTechoMetroCuadrado";
            this.objZalvovexLabelSuperficieTechoMetroCuadrado.ZalvovexVisible = true;
            this.objZalvovexLabelSuperficieTechoMetroCuadrado.Size = new System.Drawing.Size(126, 14);
            this.objZalvovexLabelSuperficieTechoMetroCuadrado.SoloLectura = false;
            this.objZalvovexLabelSuperficieTechoMetroCuadrado.TabIndex = 16;
            this.objZalvovexLabelSuperficieTechoMetroCuadrado.Text = "Superficie Terreno (m2)";
            // 
            // objZalvovexLabelMetrosUtiles
            // 
            this.objZalvovexLabelMetrosUtiles.Clave = false;
            this.objZalvovexLabelMetrosUtiles.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMetrosUtiles.Location = new System.Drawing.Point(192, 40);
            this.objZalvovexLabelMetrosUtiles.ModificableDiseño = true;
            this.objZalvovexLabelMetrosUtiles.ModificableHabilitado = true;
            this.objZalvovexLabelMetrosUtiles.ModificableVisible = true;
            this.objZalvovexLabelMetrosUtiles.Name = "objZalvovexLabelMetrosUtiles";
            this.objZalvovexLabelMetrosUtiles.ZalvovexVisible = true;
            this.objZalvovexLabelMetrosUtiles.Size = new System.Drawing.Size(72, 14);
            this.objZalvovexLabelMetrosUtiles.SoloLectura = false;
            this.objZalvovexLabelMetrosUtiles.TabIndex = 14;
            this.objZalvovexLabelMetrosUtiles.Text = "Metros Útiles";
            // 
            // objZalvovexLabelMetrosConstruidos
            // 
            this.objZalvovexLabelMetrosConstruidos.Clave = false;
            this.objZalvovexLabelMetrosConstruidos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMetrosConstruidos.Location = new System.Drawing.Point(12, 42);
            this.objZalvovexLabelMetrosConstruidos.ModificableDiseño = true;
            this.objZalvovexLabelMetrosConstruidos.ModificableHabilitado = true;
            this.objZalvovexLabelMetrosConstruidos.ModificableVisible = true;
            this.objZalvovexLabelMetrosConstruidos.Name = "objZalvovexLabelMetrosConstruidos";
            this.objZalvovexLabelMetrosConstruidos.ZalvovexVisible = true;
            this.objZalvovexLabelMetrosConstruidos.Size = new System.Drawing.Size(102, 14);
            this.objZalvovexLabelMetrosConstruidos.SoloLectura = false;
            this.objZalvovexLabelMetrosConstruidos.TabIndex = 12;
            this.objZalvovexLabelMetrosConstruidos.Text = "Metros Construidos";
            // 
            // objZalvovexNumericEditorMetrosUtiles
            // 
            this.objZalvovexNumericEditorMetrosUtiles.Clave = false;
            this.objZalvovexNumericEditorMetrosUtiles.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorMetrosUtiles.Location = new System.Drawing.Point(264, 35);
            this.objZalvovexNumericEditorMetrosUtiles.MaxValue = 9999999.99D;
            this.objZalvovexNumericEditorMetrosUtiles.MinValue = 0;
            this.objZalvovexNumericEditorMetrosUtiles.ModificableDiseño = true;
            this.objZalvovexNumericEditorMetrosUtiles.ModificableHabilitado = true;
            this.objZalvovexNumericEditorMetrosUtiles.ModificableVisible = true;
            this.objZalvovexNumericEditorMetrosUtiles.Name = "objZalvovexNumericEditorMetrosUtiles";
            this.objZalvovexNumericEditorMetrosUtiles.Nullable = true;
            this.objZalvovexNumericEditorMetrosUtiles.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorMetrosUtiles.PromptChar = ' ';
            this.objZalvovexNumericEditorMetrosUtiles.ZalvovexVisible = true;
            this.objZalvovexNumericEditorMetrosUtiles.Size = new System.Drawing.Size(70, 21);
            this.objZalvovexNumericEditorMetrosUtiles.SoloLectura = false;
            this.objZalvovexNumericEditorMetrosUtiles.TabIndex = 15;
            this.objZalvovexNumericEditorMetrosUtiles.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            // 
            // objZalvovexNumericEditorMetrosConstruidos
            // 
            this.objZalvovexNumericEditorMetrosConstruidos.Clave = false;
            this.objZalvovexNumericEditorMetrosConstruidos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorMetrosConstruidos.Location = new System.Drawing.Point(114, 35);
            this.objZalvovexNumericEditorMetrosConstruidos.MaxValue = 9999999.99D;
            this.objZalvovexNumericEditorMetrosConstruidos.MinValue = 0;
            this.objZalvovexNumericEditorMetrosConstruidos.ModificableDiseño = true;
            this.objZalvovexNumericEditorMetrosConstruidos.ModificableHabilitado = true;
            this.objZalvovexNumericEditorMetrosConstruidos.ModificableVisible = true;
            this.objZalvovexNumericEditorMetrosConstruidos.Name = "objZalvovexNumericEditorMetrosConstruidos";
            this.objZalvovexNumericEditorMetrosConstruidos.Nullable = true;
            this.objZalvovexNumericEditorMetrosConstruidos.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorMetrosConstruidos.PromptChar = ' ';
            this.objZalvovexNumericEditorMetrosConstruidos.ZalvovexVisible = true;
            this.objZalvovexNumericEditorMetrosConstruidos.Size = new System.Drawing.Size(68, 21);
            this.objZalvovexNumericEditorMetrosConstruidos.SoloLectura = false;
            this.objZalvovexNumericEditorMetrosConstruidos.TabIndex = 13;
            this.objZalvovexNumericEditorMetrosConstruidos.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.objZalvovexNumericEditorMetrosConstruidos.Value = null;
            // 
            // objZalvovexCurrencyEditorPrecioVenta
            // 
            this.objZalvovexCurrencyEditorPrecioVenta.AutoSize = false;
            this.objZalvovexCurrencyEditorPrecioVenta.Clave = false;
            this.objZalvovexCurrencyEditorPrecioVenta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorPrecioVenta.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.UltraFlat;
            this.objZalvovexCurrencyEditorPrecioVenta.Location = new System.Drawing.Point(414, 66);
            this.objZalvovexCurrencyEditorPrecioVenta.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorPrecioVenta.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorPrecioVenta.ModificableVisible = true;
            this.objZalvovexCurrencyEditorPrecioVenta.Name = "objZalvovexCurrencyEditorPrecioVenta";
            this.objZalvovexCurrencyEditorPrecioVenta.PromptChar = ' ';
            this.objZalvovexCurrencyEditorPrecioVenta.ReadOnly = true;
            this.objZalvovexCurrencyEditorPrecioVenta.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorPrecioVenta.Size = new System.Drawing.Size(104, 20);
            this.objZalvovexCurrencyEditorPrecioVenta.SoloLectura = true;
            this.objZalvovexCurrencyEditorPrecioVenta.TabIndex = 24;
            this.objZalvovexCurrencyEditorPrecioVenta.TabNavigation = MaskedEditTabNavigation.NextSection;
            this.objZalvovexCurrencyEditorPrecioVenta.TabStop = false;
            this.objZalvovexCurrencyEditorPrecioVenta.Leave += new System.EventHandler(this.objZalvovexCurrencyEditorPrecioVenta_Leave);
            // 
            // objZalvovexLabelPrecioVenta
            // 
            this.objZalvovexLabelPrecioVenta.Clave = false;
            this.objZalvovexLabelPrecioVenta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPrecioVenta.Location = new System.Drawing.Point(336, 72);
            this.objZalvovexLabelPrecioVenta.ModificableDiseño = true;
            this.objZalvovexLabelPrecioVenta.ModificableHabilitado = true;
            this.objZalvovexLabelPrecioVenta.ModificableVisible = true;
            this.objZalvovexLabelPrecioVenta.Name = "objZalvovexLabelPrecioVenta";
            this.objZalvovexLabelPrecioVenta.ZalvovexVisible = true;
            this.objZalvovexLabelPrecioVenta.Size = new System.Drawing.Size(72, 14);
            this.objZalvovexLabelPrecioVenta.SoloLectura = false;
            this.objZalvovexLabelPrecioVenta.TabIndex = 23;
            this.objZalvovexLabelPrecioVenta.Text = "Precio Venta";
            // 
            // objZalvovexPanelProducto_3
            // 
            this.objZalvovexPanelProducto_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelProducto_3.Clave = false;
            this.objZalvovexPanelProducto_3.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelProducto_3.Controls.Add(this.objZalvovexCheckEditorEntregado);
            this.objZalvovexPanelProducto_3.Controls.Add(this.objZalvovexCheckEditorEscriturado);
            this.objZalvovexPanelProducto_3.Controls.Add(this.objZalvovexCheckEditorContratado);
            this.objZalvovexPanelProducto_3.Controls.Add(this.objZalvovexCheckEditorReservado);
            this.objZalvovexPanelProducto_3.Controls.Add(this.objZalvovexCheckEditorInmovilizado);
            this.objZalvovexPanelProducto_3.Controls.Add(this.objZalvovexCheckEditorAlquilado);
            this.objZalvovexPanelProducto_3.Controls.Add(this.objZalvovexLabelReserva);
            this.objZalvovexPanelProducto_3.Controls.Add(this.objZalvovexNumericEditorReserva);
            this.objZalvovexPanelProducto_3.Location = new System.Drawing.Point(328, 8);
            this.objZalvovexPanelProducto_3.ModificableDiseño = true;
            this.objZalvovexPanelProducto_3.ModificableHabilitado = true;
            this.objZalvovexPanelProducto_3.ModificableVisible = true;
            this.objZalvovexPanelProducto_3.Name = "objZalvovexPanelProducto_3";
            this.objZalvovexPanelProducto_3.ZalvovexVisible = true;
            this.objZalvovexPanelProducto_3.Size = new System.Drawing.Size(257, 80);
            this.objZalvovexPanelProducto_3.SoloLectura = false;
            this.objZalvovexPanelProducto_3.TabIndex = 1;
            // 
            // objZalvovexCheckEditorEntregado
            // 
            this.objZalvovexCheckEditorEntregado.Clave = false;
            this.objZalvovexCheckEditorEntregado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorEntregado.Enabled = false;
            this.objZalvovexCheckEditorEntregado.Location = new System.Drawing.Point(172, 56);
            this.objZalvovexCheckEditorEntregado.ModificableDiseño = true;
            this.objZalvovexCheckEditorEntregado.ModificableHabilitado = true;
            this.objZalvovexCheckEditorEntregado.ModificableVisible = true;
            this.objZalvovexCheckEditorEntregado.Name = "objZalvovexCheckEditorEntregado";
            this.objZalvovexCheckEditorEntregado.ZalvovexVisible = true;
            this.objZalvovexCheckEditorEntregado.Size = new System.Drawing.Size(80, 16);
            this.objZalvovexCheckEditorEntregado.SoloLectura = true;
            this.objZalvovexCheckEditorEntregado.TabIndex = 7;
            this.objZalvovexCheckEditorEntregado.TabStop = false;
            this.objZalvovexCheckEditorEntregado.Text = "Entregado";
            this.objZalvovexCheckEditorEntregado.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorEntregado_CheckedChanged);
            // 
            // objZalvovexCheckEditorEscriturado
            // 
            this.objZalvovexCheckEditorEscriturado.Clave = false;
            this.objZalvovexCheckEditorEscriturado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorEscriturado.Enabled = false;
            this.objZalvovexCheckEditorEscriturado.Location = new System.Drawing.Point(172, 32);
            this.objZalvovexCheckEditorEscriturado.ModificableDiseño = true;
            this.objZalvovexCheckEditorEscriturado.ModificableHabilitado = true;
            this.objZalvovexCheckEditorEscriturado.ModificableVisible = true;
            this.objZalvovexCheckEditorEscriturado.Name = "objZalvovexCheckEditorEscriturado";
            this.objZalvovexCheckEditorEscriturado.ZalvovexVisible = true;
            this.objZalvovexCheckEditorEscriturado.Size = new System.Drawing.Size(80, 16);
            this.objZalvovexCheckEditorEscriturado.SoloLectura = true;
            this.objZalvovexCheckEditorEscriturado.TabIndex = 6;
            this.objZalvovexCheckEditorEscriturado.TabStop = false;
            this.objZalvovexCheckEditorEscriturado.Text = "Escriturado";
            this.objZalvovexCheckEditorEscriturado.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorEscriturado_CheckedChanged);
            // 
            // objZalvovexCheckEditorContratado
            // 
            this.objZalvovexCheckEditorContratado.Clave = false;
            this.objZalvovexCheckEditorContratado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorContratado.Enabled = false;
            this.objZalvovexCheckEditorContratado.Location = new System.Drawing.Point(172, 8);
            this.objZalvovexCheckEditorContratado.ModificableDiseño = true;
            this.objZalvovexCheckEditorContratado.ModificableHabilitado = true;
            this.objZalvovexCheckEditorContratado.ModificableVisible = true;
            this.objZalvovexCheckEditorContratado.Name = "objZalvovexCheckEditorContratado";
            this.objZalvovexCheckEditorContratado.ZalvovexVisible = true;
            this.objZalvovexCheckEditorContratado.Size = new System.Drawing.Size(88, 16);
            this.objZalvovexCheckEditorContratado.SoloLectura = true;
            this.objZalvovexCheckEditorContratado.TabIndex = 5;
            this.objZalvovexCheckEditorContratado.TabStop = false;
            this.objZalvovexCheckEditorContratado.Text = "Contratado";
            this.objZalvovexCheckEditorContratado.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorContratado_CheckedChanged);
            // 
            // objZalvovexCheckEditorReservado
            // 
            this.objZalvovexCheckEditorReservado.Clave = false;
            this.objZalvovexCheckEditorReservado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorReservado.Enabled = false;
            this.objZalvovexCheckEditorReservado.Location = new System.Drawing.Point(84, 56);
            this.objZalvovexCheckEditorReservado.ModificableDiseño = true;
            this.objZalvovexCheckEditorReservado.ModificableHabilitado = true;
            this.objZalvovexCheckEditorReservado.ModificableVisible = true;
            this.objZalvovexCheckEditorReservado.Name = "objZalvovexCheckEditorReservado";
            this.objZalvovexCheckEditorReservado.ZalvovexVisible = true;
            this.objZalvovexCheckEditorReservado.Size = new System.Drawing.Size(88, 16);
            this.objZalvovexCheckEditorReservado.SoloLectura = true;
            this.objZalvovexCheckEditorReservado.TabIndex = 4;
            this.objZalvovexCheckEditorReservado.TabStop = false;
            this.objZalvovexCheckEditorReservado.Text = "Reservado";
            this.objZalvovexCheckEditorReservado.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorReservado_CheckedChanged);
            // 
            // objZalvovexCheckEditorInmovilizado
            // 
            this.objZalvovexCheckEditorInmovilizado.Clave = false;
            this.objZalvovexCheckEditorInmovilizado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorInmovilizado.Enabled = false;
            this.objZalvovexCheckEditorInmovilizado.Location = new System.Drawing.Point(84, 32);
            this.objZalvovexCheckEditorInmovilizado.ModificableDiseño = true;
            this.objZalvovexCheckEditorInmovilizado.ModificableHabilitado = true;
            this.objZalvovexCheckEditorInmovilizado.ModificableVisible = true;
            this.objZalvovexCheckEditorInmovilizado.Name = "objZalvovexCheckEditorInmovilizado";
            this.objZalvovexCheckEditorInmovilizado.ZalvovexVisible = true;
            this.objZalvovexCheckEditorInmovilizado.Size = new System.Drawing.Size(88, 16);
            this.objZalvovexCheckEditorInmovilizado.SoloLectura = true;
            this.objZalvovexCheckEditorInmovilizado.TabIndex = 3;
            this.objZalvovexCheckEditorInmovilizado.TabStop = false;
            this.objZalvovexCheckEditorInmovilizado.Text = "Inmovilizado";
            this.objZalvovexCheckEditorInmovilizado.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorInmovilizado_CheckedChanged);
            // 
            // objZalvovexCheckEditorAlquilado
            // 
            this.objZalvovexCheckEditorAlquilado.Clave = false;
            this.objZalvovexCheckEditorAlquilado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorAlquilado.Enabled = false;
            this.objZalvovexCheckEditorAlquilado.Location = new System.Drawing.Point(84, 8);
            this.objZalvovexCheckEditorAlquilado.ModificableDiseño = true;
            this.objZalvovexCheckEditorAlquilado.ModificableHabilitado = true;
            this.objZalvovexCheckEditorAlquilado.ModificableVisible = true;
            this.objZalvovexCheckEditorAlquilado.Name = "objZalvovexCheckEditorAlquilado";
            this.objZalvovexCheckEditorAlquilado.ZalvovexVisible = true;
            this.objZalvovexCheckEditorAlquilado.Size = new System.Drawing.Size(80, 16);
            this.objZalvovexCheckEditorAlquilado.SoloLectura = true;
            this.objZalvovexCheckEditorAlquilado.TabIndex = 2;
            this.objZalvovexCheckEditorAlquilado.TabStop = false;
            this.objZalvovexCheckEditorAlquilado.Text = "Alquilado";
            this.objZalvovexCheckEditorAlquilado.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorAlquilado_CheckedChanged);
            // 
            // objZalvovexLabelReserva
            // 
            this.objZalvovexLabelReserva.Clave = false;
            this.objZalvovexLabelReserva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelReserva.Location = new System.Drawing.Point(6, 12);
            this.objZalvovexLabelReserva.ModificableDiseño = true;
            this.objZalvovexLabelReserva.ModificableHabilitado = true;
            this.objZalvovexLabelReserva.ModificableVisible = true;
            this.objZalvovexLabelReserva.Name = "objZalvovexLabelReserva";
            this.objZalvovexLabelReserva.ZalvovexVisible = true;
            this.objZalvovexLabelReserva.Size = new System.Drawing.Size(48, 14);
            this.objZalvovexLabelReserva.SoloLectura = false;
            this.objZalvovexLabelReserva.TabIndex = 0;
            this.objZalvovexLabelReserva.Text = "Reserva";
            // 
            // objZalvovexNumericEditorReserva
            // 
            this.objZalvovexNumericEditorReserva.Clave = false;
            this.objZalvovexNumericEditorReserva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorReserva.Location = new System.Drawing.Point(6, 30);
            this.objZalvovexNumericEditorReserva.MinValue = 0;
            this.objZalvovexNumericEditorReserva.ModificableDiseño = true;
            this.objZalvovexNumericEditorReserva.ModificableHabilitado = true;
            this.objZalvovexNumericEditorReserva.ModificableVisible = true;
            this.objZalvovexNumericEditorReserva.Name = "objZalvovexNumericEditorReserva";
            this.objZalvovexNumericEditorReserva.Nullable = true;
            this.objZalvovexNumericEditorReserva.PromptChar = ' ';
            this.objZalvovexNumericEditorReserva.ReadOnly = true;
            this.objZalvovexNumericEditorReserva.ZalvovexVisible = true;
            this.objZalvovexNumericEditorReserva.Size = new System.Drawing.Size(64, 21);
            this.objZalvovexNumericEditorReserva.SoloLectura = true;
            this.objZalvovexNumericEditorReserva.TabIndex = 1;
            this.objZalvovexNumericEditorReserva.TabStop = false;
            // 
            // objZalvovexPanelProducto_2
            // 
            this.objZalvovexPanelProducto_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelProducto_2.Clave = false;
            this.objZalvovexPanelProducto_2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelProducto_2.Controls.Add(this.objZalvovexComboEditorCategoriaProducto);
            this.objZalvovexPanelProducto_2.Controls.Add(this.zalvovexLabel2);
            this.objZalvovexPanelProducto_2.Controls.Add(this.objZalvovexComboEditorProducto);
            this.objZalvovexPanelProducto_2.Controls.Add(this.objZalvovexLabelProducto);
            this.objZalvovexPanelProducto_2.Controls.Add(this.objZalvovexLabelVentaAlquiler);
            this.objZalvovexPanelProducto_2.Controls.Add(this.objZalvovexComboEditorVemtaAlquiler);
            this.objZalvovexPanelProducto_2.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexPanelProducto_2.ModificableDiseño = true;
            this.objZalvovexPanelProducto_2.ModificableHabilitado = true;
            this.objZalvovexPanelProducto_2.ModificableVisible = true;
            this.objZalvovexPanelProducto_2.Name = "objZalvovexPanelProducto_2";
            this.objZalvovexPanelProducto_2.ZalvovexVisible = true;
            this.objZalvovexPanelProducto_2.Size = new System.Drawing.Size(314, 80);
            this.objZalvovexPanelProducto_2.SoloLectura = false;
            this.objZalvovexPanelProducto_2.TabIndex = 0;
            // 
            // objZalvovexComboEditorCategoriaProducto
            // 
            this.objZalvovexComboEditorCategoriaProducto.Clave = false;
            this.objZalvovexComboEditorCategoriaProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorCategoriaProducto.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorCategoriaProducto.Location = new System.Drawing.Point(218, 6);
            this.objZalvovexComboEditorCategoriaProducto.ModificableDiseño = true;
            this.objZalvovexComboEditorCategoriaProducto.ModificableHabilitado = true;
            this.objZalvovexComboEditorCategoriaProducto.ModificableVisible = true;
            this.objZalvovexComboEditorCategoriaProducto.Name = "objZalvovexComboEditorCategoriaProducto";
            this.objZalvovexComboEditorCategoriaProducto.ZalvovexVisible = true;
            this.objZalvovexComboEditorCategoriaProducto.Size = new System.Drawing.Size(90, 21);
            this.objZalvovexComboEditorCategoriaProducto.SoloLectura = false;
            this.objZalvovexComboEditorCategoriaProducto.TabIndex = 3;
            this.objZalvovexComboEditorCategoriaProducto.ValueChanged += new System.EventHandler(this.objZalvovexComboEditorCategoriaProducto_ValueChanged);
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(162, 2);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(54, 28);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 2;
            this.zalvovexLabel2.Text = "Categoría producto";
            // 
            // objZalvovexComboEditorProducto
            // 
            this.objZalvovexComboEditorProducto.Clave = false;
            this.objZalvovexComboEditorProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorProducto.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorProducto.Location = new System.Drawing.Point(66, 6);
            this.objZalvovexComboEditorProducto.ModificableDiseño = true;
            this.objZalvovexComboEditorProducto.ModificableHabilitado = true;
            this.objZalvovexComboEditorProducto.ModificableVisible = true;
            this.objZalvovexComboEditorProducto.Name = "objZalvovexComboEditorProducto";
            this.objZalvovexComboEditorProducto.ZalvovexVisible = true;
            this.objZalvovexComboEditorProducto.Size = new System.Drawing.Size(90, 21);
            this.objZalvovexComboEditorProducto.SoloLectura = false;
            this.objZalvovexComboEditorProducto.TabIndex = 1;
            this.objZalvovexComboEditorProducto.ValueChanged += new System.EventHandler(this.objZalvovexComboEditorProducto_ValueChanged);
            // 
            // objZalvovexLabelProducto
            // 
            this.objZalvovexLabelProducto.Clave = false;
            this.objZalvovexLabelProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelProducto.Location = new System.Drawing.Point(8, 2);
            this.objZalvovexLabelProducto.ModificableDiseño = true;
            this.objZalvovexLabelProducto.ModificableHabilitado = true;
            this.objZalvovexLabelProducto.ModificableVisible = true;
            this.objZalvovexLabelProducto.Name = "objZalvovexLabelProducto";
            this.objZalvovexLabelProducto.ZalvovexVisible = true;
            this.objZalvovexLabelProducto.Size = new System.Drawing.Size(54, 28);
            this.objZalvovexLabelProducto.SoloLectura = false;
            this.objZalvovexLabelProducto.TabIndex = 0;
            this.objZalvovexLabelProducto.Text = "Tipo Producto";
            // 
            // objZalvovexLabelVentaAlquiler
            // 
            this.objZalvovexLabelVentaAlquiler.Clave = false;
            this.objZalvovexLabelVentaAlquiler.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelVentaAlquiler.Location = new System.Drawing.Point(8, 39);
            this.objZalvovexLabelVentaAlquiler.ModificableDiseño = true;
            this.objZalvovexLabelVentaAlquiler.ModificableHabilitado = true;
            this.objZalvovexLabelVentaAlquiler.ModificableVisible = true;
            this.objZalvovexLabelVentaAlquiler.Name = "objZalvovexLabelVentaAlquiler";
            this.objZalvovexLabelVentaAlquiler.ZalvovexVisible = true;
            this.objZalvovexLabelVentaAlquiler.Size = new System.Drawing.Size(54, 30);
            this.objZalvovexLabelVentaAlquiler.SoloLectura = false;
            this.objZalvovexLabelVentaAlquiler.TabIndex = 4;
            this.objZalvovexLabelVentaAlquiler.Text = "Venta o Alquiler";
            // 
            // objZalvovexComboEditorVemtaAlquiler
            // 
            this.objZalvovexComboEditorVemtaAlquiler.Clave = false;
            this.objZalvovexComboEditorVemtaAlquiler.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorVemtaAlquiler.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorVemtaAlquiler.Location = new System.Drawing.Point(66, 48);
            this.objZalvovexComboEditorVemtaAlquiler.ModificableDiseño = true;
            this.objZalvovexComboEditorVemtaAlquiler.ModificableHabilitado = true;
            this.objZalvovexComboEditorVemtaAlquiler.ModificableVisible = true;
            this.objZalvovexComboEditorVemtaAlquiler.Name = "objZalvovexComboEditorVemtaAlquiler";
            this.objZalvovexComboEditorVemtaAlquiler.ZalvovexVisible = true;
            this.objZalvovexComboEditorVemtaAlquiler.Size = new System.Drawing.Size(242, 21);
            this.objZalvovexComboEditorVemtaAlquiler.SoloLectura = false;
            this.objZalvovexComboEditorVemtaAlquiler.TabIndex = 5;
            // 
            // objZalvovexCurrencyEditorBase
            // 
            this.objZalvovexCurrencyEditorBase.AutoSize = false;
            this.objZalvovexCurrencyEditorBase.Clave = false;
            this.objZalvovexCurrencyEditorBase.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorBase.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.UltraFlat;
            this.objZalvovexCurrencyEditorBase.Location = new System.Drawing.Point(561, 122);
            this.objZalvovexCurrencyEditorBase.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorBase.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorBase.ModificableVisible = true;
            this.objZalvovexCurrencyEditorBase.Name = "objZalvovexCurrencyEditorBase";
            this.objZalvovexCurrencyEditorBase.PromptChar = ' ';
            this.objZalvovexCurrencyEditorBase.ReadOnly = true;
            this.objZalvovexCurrencyEditorBase.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorBase.Size = new System.Drawing.Size(88, 20);
            this.objZalvovexCurrencyEditorBase.SoloLectura = true;
            this.objZalvovexCurrencyEditorBase.TabIndex = 32;
            this.objZalvovexCurrencyEditorBase.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.objZalvovexCurrencyEditorBase.Visible = false;
            // 
            // objZalvovexCurrencyEditorMuebles
            // 
            this.objZalvovexCurrencyEditorMuebles.AutoSize = false;
            this.objZalvovexCurrencyEditorMuebles.Clave = false;
            this.objZalvovexCurrencyEditorMuebles.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorMuebles.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.UltraFlat;
            this.objZalvovexCurrencyEditorMuebles.Location = new System.Drawing.Point(652, 122);
            this.objZalvovexCurrencyEditorMuebles.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorMuebles.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorMuebles.ModificableVisible = true;
            this.objZalvovexCurrencyEditorMuebles.Name = "objZalvovexCurrencyEditorMuebles";
            this.objZalvovexCurrencyEditorMuebles.PromptChar = ' ';
            this.objZalvovexCurrencyEditorMuebles.ReadOnly = true;
            this.objZalvovexCurrencyEditorMuebles.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorMuebles.Size = new System.Drawing.Size(88, 20);
            this.objZalvovexCurrencyEditorMuebles.SoloLectura = true;
            this.objZalvovexCurrencyEditorMuebles.TabIndex = 30;
            this.objZalvovexCurrencyEditorMuebles.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.objZalvovexCurrencyEditorMuebles.Visible = false;
            // 
            // objZalvovexCurrencyEditorCompras
            // 
            this.objZalvovexCurrencyEditorCompras.AutoSize = false;
            this.objZalvovexCurrencyEditorCompras.Clave = false;
            this.objZalvovexCurrencyEditorCompras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorCompras.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.UltraFlat;
            this.objZalvovexCurrencyEditorCompras.Location = new System.Drawing.Point(652, 148);
            this.objZalvovexCurrencyEditorCompras.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorCompras.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorCompras.ModificableVisible = true;
            this.objZalvovexCurrencyEditorCompras.Name = "objZalvovexCurrencyEditorCompras";
            this.objZalvovexCurrencyEditorCompras.PromptChar = ' ';
            this.objZalvovexCurrencyEditorCompras.ReadOnly = true;
            this.objZalvovexCurrencyEditorCompras.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorCompras.Size = new System.Drawing.Size(88, 20);
            this.objZalvovexCurrencyEditorCompras.SoloLectura = true;
            this.objZalvovexCurrencyEditorCompras.TabIndex = 31;
            this.objZalvovexCurrencyEditorCompras.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.objZalvovexCurrencyEditorCompras.Visible = false;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexPanelCaracteristicas1_5);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexPanelCaracteristicas1_4);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexPanelCaracteristicas1_3);
            this.ultraTabPageControl2.Controls.Add(this.objhmLabelDatosEspecificosGarajes);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexLabelDatosEspecificosChalets);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexPanelCaracteristicas1_2);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexPanelCaracteristicas1_1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(748, 494);
            // 
            // objZalvovexPanelCaracteristicas1_5
            // 
            this.objZalvovexPanelCaracteristicas1_5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelCaracteristicas1_5.Clave = false;
            this.objZalvovexPanelCaracteristicas1_5.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelCaracteristicas1_5.Controls.Add(this.objZalvovexLabelObservaciones);
            this.objZalvovexPanelCaracteristicas1_5.Controls.Add(this.objZalvovexTextEditorObservaciones);
            this.objZalvovexPanelCaracteristicas1_5.Location = new System.Drawing.Point(440, 224);
            this.objZalvovexPanelCaracteristicas1_5.ModificableDiseño = true;
            this.objZalvovexPanelCaracteristicas1_5.ModificableHabilitado = true;
            this.objZalvovexPanelCaracteristicas1_5.ModificableVisible = true;
            this.objZalvovexPanelCaracteristicas1_5.Name = "objZalvovexPanelCaracteristicas1_5";
            this.objZalvovexPanelCaracteristicas1_5.ZalvovexVisible = true;
            this.objZalvovexPanelCaracteristicas1_5.Size = new System.Drawing.Size(277, 135);
            this.objZalvovexPanelCaracteristicas1_5.SoloLectura = false;
            this.objZalvovexPanelCaracteristicas1_5.TabIndex = 4;
            // 
            // objZalvovexLabelObservaciones
            // 
            this.objZalvovexLabelObservaciones.Clave = false;
            this.objZalvovexLabelObservaciones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelObservaciones.Location = new System.Drawing.Point(6, 8);
            this.objZalvovexLabelObservaciones.ModificableDiseño = true;
            this.objZalvovexLabelObservaciones.ModificableHabilitado = true;
            this.objZalvovexLabelObservaciones.ModificableVisible = true;
            this.objZalvovexLabelObservaciones.Name = "objZalvovexLabelObservaciones";
            this.objZalvovexLabelObservaciones.ZalvovexVisible = true;
            this.objZalvovexLabelObservaciones.Size = new System.Drawing.Size(80, 16);
            this.objZalvovexLabelObservaciones.SoloLectura = false;
            this.objZalvovexLabelObservaciones.TabIndex = 6;
            this.objZalvovexLabelObservaciones.Text = "Observaciones";
            // 
            // objZalvovexTextEditorObservaciones
            // 
            this.objZalvovexTextEditorObservaciones.AcceptsReturn = true;
            this.objZalvovexTextEditorObservaciones.AutoSize = false;
            this.objZalvovexTextEditorObservaciones.Clave = false;
            this.objZalvovexTextEditorObservaciones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorObservaciones.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.UltraFlat;
            this.objZalvovexTextEditorObservaciones.Location = new System.Drawing.Point(6, 30);
            this.objZalvovexTextEditorObservaciones.ModificableDiseño = true;
            this.objZalvovexTextEditorObservaciones.ModificableHabilitado = true;
            this.objZalvovexTextEditorObservaciones.ModificableVisible = true;
            this.objZalvovexTextEditorObservaciones.Multiline = true;
            this.objZalvovexTextEditorObservaciones.Name = "objZalvovexTextEditorObservaciones";
            this.objZalvovexTextEditorObservaciones.ZalvovexVisible = true;
            this.objZalvovexTextEditorObservaciones.Size = new System.Drawing.Size(258, 96);
            this.objZalvovexTextEditorObservaciones.SoloLectura = false;
            this.objZalvovexTextEditorObservaciones.TabIndex = 0;
            // 
            // objZalvovexPanelCaracteristicas1_4
            // 
            this.objZalvovexPanelCaracteristicas1_4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelCaracteristicas1_4.Clave = false;
            this.objZalvovexPanelCaracteristicas1_4.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelCaracteristicas1_4.Controls.Add(this.objZalvovexCheckEditorMuebles);
            this.objZalvovexPanelCaracteristicas1_4.Controls.Add(this.objZalvovexComboEditorJardin);
            this.objZalvovexPanelCaracteristicas1_4.Controls.Add(this.objZalvovexLabelJardin);
            this.objZalvovexPanelCaracteristicas1_4.Controls.Add(this.objZalvovexComboEditorPiscina);
            this.objZalvovexPanelCaracteristicas1_4.Controls.Add(this.objZalvovexLabelPiscina);
            this.objZalvovexPanelCaracteristicas1_4.Controls.Add(this.objZalvovexCheckEditorAscensor);
            this.objZalvovexPanelCaracteristicas1_4.Controls.Add(this.objZalvovexCheckEditorPuertaBlindada);
            this.objZalvovexPanelCaracteristicas1_4.Controls.Add(this.objZalvovexCheckEditorPorteroAutomatico);
            this.objZalvovexPanelCaracteristicas1_4.Controls.Add(this.objZalvovexCheckEditorCalefaccion);
            this.objZalvovexPanelCaracteristicas1_4.Controls.Add(this.objZalvovexCheckEditorAireAcondicionado);
            this.objZalvovexPanelCaracteristicas1_4.Controls.Add(this.objZalvovexComboEditorTipoSuelo);
            this.objZalvovexPanelCaracteristicas1_4.Controls.Add(this.objZalvovexLabelTipoSuelo);
            this.objZalvovexPanelCaracteristicas1_4.Controls.Add(this.objZalvovexComboEditorPaisaje);
            this.objZalvovexPanelCaracteristicas1_4.Controls.Add(this.objZalvovexLabelPaisaje);
            this.objZalvovexPanelCaracteristicas1_4.Location = new System.Drawing.Point(8, 224);
            this.objZalvovexPanelCaracteristicas1_4.ModificableDiseño = true;
            this.objZalvovexPanelCaracteristicas1_4.ModificableHabilitado = true;
            this.objZalvovexPanelCaracteristicas1_4.ModificableVisible = true;
            this.objZalvovexPanelCaracteristicas1_4.Name = "objZalvovexPanelCaracteristicas1_4";
            this.objZalvovexPanelCaracteristicas1_4.ZalvovexVisible = true;
            this.objZalvovexPanelCaracteristicas1_4.Size = new System.Drawing.Size(424, 135);
            this.objZalvovexPanelCaracteristicas1_4.SoloLectura = false;
            this.objZalvovexPanelCaracteristicas1_4.TabIndex = 3;
            // 
            // objZalvovexCheckEditorMuebles
            // 
            this.objZalvovexCheckEditorMuebles.Clave = false;
            this.objZalvovexCheckEditorMuebles.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorMuebles.Location = new System.Drawing.Point(249, 98);
            this.objZalvovexCheckEditorMuebles.ModificableDiseño = true;
            this.objZalvovexCheckEditorMuebles.ModificableHabilitado = true;
            this.objZalvovexCheckEditorMuebles.ModificableVisible = true;
            this.objZalvovexCheckEditorMuebles.Name = "objZalvovexCheckEditorMuebles";
            this.objZalvovexCheckEditorMuebles.ZalvovexVisible = true;
            this.objZalvovexCheckEditorMuebles.Size = new System.Drawing.Size(88, 20);
            this.objZalvovexCheckEditorMuebles.SoloLectura = false;
            this.objZalvovexCheckEditorMuebles.TabIndex = 13;
            this.objZalvovexCheckEditorMuebles.Text = "Muebles";
            this.objZalvovexCheckEditorMuebles.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorMuebles_CheckedChanged);
            // 
            // objZalvovexComboEditorJardin
            // 
            this.objZalvovexComboEditorJardin.Clave = false;
            this.objZalvovexComboEditorJardin.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorJardin.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorJardin.Location = new System.Drawing.Point(288, 40);
            this.objZalvovexComboEditorJardin.ModificableDiseño = true;
            this.objZalvovexComboEditorJardin.ModificableHabilitado = true;
            this.objZalvovexComboEditorJardin.ModificableVisible = true;
            this.objZalvovexComboEditorJardin.Name = "objZalvovexComboEditorJardin";
            this.objZalvovexComboEditorJardin.ZalvovexVisible = true;
            this.objZalvovexComboEditorJardin.Size = new System.Drawing.Size(128, 21);
            this.objZalvovexComboEditorJardin.SoloLectura = false;
            this.objZalvovexComboEditorJardin.TabIndex = 7;
            // 
            // objZalvovexLabelJardin
            // 
            this.objZalvovexLabelJardin.Clave = false;
            this.objZalvovexLabelJardin.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelJardin.Location = new System.Drawing.Point(224, 47);
            this.objZalvovexLabelJardin.ModificableDiseño = true;
            this.objZalvovexLabelJardin.ModificableHabilitado = true;
            this.objZalvovexLabelJardin.ModificableVisible = true;
            this.objZalvovexLabelJardin.Name = "objZalvovexLabelJardin";
            this.objZalvovexLabelJardin.ZalvovexVisible = true;
            this.objZalvovexLabelJardin.Size = new System.Drawing.Size(40, 14);
            this.objZalvovexLabelJardin.SoloLectura = false;
            this.objZalvovexLabelJardin.TabIndex = 6;
            this.objZalvovexLabelJardin.Text = "Jardín";
            // 
            // objZalvovexComboEditorPiscina
            // 
            this.objZalvovexComboEditorPiscina.Clave = false;
            this.objZalvovexComboEditorPiscina.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorPiscina.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorPiscina.Location = new System.Drawing.Point(64, 40);
            this.objZalvovexComboEditorPiscina.ModificableDiseño = true;
            this.objZalvovexComboEditorPiscina.ModificableHabilitado = true;
            this.objZalvovexComboEditorPiscina.ModificableVisible = true;
            this.objZalvovexComboEditorPiscina.Name = "objZalvovexComboEditorPiscina";
            this.objZalvovexComboEditorPiscina.ZalvovexVisible = true;
            this.objZalvovexComboEditorPiscina.Size = new System.Drawing.Size(128, 21);
            this.objZalvovexComboEditorPiscina.SoloLectura = false;
            this.objZalvovexComboEditorPiscina.TabIndex = 5;
            // 
            // objZalvovexLabelPiscina
            // 
            this.objZalvovexLabelPiscina.Clave = false;
            this.objZalvovexLabelPiscina.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPiscina.Location = new System.Drawing.Point(8, 47);
            this.objZalvovexLabelPiscina.ModificableDiseño = true;
            this.objZalvovexLabelPiscina.ModificableHabilitado = true;
            this.objZalvovexLabelPiscina.ModificableVisible = true;
            this.objZalvovexLabelPiscina.Name = "objZalvovexLabelPiscina";
            this.objZalvovexLabelPiscina.ZalvovexVisible = true;
            this.objZalvovexLabelPiscina.Size = new System.Drawing.Size(48, 14);
            this.objZalvovexLabelPiscina.SoloLectura = false;
            this.objZalvovexLabelPiscina.TabIndex = 4;
            this.objZalvovexLabelPiscina.Text = "Piscina";
            // 
            // objZalvovexCheckEditorAscensor
            // 
            this.objZalvovexCheckEditorAscensor.Clave = false;
            this.objZalvovexCheckEditorAscensor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorAscensor.Location = new System.Drawing.Point(249, 72);
            this.objZalvovexCheckEditorAscensor.ModificableDiseño = true;
            this.objZalvovexCheckEditorAscensor.ModificableHabilitado = true;
            this.objZalvovexCheckEditorAscensor.ModificableVisible = true;
            this.objZalvovexCheckEditorAscensor.Name = "objZalvovexCheckEditorAscensor";
            this.objZalvovexCheckEditorAscensor.ZalvovexVisible = true;
            this.objZalvovexCheckEditorAscensor.Size = new System.Drawing.Size(88, 20);
            this.objZalvovexCheckEditorAscensor.SoloLectura = false;
            this.objZalvovexCheckEditorAscensor.TabIndex = 12;
            this.objZalvovexCheckEditorAscensor.Text = "Ascensor";
            this.objZalvovexCheckEditorAscensor.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorAscensor_CheckedChanged);
            // 
            // objZalvovexCheckEditorPuertaBlindada
            // 
            this.objZalvovexCheckEditorPuertaBlindada.Clave = false;
            this.objZalvovexCheckEditorPuertaBlindada.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorPuertaBlindada.Location = new System.Drawing.Point(136, 98);
            this.objZalvovexCheckEditorPuertaBlindada.ModificableDiseño = true;
            this.objZalvovexCheckEditorPuertaBlindada.ModificableHabilitado = true;
            this.objZalvovexCheckEditorPuertaBlindada.ModificableVisible = true;
            this.objZalvovexCheckEditorPuertaBlindada.Name = "objZalvovexCheckEditorPuertaBlindada";
            this.objZalvovexCheckEditorPuertaBlindada.ZalvovexVisible = true;
            this.objZalvovexCheckEditorPuertaBlindada.Size = new System.Drawing.Size(112, 20);
            this.objZalvovexCheckEditorPuertaBlindada.SoloLectura = false;
            this.objZalvovexCheckEditorPuertaBlindada.TabIndex = 11;
            this.objZalvovexCheckEditorPuertaBlindada.Text = "Puerta Blindada";
            this.objZalvovexCheckEditorPuertaBlindada.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorPuertaBlindada_CheckedChanged);
            // 
            // objZalvovexCheckEditorPorteroAutomatico
            // 
            this.objZalvovexCheckEditorPorteroAutomatico.Clave = false;
            this.objZalvovexCheckEditorPorteroAutomatico.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorPorteroAutomatico.Location = new System.Drawing.Point(8, 98);
            this.objZalvovexCheckEditorPorteroAutomatico.ModificableDiseño = true;
            this.objZalvovexCheckEditorPorteroAutomatico.ModificableHabilitado = true;
            this.objZalvovexCheckEditorPorteroAutomatico.ModificableVisible = true;
            this.objZalvovexCheckEditorPorteroAutomatico.Name = "objZalvovexCheckEditorPorteroAutomatico";
            this.objZalvovexCheckEditorPorteroAutomatico.ZalvovexVisible = true;
            this.objZalvovexCheckEditorPorteroAutomatico.Size = new System.Drawing.Size(120, 20);
            this.objZalvovexCheckEditorPorteroAutomatico.SoloLectura = false;
            this.objZalvovexCheckEditorPorteroAutomatico.TabIndex = 10;
            this.objZalvovexCheckEditorPorteroAutomatico.Text = "Portero Automático";
            this.objZalvovexCheckEditorPorteroAutomatico.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorPorteroAutomatico_CheckedChanged);
            // 
            // objZalvovexCheckEditorCalefaccion
            // 
            this.objZalvovexCheckEditorCalefaccion.Clave = false;
            this.objZalvovexCheckEditorCalefaccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorCalefaccion.Location = new System.Drawing.Point(136, 72);
            this.objZalvovexCheckEditorCalefaccion.ModificableDiseño = true;
            this.objZalvovexCheckEditorCalefaccion.ModificableHabilitado = true;
            this.objZalvovexCheckEditorCalefaccion.ModificableVisible = true;
            this.objZalvovexCheckEditorCalefaccion.Name = "objZalvovexCheckEditorCalefaccion";
            this.objZalvovexCheckEditorCalefaccion.ZalvovexVisible = true;
            this.objZalvovexCheckEditorCalefaccion.Size = new System.Drawing.Size(80, 20);
            this.objZalvovexCheckEditorCalefaccion.SoloLectura = false;
            this.objZalvovexCheckEditorCalefaccion.TabIndex = 9;
            this.objZalvovexCheckEditorCalefaccion.Text = "Calefacción";
            this.objZalvovexCheckEditorCalefaccion.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorCalefaccion_CheckedChanged);
            // 
            // objZalvovexCheckEditorAireAcondicionado
            // 
            this.objZalvovexCheckEditorAireAcondicionado.Clave = false;
            this.objZalvovexCheckEditorAireAcondicionado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorAireAcondicionado.Location = new System.Drawing.Point(8, 72);
            this.objZalvovexCheckEditorAireAcondicionado.ModificableDiseño = true;
            this.objZalvovexCheckEditorAireAcondicionado.ModificableHabilitado = true;
            this.objZalvovexCheckEditorAireAcondicionado.ModificableVisible = true;
            this.objZalvovexCheckEditorAireAcondicionado.Name = "objZalvovexCheckEditorAireAcondicionado";
            this.objZalvovexCheckEditorAireAcondicionado.ZalvovexVisible = true;
            this.objZalvovexCheckEditorAireAcondicionado.Size = new System.Drawing.Size(120, 20);
            this.objZalvovexCheckEditorAireAcondicionado.SoloLectura = false;
            this.objZalvovexCheckEditorAireAcondicionado.TabIndex = 8;
            this.objZalvovexCheckEditorAireAcondicionado.Text = "Aire Acondicionado";
            this.objZalvovexCheckEditorAireAcondicionado.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorAireAcondicionado_CheckedChanged);
            // 
            // objZalvovexComboEditorTipoSuelo
            // 
            this.objZalvovexComboEditorTipoSuelo.Clave = false;
            this.objZalvovexComboEditorTipoSuelo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipoSuelo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorTipoSuelo.Location = new System.Drawing.Point(288, 8);
            this.objZalvovexComboEditorTipoSuelo.ModificableDiseño = true;
            this.objZalvovexComboEditorTipoSuelo.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipoSuelo.ModificableVisible = true;
            this.objZalvovexComboEditorTipoSuelo.Name = "objZalvovexComboEditorTipoSuelo";
            this.objZalvovexComboEditorTipoSuelo.ZalvovexVisible = true;
            this.objZalvovexComboEditorTipoSuelo.Size = new System.Drawing.Size(128, 21);
            this.objZalvovexComboEditorTipoSuelo.SoloLectura = false;
            this.objZalvovexComboEditorTipoSuelo.TabIndex = 3;
            // 
            // objZalvovexLabelTipoSuelo
            // 
            this.objZalvovexLabelTipoSuelo.Clave = false;
            this.objZalvovexLabelTipoSuelo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTipoSuelo.Location = new System.Drawing.Point(224, 15);
            this.objZalvovexLabelTipoSuelo.ModificableDiseño = true;
            this.objZalvovexLabelTipoSuelo.ModificableHabilitado = true;
            this.objZalvovexLabelTipoSuelo.ModificableVisible = true;
            this.objZalvovexLabelTipoSuelo.Name = "objZalvovexLabelTipoSuelo";
            this.objZalvovexLabelTipoSuelo.ZalvovexVisible = true;
            this.objZalvovexLabelTipoSuelo.Size = new System.Drawing.Size(64, 14);
            this.objZalvovexLabelTipoSuelo.SoloLectura = false;
            this.objZalvovexLabelTipoSuelo.TabIndex = 2;
            this.objZalvovexLabelTipoSuelo.Text = "Tipo Suelo";
            // 
            // objZalvovexComboEditorPaisaje
            // 
            this.objZalvovexComboEditorPaisaje.Clave = false;
            this.objZalvovexComboEditorPaisaje.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorPaisaje.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
        }

        ZalvovexComboEditor objZalvovexComboEditorProducto;
        ZalvovexLabel objZalvovexLabelProducto;
        ZalvovexLabel objZalvovexLabelVentaAlquiler;
        ZalvovexComboEditor objZalvovexComboEditorVemtaAlquiler;
        ZalvovexPanel objZalvovexPanelProducto_2;

        ZalvovexLabel objZalvovexLabelReserva;
        ZalvovexNumericEditor objZalvovexNumericEditorReserva;
        ZalvovexPanel objZalvovexPanelProducto_3;
        ZalvovexCheckEditor objZalvovexCheckEditorAireAcondicionado;
        ZalvovexComboEditor objZalvovexComboEditorTipoSuelo;
        ZalvovexLabel objZalvovexLabelTipoSuelo;
        ZalvovexComboEditor objZalvovexComboEditorPaisaje;
        ZalvovexLabel objZalvovexLabelPaisaje;
        ZalvovexComboEditor objZalvovexComboEditorJardin;
        ZalvovexLabel objZalvovexLabelJardin;
        ZalvovexComboEditor objZalvovexComboEditorPiscina  ;
        ZalvovexLabel objZalvovexLabelPiscina;
        ZalvovexCheckEditor objZalvovexCheckEditorAscensor;
        ZalvovexCheckEditor objZalvovexCheckEditorPuertaBlindada;
        ZalvovexCheckEditor objZalvovexCheckEditorPorteroAutomatico;
        ZalvovexCheckEditor objZalvovexCheckEditorCalefaccion;
        ZalvovexPanel objZalvovexPanelCaracteristicas1_4;
        ZalvovexLabel objZalvovexLabelObservaciones;
        ZalvovexTextEditor objZalvovexTextEditorObservaciones;
        ZalvovexPanel objZalvovexPanelCaracteristicas1_5;
        ZalvovexLabel objZalvovexLabelCoeficienteParticipacion;
        ZalvovexLabel objZalvovexLabelHipoteca;
        ZalvovexCurrencyEditor objZalvovexCurrencyEditorCompras;
        ZalvovexCurrencyEditor objZalvovexCurrencyEditorMuebles;
        ZalvovexCurrencyEditor objZalvovexCurrencyEditorBase;
        ZalvovexCheckEditor objZalvovexCheckEditorMuebles;
        ZalvovexLabel objZalvovexLabelPrecioVenta;
        ZalvovexCurrencyEditor objZalvovexCurrencyEditorPrecioVenta;
        ZalvovexNumericEditor objZalvovexNumericEditorMetrosConstruidos;
        ZalvovexNumericEditor objZalvovexNumericEditorMetrosUtiles;
        ZalvovexLabel objZalvovexLabelMetrosConstruidos;
        ZalvovexLabel objZalvovexLabelMetrosUtiles;
        ZalvovexCurrencyEditor objZalvovexCurrencyEditorRepercusionEuroPorM2;
        ZalvovexLabel objZalvovexLabelRepercusionEuroPorMetroCuadrado;
        ZalvovexCheckEditor objZalvovexCheckEditorEntregado;
        ZalvovexCheckEditor objZalvovexCheckEditorEscriturado;
        ZalvovexCheckEditor objZalvovexCheckEditorContratado;
        ZalvovexCheckEditor objZalvovexCheckEditorReservado;
        ZalvovexCheckEditor objZalvovexCheckEditorInmovilizado;
        ZalvovexCheckEditor objZalvovexCheckEditorAlquilado;
        ZalvovexLabel objZalvovexLabelSuperficieTechoMetroCuadrado;
        ZalvovexComboEditor objZalvovexComboEditorCategoriaProducto;
        ZalvovexLabel zalvovexLabel2;

    }
}
