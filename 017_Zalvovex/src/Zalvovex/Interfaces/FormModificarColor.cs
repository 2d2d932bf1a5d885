/*
 * Dialog that lets the user change a background colour, a text colour and a font name, starting
 * from the current values passed to the constructor. The Aceptar and Cancelar buttons both close
 * the form and differ only in the bGuardarCambios flag they leave behind. After the form closes,
 * the caller checks getGuardarCambios and, if it is true, reads the chosen values through the
 * three getters, which read straight from the controls rather than from stored copies.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zalvovex.Interfaces
{
	/// <summary>
	/// Summary description for FormModificarColor.
	/// </summary>
	public class FormModificarColor : System.Windows.Forms.Form
	{
        private WelriTor.ZalvovexLabel objZalvovexLabelColorFondo;
        private WelriTor.ZalvovexLabel objZalvovexLabelColorLetra;
        private WelriTor.ZalvovexLabel objZalvovexLabelTipoLetra;
        private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
        private WelriTor.ZalvovexButton objZalvovexButtonCancelar;
        private WelriTor.ZalvovexColorPicker objZalvovexColorFondo;
        private WelriTor.ZalvovexColorPicker objZalvovexColorLetra;
        private WelriTor.ZalvovexFontNameEditor objZalvovexFontNameEditor;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Starts true, so closing the window without either button, for example with the title-bar
        /// close box, still reports the changes as kept.
        /// </summary>
        private bool bGuardarCambios = true;

		public FormModificarColor(Color objColorFondo, Color objColorLetra, string sTipoLetra)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Runs after InitializeComponent has created the pickers, so these values replace the
            // designer's White, Black and "Microsoft Sans Serif" defaults.
            this.objZalvovexColorFondo.Color = objColorFondo;
            this.objZalvovexColorLetra.Color = objColorLetra;
            this.objZalvovexFontNameEditor.Text = sTipoLetra;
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
            this.objZalvovexLabelColorFondo = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelColorLetra = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelTipoLetra = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexColorFondo = new WelriTor.ZalvovexColorPicker();
            this.objZalvovexColorLetra = new WelriTor.ZalvovexColorPicker();
            this.objZalvovexFontNameEditor = new WelriTor.ZalvovexFontNameEditor();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexColorFondo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexColorLetra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexFontNameEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexLabelColorFondo
            // 
            this.objZalvovexLabelColorFondo.Location = new System.Drawing.Point(40, 24);
            this.objZalvovexLabelColorFondo.Name = "objZalvovexLabelColorFondo";
            this.objZalvovexLabelColorFondo.Size = new System.Drawing.Size(72, 16);
            this.objZalvovexLabelColorFondo.TabIndex = 5;
            this.objZalvovexLabelColorFondo.Text = "Color Fondo";
            // 
            // objZalvovexLabelColorLetra
            // 
            this.objZalvovexLabelColorLetra.Location = new System.Drawing.Point(40, 64);
            this.objZalvovexLabelColorLetra.Name = "objZalvovexLabelColorLetra";
            this.objZalvovexLabelColorLetra.Size = new System.Drawing.Size(64, 16);
            this.objZalvovexLabelColorLetra.TabIndex = 7;
            this.objZalvovexLabelColorLetra.Text = "Color Letra";
            // 
            // objZalvovexLabelTipoLetra
            // 
            this.objZalvovexLabelTipoLetra.Location = new System.Drawing.Point(40, 96);
            this.objZalvovexLabelTipoLetra.Name = "objZalvovexLabelTipoLetra";
            this.objZalvovexLabelTipoLetra.Size = new System.Drawing.Size(56, 16);
            this.objZalvovexLabelTipoLetra.TabIndex = 9;
            this.objZalvovexLabelTipoLetra.Text = "Tipo Letra";
            // 
            // objZalvovexButtonAceptar
            // 
            this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(96, 128);
            this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
            this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(88, 23);
            this.objZalvovexButtonAceptar.TabIndex = 10;
            this.objZalvovexButtonAceptar.Text = "Aceptar";
            this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
            // 
            // objZalvovexButtonCancelar
            // 
            this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(208, 128);
            this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(88, 23);
            this.objZalvovexButtonCancelar.TabIndex = 11;
            this.objZalvovexButtonCancelar.Text = "Cancelar";
            this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
            // 
            // objZalvovexColorFondo
            // 
            this.objZalvovexColorFondo.DefaultColor = System.Drawing.Color.White;
            this.objZalvovexColorFondo.Location = new System.Drawing.Point(112, 16);
            this.objZalvovexColorFondo.Name = "objZalvovexColorFondo";
            this.objZalvovexColorFondo.Size = new System.Drawing.Size(176, 21);
            this.objZalvovexColorFondo.TabIndex = 15;
            this.objZalvovexColorFondo.Text = "White";
            // 
            // objZalvovexColorLetra
            // 
            this.objZalvovexColorLetra.DefaultColor = System.Drawing.Color.Black;
            this.objZalvovexColorLetra.Location = new System.Drawing.Point(112, 56);
            this.objZalvovexColorLetra.Name = "objZalvovexColorLetra";
            this.objZalvovexColorLetra.Size = new System.Drawing.Size(176, 21);
            this.objZalvovexColorLetra.TabIndex = 16;
            this.objZalvovexColorLetra.Text = "Black";
            // 
            // objZalvovexFontNameEditor
            // 
            this.objZalvovexFontNameEditor.Location = new System.Drawing.Point(112, 88);
            this.objZalvovexFontNameEditor.Name = "objZalvovexFontNameEditor";
            this.objZalvovexFontNameEditor.Size = new System.Drawing.Size(176, 21);
            this.objZalvovexFontNameEditor.TabIndex = 17;
            this.objZalvovexFontNameEditor.Text = "Microsoft Sans Serif";
            // 
            // FormModificarColor
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(216)), ((System.Byte)(228)), ((System.Byte)(248)));
            this.ClientSize = new System.Drawing.Size(410, 168);
            this.Controls.Add(this.objZalvovexFontNameEditor);
            this.Controls.Add(this.objZalvovexColorLetra);
            this.Controls.Add(this.objZalvovexColorFondo);
            this.Controls.Add(this.objZalvovexButtonAceptar);
            this.Controls.Add(this.objZalvovexButtonCancelar);
            this.Controls.Add(this.objZalvovexLabelTipoLetra);
            this.Controls.Add(this.objZalvovexLabelColorLetra);
            this.Controls.Add(this.objZalvovexLabelColorFondo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormModificarColor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Propiedades Estilo";
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexColorFondo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexColorLetra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexFontNameEditor)).EndInit();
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

        public Color getColorFondoColumna()
        {
            return this.objZalvovexColorFondo.Color;
        }

        public Color getColorLetraColumna()
        {
            return this.objZalvovexColorLetra.Color;
        }

        public string getTipoLetraColumna()
        {
            // Returns the display text of the editor's selected item instead of its Text property,
            // which the constructor set.
            return this.objZalvovexFontNameEditor.SelectedItem.DisplayText;
        }

	}
    
}
