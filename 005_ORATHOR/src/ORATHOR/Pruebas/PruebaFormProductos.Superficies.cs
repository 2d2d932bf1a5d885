#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinMaskedEdit;

using Zalvovex.Interfaces;


#endregion

namespace ORATHOR.Pruebas
{
    public partial class PruebaFormProductos : ZalvovexFormPersonalizable
    {
        private void InitializeComponentPart4()
        {
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();

            //
            // objZalvovexNumericEditorLargo
            //
            this.objZalvovexNumericEditorLargo.Name = "objZalvovexNumericEditorLargo";
            this.objZalvovexNumericEditorLargo.Nullable = true;
            this.objZalvovexNumericEditorLargo.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorLargo.PromptChar = ' ';
            this.objZalvovexNumericEditorLargo.ZalvovexVisible = true;
            this.objZalvovexNumericEditorLargo.Size = new System.Drawing.Size(66, 21);
            this.objZalvovexNumericEditorLargo.SoloLectura = false;
            this.objZalvovexNumericEditorLargo.TabIndex = 1;
            this.objZalvovexNumericEditorLargo.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // objZalvovexNumericEditorSuperficieGarajeM2
            //
            this.objZalvovexNumericEditorSuperficieGarajeM2.Clave = false;
            this.objZalvovexNumericEditorSuperficieGarajeM2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorSuperficieGarajeM2.Enabled = false;
            this.objZalvovexNumericEditorSuperficieGarajeM2.Location = new System.Drawing.Point(152, 40);
            this.objZalvovexNumericEditorSuperficieGarajeM2.MaskInput = "{double:7.2}";
            this.objZalvovexNumericEditorSuperficieGarajeM2.MaxValue = 9999999.99;
            this.objZalvovexNumericEditorSuperficieGarajeM2.MinValue = 0;
            this.objZalvovexNumericEditorSuperficieGarajeM2.ModificableDiseño = true;
            this.objZalvovexNumericEditorSuperficieGarajeM2.ModificableHabilitado = true;
            this.objZalvovexNumericEditorSuperficieGarajeM2.ModificableVisible = true;
            this.objZalvovexNumericEditorSuperficieGarajeM2.Name = "objZalvovexNumericEditorSuperficieGarajeM2";
            this.objZalvovexNumericEditorSuperficieGarajeM2.Nullable = true;
            this.objZalvovexNumericEditorSuperficieGarajeM2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorSuperficieGarajeM2.PromptChar = ' ';
            this.objZalvovexNumericEditorSuperficieGarajeM2.ZalvovexVisible = true;
            this.objZalvovexNumericEditorSuperficieGarajeM2.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexNumericEditorSuperficieGarajeM2.SoloLectura = false;
            this.objZalvovexNumericEditorSuperficieGarajeM2.TabIndex = 5;
            this.objZalvovexNumericEditorSuperficieGarajeM2.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // objhmLabelDatosEspecificosGarajes
            //
            this.objhmLabelDatosEspecificosGarajes.Clave = false;
            this.objhmLabelDatosEspecificosGarajes.ColorDeFondo = System.Drawing.Color.Empty;
            this.objhmLabelDatosEspecificosGarajes.Location = new System.Drawing.Point(440, 128);
            this.objhmLabelDatosEspecificosGarajes.ModificableDiseño = true;
            this.objhmLabelDatosEspecificosGarajes.ModificableHabilitado = true;
            this.objhmLabelDatosEspecificosGarajes.ModificableVisible = true;
            this.objhmLabelDatosEspecificosGarajes.Name = "objhmLabelDatosEspecificosGarajes";
            this.objhmLabelDatosEspecificosGarajes.ZalvovexVisible = true;
            this.objhmLabelDatosEspecificosGarajes.Size = new System.Drawing.Size(168, 16);
            this.objhmLabelDatosEspecificosGarajes.SoloLectura = false;
            this.objhmLabelDatosEspecificosGarajes.TabIndex = 2;
            this.objhmLabelDatosEspecificosGarajes.Text = "Datos Específicos de los garajes";
            //
            // objZalvovexLabelDatosEspecificosChalets
            //
            this.objZalvovexLabelDatosEspecificosChalets.Clave = false;
            this.objZalvovexLabelDatosEspecificosChalets.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDatosEspecificosChalets.Location = new System.Drawing.Point(8, 128);
            this.objZalvovexLabelDatosEspecificosChalets.ModificableDiseño = true;
            this.objZalvovexLabelDatosEspecificosChalets.ModificableHabilitado = true;
            this.objZalvovexLabelDatosEspecificosChalets.ModificableVisible = true;
            this.objZalvovexLabelDatosEspecificosChalets.Name = "objZalvovexLabelDatosEspecificosChalets";
            this.objZalvovexLabelDatosEspecificosChalets.ZalvovexVisible = true;
            this.objZalvovexLabelDatosEspecificosChalets.Size = new System.Drawing.Size(176, 16);
            this.objZalvovexLabelDatosEspecificosChalets.SoloLectura = false;
            this.objZalvovexLabelDatosEspecificosChalets.TabIndex = 1;
            this.objZalvovexLabelDatosEspecificosChalets.Text = "Datos Específicos de los chalets";
            //
            // objZalvovexPanelCaracteristicas1_2
            //
            this.objZalvovexPanelCaracteristicas1_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelCaracteristicas1_2.Clave = false;
            this.objZalvovexPanelCaracteristicas1_2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelCaracteristicas1_2.Controls.Add(this.objZalvovexNumericEditorSuperficieAccesoPrivado);
            this.objZalvovexPanelCaracteristicas1_2.Controls.Add(this.objZalvovexNumericEditorSuperficieJardin);
            this.objZalvovexPanelCaracteristicas1_2.Controls.Add(this.objZalvovexNumericEditorSuperficieBajoRasante);
            this.objZalvovexPanelCaracteristicas1_2.Controls.Add(this.objZalvovexLabelSuperficieAccesoPrivado);
            this.objZalvovexPanelCaracteristicas1_2.Controls.Add(this.objZalvovexLabelSuperficieJardin);
            this.objZalvovexPanelCaracteristicas1_2.Controls.Add(this.objZalvovexLabelSuperficieBajoRasante);
            this.objZalvovexPanelCaracteristicas1_2.Controls.Add(this.objZalvovexLabelSuperficieParcela);
            this.objZalvovexPanelCaracteristicas1_2.Controls.Add(this.objZalvovexNumericEditorSuperficieParcela);
            this.objZalvovexPanelCaracteristicas1_2.Location = new System.Drawing.Point(8, 144);
            this.objZalvovexPanelCaracteristicas1_2.ModificableDiseño = true;
            this.objZalvovexPanelCaracteristicas1_2.ModificableHabilitado = true;
            this.objZalvovexPanelCaracteristicas1_2.ModificableVisible = true;
            this.objZalvovexPanelCaracteristicas1_2.Name = "objZalvovexPanelCaracteristicas1_2";
            this.objZalvovexPanelCaracteristicas1_2.ZalvovexVisible = true;
            this.objZalvovexPanelCaracteristicas1_2.Size = new System.Drawing.Size(424, 72);
            this.objZalvovexPanelCaracteristicas1_2.SoloLectura = false;
            this.objZalvovexPanelCaracteristicas1_2.TabIndex = 1;
            //
            // objZalvovexNumericEditorSuperficieAccesoPrivado
            //
            this.objZalvovexNumericEditorSuperficieAccesoPrivado.Clave = false;
            this.objZalvovexNumericEditorSuperficieAccesoPrivado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorSuperficieAccesoPrivado.Enabled = false;
            this.objZalvovexNumericEditorSuperficieAccesoPrivado.Location = new System.Drawing.Point(328, 40);
            this.objZalvovexNumericEditorSuperficieAccesoPrivado.MaskInput = "{double:7.2}";
            this.objZalvovexNumericEditorSuperficieAccesoPrivado.MaxValue = 9999999.99;
            this.objZalvovexNumericEditorSuperficieAccesoPrivado.MinValue = 0;
            this.objZalvovexNumericEditorSuperficieAccesoPrivado.ModificableDiseño = true;
            this.objZalvovexNumericEditorSuperficieAccesoPrivado.ModificableHabilitado = true;
            this.objZalvovexNumericEditorSuperficieAccesoPrivado.ModificableVisible = true;
            this.objZalvovexNumericEditorSuperficieAccesoPrivado.Name = "objZalvovexNumericEditorSuperficieAccesoPrivado";
            this.objZalvovexNumericEditorSuperficieAccesoPrivado.Nullable = true;
            this.objZalvovexNumericEditorSuperficieAccesoPrivado.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorSuperficieAccesoPrivado.PromptChar = ' ';
            this.objZalvovexNumericEditorSuperficieAccesoPrivado.ZalvovexVisible = true;
            this.objZalvovexNumericEditorSuperficieAccesoPrivado.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexNumericEditorSuperficieAccesoPrivado.SoloLectura = false;
            this.objZalvovexNumericEditorSuperficieAccesoPrivado.TabIndex = 7;
            this.objZalvovexNumericEditorSuperficieAccesoPrivado.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // objZalvovexNumericEditorSuperficieJardin
            //
            this.objZalvovexNumericEditorSuperficieJardin.Clave = false;
            this.objZalvovexNumericEditorSuperficieJardin.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorSuperficieJardin.Enabled = false;
            this.objZalvovexNumericEditorSuperficieJardin.Location = new System.Drawing.Point(104, 40);
            this.objZalvovexNumericEditorSuperficieJardin.MaskInput = "{double:7.2}";
            this.objZalvovexNumericEditorSuperficieJardin.MaxValue = 9999999.99;
            this.objZalvovexNumericEditorSuperficieJardin.MinValue = 0;
            this.objZalvovexNumericEditorSuperficieJardin.ModificableDiseño = true;
            this.objZalvovexNumericEditorSuperficieJardin.ModificableHabilitado = true;
            this.objZalvovexNumericEditorSuperficieJardin.ModificableVisible = true;
            this.objZalvovexNumericEditorSuperficieJardin.Name = "objZalvovexNumericEditorSuperficieJardin";
            this.objZalvovexNumericEditorSuperficieJardin.Nullable = true;
            this.objZalvovexNumericEditorSuperficieJardin.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorSuperficieJardin.PromptChar = ' ';
            this.objZalvovexNumericEditorSuperficieJardin.ZalvovexVisible = true;
            this.objZalvovexNumericEditorSuperficieJardin.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexNumericEditorSuperficieJardin.SoloLectura = false;
            this.objZalvovexNumericEditorSuperficieJardin.TabIndex = 5;
            this.objZalvovexNumericEditorSuperficieJardin.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // objZalvovexNumericEditorSuperficieBajoRasante
            //
            this.objZalvovexNumericEditorSuperficieBajoRasante.Clave = false;
            this.objZalvovexNumericEditorSuperficieBajoRasante.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorSuperficieBajoRasante.Enabled = false;
            this.objZalvovexNumericEditorSuperficieBajoRasante.Location = new System.Drawing.Point(328, 8);
            this.objZalvovexNumericEditorSuperficieBajoRasante.MaskInput = "{double:7.2}";
            this.objZalvovexNumericEditorSuperficieBajoRasante.MaxValue = 9999999.99;
            this.objZalvovexNumericEditorSuperficieBajoRasante.MinValue = 0;
            this.objZalvovexNumericEditorSuperficieBajoRasante.ModificableDiseño = true;
            this.objZalvovexNumericEditorSuperficieBajoRasante.ModificableHabilitado = true;
            this.objZalvovexNumericEditorSuperficieBajoRasante.ModificableVisible = true;
            this.objZalvovexNumericEditorSuperficieBajoRasante.Name = "objZalvovexNumericEditorSuperficieBajoRasante";
            this.objZalvovexNumericEditorSuperficieBajoRasante.Nullable = true;
            this.objZalvovexNumericEditorSuperficieBajoRasante.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorSuperficieBajoRasante.PromptChar = ' ';
            this.objZalvovexNumericEditorSuperficieBajoRasante.ZalvovexVisible = true;
            this.objZalvovexNumericEditorSuperficieBajoRasante.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexNumericEditorSuperficieBajoRasante.SoloLectura = false;
            this.objZalvovexNumericEditorSuperficieBajoRasante.TabIndex = 3;
            this.objZalvovexNumericEditorSuperficieBajoRasante.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // objZalvovexLabelSuperficieAccesoPrivado
            //
            this.objZalvovexLabelSuperficieAccesoPrivado.Clave = false;
            this.objZalvovexLabelSuperficieAccesoPrivado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelSuperficieAccesoPrivado.Location = new System.Drawing.Point(200, 47);
            this.objZalvovexLabelSuperficieAccesoPrivado.ModificableDiseño = true;
            this.objZalvovexLabelSuperficieAccesoPrivado.ModificableHabilitado = true;
            this.objZalvovexLabelSuperficieAccesoPrivado.ModificableVisible = true;
            this.objZalvovexLabelSuperficieAccesoPrivado.Name = "objZalvovexLabelSuperficieAccesoPrivado";
            this.objZalvovexLabelSuperficieAccesoPrivado.ZalvovexVisible = true;
            this.objZalvovexLabelSuperficieAccesoPrivado.Size = new System.Drawing.Size(128, 14);
            this.objZalvovexLabelSuperficieAccesoPrivado.SoloLectura = false;
            this.objZalvovexLabelSuperficieAccesoPrivado.TabIndex = 6;
            this.objZalvovexLabelSuperficieAccesoPrivado.Text = "Sup. del Acceso Privado";
            //
            // objZalvovexLabelSuperficieJardin
            //
            this.objZalvovexLabelSuperficieJardin.Clave = false;
            this.objZalvovexLabelSuperficieJardin.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelSuperficieJardin.Location = new System.Drawing.Point(8, 47);
            this.objZalvovexLabelSuperficieJardin.ModificableDiseño = true;
            this.objZalvovexLabelSuperficieJardin.ModificableHabilitado = true;
            this.objZalvovexLabelSuperficieJardin.ModificableVisible = true;
            this.objZalvovexLabelSuperficieJardin.Name = "objZalvovexLabelSuperficieJardin";
            this.objZalvovexLabelSuperficieJardin.ZalvovexVisible = true;
            this.objZalvovexLabelSuperficieJardin.Size = new System.Drawing.Size(96, 14);
            this.objZalvovexLabelSuperficieJardin.SoloLectura = false;
            this.objZalvovexLabelSuperficieJardin.TabIndex = 4;
            this.objZalvovexLabelSuperficieJardin.Text = "Superficie Jardín";
            //
            // objZalvovexLabelSuperficieBajoRasante
            //
            this.objZalvovexLabelSuperficieBajoRasante.Clave = false;
            this.objZalvovexLabelSuperficieBajoRasante.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelSuperficieBajoRasante.Location = new System.Drawing.Point(200, 15);
            this.objZalvovexLabelSuperficieBajoRasante.ModificableDiseño = true;
            this.objZalvovexLabelSuperficieBajoRasante.ModificableHabilitado = true;
            this.objZalvovexLabelSuperficieBajoRasante.ModificableVisible = true;
            this.objZalvovexLabelSuperficieBajoRasante.Name = "objZalvovexLabelSuperficieBajoRasante";
            this.objZalvovexLabelSuperficieBajoRasante.ZalvovexVisible = true;
            this.objZalvovexLabelSuperficieBajoRasante.Size = new System.Drawing.Size(128, 14);
            this.objZalvovexLabelSuperficieBajoRasante.SoloLectura = false;
            this.objZalvovexLabelSuperficieBajoRasante.TabIndex = 2;
            this.objZalvovexLabelSuperficieBajoRasante.Text = "Superficie Bajo Rasante";
            //
            // objZalvovexLabelSuperficieParcela
            //
            this.objZalvovexLabelSuperficieParcela.Clave = false;
            this.objZalvovexLabelSuperficieParcela.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelSuperficieParcela.Location = new System.Drawing.Point(8, 15);
            this.objZalvovexLabelSuperficieParcela.ModificableDiseño = true;
            this.objZalvovexLabelSuperficieParcela.ModificableHabilitado = true;
            this.objZalvovexLabelSuperficieParcela.ModificableVisible = true;
            this.objZalvovexLabelSuperficieParcela.Name = "objZalvovexLabelSuperficieParcela";
            this.objZalvovexLabelSuperficieParcela.ZalvovexVisible = true;
            this.objZalvovexLabelSuperficieParcela.Size = new System.Drawing.Size(96, 14);
            this.objZalvovexLabelSuperficieParcela.SoloLectura = false;
            this.objZalvovexLabelSuperficieParcela.TabIndex = 0;
            this.objZalvovexLabelSuperficieParcela.Text = "Superficie Parcela";
            //
            // objZalvovexNumericEditorSuperficieParcela
            //
            this.objZalvovexNumericEditorSuperficieParcela.Clave = false;
            this.objZalvovexNumericEditorSuperficieParcela.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorSuperficieParcela.Enabled = false;
            this.objZalvovexNumericEditorSuperficieParcela.Location = new System.Drawing.Point(104, 8);
            this.objZalvovexNumericEditorSuperficieParcela.MaskInput = "{double:7.2}";
            this.objZalvovexNumericEditorSuperficieParcela.MaxValue = 9999999.99;
            this.objZalvovexNumericEditorSuperficieParcela.MinValue = 0;
            this.objZalvovexNumericEditorSuperficieParcela.ModificableDiseño = true;
            this.objZalvovexNumericEditorSuperficieParcela.ModificableHabilitado = true;
            this.objZalvovexNumericEditorSuperficieParcela.ModificableVisible = true;
            this.objZalvovexNumericEditorSuperficieParcela.Name = "objZalvovexNumericEditorSuperficieParcela";
            this.objZalvovexNumericEditorSuperficieParcela.Nullable = true;
            this.objZalvovexNumericEditorSuperficieParcela.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorSuperficieParcela.PromptChar = ' ';
            this.objZalvovexNumericEditorSuperficieParcela.ZalvovexVisible = true;
            this.objZalvovexNumericEditorSuperficieParcela.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexNumericEditorSuperficieParcela.SoloLectura = false;
            this.objZalvovexNumericEditorSuperficieParcela.TabIndex = 1;
            this.objZalvovexNumericEditorSuperficieParcela.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // objZalvovexPanelCaracteristicas1_1
            //
            this.objZalvovexPanelCaracteristicas1_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelCaracteristicas1_1.Clave = false;
            this.objZalvovexPanelCaracteristicas1_1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelCaracteristicas1_1.Controls.Add(this.objZalvovexNumericEditorSuperficieElementosComunes);
            this.objZalvovexPanelCaracteristicas1_1.Controls.Add(this.objZalvovexNumericEditorMetrosTerraza);
            this.objZalvovexPanelCaracteristicas1_1.Controls.Add(this.objZalvovexNumericEditorMetrosDespacho);
            this.objZalvovexPanelCaracteristicas1_1.Controls.Add(this.objZalvovexNumericEditorMetrosComedor);
            this.objZalvovexPanelCaracteristicas1_1.Controls.Add(this.objZalvovexNumericEditorMetrosSalon);
            this.objZalvovexPanelCaracteristicas1_1.Controls.Add(this.objZalvovexLabelMetrosTerraza);
            this.objZalvovexPanelCaracteristicas1_1.Controls.Add(this.objZalvovexLabelMetrosDespacho);
            this.objZalvovexPanelCaracteristicas1_1.Controls.Add(this.objZalvovexLabelMetrosComedor);
            this.objZalvovexPanelCaracteristicas1_1.Controls.Add(this.objZalvovexLabelMetrosSalon);
            this.objZalvovexPanelCaracteristicas1_1.Controls.Add(this.objZalvovexLabelMetrosOficio);
            this.objZalvovexPanelCaracteristicas1_1.Controls.Add(this.objZalvovexLabelMetrosCocina);
            this.objZalvovexPanelCaracteristicas1_1.Controls.Add(this.objZalvovexComboEditorTipoChalet);
            this.objZalvovexPanelCaracteristicas1_1.Controls.Add(this.objZalvovexLabelTipoChalet);
            this.objZalvovexPanelCaracteristicas1_1.Controls.Add(this.objZalvovexCheckEditorAtico);
            this.objZalvovexPanelCaracteristicas1_1.Controls.Add(this.objZalvovexCheckEditorNormal);
            this.objZalvovexPanelCaracteristicas1_1.Controls.Add(this.objZalvovexCheckEditorDuplex);
            this.objZalvovexPanelCaracteristicas1_1.Controls.Add(this.objZalvovexLabelSuperficieElementosComunes);
            this.objZalvovexPanelCaracteristicas1_1.Controls.Add(this.objZalvovexNumericEditorMetrosCocina);
            this.objZalvovexPanelCaracteristicas1_1.Controls.Add(this.objZalvovexNumericEditorMetrosOficio);
            this.objZalvovexPanelCaracteristicas1_1.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexPanelCaracteristicas1_1.ModificableDiseño = true;
            this.objZalvovexPanelCaracteristicas1_1.ModificableHabilitado = true;
            this.objZalvovexPanelCaracteristicas1_1.ModificableVisible = true;
            this.objZalvovexPanelCaracteristicas1_1.Name = "objZalvovexPanelCaracteristicas1_1";
            this.objZalvovexPanelCaracteristicas1_1.ZalvovexVisible = true;
            this.objZalvovexPanelCaracteristicas1_1.Size = new System.Drawing.Size(776, 104);
            this.objZalvovexPanelCaracteristicas1_1.SoloLectura = false;
            this.objZalvovexPanelCaracteristicas1_1.TabIndex = 0;
            //
            // objZalvovexNumericEditorSuperficieElementosComunes
            //
            this.objZalvovexNumericEditorSuperficieElementosComunes.Clave = false;
            this.objZalvovexNumericEditorSuperficieElementosComunes.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorSuperficieElementosComunes.Location = new System.Drawing.Point(592, 72);
            this.objZalvovexNumericEditorSuperficieElementosComunes.MaskInput = "{double:7.2}";
            this.objZalvovexNumericEditorSuperficieElementosComunes.MaxValue = 9999999.99;
            this.objZalvovexNumericEditorSuperficieElementosComunes.MinValue = 0;
            this.objZalvovexNumericEditorSuperficieElementosComunes.ModificableDiseño = true;
            this.objZalvovexNumericEditorSuperficieElementosComunes.ModificableHabilitado = true;
            this.objZalvovexNumericEditorSuperficieElementosComunes.ModificableVisible = true;
            this.objZalvovexNumericEditorSuperficieElementosComunes.Name = "objZalvovexNumericEditorSuperficieElementosComunes";
            this.objZalvovexNumericEditorSuperficieElementosComunes.Nullable = true;
            this.objZalvovexNumericEditorSuperficieElementosComunes.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorSuperficieElementosComunes.PromptChar = ' ';
            this.objZalvovexNumericEditorSuperficieElementosComunes.ZalvovexVisible = true;
            this.objZalvovexNumericEditorSuperficieElementosComunes.Size = new System.Drawing.Size(120, 21);
            this.objZalvovexNumericEditorSuperficieElementosComunes.SoloLectura = false;
            this.objZalvovexNumericEditorSuperficieElementosComunes.TabIndex = 36;
            this.objZalvovexNumericEditorSuperficieElementosComunes.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // objZalvovexNumericEditorMetrosTerraza
            //
            this.objZalvovexNumericEditorMetrosTerraza.Clave = false;
            this.objZalvovexNumericEditorMetrosTerraza.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorMetrosTerraza.Location = new System.Drawing.Point(480, 72);
            this.objZalvovexNumericEditorMetrosTerraza.MaskInput = "{double:3.2}";
            this.objZalvovexNumericEditorMetrosTerraza.MaxValue = 9999.99;
            this.objZalvovexNumericEditorMetrosTerraza.MinValue = 0;
            this.objZalvovexNumericEditorMetrosTerraza.ModificableDiseño = true;
            this.objZalvovexNumericEditorMetrosTerraza.ModificableHabilitado = true;
            this.objZalvovexNumericEditorMetrosTerraza.ModificableVisible = true;
            this.objZalvovexNumericEditorMetrosTerraza.Name = "objZalvovexNumericEditorMetrosTerraza";
            this.objZalvovexNumericEditorMetrosTerraza.Nullable = true;
            this.objZalvovexNumericEditorMetrosTerraza.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorMetrosTerraza.PromptChar = ' ';
            this.objZalvovexNumericEditorMetrosTerraza.ZalvovexVisible = true;
            this.objZalvovexNumericEditorMetrosTerraza.Size = new System.Drawing.Size(66, 21);
            this.objZalvovexNumericEditorMetrosTerraza.SoloLectura = false;
            this.objZalvovexNumericEditorMetrosTerraza.TabIndex = 34;
            this.objZalvovexNumericEditorMetrosTerraza.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // objZalvovexNumericEditorMetrosDespacho
            //
            this.objZalvovexNumericEditorMetrosDespacho.Clave = false;
            this.objZalvovexNumericEditorMetrosDespacho.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorMetrosDespacho.Location = new System.Drawing.Point(296, 72);
            this.objZalvovexNumericEditorMetrosDespacho.MaskInput = "{double:3.2}";
            this.objZalvovexNumericEditorMetrosDespacho.MaxValue = 9999.99;
            this.objZalvovexNumericEditorMetrosDespacho.MinValue = 0;
            this.objZalvovexNumericEditorMetrosDespacho.ModificableDiseño = true;
            this.objZalvovexNumericEditorMetrosDespacho.ModificableHabilitado = true;
            this.objZalvovexNumericEditorMetrosDespacho.ModificableVisible = true;
            this.objZalvovexNumericEditorMetrosDespacho.Name = "objZalvovexNumericEditorMetrosDespacho";
            this.objZalvovexNumericEditorMetrosDespacho.Nullable = true;
            this.objZalvovexNumericEditorMetrosDespacho.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorMetrosDespacho.PromptChar = ' ';
            this.objZalvovexNumericEditorMetrosDespacho.ZalvovexVisible = true;
            this.objZalvovexNumericEditorMetrosDespacho.Size = new System.Drawing.Size(66, 21);
            this.objZalvovexNumericEditorMetrosDespacho.SoloLectura = false;
            this.objZalvovexNumericEditorMetrosDespacho.TabIndex = 32;
            this.objZalvovexNumericEditorMetrosDespacho.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // objZalvovexNumericEditorMetrosComedor
            //
            this.objZalvovexNumericEditorMetrosComedor.Clave = false;
            this.objZalvovexNumericEditorMetrosComedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorMetrosComedor.Location = new System.Drawing.Point(96, 72);
            this.objZalvovexNumericEditorMetrosComedor.MaskInput = "{double:3.2}";
            this.objZalvovexNumericEditorMetrosComedor.MaxValue = 9999.99;
            this.objZalvovexNumericEditorMetrosComedor.MinValue = 0;
            this.objZalvovexNumericEditorMetrosComedor.ModificableDiseño = true;
            this.objZalvovexNumericEditorMetrosComedor.ModificableHabilitado = true;
            this.objZalvovexNumericEditorMetrosComedor.ModificableVisible = true;
            this.objZalvovexNumericEditorMetrosComedor.Name = "objZalvovexNumericEditorMetrosComedor";
            this.objZalvovexNumericEditorMetrosComedor.Nullable = true;
            this.objZalvovexNumericEditorMetrosComedor.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorMetrosComedor.PromptChar = ' ';
            this.objZalvovexNumericEditorMetrosComedor.ZalvovexVisible = true;
            this.objZalvovexNumericEditorMetrosComedor.Size = new System.Drawing.Size(66, 21);
            this.objZalvovexNumericEditorMetrosComedor.SoloLectura = false;
            this.objZalvovexNumericEditorMetrosComedor.TabIndex = 30;
            this.objZalvovexNumericEditorMetrosComedor.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // objZalvovexNumericEditorMetrosSalon
            //
            this.objZalvovexNumericEditorMetrosSalon.Clave = false;
            this.objZalvovexNumericEditorMetrosSalon.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorMetrosSalon.Location = new System.Drawing.Point(480, 40);
            this.objZalvovexNumericEditorMetrosSalon.MaskInput = "{double:3.2}";
            this.objZalvovexNumericEditorMetrosSalon.MaxValue = 9999.99;
            this.objZalvovexNumericEditorMetrosSalon.MinValue = 0;
            this.objZalvovexNumericEditorMetrosSalon.ModificableDiseño = true;
            this.objZalvovexNumericEditorMetrosSalon.ModificableHabilitado = true;
            this.objZalvovexNumericEditorMetrosSalon.ModificableVisible = true;
            this.objZalvovexNumericEditorMetrosSalon.Name = "objZalvovexNumericEditorMetrosSalon";
            this.objZalvovexNumericEditorMetrosSalon.Nullable = true;
            this.objZalvovexNumericEditorMetrosSalon.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorMetrosSalon.PromptChar = ' ';
            this.objZalvovexNumericEditorMetrosSalon.ZalvovexVisible = true;
            this.objZalvovexNumericEditorMetrosSalon.Size = new System.Drawing.Size(66, 21);
            this.objZalvovexNumericEditorMetrosSalon.SoloLectura = false;
            this.objZalvovexNumericEditorMetrosSalon.TabIndex = 28;
            this.objZalvovexNumericEditorMetrosSalon.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // objZalvovexLabelMetrosTerraza
            //
            this.objZalvovexLabelMetrosTerraza.Clave = false;
            this.objZalvovexLabelMetrosTerraza.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMetrosTerraza.Location = new System.Drawing.Point(400, 80);
            this.objZalvovexLabelMetrosTerraza.ModificableDiseño = true;
            this.objZalvovexLabelMetrosTerraza.ModificableHabilitado = true;
            this.objZalvovexLabelMetrosTerraza.ModificableVisible = true;
            this.objZalvovexLabelMetrosTerraza.Name = "objZalvovexLabelMetrosTerraza";
            this.objZalvovexLabelMetrosTerraza.ZalvovexVisible = true;
            this.objZalvovexLabelMetrosTerraza.Size = new System.Drawing.Size(88, 14);
            this.objZalvovexLabelMetrosTerraza.SoloLectura = false;
            this.objZalvovexLabelMetrosTerraza.TabIndex = 33;
            this.objZalvovexLabelMetrosTerraza.Text = "Metros Terraza";
            //
            // objZalvovexLabelMetrosDespacho
            //
            this.objZalvovexLabelMetrosDespacho.Clave = false;
            this.objZalvovexLabelMetrosDespacho.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMetrosDespacho.Location = new System.Drawing.Point(200, 80);
            this.objZalvovexLabelMetrosDespacho.ModificableDiseño = true;
            this.objZalvovexLabelMetrosDespacho.ModificableHabilitado = true;
            this.objZalvovexLabelMetrosDespacho.ModificableVisible = true;
            this.objZalvovexLabelMetrosDespacho.Name = "objZalvovexLabelMetrosDespacho";
            this.objZalvovexLabelMetrosDespacho.ZalvovexVisible = true;
            this.objZalvovexLabelMetrosDespacho.Size = new System.Drawing.Size(96, 14);
            this.objZalvovexLabelMetrosDespacho.SoloLectura = false;
            this.objZalvovexLabelMetrosDespacho.TabIndex = 31;
            this.objZalvovexLabelMetrosDespacho.Text = "Metros Despacho";
            //
            // objZalvovexLabelMetrosComedor
            //
            this.objZalvovexLabelMetrosComedor.Clave = false;
            this.objZalvovexLabelMetrosComedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMetrosComedor.Location = new System.Drawing.Point(8, 80);
            this.objZalvovexLabelMetrosComedor.ModificableDiseño = true;
            this.objZalvovexLabelMetrosComedor.ModificableHabilitado = true;
            this.objZalvovexLabelMetrosComedor.ModificableVisible = true;
            this.objZalvovexLabelMetrosComedor.Name = "objZalvovexLabelMetrosComedor";
            this.objZalvovexLabelMetrosComedor.ZalvovexVisible = true;
            this.objZalvovexLabelMetrosComedor.Size = new System.Drawing.Size(88, 14);
            this.objZalvovexLabelMetrosComedor.SoloLectura = false;
            this.objZalvovexLabelMetrosComedor.TabIndex = 29;
            this.objZalvovexLabelMetrosComedor.Text = "Metros Comedor";
            //
            // objZalvovexLabelMetrosSalon
            //
            this.objZalvovexLabelMetrosSalon.Clave = false;
            this.objZalvovexLabelMetrosSalon.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMetrosSalon.Location = new System.Drawing.Point(400, 48);
            this.objZalvovexLabelMetrosSalon.ModificableDiseño = true;
            this.objZalvovexLabelMetrosSalon.ModificableHabilitado = true;
            this.objZalvovexLabelMetrosSalon.ModificableVisible = true;
            this.objZalvovexLabelMetrosSalon.Name = "objZalvovexLabelMetrosSalon";
            this.objZalvovexLabelMetrosSalon.ZalvovexVisible = true;
            this.objZalvovexLabelMetrosSalon.Size = new System.Drawing.Size(80, 14);
            this.objZalvovexLabelMetrosSalon.SoloLectura = false;
            this.objZalvovexLabelMetrosSalon.TabIndex = 27;
            this.objZalvovexLabelMetrosSalon.Text = "Metros Salón";
            //
            // objZalvovexLabelMetrosOficio
            //
            this.objZalvovexLabelMetrosOficio.Clave = false;
            this.objZalvovexLabelMetrosOficio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMetrosOficio.Location = new System.Drawing.Point(200, 48);
            this.objZalvovexLabelMetrosOficio.ModificableDiseño = true;
            this.objZalvovexLabelMetrosOficio.ModificableHabilitado = true;
            this.objZalvovexLabelMetrosOficio.ModificableVisible = true;
            this.objZalvovexLabelMetrosOficio.Name = "objZalvovexLabelMetrosOficio";
            this.objZalvovexLabelMetrosOficio.ZalvovexVisible = true;
            this.objZalvovexLabelMetrosOficio.Size = new System.Drawing.Size(80, 14);
            this.objZalvovexLabelMetrosOficio.SoloLectura = false;
            this.objZalvovexLabelMetrosOficio.TabIndex = 25;
            this.objZalvovexLabelMetrosOficio.Text = "Metros Oficio";
            //
            // objZalvovexLabelMetrosCocina
            //
            this.objZalvovexLabelMetrosCocina.Clave = false;
            this.objZalvovexLabelMetrosCocina.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMetrosCocina.Location = new System.Drawing.Point(8, 48);
            this.objZalvovexLabelMetrosCocina.ModificableDiseño = true;
            this.objZalvovexLabelMetrosCocina.ModificableHabilitado = true;
            this.objZalvovexLabelMetrosCocina.ModificableVisible = true;
            this.objZalvovexLabelMetrosCocina.Name = "objZalvovexLabelMetrosCocina";
            this.objZalvovexLabelMetrosCocina.ZalvovexVisible = true;
            this.objZalvovexLabelMetrosCocina.Size = new System.Drawing.Size(80, 14);
            this.objZalvovexLabelMetrosCocina.SoloLectura = false;
            this.objZalvovexLabelMetrosCocina.TabIndex = 23;
            this.objZalvovexLabelMetrosCocina.Text = "Metros Cocina";
            //
            // objZalvovexComboEditorTipoChalet
            //
            this.objZalvovexComboEditorTipoChalet.Clave = false;
            this.objZalvovexComboEditorTipoChalet.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipoChalet.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorTipoChalet.Location = new System.Drawing.Point(296, 5);
            this.objZalvovexComboEditorTipoChalet.ModificableDiseño = true;
            this.objZalvovexComboEditorTipoChalet.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipoChalet.ModificableVisible = true;
            this.objZalvovexComboEditorTipoChalet.Name = "objZalvovexComboEditorTipoChalet";
            this.objZalvovexComboEditorTipoChalet.ZalvovexVisible = true;
            this.objZalvovexComboEditorTipoChalet.Size = new System.Drawing.Size(120, 21);
            this.objZalvovexComboEditorTipoChalet.SoloLectura = false;
            this.objZalvovexComboEditorTipoChalet.TabIndex = 14;
            //
            // objZalvovexLabelTipoChalet
            //
            this.objZalvovexLabelTipoChalet.Clave = false;
            this.objZalvovexLabelTipoChalet.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTipoChalet.Location = new System.Drawing.Point(216, 12);
            this.objZalvovexLabelTipoChalet.ModificableDiseño = true;
            this.objZalvovexLabelTipoChalet.ModificableHabilitado = true;
            this.objZalvovexLabelTipoChalet.ModificableVisible = true;
            this.objZalvovexLabelTipoChalet.Name = "objZalvovexLabelTipoChalet";
            this.objZalvovexLabelTipoChalet.ZalvovexVisible = true;
            this.objZalvovexLabelTipoChalet.Size = new System.Drawing.Size(72, 14);
            this.objZalvovexLabelTipoChalet.SoloLectura = false;
            this.objZalvovexLabelTipoChalet.TabIndex = 13;
            this.objZalvovexLabelTipoChalet.Text = "Tipo Chalet";
            //
            // objZalvovexCheckEditorAtico
            //
            this.objZalvovexCheckEditorAtico.Clave = false;
            this.objZalvovexCheckEditorAtico.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorAtico.Location = new System.Drawing.Point(8, 9);
            this.objZalvovexCheckEditorAtico.ModificableDiseño = true;
            this.objZalvovexCheckEditorAtico.ModificableHabilitado = true;
            this.objZalvovexCheckEditorAtico.ModificableVisible = true;
            this.objZalvovexCheckEditorAtico.Name = "objZalvovexCheckEditorAtico";
            this.objZalvovexCheckEditorAtico.ZalvovexVisible = true;
            this.objZalvovexCheckEditorAtico.Size = new System.Drawing.Size(56, 20);
            this.objZalvovexCheckEditorAtico.SoloLectura = false;
            this.objZalvovexCheckEditorAtico.TabIndex = 0;
            this.objZalvovexCheckEditorAtico.Text = "Ático";
            this.objZalvovexCheckEditorAtico.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorAtico_CheckedChanged);
            //
            // objZalvovexCheckEditorNormal
            //
            this.objZalvovexCheckEditorNormal.Clave = false;
            this.objZalvovexCheckEditorNormal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorNormal.Location = new System.Drawing.Point(128, 9);
            this.objZalvovexCheckEditorNormal.ModificableDiseño = true;
            this.objZalvovexCheckEditorNormal.ModificableHabilitado = true;
            this.objZalvovexCheckEditorNormal.ModificableVisible = true;
            this.objZalvovexCheckEditorNormal.Name = "objZalvovexCheckEditorNormal";
            this.objZalvovexCheckEditorNormal.ZalvovexVisible = true;
            this.objZalvovexCheckEditorNormal.Size = new System.Drawing.Size(64, 20);
            this.objZalvovexCheckEditorNormal.SoloLectura = false;
            this.objZalvovexCheckEditorNormal.TabIndex = 2;
            this.objZalvovexCheckEditorNormal.Text = "Normal";
            this.objZalvovexCheckEditorNormal.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorNormal_CheckedChanged);
            //
            // objZalvovexCheckEditorDuplex
            //
            this.objZalvovexCheckEditorDuplex.Clave = false;
            this.objZalvovexCheckEditorDuplex.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorDuplex.Location = new System.Drawing.Point(64, 9);
            this.objZalvovexCheckEditorDuplex.ModificableDiseño = true;
            this.objZalvovexCheckEditorDuplex.ModificableHabilitado = true;
            this.objZalvovexCheckEditorDuplex.ModificableVisible = true;
            this.objZalvovexCheckEditorDuplex.Name = "objZalvovexCheckEditorDuplex";
            this.objZalvovexCheckEditorDuplex.ZalvovexVisible = true;
            this.objZalvovexCheckEditorDuplex.Size = new System.Drawing.Size(64, 20);
            this.objZalvovexCheckEditorDuplex.SoloLectura = false;
            this.objZalvovexCheckEditorDuplex.TabIndex = 1;
            this.objZalvovexCheckEditorDuplex.Text = "Dúplex";
            this.objZalvovexCheckEditorDuplex.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorDuplex_CheckedChanged);
            //
            // objZalvovexLabelSuperficieElementosComunes
            //
            appearance109.TextHAlignAsString = "Center";
            this.objZalvovexLabelSuperficieElementosComunes.Appearance = appearance109;
            this.objZalvovexLabelSuperficieElementosComunes.Clave = false;
            this.objZalvovexLabelSuperficieElementosComunes.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelSuperficieElementosComunes.Location = new System.Drawing.Point(584, 40);
            this.objZalvovexLabelSuperficieElementosComunes.ModificableDiseño = true;
            this.objZalvovexLabelSuperficieElementosComunes.ModificableHabilitado = true;
            this.objZalvovexLabelSuperficieElementosComunes.ModificableVisible = true;
            this.objZalvovexLabelSuperficieElementosComunes.Name = "objZalvovexLabelSuperficieElementosComunes";
            this.objZalvovexLabelSuperficieElementosComunes.ZalvovexVisible = true;
            this.objZalvovexLabelSuperficieElementosComunes.Size = new System.Drawing.Size(128, 32);
            this.objZalvovexLabelSuperficieElementosComunes.SoloLectura = false;
            this.objZalvovexLabelSuperficieElementosComunes.TabIndex = 35;
            this.objZalvovexLabelSuperficieElementosComunes.Text = "Superficie Contruida con Elementos Comunes";
            //
            // objZalvovexNumericEditorMetrosCocina
            //
            this.objZalvovexNumericEditorMetrosCocina.Clave = false;
            this.objZalvovexNumericEditorMetrosCocina.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorMetrosCocina.Location = new System.Drawing.Point(96, 40);
            this.objZalvovexNumericEditorMetrosCocina.MaskInput = "{double:3.2}";
            this.objZalvovexNumericEditorMetrosCocina.MaxValue = 9999.99;
            this.objZalvovexNumericEditorMetrosCocina.MinValue = 0;
            this.objZalvovexNumericEditorMetrosCocina.ModificableDiseño = true;
            this.objZalvovexNumericEditorMetrosCocina.ModificableHabilitado = true;
            this.objZalvovexNumericEditorMetrosCocina.ModificableVisible = true;
            this.objZalvovexNumericEditorMetrosCocina.Name = "objZalvovexNumericEditorMetrosCocina";
            this.objZalvovexNumericEditorMetrosCocina.Nullable = true;
            this.objZalvovexNumericEditorMetrosCocina.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorMetrosCocina.PromptChar = ' ';
            this.objZalvovexNumericEditorMetrosCocina.ZalvovexVisible = true;
            this.objZalvovexNumericEditorMetrosCocina.Size = new System.Drawing.Size(66, 21);
            this.objZalvovexNumericEditorMetrosCocina.SoloLectura = false;
            this.objZalvovexNumericEditorMetrosCocina.TabIndex = 24;
            this.objZalvovexNumericEditorMetrosCocina.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // objZalvovexNumericEditorMetrosOficio
            //
            this.objZalvovexNumericEditorMetrosOficio.Clave = false;
            this.objZalvovexNumericEditorMetrosOficio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorMetrosOficio.Location = new System.Drawing.Point(296, 40);
            this.objZalvovexNumericEditorMetrosOficio.MaskInput = "{double:3.2}";
            this.objZalvovexNumericEditorMetrosOficio.MaxValue = 9999.99;
            this.objZalvovexNumericEditorMetrosOficio.MinValue = 0;
            this.objZalvovexNumericEditorMetrosOficio.ModificableDiseño = true;
            this.objZalvovexNumericEditorMetrosOficio.ModificableHabilitado = true;
            this.objZalvovexNumericEditorMetrosOficio.ModificableVisible = true;
            this.objZalvovexNumericEditorMetrosOficio.Name = "objZalvovexNumericEditorMetrosOficio";
            this.objZalvovexNumericEditorMetrosOficio.Nullable = true;
            this.objZalvovexNumericEditorMetrosOficio.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorMetrosOficio.PromptChar = ' ';
            this.objZalvovexNumericEditorMetrosOficio.ZalvovexVisible = true;
            this.objZalvovexNumericEditorMetrosOficio.Size = new System.Drawing.Size(66, 21);
            this.objZalvovexNumericEditorMetrosOficio.SoloLectura = false;
            this.objZalvovexNumericEditorMetrosOficio.TabIndex = 26;
            this.objZalvovexNumericEditorMetrosOficio.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            //
            // ultraTabPageControl3
            //
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexPanelCaracteristicas2_1);
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexPanelCaracteristicas2_2);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(788, 494);
            //
            // objZalvovexPanelCaracteristicas2_1
            //
            this.objZalvovexPanelCaracteristicas2_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelCaracteristicas2_1.Clave = false;
            this.objZalvovexPanelCaracteristicas2_1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelCaracteristicas2_1.Controls.Add(this.objZalvovexDateTimeEditorFechaAlquilerPromocion);
            this.objZalvovexPanelCaracteristicas2_1.Controls.Add(this.objZalvovexDateTimeEditorFechaReserva);
            this.objZalvovexPanelCaracteristicas2_1.Controls.Add(this.objZalvovexLabelFechaReserva);
            this.objZalvovexPanelCaracteristicas2_1.Controls.Add(this.objZalvovexDateTimeEditorFechaContrato);
            this.objZalvovexPanelCaracteristicas2_1.Controls.Add(this.objZalvovexLabelFechaContrato);
            this.objZalvovexPanelCaracteristicas2_1.Controls.Add(this.objZalvovexLabelFechaEntrega);
            this.objZalvovexPanelCaracteristicas2_1.Controls.Add(this.objZalvovexDateTimeEditorFechaEntrega);
            this.objZalvovexPanelCaracteristicas2_1.Controls.Add(this.objZalvovexLabelFechaEscritura);
            this.objZalvovexPanelCaracteristicas2_1.Controls.Add(this.objZalvovexDateTimeEditorFechaEscritura);
            this.objZalvovexPanelCaracteristicas2_1.Controls.Add(this.objZalvovexLabelFechaAlquiler);
            this.objZalvovexPanelCaracteristicas2_1.Location = new System.Drawing.Point(6, 8);
            this.objZalvovexPanelCaracteristicas2_1.ModificableDiseño = true;
            this.objZalvovexPanelCaracteristicas2_1.ModificableHabilitado = true;
            this.objZalvovexPanelCaracteristicas2_1.ModificableVisible = true;
            this.objZalvovexPanelCaracteristicas2_1.Name = "objZalvovexPanelCaracteristicas2_1";
            this.objZalvovexPanelCaracteristicas2_1.ZalvovexVisible = true;
            this.objZalvovexPanelCaracteristicas2_1.Size = new System.Drawing.Size(774, 65);
            this.objZalvovexPanelCaracteristicas2_1.SoloLectura = false;
            this.objZalvovexPanelCaracteristicas2_1.TabIndex = 0;
            //
            // objZalvovexDateTimeEditorFechaAlquilerPromocion
            //
            this.objZalvovexDateTimeEditorFechaAlquilerPromocion.Clave = false;
            this.objZalvovexDateTimeEditorFechaAlquilerPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaAlquilerPromocion.DateTime = new System.DateTime(2006, 5, 31, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaAlquilerPromocion.Location = new System.Drawing.Point(378, 36);
            this.objZalvovexDateTimeEditorFechaAlquilerPromocion.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaAlquilerPromocion.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaAlquilerPromocion.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaAlquilerPromocion.Name = "objZalvovexDateTimeEditorFechaAlquilerPromocion";
            this.objZalvovexDateTimeEditorFechaAlquilerPromocion.ReadOnly = true;
            this.objZalvovexDateTimeEditorFechaAlquilerPromocion.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaAlquilerPromocion.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFechaAlquilerPromocion.SoloLectura = true;
            this.objZalvovexDateTimeEditorFechaAlquilerPromocion.TabIndex = 9;
            this.objZalvovexDateTimeEditorFechaAlquilerPromocion.TabStop = false;
            this.objZalvovexDateTimeEditorFechaAlquilerPromocion.Value = new System.DateTime(2006, 5, 31, 0, 0, 0, 0);
            //
            // objZalvovexDateTimeEditorFechaReserva
            //
            this.objZalvovexDateTimeEditorFechaReserva.Clave = false;
            this.objZalvovexDateTimeEditorFechaReserva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaReserva.DateTime = new System.DateTime(2006, 5, 31, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaReserva.Location = new System.Drawing.Point(102, 6);
            this.objZalvovexDateTimeEditorFechaReserva.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaReserva.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaReserva.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaReserva.Name = "objZalvovexDateTimeEditorFechaReserva";
            this.objZalvovexDateTimeEditorFechaReserva.ReadOnly = true;
            this.objZalvovexDateTimeEditorFechaReserva.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaReserva.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFechaReserva.SoloLectura = true;
            this.objZalvovexDateTimeEditorFechaReserva.TabIndex = 1;
            this.objZalvovexDateTimeEditorFechaReserva.TabStop = false;
            this.objZalvovexDateTimeEditorFechaReserva.Value = new System.DateTime(2006, 5, 31, 0, 0, 0, 0);
            //
            // objZalvovexLabelFechaReserva
            //
            this.objZalvovexLabelFechaReserva.Clave = false;
            this.objZalvovexLabelFechaReserva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaReserva.Location = new System.Drawing.Point(8, 11);
            this.objZalvovexLabelFechaReserva.ModificableDiseño = true;
            this.objZalvovexLabelFechaReserva.ModificableHabilitado = true;
            this.objZalvovexLabelFechaReserva.ModificableVisible = true;
            this.objZalvovexLabelFechaReserva.Name = "objZalvovexLabelFechaReserva";
            this.objZalvovexLabelFechaReserva.ZalvovexVisible = true;
            this.objZalvovexLabelFechaReserva.Size = new System.Drawing.Size(88, 14);
            this.objZalvovexLabelFechaReserva.SoloLectura = false;
            this.objZalvovexLabelFechaReserva.TabIndex = 0;
            this.objZalvovexLabelFechaReserva.Text = "Fecha Reserva";
            //
            // objZalvovexDateTimeEditorFechaContrato
            //
            this.objZalvovexDateTimeEditorFechaContrato.Clave = false;
            this.objZalvovexDateTimeEditorFechaContrato.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaContrato.DateTime = new System.DateTime(2006, 5, 31, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaContrato.Location = new System.Drawing.Point(378, 6);
            this.objZalvovexDateTimeEditorFechaContrato.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaContrato.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaContrato.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaContrato.Name = "objZalvovexDateTimeEditorFechaContrato";
            this.objZalvovexDateTimeEditorFechaContrato.ReadOnly = true;
            this.objZalvovexDateTimeEditorFechaContrato.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaContrato.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFechaContrato.SoloLectura = true;
            this.objZalvovexDateTimeEditorFechaContrato.TabIndex = 3;
            this.objZalvovexDateTimeEditorFechaContrato.TabStop = false;
            this.objZalvovexDateTimeEditorFechaContrato.Value = new System.DateTime(2006, 5, 31, 0, 0, 0, 0);
            //
            // objZalvovexLabelFechaContrato
            //
            this.objZalvovexLabelFechaContrato.Clave = false;
            this.objZalvovexLabelFechaContrato.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaContrato.Location = new System.Drawing.Point(240, 8);
            this.objZalvovexLabelFechaContrato.ModificableDiseño = true;
            this.objZalvovexLabelFechaContrato.ModificableHabilitado = true;
            this.objZalvovexLabelFechaContrato.ModificableVisible = true;
            this.objZalvovexLabelFechaContrato.Name = "objZalvovexLabelFechaContrato";
            this.objZalvovexLabelFechaContrato.ZalvovexVisible = true;
            this.objZalvovexLabelFechaContrato.Size = new System.Drawing.Size(95, 14);
            this.objZalvovexLabelFechaContrato.SoloLectura = false;
            this.objZalvovexLabelFechaContrato.TabIndex = 2;
            this.objZalvovexLabelFechaContrato.Text = "Fecha Contrato";
            //
            // objZalvovexLabelFechaEntrega
            //
            this.objZalvovexLabelFechaEntrega.Clave = false;
            this.objZalvovexLabelFechaEntrega.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaEntrega.Location = new System.Drawing.Point(528, 6);
            this.objZalvovexLabelFechaEntrega.ModificableDiseño = true;
            this.objZalvovexLabelFechaEntrega.ModificableHabilitado = true;
            this.objZalvovexLabelFechaEntrega.ModificableVisible = true;
            this.objZalvovexLabelFechaEntrega.Name = "objZalvovexLabelFechaEntrega";
            this.objZalvovexLabelFechaEntrega.ZalvovexVisible = true;
            this.objZalvovexLabelFechaEntrega.Size = new System.Drawing.Size(78, 14);
            this.objZalvovexLabelFechaEntrega.SoloLectura = false;
            this.objZalvovexLabelFechaEntrega.TabIndex = 4;
            this.objZalvovexLabelFechaEntrega.Text = "Fecha Entrega";
            //
            // objZalvovexDateTimeEditorFechaEntrega
            //
            this.objZalvovexDateTimeEditorFechaEntrega.Clave = false;
            this.objZalvovexDateTimeEditorFechaEntrega.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaEntrega.DateTime = new System.DateTime(2006, 5, 31, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaEntrega.Location = new System.Drawing.Point(624, 6);
            this.objZalvovexDateTimeEditorFechaEntrega.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaEntrega.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaEntrega.ModificableVisible = true;
        }
    }
}
