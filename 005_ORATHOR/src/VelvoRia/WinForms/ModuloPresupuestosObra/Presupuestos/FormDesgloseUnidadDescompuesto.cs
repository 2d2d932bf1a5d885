/*
 * Shows, edits and totals the measurement lines (Unidad objects) of one decomposed item of a
 * budget. The constructor copies the item's five keys, reads the item's lines into a container
 * bound to a grid, builds the columns, shows the total and attaches a Copy/Paste context menu.
 * Each insert, cell edit, user deletion or paste then recalculates the total in the read-only
 * editor below the grid. Copy turns the selected lines into a Base64 string under a custom
 * clipboard format. Paste reads that string back through a binder that limits the allowed types,
 * then rekeys each line to this item. The caller collects the lines that are not deleted through
 * getDesgloseUnidades.
 */
#region NameSpaces

using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.Interfaces.Util;
using IxraRex;
using Zalvovex.WinForms.Util;
using VelvoRia.Core;
using System.Data;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security;
using VelvoRia.LogicaNegocio;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.IO;
using VelvoRia.WinForms.Util;
using WelriTor;

#endregion

namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
	public class FormDesgloseUnidadDescompuesto : FormKey, IScreenId
	{

        #region Members

        /// <summary>
        /// Used both as the menu item captions and as the values OptionClick compares the clicked
        /// item's Text against, so a caption and its branch always change together.
        /// </summary>
        const string STR_COPIAR = "Copiar";
        const string STR_PEGAR = "Pegar";
        /// <summary>
        /// Clipboard format name under which Copy stores the Base64 string; MouseDown and Paste
        /// look for data under this same name.
        /// </summary>
        const string STR_KEY_CLIPBOARD = "List<Unidad>";

		/// <summary>
		/// Core passed in by the caller: it reads the lines, creates new Unidad objects and
		/// containers, and is also handed to the grid manager.
		/// </summary>
		private Core.ICore objCore;

		private ZalvovexUltraGridManager objUltraGridManager;
		/// <summary>
		/// Lines of this item. Lines with state Deleted are still enumerated here, which is why
		/// CalcularCantidad and getDesgloseUnidades test PersistenceState.
		/// </summary>
		private Core.BusinessContainer<Unidad> objUnidadContainer;

		private ZalvovexButton objZalvovexButtonInsertar;
		private ZalvovexButton objZalvovexButtonRefrescar;
		private ZalvovexButton objZalvovexButtonConfirmar;
		private ZalvovexWinGrid objZalvovexWinGrid_DesgloseUnidadesDescompuestos;
		private ZalvovexGroupBox objZalvovexGroupBoxTotal;
		private ZalvovexCurrencyEditor objZalvovexCurrencyEditorCantidad;
		private ZalvovexLabel objZalvovexLabelCantidad;
		private System.ComponentModel.IContainer components;

		private decimal dTotal;

		/// <summary>
		/// Decides whether the grid columns are read-only and whether the Insert and Confirm
		/// buttons are enabled on Load.
		/// </summary>
		private bool bEditar;
		/// <summary>
		/// Set only by F2; FormClosing reads it to tell a confirmed close from any other.
		/// </summary>
		private bool bOK;

        //Prescisión en los importes para el cáculo de totales
        private int iPrecision;

		private ZalvovexGroupBox zalvovexGroupBox1;

		#endregion

		#region Properties

        /// <summary>
        /// Obra, TipoPresupuesto, Capitulo, ContratoDescompuesto and Descompuesto are the item's
        /// keys. They are used to read its lines and are stamped on every line created by F4 or
        /// pasted.
        /// </summary>
        public string Obra
        {
            get
            {
                return obra;

            }
            set
            {
                obra = value;

            }

        }

        public string TipoPresupuesto
        {
            get
            {
                return tipoPresupuesto;

            }
            set
            {
                tipoPresupuesto = value;

            }

        }

        public string Capitulo
        {
            get
            {
                return capitulo;

            }
            set
            {
                capitulo = value;

            }

        }

        /// <summary>
        /// Kept as a string built from Contrato.ToString() and turned back with int.Parse wherever
        /// a line or query needs it, so it must hold a valid integer.
        /// </summary>
        public string ContratoDescompuesto
        {
            get
            {
                return contratoDescompuesto;

            }
            set
            {
                contratoDescompuesto = value;

            }

        }

        public string Descompuesto
        {
            get
            {
                return descompuesto;

            }
            set
            {
                descompuesto = value;

            }

        }
		private bool Editar
		{
			set { bEditar =value ; }
			get { return bEditar; }
		}

		#endregion
        /// <summary>
        /// Backing fields start empty and are filled at the start of the constructor.
        /// </summary>
        private string obra = string.Empty;
        private string tipoPresupuesto = string.Empty;
        private string capitulo = string.Empty;
        private string contratoDescompuesto = string.Empty;
        private string descompuesto = string.Empty;
		/// <summary>
		/// Order matters here. The keys and Editar are set first because the line read and
		/// InitializeGrid use them. InitializeComponent must run before anything touches controls
		/// or Text. objCore and the container must exist before InitializeGrid hands them to the
		/// grid manager. Any exception is shown in a FormException, leaving the form partly built.
		/// </summary>
		public FormDesgloseUnidadDescompuesto( Descompuesto objDescomp ,Core.ICore objCoreParam , bool bEdit , int iPrecision)
		{
			try
			{
                this.Obra = objDescomp.Obra;
                this.TipoPresupuesto = objDescomp.Presupuesto;
                this.Capitulo = objDescomp.Capitulo;
                this.ContratoDescompuesto = objDescomp.Contrato.ToString() ;
                this.Descompuesto = objDescomp.CodigoUnidadObra;

				this.Editar = bEdit;
                this.iPrecision = iPrecision;
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

                // Receives the same screen code that setScreenId uses, together with the user's
                // language.
                Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "1200241", DatosUser.Idioma);


                //
                // Añadimos las claves para la pantalla
                //
                setScreenId();

                // Title ends as the designer text, then the screen id appended by setScreenId,
                // then the item's code and description.
                this.Text += "  Descompuesto " + objDescomp.CodigoUnidadObra + ", " + objDescomp.Descripcion;

                this.objCore = objCoreParam;

				this.objUltraGridManager = new ZalvovexUltraGridManager(this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos);

				// Autosave and the fixed add row are both switched off; in this form, rows are
				// added through F4 and Paste.
				this.objUltraGridManager.Autosave = false;
				this.objUltraGridManager.UseFixedAddRowFeature = false;

				// Loads the lines matching all five keys, with the contract parsed to int.
				this.objUnidadContainer = this.getCore().readUnidades( Obra, TipoPresupuesto , Capitulo , 
                    int.Parse(ContratoDescompuesto) , Descompuesto);

				this.InitializeGrid();
				
				// Shows the total as soon as the form opens.
				this.CalcularCantidad();
                this.CrearContextMenu();
			}
			catch( Exception ex )
			{
				FormException objForm = new FormException( ex );
				objForm.Show();
			}
		}

		/// <summary>
		/// The same stColumnInfo is filled in and passed for every column, so settings carry
		/// forward unless overwritten. Decimal=true and Precision from MedUni also apply to MedAlt,
		/// MedLat, MedLon and Cantidad. AllowSummary True holds for every column after MedDes.
		/// MedLat keeps the Right alignment set for MedAlt.
		/// </summary>
		private void InitializeGrid()
		{
            Zalvovex.WinForms.Util.ZalvovexUltraGridManager.StructColumnInfo stColumnInfo = new Zalvovex.WinForms.Util.ZalvovexUltraGridManager.StructColumnInfo();

			stColumnInfo.BandName			= "Unidad";
			stColumnInfo.ColHAlignment = ColHAlignment.Left;
			stColumnInfo.AllowFiltering	= true;
			stColumnInfo.AllowGrouping	= false;
			// Read-only is set once here, so it applies to every column.
			stColumnInfo.ReadOnly	= !Editar;
			
			stColumnInfo.ColumnName			= "MedDes";
			stColumnInfo.ColumnCaption		= "Descripción";
			stColumnInfo.MinWidth		= 160;
			stColumnInfo.Width			= 160;
			stColumnInfo.MaxWidth		= 200;
			// Only the description column has summaries turned off.
			stColumnInfo.AllowSummary		= Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			this.objUltraGridManager.AddVisibleColumn( stColumnInfo );

            stColumnInfo.AllowSummary = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            stColumnInfo.ColumnName = "MedUni";
            stColumnInfo.ColumnCaption = "Unidades";
            stColumnInfo.ColHAlignment = ColHAlignment.Right;
            stColumnInfo.MinWidth = 90;
            stColumnInfo.Width = 90;
            stColumnInfo.MaxWidth = 120;
            stColumnInfo.Decimal = true;
            stColumnInfo.Precision = this.iPrecision;
            this.objUltraGridManager.AddVisibleColumn(stColumnInfo);


			stColumnInfo.ColumnName			= "MedAlt";
			stColumnInfo.ColumnCaption		= "Altura";
            stColumnInfo.ColHAlignment = ColHAlignment.Right;
			stColumnInfo.MinWidth		= 90;
			stColumnInfo.Width			= 90;
			stColumnInfo.MaxWidth		= 120;
			this.objUltraGridManager.AddVisibleColumn( stColumnInfo );

			stColumnInfo.ColumnName			= "MedLat";
			stColumnInfo.ColumnCaption		= "Latitud";
			stColumnInfo.MinWidth		= 100;
			stColumnInfo.Width			= 120;
			stColumnInfo.MaxWidth		= 150;
			this.objUltraGridManager.AddVisibleColumn( stColumnInfo );

			stColumnInfo.ColumnName			= "MedLon";
			stColumnInfo.ColumnCaption		= "Longitud";
            stColumnInfo.ColHAlignment = ColHAlignment.Right;
			stColumnInfo.MinWidth		= 90;
			stColumnInfo.Width			= 90;
			stColumnInfo.MaxWidth		= 120;
			this.objUltraGridManager.AddVisibleColumn( stColumnInfo );

			stColumnInfo.ColumnName			= "Cantidad";
			stColumnInfo.ColumnCaption		= "Cantidad";
            stColumnInfo.ColHAlignment = ColHAlignment.Right;
			stColumnInfo.MinWidth		= 90;
			stColumnInfo.Width			= 90;
			stColumnInfo.MaxWidth		= 120;
			this.objUltraGridManager.AddVisibleColumn( stColumnInfo );


			// Core and data source are given to the manager before Start.
			this.objUltraGridManager.CoreAccess        = this.objCore;
			this.objUltraGridManager.SetSource(this.objUnidadContainer);
			this.objUltraGridManager.Start();


			// Subscribed after Start, so grid deletions refresh the total.
			this.objUltraGridManager.UserDeletedObjects	+= new GridUserDeletedObjectsEventHandler(objUltraGridManager_UserDeletedObjects);
		}

		private Core.ICore getCore()
		{
			return this.objCore;
		}

		#region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout: Insert, Confirm and a hidden Refresh button at the top, and the grid
		/// docked inside a group box. A disabled, read-only total editor sits below. It also wires
		/// Load, FormClosing, the grid's MouseDown and AfterCellUpdate.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDesgloseUnidadDescompuesto));
			this.objZalvovexButtonInsertar = new ZalvovexButton();
			this.objZalvovexButtonRefrescar = new ZalvovexButton();
			this.objZalvovexButtonConfirmar = new ZalvovexButton();
			this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos = new ZalvovexWinGrid();
			this.objZalvovexGroupBoxTotal = new ZalvovexGroupBox();
			this.objZalvovexCurrencyEditorCantidad = new ZalvovexCurrencyEditor();
			this.objZalvovexLabelCantidad = new ZalvovexLabel();
			this.zalvovexGroupBox1 = new ZalvovexGroupBox();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos)).BeginInit();
			this.objZalvovexGroupBoxTotal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorCantidad)).BeginInit();
			this.zalvovexGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// objZalvovexButtonInsertar
			// 
			this.objZalvovexButtonInsertar.Clave = false;
			this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(12, 12);
			this.objZalvovexButtonInsertar.ModificableDiseño = true;
			this.objZalvovexButtonInsertar.ModificableHabilitado = true;
			this.objZalvovexButtonInsertar.ModificableVisible = true;
			this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
			this.objZalvovexButtonInsertar.ZalvovexVisible = true;
			this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(101, 23);
			this.objZalvovexButtonInsertar.SoloLectura = false;
			this.objZalvovexButtonInsertar.TabIndex = 1;
			this.objZalvovexButtonInsertar.Text = "Insertar [F4]";
			this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
			// 
			// objZalvovexButtonRefrescar
			// 
			this.objZalvovexButtonRefrescar.Clave = false;
			this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(235, 12);
			this.objZalvovexButtonRefrescar.ModificableDiseño = true;
			this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
			this.objZalvovexButtonRefrescar.ModificableVisible = true;
			this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
			this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
			this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(120, 23);
			this.objZalvovexButtonRefrescar.SoloLectura = false;
			this.objZalvovexButtonRefrescar.TabIndex = 2;
			this.objZalvovexButtonRefrescar.Text = "Refrescar [F5]";
			this.objZalvovexButtonRefrescar.Visible = false;
			this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
			// 
			// objZalvovexButtonConfirmar
			// 
			this.objZalvovexButtonConfirmar.Clave = false;
			this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(119, 12);
			this.objZalvovexButtonConfirmar.ModificableDiseño = true;
			this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
			this.objZalvovexButtonConfirmar.ModificableVisible = true;
			this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
			this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
			this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(110, 23);
			this.objZalvovexButtonConfirmar.SoloLectura = false;
			this.objZalvovexButtonConfirmar.TabIndex = 3;
			this.objZalvovexButtonConfirmar.Text = "Confirmar [F2]";
			this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
			// 
			// objZalvovexWinGrid_DesgloseUnidadesDescompuestos
			// 
			this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.Clave = false;
			this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.Dock = System.Windows.Forms.DockStyle.Fill;
			this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.EventCounter = 0;
			this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.Location = new System.Drawing.Point(3, 16);
			this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.ModificableDiseño = true;
			this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.ModificableHabilitado = true;
			this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.ModificableVisible = true;
			this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.Name = "objZalvovexWinGrid_DesgloseUnidadesDescompuestos";
			this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.ZalvovexVisible = true;
			this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.Size = new System.Drawing.Size(738, 390);
			this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.SoloLectura = false;
			this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.TabIndex = 20;
			this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.Tag = "Pantalla de Mediciones de Proyecto";
			this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.MouseDown += new System.Windows.Forms.MouseEventHandler(this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos_MouseDown);
			this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos_AfterCellUpdate);
			// 
			// objZalvovexGroupBoxTotal
			// 
			this.objZalvovexGroupBoxTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexGroupBoxTotal.Clave = false;
			this.objZalvovexGroupBoxTotal.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxTotal.Controls.Add(this.objZalvovexCurrencyEditorCantidad);
			this.objZalvovexGroupBoxTotal.Controls.Add(this.objZalvovexLabelCantidad);
			this.objZalvovexGroupBoxTotal.Location = new System.Drawing.Point(4, 452);
			this.objZalvovexGroupBoxTotal.ModificableDiseño = true;
			this.objZalvovexGroupBoxTotal.ModificableHabilitado = true;
			this.objZalvovexGroupBoxTotal.ModificableVisible = true;
			this.objZalvovexGroupBoxTotal.Name = "objZalvovexGroupBoxTotal";
			this.objZalvovexGroupBoxTotal.ZalvovexVisible = true;
			this.objZalvovexGroupBoxTotal.Size = new System.Drawing.Size(744, 49);
			this.objZalvovexGroupBoxTotal.SoloLectura = false;
			this.objZalvovexGroupBoxTotal.TabIndex = 21;
			this.objZalvovexGroupBoxTotal.TabStop = false;
			this.objZalvovexGroupBoxTotal.Text = "Total";
			// 
			// objZalvovexCurrencyEditorCantidad
			// 
			this.objZalvovexCurrencyEditorCantidad.AutoSize = false;
			this.objZalvovexCurrencyEditorCantidad.Clave = false;
			this.objZalvovexCurrencyEditorCantidad.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorCantidad.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexCurrencyEditorCantidad.Enabled = false;
			this.objZalvovexCurrencyEditorCantidad.Location = new System.Drawing.Point(68, 17);
			this.objZalvovexCurrencyEditorCantidad.MaskInput = "-nnnnnnnn.nnn";
			this.objZalvovexCurrencyEditorCantidad.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorCantidad.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorCantidad.ModificableVisible = false;
			this.objZalvovexCurrencyEditorCantidad.Name = "objZalvovexCurrencyEditorCantidad";
			this.objZalvovexCurrencyEditorCantidad.PromptChar = ' ';
			this.objZalvovexCurrencyEditorCantidad.ReadOnly = true;
			this.objZalvovexCurrencyEditorCantidad.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorCantidad.Size = new System.Drawing.Size(112, 21);
			this.objZalvovexCurrencyEditorCantidad.SoloLectura = true;
			this.objZalvovexCurrencyEditorCantidad.TabIndex = 26;
			this.objZalvovexCurrencyEditorCantidad.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
			// 
			// objZalvovexLabelCantidad
			// 
			this.objZalvovexLabelCantidad.Clave = false;
			this.objZalvovexLabelCantidad.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCantidad.Location = new System.Drawing.Point(11, 20);
			this.objZalvovexLabelCantidad.ModificableDiseño = true;
			this.objZalvovexLabelCantidad.ModificableHabilitado = true;
			this.objZalvovexLabelCantidad.ModificableVisible = true;
			this.objZalvovexLabelCantidad.Name = "objZalvovexLabelCantidad";
			this.objZalvovexLabelCantidad.ZalvovexVisible = true;
			this.objZalvovexLabelCantidad.Size = new System.Drawing.Size(50, 18);
			this.objZalvovexLabelCantidad.SoloLectura = false;
			this.objZalvovexLabelCantidad.TabIndex = 0;
			this.objZalvovexLabelCantidad.Text = "Cantidad";
			// 
			// zalvovexGroupBox1
			// 
			this.zalvovexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.zalvovexGroupBox1.Clave = false;
			this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexGroupBox1.Controls.Add(this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos);
			this.zalvovexGroupBox1.Location = new System.Drawing.Point(4, 41);
			this.zalvovexGroupBox1.ModificableDiseño = true;
			this.zalvovexGroupBox1.ModificableHabilitado = true;
			this.zalvovexGroupBox1.ModificableVisible = true;
			this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
			this.zalvovexGroupBox1.ZalvovexVisible = true;
			this.zalvovexGroupBox1.Size = new System.Drawing.Size(744, 409);
			this.zalvovexGroupBox1.SoloLectura = false;
			this.zalvovexGroupBox1.TabIndex = 22;
			this.zalvovexGroupBox1.TabStop = false;
			// 
			// FormDesgloseUnidadDescompuesto
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(751, 504);
			this.Controls.Add(this.zalvovexGroupBox1);
			this.Controls.Add(this.objZalvovexGroupBoxTotal);
			this.Controls.Add(this.objZalvovexButtonConfirmar);
			this.Controls.Add(this.objZalvovexButtonRefrescar);
			this.Controls.Add(this.objZalvovexButtonInsertar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormDesgloseUnidadDescompuesto";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Mediciones de Proyecto";
			this.Load += new System.EventHandler(this.FormDesgloseUnidadDescompuesto_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDesgloseUnidadDescompuesto_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos)).EndInit();
			this.objZalvovexGroupBoxTotal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorCantidad)).EndInit();
			this.zalvovexGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Builds a fresh container from the core and adds, in container order, every line whose
		/// state is not Deleted. Lines added by F4 or Paste are included.
		/// </summary>
		public Core.BusinessContainer<Unidad> getDesgloseUnidades()
		{
			Core.BusinessContainer<Unidad> objContainer = this.getCore().createContainer<Unidad>();

            foreach (Unidad objUnidad in this.objUnidadContainer)
			{
				if((objUnidad.PersistenceState != PersistenceStateEnum.Deleted ))
				{
					objContainer.Add( objUnidad );
				}
			}
			return objContainer;
		}

		private void CalcularCantidad()
		{

			decimal dCantidad = 0;
            decimal dCalc;

            foreach (Unidad objUnidad in this.objUnidadContainer)
            {
                if ((objUnidad.PersistenceState != PersistenceStateEnum.Deleted))
                {
                    dCalc = Math.Round(objUnidad.Cantidad, this.iPrecision, MidpointRounding.AwayFromZero);
                    dCantidad = dCantidad + dCalc;
                }
            }

            // One zero per decimal place: precision 2 gives "#,#.00", so 1234.5 shows as 1,234.50
            // with the current culture's separators.
            string sFormat = "#,#." + new String('0', this.iPrecision);

            this.objZalvovexCurrencyEditorCantidad.Text = dCantidad.ToString(sFormat);
            this.objZalvovexCurrencyEditorCantidad.FormatString = sFormat;

		}

		#region EventsAndHandlers

		/// <summary>
		/// Creates a blank line through the core, stamps the five keys on it, adds it to the
		/// container, refreshes the grid and recalculates. An error is shown as a notice instead of
		/// a FormException.
		/// </summary>
		protected override bool F4()
		{
			try
			{
                Unidad objUnidad = this.getCore().createUnidad();
				objUnidad.ObrCod = this.Obra;
				objUnidad.CapCod = this.Capitulo;
                objUnidad.TPreCod = this.TipoPresupuesto;
                objUnidad.ParDesCod = this.Descompuesto;
				objUnidad.ParDesCon = int.Parse(this.ContratoDescompuesto);
				this.objUnidadContainer.Add(objUnidad);
				this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.Refresh();

				this.CalcularCantidad();
			}
			catch( Exception ex )
			{
				ZalvovexMessageBox.Show( ex.Message, "Aviso", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Information );				
			}
			// Returns true whether or not the insert succeeded.
			return true;
		}

		private void objZalvovexButtonInsertar_Click(object sender, System.EventArgs e)
		{
			this.F4();
		}

		/// <summary>
		/// Only repaints the grid; it does not read the lines again from the core. Its button is
		/// hidden in the designer.
		/// </summary>
		protected override bool F5()
		{
			this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.Refresh();
			return true;
		}

		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
			F5();
		}

		/// <summary>
		/// bOK is set before DialogResult so that FormClosing sees the close as confirmed. Setting
		/// DialogResult closes a form shown with ShowDialog.
		/// </summary>
		protected override bool F2()
		{
			bOK = true;

			this.DialogResult = DialogResult.OK;
			return true;
		}

		private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
		{
			F2();
		}

		/// <summary>
		/// Any cell edit triggers a full recalculation, not only edits to Cantidad.
		/// </summary>
		private void objZalvovexWinGrid_DesgloseUnidadesDescompuestos_AfterCellUpdate(object sender, CellEventArgs e)
		{
			CalcularCantidad();
		}

		private void objUltraGridManager_UserDeletedObjects( object sender, GridUserDeletedObjectsEventArgs objects )
		{
			CalcularCantidad();
		}
		
		/// <summary>
		/// Enables the second menu item (Paste, index 1 as added in CrearContextMenu) only while
		/// the clipboard holds data under STR_KEY_CLIPBOARD.
		/// </summary>
		private void objZalvovexWinGrid_DesgloseUnidadesDescompuestos_MouseDown(object sender, MouseEventArgs e)
		{
            if (e.Button == MouseButtons.Right && this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.ContextMenuStrip != null)
            {
                this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.ContextMenuStrip.Items[1].Enabled = (Clipboard.GetData(STR_KEY_CLIPBOARD) != null);
            }
		}

		/// <summary>
		/// Editar is applied to the buttons here, after the designer has created them.
		/// </summary>
		private void FormDesgloseUnidadDescompuesto_Load(object sender, System.EventArgs e)
		{
			this.objZalvovexButtonConfirmar.Enabled = Editar;
			this.objZalvovexButtonInsertar .Enabled = Editar;
		}

		/// <summary>
		/// An unconfirmed close also sets DialogResult to OK, so the caller receives OK either way.
		/// </summary>
		private void FormDesgloseUnidadDescompuesto_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!bOK)
				this.DialogResult = DialogResult.OK;
		}

		#endregion


        #region ContextMenu

        /// <summary>
        /// Both items share OptionClick. Copy is added first and Paste second; MouseDown relies on
        /// this order.
        /// </summary>
        private void CrearContextMenu()
        {
            ContextMenuStrip contextMenuOptions = new ContextMenuStrip();
            contextMenuOptions.Items.Add(STR_COPIAR, IxraRex.Imagenes.GetCopyIcon(), OptionClick);
            contextMenuOptions.Items.Add(STR_PEGAR, IxraRex.Imagenes.GetPaste(), OptionClick);

            this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.ContextMenuStrip = contextMenuOptions;

        }
        /// <summary>
        /// Copy gathers the list object of each selected row and stores the serialized list, or
        /// shows a notice when no row is selected. Paste deserializes the list and adds each line
        /// to the container before rekeying it. If Add throws for a line, the assignments are
        /// skipped, so the notice names the line's original keys, and the loop moves on to the next
        /// line.
        /// </summary>
        private void OptionClick(System.Object sender, System.EventArgs e)
        {

            List<Unidad> lstUnidad = null;

            try
            {
                // Items added with Items.Add(text, image, handler) are ToolStripMenuItem, which
                // derives from ToolStripDropDownItem.
                ToolStripDropDownItem tsddItem = (ToolStripDropDownItem)sender;

                if (tsddItem.Text.Equals(STR_COPIAR))
                {
                    lstUnidad = new List<Unidad>();

                    foreach (UltraGridRow row in this.objZalvovexWinGrid_DesgloseUnidadesDescompuestos.Selected.Rows)
                    {

                        Unidad objUnidad = (Unidad)row.ListObject;

                        lstUnidad.Add(objUnidad);
                    }

                    if (lstUnidad.Count > 0)
                    {
                        Clipboard.SetData(STR_KEY_CLIPBOARD, Serialize(lstUnidad));
                    }
                    else
                    {
                        ZalvovexMessageBox.Show("Debe seleccionar al menos una fila", "Aviso", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Information);
                    }
                    
                }
                else if (tsddItem.Text.Equals(STR_PEGAR))
                {
                    if (Clipboard.GetData(STR_KEY_CLIPBOARD) != null)
                    {

                        // The clipboard object is turned into text and decoded by DeSerialize,
                        // then cast to the list type Copy stored.
                        lstUnidad = ( List<Unidad>) DeSerialize(Clipboard.GetData(STR_KEY_CLIPBOARD).ToString());

                        foreach (Unidad objUnidad in lstUnidad)
                        {
                            try
                            {
                                objUnidadContainer.Add(objUnidad);

                                objUnidad.ObrCod = this.Obra;
                                objUnidad.CapCod= this.Capitulo;
                                objUnidad.TPreCod= this.TipoPresupuesto;
                                objUnidad.ParDesCod= this.Descompuesto;
                                objUnidad.ParDesCon = int.Parse(this.ContratoDescompuesto);
                                // Line number reset to 0 and state reset with setNew, so the
                                // pasted line counts as a new line of this item.
                                objUnidad.MedLNum = 0;
                                objUnidad.setNew();

                            }
                            catch
                            {
                                ZalvovexMessageBox.Show("Línea Obra: " + objUnidad.ObrCod + " Capítulo: " + objUnidad.CapCod + " Tipo Presupuestos: " + objUnidad.TPreCod + " Parte Descompuesto Código: " + objUnidad.ParDesCod + " Parte Descompuesto: " + objUnidad.ParDesCon + " Número Línea: " + objUnidad.MedLNum + " ya existe", "Aviso", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Information);
                            }
                        }

                        // Recalculated once, after all lines have been processed.
                        this.CalcularCantidad();

                    }
                    else
                    {
                        ZalvovexMessageBox.Show("Elemento que desea agregar no es valido", "Aviso", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Information);
                    }

                }

            }
            catch (Exception ex)
            {
                FormException objForm = new FormException(ex);
                objForm.Show();
            }

        }

        /// <summary>
        /// Binary-serializes the object into memory and returns its bytes as Base64 text, so the
        /// clipboard holds a plain string. On any error it shows a FormException and returns null.
        /// </summary>
        private string Serialize(Object objectSerial)
        {
            string sReturn = null;

            try
            {
                using (System.IO.MemoryStream objMemory = new System.IO.MemoryStream())
                {
                    BinaryFormatter objBinaryFormatter = new BinaryFormatter();
                    objBinaryFormatter.Serialize(objMemory, objectSerial);
                    byte[] clipboardARR = objMemory.ToArray();

                    //Codifica como una cadena base de 64 el array de bytes
                    sReturn = System.Convert.ToBase64String(clipboardARR);
                }

            }
            catch(SerializationException ex)
            {
                FormException objForm = new FormException(ex);
                objForm.Show();

            }
            catch (Exception ex)
            {
                FormException objForm = new FormException(ex);
                objForm.Show();
            }

            return sReturn;   

        }

        /// <summary>
        /// Reverses Serialize: Base64 to bytes, then binary deserialization. The binder is set
        /// before Deserialize, so every type named in the stream passes BindToType. A rejected
        /// type, invalid Base64 or any other error is shown and yields null.
        /// </summary>
        private Object DeSerialize(string sSerial)
        {
            Object objectReturn = null;

            try
            {
                byte[] bObjetoSerializado = System.Convert.FromBase64String(sSerial);

                using (System.IO.MemoryStream objMemory = new System.IO.MemoryStream(bObjetoSerializado))
                {

                    BinaryFormatter objBinaryFormatter = new BinaryFormatter();
                    objBinaryFormatter.Binder = new UnidadSerializationBinder();
                    objectReturn = objBinaryFormatter.Deserialize(objMemory);

                }

            }
            catch (SerializationException ex)
            {
                FormException objForm = new FormException(ex);
                objForm.Show();

            }
            catch (Exception ex)
            {
                FormException objForm = new FormException(ex);
                objForm.Show();
            }

            return objectReturn;

        }

        /// <summary>
        /// Lets through only the types a copied list of Unidad holds: those of Unidad's own
        /// assembly and of its validation errors, and the framework's plain values and generic
        /// collections of them. Any other type on the clipboard stops the paste.
        /// </summary>
        private sealed class UnidadSerializationBinder : SerializationBinder
        {
            /// <summary>
            /// Compares only the simple assembly name, so version and culture are ignored. When the
            /// name matches, the type name is looked up in each listed assembly in turn, and the
            /// first match wins, even if it is not the assembly that was named.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Only these assemblies are searched. The framework's collections are looked up in
                // both mscorlib and System, as a stream may name either of them for the same type.
                System.Reflection.Assembly[] objAssemblies = { typeof(Unidad).Assembly, typeof(Zalvovex.EvilAttributes.ZalvovexValidationError).Assembly,
                    typeof(object).Assembly, typeof(Uri).Assembly };
                string sAssembly = new System.Reflection.AssemblyName(assemblyName).Name;
                Type objType = null;

                if (Array.Exists(objAssemblies, a => a.GetName().Name == sAssembly))
                {
                    foreach (System.Reflection.Assembly objAssembly in objAssemblies)
                    {
                        if (objType == null)
                        {
                            objType = objAssembly.GetType(typeName);
                        }
                    }
                }

                // An unresolved or disallowed type aborts the whole deserialization with this
                // exception.
                if (objType == null || !esTipoPermitido(objType))
                {
                    throw new SerializationException("Tipo no permitido: " + typeName);
                }

                return objType;
            }

            /// <summary>
            /// Checks recursively: an array by its element type, a generic type by each of its
            /// arguments, and then the type itself. For example, List&lt;Unidad&gt; passes because
            /// Unidad is in its assembly and List`1 is in System.Collections.Generic.
            /// Dictionary&lt;string, Uri&gt; fails on Uri, which is none of the allowed kinds.
            /// </summary>
            private static bool esTipoPermitido(Type objType)
            {
                if (objType.IsArray)
                {
                    return esTipoPermitido(objType.GetElementType());
                }
                foreach (Type objArgumento in objType.GetGenericArguments())
                {
                    if (!esTipoPermitido(objArgumento))
                    {
                        return false;
                    }
                }
                return objType.Assembly == typeof(Unidad).Assembly || objType.Assembly == typeof(Zalvovex.EvilAttributes.ZalvovexValidationError).Assembly
                    || objType.IsPrimitive || objType == typeof(string) || objType == typeof(decimal) || objType == typeof(DateTime)
                    || objType == typeof(System.ComponentModel.PropertyChangedEventHandler) || objType.Namespace == "System.Collections.Generic";
            }
        }

        #endregion


        #region IScreenId
        /// <summary>
        /// Appends the string form of a ScreenId built from these two codes to the current Text.
        /// The constructor calls it after InitializeComponent has set the title.
        /// </summary>
        public void setScreenId()
        {

            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("12", "1200241");

            this.Text = this.Text + screenId;

        }

        #endregion


    }
}
