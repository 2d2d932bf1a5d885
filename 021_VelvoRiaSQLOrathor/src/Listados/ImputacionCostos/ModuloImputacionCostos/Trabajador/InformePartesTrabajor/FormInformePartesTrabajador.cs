/*
 * Shows a small dialog that asks for a start date and an end date. The constructor builds the
 * controls and clears both editors. Clicking Confirmar checks the range, copies the dates into
 * private fields and closes the form. Callers read the chosen dates through the two getter methods
 * once the dialog has closed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace VelvoRia.SQLOrathor.Listados.ImputacionCostos.ModuloImputacionCostos.Trabajador.InformePartesTrabajor
{
	public class FormInformePartesTrabajador : System.Windows.Forms.Form
	{
		
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaDesde;
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaHasta;
		private WelriTor.ZalvovexPanel objZalvovexPanelPrincipal;
		private WelriTor.ZalvovexLabel objZalvovexLabelFechaHasta;
		private WelriTor.ZalvovexLabel objZalvovexLabelFechaDesde;
		private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
		/// <summary>
		/// Set only when both Confirmar checks pass; otherwise they keep default(DateTime), which
		/// is DateTime.MinValue.
		/// </summary>
		private DateTime FDesde;
		private DateTime FHasta;
		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormInformePartesTrabajador()
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
			InitializeForm();
		}

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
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
		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido de este método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.objZalvovexDateTimeEditorFechaDesde = new WelriTor.ZalvovexDateTimeEditor();
			this.objZalvovexDateTimeEditorFechaHasta = new WelriTor.ZalvovexDateTimeEditor();
			this.objZalvovexPanelPrincipal = new WelriTor.ZalvovexPanel();
			this.objZalvovexLabelFechaHasta = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelFechaDesde = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaDesde)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHasta)).BeginInit();
			this.objZalvovexPanelPrincipal.SuspendLayout();
			this.SuspendLayout();
			// 
			// objZalvovexDateTimeEditorFechaDesde
			// 
			this.objZalvovexDateTimeEditorFechaDesde.Location = new System.Drawing.Point(112, 16);
			this.objZalvovexDateTimeEditorFechaDesde.Name = "objZalvovexDateTimeEditorFechaDesde";
			this.objZalvovexDateTimeEditorFechaDesde.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexDateTimeEditorFechaDesde.TabIndex = 6;
			// 
			// objZalvovexDateTimeEditorFechaHasta
			// 
			this.objZalvovexDateTimeEditorFechaHasta.Location = new System.Drawing.Point(320, 16);
			this.objZalvovexDateTimeEditorFechaHasta.Name = "objZalvovexDateTimeEditorFechaHasta";
			this.objZalvovexDateTimeEditorFechaHasta.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexDateTimeEditorFechaHasta.TabIndex = 7;
			// 
			// objZalvovexPanelPrincipal
			// 
			this.objZalvovexPanelPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelFechaHasta);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelFechaDesde);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexDateTimeEditorFechaDesde);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexDateTimeEditorFechaHasta);
			this.objZalvovexPanelPrincipal.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexPanelPrincipal.Name = "objZalvovexPanelPrincipal";
			this.objZalvovexPanelPrincipal.Size = new System.Drawing.Size(424, 56);
			this.objZalvovexPanelPrincipal.TabIndex = 8;
			// 
			// objZalvovexLabelFechaHasta
			// 
			this.objZalvovexLabelFechaHasta.Location = new System.Drawing.Point(216, 18);
			this.objZalvovexLabelFechaHasta.Name = "objZalvovexLabelFechaHasta";
			this.objZalvovexLabelFechaHasta.Size = new System.Drawing.Size(90, 16);
			this.objZalvovexLabelFechaHasta.TabIndex = 4;
			this.objZalvovexLabelFechaHasta.Text = "Fecha hasta";
			// 
			// objZalvovexLabelFechaDesde
			// 
			this.objZalvovexLabelFechaDesde.Location = new System.Drawing.Point(8, 18);
			this.objZalvovexLabelFechaDesde.Name = "objZalvovexLabelFechaDesde";
			this.objZalvovexLabelFechaDesde.Size = new System.Drawing.Size(98, 16);
			this.objZalvovexLabelFechaDesde.TabIndex = 1;
			this.objZalvovexLabelFechaDesde.Text = "Fecha desde";
			// 
			// objZalvovexButtonConfirmar
			// 
			this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(320, 72);
			this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
			this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(112, 23);
			this.objZalvovexButtonConfirmar.TabIndex = 9;
			this.objZalvovexButtonConfirmar.Text = "Confirmar";
			this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
			// 
			// FormInformePartesTrabajador
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(440, 101);
			this.Controls.Add(this.objZalvovexButtonConfirmar);
			this.Controls.Add(this.objZalvovexPanelPrincipal);
			this.Name = "FormInformePartesTrabajador";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Informe de Partes de Trabajadores";
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaDesde)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHasta)).EndInit();
			this.objZalvovexPanelPrincipal.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void InitializeForm()
		{
			objZalvovexDateTimeEditorFechaDesde.Enabled = true;
			objZalvovexDateTimeEditorFechaHasta.Enabled = true;
			LimpiarPantalla();
		}

		private void LimpiarPantalla()
		{
			// Assigns DBNull.Value to both editors rather than a date, so no date is preselected
			// when the dialog opens.
			objZalvovexDateTimeEditorFechaDesde.Value = DBNull.Value;
			objZalvovexDateTimeEditorFechaHasta.Value = DBNull.Value;
		}

		private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
		{
			if (objZalvovexDateTimeEditorFechaDesde.Value == null || objZalvovexDateTimeEditorFechaHasta.Value == null)
				MessageBox.Show("Las fechas no pueden ser nulas");
			else if (objZalvovexDateTimeEditorFechaDesde.DateTime > objZalvovexDateTimeEditorFechaHasta.DateTime)
				MessageBox.Show("La Fecha desde debe ser menor o igual a la Fecha hasta");
			else
			{
				// Example: desde 1 March and hasta 31 March pass the check, and equal dates pass
				// too, since only a desde later than hasta is rejected.
				FDesde = objZalvovexDateTimeEditorFechaDesde.DateTime;
				FHasta = objZalvovexDateTimeEditorFechaHasta.DateTime;
			}
			// Runs after every branch, so the dialog also closes after an error message, leaving
			// the fields at their defaults.
			this.Close();
		}

		/// <summary>
		/// The value is only meaningful after the dialog has closed through a successful Confirmar.
		/// </summary>
		public DateTime DevolverFechaDesde()
		{return FDesde;}

		public DateTime DevolverFechaHasta()
		{return FHasta;}
	}
}
