namespace ORATHOR.ModuloCRM.CRM
{
	partial class FormCRMCampanyas
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if( components!= null )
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ORATHOR.ModuloCRM.CRM.FormCRMCampanyas));
			this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonNuevaCampanya = new WelriTor.ZalvovexButton();
			this.objZalvovexWinGridCampanyas = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexButtonAgregarClientesCampanya = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
			this.objErrorProviderCampanyas = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCampanyas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCampanyas)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexButtonRefrescar
			// 
			this.objZalvovexButtonRefrescar.Clave = false;
			this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(377, 11);
			this.objZalvovexButtonRefrescar.ModificableDiseño = true;
			this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
			this.objZalvovexButtonRefrescar.ModificableVisible = true;
			this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
			this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
			this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(103, 23);
			this.objZalvovexButtonRefrescar.SoloLectura = false;
			this.objZalvovexButtonRefrescar.TabIndex = 5;
			this.objZalvovexButtonRefrescar.Text = "Refrescar [F5]";
			this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
			// 
			// objZalvovexButtonNuevaCampanya
			// 
			this.objZalvovexButtonNuevaCampanya.Clave = false;
			this.objZalvovexButtonNuevaCampanya.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonNuevaCampanya.Location = new System.Drawing.Point(12, 11);
			this.objZalvovexButtonNuevaCampanya.ModificableDiseño = true;
			this.objZalvovexButtonNuevaCampanya.ModificableHabilitado = true;
			this.objZalvovexButtonNuevaCampanya.ModificableVisible = true;
			this.objZalvovexButtonNuevaCampanya.Name = "objZalvovexButtonNuevaCampanya";
			this.objZalvovexButtonNuevaCampanya.ZalvovexVisible = true;
			this.objZalvovexButtonNuevaCampanya.Size = new System.Drawing.Size(122, 23);
			this.objZalvovexButtonNuevaCampanya.SoloLectura = false;
			this.objZalvovexButtonNuevaCampanya.TabIndex = 7;
			this.objZalvovexButtonNuevaCampanya.Text = "Nueva Campaña [F3]";
			this.objZalvovexButtonNuevaCampanya.Click += new System.EventHandler(this.objZalvovexButtonNuevaCampanya_Click);
			// 
			// objZalvovexWinGridCampanyas
			// 
			this.objZalvovexWinGridCampanyas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridCampanyas.Clave = false;
			this.objZalvovexWinGridCampanyas.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridCampanyas.Location = new System.Drawing.Point(10, 40);
			this.objZalvovexWinGridCampanyas.ModificableDiseño = true;
			this.objZalvovexWinGridCampanyas.ModificableHabilitado = true;
			this.objZalvovexWinGridCampanyas.ModificableVisible = true;
			this.objZalvovexWinGridCampanyas.Name = "objZalvovexWinGridCampanyas";
			this.objZalvovexWinGridCampanyas.ZalvovexVisible = true;
			this.objZalvovexWinGridCampanyas.Size = new System.Drawing.Size(743, 640);
			this.objZalvovexWinGridCampanyas.SoloLectura = false;
			this.objZalvovexWinGridCampanyas.TabIndex = 11;
			this.objZalvovexWinGridCampanyas.Text = "Campañas";
			this.objZalvovexWinGridCampanyas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// objZalvovexButtonAgregarClientesCampanya
			// 
			this.objZalvovexButtonAgregarClientesCampanya.Clave = false;
			this.objZalvovexButtonAgregarClientesCampanya.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAgregarClientesCampanya.Location = new System.Drawing.Point(140, 11);
			this.objZalvovexButtonAgregarClientesCampanya.ModificableDiseño = true;
			this.objZalvovexButtonAgregarClientesCampanya.ModificableHabilitado = true;
			this.objZalvovexButtonAgregarClientesCampanya.ModificableVisible = true;
			this.objZalvovexButtonAgregarClientesCampanya.Name = "objZalvovexButtonAgregarClientesCampanya";
			this.objZalvovexButtonAgregarClientesCampanya.ZalvovexVisible = true;
			this.objZalvovexButtonAgregarClientesCampanya.Size = new System.Drawing.Size(122, 23);
			this.objZalvovexButtonAgregarClientesCampanya.SoloLectura = false;
			this.objZalvovexButtonAgregarClientesCampanya.TabIndex = 12;
			this.objZalvovexButtonAgregarClientesCampanya.Text = "Agregar Clientes [F4]";
			this.objZalvovexButtonAgregarClientesCampanya.Click += new System.EventHandler(this.objZalvovexButtonAgregarClientesCampanya_Click);
			// 
			// objZalvovexButtonConfirmar
			// 
			this.objZalvovexButtonConfirmar.Clave = false;
			this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(268, 11);
			this.objZalvovexButtonConfirmar.ModificableDiseño = true;
			this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
			this.objZalvovexButtonConfirmar.ModificableVisible = true;
			this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
			this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
			this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(103, 23);
			this.objZalvovexButtonConfirmar.SoloLectura = false;
			this.objZalvovexButtonConfirmar.TabIndex = 15;
			this.objZalvovexButtonConfirmar.Text = "Confirmar [F2]";
			this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
			// 
			// objErrorProviderCampanyas
			// 
			this.objErrorProviderCampanyas.ContainerControl = this;
			// 
			// objZalvovexButtonCancelar
			// 
			this.objZalvovexButtonCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonCancelar.Clave = false;
			this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(650, 11);
			this.objZalvovexButtonCancelar.ModificableDiseño = true;
			this.objZalvovexButtonCancelar.ModificableHabilitado = true;
			this.objZalvovexButtonCancelar.ModificableVisible = true;
			this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
			this.objZalvovexButtonCancelar.ZalvovexVisible = true;
			this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(103, 23);
			this.objZalvovexButtonCancelar.SoloLectura = false;
			this.objZalvovexButtonCancelar.TabIndex = 16;
			this.objZalvovexButtonCancelar.Text = "Cancelar [Esc]";
			this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
			// 
			// FormCRMCampanyas
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(763, 696);
			this.Controls.Add(this.objZalvovexButtonCancelar);
			this.Controls.Add(this.objZalvovexButtonConfirmar);
			this.Controls.Add(this.objZalvovexButtonAgregarClientesCampanya);
			this.Controls.Add(this.objZalvovexWinGridCampanyas);
			this.Controls.Add(this.objZalvovexButtonNuevaCampanya);
			this.Controls.Add(this.objZalvovexButtonRefrescar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormCRMCampanyas";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Campañas";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closed += new System.EventHandler(this.FormCRMCampanyas_Closed);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCampanyas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCampanyas)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
		private WelriTor.ZalvovexButton objZalvovexButtonNuevaCampanya;
		public WelriTor.ZalvovexWinGrid objZalvovexWinGridCampanyas;
		private WelriTor.ZalvovexButton objZalvovexButtonAgregarClientesCampanya;
		private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
		private System.Windows.Forms.ErrorProvider objErrorProviderCampanyas;
		private WelriTor.ZalvovexButton objZalvovexButtonCancelar;
	}
}
