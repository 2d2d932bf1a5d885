/*
 * Dialog that asks for a text value plus a yes/no option and returns both through an ArrayList the
 * caller supplies. Pressing Enter in the text box, clicking Aceptar or pressing F2 appends the
 * text and then the checkbox state to that list. Escape or Cancelar closes the form without adding
 * anything. The caller reads the list after the form closes, so an unchanged count means the user
 * cancelled.
 */
using System.Windows.Forms;
using WelriTor;
using Zalvovex.WinForms.Util;

namespace Orathor.Reports.Interfaz
{
    public class FormSolicitarNombre : FormKey
	{
		private ZalvovexTextEditor objZalvovexTextEditor;
		private ZalvovexLabel objZalvovexLabelTexto;
		private ZalvovexButton objZalvovexButtonCancelar;
		private ZalvovexButton objZalvovexButtonAceptar;
		private System.ComponentModel.Container components;
		private System.Windows.Forms.CheckBox filtroCheckBox;
		/// <summary>
		/// Same list object the caller passed, so entries added here are visible to the caller
		/// after the form closes.
		/// </summary>
		private System.Collections.ArrayList objArrayListParametros;
        
        public FormSolicitarNombre(string sTitulo, string sTextoLabel, ref System.Collections.ArrayList objArrayListParams)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Set after InitializeComponent so that the caller's title and prompt replace the
			// designer defaults.
			this.Text = sTitulo;
			objZalvovexLabelTexto.Text = sTextoLabel;
			objArrayListParametros = objArrayListParams;
			objZalvovexButtonAceptar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
			objZalvovexButtonCancelar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();
			// Replaces the designer's button captions with their translated form.
			objZalvovexButtonAceptar.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Aceptar [F2]");
			objZalvovexButtonCancelar.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Cancelar [Esc]");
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

		/// <summary>
		/// Can be called after construction to prefill the text box before the user edits it.
		/// </summary>
		public void SetTextoCaja(string sTexto)
		{
			objZalvovexTextEditor.Text = sTexto;
		}

