/*
 * Shows and edits the G12CertD certificate rows that belong to one price-database code and one
 * descompuesto code, both given to the constructor. InitializeForm uses those two keys to fill the
 * read-only header editors and to filter the SELECT that a ZalvovexGridSoloClass binds to the
 * grid. That helper object does the inserting of empty rows, the refreshing and the confirming.
 * Confirmar runs only after ComprobacionesErrorProvider accepts every description. Each inserted
 * row gets both keys from AfterRowInsert, and closing the form releases its registered reference
 * by Name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.BasesDatos;
using WelriTor;
using Zalvovex.Interfaces;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.WinForms.Util;
using BrariTor;
using VelvoRia.WinForms.Util;

namespace ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos.MantenimientoCertificadosDescompuestos
{
	public class FormMantenimientoCertificadosDescompuestos : Form, IScreenId
	{
		private ZalvovexButton objZalvovexButtonRefrescar;
		private ZalvovexButton objZalvovexButtonConfirmar;
		private ZalvovexButton objZalvovexButtonInsertar;
		private ZalvovexWinGrid objZalvovexWinGridCertificados;
		private ZalvovexPanel objZalvovexPanelClaves;
		private ZalvovexLabel objZalvovexLabelDescompuesto;
		private ZalvovexTextEditor objZalvovexTextEditorCodigoDescompuesto;
		private ZalvovexTextEditor objZalvovexTextEditorDescripcionDescompuesto;
		private ZalvovexLabel objZalvovexLabelBDDPrecios;
		private ZalvovexTextEditor objZalvovexTextEditorDescripcionBDDPrecios;
		private ZalvovexTextEditor objZalvovexTextEditorCodigoBDDPrecios;
		private ErrorProvider objErrorProviderGrid;
		private System.ComponentModel.IContainer components;
		private string sCodigoBDDPrecios;
		private string sCodigoDescompuesto;
		private ZalvovexGridSoloClass objZalvovexGridSoloClass;
		private BusinessContainer<RolOrathor> roles;
		private ICore objCore;

		/// <summary>
		/// Both key fields are stored before InitializeForm runs because it reads them for the
		/// header texts, the SQL filter and, later, new rows; setScreenId runs last and appends the
		/// screen id to whatever title the earlier steps left.
		/// </summary>
		public FormMantenimientoCertificadosDescompuestos(string sParCodigoBDDPrecios, string sParCodigoDescompuesto)
		{
			sCodigoBDDPrecios = sParCodigoBDDPrecios;
			sCodigoDescompuesto = sParCodigoDescompuesto;
			InitializeComponent();
			InitializeForm();
			Regionalizar.recorrerControles(this, "1200168", DatosUser.Idioma);
			setScreenId();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
			this.objZalvovexWinGridCertificados = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexPanelClaves = new WelriTor.ZalvovexPanel();
			this.objZalvovexLabelBDDPrecios = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorDescripcionBDDPrecios = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorCodigoBDDPrecios = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionDescompuesto = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelDescompuesto = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorCodigoDescompuesto = new WelriTor.ZalvovexTextEditor();
			this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCertificados)).BeginInit();
			this.objZalvovexPanelClaves.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionBDDPrecios)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoBDDPrecios)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionDescompuesto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoDescompuesto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexButtonRefrescar
			// 
			this.objZalvovexButtonRefrescar.Clave = false;
			this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(688, 7);
			this.objZalvovexButtonRefrescar.ModificableDiseño = true;
			this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
			this.objZalvovexButtonRefrescar.ModificableVisible = true;
			this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
			this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
			this.objZalvovexButtonRefrescar.SoloLectura = false;
			this.objZalvovexButtonRefrescar.TabIndex = 3;
			this.objZalvovexButtonRefrescar.Text = "Refrescar";
			this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
			// 
			// objZalvovexButtonConfirmar
			// 
			this.objZalvovexButtonConfirmar.Clave = false;
			this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(598, 7);
			this.objZalvovexButtonConfirmar.ModificableDiseño = true;
			this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
			this.objZalvovexButtonConfirmar.ModificableVisible = true;
			this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
			this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
			this.objZalvovexButtonConfirmar.SoloLectura = false;
			this.objZalvovexButtonConfirmar.TabIndex = 2;
			this.objZalvovexButtonConfirmar.Text = "Confirmar";
			this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
			// 
			// objZalvovexButtonInsertar
			// 
			this.objZalvovexButtonInsertar.Clave = false;
			this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(512, 7);
			this.objZalvovexButtonInsertar.ModificableDiseño = true;
			this.objZalvovexButtonInsertar.ModificableHabilitado = true;
			this.objZalvovexButtonInsertar.ModificableVisible = true;
			this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
			this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(81, 23);
			this.objZalvovexButtonInsertar.SoloLectura = false;
			this.objZalvovexButtonInsertar.TabIndex = 1;
			this.objZalvovexButtonInsertar.Text = "Insertar";
			this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
			// 
			// objZalvovexWinGridCertificados
			// 
			this.objZalvovexWinGridCertificados.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridCertificados.Clave = false;
			this.objZalvovexWinGridCertificados.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridCertificados.Location = new System.Drawing.Point(8, 76);
			this.objZalvovexWinGridCertificados.ModificableDiseño = true;
			this.objZalvovexWinGridCertificados.ModificableHabilitado = true;
			this.objZalvovexWinGridCertificados.ModificableVisible = false;
			this.objZalvovexWinGridCertificados.Name = "objZalvovexWinGridCertificados";
			this.objZalvovexWinGridCertificados.Size = new System.Drawing.Size(765, 483);
			this.objZalvovexWinGridCertificados.SoloLectura = false;
			this.objZalvovexWinGridCertificados.TabIndex = 4;
			this.objZalvovexWinGridCertificados.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridCertificados.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridCertificados_AfterRowInsert);
			// 
			// objZalvovexPanelClaves
			// 
			this.objZalvovexPanelClaves.Clave = false;
			this.objZalvovexPanelClaves.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelClaves.Controls.Add(this.objZalvovexLabelBDDPrecios);
			this.objZalvovexPanelClaves.Controls.Add(this.objZalvovexTextEditorDescripcionBDDPrecios);
			this.objZalvovexPanelClaves.Controls.Add(this.objZalvovexTextEditorCodigoBDDPrecios);
			this.objZalvovexPanelClaves.Controls.Add(this.objZalvovexTextEditorDescripcionDescompuesto);
			this.objZalvovexPanelClaves.Controls.Add(this.objZalvovexLabelDescompuesto);
			this.objZalvovexPanelClaves.Controls.Add(this.objZalvovexTextEditorCodigoDescompuesto);
			this.objZalvovexPanelClaves.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexPanelClaves.ModificableDiseño = true;
			this.objZalvovexPanelClaves.ModificableHabilitado = true;
			this.objZalvovexPanelClaves.ModificableVisible = false;
			this.objZalvovexPanelClaves.Name = "objZalvovexPanelClaves";
			this.objZalvovexPanelClaves.Size = new System.Drawing.Size(496, 60);
			this.objZalvovexPanelClaves.SoloLectura = false;
			this.objZalvovexPanelClaves.TabIndex = 0;
			// 
			// objZalvovexLabelBDDPrecios
			// 
			this.objZalvovexLabelBDDPrecios.Clave = false;
			this.objZalvovexLabelBDDPrecios.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelBDDPrecios.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexLabelBDDPrecios.ModificableDiseño = true;
			this.objZalvovexLabelBDDPrecios.ModificableHabilitado = true;
			this.objZalvovexLabelBDDPrecios.ModificableVisible = true;
			this.objZalvovexLabelBDDPrecios.Name = "objZalvovexLabelBDDPrecios";
			this.objZalvovexLabelBDDPrecios.Size = new System.Drawing.Size(80, 16);
			this.objZalvovexLabelBDDPrecios.SoloLectura = false;
			this.objZalvovexLabelBDDPrecios.TabIndex = 0;
			this.objZalvovexLabelBDDPrecios.Text = "BDD Precios";
			// 
			// objZalvovexTextEditorDescripcionBDDPrecios
			// 
			this.objZalvovexTextEditorDescripcionBDDPrecios.AutoSize = false;
			this.objZalvovexTextEditorDescripcionBDDPrecios.Clave = false;
			this.objZalvovexTextEditorDescripcionBDDPrecios.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionBDDPrecios.Location = new System.Drawing.Point(235, 6);
			this.objZalvovexTextEditorDescripcionBDDPrecios.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionBDDPrecios.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionBDDPrecios.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionBDDPrecios.Name = "objZalvovexTextEditorDescripcionBDDPrecios";
			this.objZalvovexTextEditorDescripcionBDDPrecios.Size = new System.Drawing.Size(253, 20);
			this.objZalvovexTextEditorDescripcionBDDPrecios.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionBDDPrecios.TabIndex = 2;
			// 
			// objZalvovexTextEditorCodigoBDDPrecios
			// 
			this.objZalvovexTextEditorCodigoBDDPrecios.AutoSize = false;
			this.objZalvovexTextEditorCodigoBDDPrecios.Clave = false;
			this.objZalvovexTextEditorCodigoBDDPrecios.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoBDDPrecios.Location = new System.Drawing.Point(90, 6);
			this.objZalvovexTextEditorCodigoBDDPrecios.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoBDDPrecios.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoBDDPrecios.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoBDDPrecios.Name = "objZalvovexTextEditorCodigoBDDPrecios";
			this.objZalvovexTextEditorCodigoBDDPrecios.Size = new System.Drawing.Size(140, 20);
			this.objZalvovexTextEditorCodigoBDDPrecios.SoloLectura = false;
			this.objZalvovexTextEditorCodigoBDDPrecios.TabIndex = 1;
			// 
			// objZalvovexTextEditorDescripcionDescompuesto
			// 
			this.objZalvovexTextEditorDescripcionDescompuesto.AutoSize = false;
			this.objZalvovexTextEditorDescripcionDescompuesto.Clave = false;
			this.objZalvovexTextEditorDescripcionDescompuesto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionDescompuesto.Location = new System.Drawing.Point(235, 34);
			this.objZalvovexTextEditorDescripcionDescompuesto.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionDescompuesto.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionDescompuesto.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionDescompuesto.Name = "objZalvovexTextEditorDescripcionDescompuesto";
			this.objZalvovexTextEditorDescripcionDescompuesto.Size = new System.Drawing.Size(253, 20);
			this.objZalvovexTextEditorDescripcionDescompuesto.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionDescompuesto.TabIndex = 5;
			// 
			// objZalvovexLabelDescompuesto
			// 
			this.objZalvovexLabelDescompuesto.Clave = false;
			this.objZalvovexLabelDescompuesto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelDescompuesto.Location = new System.Drawing.Point(8, 36);
			this.objZalvovexLabelDescompuesto.ModificableDiseño = true;
			this.objZalvovexLabelDescompuesto.ModificableHabilitado = true;
			this.objZalvovexLabelDescompuesto.ModificableVisible = true;
			this.objZalvovexLabelDescompuesto.Name = "objZalvovexLabelDescompuesto";
			this.objZalvovexLabelDescompuesto.Size = new System.Drawing.Size(80, 16);
			this.objZalvovexLabelDescompuesto.SoloLectura = false;
			this.objZalvovexLabelDescompuesto.TabIndex = 3;
			this.objZalvovexLabelDescompuesto.Text = "Descompuesto";
			// 
			// objZalvovexTextEditorCodigoDescompuesto
			// 
			this.objZalvovexTextEditorCodigoDescompuesto.AutoSize = false;
			this.objZalvovexTextEditorCodigoDescompuesto.Clave = false;
			this.objZalvovexTextEditorCodigoDescompuesto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoDescompuesto.Location = new System.Drawing.Point(90, 34);
			this.objZalvovexTextEditorCodigoDescompuesto.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoDescompuesto.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoDescompuesto.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoDescompuesto.Name = "objZalvovexTextEditorCodigoDescompuesto";
			this.objZalvovexTextEditorCodigoDescompuesto.Size = new System.Drawing.Size(140, 20);
			this.objZalvovexTextEditorCodigoDescompuesto.SoloLectura = false;
			this.objZalvovexTextEditorCodigoDescompuesto.TabIndex = 4;
			// 
			// objErrorProviderGrid
			// 
			this.objErrorProviderGrid.ContainerControl = this;
			// 
			// FormMantenimientoCertificadosDescompuestos
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.objZalvovexPanelClaves);
			this.Controls.Add(this.objZalvovexButtonRefrescar);
			this.Controls.Add(this.objZalvovexButtonConfirmar);
			this.Controls.Add(this.objZalvovexButtonInsertar);
			this.Controls.Add(this.objZalvovexWinGridCertificados);
			this.Name = "FormMantenimientoCertificadosDescompuestos";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Certificados de descompuestos";
			this.Closed += new System.EventHandler(this.FormMantenimientoCertificadosDescompuestos_Closed);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCertificados)).EndInit();
			this.objZalvovexPanelClaves.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionBDDPrecios)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoBDDPrecios)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionDescompuesto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoDescompuesto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The four header editors are disabled, so the two keys are shown but can never be changed
		/// from this screen. Columns and role are configured first, and RefrescarGrid is called
		/// last to load the data.
		/// </summary>
		private void InitializeForm()
		{
			BBDD objConexionPrincipal = Comunicacion.BBDDOrathor.GetConexionPrincipal();
			objErrorProviderGrid.SetIconAlignment(objZalvovexWinGridCertificados, ErrorIconAlignment.TopRight);
			objZalvovexTextEditorCodigoBDDPrecios.Enabled = false;
			objZalvovexTextEditorDescripcionBDDPrecios.Enabled = false;
			objZalvovexTextEditorCodigoDescompuesto.Enabled = false;
			objZalvovexTextEditorDescripcionDescompuesto.Enabled = false;
			objZalvovexTextEditorCodigoBDDPrecios.Text = sCodigoBDDPrecios;
			objZalvovexTextEditorDescripcionBDDPrecios.Text = BasesDat.Descripcion(sCodigoBDDPrecios, objConexionPrincipal);
			objZalvovexTextEditorCodigoDescompuesto.Text = sCodigoDescompuesto;
			objZalvovexTextEditorDescripcionDescompuesto.Text = MDesCom.DescripcionDescompuesto(sCodigoBDDPrecios, sCodigoDescompuesto, objConexionPrincipal);

			DataSet objDataSet = new DataSet();
			// The literals "WHERE" and "AND" have no surrounding spaces, so the fragments returned
			// by TratarCadena must supply their own spacing for the query to parse.
			string SQLCertificados = "SELECT Codigo, MaeUniBDat, MaeDesCod, Descripcio FROM G12CertD WHERE" +
				objConexionPrincipal.SQL.TratarCadena("MaeUniBDat", sCodigoBDDPrecios) + "AND" + objConexionPrincipal.SQL.TratarCadena("MaeDesCod", sCodigoDescompuesto);
			objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref objZalvovexWinGridCertificados, SQLCertificados, ref objDataSet,
				false, objConexionPrincipal, new string[] { "G12CertD" });
			objZalvovexGridSoloClass.inicializarEventos();
			objZalvovexGridSoloClass.InsertarColumnaGrid("Codigo", "Codigo", 100, 50, 200, 10, true, true, false, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("MaeUniBDat", "BDD Precios", 100, 50, 200, 15, false, true, false,
				"Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("MaeDesCod", "Descompuesto", 100, 50, 200, 15, false, true, false,
				"Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Descripcio", "Descripción certificado", 720, 360, 720, 255, false,
				false, true, "Izquierda", 0);
			objZalvovexGridSoloClass.IdFormulario = "1200168";
			// IdGrid is read back from Tag, so Tag must be set first; its value is the form id
			// "1200168" plus the suffix "-1".
			objZalvovexWinGridCertificados.Tag = "1200168-1";
			objZalvovexGridSoloClass.IdGrid = objZalvovexWinGridCertificados.Tag.ToString();

			//Rol
			Boolean bPermisos = false;
			RolOrathor objRolLogado = null;
			roles = this.GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
			// Stops at the first role granting "1200168", so objRolLogado keeps that role. If no
			// role grants it, IdRol is never set and the grid keeps whatever ZalvovexGridSoloClass does
			// by default.
			for (int i = 0; (i < roles.getSize() && !bPermisos); i++)
			{
				objRolLogado = roles.getAt(i);
				bPermisos = objRolLogado.tienePermisos("1200168");
			}
			if (bPermisos)
			{
				objZalvovexGridSoloClass.IdRol = objRolLogado.Codigo;
			}
			objZalvovexGridSoloClass.RefrescarGrid();
		}
		/// <summary>
		/// Creates the core once, on first use, and reuses that same instance for later calls from
		/// this form.
		/// </summary>
		private ICore GetCore()
		{
			if (objCore == null)
			{
				objCore = CoreFactory.createCore();
			}
			return objCore;
		}

		/// <summary>
		/// Validates in two passes and reports with 1-based row numbers. The first pass flags
		/// descriptions that are DBNull, empty or only whitespace. The second pass runs only if
		/// none were flagged and compares each row with every other row using exact, case-sensitive
		/// and untrimmed equality. Each duplicate pair is therefore reported from both sides: rows
		/// 1 and 3 both "A" give "Fila 1:" naming fila 3, then "Fila 3:" naming fila 1.
		/// </summary>
		private Boolean ComprobacionesErrorProvider()
		{
			String sDescripcion;
			Boolean bCorrecto = true;
			String sErrorEnFilas = "";
			int iIndiceFilaGrid = 0;
			foreach (UltraGridRow uggrFilaGrid in objZalvovexWinGridCertificados.Rows)
			{
				iIndiceFilaGrid++;
				if (uggrFilaGrid.Cells["Descripcio"].Value == DBNull.Value)
				{
					sErrorEnFilas = sErrorEnFilas + "Fila " + Convert.ToString(iIndiceFilaGrid) + ": " +
						"Debe introducir descripción obligatoriamente" + "\n";
					bCorrecto = false;
				}
				else if (Convert.ToString(uggrFilaGrid.Cells["Descripcio"].Value).Trim().Equals(""))
				{
					sErrorEnFilas = sErrorEnFilas + "Fila " + Convert.ToString(iIndiceFilaGrid) + ": " +
						"Debe introducir descripción obligatoriamente" + "\n";
					bCorrecto = false;
				}
			}
			if (bCorrecto)
			{
				iIndiceFilaGrid = 0;
				foreach (UltraGridRow uggrFilaGrid in objZalvovexWinGridCertificados.Rows)
				{
					iIndiceFilaGrid++;
					// Prints the "Fila n:" header only once per outer row, even when that row's
					// description matches several other rows.
					Boolean bYaAparecioCabecera = false;
					sDescripcion = Convert.ToString(uggrFilaGrid.Cells["Descripcio"].Value);
					int iIndiceFilaGridInterno = 0;
					foreach (UltraGridRow uggrFilaGridInterno in objZalvovexWinGridCertificados.Rows)
					{
						iIndiceFilaGridInterno++;
						if (sDescripcion.Equals(Convert.ToString(uggrFilaGridInterno.Cells["Descripcio"].Value)) &&
							iIndiceFilaGrid != iIndiceFilaGridInterno)
						{
							if (!bYaAparecioCabecera)
							{
								sErrorEnFilas = sErrorEnFilas + "Fila " + Convert.ToString(iIndiceFilaGrid) + ":" + "\n";
								bYaAparecioCabecera = true;
							}
							sErrorEnFilas = sErrorEnFilas + "   " + "La descripción " + sDescripcion + " esta repetida en la fila " +
								Convert.ToString(iIndiceFilaGridInterno) + "\n";
							bCorrecto = false;
						}
					}
				}
			}

			//Establecemos el error en el error provider
			objErrorProviderGrid.SetError(objZalvovexWinGridCertificados, sErrorEnFilas);

			// The error text is set even when it is empty, which clears an icon left by an earlier
			// failed check.
			return bCorrecto;
		}

		private void objZalvovexButtonInsertar_Click(object sender, EventArgs e)
		{
			objZalvovexGridSoloClass.CrearFilaVacia();
		}

		/// <summary>
		/// When validation fails nothing is saved, and the messages stay on the grid's error icon
		/// at its top right.
		/// </summary>
		private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
		{
			if (ComprobacionesErrorProvider())
			{
				objZalvovexGridSoloClass.Confirmar();
			}
		}

		private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
		{
			objZalvovexGridSoloClass.RefrescarGrid();
		}

		/// <summary>
		/// Fills both key columns from the form's fields so every inserted row carries the same
		/// keys the SELECT filters on and therefore appears again after a refresh.
		/// </summary>
		private void objZalvovexWinGridCertificados_AfterRowInsert(object sender, RowEventArgs e)
		{
			e.Row.Cells["MaeUniBDat"].Value = sCodigoBDDPrecios;
			e.Row.Cells["MaeDesCod"].Value = sCodigoDescompuesto;
		}

		/// <summary>
		/// Releases this form's registration under its Name,
		/// "FormMantenimientoCertificadosDescompuestos", in the module.
		/// </summary>
		private void FormMantenimientoCertificadosDescompuestos_Closed(object sender, EventArgs e)
		{
			Comunicacion.ModuloPresupuestosObra.ModuloPresupuestosObra.LiberarReferencia(this.Name);
		}

		/// <summary>
		/// Appends the string form of a ScreenId built from "12" and the form id "1200168" to the
		/// current title, so each call adds it once more.
		/// </summary>
		public void setScreenId()
		{
			ScreenId screenId = new ScreenId("12", "1200168");
			Text = Text + screenId;
		}
	}
}
