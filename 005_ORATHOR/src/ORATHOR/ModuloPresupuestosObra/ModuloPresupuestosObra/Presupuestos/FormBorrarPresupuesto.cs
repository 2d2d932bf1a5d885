/*
 * A Windows Forms dialog lets the user enter a works code and a budget code, typed or filled from
 * lookup buttons, and deletes that budget after a Yes/No confirmation. Deletion is refused while
 * the budget has imputed costs or measurements. Otherwise it runs in a transaction on the main
 * connection, which is rolled back and logged on any exception. Texts are translated at
 * construction and again on Load, and the screen identifier is appended to the title. Both Cancel
 * and the Closed event release the form's module reference by its Name.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using WelriTor;
using Zalvovex.WinForms.Util;
using VelvoRia.LogicaNegocio;
using ORATHOR.Comunicacion;
using Zalvovex.Interfaces.Util;
using IxraRex;
using VelvoRia.SQLOrathor.EstructuraLogica;
using BrariTor;
namespace ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos
{
	public class FormBorrarPresupuesto : Form, Zalvovex.WinForms.Util.IScreenId
	{
		private WelriTor.ZalvovexButton objZalvovexButtonObras;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorObra;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPresup;
		private WelriTor.ZalvovexButton objZalvovexButtonPresup;
		private WelriTor.ZalvovexButton objZalvovexButtonCancelar;
		private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
		private WelriTor.ZalvovexLabel objZalvovexLabelCodObra;
		private WelriTor.ZalvovexLabel objZalvovexLabelCodPresu;
		private System.ComponentModel.Container components;

		public FormBorrarPresupuesto()
		{
			InitializeComponent();
			// Runs after InitializeComponent so the controls exist to be walked, and uses the same
			// screen code that setScreenId later passes to ScreenId.
			Regionalizar.recorrerControles(this, "1200172",DatosUser.Idioma);
			// Appends to the title set by InitializeComponent, so it must run after it and only
			// once.
			setScreenId();
			objZalvovexButtonObras.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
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
			this.objZalvovexButtonObras = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorObra = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorPresup = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonPresup = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
			this.objZalvovexLabelCodObra = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelCodPresu = new WelriTor.ZalvovexLabel();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPresup)).BeginInit();
			this.SuspendLayout();
			// objZalvovexButtonObras
			// 
			this.objZalvovexButtonObras.Clave = false;
			this.objZalvovexButtonObras.ColorDeFondo = Color.Empty;
			this.objZalvovexButtonObras.Location = new System.Drawing.Point(248, 24);
			this.objZalvovexButtonObras.ModificableDiseño = true;
			this.objZalvovexButtonObras.ModificableHabilitado = true;
			this.objZalvovexButtonObras.ModificableVisible = true;
			this.objZalvovexButtonObras.Name = "objZalvovexButtonObras";
			this.objZalvovexButtonObras.Size = new System.Drawing.Size(24, 23);
			this.objZalvovexButtonObras.SoloLectura = false;
			this.objZalvovexButtonObras.TabIndex = 2;
			this.objZalvovexButtonObras.Click += new System.EventHandler(this.objZalvovexButtonObras_Click);
			// 
			// objZalvovexTextEditorObra
			// 
			this.objZalvovexTextEditorObra.AutoSize = false;
			this.objZalvovexTextEditorObra.Clave = false;
			this.objZalvovexTextEditorObra.ColorDeFondo = Color.Empty;
			this.objZalvovexTextEditorObra.DisplayStyle =  Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditorObra.Location = new System.Drawing.Point(144, 24);
			this.objZalvovexTextEditorObra.ModificableDiseño = true;
			this.objZalvovexTextEditorObra.ModificableHabilitado = true;
			this.objZalvovexTextEditorObra.ModificableVisible = false;
			this.objZalvovexTextEditorObra.Name = "objZalvovexTextEditorObra";
			this.objZalvovexTextEditorObra.Size = new System.Drawing.Size(96, 20);
			this.objZalvovexTextEditorObra.SoloLectura = false;
			this.objZalvovexTextEditorObra.TabIndex = 1;
			// 
			// objZalvovexTextEditorPresup
			// 
			this.objZalvovexTextEditorPresup.AutoSize = false;
			this.objZalvovexTextEditorPresup.Clave = false;
			this.objZalvovexTextEditorPresup.ColorDeFondo = Color.Empty;
			this.objZalvovexTextEditorPresup.DisplayStyle =  Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.objZalvovexTextEditorPresup.Location = new System.Drawing.Point(144, 64);
			this.objZalvovexTextEditorPresup.ModificableDiseño = true;
			this.objZalvovexTextEditorPresup.ModificableHabilitado = true;
			this.objZalvovexTextEditorPresup.ModificableVisible = false;
			this.objZalvovexTextEditorPresup.Name = "objZalvovexTextEditorPresup";
			this.objZalvovexTextEditorPresup.Size = new System.Drawing.Size(96, 20);
			this.objZalvovexTextEditorPresup.SoloLectura = false;
			this.objZalvovexTextEditorPresup.TabIndex = 3;
			// 
			// objZalvovexButtonPresup
			// 
			this.objZalvovexButtonPresup.Clave = false;
			this.objZalvovexButtonPresup.ColorDeFondo = Color.Empty;
			this.objZalvovexButtonPresup.Location = new System.Drawing.Point(248, 64);
			this.objZalvovexButtonPresup.ModificableDiseño = true;
			this.objZalvovexButtonPresup.ModificableHabilitado = true;
			this.objZalvovexButtonPresup.ModificableVisible = true;
			this.objZalvovexButtonPresup.Name = "objZalvovexButtonPresup";
			this.objZalvovexButtonPresup.Size = new System.Drawing.Size(24, 23);
			this.objZalvovexButtonPresup.SoloLectura = false;
			this.objZalvovexButtonPresup.TabIndex = 4;
			this.objZalvovexButtonPresup.Click += new System.EventHandler(this.objZalvovexButtonPresup_Click);
			// 
			// objZalvovexButtonCancelar
			// 
			this.objZalvovexButtonCancelar.Clave = false;
			this.objZalvovexButtonCancelar.ColorDeFondo = Color.Empty;
			this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(160, 104);
			this.objZalvovexButtonCancelar.ModificableDiseño = true;
			this.objZalvovexButtonCancelar.ModificableHabilitado = true;
			this.objZalvovexButtonCancelar.ModificableVisible = true;
			this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
			this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(75, 23);
			this.objZalvovexButtonCancelar.SoloLectura = false;
			this.objZalvovexButtonCancelar.TabIndex = 6;
			this.objZalvovexButtonCancelar.Text = "Cancelar";
			this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
			// 
			// objZalvovexButtonAceptar
			// 
			this.objZalvovexButtonAceptar.Clave = false;
			this.objZalvovexButtonAceptar.ColorDeFondo = Color.Empty;
			this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(48, 104);
			this.objZalvovexButtonAceptar.ModificableDiseño = true;
			this.objZalvovexButtonAceptar.ModificableHabilitado = true;
			this.objZalvovexButtonAceptar.ModificableVisible = true;
			this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
			this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(75, 23);
			this.objZalvovexButtonAceptar.SoloLectura = false;
			this.objZalvovexButtonAceptar.TabIndex = 5;
			this.objZalvovexButtonAceptar.Text = "Confirmar";
			this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
			// 
			// objZalvovexLabelCodObra
			// 
			this.objZalvovexLabelCodObra.Clave = false;
			this.objZalvovexLabelCodObra.ColorDeFondo = Color.Empty;
			this.objZalvovexLabelCodObra.Location = new System.Drawing.Point(16, 24);
			this.objZalvovexLabelCodObra.ModificableDiseño = true;
			this.objZalvovexLabelCodObra.ModificableHabilitado = true;
			this.objZalvovexLabelCodObra.ModificableVisible = true;
			this.objZalvovexLabelCodObra.Name = "objZalvovexLabelCodObra";
			this.objZalvovexLabelCodObra.Size = new System.Drawing.Size(100, 23);
			this.objZalvovexLabelCodObra.SoloLectura = false;
			this.objZalvovexLabelCodObra.TabIndex = 9;
			this.objZalvovexLabelCodObra.Text = "Código de obra";
			// 
			// objZalvovexLabelCodPresu
			// 
			this.objZalvovexLabelCodPresu.Clave = false;
			this.objZalvovexLabelCodPresu.ColorDeFondo = Color.Empty;
			this.objZalvovexLabelCodPresu.Location = new System.Drawing.Point(16, 64);
			this.objZalvovexLabelCodPresu.ModificableDiseño = true;
			this.objZalvovexLabelCodPresu.ModificableHabilitado = true;
			this.objZalvovexLabelCodPresu.ModificableVisible = true;
			this.objZalvovexLabelCodPresu.Name = "objZalvovexLabelCodPresu";
			this.objZalvovexLabelCodPresu.Size = new System.Drawing.Size(128, 23);
			this.objZalvovexLabelCodPresu.SoloLectura = false;
			this.objZalvovexLabelCodPresu.TabIndex = 10;
			this.objZalvovexLabelCodPresu.Text = "Código de presupuesto";
			// 
			// FormBorrarPresupuesto
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(216)), ((System.Byte)(228)), ((System.Byte)(248)));
			this.ClientSize = new System.Drawing.Size(280, 158);
			this.Controls.Add(this.objZalvovexLabelCodPresu);
			this.Controls.Add(this.objZalvovexLabelCodObra);
			this.Controls.Add(this.objZalvovexButtonAceptar);
			this.Controls.Add(this.objZalvovexButtonCancelar);
			this.Controls.Add(this.objZalvovexButtonPresup);
			this.Controls.Add(this.objZalvovexTextEditorPresup);
			this.Controls.Add(this.objZalvovexTextEditorObra);
			this.Controls.Add(this.objZalvovexButtonObras);
			this.Name = "FormBorrarPresupuesto";
			this.Text = "Borrado de Presupuesto";
			this.Closed += new System.EventHandler(this.FormBorrarPresupuesto_Closed);
			this.Load += new System.EventHandler(this.FormBorrarPresupuesto_Load);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPresup)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void FormBorrarPresupuesto_Load(object sender, System.EventArgs e)
		{
			// Load runs after the constructor, so the texts set here replace whatever the designer
			// and recorrerControles left on these four controls.
			InicializarApariencia();
		}

		private void InicializarApariencia()
		{
			objZalvovexButtonObras.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
			objZalvovexButtonPresup.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
			
			objZalvovexLabelCodObra.Text     = Regionalizar.traducirTexto("código de obra");
			objZalvovexLabelCodPresu.Text    = Regionalizar.traducirTexto("código de presupuesto");
			objZalvovexButtonAceptar.Text    = Regionalizar.traducirTexto("confirmar");
			objZalvovexButtonCancelar.Text   = Regionalizar.traducirTexto("cancelar");
		}

		private void objZalvovexButtonObras_Click(object sender, System.EventArgs e)
		{
			DataTable objTable;
			// Only the first column of the first row is used, and an empty result leaves the typed
			// works code as it was.
			objTable=Busquedas.Obras();
			if (objTable.Rows.Count>0)
			{
				objZalvovexTextEditorObra.Text=Convert.ToString(objTable.Rows[0][0]).Trim();
			}
		}

		private void objZalvovexButtonPresup_Click(object sender, System.EventArgs e)
		{
			DataTable objTable;
			// The budget lookup takes no works code, so its result is not narrowed by the works
			// entered above.
			objTable=Busquedas.Presupuestos();
			if (objTable.Rows.Count>0)
			{
				objZalvovexTextEditorPresup.Text=Convert.ToString(objTable.Rows[0][0]).Trim();
			}
		}

		private void objZalvovexButtonAceptar_Click(object sender, System.EventArgs e)
		{
			string strCodigoObra;
			string strCodigoPresupuesto;
			if ((ZalvovexMessageBox.Show(Regionalizar.traducirTexto("¿está seguro de que desea borrar el presupuesto seleccionado?"), Regionalizar.traducirTexto("confirmar borrado"), ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question) == System.Windows.Forms.DialogResult.Yes))
			{
				// Both checks read the editor texts exactly as typed, and each blocking case shows
				// an error and returns before any transaction is opened.
				if (Obras.ExistenCostosImputados(objZalvovexTextEditorObra.Text, objZalvovexTextEditorPresup.Text, BBDDOrathor.GetConexionPrincipal()))
				{
					ZalvovexMessageBox.Show(Regionalizar.traducirTexto("no se puede borrar el presupuesto porque existen costos imputados al mismo"), Regionalizar.traducirTexto("error en el borrado"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
					return;
				}
				if (Medicion.ExistenMediciones(objZalvovexTextEditorObra.Text, objZalvovexTextEditorPresup.Text, BBDDOrathor.GetConexionPrincipal()))
				{
					ZalvovexMessageBox.Show(Regionalizar.traducirTexto("no se puede borrar el presupuesto porque existen mediciones imputadas al mismo"), Regionalizar.traducirTexto("error en el borrado"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
					return;
				}
				strCodigoObra = objZalvovexTextEditorObra.Text;
				strCodigoPresupuesto = objZalvovexTextEditorPresup.Text;
				try
				{
					// Begin, delete and commit each fetch the main connection anew, and the
					// success message appears only after the commit returns.
					BBDDOrathor.GetConexionPrincipal().beginTransaction();
					Obras.DestruirPresupuesto(strCodigoObra,strCodigoPresupuesto,BBDDOrathor.GetConexionPrincipal());
					BBDDOrathor.GetConexionPrincipal().commitTransaction();
					ZalvovexMessageBox.Show(Regionalizar.traducirTexto("proceso finalizado correctamente"));
				}
				catch (Exception ex)
				{
                    // The exception is logged before the rollback, so it is recorded even if the
                    // rollback itself throws.
                    Log.LogException(ex);
					BBDDOrathor.GetConexionPrincipal().rollbackTransaction();
					ZalvovexMessageBox.Show(Regionalizar.traducirTexto("se ha producido un error inesperado en el sistema") + ".\r\n" + Regionalizar.traducirTexto("el proceso no finalizó correctamente"), Regionalizar.traducirTexto("error en el proceso"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Stop);
				}
			}
		}

		private void objZalvovexButtonCancelar_Click(object sender, System.EventArgs e)
		{
			// Close raises Closed, whose handler releases the reference again, so Cancel calls
			// LiberarReferencia twice.
			ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloPresupuestosObra.LiberarReferencia(this.Name);
			Close();
		}

		private void FormBorrarPresupuesto_Closed(object sender, System.EventArgs e)
		{
			// Closing from the title bar skips the Cancel handler and reaches only this release.
			ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloPresupuestosObra.LiberarReferencia(this.Name);
		}

		#region IScreenId Members

		public void setScreenId()
		{
			// The first argument is the module's code, and the second matches the code passed to
			// recorrerControles in the constructor.
			VelvoRia.WinForms.Util.ScreenId objScreenId = new VelvoRia.WinForms.Util.ScreenId("12","1200172");
			this.Text += objScreenId.ToString();
		}

		#endregion
	}
}
