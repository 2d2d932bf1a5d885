/*
 * Dialog that asks for a new report name, filled in with the current name passed to the
 * constructor. Aceptar, Cancelar and pressing Enter in the text editor all close the form, and
 * each sets bGuardarCambios to record whether the name should be kept. The caller then checks
 * getGuardarCambios and reads getNuevoNombre, which returns the editor's current text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zalvovex.Interfaces
{
	/// <summary>
	/// Summary description for FormModificarNombre.
	/// </summary>
	public class FormModificarNombre : System.Windows.Forms.Form
	{
        private WelriTor.ZalvovexButton objZalvovexButtonCancelar;
        private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
        private WelriTor.ZalvovexLabel objZalvovexLabelNombre;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombre;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Defaults to true, so a close that goes through neither button nor Enter still counts as
        /// accepting the name.
        /// </summary>
        private bool bGuardarCambios = true;

		public FormModificarNombre(string sNombreActual)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            this.objZalvovexTextEditorNombre.Text = sNombreActual;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelNombre = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNombre = new WelriTor.ZalvovexTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexButtonCancelar
            // 
            this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(168, 88);
            this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(88, 23);
            this.objZalvovexButtonCancelar.TabIndex = 2;
            this.objZalvovexButtonCancelar.Text = "Cancelar";
            this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
            // 
            // objZalvovexButtonAceptar
            // 
            this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(56, 88);
            this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
            this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(88, 23);
            this.objZalvovexButtonAceptar.TabIndex = 1;
            this.objZalvovexButtonAceptar.Text = "Aceptar";
            this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
            // 
            // objZalvovexLabelNombre
            // 
            this.objZalvovexLabelNombre.Location = new System.Drawing.Point(24, 39);
            this.objZalvovexLabelNombre.Name = "objZalvovexLabelNombre";
            this.objZalvovexLabelNombre.Size = new System.Drawing.Size(88, 16);
            this.objZalvovexLabelNombre.TabIndex = 3;
            this.objZalvovexLabelNombre.Text = "Nombre Informe";
            // 
            // objZalvovexTextEditorNombre
            // 
            this.objZalvovexTextEditorNombre.AutoSize = false;
            this.objZalvovexTextEditorNombre.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexTextEditorNombre.Location = new System.Drawing.Point(112, 32);
            this.objZalvovexTextEditorNombre.Name = "objZalvovexTextEditorNombre";
            this.objZalvovexTextEditorNombre.Size = new System.Drawing.Size(168, 20);
            this.objZalvovexTextEditorNombre.TabIndex = 0;
            this.objZalvovexTextEditorNombre.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.objZalvovexTextEditorNombre_KeyPress);
            // 
            // FormModificarNombre
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(216)), ((System.Byte)(228)), ((System.Byte)(248)));
            this.ClientSize = new System.Drawing.Size(334, 132);
            this.Controls.Add(this.objZalvovexTextEditorNombre);
            this.Controls.Add(this.objZalvovexLabelNombre);
            this.Controls.Add(this.objZalvovexButtonAceptar);
            this.Controls.Add(this.objZalvovexButtonCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormModificarNombre";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nuevo Nombre";
            this.Load += new System.EventHandler(this.FormModificarNombre_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion

        private void objZalvovexButtonAceptar_Click(object sender, System.EventArgs e)
        {
            this.bGuardarCambios = true;
            this.Close();
        }

        private void objZalvovexButtonCancelar_Click(object sender, System.EventArgs e)
        {
            this.bGuardarCambios = false;
            this.Close();
        }

        public bool getGuardarCambios()
        {
            return this.bGuardarCambios;
        }

        private void FormModificarNombre_Load(object sender, System.EventArgs e)
        {
            // Puts the caret in the name box when the form loads, so the user can type and press
            // Enter without clicking first.
            this.objZalvovexTextEditorNombre.Focus();
        }

        public string getNuevoNombre()
        {
            return this.objZalvovexTextEditorNombre.Text;
        }

        private void objZalvovexTextEditorNombre_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is carriage return, the Enter key, and it accepts the name just as the
            // Aceptar button does. Other keys reach the editor unchanged, because e.Handled is
            // never set.
            if (e.KeyChar == (char)13)
            {
                this.bGuardarCambios = true;
                this.Close();
            }
        }
    }
}
