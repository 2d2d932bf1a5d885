/*
 * Shows a small dialog where the user types a percentage for an adjustment whose kind is appended
 * to the title. Accept marks the result OK only when the field is not empty, while Cancel and ESC
 * close the form without OK. After an OK result, the caller reads the typed text through
 * getSelection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;

namespace Orathor.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Produccion
{
	public class FormAjustePorcentaje : FormKey
	{
		private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexMaskedEdit objshmTextEditorPorcentaje;
        private WelriTor.ZalvovexLabel objshmLabel1;
        private WelriTor.ZalvovexButton objshmButtonAceptar;
        private WelriTor.ZalvovexButton objshmButtonCancelar;
        private WelriTor.ZalvovexLabel zalvovexLabel1;

		public FormAjustePorcentaje(string TipoAjuste)
		{
			InitializeComponent();
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);
            // InitializeComponent must run first because it sets the base title; for example,
            // TipoAjuste "X" yields "Ajuste por Porcentaje: X".
            this.Text = this.Text + ": " + TipoAjuste;
		}
        private void objshmButtonAceptar_Click(object sender, EventArgs e)
        {
            // An empty field leaves DialogResult unset, so the dialog stays open.
            if (objshmTextEditorPorcentaje.Text != "")
            {
                this.DialogResult = DialogResult.OK;
            }
        }
        /// <summary>
        /// Closing without setting OK lets callers that check for OK treat this as no value
        /// accepted.
        /// </summary>
        protected override bool Escape()
        {
            this.Close();
            return true;
        }// Cierra formulario al pulsar ESCAPE

        private void objshmButtonCancelar_Click(object sender, EventArgs e)
        {
            this.Escape();
        }
        private void FormAjustePorcentaje_Load(object sender, EventArgs e)
        {
            this.Icon = IxraRex.Imagenes.GetIconoEjecutable();

            objshmButtonAceptar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            objshmButtonCancelar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();
        }
        public string[] getSelection()
        {
            // Only element 0 is filled with the raw text, and element 1 stays null.
            string[] Seleccion = new String[2];

            Seleccion[0] = objshmTextEditorPorcentaje.Text;

            return Seleccion;
        }
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Código generado por el Diseñador de Windows Forms
		private void InitializeComponent()
		{
            this.objshmTextEditorPorcentaje = new WelriTor.ZalvovexMaskedEdit();
            this.objshmLabel1 = new WelriTor.ZalvovexLabel();
            this.objshmButtonAceptar = new WelriTor.ZalvovexButton();
            this.objshmButtonCancelar = new WelriTor.ZalvovexButton();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.SuspendLayout();
            // 
            // objshmTextEditorPorcentaje
            // 
            this.objshmTextEditorPorcentaje.Clave = false;
            this.objshmTextEditorPorcentaje.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmTextEditorPorcentaje.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Numeric;
            this.objshmTextEditorPorcentaje.InputMask = "{double:4.2}";
            this.objshmTextEditorPorcentaje.Location = new System.Drawing.Point(54, 30);
            this.objshmTextEditorPorcentaje.MaxValue = ((object)(decimal.Parse("10000")));
            this.objshmTextEditorPorcentaje.MinValue = ((object)(decimal.Parse("0")));
            this.objshmTextEditorPorcentaje.ModificableDiseño = true;
            this.objshmTextEditorPorcentaje.ModificableHabilitado = true;
            this.objshmTextEditorPorcentaje.ModificableVisible = true;
            this.objshmTextEditorPorcentaje.Name = "objshmTextEditorPorcentaje";
            this.objshmTextEditorPorcentaje.PromptChar = ' ';
            this.objshmTextEditorPorcentaje.ZalvovexVisible = true;
            this.objshmTextEditorPorcentaje.Size = new System.Drawing.Size(88, 20);
            this.objshmTextEditorPorcentaje.SoloLectura = false;
            this.objshmTextEditorPorcentaje.TabIndex = 0;
            // 
            // objshmLabel1
            // 
            this.objshmLabel1.AutoSize = true;
            this.objshmLabel1.Clave = false;
            this.objshmLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmLabel1.Location = new System.Drawing.Point(12, 33);
            this.objshmLabel1.ModificableDiseño = true;
            this.objshmLabel1.ModificableHabilitado = true;
            this.objshmLabel1.ModificableVisible = true;
            this.objshmLabel1.Name = "objshmLabel1";
            this.objshmLabel1.ZalvovexVisible = true;
            this.objshmLabel1.Size = new System.Drawing.Size(36, 14);
            this.objshmLabel1.SoloLectura = false;
            this.objshmLabel1.TabIndex = 1;
            this.objshmLabel1.Text = "Ajuste";
            // 
            // objshmButtonAceptar
            // 
            this.objshmButtonAceptar.Clave = false;
            this.objshmButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmButtonAceptar.Location = new System.Drawing.Point(170, 27);
            this.objshmButtonAceptar.ModificableDiseño = true;
            this.objshmButtonAceptar.ModificableHabilitado = true;
            this.objshmButtonAceptar.ModificableVisible = true;
            this.objshmButtonAceptar.Name = "objshmButtonAceptar";
            this.objshmButtonAceptar.ZalvovexVisible = true;
            this.objshmButtonAceptar.Size = new System.Drawing.Size(101, 23);
            this.objshmButtonAceptar.SoloLectura = false;
            this.objshmButtonAceptar.TabIndex = 2;
            this.objshmButtonAceptar.Text = "Aceptar";
            this.objshmButtonAceptar.Click += new System.EventHandler(this.objshmButtonAceptar_Click);
            // 
            // objshmButtonCancelar
            // 
            this.objshmButtonCancelar.Clave = false;
            this.objshmButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmButtonCancelar.Location = new System.Drawing.Point(277, 27);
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
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.AutoSize = true;
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(148, 33);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(14, 14);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 4;
            this.zalvovexLabel1.Text = "%";
            // 
            // FormAjustePorcentaje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(387, 89);
            this.Controls.Add(this.zalvovexLabel1);
            this.Controls.Add(this.objshmButtonCancelar);
            this.Controls.Add(this.objshmButtonAceptar);
            this.Controls.Add(this.objshmLabel1);
            this.Controls.Add(this.objshmTextEditorPorcentaje);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(395, 116);
            this.MinimumSize = new System.Drawing.Size(395, 116);
            this.Name = "FormAjustePorcentaje";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ajuste por Porcentaje";
            this.Load += new System.EventHandler(this.FormAjustePorcentaje_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion
	}
}
