/*
 * Shows the certificates of one contract for one article, lets the user attach a file to each
 * certificate or clear it, and saves the changes. The constructor stores the contract and article
 * codes, and InicializarForm then uses them to look up the provider, the works code, its price
 * database, the company and the unitario for the article. InicializarForm also builds the
 * certificate select and hands the grid and DataSet to a ZalvovexGridSoloClass wrapper. File edits
 * only change grid cells in memory; Confirmar saves them through the wrapper and reloads, and
 * RefrescarGrid fills each row's description from the database.
 */
#region using
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using BrariTor;
using WelriTor;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.Interfaces;
using IxraRex;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;
using Infragistics.Win.UltraWinGrid;
using Comunicacion = ORATHOR.Comunicacion;
using ORATHOR.Comunicacion;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.WinForms.Util;
using VelvoRia.LogicaNegocio;
using General = BrariTor;
#endregion

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.MantenimientoContratos
{
	public class FormCertificadosArticulos : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{
		#region Atributos
		private WelriTor.ZalvovexPanel zalvovexPanel1;
		private WelriTor.ZalvovexLabel zalvovexLabel2;
		private WelriTor.ZalvovexLabel zalvovexLabel1;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombreProv;
		private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCodContrato;
		private WelriTor.ZalvovexLabel zalvovexLabel3;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodArticulo;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private WelriTor.ZalvovexLabel zalvovexLabel4;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodUnitario;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGrid;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
		private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
		private WelriTor.ZalvovexButton objZalvovexButtonSalir;
		/// <summary>
		/// Set by the constructor before InicializarForm runs, which reads it.
		/// </summary>
		private long iCodContrato;
		private string sCodArticulo;
		/// <summary>
		/// Filled in by InicializarForm; RefrescarGrid reuses sCodUnitario and sCodBaseDatos for
		/// every row's description query.
		/// </summary>
		private string sCodUnitario, sCodObra, sCodBaseDatos;
		/// <summary>
		/// Created in InicializarForm; refreshing and confirming both go through it.
		/// </summary>
		private ZalvovexGridSoloClass objZalvovexGridSoloClass;
		private DataSet objDataSetCertificados;
		private BusinessContainer<RolOrathor> roles;
		/// <summary>
		/// Created on first use by GetCore and reused afterwards.
		/// </summary>
		private ICore objCore;
		#endregion
		/// <summary>
		/// CONSTRUCTOR
		/// </summary>
		public FormCertificadosArticulos(long iCodContrato, string sCodArticulo)
		{
			// The contract and article fields must be set before InicializarForm, which reads
			// them. Regionalizar then translates the controls for screen "0700137", and
			// setScreenId appends the screen id to the translated title.
			InitializeComponent();
			this.iCodContrato = iCodContrato;
			this.sCodArticulo = sCodArticulo;
			InicializarForm ();
			Regionalizar.recorrerControles(this, "0700137", DatosUser.Idioma);
			setScreenId();
		}
		#region Disposición
		/// <summary>
		/// Clean up any resources being used.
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
		#endregion
		#region Generado por Win Forms Designer
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.zalvovexPanel1 = new WelriTor.ZalvovexPanel();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNombreProv = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexNumericEditorCodContrato = new WelriTor.ZalvovexNumericEditor();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodArticulo = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodUnitario = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexWinGrid = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonSalir = new WelriTor.ZalvovexButton();
            this.zalvovexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreProv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodContrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodUnitario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // zalvovexPanel1
            // 
            this.zalvovexPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexPanel1.Clave = false;
            this.zalvovexPanel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexPanel1.Controls.Add(this.zalvovexLabel2);
            this.zalvovexPanel1.Controls.Add(this.zalvovexLabel1);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorNombreProv);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexNumericEditorCodContrato);
            this.zalvovexPanel1.Controls.Add(this.zalvovexLabel3);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorCodArticulo);
            this.zalvovexPanel1.Controls.Add(this.zalvovexLabel4);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorCodUnitario);
            this.zalvovexPanel1.Location = new System.Drawing.Point(3, 8);
            this.zalvovexPanel1.ModificableDiseño = true;
            this.zalvovexPanel1.ModificableHabilitado = true;
            this.zalvovexPanel1.ModificableVisible = false;
            this.zalvovexPanel1.Name = "zalvovexPanel1";
            this.zalvovexPanel1.Size = new System.Drawing.Size(736, 72);
            this.zalvovexPanel1.SoloLectura = false;
            this.zalvovexPanel1.TabIndex = 6;
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(256, 16);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.Size = new System.Drawing.Size(56, 23);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 2;
            this.zalvovexLabel2.Text = "Proveedor";
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(8, 16);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.Size = new System.Drawing.Size(88, 24);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 0;
            this.zalvovexLabel1.Text = "Código Contrato";
            // 
            // objZalvovexTextEditorNombreProv
            // 
            this.objZalvovexTextEditorNombreProv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorNombreProv.Clave = false;
            this.objZalvovexTextEditorNombreProv.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNombreProv.Location = new System.Drawing.Point(320, 16);
            this.objZalvovexTextEditorNombreProv.ModificableDiseño = true;
            this.objZalvovexTextEditorNombreProv.ModificableHabilitado = true;
            this.objZalvovexTextEditorNombreProv.ModificableVisible = false;
            this.objZalvovexTextEditorNombreProv.Name = "objZalvovexTextEditorNombreProv";
            this.objZalvovexTextEditorNombreProv.ReadOnly = true;
            this.objZalvovexTextEditorNombreProv.Size = new System.Drawing.Size(408, 21);
            this.objZalvovexTextEditorNombreProv.SoloLectura = true;
            this.objZalvovexTextEditorNombreProv.TabIndex = 3;
            this.objZalvovexTextEditorNombreProv.TabStop = false;
            // 
            // objZalvovexNumericEditorCodContrato
            // 
            this.objZalvovexNumericEditorCodContrato.Clave = false;
            this.objZalvovexNumericEditorCodContrato.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorCodContrato.Location = new System.Drawing.Point(96, 16);
            this.objZalvovexNumericEditorCodContrato.MaskInput = "nnnnnn";
            this.objZalvovexNumericEditorCodContrato.MinValue = 0;
            this.objZalvovexNumericEditorCodContrato.ModificableDiseño = true;
            this.objZalvovexNumericEditorCodContrato.ModificableHabilitado = true;
            this.objZalvovexNumericEditorCodContrato.ModificableVisible = true;
            this.objZalvovexNumericEditorCodContrato.Name = "objZalvovexNumericEditorCodContrato";
            this.objZalvovexNumericEditorCodContrato.PromptChar = ' ';
            this.objZalvovexNumericEditorCodContrato.ReadOnly = true;
            this.objZalvovexNumericEditorCodContrato.Size = new System.Drawing.Size(136, 21);
            this.objZalvovexNumericEditorCodContrato.SoloLectura = true;
            this.objZalvovexNumericEditorCodContrato.TabIndex = 1;
            this.objZalvovexNumericEditorCodContrato.TabStop = false;
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(8, 38);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.Size = new System.Drawing.Size(88, 23);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 7;
            this.zalvovexLabel3.Text = "Artículo";
            // 
            // objZalvovexTextEditorCodArticulo
            // 
            appearance1.TextHAlignAsString = "Right";
            this.objZalvovexTextEditorCodArticulo.Appearance = appearance1;
            this.objZalvovexTextEditorCodArticulo.Clave = false;
            this.objZalvovexTextEditorCodArticulo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodArticulo.Location = new System.Drawing.Point(96, 40);
            this.objZalvovexTextEditorCodArticulo.ModificableDiseño = true;
            this.objZalvovexTextEditorCodArticulo.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodArticulo.ModificableVisible = false;
            this.objZalvovexTextEditorCodArticulo.Name = "objZalvovexTextEditorCodArticulo";
            this.objZalvovexTextEditorCodArticulo.ReadOnly = true;
            this.objZalvovexTextEditorCodArticulo.Size = new System.Drawing.Size(136, 21);
            this.objZalvovexTextEditorCodArticulo.SoloLectura = true;
            this.objZalvovexTextEditorCodArticulo.TabIndex = 7;
            this.objZalvovexTextEditorCodArticulo.TabStop = false;
            // 
            // zalvovexLabel4
            // 
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(256, 40);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.Size = new System.Drawing.Size(56, 23);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 7;
            this.zalvovexLabel4.Text = "Unitario";
            // 
            // objZalvovexTextEditorCodUnitario
            // 
            this.objZalvovexTextEditorCodUnitario.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorCodUnitario.Clave = false;
            this.objZalvovexTextEditorCodUnitario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodUnitario.Location = new System.Drawing.Point(320, 40);
            this.objZalvovexTextEditorCodUnitario.ModificableDiseño = true;
            this.objZalvovexTextEditorCodUnitario.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodUnitario.ModificableVisible = false;
            this.objZalvovexTextEditorCodUnitario.Name = "objZalvovexTextEditorCodUnitario";
            this.objZalvovexTextEditorCodUnitario.ReadOnly = true;
            this.objZalvovexTextEditorCodUnitario.Size = new System.Drawing.Size(408, 21);
            this.objZalvovexTextEditorCodUnitario.SoloLectura = true;
            this.objZalvovexTextEditorCodUnitario.TabIndex = 7;
            this.objZalvovexTextEditorCodUnitario.TabStop = false;
            // 
            // objZalvovexWinGrid
            // 
            this.objZalvovexWinGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid.Clave = false;
            this.objZalvovexWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGrid.Location = new System.Drawing.Point(3, 120);
            this.objZalvovexWinGrid.ModificableDiseño = true;
            this.objZalvovexWinGrid.ModificableHabilitado = true;
            this.objZalvovexWinGrid.ModificableVisible = false;
            this.objZalvovexWinGrid.Name = "objZalvovexWinGrid";
            this.objZalvovexWinGrid.Size = new System.Drawing.Size(736, 237);
            this.objZalvovexWinGrid.SoloLectura = false;
            this.objZalvovexWinGrid.TabIndex = 8;
            this.objZalvovexWinGrid.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGrid.DoubleClick += new System.EventHandler(this.objZalvovexWinGrid_DoubleClick);
            this.objZalvovexWinGrid.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.objZalvovexWinGrid_BeforeRowsDeleted);
            this.objZalvovexWinGrid.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_ClickCellButton);
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(104, 88);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 24);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 9;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(8, 88);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(85, 24);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 10;
            this.objZalvovexButtonConfirmar.Text = "Confirmar";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexButtonSalir
            // 
            this.objZalvovexButtonSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonSalir.Clave = false;
            this.objZalvovexButtonSalir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSalir.Location = new System.Drawing.Point(652, 361);
            this.objZalvovexButtonSalir.ModificableDiseño = true;
            this.objZalvovexButtonSalir.ModificableHabilitado = true;
            this.objZalvovexButtonSalir.ModificableVisible = true;
            this.objZalvovexButtonSalir.Name = "objZalvovexButtonSalir";
            this.objZalvovexButtonSalir.Size = new System.Drawing.Size(85, 24);
            this.objZalvovexButtonSalir.SoloLectura = false;
            this.objZalvovexButtonSalir.TabIndex = 12;
            this.objZalvovexButtonSalir.Text = "Salir";
            this.objZalvovexButtonSalir.Click += new System.EventHandler(this.objZalvovexButtonSalir_Click);
            // 
            // FormCertificadosArticulos
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(744, 389);
            this.Controls.Add(this.objZalvovexButtonSalir);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexWinGrid);
            this.Controls.Add(this.zalvovexPanel1);
            this.Name = "FormCertificadosArticulos";
            this.Text = "Certificados Artículo";
            this.Closed += new System.EventHandler(this.FormCertificadosArticulos_Closed);
            this.zalvovexPanel1.ResumeLayout(false);
            this.zalvovexPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreProv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodContrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodUnitario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
			RefrescarGrid();
		}
		private void objZalvovexWinGrid_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// These keys match the two button columns added in InicializarForm; a click on any
			// other cell does nothing.
			if(e.Cell.Column.Key == "BotonFichero")
			{
				InsertarFichero(e.Cell.Row);
				return;
			}
			if(e.Cell.Column.Key == "BotonEliminarFichero")
			{
				EliminarFichero(e.Cell.Row);
				return;
			}
		}
		private void objZalvovexWinGrid_DoubleClick(object sender, System.EventArgs e)
		{
		}
		private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
		{
			try
			{
				// After a successful save the grid is reloaded so descriptions are recomputed. On
				// failure the exception is logged, a translated error is shown, and the grid keeps
				// its unsaved values.
				objZalvovexGridSoloClass.Confirmar();
				RefrescarGrid();
			}
			catch(Exception ex)
			{
				Log.LogException(ex);
				ZalvovexMessageBox.Show(Regionalizar.traducirTexto("error inesperado al guardar los datos"), Regionalizar.traducirTexto("error"), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Error);
			}
		}
		private void objZalvovexWinGrid_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
		{
			// The grid's own delete is cancelled, so rows are never removed here. Only the first
			// selected row has its file cleared, and only if the user confirms.
			e.DisplayPromptMsg = false;
			e.Cancel = true;
			EliminarFichero(e.Rows[0]);
		}
		private void objZalvovexButtonSalir_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		private void FormCertificadosArticulos_Closed(object sender, System.EventArgs e)
		{
			// Releases this form's registration by its Name when the window closes.
			Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(Name);
		}
		// Métodos privados
		private void InicializarForm()
		{
			try
			{
				BBDD objBaseDatos;
				objBaseDatos = BBDDOrathor.GetConexionPrincipal();
				objDataSetCertificados = new DataSet();
				objZalvovexNumericEditorCodContrato.Value = iCodContrato;
				objZalvovexTextEditorNombreProv.Text = G7Contra.GetNombreProveedor(iCodContrato, objBaseDatos);
				objZalvovexTextEditorCodArticulo.Text = sCodArticulo;
				sCodObra = G7Contra.Obra(iCodContrato, objBaseDatos);
				sCodBaseDatos = Obra.BaseDatosPrecios(sCodObra, objBaseDatos);
				string sEmpresa = G7Contra.GetEmpresa(iCodContrato, objBaseDatos);
				sCodUnitario = AcopNece.GetUnitarioCorrespondienteAArticulo(sCodObra, sEmpresa, sCodArticulo, objBaseDatos);
				objZalvovexTextEditorCodUnitario.Text = sCodUnitario;
				// Builds the query for this contract's certificates of the unitario, in the works'
				// price database.
				string sSelect = G7CerUC.SelectGetCertificados(sCodBaseDatos, iCodContrato, sCodUnitario, objBaseDatos);
				// The wrapper gets the grid and DataSet by ref and loads them into a table named
				// "Certificados".
				objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref objZalvovexWinGrid, sSelect, ref objDataSetCertificados, false, objBaseDatos, new string[] { "Certificados" });
				//Inicializar el grid
				objZalvovexGridSoloClass.InsertarColumnaGrid("Codigo", "Código", 50, 0, 150, 0, false, true, true, "Derecha", 0);
				objZalvovexGridSoloClass.InsertarColumnaGrid("Descripcion", "Descripción", 300, 0, 600, 0, false, true, true, "Izquierda", 0);
				objZalvovexGridSoloClass.InsertarColumnaGrid("NomFichero", "Nombre fichero", 300, 0, 600, 0, false, true, true, "Izquierda", 0);
				// Both button columns have a fixed width of 20, with the same value passed three
				// times.
				objZalvovexGridSoloClass.InsertarColumnaGrid("BotonFichero", "", 20, 20, 20, 0, false, false, true, "Centro", 0);
				objZalvovexGridSoloClass.InsertarColumnaGrid("BotonEliminarFichero", "", 20, 20, 20, 0, false, false, true, "Centro", 0);
				objZalvovexGridSoloClass.IdFormulario = "0700137";
				objZalvovexWinGrid.Tag = "0700137-1";
				objZalvovexGridSoloClass.IdGrid = objZalvovexWinGrid.Tag.ToString();
				// The loop stops at the first role of the current user with permission on
				// "0700137". esMio is needed because objRol still holds the last role checked even
				// when none matched; in that case IdRol is left unset.
				bool esMio = false;
				RolOrathor objRol = null;
				roles = GetCore().readRolesOrathorByUser(General.DatosUserGeneral.Nombre);
				for (int i = 0; i < roles.getSize() && !esMio; i++)
				{
					objRol = roles.getAt(i);
					esMio = objRol.tienePermisos("0700137");
				}
				if (esMio)
				{
					objZalvovexGridSoloClass.IdRol = objRol.Codigo;
				}
				objZalvovexGridSoloClass.setColumnaExterna("Descripcion", true, 1);
				objZalvovexGridSoloClass.setColumnaExterna("BotonFichero", true, 7);
				objZalvovexGridSoloClass.setPermitirFiltros("BotonFichero", false);
				objZalvovexGridSoloClass.setPermitirSumarios("BotonFichero", false);
				objZalvovexGridSoloClass.setBotonEditar("BotonFichero", Imagenes.GetBotonBuscarConcreto());
				objZalvovexGridSoloClass.setColumnaExterna("BotonEliminarFichero", true, 8);
				objZalvovexGridSoloClass.setPermitirFiltros("BotonEliminarFichero", false);
				objZalvovexGridSoloClass.setPermitirSumarios("BotonEliminarFichero", false);
				objZalvovexGridSoloClass.setBotonEditar("BotonEliminarFichero", Imagenes.GetBotonEliminar());
				// Deletion prompts are handled by this form's BeforeRowsDeleted handler, which
				// clears the file instead of deleting the row.
				objZalvovexGridSoloClass.anularEventoBeforeRowsDeleted();
				// Runs only after every column is set up, because RefrescarGrid writes to the
				// Descripcion column.
				RefrescarGrid();
			}
			catch(Exception ex)
			{
				FormException objFormException = new FormException(ex);
				objFormException.ShowDialog();			
			}
		}
		private ICore GetCore()
		{
			if (objCore == null)
			{
				objCore = CoreFactory.createCore();
			}
			return objCore;
		}
		private void RefrescarGrid()
		{
			BBDD objBaseDatos;
			objBaseDatos = BBDDOrathor.GetConexionPrincipal();
			// The wrapper reloads the rows first. Then each row runs one description query keyed
			// by its Codigo, so 20 rows mean 20 queries. Codigo must convert to long.
			objZalvovexGridSoloClass.RefrescarGrid();
			foreach(UltraGridRow objUltraGridRow in objZalvovexWinGrid.Rows)
			{
				objUltraGridRow.Cells["Descripcion"].Value = G7CertU.Descripcion(System.Convert.ToInt64(objUltraGridRow.Cells["Codigo"].Value), sCodBaseDatos, sCodUnitario, objBaseDatos);
			}
		}
		private void InsertarFichero(UltraGridRow objUltraGridRow)
		{
			try
			{
				// Codigo is converted before the dialog opens, so a value that is not numeric ends
				// in the catch without showing the dialog.
				long lCodCert = System.Convert.ToInt64(objUltraGridRow.Cells["Codigo"].Value);
				OpenFileDialog Abrir = new OpenFileDialog();
				if (Abrir.ShowDialog() == DialogResult.OK)
				{
					System.IO.FileInfo objFichero = new System.IO.FileInfo(Abrir.FileName);
					System.IO.FileStream objFileStreamFichero = new System.IO.FileStream(Abrir.FileName, System.IO.FileMode.Open);
					// The whole file is read into a byte array the size of its length.
					int iNumBytes = (int)objFileStreamFichero.Length;
					Byte[] abyteFichero = new Byte[iNumBytes];
					objFileStreamFichero.Read(abyteFichero, 0, iNumBytes);
					objFileStreamFichero.Close();
					// Only the file name without its path is stored. Both cells stay unsaved until
					// Confirmar.
					objUltraGridRow.Cells["NomFichero"].Value = objFichero.Name;
					objUltraGridRow.Cells["Fichero"].Value = abyteFichero;
				}
			}
			catch(Exception ex)
			{
				Log.LogException(ex);
				ZalvovexMessageBox.Show(Regionalizar.traducirTexto("error inesperado al abrir el fichero"), Regionalizar.traducirTexto("error"), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Error);
			}
		}
		private void EliminarFichero(UltraGridRow objUltraGridRow)
		{
			// If the user answers No, the row is left unchanged.
			DialogResult dialogResult = ZalvovexMessageBox.Show(Regionalizar.traducirTexto("está a punto de eliminar el fichero asociado a este certificado", "¿desea continuar?"), Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);
			if (dialogResult == DialogResult.Yes)
			{
				// Both cells are set to DBNull, and the removal is saved only on Confirmar.
				objUltraGridRow.Cells["NomFichero"].Value = System.DBNull.Value;
				objUltraGridRow.Cells["Fichero"].Value = System.DBNull.Value;
			}
		}
		public void setScreenId()
		{
			// The screen id is appended to the window title through its string form.
			ScreenId objScreenId = new ScreenId("07", "0700137");
			this.Text += objScreenId;
		}
	}
}
