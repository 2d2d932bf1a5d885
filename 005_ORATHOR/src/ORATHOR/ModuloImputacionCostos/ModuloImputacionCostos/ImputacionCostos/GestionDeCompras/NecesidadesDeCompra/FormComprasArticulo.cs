/*
 * Shows which suppliers sold one article and their purchase lines, for the work, unit and article
 * codes passed to the constructor. The constructor builds the designer controls and then calls
 * InitializeForm, which fills read-only header fields with descriptions read over the main
 * connection. InitializeForm then queries the purchases between the two date editors and binds
 * that table to the grid through a ZalvovexGridClass. The refresh button repeats the query with
 * the current dates and rebinds it through the same grid class instance. The id "0700140" links
 * regionalization, grid settings, the role lookup and the window title.
 */
using Zalvovex.WinForms.Util;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.NecesidadesDeCompra
{
	#region Using Directives

	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using Zalvovex.WinForms.Util;
	using System.Drawing.Text;
	using WelriTor;
	using Comunicacion;


	#endregion


	public class FormComprasArticulo : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{
		#region Parte diseño Form

		private WelriTor.ZalvovexPanel objZalvovexPanelPrincipal;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoUnitario;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionUnitario;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionArticulo;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoArticulo;
		private WelriTor.ZalvovexLabel objZalvovexLabelArticulo;
		private WelriTor.ZalvovexLabel objZalvovexLabelUnitario;
		private WelriTor.ZalvovexPanel objZalvovexPanelFiltroFechas;
		private WelriTor.ZalvovexLabel objZalvovexLabelFechaDesde;
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaDesde;
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaHasta;
		private WelriTor.ZalvovexLabel objZalvovexLabelFechaHasta;
		private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGridCompras;

		private System.ComponentModel.Container components = null;

		#endregion

		#region Atributos

		/// <summary>
		/// The three codes are set only in the constructor; the header fields and every query read
		/// them.
		/// </summary>
		private String sCodigoObra;
		private String sCodigoUnitario;
		private String sCodigoArticulo;
		/// <summary>
		/// Replaced by a new DataSet on each load or refresh, holding a single table.
		/// </summary>
		private DataSet objDataSetCompras;
		/// <summary>
		/// Created once in InitializeForm; the refresh handler reuses it rather than building a new
		/// one.
		/// </summary>
		private Zalvovex.Interfaces.ZalvovexGridClass objZalvovexGridClassCompras;
		
		private VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles;
		/// <summary>
		/// Filled lazily by GetCore and then reused for the life of the form.
		/// </summary>
		private VelvoRia.Core.ICore objCore;

		#endregion
		
		#region Funciones de gestion de eventos de formulario
		
		public FormComprasArticulo(String sParCodigoObra, String sParCodigoUnitario, String sParCodigoArticulo)
		{
			sCodigoObra = sParCodigoObra;
			sCodigoUnitario = sParCodigoUnitario;
			sCodigoArticulo = sParCodigoArticulo;
			// InitializeComponent must run first, because InitializeForm writes to controls it
			// creates.
			InitializeComponent();
			InitializeForm();
			// Runs after the controls exist and their texts are set, so it can walk and relabel
			// them for the user's language.
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0700140", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            // Runs last, after the designer has set the title, because it appends to the title.
            setScreenId();
		}

		protected override void Dispose(bool disposing)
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

		#region Codigo generado por el Diseñador de Windows Forms

		private void InitializeComponent()
		{
			this.objZalvovexPanelPrincipal = new WelriTor.ZalvovexPanel();
			this.objZalvovexTextEditorCodigoUnitario = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionUnitario = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionArticulo = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorCodigoArticulo = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelArticulo = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelUnitario = new WelriTor.ZalvovexLabel();
			this.objZalvovexWinGridCompras = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexPanelFiltroFechas = new WelriTor.ZalvovexPanel();
			this.objZalvovexDateTimeEditorFechaHasta = new WelriTor.ZalvovexDateTimeEditor();
			this.objZalvovexLabelFechaHasta = new WelriTor.ZalvovexLabel();
			this.objZalvovexDateTimeEditorFechaDesde = new WelriTor.ZalvovexDateTimeEditor();
			this.objZalvovexLabelFechaDesde = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexPanelPrincipal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoUnitario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionUnitario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionArticulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoArticulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCompras)).BeginInit();
			this.objZalvovexPanelFiltroFechas.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHasta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaDesde)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexPanelPrincipal
			// 
			this.objZalvovexPanelPrincipal.Clave = false;
			this.objZalvovexPanelPrincipal.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoUnitario);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionUnitario);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionArticulo);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoArticulo);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelArticulo);
			this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelUnitario);
			this.objZalvovexPanelPrincipal.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexPanelPrincipal.ModificableDiseño = true;
			this.objZalvovexPanelPrincipal.ModificableHabilitado = true;
			this.objZalvovexPanelPrincipal.ModificableVisible = false;
			this.objZalvovexPanelPrincipal.Name = "objZalvovexPanelPrincipal";
			this.objZalvovexPanelPrincipal.Size = new System.Drawing.Size(538, 64);
			this.objZalvovexPanelPrincipal.SoloLectura = false;
			this.objZalvovexPanelPrincipal.TabIndex = 0;
			// 
			// objZalvovexTextEditorCodigoUnitario
			// 
			this.objZalvovexTextEditorCodigoUnitario.Clave = false;
			this.objZalvovexTextEditorCodigoUnitario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoUnitario.Location = new System.Drawing.Point(85, 6);
			this.objZalvovexTextEditorCodigoUnitario.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoUnitario.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoUnitario.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoUnitario.Name = "objZalvovexTextEditorCodigoUnitario";
			this.objZalvovexTextEditorCodigoUnitario.Size = new System.Drawing.Size(140, 21);
			this.objZalvovexTextEditorCodigoUnitario.SoloLectura = false;
			this.objZalvovexTextEditorCodigoUnitario.TabIndex = 1;
			// 
			// objZalvovexTextEditorDescripcionUnitario
			// 
			this.objZalvovexTextEditorDescripcionUnitario.Clave = false;
			this.objZalvovexTextEditorDescripcionUnitario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionUnitario.Location = new System.Drawing.Point(235, 6);
			this.objZalvovexTextEditorDescripcionUnitario.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionUnitario.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionUnitario.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionUnitario.Name = "objZalvovexTextEditorDescripcionUnitario";
			this.objZalvovexTextEditorDescripcionUnitario.Size = new System.Drawing.Size(293, 21);
			this.objZalvovexTextEditorDescripcionUnitario.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionUnitario.TabIndex = 2;
			// 
			// objZalvovexTextEditorDescripcionArticulo
			// 
			this.objZalvovexTextEditorDescripcionArticulo.Clave = false;
			this.objZalvovexTextEditorDescripcionArticulo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionArticulo.Location = new System.Drawing.Point(235, 35);
			this.objZalvovexTextEditorDescripcionArticulo.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionArticulo.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionArticulo.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionArticulo.Name = "objZalvovexTextEditorDescripcionArticulo";
			this.objZalvovexTextEditorDescripcionArticulo.Size = new System.Drawing.Size(293, 21);
			this.objZalvovexTextEditorDescripcionArticulo.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionArticulo.TabIndex = 5;
			// 
			// objZalvovexTextEditorCodigoArticulo
			// 
			this.objZalvovexTextEditorCodigoArticulo.Clave = false;
			this.objZalvovexTextEditorCodigoArticulo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoArticulo.Location = new System.Drawing.Point(85, 35);
			this.objZalvovexTextEditorCodigoArticulo.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoArticulo.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoArticulo.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoArticulo.Name = "objZalvovexTextEditorCodigoArticulo";
			this.objZalvovexTextEditorCodigoArticulo.Size = new System.Drawing.Size(140, 21);
			this.objZalvovexTextEditorCodigoArticulo.SoloLectura = false;
			this.objZalvovexTextEditorCodigoArticulo.TabIndex = 4;
			// 
			// objZalvovexLabelArticulo
			// 
			this.objZalvovexLabelArticulo.Clave = false;
			this.objZalvovexLabelArticulo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelArticulo.Location = new System.Drawing.Point(8, 38);
			this.objZalvovexLabelArticulo.ModificableDiseño = true;
			this.objZalvovexLabelArticulo.ModificableHabilitado = true;
			this.objZalvovexLabelArticulo.ModificableVisible = true;
			this.objZalvovexLabelArticulo.Name = "objZalvovexLabelArticulo";
			this.objZalvovexLabelArticulo.Size = new System.Drawing.Size(43, 14);
			this.objZalvovexLabelArticulo.SoloLectura = false;
			this.objZalvovexLabelArticulo.TabIndex = 3;
			this.objZalvovexLabelArticulo.Text = "Artículo";
			// 
			// objZalvovexLabelUnitario
			// 
			this.objZalvovexLabelUnitario.Clave = false;
			this.objZalvovexLabelUnitario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelUnitario.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexLabelUnitario.ModificableDiseño = true;
			this.objZalvovexLabelUnitario.ModificableHabilitado = true;
			this.objZalvovexLabelUnitario.ModificableVisible = true;
			this.objZalvovexLabelUnitario.Name = "objZalvovexLabelUnitario";
			this.objZalvovexLabelUnitario.Size = new System.Drawing.Size(43, 14);
			this.objZalvovexLabelUnitario.SoloLectura = false;
			this.objZalvovexLabelUnitario.TabIndex = 0;
			this.objZalvovexLabelUnitario.Text = "Unitario";
			// 
			// objZalvovexWinGridCompras
			// 
			this.objZalvovexWinGridCompras.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridCompras.Clave = false;
			this.objZalvovexWinGridCompras.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridCompras.Cursor = System.Windows.Forms.Cursors.Hand;
			this.objZalvovexWinGridCompras.Location = new System.Drawing.Point(6, 119);
			this.objZalvovexWinGridCompras.ModificableDiseño = true;
			this.objZalvovexWinGridCompras.ModificableHabilitado = true;
			this.objZalvovexWinGridCompras.ModificableVisible = false;
			this.objZalvovexWinGridCompras.Name = "objZalvovexWinGridCompras";
			this.objZalvovexWinGridCompras.Size = new System.Drawing.Size(765, 441);
			this.objZalvovexWinGridCompras.SoloLectura = false;
			this.objZalvovexWinGridCompras.TabIndex = 3;
			this.objZalvovexWinGridCompras.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// objZalvovexPanelFiltroFechas
			// 
			this.objZalvovexPanelFiltroFechas.Clave = false;
			this.objZalvovexPanelFiltroFechas.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelFiltroFechas.Controls.Add(this.objZalvovexDateTimeEditorFechaHasta);
			this.objZalvovexPanelFiltroFechas.Controls.Add(this.objZalvovexLabelFechaHasta);
			this.objZalvovexPanelFiltroFechas.Controls.Add(this.objZalvovexDateTimeEditorFechaDesde);
			this.objZalvovexPanelFiltroFechas.Controls.Add(this.objZalvovexLabelFechaDesde);
			this.objZalvovexPanelFiltroFechas.Location = new System.Drawing.Point(8, 80);
			this.objZalvovexPanelFiltroFechas.ModificableDiseño = true;
			this.objZalvovexPanelFiltroFechas.ModificableHabilitado = true;
			this.objZalvovexPanelFiltroFechas.ModificableVisible = false;
			this.objZalvovexPanelFiltroFechas.Name = "objZalvovexPanelFiltroFechas";
			this.objZalvovexPanelFiltroFechas.Size = new System.Drawing.Size(538, 31);
			this.objZalvovexPanelFiltroFechas.SoloLectura = false;
			this.objZalvovexPanelFiltroFechas.TabIndex = 1;
			// 
			// objZalvovexDateTimeEditorFechaHasta
			// 
			this.objZalvovexDateTimeEditorFechaHasta.Clave = false;
			this.objZalvovexDateTimeEditorFechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorFechaHasta.Location = new System.Drawing.Point(330, 5);
			this.objZalvovexDateTimeEditorFechaHasta.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorFechaHasta.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorFechaHasta.ModificableVisible = true;
			this.objZalvovexDateTimeEditorFechaHasta.Name = "objZalvovexDateTimeEditorFechaHasta";
			this.objZalvovexDateTimeEditorFechaHasta.Size = new System.Drawing.Size(100, 21);
			this.objZalvovexDateTimeEditorFechaHasta.SoloLectura = false;
			this.objZalvovexDateTimeEditorFechaHasta.TabIndex = 3;
			// 
			// objZalvovexLabelFechaHasta
			// 
			this.objZalvovexLabelFechaHasta.Clave = false;
			this.objZalvovexLabelFechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelFechaHasta.Location = new System.Drawing.Point(235, 8);
			this.objZalvovexLabelFechaHasta.ModificableDiseño = true;
			this.objZalvovexLabelFechaHasta.ModificableHabilitado = true;
			this.objZalvovexLabelFechaHasta.ModificableVisible = true;
			this.objZalvovexLabelFechaHasta.Name = "objZalvovexLabelFechaHasta";
			this.objZalvovexLabelFechaHasta.Size = new System.Drawing.Size(75, 14);
			this.objZalvovexLabelFechaHasta.SoloLectura = false;
			this.objZalvovexLabelFechaHasta.TabIndex = 2;
			this.objZalvovexLabelFechaHasta.Text = "Fecha hasta";
			// 
			// objZalvovexDateTimeEditorFechaDesde
			// 
			this.objZalvovexDateTimeEditorFechaDesde.Clave = false;
			this.objZalvovexDateTimeEditorFechaDesde.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorFechaDesde.Location = new System.Drawing.Point(85, 5);
			this.objZalvovexDateTimeEditorFechaDesde.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorFechaDesde.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorFechaDesde.ModificableVisible = true;
			this.objZalvovexDateTimeEditorFechaDesde.Name = "objZalvovexDateTimeEditorFechaDesde";
			this.objZalvovexDateTimeEditorFechaDesde.Size = new System.Drawing.Size(100, 21);
			this.objZalvovexDateTimeEditorFechaDesde.SoloLectura = false;
			this.objZalvovexDateTimeEditorFechaDesde.TabIndex = 1;
			// 
			// objZalvovexLabelFechaDesde
			// 
			this.objZalvovexLabelFechaDesde.Clave = false;
			this.objZalvovexLabelFechaDesde.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelFechaDesde.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexLabelFechaDesde.ModificableDiseño = true;
			this.objZalvovexLabelFechaDesde.ModificableHabilitado = true;
			this.objZalvovexLabelFechaDesde.ModificableVisible = true;
			this.objZalvovexLabelFechaDesde.Name = "objZalvovexLabelFechaDesde";
			this.objZalvovexLabelFechaDesde.Size = new System.Drawing.Size(75, 14);
			this.objZalvovexLabelFechaDesde.SoloLectura = false;
			this.objZalvovexLabelFechaDesde.TabIndex = 0;
			this.objZalvovexLabelFechaDesde.Text = "Fecha desde";
			// 
			// objZalvovexButtonRefrescar
			// 
			this.objZalvovexButtonRefrescar.Clave = false;
			this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(686, 85);
			this.objZalvovexButtonRefrescar.ModificableDiseño = true;
			this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
			this.objZalvovexButtonRefrescar.ModificableVisible = true;
			this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
			this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
			this.objZalvovexButtonRefrescar.SoloLectura = false;
			this.objZalvovexButtonRefrescar.TabIndex = 2;
			this.objZalvovexButtonRefrescar.Text = "Refrescar";
			this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
			// 
			// FormComprasArticulo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.objZalvovexButtonRefrescar);
			this.Controls.Add(this.objZalvovexPanelFiltroFechas);
			this.Controls.Add(this.objZalvovexPanelPrincipal);
			this.Controls.Add(this.objZalvovexWinGridCompras);
			this.Name = "FormComprasArticulo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Compras por artículo";
			this.Closed += new System.EventHandler(this.FormComprasArticulo_Closed);
			this.objZalvovexPanelPrincipal.ResumeLayout(false);
			this.objZalvovexPanelPrincipal.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoUnitario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionUnitario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionArticulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoArticulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCompras)).EndInit();
			this.objZalvovexPanelFiltroFechas.ResumeLayout(false);
			this.objZalvovexPanelFiltroFechas.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHasta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaDesde)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		#endregion Funciones de gestion de eventos de formulario

		private void InitializeForm()
		{
			try
			{
				Zalvovex.BasesDatos.BBDD objConexionPrincipal=BBDDOrathor.GetConexionPrincipal();


				// The end date editor is disabled as well, so the user can only change the start
				// date, and every query uses whatever value the end date editor already holds.
				this.objZalvovexTextEditorCodigoUnitario.Enabled=false;
				this.objZalvovexTextEditorDescripcionUnitario.Enabled=false;
				this.objZalvovexTextEditorDescripcionArticulo.Enabled=false;
				this.objZalvovexTextEditorCodigoArticulo.Enabled=false;
				this.objZalvovexDateTimeEditorFechaHasta.Enabled=false;

				this.objZalvovexTextEditorCodigoUnitario.Text=sCodigoUnitario;
				this.objZalvovexTextEditorDescripcionUnitario.Text=VelvoRia.SQLOrathor.Tablas.ParUnit.Descripcion(sCodigoObra,sCodigoUnitario,objConexionPrincipal);
				this.objZalvovexTextEditorCodigoArticulo.Text=sCodigoArticulo;
				this.objZalvovexTextEditorDescripcionArticulo.Text=VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(sCodigoArticulo,objConexionPrincipal);
				// The default range starts on 1 January of the current year, whatever month the
				// form is opened in.
				this.objZalvovexDateTimeEditorFechaDesde.DateTime=new DateTime(DateTime.Now.Year,1,1);

				objDataSetCompras=new DataSet();
				objDataSetCompras.Tables.Add(VelvoRia.SQLOrathor.EstructuraLogica.GestionCompras.ProveedoresQueVendieronArticulo(sCodigoArticulo,this.objZalvovexDateTimeEditorFechaDesde.DateTime,this.objZalvovexDateTimeEditorFechaHasta.DateTime,objConexionPrincipal));


				// The table name is read here, so the table must be added to the DataSet before
				// this line.
				objZalvovexGridClassCompras=new Zalvovex.Interfaces.ZalvovexGridClass(ref this.objZalvovexWinGridCompras,ref objDataSetCompras,false,objConexionPrincipal,new string[] {objDataSetCompras.Tables[0].TableName});

				objZalvovexGridClassCompras.InsertarColumnaGrid("CodigoProveedor","Proveedor",76,50,200,5,false,true,true,"Derecha",0);
				objZalvovexGridClassCompras.InsertarColumnaGrid("NombreProveedor","Nombre proveedor",210,105,420,255,false,true,true,"Izquierda",0);
				objZalvovexGridClassCompras.InsertarColumnaGrid("Fecha","Fecha",75,37,150,10,false,true,true,"Derecha",0);
				objZalvovexGridClassCompras.InsertarColumnaGrid("CodigoObra","Obra",68,34,136,5,false,true,true,"Izquierda",0);
				objZalvovexGridClassCompras.InsertarColumnaGrid("Unidades","Unidades",91,45,180,18,false,true,true,"Derecha",0);
				objZalvovexGridClassCompras.InsertarColumnaGrid("Precio","Precio",91,45,180,18,false,true,true,"Derecha",0);
				objZalvovexGridClassCompras.InsertarColumnaGrid("Descuento","Descuento",97,48,194,18,false,true,true,"Derecha",0);

				// Sets display formats by column key, so the keys must match those inserted above.
				objZalvovexGridClassCompras.setDecimal("Unidades");
				objZalvovexGridClassCompras.setMoneda("Precio");
				objZalvovexGridClassCompras.setDecimal("Descuento");

				objZalvovexGridClassCompras.IdFormulario="0700140";
				// The Tag is set before IdGrid reads it back, and ToString would fail if the Tag
				// were null.
				this.objZalvovexWinGridCompras.Tag = "0700140-1";
				objZalvovexGridClassCompras.IdGrid = this.objZalvovexWinGridCompras.Tag.ToString();
			
				bool encontrado = false;
				VelvoRia.Core.Seguridad.RolOrathor rol = null;
				roles = this.GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
				// Stops at the first role of the user that has permissions on this screen. After
				// the loop, rol holds the last role checked, and it is used only when a match was
				// found.
				for (int i = 0; i < roles.getSize() && !encontrado; i++)
				{
					rol = roles.getAt(i);
					encontrado = rol.tienePermisos("0700140");
				}
				// If no role matches, IdRol is not assigned.
				if (encontrado)
				{
					objZalvovexGridClassCompras.IdRol = rol.Codigo;
				}


				objZalvovexGridClassCompras.setPermitirBorradoFilas(false);
				objZalvovexGridClassCompras.RefrescarGrid();
			}
			catch(GarlaVan.BrariTorException exZALVOVEX)
			{
				FormException frmException=new FormException(exZALVOVEX);
				frmException.ShowDialog();
			}
			catch(Exception ex)
			{
				FormException frmException=new FormException(ex);
				frmException.ShowDialog();
			}
		}

		/// <summary>
		/// Creates the core on first use only; later calls return the same instance.
		/// </summary>
		private VelvoRia.Core.ICore GetCore()
		{
			if (this.objCore == null)
			{
				this.objCore = VelvoRia.Core.CoreFactory.createCore();
			}
			return this.objCore;
		}

		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
			try
			{
				// A new DataSet is built and passed to the overload of RefrescarGrid that takes
				// it, so the old DataSet is not cleared or reused.
				objDataSetCompras=new DataSet();
				objDataSetCompras.Tables.Add(VelvoRia.SQLOrathor.EstructuraLogica.GestionCompras.ProveedoresQueVendieronArticulo(sCodigoArticulo,this.objZalvovexDateTimeEditorFechaDesde.DateTime,this.objZalvovexDateTimeEditorFechaHasta.DateTime,Comunicacion.BBDDOrathor.GetConexionPrincipal()));

				objZalvovexGridClassCompras.RefrescarGrid(objDataSetCompras);
			}
			catch(GarlaVan.BrariTorException exZALVOVEX)
			{
				FormException frmException=new FormException(exZALVOVEX);
				frmException.ShowDialog();
			}
			catch(Exception ex)
			{
				FormException frmException=new FormException(ex);
				frmException.ShowDialog();
			}
		}

		private void FormComprasArticulo_Closed(object sender, System.EventArgs e)
		{
			// Passes the form's Name, "FormComprasArticulo", so the reference is released under
			// that key when the window closes.
			Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
		}

        /// <summary>
        /// Añade el identificador de la ventana al título
        /// </summary>
        public void setScreenId()
        {
            // Each call appends the string form of the ScreenId to the title. The constructor
            // calls this once, and calling it again would append the id a second time.
            VelvoRia.WinForms.Util.ScreenId sc = new VelvoRia.WinForms.Util.ScreenId("07", "0700140");
            this.Text += sc;
        }
    }
}
