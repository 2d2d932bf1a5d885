/*
 * Shows a small window that asks for a libreta number and, once confirmed, opens the
 * titular-selection form for that number. The constructor builds the controls, applies
 * regionalization, appends the screen id to the title, then places the window and sets up the
 * error icon. Confirming fails and shows an error-provider message while the editor has no value.
 * Any edit clears that message. On success the trimmed text gets a form from the communication
 * layer, which is shown modally before this window closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Zalvovex;

namespace ORATHOR.ModuloPromotora.ModuloReservas.Reservas
{
	/// <summary>
	/// Ventana para teclear el nº de libreta.
	/// </summary>
	public class FormIngresarLibreta : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{
		private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxLibreta;
		private WelriTor.ZalvovexLabel objZalvovexLabelLibreta;
		private System.Windows.Forms.ErrorProvider objErrorProviderLibreta;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorLibreta;
		private System.ComponentModel.IContainer components;


		public static bool bRegistros = false;

		/// <summary>
		/// Constructor
		/// </summary>
		public FormIngresarLibreta()
		{
			InitializeComponent();

			//Regionalización
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0800021", VelvoRia.LogicaNegocio.DatosUser.Idioma);
			// InitializeComponent has already set Text to "Libreta", so the screen id is appended
			// to that title.
			setScreenId();
			InitializeForm();
		}

		/// <summary>
		/// Metodo sobrecargado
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
		
		#region Designer generated code

		/// <summary>
		/// Inicializa los controles de la pantalla.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.objZalvovexGroupBoxLibreta = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexTextEditorLibreta = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
			this.objZalvovexLabelLibreta = new WelriTor.ZalvovexLabel();
			this.objErrorProviderLibreta = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexGroupBoxLibreta.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorLibreta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderLibreta)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexGroupBoxLibreta
			// 
			this.objZalvovexGroupBoxLibreta.Clave = false;
			this.objZalvovexGroupBoxLibreta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxLibreta.Controls.Add(this.objZalvovexTextEditorLibreta);
			this.objZalvovexGroupBoxLibreta.Controls.Add(this.objZalvovexButtonConfirmar);
			this.objZalvovexGroupBoxLibreta.Controls.Add(this.objZalvovexLabelLibreta);
			this.objZalvovexGroupBoxLibreta.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexGroupBoxLibreta.ModificableDiseño = true;
			this.objZalvovexGroupBoxLibreta.ModificableHabilitado = true;
			this.objZalvovexGroupBoxLibreta.ModificableVisible = true;
			this.objZalvovexGroupBoxLibreta.Name = "objZalvovexGroupBoxLibreta";
			this.objZalvovexGroupBoxLibreta.Size = new System.Drawing.Size(304, 56);
			this.objZalvovexGroupBoxLibreta.SoloLectura = false;
			this.objZalvovexGroupBoxLibreta.TabIndex = 1;
			this.objZalvovexGroupBoxLibreta.TabStop = false;
			this.objZalvovexGroupBoxLibreta.Text = "Libreta";
			// 
			// objZalvovexTextEditorLibreta
			// 
			this.objZalvovexTextEditorLibreta.Clave = false;
			this.objZalvovexTextEditorLibreta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorLibreta.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.FlatBorderless;
			this.objZalvovexTextEditorLibreta.Location = new System.Drawing.Point(80, 24);
			this.objZalvovexTextEditorLibreta.MaxLength = 10;
			this.objZalvovexTextEditorLibreta.ModificableDiseño = true;
			this.objZalvovexTextEditorLibreta.ModificableHabilitado = true;
			this.objZalvovexTextEditorLibreta.ModificableVisible = false;
			this.objZalvovexTextEditorLibreta.Name = "objZalvovexTextEditorLibreta";
			this.objZalvovexTextEditorLibreta.Size = new System.Drawing.Size(120, 21);
			this.objZalvovexTextEditorLibreta.SoloLectura = false;
			this.objZalvovexTextEditorLibreta.TabIndex = 7;
			this.objZalvovexTextEditorLibreta.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorLibreta_ValueChanged);
			// 
			// objZalvovexButtonConfirmar
			// 
			this.objZalvovexButtonConfirmar.Clave = false;
			this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(216, 23);
			this.objZalvovexButtonConfirmar.ModificableDiseño = true;
			this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
			this.objZalvovexButtonConfirmar.ModificableVisible = true;
			this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
			this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(76, 23);
			this.objZalvovexButtonConfirmar.SoloLectura = false;
			this.objZalvovexButtonConfirmar.TabIndex = 6;
			this.objZalvovexButtonConfirmar.Text = "Aceptar";
			this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
			// 
			// objZalvovexLabelLibreta
			// 
			this.objZalvovexLabelLibreta.Clave = false;
			this.objZalvovexLabelLibreta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelLibreta.Location = new System.Drawing.Point(8, 26);
			this.objZalvovexLabelLibreta.ModificableDiseño = true;
			this.objZalvovexLabelLibreta.ModificableHabilitado = true;
			this.objZalvovexLabelLibreta.ModificableVisible = true;
			this.objZalvovexLabelLibreta.Name = "objZalvovexLabelLibreta";
			this.objZalvovexLabelLibreta.Size = new System.Drawing.Size(72, 16);
			this.objZalvovexLabelLibreta.SoloLectura = false;
			this.objZalvovexLabelLibreta.TabIndex = 2;
			this.objZalvovexLabelLibreta.Text = "Nro. Libreta";
			// 
			// objErrorProviderLibreta
			// 
			this.objErrorProviderLibreta.ContainerControl = this;
			// 
			// FormIngresarLibreta
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 77);
			this.Controls.Add(this.objZalvovexGroupBoxLibreta);
			this.Name = "FormIngresarLibreta";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Libreta";
			this.objZalvovexGroupBoxLibreta.ResumeLayout(false);
			this.objZalvovexGroupBoxLibreta.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorLibreta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderLibreta)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Inicializa los controles de la pantalla.
		/// </summary>
		private void InitializeForm()
		{
			// The designer sets StartPosition to Manual, so this fixed location is the one used.
			this.Location=new Point(255,21);

			objErrorProviderLibreta.SetIconAlignment(objZalvovexTextEditorLibreta, ErrorIconAlignment.MiddleLeft);
			objErrorProviderLibreta.SetIconPadding(objZalvovexTextEditorLibreta, 2);

			objZalvovexButtonConfirmar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
		}

		/// <summary>
		/// Comprueba si se ha introducido el número de libreta.
		/// </summary>
		private bool ComprobacionErrorProvider()
		{
			bool ok = true;

			//Nro. libreta
			if(objZalvovexTextEditorLibreta.Value == null)
			{
				objErrorProviderLibreta.SetError(objZalvovexTextEditorLibreta, "Debe introducir un número de libreta");
				ok = false;
			}

			return(ok);
		}

		private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
		{
			if (ComprobacionErrorProvider())
			{
				string nroLibreta = objZalvovexTextEditorLibreta.Text.Trim();
				var reservas = ORATHOR.Comunicacion.ModuloPromotora.Reservas.getFormSeleccionTitulares(nroLibreta);
				// ShowDialog blocks until the selection form is closed, so this window closes only
				// afterwards.
				reservas.ShowDialog();
				this.Close();
			}			
		}

		private void objZalvovexTextEditorLibreta_ValueChanged(object sender, System.EventArgs e)
		{
			// With ErrorProvider, an empty message removes the icon, so any edit clears a previous
			// error.
			objErrorProviderLibreta.SetError(objZalvovexTextEditorLibreta, "");
		}
		
		#region IScreenId Miembros

		public void setScreenId()
		{
			VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("08", "0800021");
			this.Text = this.Text + screenId;
		}

		#endregion
	}
}
