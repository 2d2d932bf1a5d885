/*
 * A Windows Forms screen that lists, edits and saves the certificate rows of table G7CertU for one
 * price-database code and one unit code. The constructor stores both codes, builds the controls,
 * then InitializeForm shows each code and its looked-up description in disabled editors. It also
 * hands a filtered SELECT to a grid helper, defines four columns, picks a role and loads the rows.
 * Insert adds an empty row, Confirm saves only after every description is non-blank and unique,
 * and Refresh reloads. Closing the form calls LiberarReferencia with the form name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ORATHOR.Comunicacion;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Zalvovex.BasesDatos;
using Zalvovex.Interfaces;
using WelriTor;
using Zalvovex.WinForms.Util;
using BrariTor;
using VelvoRia;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.WinForms.Util;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;

namespace ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos.MantenimientoCertificadosUnitarios
{
	/// <summary>
	/// Descripción breve de FormMantenimentoCertUnitarios.
	/// </summary>
	public class FormMantenimientoCertificadosUnitarios : System.Windows.Forms.Form, IScreenId
	{
		#region Declaraciones Orathor
		private ZalvovexPanel objZalvovexPanelClaves;
		private ZalvovexButton objZalvovexButtonRefrescar;
		private ZalvovexButton objZalvovexButtonConfirmar;
		private ZalvovexButton objZalvovexButtonInsertar;
		private ZalvovexLabel objZalvovexLabelUnitario;
		private ZalvovexTextEditor objZalvovexTextEditorCodigoUnitario;
		private ZalvovexTextEditor objZalvovexTextEditorDescripcionUnitario;
		private ZalvovexWinGrid objZalvovexWinGridCertificados;
		private ZalvovexTextEditor objZalvovexTextEditorDescripcionBDDPrecios;
		private ZalvovexTextEditor objZalvovexTextEditorCodigoBDDPrecios;
		private ZalvovexLabel objZalvovexLabelBDDPrecios;
		#endregion
		private System.Windows.Forms.ErrorProvider objErrorProviderGrid;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Codes received by the constructor; they filter the query and are written into the
		/// MaeUniBDat and MaeUniCod cells of each inserted row.
		/// </summary>
		private string sCodigoBDDPrecios;
		private string sCodigoUnitario;
		/// <summary>
		/// Grid helper built in InitializeForm; the Insert, Confirm and Refresh handlers all use
		/// it, so they depend on InitializeForm having run.
		/// </summary>
		private ZalvovexGridSoloClass objZalvovexGridSoloClass;
		private BusinessContainer<RolOrathor> roles;
		/// <summary>
		/// Referencia al Core.
		/// </summary>
		private ICore objCore;
		#region Constructores
		public FormMantenimientoCertificadosUnitarios(string sParCodigoBDDPrecios, string sParCodigoUnitario)
		{
			// The codes must be stored before InitializeForm, which reads them to fill the editors
			// and build the query.
			sCodigoBDDPrecios = sParCodigoBDDPrecios;
			sCodigoUnitario = sParCodigoUnitario;
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
			InitializeForm();
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "1200169", VelvoRia.LogicaNegocio.DatosUser.Idioma);
			// Runs after the translation pass, so the screen id is appended to whatever title that
			// pass leaves.
			setScreenId();
		}


		#endregion

		#region Limpieza de los recursos en uso

		protected override void Dispose(bool disposing)
		{
			// The container-owned components, including the error provider, are released only on
			// an explicit Dispose.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose (disposing);
		}
		#endregion

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar 
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.objZalvovexWinGridCertificados = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexPanelClaves = new WelriTor.ZalvovexPanel();
			this.objZalvovexLabelBDDPrecios = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorDescripcionUnitario = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionBDDPrecios = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelUnitario = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorCodigoUnitario = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorCodigoBDDPrecios = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
			this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCertificados)).BeginInit();
			this.objZalvovexPanelClaves.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionUnitario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionBDDPrecios)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoUnitario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoBDDPrecios)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexWinGridCertificados
			// 
			this.objZalvovexWinGridCertificados.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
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
			this.objZalvovexPanelClaves.Controls.Add(this.objZalvovexTextEditorDescripcionUnitario);
			this.objZalvovexPanelClaves.Controls.Add(this.objZalvovexTextEditorDescripcionBDDPrecios);
			this.objZalvovexPanelClaves.Controls.Add(this.objZalvovexLabelUnitario);
			this.objZalvovexPanelClaves.Controls.Add(this.objZalvovexTextEditorCodigoUnitario);
			this.objZalvovexPanelClaves.Controls.Add(this.objZalvovexTextEditorCodigoBDDPrecios);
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
			this.objZalvovexLabelBDDPrecios.Size = new System.Drawing.Size(69, 16);
			this.objZalvovexLabelBDDPrecios.SoloLectura = false;
			this.objZalvovexLabelBDDPrecios.TabIndex = 0;
			this.objZalvovexLabelBDDPrecios.Text = "BDD Precios";
			// 
			// objZalvovexTextEditorDescripcionUnitario
			// 
			this.objZalvovexTextEditorDescripcionUnitario.AutoSize = false;
			this.objZalvovexTextEditorDescripcionUnitario.Clave = false;
			this.objZalvovexTextEditorDescripcionUnitario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionUnitario.Location = new System.Drawing.Point(224, 34);
			this.objZalvovexTextEditorDescripcionUnitario.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionUnitario.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionUnitario.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionUnitario.Name = "objZalvovexTextEditorDescripcionUnitario";
			this.objZalvovexTextEditorDescripcionUnitario.Size = new System.Drawing.Size(264, 20);
			this.objZalvovexTextEditorDescripcionUnitario.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionUnitario.TabIndex = 5;
			// 
			// objZalvovexTextEditorDescripcionBDDPrecios
			// 
			this.objZalvovexTextEditorDescripcionBDDPrecios.AutoSize = false;
			this.objZalvovexTextEditorDescripcionBDDPrecios.Clave = false;
			this.objZalvovexTextEditorDescripcionBDDPrecios.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionBDDPrecios.Location = new System.Drawing.Point(224, 6);
			this.objZalvovexTextEditorDescripcionBDDPrecios.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionBDDPrecios.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionBDDPrecios.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionBDDPrecios.Name = "objZalvovexTextEditorDescripcionBDDPrecios";
			this.objZalvovexTextEditorDescripcionBDDPrecios.Size = new System.Drawing.Size(264, 20);
			this.objZalvovexTextEditorDescripcionBDDPrecios.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionBDDPrecios.TabIndex = 2;
			// 
			// objZalvovexLabelUnitario
			// 
			this.objZalvovexLabelUnitario.Clave = false;
			this.objZalvovexLabelUnitario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelUnitario.Location = new System.Drawing.Point(8, 36);
			this.objZalvovexLabelUnitario.ModificableDiseño = true;
			this.objZalvovexLabelUnitario.ModificableHabilitado = true;
			this.objZalvovexLabelUnitario.ModificableVisible = true;
			this.objZalvovexLabelUnitario.Name = "objZalvovexLabelUnitario";
			this.objZalvovexLabelUnitario.Size = new System.Drawing.Size(69, 16);
			this.objZalvovexLabelUnitario.SoloLectura = false;
			this.objZalvovexLabelUnitario.TabIndex = 3;
			this.objZalvovexLabelUnitario.Text = "Unitario";
			// 
			// objZalvovexTextEditorCodigoUnitario
			// 
			this.objZalvovexTextEditorCodigoUnitario.AutoSize = false;
			this.objZalvovexTextEditorCodigoUnitario.Clave = false;
			this.objZalvovexTextEditorCodigoUnitario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoUnitario.Location = new System.Drawing.Point(79, 34);
			this.objZalvovexTextEditorCodigoUnitario.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoUnitario.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoUnitario.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoUnitario.Name = "objZalvovexTextEditorCodigoUnitario";
			this.objZalvovexTextEditorCodigoUnitario.Size = new System.Drawing.Size(140, 20);
			this.objZalvovexTextEditorCodigoUnitario.SoloLectura = false;
			this.objZalvovexTextEditorCodigoUnitario.TabIndex = 4;
			// 
			// objZalvovexTextEditorCodigoBDDPrecios
			// 
			this.objZalvovexTextEditorCodigoBDDPrecios.AutoSize = false;
			this.objZalvovexTextEditorCodigoBDDPrecios.Clave = false;
			this.objZalvovexTextEditorCodigoBDDPrecios.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoBDDPrecios.Location = new System.Drawing.Point(79, 6);
			this.objZalvovexTextEditorCodigoBDDPrecios.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoBDDPrecios.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoBDDPrecios.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoBDDPrecios.Name = "objZalvovexTextEditorCodigoBDDPrecios";
			this.objZalvovexTextEditorCodigoBDDPrecios.Size = new System.Drawing.Size(140, 20);
			this.objZalvovexTextEditorCodigoBDDPrecios.SoloLectura = false;
			this.objZalvovexTextEditorCodigoBDDPrecios.TabIndex = 1;
			// 
			// objZalvovexButtonRefrescar
			// 
			this.objZalvovexButtonRefrescar.Clave = false;
			this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(685, 6);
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
			this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(595, 6);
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
			this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(509, 6);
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
			// objErrorProviderGrid
			// 
			this.objErrorProviderGrid.ContainerControl = this;
			// 
			// FormMantenimientoCertificadosUnitarios
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.objZalvovexButtonRefrescar);
			this.Controls.Add(this.objZalvovexButtonConfirmar);
			this.Controls.Add(this.objZalvovexButtonInsertar);
			this.Controls.Add(this.objZalvovexPanelClaves);
			this.Controls.Add(this.objZalvovexWinGridCertificados);
			this.Name = "FormMantenimientoCertificadosUnitarios";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Certificados de unitarios";
			this.Closed += new System.EventHandler(this.FormMantenimientoCertificadosUnitarios_Closed);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCertificados)).EndInit();
			this.objZalvovexPanelClaves.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionUnitario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionBDDPrecios)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoUnitario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoBDDPrecios)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#region Métodos Orathor

		/// <summary>
		/// Método para inicializar los data source de la pantalla
		/// </summary>
		private void InitializeForm()
		{
			BBDD objBBDD;
			string sSQL;
			DataSet objDataSet;
			bool esSupervisor;
			RolOrathor rolOrathorActual;
			
			objBBDD = Comunicacion.BBDDOrathor.GetConexionPrincipal();

			objErrorProviderGrid.SetIconAlignment(this.objZalvovexWinGridCertificados, ErrorIconAlignment.TopRight);
			
			// These editors only display the fixed key of the screen, so the user cannot change
			// the codes that filter the grid.
			this.objZalvovexTextEditorCodigoBDDPrecios.Enabled = false;
			this.objZalvovexTextEditorDescripcionBDDPrecios.Enabled = false;
			this.objZalvovexTextEditorCodigoUnitario.Enabled = false;
			this.objZalvovexTextEditorDescripcionUnitario.Enabled = false;

			this.objZalvovexTextEditorCodigoBDDPrecios.Text = sCodigoBDDPrecios;
			this.objZalvovexTextEditorDescripcionBDDPrecios.Text = VelvoRia.SQLOrathor.Tablas.BasesDat.Descripcion(sCodigoBDDPrecios, objBBDD);
			this.objZalvovexTextEditorCodigoUnitario.Text = sCodigoUnitario;
			this.objZalvovexTextEditorDescripcionUnitario.Text = VelvoRia.SQLOrathor.Tablas.Munitari.DescripcionUnitario(sCodigoBDDPrecios, sCodigoUnitario, objBBDD);

			objDataSet = new DataSet();
			// Only certificates whose MaeUniBDat and MaeUniCod match the two constructor codes are
			// loaded.
			sSQL = "SELECT Codigo, MaeUniBDat, MaeUniCod, Descripcio FROM G7CertU WHERE" + objBBDD.SQL.TratarCadena("MaeUniBDat", sCodigoBDDPrecios) + "AND" + objBBDD.SQL.TratarCadena("MaeUniCod", sCodigoUnitario);
			objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref objZalvovexWinGridCertificados, sSQL, ref objDataSet, false, objBBDD, new string[] { "G7CertU" });
			objZalvovexGridSoloClass.inicializarEventos();
			objZalvovexGridSoloClass.InsertarColumnaGrid("Codigo", "Codigo", 100, 50, 200, 10, true, true, false, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("MaeUniBDat", "BDD Precios", 100, 50, 200, 15, false, true, false, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("MaeUniCod", "Unitario", 100, 50, 200, 15, false, true, false, "Derecha", 0);
			// Descripcio is the column checked by ComprobacionesErrorProvider; the two code
			// columns are filled by the AfterRowInsert handler.
			objZalvovexGridSoloClass.InsertarColumnaGrid("Descripcio", "Descripción certificado", 720, 360, 720, 255, false, false, true, "Izquierda", 0);

			objZalvovexGridSoloClass.IdFormulario = "1200169";
			// The grid id is the form id "1200169" with the suffix "-1".
			this.objZalvovexWinGridCertificados.Tag = "1200169-1";
			objZalvovexGridSoloClass.IdGrid = this.objZalvovexWinGridCertificados.Tag.ToString();
			esSupervisor = false;
			rolOrathorActual = null;

			//Miro si existen roles marcados como supervisor para el usuario asignado
			roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
			// The loop stops at the first role with permissions on "1200169". If no role
			// qualifies, esSupervisor stays false and the last role read is ignored.
			for (int i = 0; i < roles.getSize() && !esSupervisor; i++)
			{
				rolOrathorActual = roles.getAt(i);
				esSupervisor = rolOrathorActual.tienePermisos("1200169");
			}
			if (esSupervisor)
			{
				// Rol con todos los permisos
			   objZalvovexGridSoloClass.IdRol = rolOrathorActual.Codigo;
			}
			// Rows are loaded last, after the columns, ids and role are set.
			objZalvovexGridSoloClass.RefrescarGrid();
		}

		private ICore GetCore()
		{
			if (this.objCore == null)
			{
				this.objCore = CoreFactory.createCore();
			}
			return this.objCore;
		}

		/// <summary>
		/// En este método de hacen todas las comprobaciones del grid para ver que los datos introducidos en el
		/// grid son correctos.
		/// </summary>
		/// <returns></returns>
		private bool ComprobacionesErrorProvider()
		{
			string sComparar;
			bool bCorrecto = true;
			string sMensaje = "";
			int iContador = 0;
			
			//Comprobar si es descripción está introducida obligatoriamente.
			foreach (UltraGridRow fila in this.objZalvovexWinGridCertificados.Rows)
			{
				// Rows are counted from 1 in grid order, so the messages match what the user sees.
				iContador++;
				if (fila.Cells["Descripcio"].Value == System.DBNull.Value)
				{
					sMensaje += "Fila " + Convert.ToString(iContador) + ": Debe introducir descripción obligatoriamente\n";
					bCorrecto = false;
				}
				else if (Convert.ToString(fila.Cells["Descripcio"].Value).Trim().Equals(""))
				{
					sMensaje += "Fila " + Convert.ToString(iContador) + ": Debe introducir descripción obligatoriamente\n";
					bCorrecto = false;
				}
			}

			//Comprobar si la descripción está repetida.
			if (bCorrecto)
			{
				iContador = 0;
				foreach (UltraGridRow fila in this.objZalvovexWinGridCertificados.Rows)
				{
					iContador++;
					bool bFilaPintada = false;
					sComparar = Convert.ToString(fila.Cells["Descripcio"].Value);
					int iContador2 = 0;
					foreach (UltraGridRow fila2 in this.objZalvovexWinGridCertificados.Rows)
					{
						iContador2++; 
						// The comparison is exact and untrimmed, so "A" and "A " are not treated
						// as duplicates.
						if (sComparar.Equals(Convert.ToString(fila2.Cells["Descripcio"].Value)))
						{
							// La fila de comparación y la que es igual no son una misma
							// Cuantos son iguales no mas de uno
							if (iContador != iContador2)
							{
								// The "Fila n:" header is written once per row, before its first
								// duplicate line.
								if (!bFilaPintada)
								{
									sMensaje += "Fila " + Convert.ToString(iContador) + ":\n";
									bFilaPintada = true; 
								}
								sMensaje += "   La descripción " + sComparar + " esta repetida en la fila " + Convert.ToString(iContador2) + "\n";
								bCorrecto = false;
							}
						}
					}
				}
			}
			
			// When everything is valid, sMensaje is empty, which clears any error icon left from
			// an earlier check.
			this.objErrorProviderGrid.SetError(this.objZalvovexWinGridCertificados, sMensaje);
			return bCorrecto;
		}
		#endregion

		#region Eventos Orathor
		private void objZalvovexButtonInsertar_Click(object sender, System.EventArgs e)
		{
			this.objZalvovexGridSoloClass.CrearFilaVacia();
		}

		private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
		{
			// Nothing is saved when validation fails; the accumulated messages stay on the grid's
			// error icon.
			if (ComprobacionesErrorProvider())
			{
				objZalvovexGridSoloClass.Confirmar();
			}
		}

		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
			// Reloads through the same helper and query that InitializeForm set up.
			this.objZalvovexGridSoloClass.RefrescarGrid();
		}

		private void objZalvovexWinGridCertificados_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			// Each inserted row is stamped with the screen's two codes, matching the WHERE filter,
			// so saved rows reappear after a refresh.
			e.Row.Cells["MaeUniBDat"].Value = this.sCodigoBDDPrecios;
			e.Row.Cells["MaeUniCod"].Value = this.sCodigoUnitario;
		}
		#endregion

		#region Otros eventos
		private void FormMantenimientoCertificadosUnitarios_Closed(object sender, System.EventArgs e)
		{
			// The form is released by its Name, "FormMantenimientoCertificadosUnitarios".
			ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloPresupuestosObra.LiberarReferencia(this.Name);
		}

		public void setScreenId()
		{
			ScreenId idPantalla;
			// The ScreenId is appended to the title through its string form, using module "12" and
			// screen "1200169".
			idPantalla = new ScreenId("12", "1200169");
			this.Text += idPantalla;
		}
		#endregion
	}
}
