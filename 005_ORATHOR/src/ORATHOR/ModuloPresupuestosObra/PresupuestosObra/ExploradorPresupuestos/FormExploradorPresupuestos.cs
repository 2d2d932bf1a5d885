/*
 * Browses a hierarchy of price databases and budgets in two grids, using data fetched through
 * Explorador. The constructor loads the root level into both grids. InitializeForm_ExploradorBC3
 * puts a grid's DataTable into a fresh DataSet, builds a ZalvovexGridClass over it and picks the
 * columns from the table's name. A double-click copies the active row into a one-row DataTable
 * through getFilaActivaGrid and decides whether to descend. If it does, the grid's DataTable is
 * replaced by the children and the grid is laid out again; grid 1's back button loads the parents
 * the same way. Dragging rows between grids appends their cell values to the target DataTable and
 * rebuilds that grid.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using ORATHOR.Comunicacion;

using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.EstructuraLogica.BC3;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

using WelriTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;
using VelvoRia.LogicaNegocio;
using Zalvovex.BasesDatos;
using System.Data;


namespace ORATHOR.ModuloPresupuestosObra.PresupuestosObra.ExploradorPresupuestos
{
	/// <summary>
	/// Explorer for price databases and budgets. Grid 1 is the upper grid and grid 2 the lower one.
	/// Each has its own DataTable, ZalvovexGridClass, ErrorProvider, route editor and back button, all
	/// chosen by the index 1 or 2. Any other index throws through LanzarExcepcionGridIncorrecta.
	/// </summary>
	public class FormExploradorPresupuestos : System.Windows.Forms.Form, IScreenId
	{
        
		private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_1;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_2;
        private WelriTor.ZalvovexLabel zalvovexLabelRuta2;
		private WelriTor.ZalvovexLabel zalvovexLabel1;
        /// <summary>
        /// Both route editors are disabled and only display text; grid 1's is written only when an
        /// INICIO table is laid out, grid 2's also after each descent from a double-click.
        /// </summary>
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorRutaGrid1;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorRutaGrid2;
		private ZalvovexButton objZalvovexButtonAtras1;
		private ZalvovexButton objZalvovexButtonAtras2;
		private ZalvovexButton objZalvovexButtonNuevaLinea1;
        private ZalvovexButton objZalvovexButtonNuevaLinea2;
        private ErrorProvider objErrorProviderGrid1;
        private ErrorProvider objErrorProviderGrid2;
        private ZalvovexButton objZalvovexButtonBorrarLinea1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Replaced with a new instance every time InitializeForm_ExploradorBC3 lays out the
        /// matching grid, so it always refers to the grid's current data.
        /// </summary>
        private ZalvovexGridClass objZalvovexGridClassGrid1;
        private ZalvovexGridClass objZalvovexGridClassGrid2;
        /// <summary>
        /// The data currently shown in each grid; getFilaActivaGrid clones its schema to read the
        /// active row, so it must be reassigned whenever the grid is rebuilt over a different
        /// table.
        /// </summary>
        private DataTable objDataTable1, objDataTable2;
        /// <summary>
        /// Written only by grid 2's double-click: an INICIO row sets "I", its Codigo and "BASE",
        /// and a descendable Maestra row sets the parent code from Codigo_Base_Relacion_Elemento.
        /// </summary>
        private string sgCodigoPadre, sgCodigo, sgBaseOPresupuesto;            

		public FormExploradorPresupuestos()
		{
			//
			// Required for Windows Form Designer support
			//
            sgCodigoPadre = "I";
            sgCodigo = "";
            sgBaseOPresupuesto = "";
			// Controls must exist before Regionalizar can walk them to translate their texts.
			InitializeComponent();
			Regionalizar.recorrerControles(this, "1200187", DatosUser.Idioma);
            setScreenId();
            Zalvovex.BasesDatos.BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            // A null parent asks Explorador for the root level. Each grid gets its own table from
            // a separate call, because a DataTable can belong to only one DataSet and each layout
            // adds it to a new one.
            objDataTable1 = Explorador.getEstructuraElementosHijos(objBBDD, null);
            InitializeForm_ExploradorBC3(1, objDataTable1); // INICIAL: Información de las Base de datos de precios
            objDataTable2 = Explorador.getEstructuraElementosHijos(objBBDD, null);
            InitializeForm_ExploradorBC3(2 , objDataTable2); // INICIAL: Información de las Base de datos de precios

		}


        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: the container also owns both ErrorProviders, which are
            // created with it.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

		/// <summary>
		/// Designer layout. Both grids allow drops and have their drag handlers attached; the
		/// second insert button gets no Click handler here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.objZalvovexWinGrid_1 = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexWinGrid_2 = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButtonNuevaLinea1 = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonNuevaLinea2 = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorRutaGrid1 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorRutaGrid2 = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabelRuta2 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonAtras1 = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonAtras2 = new WelriTor.ZalvovexButton();
            this.objErrorProviderGrid1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGrid2 = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexButtonBorrarLinea1 = new WelriTor.ZalvovexButton();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorRutaGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorRutaGrid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid2)).BeginInit();
            this.SuspendLayout();
			// 
			// objZalvovexWinGrid_1
			// 
			this.objZalvovexWinGrid_1.AllowDrop = true;
            this.objZalvovexWinGrid_1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid_1.Clave = false;
            this.objZalvovexWinGrid_1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGrid_1.Location = new System.Drawing.Point(8, 72);
            this.objZalvovexWinGrid_1.ModificableDiseño = true;
            this.objZalvovexWinGrid_1.ModificableHabilitado = true;
            this.objZalvovexWinGrid_1.ModificableVisible = false;
            this.objZalvovexWinGrid_1.Name = "objZalvovexWinGrid_1";
            this.objZalvovexWinGrid_1.ZalvovexVisible = true;
            this.objZalvovexWinGrid_1.Size = new System.Drawing.Size(912, 344);
            this.objZalvovexWinGrid_1.SoloLectura = false;
            this.objZalvovexWinGrid_1.TabIndex = 2;
            this.objZalvovexWinGrid_1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGrid_1.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGrid_1_SelectionDrag);
            this.objZalvovexWinGrid_1.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGrid_1_AfterExitEditMode);
            this.objZalvovexWinGrid_1.DoubleClick += new System.EventHandler(this.objZalvovexWinGrid_1_DoubleClick);
            this.objZalvovexWinGrid_1.DragOver += new System.Windows.Forms.DragEventHandler(this.objZalvovexWinGrid_1_DragOver);
            this.objZalvovexWinGrid_1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.objZalvovexWinGrid_1_InitializeLayout);
            this.objZalvovexWinGrid_1.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_1_ClickCellButton);
            this.objZalvovexWinGrid_1.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGrid_1_AfterRowInsert);
            this.objZalvovexWinGrid_1.DragDrop += new System.Windows.Forms.DragEventHandler(this.objZalvovexWinGrid_1_DragDrop);
            this.objZalvovexWinGrid_1.AfterRowsDeleted += new System.EventHandler(this.objZalvovexWinGrid_1_AfterRowsDeleted);
			// 
			// objZalvovexWinGrid_2
			// 
			this.objZalvovexWinGrid_2.AllowDrop = true;
            this.objZalvovexWinGrid_2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid_2.Clave = false;
            this.objZalvovexWinGrid_2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_2.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGrid_2.Location = new System.Drawing.Point(8, 456);
            this.objZalvovexWinGrid_2.ModificableDiseño = true;
            this.objZalvovexWinGrid_2.ModificableHabilitado = true;
            this.objZalvovexWinGrid_2.ModificableVisible = false;
            this.objZalvovexWinGrid_2.Name = "objZalvovexWinGrid_2";
            this.objZalvovexWinGrid_2.ZalvovexVisible = true;
            this.objZalvovexWinGrid_2.Size = new System.Drawing.Size(912, 288);
            this.objZalvovexWinGrid_2.SoloLectura = false;
            this.objZalvovexWinGrid_2.TabIndex = 6;
            this.objZalvovexWinGrid_2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGrid_2.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGrid_2_SelectionDrag);
            this.objZalvovexWinGrid_2.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGrid_2_AfterExitEditMode);
            this.objZalvovexWinGrid_2.DoubleClick += new System.EventHandler(this.objZalvovexWinGrid_2_DoubleClick);
            this.objZalvovexWinGrid_2.DragOver += new System.Windows.Forms.DragEventHandler(this.objZalvovexWinGrid_2_DragOver);
            this.objZalvovexWinGrid_2.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.objZalvovexWinGrid_2_InitializeLayout);
            this.objZalvovexWinGrid_2.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.objZalvovexWinGrid_2_BeforeRowsDeleted);
            this.objZalvovexWinGrid_2.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_2_ClickCellButton);
            this.objZalvovexWinGrid_2.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGrid_2_AfterRowInsert);
            this.objZalvovexWinGrid_2.DragDrop += new System.Windows.Forms.DragEventHandler(this.objZalvovexWinGrid_2_DragDrop);
            this.objZalvovexWinGrid_2.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGrid_2_BeforeRowDeactivate);
			// 
			// objZalvovexButtonNuevaLinea1
			// 
			this.objZalvovexButtonNuevaLinea1.Clave = false;
			this.objZalvovexButtonNuevaLinea1.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonNuevaLinea1.Location = new System.Drawing.Point(64, 8);
			this.objZalvovexButtonNuevaLinea1.ModificableDiseño = true;
			this.objZalvovexButtonNuevaLinea1.ModificableHabilitado = true;
			this.objZalvovexButtonNuevaLinea1.ModificableVisible = true;
			this.objZalvovexButtonNuevaLinea1.Name = "objZalvovexButtonNuevaLinea1";
			this.objZalvovexButtonNuevaLinea1.ZalvovexVisible = true;
			this.objZalvovexButtonNuevaLinea1.Size = new System.Drawing.Size(128, 24);
			this.objZalvovexButtonNuevaLinea1.SoloLectura = false;
			this.objZalvovexButtonNuevaLinea1.TabIndex = 0;
			this.objZalvovexButtonNuevaLinea1.Text = "Insertar Linea";
			this.objZalvovexButtonNuevaLinea1.Click += new System.EventHandler(this.objZalvovexButtonNuevaLinea1_Click);
			// 
			// objZalvovexButtonNuevaLinea2
			// 
			this.objZalvovexButtonNuevaLinea2.Clave = false;
			this.objZalvovexButtonNuevaLinea2.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonNuevaLinea2.Location = new System.Drawing.Point(64, 424);
			this.objZalvovexButtonNuevaLinea2.ModificableDiseño = true;
			this.objZalvovexButtonNuevaLinea2.ModificableHabilitado = true;
			this.objZalvovexButtonNuevaLinea2.ModificableVisible = true;
			this.objZalvovexButtonNuevaLinea2.Name = "objZalvovexButtonNuevaLinea2";
			this.objZalvovexButtonNuevaLinea2.ZalvovexVisible = true;
			this.objZalvovexButtonNuevaLinea2.Size = new System.Drawing.Size(128, 24);
			this.objZalvovexButtonNuevaLinea2.SoloLectura = false;
			this.objZalvovexButtonNuevaLinea2.TabIndex = 4;
			this.objZalvovexButtonNuevaLinea2.Text = "Insertar línea";
			// 
            // objZalvovexTextEditorRutaGrid1
            // 
            this.objZalvovexTextEditorRutaGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorRutaGrid1.Clave = false;
            this.objZalvovexTextEditorRutaGrid1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorRutaGrid1.Enabled = false;
            this.objZalvovexTextEditorRutaGrid1.Location = new System.Drawing.Point(224, 26);
            this.objZalvovexTextEditorRutaGrid1.ModificableDiseño = true;
            this.objZalvovexTextEditorRutaGrid1.ModificableHabilitado = true;
            this.objZalvovexTextEditorRutaGrid1.ModificableVisible = false;
            this.objZalvovexTextEditorRutaGrid1.Multiline = true;
            this.objZalvovexTextEditorRutaGrid1.Name = "objZalvovexTextEditorRutaGrid1";
            this.objZalvovexTextEditorRutaGrid1.ZalvovexVisible = true;
            this.objZalvovexTextEditorRutaGrid1.Size = new System.Drawing.Size(696, 21);
            this.objZalvovexTextEditorRutaGrid1.SoloLectura = false;
            this.objZalvovexTextEditorRutaGrid1.TabIndex = 1;
			// 
            // objZalvovexTextEditorRutaGrid2
            // 
            this.objZalvovexTextEditorRutaGrid2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorRutaGrid2.Clave = false;
            this.objZalvovexTextEditorRutaGrid2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorRutaGrid2.Enabled = false;
            this.objZalvovexTextEditorRutaGrid2.Location = new System.Drawing.Point(224, 426);
            this.objZalvovexTextEditorRutaGrid2.ModificableDiseño = true;
            this.objZalvovexTextEditorRutaGrid2.ModificableHabilitado = true;
            this.objZalvovexTextEditorRutaGrid2.ModificableVisible = false;
            this.objZalvovexTextEditorRutaGrid2.Name = "objZalvovexTextEditorRutaGrid2";
            this.objZalvovexTextEditorRutaGrid2.ZalvovexVisible = true;
            this.objZalvovexTextEditorRutaGrid2.Size = new System.Drawing.Size(696, 21);
            this.objZalvovexTextEditorRutaGrid2.SoloLectura = false;
            this.objZalvovexTextEditorRutaGrid2.TabIndex = 5;
            // 
			// zalvovexLabelRuta2
			// 
			this.zalvovexLabelRuta2.AutoSize = true;
			this.zalvovexLabelRuta2.Clave = false;
			this.zalvovexLabelRuta2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabelRuta2.Location = new System.Drawing.Point(192, 429);
			this.zalvovexLabelRuta2.ModificableDiseño = true;
			this.zalvovexLabelRuta2.ModificableHabilitado = true;
			this.zalvovexLabelRuta2.ModificableVisible = true;
			this.zalvovexLabelRuta2.Name = "zalvovexLabelRuta2";
			this.zalvovexLabelRuta2.ZalvovexVisible = true;
			this.zalvovexLabelRuta2.Size = new System.Drawing.Size(28, 14);
			this.zalvovexLabelRuta2.SoloLectura = false;
			this.zalvovexLabelRuta2.TabIndex = 36;
			this.zalvovexLabelRuta2.Text = "Ruta";
			// 
			// zalvovexLabel1
			// 
			this.zalvovexLabel1.AutoSize = true;
			this.zalvovexLabel1.Clave = false;
			this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel1.Location = new System.Drawing.Point(192, 29);
			this.zalvovexLabel1.ModificableDiseño = true;
			this.zalvovexLabel1.ModificableHabilitado = true;
			this.zalvovexLabel1.ModificableVisible = true;
			this.zalvovexLabel1.Name = "zalvovexLabel1";
			this.zalvovexLabel1.ZalvovexVisible = true;
			this.zalvovexLabel1.Size = new System.Drawing.Size(28, 14);
			this.zalvovexLabel1.SoloLectura = false;
			this.zalvovexLabel1.TabIndex = 37;
			this.zalvovexLabel1.Text = "Ruta";
			// 
			// objZalvovexButtonAtras1
			// 
			this.objZalvovexButtonAtras1.Clave = false;
			this.objZalvovexButtonAtras1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAtras1.Location = new System.Drawing.Point(8, 24);
			this.objZalvovexButtonAtras1.ModificableDiseño = true;
			this.objZalvovexButtonAtras1.ModificableHabilitado = true;
			this.objZalvovexButtonAtras1.ModificableVisible = true;
			this.objZalvovexButtonAtras1.Name = "objZalvovexButtonAtras1";
			this.objZalvovexButtonAtras1.ZalvovexVisible = true;
			this.objZalvovexButtonAtras1.Size = new System.Drawing.Size(48, 23);
			this.objZalvovexButtonAtras1.SoloLectura = false;
			this.objZalvovexButtonAtras1.TabIndex = 3;
			this.objZalvovexButtonAtras1.Text = "Volver";
			this.objZalvovexButtonAtras1.Click += new System.EventHandler(this.objZalvovexButtonAtras1_Click);
			// 
			// objZalvovexButtonAtras2
			// 
			this.objZalvovexButtonAtras2.Clave = false;
			this.objZalvovexButtonAtras2.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAtras2.Location = new System.Drawing.Point(8, 424);
			this.objZalvovexButtonAtras2.ModificableDiseño = true;
			this.objZalvovexButtonAtras2.ModificableHabilitado = true;
			this.objZalvovexButtonAtras2.ModificableVisible = true;
			this.objZalvovexButtonAtras2.Name = "objZalvovexButtonAtras2";
			this.objZalvovexButtonAtras2.ZalvovexVisible = true;
			this.objZalvovexButtonAtras2.Size = new System.Drawing.Size(48, 23);
			this.objZalvovexButtonAtras2.SoloLectura = false;
			this.objZalvovexButtonAtras2.TabIndex = 7;
			this.objZalvovexButtonAtras2.Text = "Volver";
			this.objZalvovexButtonAtras2.Click += new System.EventHandler(this.objZalvovexButtonAtras2_Click);
			// 
            // objErrorProviderGrid1
            // 
            this.objErrorProviderGrid1.ContainerControl = this;
			//
			// objErrorProviderGrid2
			// 
            this.objErrorProviderGrid2.ContainerControl = this;
			//
			// objZalvovexButtonBorrarLinea1
			// 
            this.objZalvovexButtonBorrarLinea1.Clave = false;
            this.objZalvovexButtonBorrarLinea1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBorrarLinea1.Location = new System.Drawing.Point(64, 40);
            this.objZalvovexButtonBorrarLinea1.ModificableDiseño = true;
            this.objZalvovexButtonBorrarLinea1.ModificableHabilitado = true;
            this.objZalvovexButtonBorrarLinea1.ModificableVisible = true;
            this.objZalvovexButtonBorrarLinea1.Name = "objZalvovexButtonBorrarLinea1";
            this.objZalvovexButtonBorrarLinea1.ZalvovexVisible = true;
            this.objZalvovexButtonBorrarLinea1.Size = new System.Drawing.Size(128, 24);
            this.objZalvovexButtonBorrarLinea1.SoloLectura = false;
            this.objZalvovexButtonBorrarLinea1.TabIndex = 38;
            this.objZalvovexButtonBorrarLinea1.Text = "Borrar Linea";
            this.objZalvovexButtonBorrarLinea1.Click += new System.EventHandler(this.objZalvovexButtonBorrarLinea1_Click);
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(936, 753);
            this.Controls.Add(this.objZalvovexButtonBorrarLinea1);
			this.Controls.Add(this.objZalvovexButtonAtras2);
			this.Controls.Add(this.objZalvovexButtonAtras1);
			this.Controls.Add(this.zalvovexLabel1);
			this.Controls.Add(this.zalvovexLabelRuta2);
			this.Controls.Add(this.objZalvovexTextEditorRutaGrid2);
            this.Controls.Add(this.objZalvovexTextEditorRutaGrid1);
			this.Controls.Add(this.objZalvovexButtonNuevaLinea2);
			this.Controls.Add(this.objZalvovexButtonNuevaLinea1);
			this.Controls.Add(this.objZalvovexWinGrid_2);
            this.Controls.Add(this.objZalvovexWinGrid_1);
            this.Name = "FormExploradorPresupuestos";
			this.Text = "Explorador de Presupuestos";
            this.Closed += new System.EventHandler(this.FormExploradorPresupuestos_Closed);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorRutaGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorRutaGrid2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

        #endregion


        #region Metodos Estaticos
        private ZalvovexWinGrid GridSuperior
        {
            get
            {
                return this.objZalvovexWinGrid_1;
            }
        }

        private ZalvovexWinGrid GridInferior
        {
            get
            {
                return this.objZalvovexWinGrid_2;
            }
        }

        /// <summary>
        /// Turns off cell and column selection and allows a single selected row with auto drag, so
        /// that dragging a row raises SelectionDrag and starts the drag to the other grid.
        /// </summary>
        private void InicializarLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            e.Layout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            e.Layout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.SingleAutoDrag;
        }

        /// <summary>
        /// Rebuilds a grid around its current DataTable after rows have been appended to it. An
        /// index other than 1 or 2 throws before any data is touched.
        /// </summary>
        private void EjecutarInitializeFormCorrecto(long iGrid)
        {
            string sRuta;
            if (iGrid == 1)
            {
                sRuta = objZalvovexTextEditorRutaGrid1.Text;
            }
            else if (iGrid == 2)
            {
                sRuta = objZalvovexTextEditorRutaGrid2.Text;
            }
            else
            {
                throw this.LanzarExcepcionGridIncorrecta();
            }

            DataTable objDataTableDestino = this.ObtenerDataTableCorrecta(iGrid);
            // The table was put into a DataSet by the previous layout. It has to be detached
            // first, or adding it to the new DataSet in InitializeForm_ExploradorBC3 would throw.
            objDataTableDestino.DataSet.Tables.Remove(objDataTableDestino);
            this.InitializeForm_ExploradorBC3(iGrid, objDataTableDestino);
        }

        private WelriTor.ZalvovexWinGrid ObtenerGridCorrecta(long iGrid)
        {
            if (iGrid == 1)
            {
                // Devolvemos el Grid superior. Grid número 1
                return this.GridSuperior;
            }
            else if (iGrid == 2)
            {
                // Devolvemos el Grid inferior. Grid número 2
                return this.GridInferior;
            }
            else
            {
                throw this.LanzarExcepcionGridIncorrecta();
            }
        }

        /// <summary>
        /// Lays out a grid with fixed Codigo, Descripcion, type, state, Obra and DenomObra columns;
        /// the Obra column gets a search button that ClickCellButton routes to
        /// BuscarDescripcionObra.
        /// </summary>
        private void InitializeForm_1(long iGrid, System.Data.DataTable objDataTable) 
        {
            this.ConfigurarErrorProviders();
            this.ActivarBotonesInsertar(true);

            ZalvovexWinGrid objZalvovexWinGridAfectada = this.ObtenerGridCorrecta(iGrid);
            string nombreTabla = objDataTable.TableName;
            System.Data.DataSet objDataSet = new System.Data.DataSet();
            objDataSet.Tables.Add(objDataTable);
            BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            ZalvovexGridClass objZalvovexGridClassAfectada = this.ObtenerOCrearZalvovexGridClassCorrecta(iGrid, ref objZalvovexWinGridAfectada, ref objDataSet, false, objBBDD, nombreTabla);
            objZalvovexGridClassAfectada = new ZalvovexGridClass(ref objZalvovexWinGridAfectada, ref objDataSet, false, objBBDD, new String[]{nombreTabla});
            objZalvovexGridClassAfectada.inicializarEventos();

            objZalvovexGridClassAfectada.InsertarColumnaGrid("Codigo", "Código", 80, 50, 140, 5, false, true, true, "Derecha", 0);
            objZalvovexGridClassAfectada.InsertarColumnaGrid("Descripcion", "Descripción", 200, 100, 400, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridClassAfectada.InsertarColumnaGrid("TipoBDPrecios", "Tipo BD precios", 100, 100, 700, 30, false, false, true, "Izquierda", 0);
            objZalvovexGridClassAfectada.InsertarColumnaGrid("Estado", "Estado", 100, 100, 200, 30, false, false, true, "Izquierda", 0);
            objZalvovexGridClassAfectada.InsertarColumnaGrid("Obra", "Obra", 100, 100, 700, 30, false, false, true, "Izquierda", 0);
            objZalvovexGridClassAfectada.InsertarColumnaGrid("DenomObra", "Denominación de Obra", 220, 100, 500, 30, false, true, true, "Izquierda", 0);
            objZalvovexGridClassAfectada.setBotonEditar("Obra", IxraRex.Imagenes.GetBotonBuscarConcreto());

            Infragistics.Win.ValueList objValueListTipoBDPrecios = new Infragistics.Win.ValueList();
            objValueListTipoBDPrecios.ValueListItems.Add("Maestra");
            objValueListTipoBDPrecios.ValueListItems.Add("Particular");
            objZalvovexGridClassAfectada.setCombo("TipoBDPrecios", objValueListTipoBDPrecios);

            Infragistics.Win.ValueList objValueListEstado = new Infragistics.Win.ValueList();
            objValueListEstado.ValueListItems.Add("Abiertas");
            objValueListEstado.ValueListItems.Add("Activas");
            objValueListEstado.ValueListItems.Add("Cerradas");
            objValueListEstado.ValueListItems.Add("Todas");
            objZalvovexGridClassAfectada.setCombo("Estado", objValueListEstado);

            objZalvovexGridClassAfectada.RefrescarGrid();
            // Needs at least two rows after the refresh. Row 0 gets a fixed Maestra type and a
            // locked Estado; row 1 gets Abiertas and a locked type.
            objZalvovexWinGridAfectada.Rows[0].Cells["Estado"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            objZalvovexWinGridAfectada.Rows[1].Cells["TipoBDPrecios"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            objZalvovexWinGridAfectada.Rows[1].Cells["Estado"].Value = "Abiertas";
            objZalvovexWinGridAfectada.Rows[0].Cells["TipoBDPrecios"].Value = "Maestra";
        }


        private void InitializeForm_2(long iGrid)
        {
            ZalvovexWinGrid objZalvovexWinGridAfectada = this.ObtenerGridCorrecta(iGrid);
        }

        private void InitializeForm_3(long iGrid)
        {
            ZalvovexWinGrid objZalvovexWinGridAfectada = this.ObtenerGridCorrecta(iGrid);
        }

        private void InitializeForm_4(long iGrid)
        {
            ZalvovexWinGrid objZalvovexWinGridAfectada = this.ObtenerGridCorrecta(iGrid);
        }

        private void InitializeForm_5(long iGrid)
        {
            ZalvovexWinGrid objZalvovexWinGridAfectada = this.ObtenerGridCorrecta(iGrid);
        }

        /// <summary>
        /// Central layout step, called by the constructor, both double-click handlers, the back
        /// button and EjecutarInitializeFormCorrecto. The table passed in must not belong to any
        /// DataSet. Its TableName decides which columns are shown.
        /// </summary>
        private void InitializeForm_ExploradorBC3(long iGrid, System.Data.DataTable objDataTable)
        {
            this.ConfigurarErrorProviders();
            this.ActivarBotonesInsertar(true);

            ZalvovexWinGrid objZalvovexWinGridAfectada = this.ObtenerGridCorrecta(iGrid);
            string nombreTabla = objDataTable.TableName;
            System.Data.DataSet objDataSet = new System.Data.DataSet();
            objDataSet.Tables.Add(objDataTable);
            BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            ZalvovexGridClass objZalvovexGridClassAfectada = new ZalvovexGridClass(ref objZalvovexWinGridAfectada, ref objDataSet, false, objBBDD, new String[] { nombreTabla });
            // ObtenerGridCorrecta has already thrown for any index other than 1 or 2, so the else
            // branch only ever stores grid 2's class.
            if (iGrid == 1)
            {
                this.objZalvovexGridClassGrid1 = objZalvovexGridClassAfectada;
            }
            else
            {
                this.objZalvovexGridClassGrid2 = objZalvovexGridClassAfectada;
            }
            objZalvovexGridClassAfectada.inicializarEventos();

            // Explorador names its tables INICIO, MAESTRAS, MAESTRA or CENTINELA; each name gets
            // its own column set, and any other name gets no columns and a message.
            if (nombreTabla.Equals("INICIO"))
            {
                objZalvovexGridClassAfectada.InsertarColumnaGrid("CODIGO", "Codigo", 50, 50, 400, 5, false, false, true, "Izquierda", 0);
                objZalvovexGridClassAfectada.InsertarColumnaGrid("DESCRIPCION", "Descripción", 200, 100, 400, 5, false, false, true, "Izquierda", 0);
                objZalvovexGridClassAfectada.InsertarColumnaGrid("TIPO_BD_PRECIOS", "Tipo Base de Precios", 250, 100, 400, 10, false, false, true, "Izquierda", 0);
                objZalvovexGridClassAfectada.InsertarColumnaGrid("ESTADO", "Estado", 100, 100, 400, 8, false, false, true, "Izquierda", 0);
                objZalvovexGridClassAfectada.InsertarColumnaGrid("OBRA", "Obra", 50, 50, 140, 5, false, false, true, "Derecha", 0);

                Infragistics.Win.ValueList objValueListTipoBDPrecios = new Infragistics.Win.ValueList();
                // Each ValueListItem stores the first value in the data and displays the second,
                // so the cell keeps MAESTRA while the user sees the long text.
                objValueListTipoBDPrecios.ValueListItems.Add("MAESTRA", "Base de Datos de Precios Maestra");
                objValueListTipoBDPrecios.ValueListItems.Add("PARTICULAR", "Base de Datos de Precios Particular");
                objZalvovexGridClassAfectada.setCombo("TIPO_BD_PRECIOS", objValueListTipoBDPrecios);

                Infragistics.Win.ValueList objValueListEstado = new Infragistics.Win.ValueList();
                objValueListEstado.ValueListItems.Add("ABIERTAS", "Abiertas");
                objValueListEstado.ValueListItems.Add("ACTIVAS", "Activas");
                objValueListEstado.ValueListItems.Add("CERRADAS", "Cerradas");
                objValueListEstado.ValueListItems.Add("TODAS", "Todas");
                objZalvovexGridClassAfectada.setCombo("ESTADO", objValueListEstado);
            }
            else if (nombreTabla.Equals("MAESTRAS"))
            {
                objZalvovexGridClassAfectada.InsertarColumnaGrid("CODIGO", "Código", 200, 100, 400, 10, false, false, true, "Derecha", 0);
                objZalvovexGridClassAfectada.InsertarColumnaGrid("CODIGO_BD_PRECIOS","Código BD Precios",80,100,400,100,false,false,true,"Derecha",0);
                objZalvovexGridClassAfectada.InsertarColumnaGrid("BD_PRECIOS","Bases Datos Precios",200,100,400,100,false,false,true,"Derecha",0);
                objZalvovexGridClassAfectada.InsertarColumnaGrid("TIPO_BD_PRECIOS","Tipo BD Precios",80,50,140,100,false,false,true,"Derecha",0);
                
                
            }
            else if (nombreTabla.Equals("MAESTRA"))
            {
                objZalvovexGridClassAfectada.InsertarColumnaGrid("CODIGO","Maestra",200,100,400,10,false,false,false,"Derecha",0);
                objZalvovexGridClassAfectada.InsertarColumnaGrid("CODIGO_BD_PRECIOS","Código Base Maestra",200,100,400,10,false,false,false,"Derecha",0);
                objZalvovexGridClassAfectada.InsertarColumnaGrid("CODIGO_ELEMENTO","Código Elemento",200,100,400,10,false,false,false,"Derecha",0);
                objZalvovexGridClassAfectada.InsertarColumnaGrid("CODIGO_RELACION","Codigo",200,100,400,10,false,false,true,"Derecha",0);
                objZalvovexGridClassAfectada.InsertarColumnaGrid("CODIGO_PADRE","Código Padre",200,100,400,10,false,false,true,"Derecha",0);
                objZalvovexGridClassAfectada.InsertarColumnaGrid("IDENTIFICADOR","Identificador",200,100,400,10,false,false,true,"Derecha",0);
                objZalvovexGridClassAfectada.InsertarColumnaGrid("TIPO_ELEMENTO","Tipo Elemento",200,100,400,10,false,false,true,"Derecha",0);
                objZalvovexGridClassAfectada.InsertarColumnaGrid("TIPO_UNIDAD","Tipo Unidad",200,100,400,10,false,false,true,"Derecha",0);
                objZalvovexGridClassAfectada.InsertarColumnaGrid("DESCRIPCION","Descripción",200,100,400,10,false,false,true,"Derecha",0);
                objZalvovexGridClassAfectada.InsertarColumnaGrid("CANTIDAD","Cantidad",200,100,400,10,false,false,true,"Derecha",0);
                objZalvovexGridClassAfectada.InsertarColumnaGrid("PRECIO","Precio",200,100,400,10,false,false,true,"Derecha",0);
                objZalvovexGridClassAfectada.InsertarColumnaGrid("IMPORTE","Importe",200,100,400,10,false,false,true,"Derecha",0);
                
                
            }
            else if (nombreTabla.Equals("CENTINELA")) 
            {
                objZalvovexGridClassAfectada.InsertarColumnaGrid("CODIGO", "Codigo", 200, 100, 400, 5, false, false, true, "Izquierda", 0);
                objZalvovexGridClassAfectada.InsertarColumnaGrid("DESCRIPCION", "Descripcion", 200, 100, 400, 5, false, false, true, "Izquierda", 0);

            }
            else
            {
                // No column set matches this table name; the grid is still refreshed below with no
                // columns defined.
                ZalvovexMessageBox.Show("Julián: Creo que estoy en problemas - Ver getEstructuraElementosHijos");
            }

            objZalvovexGridClassAfectada.RefrescarGrid();
            // Expects the INICIO table to have at least two rows. The values written here live in
            // the grid cells, which getFilaActivaGrid reads. So row 0's MAESTRA is the value
            // objZalvovexWinGrid_1_DoubleClick checks before it lets an INICIO row descend.
            if (nombreTabla.Equals("INICIO"))
            {
                objZalvovexWinGridAfectada.Rows[0].Cells["ESTADO"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                objZalvovexWinGridAfectada.Rows[1].Cells["TIPO_BD_PRECIOS"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

                objZalvovexWinGridAfectada.Rows[0].Cells["TIPO_BD_PRECIOS"].Value = "MAESTRA";
                objZalvovexWinGridAfectada.Rows[1].Cells["ESTADO"].Value = "ABIERTAS";
                (iGrid == 1 ? this.objZalvovexTextEditorRutaGrid1 : this.objZalvovexTextEditorRutaGrid2).Text = "Explorador Bases de Precios y Presupuestos. Pantalla Inicial";
            }
            
        }

        /// <summary>
        /// Método que comprueba la inserción correcta
        /// de los registros en la Grid
        /// </summary>
        /// <returns></returns>
        private bool ComprobacionesErrorProvider() 
        {
            // Uses the non-short-circuit & so both grids are validated and both ErrorProviders
            // updated even when grid 1 already fails.
            return ValidarGrid(1) & ValidarGrid(2);
        }

        /// <summary>
        /// Método que comprueba la inserción correcta de los registros en la Grid.
        /// </summary>
        /// <param name="iGrid">Grid ha validar</param>
        /// <returns></returns>
        private bool ValidarGrid(long iGrid) 
        {
            ZalvovexWinGrid objZalvovexWinGridAfectada = this.ObtenerGridCorrecta(iGrid);

            // Variables necesarias para la comprobación de erroneas
            bool bResultado = true;
            string sResult = "";

            // Recoger número de líneas totales
            int numLines = 0;
            int contErrors = 0;
            

            // Rows are numbered from 1 in the messages. For example, a bad code in the third row
            // adds "Fila 3  Columna "Código de obra": ... Código inválido". Rows with a DBNull
            // Obra are skipped.
            foreach (UltraGridRow row in objZalvovexWinGridAfectada.Rows)
            {
                numLines++;
                contErrors = 0;

                // 2 - Comprobar el código remoto
                if (row.Cells["Obra"].Value != System.DBNull.Value)
                {
                    // Each non-null code costs one existence query against the main connection,
                    // with surrounding spaces trimmed first.
                    if (!VelvoRia.SQLOrathor.Tablas.Obra.Existe(row.Cells["Obra"].Text.Trim(), BBDDOrathor.GetConexionPrincipal()))
                    {
                        contErrors++;
                        sResult += "Fila " + Convert.ToString(numLines) + "  Columna \"Código de obra\": " + row.Cells["Obra"].Text.Trim() + " Código inválido\n";
                    }
                }
            }

            // Comprobamos si hemos tenido algún error en la grid
            if (!sResult.Equals(""))
            {
                // All row messages are joined into one text and attached to the whole grid
                // control, not to single cells.
                this.ObtenerErrorProviderCorrecto(iGrid).SetError(objZalvovexWinGridAfectada, sResult);
                bResultado = false;
            }
            else
            {
                // Si el resultado es correcto ponemos el error a nulo
                LimpiarErrorGrid(iGrid);
            }
            return bResultado;
        }

        /// <summary>
        /// Método que limpia los errores de la grid específicada.
        /// </summary>
        /// <param name="iGrid"></param>
        private void LimpiarErrorGrid(long iGrid) 
        {
            // An empty message removes the ErrorProvider icon from the grid.
            ObtenerErrorProviderCorrecto(iGrid).SetError(this.ObtenerGridCorrecta(iGrid), "");
        }
        #endregion
                        
        #region Eventos


        private void objZalvovexWinGrid_1_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            this.InicializarLayout(sender,e);
        }

        /// <summary>
        /// Decides whether the active row of grid 1 may descend, then replaces grid 1's table with
        /// the children. An INICIO row descends only when its DESCRIPCION is the price databases
        /// text and its type is MAESTRA. Rows whose CODIGO is the price databases text or MAESTRA
        /// always descend. Every other case shows a specific message and then the general one at
        /// the end.
        /// </summary>
        private void objZalvovexWinGrid_1_DoubleClick(object sender, System.EventArgs e)
        {
            BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            System.Data.DataTable objDataTablePadre = new System.Data.DataTable();
            System.Data.DataTable objDataTableHijos = new System.Data.DataTable();
            
            string sINICIO = "INICIO";
            string sBASESPRECIOS = "BASES de DATOS de PRECIOS";
            string sPRESUPUESTOS = "PRESUPUESTOS";
            string sMAESTRA = "MAESTRA";
            string sPARTICULAR = "PARTICULAR";
            
            try
            {
                // Any failure while reading the row, such as there being no active row, is treated
                // as a null row.
                objDataTablePadre = getFilaActivaGrid(objZalvovexWinGrid_1, objDataTable1);
            }
            catch
            {
                objDataTablePadre = null;
            }
            
            bool bAccion = true;

            if (objDataTablePadre == null)
            {
                ZalvovexMessageBox.Show("Fila Seleccionada Nula - No puedo obtener sus hijos");
                bAccion = false;
            }
            else if (objDataTablePadre.Rows.Count == 0)
            {
                ZalvovexMessageBox.Show("Fila Seleccionada Sin Registros - No puedo obtener sus hijos");
                bAccion = false;
            }
            else if (objDataTablePadre.Rows[0]["CODIGO"].Equals(sINICIO))
            {
                if (objDataTablePadre.Rows[0]["DESCRIPCION"].Equals(sBASESPRECIOS))
                {
                    if (objDataTablePadre.Rows[0]["TIPO_BD_PRECIOS"].Equals(sMAESTRA))
                    {
                        bAccion = true;
                    }
                    else if(objDataTablePadre.Rows[0]["TIPO_BD_PRECIOS"].Equals(sPARTICULAR))
                    {
                        bAccion = false;
                        ZalvovexMessageBox.Show("BASE de DATOS de PRECIOS PARTICULAR: NO ir a hijos");
                    }
                    else
                    {
                        bAccion = false;
                        ZalvovexMessageBox.Show("Una BASE de DATOS de PRECIOS debe ser: MAESTRA o PARTICULAR. ¿ERROR?");
                    }
                }
                else if (objDataTablePadre.Rows[0]["DESCRIPCION"].Equals(sPRESUPUESTOS))
                {
                    bAccion = false;
                    ZalvovexMessageBox.Show("Un PRESUPUESTO: NO ir a hijos");
                }
                else
                {
                    bAccion = false;
                    ZalvovexMessageBox.Show("En INICIO o es BASE de DATOS de PRECIOS o es PRESUPUESTOS. ¿ERROR?");
                }
            }
            else if (objDataTablePadre.Rows[0]["CODIGO"].Equals(sBASESPRECIOS)) 
            {
                bAccion = true;
            }
            else if (objDataTablePadre.Rows[0]["CODIGO"].Equals(sMAESTRA))
            {
                bAccion = true;
            }
            else
            {
                bAccion = false;
                ZalvovexMessageBox.Show("NO estipulado aun este CODIGO - No es INICIO");
            }
            

            if (bAccion)
            {
                objDataTableHijos = Explorador.getEstructuraElementosHijos(objBBDD, objDataTablePadre);
                // When there are no children, the grid keeps its current table and is not rebuilt.
                if (objDataTableHijos.Rows.Count == 0)
                {
                    ZalvovexMessageBox.Show("Doble click en el GRID. NO tiene hijos. No desciende mas.");
                    return;
                }
                // The old table is dropped; going back up relies on Explorador rebuilding the
                // parents from the active row.
                objDataTable1 = objDataTableHijos;
                InitializeForm_ExploradorBC3(1, objDataTable1); 
            }
            else
            {
                ZalvovexMessageBox.Show("NO definida accion de navegacion NO implementada aun o NO corresponde!!!");
            }
        }

        /// <summary>
        /// Moves grid 1 one level up. The one-row table is a clone of objDataTable1, so its
        /// TableName is the name of the level currently shown, and INICIO is treated as the root.
        /// With no active row or an empty result nothing happens and no message is shown.
        /// </summary>
        private void objZalvovexButtonAtras1_Click(object sender, System.EventArgs e)
        {
            BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            System.Data.DataTable objDataTableOru = new System.Data.DataTable();

            try
            {
                objDataTableOru = getFilaActivaGrid(objZalvovexWinGrid_1, objDataTable1);
            }
            catch
            {
                objDataTableOru = null;
            }
            if (objDataTableOru != null && objDataTableOru.Rows.Count != 0)
            {
                if (objDataTableOru.TableName == "INICIO")
                {
                    ZalvovexMessageBox.Show("Volver -> Estoy en la raiz NO me muevo");
                    return;
                }
                // Explorador derives the parent level from the active row's values, so a row must
                // be selected for the back button to work.
                objDataTable1 = Explorador.getEstructuraElementosPadres(objBBDD, objDataTableOru);
                InitializeForm_ExploradorBC3(1, objDataTable1);
            }
        }

        private void oldobjZalvovexButtonAtras1_Click(object sender, System.EventArgs e)
        {
            string sINICIO = "INICIO";
        }

        private void objZalvovexWinGrid_1_AfterRowInsert
        (object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            ZalvovexMessageBox.Show("Fila Insertada");
        }

        /// <summary>
        /// The payload is the row collection that either grid's SelectionDrag puts on the drag, so
        /// rows can be dropped onto the same grid they came from as well as onto the other one.
        /// </summary>
        private void objZalvovexWinGrid_1_DragDrop
        (object sender, System.Windows.Forms.DragEventArgs e) 
        {
			// Colocar la información obtenida
			CopiarFilas(1L, (Infragistics.Win.UltraWinGrid.SelectedRowsCollection)e.Data.GetData(typeof(Infragistics.Win.UltraWinGrid.SelectedRowsCollection)));
            ZalvovexMessageBox.Show("Fila Arrastrada");
        }


        private void objZalvovexWinGrid_1_SelectionDrag(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Starts the drag with the selected rows as data. Nothing in this form removes the
            // source rows after a Move.
            GridSuperior.DoDragDrop(GridSuperior.Selected.Rows, DragDropEffects.Move);
        }

        private void objZalvovexWinGrid_1_DragOver
        (object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Every drag over the grid is accepted as a Move whatever its payload; the drop
            // handler expects a SelectedRowsCollection.
            e.Effect = DragDropEffects.Move;
        }

        private void objZalvovexWinGrid_1_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Only the Obra column reacts; BuscarDescripcionObra checks the column key itself.
            this.BuscarDescripcionObra(1L, sender, e);
        }

        private void objZalvovexWinGrid_1_AfterExitEditMode
            (object sender, System.EventArgs e)
        {
        }

        private void objZalvovexWinGrid_1_AfterRowsDeleted
        (object sender, System.EventArgs e) 
        {
            // La línea se ha borrado
            ZalvovexMessageBox.Show("Fila borrada");
        }




        private void objZalvovexWinGrid_2_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            this.InicializarLayout(sender, e);
        }

        /// <summary>
        /// Descends grid 2 using different columns from grid 1: Categoria and Nivel, compared with
        /// the long display text of a Maestra base. An INICIO row must be of that category. A row
        /// at Maestra level must not be UNITARIO. Unlike grid 1, children are loaded even when
        /// there are none.
        /// </summary>
        private void objZalvovexWinGrid_2_DoubleClick(object sender, System.EventArgs e)
        {
            BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            System.Data.DataTable objDataTablePadre = new System.Data.DataTable();
            System.Data.DataTable objDataTableHijos = new System.Data.DataTable();
            string sINICIO = "INICIO";
            string sMAESTRA = "Base de Datos de Precios Maestra";

            try
            {
                objDataTablePadre = getFilaActivaGrid(objZalvovexWinGrid_2, objDataTable2);
            }
            catch
            {
                objDataTablePadre = null;
            }

            if (objDataTablePadre == null)
            {
                ZalvovexMessageBox.Show("Fila Seleccionada Nula - No puedo obtener sus hijos");
                return;
            }
            else if (objDataTablePadre.Rows.Count == 0)
            {
                ZalvovexMessageBox.Show("Fila Seleccionada Sin Registros - No puedo obtener sus hijos");
                return;
            }
            else if (objDataTablePadre.Rows[0]["CODIGO"].Equals(sINICIO))
            {
                if (objDataTablePadre.Rows[0]["Categoria"].Equals(sMAESTRA))
                {
                }
                else
                {
                    ZalvovexMessageBox.Show("NO estipulado aun esta Categoria - No es Maestra");
                    return;
                }
                // Records where grid 2 now stands: root parent "I", the chosen code and the BASE
                // kind.
                sgCodigoPadre = "I";
                sgCodigo = System.Convert.ToString(objDataTablePadre.Rows[0]["Codigo"]);
                sgBaseOPresupuesto = "BASE";

            }
            else if (objDataTablePadre.Rows[0]["Nivel"].Equals(sMAESTRA))
            {
                if (objDataTablePadre.Rows[0]["Categoria"].Equals("UNITARIO"))
                {
                    ZalvovexMessageBox.Show("UNITARIO - No puede tener Descendencia");
                    return;
                }
                else
                {
                    // Keeps the relation code of the row being entered as the new parent code.
                    sgCodigoPadre = System.Convert.ToString(objDataTablePadre.Rows[0]["Codigo_Base_Relacion_Elemento"]);
                }
            }
            else
            {
                ZalvovexMessageBox.Show("NO estipulado aun este Nivel - No es Inicio Ni Maestra");
                return;
            }

            objDataTableHijos = Explorador.getEstructuraElementosHijos(objBBDD, objDataTablePadre);
            objDataTable2 = objDataTableHijos;
            // Layout runs first and the route is written after it, so the text from sGetRuta
            // replaces anything the layout put into grid 2's route editor.
            InitializeForm_ExploradorBC3(2, objDataTable2);

            //Gestion de la RUTA
            this.objZalvovexTextEditorRutaGrid2.Text = Explorador.sGetRuta(objBBDD, objDataTablePadre);
        }

        private void objZalvovexWinGrid_2_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
        }

        private void objZalvovexWinGrid_2_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void objZalvovexButtonAtras2_Click(object sender, System.EventArgs e)
        {
        }

        private void objZalvovexWinGrid_2_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
        }

        private void objZalvovexWinGrid_2_DragDrop
            (object sender, System.Windows.Forms.DragEventArgs e) 
        {
			// Colocar la información obtenida
			CopiarFilas(2L, (Infragistics.Win.UltraWinGrid.SelectedRowsCollection)e.Data.GetData(typeof(Infragistics.Win.UltraWinGrid.SelectedRowsCollection)));
        }


        private void objZalvovexWinGrid_2_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }


        private void objZalvovexWinGrid_2_SelectionDrag(object sender, System.ComponentModel.CancelEventArgs e)
        {
            GridInferior.DoDragDrop(GridInferior.Selected.Rows, DragDropEffects.Move);
        }

        private void objZalvovexWinGrid_2_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
        }

        private void objZalvovexWinGrid_2_AfterExitEditMode(object sender, System.EventArgs e)
        {
        }
                
        /// <summary>
        /// Returns the exception instead of throwing it so that callers can write "throw", which
        /// lets value-returning methods end every path without a dummy return.
        /// </summary>
        private System.Exception LanzarExcepcionGridIncorrecta()
        {
            return new Exception("Se ha especificado incorrectamente la referencia a la Grid.");
        }

        /// <summary>
        /// Returns the live field, so changes made through the result, such as appended rows,
        /// affect the data bound to that grid.
        /// </summary>
        private DataTable ObtenerDataTableCorrecta(long iGrid) 
        {
            if (iGrid == 1)
            {
                return this.objDataTable1;
            }
            else if (iGrid == 2)
            {
                return this.objDataTable2;
            }
            else
            {
                throw this.LanzarExcepcionGridIncorrecta();
            }
        }

        /// <summary>
        /// Método que recive todos los datos necesarios
        /// para instanciar un ZalvovexGridClass o devuelve
        /// el objetoto ya instanciado.
        /// </summary>
        /// <param name="iGrid"></param>
        /// <param name="objZalvovexWinGridAfectada"></param>
        /// <param name="objDataSet"></param>
        /// <param name="AutoFitColumns"></param>
        /// <param name="objBBDD"></param>
        /// <param name="sNombreTabla"></param>
        /// <returns></returns>
        private ZalvovexGridClass ObtenerOCrearZalvovexGridClassCorrecta
        (long iGrid, ref ZalvovexWinGrid objZalvovexWinGridAfectada, ref System.Data.DataSet objDataSet,
        bool AutoFitColumns, BBDD objBBDD, string sNombreTabla)
        {
            if (iGrid == 1)
            {
                if (this.objZalvovexGridClassGrid1 == null)
                {
                    this.objZalvovexGridClassGrid1 = new ZalvovexGridClass(ref objZalvovexWinGridAfectada, ref objDataSet, AutoFitColumns, objBBDD, new String[] { sNombreTabla });
                }
                return this.objZalvovexGridClassGrid1;
            }
            else if (iGrid == 2)
            {
                if (this.objZalvovexGridClassGrid2 == null)
                {
                    this.objZalvovexGridClassGrid2 = new ZalvovexGridClass(ref objZalvovexWinGridAfectada, ref objDataSet, AutoFitColumns, objBBDD, new String[] { sNombreTabla });
                }
                return this.objZalvovexGridClassGrid2;
            }
            else
            {
                throw this.LanzarExcepcionGridIncorrecta();
            }
        }

        /// <summary>
        /// Each grid has its own ErrorProvider, so validating one grid never clears the other's
        /// icon.
        /// </summary>
        private ErrorProvider ObtenerErrorProviderCorrecto(long iGrid)
        {
            if (iGrid == 1)
            {
                return this.objErrorProviderGrid1;
            }
            else if (iGrid == 2)
            {
                return this.objErrorProviderGrid2;
            }
            else
            {
                throw this.LanzarExcepcionGridIncorrecta();
            }
        }

        /// <summary>
        /// Turns each dragged row into an object array in cell order and appends it to the target
        /// grid's DataTable. The target's columns must therefore match the source grid's cells in
        /// count, order and type. For example, a row dragged from a grid showing INICIO onto
        /// another grid showing INICIO adds its five values.
        /// </summary>
        private void CopiarFilas
            (long iGridDestino, SelectedRowsCollection SelRows)
        {
            ArrayList ar = new ArrayList();
			int iMax;
			Object objObjeto;
			int iIndiceFila;


			foreach (UltraGridRow objFilaGrid in SelRows)
			{
				iMax = objFilaGrid.Cells.Count - 1;
				for (iIndiceFila = 0; iIndiceFila <= iMax; iIndiceFila++)
				{
					objObjeto = objFilaGrid.Cells[iIndiceFila].Value;
					ar.Add(objObjeto);
				}
                // DataRowCollection.Add with an object array fills columns by position; more
                // values than columns throws.
                this.ObtenerDataTableCorrecta(iGridDestino).Rows.Add(ar.ToArray());

                // The grid is rebuilt after every appended row, which detaches the table and
                // creates a new DataSet and grid class each time.
                EjecutarInitializeFormCorrecto(iGridDestino);
			}
        }

        /// <summary>
        /// Places each grid's error icon at its top-right corner with 2 pixels of padding; called
        /// on every layout and repeating it has no further effect.
        /// </summary>
        private void ConfigurarErrorProviders() 
        {
            this.objErrorProviderGrid1.SetIconAlignment(this.GridSuperior, ErrorIconAlignment.TopRight);
            this.objErrorProviderGrid1.SetIconPadding(this.GridSuperior, 2);
            this.objErrorProviderGrid2.SetIconAlignment(this.GridInferior, ErrorIconAlignment.TopRight);
            this.objErrorProviderGrid2.SetIconPadding(this.GridInferior, 2); 
        }

        private void ActivarBotonesInsertar(bool bEstado)
        {
            this.objZalvovexButtonNuevaLinea1.Enabled = bEstado;
            this.objZalvovexButtonNuevaLinea2.Enabled = bEstado;
        }

        /// <summary>
        /// Función que devuelve la fila activa del Grid
        /// </summary>
        /// <param name="objZalvovexWinGrid"></param>
        /// <param name="objDataTable"></param>
        /// <returns></returns>
        private System.Data.DataTable getFilaActivaGrid(ZalvovexWinGrid objZalvovexWinGrid, System.Data.DataTable objDataTable) 
        {
            // Clone copies the schema and TableName but no rows, so the result is a one-row table
            // with the same name as the level shown, which Explorador and the back button depend
            // on.
            System.Data.DataTable objDataTableFila = objDataTable.Clone();
            // Throws when the grid has no active row; every caller catches that and treats the row
            // as null.
            Infragistics.Win.UltraWinGrid.UltraGridRow row = objZalvovexWinGrid.Rows[objZalvovexWinGrid.ActiveRow.Index];
            ArrayList ar = new ArrayList();
            foreach (System.Data.DataColumn col in objDataTableFila.Columns)
            {
                // Cells are looked up by each DataColumn's Caption, which is the ColumnName unless
                // a caption was set, so grid keys and column names must match.
                ar.Add(row.Cells[col.Caption].Value);
            }
            objDataTableFila.Rows.Add(ar.ToArray());
            return objDataTableFila;
        }

        /// <summary>
        /// Opens the shared Obras search for the Obra column, compared without case. The first
        /// result row gives the code in column 0 and the description in column 1, both trimmed into
        /// Obra and DenomObra. An empty result leaves both cells unchanged.
        /// </summary>
        private void BuscarDescripcionObra(long iGrid, object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            ZalvovexWinGrid objZalvovexWinGridAfectada = this.ObtenerGridCorrecta(iGrid);
            if (e.Cell.Column.Key.ToUpper().Equals("OBRA"))
            {
                System.Data.DataTable result = Busquedas.Obras();
                if (result.Rows.Count > 0)
                {
                    objZalvovexWinGridAfectada.Rows[e.Cell.Row.Index].Cells["Obra"].Value = Convert.ToString(result.Rows[0][0]).Trim();
                    objZalvovexWinGridAfectada.Rows[e.Cell.Row.Index].Cells["DenomObra"].Value = Convert.ToString(result.Rows[0][1]).Trim();
                }
            }
        }

        /// <summary>
        /// Fills DenomObra from the code typed into the active row's Obra cell and clears it when
        /// the code does not exist. It needs an active cell and active row.
        /// </summary>
        private void BuscarDescripcionObraPorCodigo(long iGrid, object sender, System.EventArgs e) 
        {
            ZalvovexWinGrid objZalvovexWinGridAfectada = this.ObtenerGridCorrecta(iGrid);
            if (objZalvovexWinGridAfectada.ActiveCell.Column.Key == "Obra" && objZalvovexWinGridAfectada.ActiveRow.Cells["Obra"].Value != System.DBNull.Value)
            {

                if (VelvoRia.SQLOrathor.Tablas.Obra.Existe(objZalvovexWinGridAfectada.ActiveRow.Cells["Obra"].Text.Trim(), BBDDOrathor.GetConexionPrincipal()))
                {
                    objZalvovexWinGridAfectada.ActiveRow.Cells["DenomObra"].Value = VelvoRia.SQLOrathor.Tablas.Obra.Descripcion(objZalvovexWinGridAfectada.ActiveRow.Cells["Obra"].Text.Trim(), BBDDOrathor.GetConexionPrincipal());
                }
                else
                {
                    objZalvovexWinGridAfectada.ActiveRow.Cells["DenomObra"].Value = "";
                }
            }
        }
        #endregion


        private void FormExploradorPresupuestos_Closed(object sender, System.EventArgs e)
        {
            // Passes the form's Name so the presupuestos module can release its reference to this
            // window.
            ORATHOR.Comunicacion.ModuloPresupuestosObra.PresupuestosObra.LiberarReferencia(this.Name);
        }

        /// <summary>
        /// objZalvovexGridClassGrid1 is set by InitializeForm_ExploradorBC3 each time grid 1 is laid
        /// out, which the constructor always does.
        /// </summary>
        private void objZalvovexButtonNuevaLinea1_Click(object sender, System.EventArgs e)
        {
            this.objZalvovexGridClassGrid1.CrearFilaVacia();
        }

        private void objZalvovexButtonBorrarLinea1_Click(object sender, System.EventArgs e)
        {
            BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            bool bResultado = false;
            System.Data.DataTable objDataTablePadre = new System.Data.DataTable();
            try
            {
                // If reading the active row fails, null is passed on to Explorador instead of
                // stopping here.
                objDataTablePadre = getFilaActivaGrid(objZalvovexWinGrid_1, objDataTable1);
            }
            catch
            {
                objDataTablePadre = null;
            }

            // Only the outcome is reported; grid 1 is not reloaded after the deletion.
            bResultado = Explorador.bEliminarEstructuraElemento(objBBDD, objDataTablePadre);
            if (bResultado)
            {
                ZalvovexMessageBox.Show("BOTON BORRAR VERDADERO");
            }
            else
            {
                ZalvovexMessageBox.Show("BOTON BORRAR FALSO");
            }
        }

        //! ##   METODOS DE LA INTERFAZ IScreenId

        public void setScreenId()
        {
            // Appends the screen identifier's text to the window title; it is called once from the
            // constructor, and each further call would append it again.
            var si = new VelvoRia.WinForms.Util.ScreenId("12", "1200187");
            Text += si;
        }
    }
}
