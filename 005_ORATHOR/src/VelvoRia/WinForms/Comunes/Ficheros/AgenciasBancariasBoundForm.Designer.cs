namespace VelvoRia.WinForms.Comunes.Ficheros
{
	partial class AgenciasBancariasBoundForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.objZalvovexGroupBox_detalles = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexWinGrid_agencias = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexButton_nuevoDetalle = new WelriTor.ZalvovexButton();
			this.objZalvovexGroupBox_cabecera = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexControlCabecera = new WelriTor.ZalvovexControlCabecera();
			this.objZalvovexTextEditor_descEntidad = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButton_searchEntidad = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditor_codEntidad = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
			this.objZalvovexButton_eliminar = new WelriTor.ZalvovexButton();
			this.objZalvovexButton_refrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexButton_confirmar = new WelriTor.ZalvovexButton();
			this.objZalvovexButton_nuevo = new WelriTor.ZalvovexButton();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexGroupBox_detalles.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_agencias)).BeginInit();
			this.objZalvovexGroupBox_cabecera.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_descEntidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_codEntidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexGroupBox_detalles
			// 
			this.objZalvovexGroupBox_detalles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexGroupBox_detalles.Clave = false;
			this.objZalvovexGroupBox_detalles.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBox_detalles.Controls.Add(this.objZalvovexWinGrid_agencias);
			this.objZalvovexGroupBox_detalles.Controls.Add(this.objZalvovexButton_nuevoDetalle);
			this.objZalvovexGroupBox_detalles.Location = new System.Drawing.Point(3, 95);
			this.objZalvovexGroupBox_detalles.ModificableDiseño = true;
			this.objZalvovexGroupBox_detalles.ModificableHabilitado = true;
			this.objZalvovexGroupBox_detalles.ModificableVisible = true;
			this.objZalvovexGroupBox_detalles.Name = "objZalvovexGroupBox_detalles";
			this.objZalvovexGroupBox_detalles.ZalvovexVisible = true;
			this.objZalvovexGroupBox_detalles.Size = new System.Drawing.Size(786, 475);
			this.objZalvovexGroupBox_detalles.SoloLectura = false;
			this.objZalvovexGroupBox_detalles.TabIndex = 1;
			this.objZalvovexGroupBox_detalles.TabStop = false;
			// 
			// objZalvovexWinGrid_agencias
			// 
			this.objZalvovexWinGrid_agencias.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGrid_agencias.Clave = false;
			this.objZalvovexWinGrid_agencias.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGrid_agencias.Location = new System.Drawing.Point(6, 39);
			this.objZalvovexWinGrid_agencias.ModificableDiseño = true;
			this.objZalvovexWinGrid_agencias.ModificableHabilitado = true;
			this.objZalvovexWinGrid_agencias.ModificableVisible = true;
			this.objZalvovexWinGrid_agencias.Name = "objZalvovexWinGrid_agencias";
			this.objZalvovexWinGrid_agencias.ZalvovexVisible = true;
			this.objZalvovexWinGrid_agencias.Size = new System.Drawing.Size(774, 430);
			this.objZalvovexWinGrid_agencias.SoloLectura = false;
			this.objZalvovexWinGrid_agencias.TabIndex = 1;
			this.objZalvovexWinGrid_agencias.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_agencias_ClickCellButton);
			this.objZalvovexWinGrid_agencias.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGrid_agencias_InitializeRow);
			// 
			// objZalvovexButton_nuevoDetalle
			// 
			this.objZalvovexButton_nuevoDetalle.Clave = false;
			this.objZalvovexButton_nuevoDetalle.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_nuevoDetalle.Location = new System.Drawing.Point(27, 11);
			this.objZalvovexButton_nuevoDetalle.ModificableDiseño = true;
			this.objZalvovexButton_nuevoDetalle.ModificableHabilitado = true;
			this.objZalvovexButton_nuevoDetalle.ModificableVisible = true;
			this.objZalvovexButton_nuevoDetalle.Name = "objZalvovexButton_nuevoDetalle";
			this.objZalvovexButton_nuevoDetalle.ZalvovexVisible = true;
			this.objZalvovexButton_nuevoDetalle.Size = new System.Drawing.Size(138, 23);
			this.objZalvovexButton_nuevoDetalle.SoloLectura = false;
			this.objZalvovexButton_nuevoDetalle.TabIndex = 0;
			this.objZalvovexButton_nuevoDetalle.Text = "Nueva Agencia [F6]";
			this.objZalvovexButton_nuevoDetalle.Click += new System.EventHandler(this.objZalvovexButton_nuevoDetalle_Click);
			// 
			// objZalvovexGroupBox_cabecera
			// 
			this.objZalvovexGroupBox_cabecera.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexGroupBox_cabecera.Clave = false;
			this.objZalvovexGroupBox_cabecera.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBox_cabecera.Controls.Add(this.objZalvovexControlCabecera);
			this.objZalvovexGroupBox_cabecera.Controls.Add(this.objZalvovexTextEditor_descEntidad);
			this.objZalvovexGroupBox_cabecera.Controls.Add(this.objZalvovexButton_searchEntidad);
			this.objZalvovexGroupBox_cabecera.Controls.Add(this.objZalvovexTextEditor_codEntidad);
			this.objZalvovexGroupBox_cabecera.Controls.Add(this.zalvovexLabel1);
			this.objZalvovexGroupBox_cabecera.Controls.Add(this.objZalvovexButton_eliminar);
			this.objZalvovexGroupBox_cabecera.Controls.Add(this.objZalvovexButton_refrescar);
			this.objZalvovexGroupBox_cabecera.Controls.Add(this.objZalvovexButton_confirmar);
			this.objZalvovexGroupBox_cabecera.Controls.Add(this.objZalvovexButton_nuevo);
			this.objZalvovexGroupBox_cabecera.Location = new System.Drawing.Point(3, 2);
			this.objZalvovexGroupBox_cabecera.ModificableDiseño = true;
			this.objZalvovexGroupBox_cabecera.ModificableHabilitado = true;
			this.objZalvovexGroupBox_cabecera.ModificableVisible = true;
			this.objZalvovexGroupBox_cabecera.Name = "objZalvovexGroupBox_cabecera";
			this.objZalvovexGroupBox_cabecera.ZalvovexVisible = true;
			this.objZalvovexGroupBox_cabecera.Size = new System.Drawing.Size(786, 93);
			this.objZalvovexGroupBox_cabecera.SoloLectura = false;
			this.objZalvovexGroupBox_cabecera.TabIndex = 0;
			this.objZalvovexGroupBox_cabecera.TabStop = false;
			// 
			// objZalvovexControlCabecera
			// 
			this.objZalvovexControlCabecera.Count = 0;
			this.objZalvovexControlCabecera.Index = 0;
			this.objZalvovexControlCabecera.Location = new System.Drawing.Point(518, 19);
			this.objZalvovexControlCabecera.Name = "objZalvovexControlCabecera";
			this.objZalvovexControlCabecera.Size = new System.Drawing.Size(197, 23);
			this.objZalvovexControlCabecera.TabIndex = 4;
			// 
			// objZalvovexTextEditor_descEntidad
			// 
			this.objZalvovexTextEditor_descEntidad.Clave = false;
			this.objZalvovexTextEditor_descEntidad.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_descEntidad.Location = new System.Drawing.Point(198, 62);
			this.objZalvovexTextEditor_descEntidad.ModificableDiseño = true;
			this.objZalvovexTextEditor_descEntidad.ModificableHabilitado = true;
			this.objZalvovexTextEditor_descEntidad.ModificableVisible = false;
			this.objZalvovexTextEditor_descEntidad.Name = "objZalvovexTextEditor_descEntidad";
			this.objZalvovexTextEditor_descEntidad.ZalvovexVisible = true;
			this.objZalvovexTextEditor_descEntidad.Size = new System.Drawing.Size(316, 21);
			this.objZalvovexTextEditor_descEntidad.SoloLectura = false;
			this.objZalvovexTextEditor_descEntidad.TabIndex = 8;
			// 
			// objZalvovexButton_searchEntidad
			// 
			this.objZalvovexButton_searchEntidad.Clave = false;
			this.objZalvovexButton_searchEntidad.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_searchEntidad.ImageSize = new System.Drawing.Size(18, 18);
			this.objZalvovexButton_searchEntidad.Location = new System.Drawing.Point(167, 60);
			this.objZalvovexButton_searchEntidad.ModificableDiseño = true;
			this.objZalvovexButton_searchEntidad.ModificableHabilitado = true;
			this.objZalvovexButton_searchEntidad.ModificableVisible = true;
			this.objZalvovexButton_searchEntidad.Name = "objZalvovexButton_searchEntidad";
			this.objZalvovexButton_searchEntidad.ZalvovexVisible = true;
			this.objZalvovexButton_searchEntidad.Size = new System.Drawing.Size(27, 24);
			this.objZalvovexButton_searchEntidad.SoloLectura = false;
			this.objZalvovexButton_searchEntidad.TabIndex = 7;
			this.objZalvovexButton_searchEntidad.Click += new System.EventHandler(this.objZalvovexButton_searchEntidad_Click);
			// 
			// objZalvovexTextEditor_codEntidad
			// 
			this.objZalvovexTextEditor_codEntidad.Clave = false;
			this.objZalvovexTextEditor_codEntidad.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_codEntidad.Location = new System.Drawing.Point(80, 62);
			this.objZalvovexTextEditor_codEntidad.MaxLength = 8;
			this.objZalvovexTextEditor_codEntidad.ModificableDiseño = true;
			this.objZalvovexTextEditor_codEntidad.ModificableHabilitado = true;
			this.objZalvovexTextEditor_codEntidad.ModificableVisible = true;
			this.objZalvovexTextEditor_codEntidad.Name = "objZalvovexTextEditor_codEntidad";
			this.objZalvovexTextEditor_codEntidad.ZalvovexVisible = true;
			this.objZalvovexTextEditor_codEntidad.Size = new System.Drawing.Size(64, 21);
			this.objZalvovexTextEditor_codEntidad.SoloLectura = false;
			this.objZalvovexTextEditor_codEntidad.TabIndex = 6;
			// 
			// zalvovexLabel1
			// 
			this.zalvovexLabel1.Clave = false;
			this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel1.Location = new System.Drawing.Point(29, 66);
			this.zalvovexLabel1.ModificableDiseño = true;
			this.zalvovexLabel1.ModificableHabilitado = true;
			this.zalvovexLabel1.ModificableVisible = true;
			this.zalvovexLabel1.Name = "zalvovexLabel1";
			this.zalvovexLabel1.ZalvovexVisible = true;
			this.zalvovexLabel1.Size = new System.Drawing.Size(64, 15);
			this.zalvovexLabel1.SoloLectura = false;
			this.zalvovexLabel1.TabIndex = 5;
			this.zalvovexLabel1.Text = "Entidad";
			// 
			// objZalvovexButton_eliminar
			// 
			this.objZalvovexButton_eliminar.Clave = false;
			this.objZalvovexButton_eliminar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_eliminar.Location = new System.Drawing.Point(392, 19);
			this.objZalvovexButton_eliminar.ModificableDiseño = true;
			this.objZalvovexButton_eliminar.ModificableHabilitado = true;
			this.objZalvovexButton_eliminar.ModificableVisible = true;
			this.objZalvovexButton_eliminar.Name = "objZalvovexButton_eliminar";
			this.objZalvovexButton_eliminar.ZalvovexVisible = true;
			this.objZalvovexButton_eliminar.Size = new System.Drawing.Size(107, 23);
			this.objZalvovexButton_eliminar.SoloLectura = false;
			this.objZalvovexButton_eliminar.TabIndex = 3;
			this.objZalvovexButton_eliminar.Text = "Eliminar [F11]";
			// 
			// objZalvovexButton_refrescar
			// 
			this.objZalvovexButton_refrescar.Clave = false;
			this.objZalvovexButton_refrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_refrescar.Location = new System.Drawing.Point(279, 19);
			this.objZalvovexButton_refrescar.ModificableDiseño = true;
			this.objZalvovexButton_refrescar.ModificableHabilitado = true;
			this.objZalvovexButton_refrescar.ModificableVisible = true;
			this.objZalvovexButton_refrescar.Name = "objZalvovexButton_refrescar";
			this.objZalvovexButton_refrescar.ZalvovexVisible = true;
			this.objZalvovexButton_refrescar.Size = new System.Drawing.Size(107, 23);
			this.objZalvovexButton_refrescar.SoloLectura = false;
			this.objZalvovexButton_refrescar.TabIndex = 2;
			this.objZalvovexButton_refrescar.Text = "Refrescar [F5]";
			// 
			// objZalvovexButton_confirmar
			// 
			this.objZalvovexButton_confirmar.Clave = false;
			this.objZalvovexButton_confirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_confirmar.Location = new System.Drawing.Point(166, 19);
			this.objZalvovexButton_confirmar.ModificableDiseño = true;
			this.objZalvovexButton_confirmar.ModificableHabilitado = true;
			this.objZalvovexButton_confirmar.ModificableVisible = true;
			this.objZalvovexButton_confirmar.Name = "objZalvovexButton_confirmar";
			this.objZalvovexButton_confirmar.ZalvovexVisible = true;
			this.objZalvovexButton_confirmar.Size = new System.Drawing.Size(107, 23);
			this.objZalvovexButton_confirmar.SoloLectura = false;
			this.objZalvovexButton_confirmar.TabIndex = 1;
			this.objZalvovexButton_confirmar.Text = "Confirmar [F2]";
			// 
			// objZalvovexButton_nuevo
			// 
			this.objZalvovexButton_nuevo.Clave = false;
			this.objZalvovexButton_nuevo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_nuevo.Location = new System.Drawing.Point(29, 19);
			this.objZalvovexButton_nuevo.ModificableDiseño = true;
			this.objZalvovexButton_nuevo.ModificableHabilitado = true;
			this.objZalvovexButton_nuevo.ModificableVisible = true;
			this.objZalvovexButton_nuevo.Name = "objZalvovexButton_nuevo";
			this.objZalvovexButton_nuevo.ZalvovexVisible = true;
			this.objZalvovexButton_nuevo.Size = new System.Drawing.Size(131, 23);
			this.objZalvovexButton_nuevo.SoloLectura = false;
			this.objZalvovexButton_nuevo.TabIndex = 0;
			this.objZalvovexButton_nuevo.Text = "Nueva Entidad [F4]";
			// 
			// errorProvider
			// 
			this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errorProvider.ContainerControl = this;
			// 
			// AgenciasBancariasBoundForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 573);
			this.Controls.Add(this.objZalvovexGroupBox_detalles);
			this.Controls.Add(this.objZalvovexGroupBox_cabecera);
			this.Name = "AgenciasBancariasBoundForm";
			this.ShowInTaskbar = false;
			this.Text = "Agencias Bancarias";
			this.Load += new System.EventHandler(this.AgenciasBancariasBoundForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AgenciasBancariasBoundForm_FormClosing);
			this.objZalvovexGroupBox_detalles.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_agencias)).EndInit();
			this.objZalvovexGroupBox_cabecera.ResumeLayout(false);
			this.objZalvovexGroupBox_cabecera.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_descEntidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_codEntidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private WelriTor.ZalvovexGroupBox objZalvovexGroupBox_cabecera;
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBox_detalles;
		private WelriTor.ZalvovexButton objZalvovexButton_eliminar;
		private WelriTor.ZalvovexButton objZalvovexButton_refrescar;
		private WelriTor.ZalvovexButton objZalvovexButton_confirmar;
		private WelriTor.ZalvovexButton objZalvovexButton_nuevo;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_descEntidad;
		private WelriTor.ZalvovexButton objZalvovexButton_searchEntidad;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_codEntidad;
		private WelriTor.ZalvovexLabel zalvovexLabel1;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_agencias;
		private WelriTor.ZalvovexButton objZalvovexButton_nuevoDetalle;
		private WelriTor.ZalvovexControlCabecera objZalvovexControlCabecera;
		private System.Windows.Forms.ErrorProvider errorProvider;
	}
}
