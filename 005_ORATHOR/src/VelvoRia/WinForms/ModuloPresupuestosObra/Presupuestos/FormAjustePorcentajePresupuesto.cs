/*
 * A fixed-size dialog that asks for a percentage adjustment on a budget and hands the number back
 * to its caller. The constructor stores which adjustment scope was requested, and the Load handler
 * turns that scope into the translated window title. The accept button runs F2, which asks for
 * confirmation and sets DialogResult to OK only when the editor holds a value. The caller then
 * reads the number through getPorcentajeAjuste. The close button goes through the inherited
 * Escape.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using WelriTor;
using Zalvovex.WinForms.Util;
using IxraRex;
using Zalvovex.Interfaces.Util;

namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    public class FormAjustePorcentajePresupuesto : FormKey
    {
        /// <summary>
        /// Set once in the constructor and read only by the Load handler to choose the title.
        /// </summary>
        private TipoAjuste tipo;
        private System.ComponentModel.IContainer components;
        private ZalvovexLabel objshmLabel1;
        private ZalvovexButton objshmButtonAceptar;
        private ZalvovexButton objshmButtonCancelar;
        private ZalvovexNumericEditor objZalvovexNumericEditor_porcentaje;

        public enum TipoAjuste 
        {
            NivelActual,
            NivelActual_Inferiores,
            Todos
        }

        public FormAjustePorcentajePresupuesto(TipoAjuste tipo)
        {
            InitializeComponent();
            Regionalizar.recorrerControles(this);
            // Storing after InitializeComponent still works, because Load runs only when the form
            // is shown.
            this.tipo = tipo;
        }

        private void objshmButtonAceptar_Click(object sender, EventArgs e)
        {
            F2();
        }

        protected override bool F2()
        {
            try
            {
                if (ZalvovexMessageBox.Show("Desea continuar?", "Atención", ZalvovexMessageBox.ZalvovexButtons.OKCancel, ZalvovexMessageBox.ZalvovexIcon.Question) == DialogResult.OK)
                {
                    // The editor is Nullable, so an empty field is DBNull. Confirming with it
                    // empty leaves the dialog open and DialogResult unset.
                    if (this.objZalvovexNumericEditor_porcentaje.Value != DBNull.Value)
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (Exception exc)
            {
                FormException fe = new FormException(exc);
                fe.Show();
            }

            // Returns true on every path, including a declined confirmation and a caught
            // exception.
            return true;
        }

        private void objshmButtonCancelar_Click(object sender, EventArgs e)
        {
            Escape();
        }

        private void FormAjustePorcentaje_Load(object sender, EventArgs e)
        {
            this.Icon = Imagenes.GetIconoEjecutable();
            this.objshmButtonAceptar.Appearance.Image = Imagenes.GetBotonConfirmar();
            this.objshmButtonCancelar.Appearance.Image = Imagenes.GetBotonSalir();

            string titulo = string.Empty;
            switch (this.tipo) 
            {
                case TipoAjuste.NivelActual:
                    titulo = Regionalizar.traducirTexto("Ajustar solo en el nivel actual");
                    break;
                case TipoAjuste.NivelActual_Inferiores:
                    titulo = Regionalizar.traducirTexto("Ajustar en el nivel actual y en los niveles inferiores");
                    break;
                case TipoAjuste.Todos:
                    titulo = Regionalizar.traducirTexto("Ajustar en todo el Presupuesto");
                    break;
                // An unlisted value leaves the title empty, which replaces the designer title.
                default :
                    break;
            }

            this.Text = titulo;
        }

        /// <summary>
        /// Meant to be read after the dialog returns OK. For example, an entry of 12.5 gives 12.5m.
        /// An empty editor makes Convert.ToDecimal throw on DBNull, so the error form appears and
        /// the method returns 0.
        /// </summary>
        public decimal getPorcentajeAjuste() 
        {
            decimal valor = 0;
            try
            {
                valor = Convert.ToDecimal(this.objZalvovexNumericEditor_porcentaje.Value);
            }
            catch (Exception exc)
            {
                FormException fe = new FormException(exc);
                fe.Show();
            }
            return valor;        
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The editor accepts values from -99.99 to 999.99 and may be left empty.
        /// </summary>
        private void InitializeComponent()
        {
            this.objshmLabel1 = new ZalvovexLabel();
            this.objshmButtonAceptar = new ZalvovexButton();
            this.objshmButtonCancelar = new ZalvovexButton();
            this.objZalvovexNumericEditor_porcentaje = new ZalvovexNumericEditor();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_porcentaje)).BeginInit();
            this.SuspendLayout();
            // 
            // objshmLabel1
            // 
            this.objshmLabel1.AutoSize = true;
            this.objshmLabel1.Clave = false;
            this.objshmLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmLabel1.Location = new System.Drawing.Point(41, 23);
            this.objshmLabel1.ModificableDiseño = true;
            this.objshmLabel1.ModificableHabilitado = true;
            this.objshmLabel1.ModificableVisible = true;
            this.objshmLabel1.Name = "objshmLabel1";
            this.objshmLabel1.ZalvovexVisible = true;
            this.objshmLabel1.Size = new System.Drawing.Size(206, 14);
            this.objshmLabel1.SoloLectura = false;
            this.objshmLabel1.TabIndex = 1;
            this.objshmLabel1.Text = "Porcentaje (%) sobre el Precio de Costo";
            // 
            // objshmButtonAceptar
            // 
            this.objshmButtonAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objshmButtonAceptar.Clave = false;
            this.objshmButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmButtonAceptar.Location = new System.Drawing.Point(89, 54);
            this.objshmButtonAceptar.ModificableDiseño = true;
            this.objshmButtonAceptar.ModificableHabilitado = true;
            this.objshmButtonAceptar.ModificableVisible = true;
            this.objshmButtonAceptar.Name = "objshmButtonAceptar";
            this.objshmButtonAceptar.ZalvovexVisible = true;
            this.objshmButtonAceptar.Size = new System.Drawing.Size(101, 23);
            this.objshmButtonAceptar.SoloLectura = false;
            this.objshmButtonAceptar.TabIndex = 2;
            this.objshmButtonAceptar.Text = "Aceptar [F2]";
            this.objshmButtonAceptar.Click += new System.EventHandler(this.objshmButtonAceptar_Click);
            // 
            // objshmButtonCancelar
            // 
            this.objshmButtonCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objshmButtonCancelar.Clave = false;
            this.objshmButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmButtonCancelar.Location = new System.Drawing.Point(196, 54);
            this.objshmButtonCancelar.ModificableDiseño = true;
            this.objshmButtonCancelar.ModificableHabilitado = true;
            this.objshmButtonCancelar.ModificableVisible = true;
            this.objshmButtonCancelar.Name = "objshmButtonCancelar";
            this.objshmButtonCancelar.ZalvovexVisible = true;
            this.objshmButtonCancelar.Size = new System.Drawing.Size(101, 23);
            this.objshmButtonCancelar.SoloLectura = false;
            this.objshmButtonCancelar.TabIndex = 3;
            this.objshmButtonCancelar.Text = "Cerrar [ESC]";
            this.objshmButtonCancelar.Click += new System.EventHandler(this.objshmButtonCancelar_Click);
            // 
            // objZalvovexNumericEditor_porcentaje
            // 
            this.objZalvovexNumericEditor_porcentaje.Clave = false;
            this.objZalvovexNumericEditor_porcentaje.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditor_porcentaje.DisplayStyle = EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditor_porcentaje.Location = new System.Drawing.Point(257, 19);
            this.objZalvovexNumericEditor_porcentaje.MaskInput = "{double:-9.2}";
            this.objZalvovexNumericEditor_porcentaje.MaxValue = 999.99;
            this.objZalvovexNumericEditor_porcentaje.MinValue = -99.99;
            this.objZalvovexNumericEditor_porcentaje.ModificableDiseño = true;
            this.objZalvovexNumericEditor_porcentaje.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_porcentaje.ModificableVisible = true;
            this.objZalvovexNumericEditor_porcentaje.Name = "objZalvovexNumericEditor_porcentaje";
            this.objZalvovexNumericEditor_porcentaje.Nullable = true;
            this.objZalvovexNumericEditor_porcentaje.NumericType = NumericType.Double;
            this.objZalvovexNumericEditor_porcentaje.PromptChar = ' ';
            this.objZalvovexNumericEditor_porcentaje.ZalvovexVisible = true;
            this.objZalvovexNumericEditor_porcentaje.Size = new System.Drawing.Size(77, 21);
            this.objZalvovexNumericEditor_porcentaje.SoloLectura = false;
            this.objZalvovexNumericEditor_porcentaje.TabIndex = 4;
            this.objZalvovexNumericEditor_porcentaje.TabNavigation = MaskedEditTabNavigation.NextControl;
            // 
            // FormAjustePorcentajePresupuesto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(389, 91);
            this.Controls.Add(this.objZalvovexNumericEditor_porcentaje);
            this.Controls.Add(this.objshmButtonCancelar);
            this.Controls.Add(this.objshmButtonAceptar);
            this.Controls.Add(this.objshmLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(395, 116);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(395, 116);
            this.Name = "FormAjustePorcentajePresupuesto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ajuste por Porcentaje";
            this.Load += new System.EventHandler(this.FormAjustePorcentaje_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_porcentaje)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