		#region Código generado por el Diseñador de Windows Forms
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSolicitarNombre));
			this.objZalvovexTextEditor = new ZalvovexTextEditor();
			this.objZalvovexLabelTexto = new ZalvovexLabel();
			this.objZalvovexButtonCancelar = new ZalvovexButton();
			this.objZalvovexButtonAceptar = new ZalvovexButton();
			this.filtroCheckBox = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexTextEditor
			// 
			this.objZalvovexTextEditor.Clave = false;
			this.objZalvovexTextEditor.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor.Location = new System.Drawing.Point(16, 24);
			this.objZalvovexTextEditor.ModificableDiseño = true;
			this.objZalvovexTextEditor.ModificableHabilitado = true;
			this.objZalvovexTextEditor.ModificableVisible = false;
			this.objZalvovexTextEditor.Name = "objZalvovexTextEditor";
			this.objZalvovexTextEditor.ZalvovexVisible = true;
			this.objZalvovexTextEditor.Size = new System.Drawing.Size(264, 21);
			this.objZalvovexTextEditor.SoloLectura = false;
			this.objZalvovexTextEditor.TabIndex = 0;
			this.objZalvovexTextEditor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.objZalvovexTextEditor_KeyDown);
			// 
			// objZalvovexLabelTexto
			// 
			this.objZalvovexLabelTexto.Clave = false;
			this.objZalvovexLabelTexto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelTexto.Location = new System.Drawing.Point(16, 8);
			this.objZalvovexLabelTexto.ModificableDiseño = true;
			this.objZalvovexLabelTexto.ModificableHabilitado = true;
			this.objZalvovexLabelTexto.ModificableVisible = true;
			this.objZalvovexLabelTexto.Name = "objZalvovexLabelTexto";
			this.objZalvovexLabelTexto.ZalvovexVisible = true;
			this.objZalvovexLabelTexto.Size = new System.Drawing.Size(264, 16);
			this.objZalvovexLabelTexto.SoloLectura = false;
			this.objZalvovexLabelTexto.TabIndex = 1;
			this.objZalvovexLabelTexto.Text = "Escriba el nombre que desee";
			// 
			// objZalvovexButtonCancelar
			// 
			this.objZalvovexButtonCancelar.Clave = false;
			this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(152, 80);
			this.objZalvovexButtonCancelar.ModificableDiseño = true;
			this.objZalvovexButtonCancelar.ModificableHabilitado = true;
			this.objZalvovexButtonCancelar.ModificableVisible = true;
			this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
			this.objZalvovexButtonCancelar.ZalvovexVisible = true;
			this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(105, 23);
			this.objZalvovexButtonCancelar.SoloLectura = false;
			this.objZalvovexButtonCancelar.TabIndex = 4;
			this.objZalvovexButtonCancelar.Text = "Cancelar [Esc]";
			this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
			// 
			// objZalvovexButtonAceptar
			// 
			this.objZalvovexButtonAceptar.Clave = false;
			this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(40, 80);
			this.objZalvovexButtonAceptar.ModificableDiseño = true;
			this.objZalvovexButtonAceptar.ModificableHabilitado = true;
			this.objZalvovexButtonAceptar.ModificableVisible = true;
			this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
			this.objZalvovexButtonAceptar.ZalvovexVisible = true;
			this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(96, 23);
			this.objZalvovexButtonAceptar.SoloLectura = false;
			this.objZalvovexButtonAceptar.TabIndex = 3;
			this.objZalvovexButtonAceptar.Text = "Aceptar [F2]";
			this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
            // 
            // filtroCheckBox
            // 
            this.filtroCheckBox.AutoSize = true;
            this.filtroCheckBox.Location = new System.Drawing.Point(16, 57);
            this.filtroCheckBox.Name = "filtroCheckBox";
            this.filtroCheckBox.Size = new System.Drawing.Size(99, 17);
            this.filtroCheckBox.TabIndex = 2;
            this.filtroCheckBox.Text = "Modificar Filtros";
            this.filtroCheckBox.UseVisualStyleBackColor = true;
            // 
			// FormSolicitarNombre
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.BackColor = System.Drawing.Color.FromArgb(((byte)(216)), ((byte)(228)), ((byte)(248)));
			this.ClientSize = new System.Drawing.Size(288, 115);
            this.Controls.Add(this.filtroCheckBox);
			this.Controls.Add(this.objZalvovexButtonCancelar);
			this.Controls.Add(this.objZalvovexButtonAceptar);
			this.Controls.Add(this.objZalvovexLabelTexto);
			this.Controls.Add(this.objZalvovexTextEditor);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSolicitarNombre";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Closed += new System.EventHandler(this.FormSolicitarNombre_Closed);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor)).EndInit();
			this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		#region Eventos

		private void objZalvovexButtonAceptar_Click(object sender, System.EventArgs e)
		{
			this.F2();
		}

		private void objZalvovexButtonCancelar_Click(object sender, System.EventArgs e)
		{
			this.Escape();
		}

		#endregion

		private void FormSolicitarNombre_Closed(object sender, System.EventArgs e)
		{
			base.Dispose();
		}

		private void objZalvovexTextEditor_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter adds the text and then the checkbox state, and then disposes the form. F2 adds
			// the same two entries. So the caller always gets two entries.
			if(e.KeyValue == (int)Keys.Enter)
			{
				objArrayListParametros.Add(objZalvovexTextEditor.Text);
				objArrayListParametros.Add(filtroCheckBox.Checked);
				base.Dispose();
			}
		}

		#region Funciones - Miembros heredados de la clase objVantana.

		protected override bool Escape()
		{
			Close();
			return true;
		}

		protected override bool F2()
		{
			// Adds the text first and the checked state second, so callers read them by that
			// position.
			objArrayListParametros.Add(objZalvovexTextEditor.Text);
            objArrayListParametros.Add(filtroCheckBox.Checked);
            Close();
			return true;
		}

		#endregion
	}
}
