/*
 * Modal dialog that asks for a cost-analysis report kind ("Global" or "Detallado") and a period
 * basis ("Periodo" or "Origen"). Either button stores both choices, sets DialogResult to OK and
 * closes, while Escape closes with Cancel. The caller shows the form, checks the result, then
 * reads the two getters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WelriTor;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Zalvovex.WinForms.Util;

namespace ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.AnalisisCostos
{
    public class SeleccionInformeBoundForm : FormKey
    {
        private const string INF_GLOBAL = "Global";
        private const string INF_DETALL = "Detallado";
        private const string TIPO_PER = "Periodo";
        private const string TIPO_ORI = "Origen";
        private System.ComponentModel.IContainer components;

        private ZalvovexOptionSet objZalvovexOptionSet;
        private ZalvovexButton objZalvovexButtonAnalisisDetallado;
        private ZalvovexButton objZalvovexButtonAnalisisGlobal;
        /// <summary>
        /// These defaults are what the getters return if the dialog is cancelled before any button
        /// is pressed.
        /// </summary>
        private string tipoInforme = INF_GLOBAL;
        private string tipoPeriodo = TIPO_PER;

        public SeleccionInformeBoundForm(bool infDetallado)
        {
            InitializeComponent();
            // The detailed button is enabled only when the caller passes true; the global button
            // stays enabled.
            objZalvovexButtonAnalisisDetallado.Enabled = infDetallado;
        }

        public string getTipoInforme()
        {
            return tipoInforme;
        }

        public string getTipoPeriodo()
        {
            return tipoPeriodo;
        }

        private void objZalvovexButtonAnalisisGlobal_Click(object sender, EventArgs e)
        {
            tipoInforme = INF_GLOBAL;
            // Index 1 is the second option item, whose DataValue is TIPO_ORI. Index 0, the
            // designer default, and any other index give TIPO_PER.
            tipoPeriodo = (objZalvovexOptionSet.CheckedIndex == 1) ? TIPO_ORI : TIPO_PER;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void objZalvovexButtonAnalisisDetallado_Click(object sender, EventArgs e)
        {
            tipoInforme = INF_DETALL;
            // This is the same mapping as for the global button, so both buttons read the option
            // set identically.
            tipoPeriodo = (objZalvovexOptionSet.CheckedIndex == 1) ? TIPO_ORI : TIPO_PER;

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        protected override bool Escape()
        {
            // The stored report and period values keep whatever they held before, so a caller
            // should check for Cancel first.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.objZalvovexOptionSet = new ZalvovexOptionSet();
            this.objZalvovexButtonAnalisisDetallado = new ZalvovexButton();
            this.objZalvovexButtonAnalisisGlobal = new ZalvovexButton();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSet)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexOptionSet
            // 
            this.objZalvovexOptionSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexOptionSet.CheckedIndex = 0;
            this.objZalvovexOptionSet.Clave = false;
            this.objZalvovexOptionSet.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.TextHAlignAsString = "Center";
            this.objZalvovexOptionSet.ItemAppearance = appearance1;
            this.objZalvovexOptionSet.ItemOrigin = new System.Drawing.Point(4, 0);
            valueListItem1.DataValue = TIPO_PER;
            valueListItem1.DisplayText = "Período";
            valueListItem2.DataValue = TIPO_ORI;
            valueListItem2.DisplayText = TIPO_ORI;
            this.objZalvovexOptionSet.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.objZalvovexOptionSet.ItemSpacingHorizontal = 2;
            this.objZalvovexOptionSet.ItemSpacingVertical = 15;
            this.objZalvovexOptionSet.Location = new System.Drawing.Point(25, 28);
            this.objZalvovexOptionSet.Margin = new System.Windows.Forms.Padding(5);
            this.objZalvovexOptionSet.ModificableDiseño = true;
            this.objZalvovexOptionSet.ModificableHabilitado = true;
            this.objZalvovexOptionSet.ModificableVisible = true;
            this.objZalvovexOptionSet.Name = "objZalvovexOptionSet";
            this.objZalvovexOptionSet.ZalvovexVisible = true;
            this.objZalvovexOptionSet.Size = new System.Drawing.Size(85, 62);
            this.objZalvovexOptionSet.SoloLectura = false;
            this.objZalvovexOptionSet.TabIndex = 58;
            this.objZalvovexOptionSet.Text = "Período";
            this.objZalvovexOptionSet.TextIndentation = 5;
            // 
            // objZalvovexButtonAnalisisDetallado
            // 
            this.objZalvovexButtonAnalisisDetallado.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.objZalvovexButtonAnalisisDetallado.Clave = false;
            this.objZalvovexButtonAnalisisDetallado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAnalisisDetallado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexButtonAnalisisDetallado.Location = new System.Drawing.Point(136, 67);
            this.objZalvovexButtonAnalisisDetallado.ModificableDiseño = true;
            this.objZalvovexButtonAnalisisDetallado.ModificableHabilitado = true;
            this.objZalvovexButtonAnalisisDetallado.ModificableVisible = true;
            this.objZalvovexButtonAnalisisDetallado.Name = "objZalvovexButtonAnalisisDetallado";
            this.objZalvovexButtonAnalisisDetallado.ZalvovexVisible = true;
            this.objZalvovexButtonAnalisisDetallado.Size = new System.Drawing.Size(152, 23);
            this.objZalvovexButtonAnalisisDetallado.SoloLectura = false;
            this.objZalvovexButtonAnalisisDetallado.TabIndex = 56;
            this.objZalvovexButtonAnalisisDetallado.Text = "Análisis Detallado";
            this.objZalvovexButtonAnalisisDetallado.Click += new System.EventHandler(this.objZalvovexButtonAnalisisDetallado_Click);
            // 
            // objZalvovexButtonAnalisisGlobal
            // 
            this.objZalvovexButtonAnalisisGlobal.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.objZalvovexButtonAnalisisGlobal.Clave = false;
            this.objZalvovexButtonAnalisisGlobal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAnalisisGlobal.Location = new System.Drawing.Point(136, 28);
            this.objZalvovexButtonAnalisisGlobal.ModificableDiseño = true;
            this.objZalvovexButtonAnalisisGlobal.ModificableHabilitado = true;
            this.objZalvovexButtonAnalisisGlobal.ModificableVisible = true;
            this.objZalvovexButtonAnalisisGlobal.Name = "objZalvovexButtonAnalisisGlobal";
            this.objZalvovexButtonAnalisisGlobal.ZalvovexVisible = true;
            this.objZalvovexButtonAnalisisGlobal.Size = new System.Drawing.Size(152, 23);
            this.objZalvovexButtonAnalisisGlobal.SoloLectura = false;
            this.objZalvovexButtonAnalisisGlobal.TabIndex = 55;
            this.objZalvovexButtonAnalisisGlobal.Text = "Análisis Global";
            this.objZalvovexButtonAnalisisGlobal.Click += new System.EventHandler(this.objZalvovexButtonAnalisisGlobal_Click);
            // 
            // SeleccionInformeBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(327, 125);
            this.Controls.Add(this.objZalvovexOptionSet);
            this.Controls.Add(this.objZalvovexButtonAnalisisDetallado);
            this.Controls.Add(this.objZalvovexButtonAnalisisGlobal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Location = new System.Drawing.Point(100, 100);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SeleccionInformeBoundForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Selección de Informe";
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
