/*
 * Dialog that asks the user to pick the database type for a new connection: Access, Oracle or SQL
 * Server. The constructor builds the controls, translates their texts, fills the option set with
 * enum values paired with translated captions, and selects the first option. Accept sets OK and
 * closes the form, so the caller can then read the choice through getSeleccionTipoBD. Cancel, or
 * closing with any result other than OK, disposes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Zalvovex;
using Zalvovex.WinForms.Util;
using Zalvovex.TiposDatos;

namespace Orathor.Reports.Interfaz
{
	/// <summary>
	/// Description résumée de FormSeleccionTipoBD.
	/// </summary>
	public class FormSeleccionTipoBD : System.Windows.Forms.Form
	{
		private WelriTor.ZalvovexLabel objZalvovexLabelPregunta;
		private WelriTor.ZalvovexOptionSet objZalvovexOptionSetTipo;
		private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
		private WelriTor.ZalvovexButton objZalvovexButtonCancelar;
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormSeleccionTipoBD()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();
			// Must run after InitializeComponent, since it overwrites the designer's literal texts
			// on controls created there.
			TraducirTextos();
			
			// Each item's DataValue holds the enum value that getSeleccionTipoBD casts back; only
			// the caption is translated.
			this.objZalvovexOptionSetTipo.Items.Add(GEnumerados.TipoBD.Access, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Access"));
			this.objZalvovexOptionSetTipo.Items.Add(GEnumerados.TipoBD.Oracle, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Oracle"));
			this.objZalvovexOptionSetTipo.Items.Add(GEnumerados.TipoBD.SQLServer, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("SQL Server"));
			// Index 0 is Access, so an option is checked even if the user accepts without
			// choosing.
			this.objZalvovexOptionSetTipo.CheckedIndex = 0;

            this.objZalvovexButtonAceptar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            this.objZalvovexButtonCancelar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();

            this.objZalvovexOptionSetTipo.Focus();
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void TraducirTextos()
		{
      this.objZalvovexLabelPregunta.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("por favor seleccione el tipo de base de datos de la conexión que va a crear");
			this.objZalvovexButtonAceptar.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("aceptar");
			this.objZalvovexButtonCancelar.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("cancelar");
		}


		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this.objZalvovexLabelPregunta = new WelriTor.ZalvovexLabel();
            this.objZalvovexOptionSetTipo = new WelriTor.ZalvovexOptionSet();
            this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetTipo)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexLabelPregunta
            // 
            this.objZalvovexLabelPregunta.Clave = false;
            this.objZalvovexLabelPregunta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPregunta.Location = new System.Drawing.Point(0, 8);
            this.objZalvovexLabelPregunta.ModificableDiseño = true;
            this.objZalvovexLabelPregunta.ModificableHabilitado = true;
            this.objZalvovexLabelPregunta.ModificableVisible = true;
            this.objZalvovexLabelPregunta.Name = "objZalvovexLabelPregunta";
            this.objZalvovexLabelPregunta.Size = new System.Drawing.Size(240, 32);
            this.objZalvovexLabelPregunta.SoloLectura = false;
            this.objZalvovexLabelPregunta.TabIndex = 0;
            this.objZalvovexLabelPregunta.Text = "por favor seleccione el tipo de base de datos de la conexión que va a crear";
            // 
            // objZalvovexOptionSetTipo
            // 
            this.objZalvovexOptionSetTipo.Clave = false;
            this.objZalvovexOptionSetTipo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexOptionSetTipo.ItemSpacingHorizontal = 12;
            this.objZalvovexOptionSetTipo.Location = new System.Drawing.Point(8, 48);
            this.objZalvovexOptionSetTipo.ModificableDiseño = true;
            this.objZalvovexOptionSetTipo.ModificableHabilitado = true;
            this.objZalvovexOptionSetTipo.ModificableVisible = true;
            this.objZalvovexOptionSetTipo.Name = "objZalvovexOptionSetTipo";
            this.objZalvovexOptionSetTipo.Size = new System.Drawing.Size(232, 24);
            this.objZalvovexOptionSetTipo.SoloLectura = false;
            this.objZalvovexOptionSetTipo.TabIndex = 1;
            // 
            // objZalvovexButtonAceptar
            // 
            this.objZalvovexButtonAceptar.Clave = false;
            this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(32, 96);
            this.objZalvovexButtonAceptar.ModificableDiseño = true;
            this.objZalvovexButtonAceptar.ModificableHabilitado = true;
            this.objZalvovexButtonAceptar.ModificableVisible = true;
            this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
            this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(89, 23);
            this.objZalvovexButtonAceptar.SoloLectura = false;
            this.objZalvovexButtonAceptar.TabIndex = 2;
            this.objZalvovexButtonAceptar.Text = "Aceptar";
            this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
            // 
            // objZalvovexButtonCancelar
            // 
            this.objZalvovexButtonCancelar.Clave = false;
            this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(128, 96);
            this.objZalvovexButtonCancelar.ModificableDiseño = true;
            this.objZalvovexButtonCancelar.ModificableHabilitado = true;
            this.objZalvovexButtonCancelar.ModificableVisible = true;
            this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(89, 23);
            this.objZalvovexButtonCancelar.SoloLectura = false;
            this.objZalvovexButtonCancelar.TabIndex = 3;
            this.objZalvovexButtonCancelar.Text = "Cancelar";
            this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
            // 
            // FormSeleccionTipoBD
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(216)), ((System.Byte)(228)), ((System.Byte)(248)));
            this.ClientSize = new System.Drawing.Size(248, 127);
            this.Controls.Add(this.objZalvovexButtonCancelar);
            this.Controls.Add(this.objZalvovexButtonAceptar);
            this.Controls.Add(this.objZalvovexOptionSetTipo);
            this.Controls.Add(this.objZalvovexLabelPregunta);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSeleccionTipoBD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Atención";
            this.Closed += new System.EventHandler(this.FormSeleccionTipoBD_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetTipo)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion

		private void objZalvovexButtonAceptar_Click(object sender, EventArgs e)
		{
			this.DialogResult=DialogResult.OK;
			this.Close();
		}

		private void objZalvovexButtonCancelar_Click(object sender, EventArgs e)
		{
			this.DialogResult=DialogResult.Cancel;
			// Cancel disposes the form at once, so the caller should not read the selection after
			// a Cancel result.
			this.Dispose();
		}

		private void FormSeleccionTipoBD_Closed(object sender, EventArgs e)
		{
			// Only an OK result keeps the form alive after closing, so that getSeleccionTipoBD can
			// still be called; closing from the title bar disposes it.
			if (this.DialogResult != DialogResult.OK)
				this.Dispose();
		}

		public GEnumerados.TipoBD getSeleccionTipoBD()
		{
			// CheckedItem is set by the constructor's CheckedIndex of 0, so it is non-null unless
			// the selection is cleared.
			return (GEnumerados.TipoBD)this.objZalvovexOptionSetTipo.CheckedItem.DataValue;
		}
	}
}
