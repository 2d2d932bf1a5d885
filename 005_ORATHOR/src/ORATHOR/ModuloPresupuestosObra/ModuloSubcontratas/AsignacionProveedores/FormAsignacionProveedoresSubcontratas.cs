/*
 * Windows form where a user picks an obra, a chapter and an element type, loads the providers
 * quoted for that selection into a two-level grid, and ticks Propuesto or Autorizado marks that go
 * to database updates as soon as a cell changes. A constructor argument sets the mode, Asignación
 * or Autorización, which decides the title, the screen id, how the two mark columns are set up and
 * whether subcontracted rows are locked. Each refresh validates the inputs, then chooses a
 * chapter-wide or a per-descompuesto layout from the chapter's marks. It then queries the matching
 * dataset, rebuilds the grid columns and colours rows by subcontract state. The shared flag
 * bCapituloCompleto must be settled before the dataset and columns are built, and the cell-change
 * handler also reads it to decide which rows a new mark clears. A separate path turns the core's
 * per-provider report data into a comparison table, four providers per row beside each
 * descompuesto, and shows it in a modal report form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Zalvovex.BasesDatos;
using WelriTor;
using GarlaVan;
using BrariTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using VelvoRia.LogicaNegocio;
using Infragistics.Excel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.SQLOrathor;

namespace ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.AsignacionProveedores
{
	/// <summary>
	/// Summary description for FormAsignacionProveedoresSubcontratas.
	/// </summary>
	public class FormAsignacionProveedoresSubcontratas : Form, IScreenId
	{	
		#region Declaraciones
        
        #region Declaraciones Interfaz

        /// <summary>
        /// Grid helper that holds the column setup, formats and binding. InitializeForm replaces it
        /// with a new instance on every call, so settings made on an earlier instance do not carry
        /// over to the next refresh.
        /// </summary>
        private ZalvovexGridBaseClass objZalvovexGridBaseClass;
        /// <summary>
        /// Dataset shown in the grid. It is null until the first refresh, when CrearDataSet
        /// replaces it with the query result for the current obra, chapter, element and layout.
        /// </summary>
        private System.Data.DataSet objDataSet;

		private ZalvovexButton objZalvovexButtonConfirmar;
        private ZalvovexButton objZalvovexButtonRefrescar;
        private ZalvovexPanel zalvovexPanel1;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
        private ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
        private ZalvovexLabel zalvovexLabel1;
        private ZalvovexButton objZalvovexButtonBusquedaObras;
        private ErrorProvider objErrorProviderCodigoObra;
        private ErrorProvider objErrorProviderCodigoCapitulo;
        private ZalvovexLabel objZalvovexLabelContratado;
        private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxContratado;
        private ZalvovexLabel objZalvovexLabelAutorizado;
        private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxAutorizado;
        private ZalvovexLabel objZalvovexLabelPropuesto;
        private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxPropuesto;
        private ZalvovexLabel objZalvovexLabelRecibidoPrecio;
        private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxRecibidoPrecio;
        /// <summary>
        /// In chapter layout the top band holds one row per provider and the child band its
        /// descompuestos. In descompuesto layout the top band holds descompuestos and the child
        /// band holds the providers quoting each one, with the marks.
        /// </summary>
        private ZalvovexWinGrid objZalvovexWinGrid_AsignacionProveedores;
        private ZalvovexStatusBar objZalvovexStatusBar;
        private ZalvovexLabel zalvovexLabel2;
        /// <summary>
        /// Element combo. Its Text goes to the dataset query and to the comparison report, while
        /// its Value feeds the state lookup in RefrescarGrid.
        /// </summary>
        private ZalvovexComboEditor objZalvovexComboEditorElementos;
        private ErrorProvider objErrorProviderCodigoElemento;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionCapitulo;
        private ZalvovexButton objZalvovexButtonBusquedaCapitulos;
        private ZalvovexTextEditor objZalvovexTextEditorCodigoCapitulo;
        private ZalvovexLabel zalvovexLabel3;
        private ZalvovexButton objZalvovexButtonSalir;
        private ZalvovexButton zalvovexButtonImprimirComparativo;

        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Core service object. It is assigned in the descompuesto branch of InitializeForm, and
        /// getCoreFactory creates it on demand when that branch has not run yet.
        /// </summary>
        private ICore coreFactory;
        /// <summary>
        /// Roles of the current user, read in InitializeForm to find one that carries the screen
        /// permission.
        /// </summary>
        private VelvoRia.Core.BusinessContainer<RolOrathor> roles;

        /// <summary>
        /// Mode of the screen. Only "AsignacionProveedores" and "AutorizacionProveedores" are
        /// tested; any other value takes the Autorización branches of InitializeForm, setScreenId,
        /// getStringId and FormClosing, and keeps the designer title.
        /// </summary>
        private string EstadoPantalla = "AutorizacionProveedores";
        /// <summary>
        /// Starts true, so the grid built by the constructors has the chapter layout.
        /// FormateoDatosGrilla resets it on each refresh whose inputs are valid, and CellChange
        /// reads it to pick the scope of the marks it clears.
        /// </summary>
        private bool bCapituloCompleto = true;

        #endregion

        #region Constructor y Destructor

        /// <summary>
        /// Parameterless constructor. EstadoPantalla keeps its initializer, so the form opens in
        /// Autorización mode with the designer title plus the screen id.
        /// </summary>
        public FormAsignacionProveedoresSubcontratas()
		{
			InitializeComponent();
			// Runs after InitializeComponent because it configures error providers, legend boxes
			// and the grid that the designer code creates.
			InitializeForm();
			// Walks the controls with the screen id of the current mode and the user's language,
			// after the grid columns exist.
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, getStringId(), DatosUser.Idioma);
            setScreenId();
        }

        /// <summary>
        /// Constructor that takes the mode. The title is set only for the two known mode values.
        /// </summary>
        public FormAsignacionProveedoresSubcontratas(string Estado)
		{
			InitializeComponent();
            // Must be assigned before InitializeForm and getStringId, which both read it. Setting
            // it later would build the Autorización column setup and pass the Autorización id to
            // the control walk.
            EstadoPantalla = Estado;
            if (Estado == "AsignacionProveedores")
                this.Text = "Asignación de Proveedores";
            if (Estado == "AutorizacionProveedores")
                this.Text = "Autorización de Proveedores";
            InitializeForm();
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, getStringId(), DatosUser.Idioma);
            // Appends the screen id to the title chosen above.
            setScreenId();
        }

		/// <summary>
		/// The components container owns the three ErrorProviders created with it, so disposing it
		/// releases them along with the form.
		/// </summary>
		protected override void Dispose( bool disposing )
        {
	        if(disposing)
	        {
		        if(components != null)
	            {
	                components.Dispose();
	            }
	        }
	        base.Dispose(disposing);
        }
		#endregion

        #region Código generado por el Diseñador de Windows Forms

		/// <summary>
		/// Designer-built layout. Besides placing controls, it wires the click handlers, the obra
		/// and chapter editor events, the grid CellChange and the form's Closed and FormClosing
		/// events used below.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.zalvovexPanel1 = new WelriTor.ZalvovexPanel();
            this.objZalvovexComboEditorElementos = new WelriTor.ZalvovexComboEditor();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionCapitulo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaCapitulos = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodigoCapitulo = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBusquedaObras = new WelriTor.ZalvovexButton();
            this.objErrorProviderCodigoObra = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderCodigoCapitulo = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexLabelContratado = new WelriTor.ZalvovexLabel();
            this.objZalvovexUltraPictureBoxContratado = new WelriTor.ZalvovexUltraPictureBox();
            this.objZalvovexLabelAutorizado = new WelriTor.ZalvovexLabel();
            this.objZalvovexUltraPictureBoxAutorizado = new WelriTor.ZalvovexUltraPictureBox();
            this.objZalvovexLabelPropuesto = new WelriTor.ZalvovexLabel();
            this.objZalvovexUltraPictureBoxPropuesto = new WelriTor.ZalvovexUltraPictureBox();
            this.objZalvovexLabelRecibidoPrecio = new WelriTor.ZalvovexLabel();
            this.objZalvovexUltraPictureBoxRecibidoPrecio = new WelriTor.ZalvovexUltraPictureBox();
            this.objZalvovexWinGrid_AsignacionProveedores = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexStatusBar = new WelriTor.ZalvovexStatusBar();
            this.objErrorProviderCodigoElemento = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexButtonSalir = new WelriTor.ZalvovexButton();
            this.zalvovexButtonImprimirComparativo = new WelriTor.ZalvovexButton();
            this.zalvovexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorElementos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCapitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCapitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoCapitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_AsignacionProveedores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoElemento)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(104, 107);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 2;
            this.objZalvovexButtonConfirmar.Text = "Confirmar";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(12, 107);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 1;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // zalvovexPanel1
            // 
            this.zalvovexPanel1.Clave = false;
            this.zalvovexPanel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexPanel1.Controls.Add(this.objZalvovexComboEditorElementos);
            this.zalvovexPanel1.Controls.Add(this.zalvovexLabel2);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorDescripcionCapitulo);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonBusquedaCapitulos);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorCodigoCapitulo);
            this.zalvovexPanel1.Controls.Add(this.zalvovexLabel3);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorDescripcionObra);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorCodigoObra);
            this.zalvovexPanel1.Controls.Add(this.zalvovexLabel1);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonBusquedaObras);
            this.zalvovexPanel1.Location = new System.Drawing.Point(8, 8);
            this.zalvovexPanel1.ModificableDiseño = true;
            this.zalvovexPanel1.ModificableHabilitado = true;
            this.zalvovexPanel1.ModificableVisible = false;
            this.zalvovexPanel1.Name = "zalvovexPanel1";
            this.zalvovexPanel1.ZalvovexVisible = true;
            this.zalvovexPanel1.Size = new System.Drawing.Size(541, 92);
            this.zalvovexPanel1.SoloLectura = false;
            this.zalvovexPanel1.TabIndex = 0;
            // 
            // objZalvovexComboEditorElementos
            // 
            this.objZalvovexComboEditorElementos.Clave = false;
            this.objZalvovexComboEditorElementos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorElementos.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorElementos.Location = new System.Drawing.Point(69, 63);
            this.objZalvovexComboEditorElementos.ModificableDiseño = true;
            this.objZalvovexComboEditorElementos.ModificableHabilitado = true;
            this.objZalvovexComboEditorElementos.ModificableVisible = false;
            this.objZalvovexComboEditorElementos.Name = "objZalvovexComboEditorElementos";
            this.objZalvovexComboEditorElementos.ZalvovexVisible = true;
            this.objZalvovexComboEditorElementos.Size = new System.Drawing.Size(106, 21);
            this.objZalvovexComboEditorElementos.SoloLectura = false;
            this.objZalvovexComboEditorElementos.TabIndex = 9;
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(8, 66);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(55, 14);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 8;
            this.zalvovexLabel2.Text = "Elemento";
            // 
            // objZalvovexTextEditorDescripcionCapitulo
            // 
            this.objZalvovexTextEditorDescripcionCapitulo.Clave = false;
            this.objZalvovexTextEditorDescripcionCapitulo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionCapitulo.Enabled = false;
            this.objZalvovexTextEditorDescripcionCapitulo.Location = new System.Drawing.Point(175, 34);
            this.objZalvovexTextEditorDescripcionCapitulo.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionCapitulo.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionCapitulo.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionCapitulo.Name = "objZalvovexTextEditorDescripcionCapitulo";
            this.objZalvovexTextEditorDescripcionCapitulo.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionCapitulo.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionCapitulo.Size = new System.Drawing.Size(358, 21);
            this.objZalvovexTextEditorDescripcionCapitulo.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionCapitulo.TabIndex = 7;
            this.objZalvovexTextEditorDescripcionCapitulo.TabStop = false;
            // 
            // objZalvovexButtonBusquedaCapitulos
            // 
            this.objZalvovexButtonBusquedaCapitulos.Clave = false;
            this.objZalvovexButtonBusquedaCapitulos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaCapitulos.Location = new System.Drawing.Point(145, 34);
            this.objZalvovexButtonBusquedaCapitulos.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaCapitulos.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaCapitulos.ModificableVisible = true;
            this.objZalvovexButtonBusquedaCapitulos.Name = "objZalvovexButtonBusquedaCapitulos";
            this.objZalvovexButtonBusquedaCapitulos.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaCapitulos.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBusquedaCapitulos.SoloLectura = false;
            this.objZalvovexButtonBusquedaCapitulos.TabIndex = 6;
            this.objZalvovexButtonBusquedaCapitulos.Text = "B";
            this.objZalvovexButtonBusquedaCapitulos.Click += new System.EventHandler(this.objZalvovexButtonBusquedaCapitulos_Click);
            // 
            // objZalvovexTextEditorCodigoCapitulo
            // 
            appearance1.TextHAlignAsString = "Left";
            this.objZalvovexTextEditorCodigoCapitulo.Appearance = appearance1;
            this.objZalvovexTextEditorCodigoCapitulo.Clave = false;
            this.objZalvovexTextEditorCodigoCapitulo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoCapitulo.Location = new System.Drawing.Point(69, 34);
            this.objZalvovexTextEditorCodigoCapitulo.MaxLength = 10;
            this.objZalvovexTextEditorCodigoCapitulo.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoCapitulo.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoCapitulo.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoCapitulo.Name = "objZalvovexTextEditorCodigoCapitulo";
            this.objZalvovexTextEditorCodigoCapitulo.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoCapitulo.Size = new System.Drawing.Size(74, 21);
            this.objZalvovexTextEditorCodigoCapitulo.SoloLectura = false;
            this.objZalvovexTextEditorCodigoCapitulo.TabIndex = 5;
            this.objZalvovexTextEditorCodigoCapitulo.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorCodigoCapitulo_ValueChanged);
            this.objZalvovexTextEditorCodigoCapitulo.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoCapitulo_Leave);
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(8, 37);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(55, 14);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 4;
            this.zalvovexLabel3.Text = "Capítulo";
            // 
            // objZalvovexTextEditorDescripcionObra
            // 
            this.objZalvovexTextEditorDescripcionObra.Clave = false;
            this.objZalvovexTextEditorDescripcionObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionObra.Enabled = false;
            this.objZalvovexTextEditorDescripcionObra.Location = new System.Drawing.Point(175, 5);
            this.objZalvovexTextEditorDescripcionObra.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionObra.Name = "objZalvovexTextEditorDescripcionObra";
            this.objZalvovexTextEditorDescripcionObra.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionObra.Size = new System.Drawing.Size(358, 21);
            this.objZalvovexTextEditorDescripcionObra.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionObra.TabIndex = 3;
            this.objZalvovexTextEditorDescripcionObra.TabStop = false;
            // 
            // objZalvovexTextEditorCodigoObra
            // 
            appearance2.TextHAlignAsString = "Left";
            this.objZalvovexTextEditorCodigoObra.Appearance = appearance2;
            this.objZalvovexTextEditorCodigoObra.Clave = false;
            this.objZalvovexTextEditorCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(69, 5);
            this.objZalvovexTextEditorCodigoObra.MaxLength = 5;
            this.objZalvovexTextEditorCodigoObra.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoObra.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoObra.Name = "objZalvovexTextEditorCodigoObra";
            this.objZalvovexTextEditorCodigoObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoObra.Size = new System.Drawing.Size(74, 21);
            this.objZalvovexTextEditorCodigoObra.SoloLectura = false;
            this.objZalvovexTextEditorCodigoObra.TabIndex = 1;
            this.objZalvovexTextEditorCodigoObra.AfterEnterEditMode += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_AfterEnterEditMode);
            this.objZalvovexTextEditorCodigoObra.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_Leave);
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(8, 8);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(55, 14);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 0;
            this.zalvovexLabel1.Text = "Obra";
            // 
            // objZalvovexButtonBusquedaObras
            // 
            this.objZalvovexButtonBusquedaObras.Clave = false;
            this.objZalvovexButtonBusquedaObras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaObras.Location = new System.Drawing.Point(145, 5);
            this.objZalvovexButtonBusquedaObras.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaObras.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaObras.ModificableVisible = true;
            this.objZalvovexButtonBusquedaObras.Name = "objZalvovexButtonBusquedaObras";
            this.objZalvovexButtonBusquedaObras.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaObras.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBusquedaObras.SoloLectura = false;
            this.objZalvovexButtonBusquedaObras.TabIndex = 2;
            this.objZalvovexButtonBusquedaObras.Text = "B";
            this.objZalvovexButtonBusquedaObras.Click += new System.EventHandler(this.objZalvovexButtonBusquedaObras_Click);
            // 
            // objErrorProviderCodigoObra
            // 
            this.objErrorProviderCodigoObra.ContainerControl = this;
            // 
            // objErrorProviderCodigoCapitulo
            // 
            this.objErrorProviderCodigoCapitulo.ContainerControl = this;
            // 
            // objZalvovexLabelContratado
            // 
            this.objZalvovexLabelContratado.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.objZalvovexLabelContratado.Clave = false;
            this.objZalvovexLabelContratado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelContratado.Location = new System.Drawing.Point(480, 520);
            this.objZalvovexLabelContratado.ModificableDiseño = true;
            this.objZalvovexLabelContratado.ModificableHabilitado = true;
            this.objZalvovexLabelContratado.ModificableVisible = true;
            this.objZalvovexLabelContratado.Name = "objZalvovexLabelContratado";
            this.objZalvovexLabelContratado.ZalvovexVisible = true;
            this.objZalvovexLabelContratado.Size = new System.Drawing.Size(91, 14);
            this.objZalvovexLabelContratado.SoloLectura = false;
            this.objZalvovexLabelContratado.TabIndex = 11;
            this.objZalvovexLabelContratado.Text = "Subcontratado";
            // 
            // objZalvovexUltraPictureBoxContratado
            // 
            this.objZalvovexUltraPictureBoxContratado.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.objZalvovexUltraPictureBoxContratado.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxContratado.Clave = false;
            this.objZalvovexUltraPictureBoxContratado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxContratado.Location = new System.Drawing.Point(440, 520);
            this.objZalvovexUltraPictureBoxContratado.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxContratado.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxContratado.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxContratado.Name = "objZalvovexUltraPictureBoxContratado";
            this.objZalvovexUltraPictureBoxContratado.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxContratado.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxContratado.SoloLectura = false;
            this.objZalvovexUltraPictureBoxContratado.TabIndex = 10;
            // 
            // objZalvovexLabelAutorizado
            // 
            this.objZalvovexLabelAutorizado.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.objZalvovexLabelAutorizado.Clave = false;
            this.objZalvovexLabelAutorizado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelAutorizado.Location = new System.Drawing.Point(336, 520);
            this.objZalvovexLabelAutorizado.ModificableDiseño = true;
            this.objZalvovexLabelAutorizado.ModificableHabilitado = true;
            this.objZalvovexLabelAutorizado.ModificableVisible = true;
            this.objZalvovexLabelAutorizado.Name = "objZalvovexLabelAutorizado";
            this.objZalvovexLabelAutorizado.ZalvovexVisible = true;
            this.objZalvovexLabelAutorizado.Size = new System.Drawing.Size(91, 14);
            this.objZalvovexLabelAutorizado.SoloLectura = false;
            this.objZalvovexLabelAutorizado.TabIndex = 9;
            this.objZalvovexLabelAutorizado.Text = "Autorizado";
            // 
            // objZalvovexUltraPictureBoxAutorizado
            // 
            this.objZalvovexUltraPictureBoxAutorizado.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.objZalvovexUltraPictureBoxAutorizado.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxAutorizado.Clave = false;
            this.objZalvovexUltraPictureBoxAutorizado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxAutorizado.Location = new System.Drawing.Point(296, 520);
            this.objZalvovexUltraPictureBoxAutorizado.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxAutorizado.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxAutorizado.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxAutorizado.Name = "objZalvovexUltraPictureBoxAutorizado";
            this.objZalvovexUltraPictureBoxAutorizado.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxAutorizado.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxAutorizado.SoloLectura = false;
            this.objZalvovexUltraPictureBoxAutorizado.TabIndex = 8;
            // 
            // objZalvovexLabelPropuesto
            // 
            this.objZalvovexLabelPropuesto.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.objZalvovexLabelPropuesto.Clave = false;
            this.objZalvovexLabelPropuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPropuesto.Location = new System.Drawing.Point(192, 520);
            this.objZalvovexLabelPropuesto.ModificableDiseño = true;
            this.objZalvovexLabelPropuesto.ModificableHabilitado = true;
            this.objZalvovexLabelPropuesto.ModificableVisible = true;
            this.objZalvovexLabelPropuesto.Name = "objZalvovexLabelPropuesto";
            this.objZalvovexLabelPropuesto.ZalvovexVisible = true;
            this.objZalvovexLabelPropuesto.Size = new System.Drawing.Size(91, 14);
            this.objZalvovexLabelPropuesto.SoloLectura = false;
            this.objZalvovexLabelPropuesto.TabIndex = 7;
            this.objZalvovexLabelPropuesto.Text = "Propuesto";
            // 
            // objZalvovexUltraPictureBoxPropuesto
            // 
            this.objZalvovexUltraPictureBoxPropuesto.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.objZalvovexUltraPictureBoxPropuesto.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxPropuesto.Clave = false;
            this.objZalvovexUltraPictureBoxPropuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxPropuesto.Location = new System.Drawing.Point(152, 520);
            this.objZalvovexUltraPictureBoxPropuesto.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxPropuesto.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxPropuesto.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxPropuesto.Name = "objZalvovexUltraPictureBoxPropuesto";
            this.objZalvovexUltraPictureBoxPropuesto.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxPropuesto.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxPropuesto.SoloLectura = false;
            this.objZalvovexUltraPictureBoxPropuesto.TabIndex = 6;
            // 
            // objZalvovexLabelRecibidoPrecio
            // 
            this.objZalvovexLabelRecibidoPrecio.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.objZalvovexLabelRecibidoPrecio.Clave = false;
            this.objZalvovexLabelRecibidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelRecibidoPrecio.Location = new System.Drawing.Point(48, 520);
            this.objZalvovexLabelRecibidoPrecio.ModificableDiseño = true;
            this.objZalvovexLabelRecibidoPrecio.ModificableHabilitado = true;
            this.objZalvovexLabelRecibidoPrecio.ModificableVisible = true;
            this.objZalvovexLabelRecibidoPrecio.Name = "objZalvovexLabelRecibidoPrecio";
            this.objZalvovexLabelRecibidoPrecio.ZalvovexVisible = true;
            this.objZalvovexLabelRecibidoPrecio.Size = new System.Drawing.Size(91, 14);
            this.objZalvovexLabelRecibidoPrecio.SoloLectura = false;
            this.objZalvovexLabelRecibidoPrecio.TabIndex = 5;
            this.objZalvovexLabelRecibidoPrecio.Text = "Recibido precio";
            // 
            // objZalvovexUltraPictureBoxRecibidoPrecio
            // 
            this.objZalvovexUltraPictureBoxRecibidoPrecio.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.Clave = false;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.Location = new System.Drawing.Point(8, 520);
            this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.Name = "objZalvovexUltraPictureBoxRecibidoPrecio";
            this.objZalvovexUltraPictureBoxRecibidoPrecio.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxRecibidoPrecio.SoloLectura = false;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.TabIndex = 4;
            // 
            // objZalvovexWinGrid_AsignacionProveedores
            // 
            this.objZalvovexWinGrid_AsignacionProveedores.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid_AsignacionProveedores.Clave = false;
            this.objZalvovexWinGrid_AsignacionProveedores.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_AsignacionProveedores.EventCounter = 0;
            this.objZalvovexWinGrid_AsignacionProveedores.Location = new System.Drawing.Point(8, 136);
            this.objZalvovexWinGrid_AsignacionProveedores.ModificableDiseño = true;
            this.objZalvovexWinGrid_AsignacionProveedores.ModificableHabilitado = true;
            this.objZalvovexWinGrid_AsignacionProveedores.ModificableVisible = false;
            this.objZalvovexWinGrid_AsignacionProveedores.Name = "objZalvovexWinGrid_AsignacionProveedores";
            this.objZalvovexWinGrid_AsignacionProveedores.ZalvovexVisible = true;
            this.objZalvovexWinGrid_AsignacionProveedores.Size = new System.Drawing.Size(765, 364);
            this.objZalvovexWinGrid_AsignacionProveedores.SoloLectura = false;
            this.objZalvovexWinGrid_AsignacionProveedores.TabIndex = 3;
            this.objZalvovexWinGrid_AsignacionProveedores.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGrid_AsignacionProveedores.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_AsignacionProveedores_CellChange);
            // 
            // objZalvovexStatusBar
            // 
            this.objZalvovexStatusBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexStatusBar.Clave = false;
            this.objZalvovexStatusBar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexStatusBar.Dock = System.Windows.Forms.DockStyle.None;
            this.objZalvovexStatusBar.Location = new System.Drawing.Point(0, 543);
            this.objZalvovexStatusBar.ModificableDiseño = true;
            this.objZalvovexStatusBar.ModificableHabilitado = true;
            this.objZalvovexStatusBar.ModificableVisible = true;
            this.objZalvovexStatusBar.Name = "objZalvovexStatusBar";
            ultraStatusPanel1.Width = 400;
            this.objZalvovexStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1});
            this.objZalvovexStatusBar.ZalvovexVisible = true;
            this.objZalvovexStatusBar.Size = new System.Drawing.Size(792, 23);
            this.objZalvovexStatusBar.SoloLectura = false;
            this.objZalvovexStatusBar.TabIndex = 12;
            // 
            // objErrorProviderCodigoElemento
            // 
            this.objErrorProviderCodigoElemento.ContainerControl = this;
            // 
            // objZalvovexButtonSalir
            // 
            this.objZalvovexButtonSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonSalir.Clave = false;
            this.objZalvovexButtonSalir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSalir.Location = new System.Drawing.Point(689, 107);
            this.objZalvovexButtonSalir.ModificableDiseño = true;
            this.objZalvovexButtonSalir.ModificableHabilitado = true;
            this.objZalvovexButtonSalir.ModificableVisible = true;
            this.objZalvovexButtonSalir.Name = "objZalvovexButtonSalir";
            this.objZalvovexButtonSalir.ZalvovexVisible = true;
            this.objZalvovexButtonSalir.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButtonSalir.SoloLectura = false;
            this.objZalvovexButtonSalir.TabIndex = 13;
            this.objZalvovexButtonSalir.Text = "Salir";
            this.objZalvovexButtonSalir.Click += new System.EventHandler(this.objZalvovexButtonSalir_Click);
            // 
            // zalvovexButtonImprimirComparativo
            // 
            this.zalvovexButtonImprimirComparativo.Clave = false;
            this.zalvovexButtonImprimirComparativo.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexButtonImprimirComparativo.Location = new System.Drawing.Point(194, 107);
            this.zalvovexButtonImprimirComparativo.ModificableDiseño = true;
            this.zalvovexButtonImprimirComparativo.ModificableHabilitado = true;
            this.zalvovexButtonImprimirComparativo.ModificableVisible = true;
            this.zalvovexButtonImprimirComparativo.Name = "zalvovexButtonImprimirComparativo";
            this.zalvovexButtonImprimirComparativo.ZalvovexVisible = true;
            this.zalvovexButtonImprimirComparativo.Size = new System.Drawing.Size(138, 23);
            this.zalvovexButtonImprimirComparativo.SoloLectura = false;
            this.zalvovexButtonImprimirComparativo.TabIndex = 3;
            this.zalvovexButtonImprimirComparativo.Text = "Comparativo de Precios";
            this.zalvovexButtonImprimirComparativo.Click += new System.EventHandler(this.zalvovexButtonImprimirComparativo_Click);
            // 
            // FormAsignacionProveedoresSubcontratas
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.zalvovexButtonImprimirComparativo);
            this.Controls.Add(this.objZalvovexButtonSalir);
            this.Controls.Add(this.objZalvovexStatusBar);
            this.Controls.Add(this.objZalvovexWinGrid_AsignacionProveedores);
            this.Controls.Add(this.objZalvovexLabelContratado);
            this.Controls.Add(this.objZalvovexUltraPictureBoxContratado);
            this.Controls.Add(this.objZalvovexLabelAutorizado);
            this.Controls.Add(this.objZalvovexUltraPictureBoxAutorizado);
            this.Controls.Add(this.objZalvovexLabelPropuesto);
            this.Controls.Add(this.objZalvovexUltraPictureBoxPropuesto);
            this.Controls.Add(this.objZalvovexLabelRecibidoPrecio);
            this.Controls.Add(this.objZalvovexUltraPictureBoxRecibidoPrecio);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.zalvovexPanel1);
            this.Name = "FormAsignacionProveedoresSubcontratas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormAsignacionProveedoresSubcontratas";
            this.Closed += new System.EventHandler(this.FormAsignacionProveedoresSubcontratas_Closed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAsignacionProveedoresSubcontratas_FormClosing);
            this.zalvovexPanel1.ResumeLayout(false);
            this.zalvovexPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorElementos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCapitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCapitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoCapitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_AsignacionProveedores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoElemento)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Initialize Form

        /// <summary>
        /// Called by each constructor and again by RefrescarGrid. Each call builds a fresh grid
        /// helper that receives objDataSet by reference and inserts the columns for the layout
        /// currently chosen by bCapituloCompleto and EstadoPantalla.
        /// </summary>
        private void InitializeForm()
        {
            // Each error icon sits at the right of its editor with two pixels of padding.
            objErrorProviderCodigoObra.SetIconAlignment(this.objZalvovexTextEditorCodigoObra, ErrorIconAlignment.MiddleRight);
            objErrorProviderCodigoObra.SetIconPadding(this.objZalvovexTextEditorCodigoObra, 2);

            objErrorProviderCodigoCapitulo.SetIconAlignment(this.objZalvovexTextEditorCodigoCapitulo, ErrorIconAlignment.MiddleRight);
            objErrorProviderCodigoCapitulo.SetIconPadding(this.objZalvovexTextEditorCodigoCapitulo, 2);

            objErrorProviderCodigoElemento.SetIconAlignment(this.objZalvovexComboEditorElementos, ErrorIconAlignment.MiddleRight);
            objErrorProviderCodigoElemento.SetIconPadding(this.objZalvovexComboEditorElementos, 2);

            // Legend boxes at the bottom of the form take the appearance of each article state, so
            // users can match row colours to states.
            objZalvovexUltraPictureBoxRecibidoPrecio.Appearance = Apariencias.GetApariencia(Enumerados.EstadoArticulo.RecibidoPrecio);
            objZalvovexUltraPictureBoxPropuesto.Appearance = Apariencias.GetApariencia(Enumerados.EstadoArticulo.Propuesto);
            objZalvovexUltraPictureBoxAutorizado.Appearance = Apariencias.GetApariencia(Enumerados.EstadoArticulo.Autorizado);
            objZalvovexUltraPictureBoxContratado.Appearance = Apariencias.GetApariencia(Enumerados.EstadoArticulo.Contratado);

            // Row insertion and deletion are turned off right after creation, so the grid only
            // edits rows that come from the query.
            objZalvovexGridBaseClass = new ZalvovexGridBaseClass(ref this.objZalvovexWinGrid_AsignacionProveedores, ref objDataSet, false, Comunicacion.BBDDOrathor.GetConexionPrincipal(), new string[] { "" });
            objZalvovexGridBaseClass.setPermitirBorradoFilas(false);
            objZalvovexGridBaseClass.setPermitirInsercionFilas(false);

            // Chapter layout. Band 0 holds one row per provider, with the Propuest and Autoriza
            // marks at that level, and band 1 holds the descompuestos under each provider.
            if (bCapituloCompleto)
            {
                // Arguments are key, caption, sizes and flags. The last argument, 0 or 1, selects
                // the band, matching the top-level and child rows that RefrescarGrid and
                // CellChange read.
                objZalvovexGridBaseClass.InsertarColumnaGrid("ObrCod", "Obra", 100, 50, 160, 15, false, true, false, "Izquierda", 0);
                objZalvovexGridBaseClass.InsertarColumnaGrid("CapCod", "Capítulo", 100, 50, 160, 15, false, true, false, "Izquierda", 0);
                objZalvovexGridBaseClass.InsertarColumnaGrid("PrRCod", "Proveedor", 95, 90, 90, 10, false, true, true, "Izquierda", 0);
                objZalvovexGridBaseClass.InsertarColumnaGrid("PrRDes", "D.Proveedor", 250, 100, 300, 100, false, true, true, "Izquierda", 0);
                objZalvovexGridBaseClass.InsertarColumnaGrid("TipoSubc", "", 100, 50, 160, 15, false, true, true, "Izquierda", 0);
                objZalvovexGridBaseClass.InsertarColumnaGrid("Importe", "Importe", 90, 50, 240, 20, false, true, true, "Derecha", 0);
                // The two modes pass different flag values for Propuest and Autoriza, which are
                // the only columns whose setup depends on the mode.
                if (EstadoPantalla == "AsignacionProveedores")
                {
                    objZalvovexGridBaseClass.InsertarColumnaGrid("Propuest", "Propuesto", 120, 50, 260, 4, false, false, true, "Derecha", 0);
                    objZalvovexGridBaseClass.InsertarColumnaGrid("Autoriza", "Autorizado", 120, 50, 260, 4, false, true, false, "Derecha", 0);
                }
                else
                {
                    objZalvovexGridBaseClass.InsertarColumnaGrid("Propuest", "Propuesto", 120, 50, 260, 4, false, true, true, "Derecha", 0);
                    objZalvovexGridBaseClass.InsertarColumnaGrid("Autoriza", "Autorizado", 120, 50, 260, 4, false, false, true, "Derecha", 0);
                }
                objZalvovexGridBaseClass.InsertarColumnaGrid("FPCod", "F. Pago", 90, 50, 260, 4, false, true, true, "Izquierda", 0);
                objZalvovexGridBaseClass.InsertarColumnaGrid("Retencio", "Retención", 95, 50, 260, 4, false, true, true, "Derecha", 0);
                objZalvovexGridBaseClass.InsertarColumnaGrid("Anticipo", "Anticipo", 95, 50, 260, 4, false, true, true, "Derecha", 0);

                objZalvovexGridBaseClass.InsertarColumnaGrid("ObrCod", "Obra", 100, 50, 160, 15, false, true, false, "Izquierda", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("CapCod", "Capitulo", 70, 50, 190, 5, false, true, false, "Derecha", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("ParDesCod", "Descompuesto", 95, 90, 90, 15, false, true, true, "Izquierda", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("ParDesDes", "D.Descompuesto", 120, 50, 260, 255, false, true, true, "Izquierda", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("TipoSubc", "", 100, 50, 160, 15, false, true, true, "Izquierda", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("Unidades", "Unidades", 90, 50, 240, 20, false, true, true, "Derecha", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("Precio", "Precio", 90, 50, 240, 20, false, true, true, "Derecha", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("Descuento", "Descuento", 90, 50, 240, 20, false, true, true, "Derecha", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("Importe", "Importe", 90, 50, 240, 20, false, true, true, "Derecha", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("FPCod", "F. Pago", 90, 50, 260, 4, false, true, true, "Izquierda", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("Iva", "I.V.A.", 90, 50, 260, 4, false, true, true, "Izquierda", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("Retencio", "Retención", 95, 50, 260, 4, false, true, true, "Derecha", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("Anticipo", "Anticipo", 95, 50, 260, 4, false, true, true, "Derecha", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("PosObser", "Observaciones", 120, 50, 260, 255, false, true, true, "Izquierda", 1);

                // Formats are set by column key once all columns are inserted: Importe and Precio
                // as currency, and the rest with two decimals.
                objZalvovexGridBaseClass.setMoneda("Importe");
                objZalvovexGridBaseClass.setDecimal("Unidades", 2);
                objZalvovexGridBaseClass.setDecimal("Descuento", 2);
                objZalvovexGridBaseClass.setDecimal("Anticipo", 2);
                objZalvovexGridBaseClass.setDecimal("Retencio", 2);
                objZalvovexGridBaseClass.setMoneda("Precio");

                // Marks are shown as check boxes, and CellChange reads them as 0 or 1 integers,
                // with DBNull taken as 0.
                objZalvovexGridBaseClass.SetCheck("Propuest");
                objZalvovexGridBaseClass.SetCheck("Autoriza");
                // The chapter layout returns here, so IdFormulario, IdGrid and IdRol below are set
                // only for the descompuesto layout.
                return;
            }

            // Descompuesto layout. Band 0 holds one row per descompuesto, and band 1 holds the
            // providers quoting it, with prices, terms and the two marks.
            objZalvovexGridBaseClass.InsertarColumnaGrid("ObrCod", "Obra", 100, 50, 160, 15, false, true,false, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("CapCod", "Capítulo", 100, 50, 160, 15, false, true,false, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ParDesCod", "Descompuesto", 70, 50, 190, 5, false, true,true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ParDesDes", "D.Descompuesto", 120, 50, 260, 255, false, true,true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("TipoSubc", "", 50, 30, 100, 15, false, true,true, "Izquierda", 0);

            objZalvovexGridBaseClass.InsertarColumnaGrid("ObrCod", "Obra", 100, 50, 160, 15, false, true, false, "Izquierda", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("CapCod", "Capitulo", 70, 50, 190, 5, false, true, false, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ParDesCod", "Descompuesto", 70, 50, 190, 5, false, true, false, "Izquierda", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("TipoSubc", "", 50, 30, 100, 15, false, true, false, "Izquierda", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("PrRCod", "Proveedor", 95, 90, 90, 10, false, true, true, "Izquierda", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("PrRDes", "D.Proveedor", 250, 100, 300, 100, false, true, true, "Izquierda", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Unidades", "Unidades", 90, 50, 240, 20, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Precio", "Precio", 90, 50, 240, 20, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Descuento", "Descuento", 90, 50, 240, 20, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Importe", "Importe", 90, 50, 240, 20, false, true, true, "Derecha", 1);
            if (EstadoPantalla == "AsignacionProveedores")
            {
                objZalvovexGridBaseClass.InsertarColumnaGrid("Propuest", "Propuesto", 95, 50, 260, 4, false, false, true, "Derecha", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("Autoriza", "Autorizado", 120, 50, 260, 4, false, true, false, "Derecha", 1);
            }
            else
            {
                objZalvovexGridBaseClass.InsertarColumnaGrid("Propuest", "Propuesto", 95, 50, 260, 4, false, true, true, "Derecha", 1);
                objZalvovexGridBaseClass.InsertarColumnaGrid("Autoriza", "Autorizado", 120, 50, 260, 4, false, false, true, "Derecha", 1);
            }
            objZalvovexGridBaseClass.InsertarColumnaGrid("FPCod", "F. Pago", 90, 50, 260, 4, false, true, true, "Izquierda", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Iva", "I.V.A.", 90, 50, 260, 4, false, true, true, "Izquierda", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Retencio", "Retención", 95, 50, 260, 4, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Anticipo", "Anticipo", 95, 50, 260, 4, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClass.InsertarColumnaGrid("PosObser", "Observaciones", 120, 50, 260, 255, false, true, true, "Izquierda", 1);

            // The grid Tag is the form id plus a grid suffix, and IdGrid copies it from the Tag.
            objZalvovexGridBaseClass.IdFormulario = "1200173";
            objZalvovexWinGrid_AsignacionProveedores.Tag = "1200173-1";
            objZalvovexGridBaseClass.IdGrid = objZalvovexWinGrid_AsignacionProveedores.Tag.ToString();

            // The search stops at the first role of the user that has permission 1200173. If the
            // user has no roles or none matches, IdRol is left as the new helper has it.
            bool rolIdentificado = false;
            RolOrathor objRol = null;
            // Assigns the field, so a later getCoreFactory call reuses this instance.
            coreFactory = CoreFactory.createCore();
            roles = coreFactory.readRolesOrathorByUser(DatosUserGeneral.Nombre);
            for (int i = 0; i < roles.getSize() && !rolIdentificado; i++)
            {
                objRol = roles.getAt(i);
                rolIdentificado = objRol.tienePermisos("1200173");
            }
            if (rolIdentificado)
            {
                objZalvovexGridBaseClass.IdRol = objRol.Codigo;
            }

            objZalvovexGridBaseClass.setMoneda("Importe");
            objZalvovexGridBaseClass.setDecimal("Unidades", 2);
            objZalvovexGridBaseClass.setDecimal("Descuento", 2);
            objZalvovexGridBaseClass.setDecimal("Anticipo", 2);
            objZalvovexGridBaseClass.setDecimal("Retencio", 2);
            objZalvovexGridBaseClass.setMoneda("Precio");

            objZalvovexGridBaseClass.SetCheck("Propuest");
            objZalvovexGridBaseClass.SetCheck("Autoriza");
        }
        #endregion

        #region Eventos del Form

        /// <summary>
        /// Runs after FormClosing, which releases by mode key; this handler releases by the form's
        /// Name, so each close releases both keys.
        /// </summary>
        private void FormAsignacionProveedoresSubcontratas_Closed(object sender, EventArgs e)
        {
            ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.LiberarReferencia(this.Name);
        }
        /// <summary>
        /// Opens the search for obras with a requested price in the user's company. Column 0 of the
        /// first returned row is the code and column 1 is the description; an empty result leaves
        /// both boxes as they were.
        /// </summary>
        private void objZalvovexButtonBusquedaObras_Click(object sender, EventArgs e)
        {
            objErrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra, "");
            DataTable tablaObra = Busquedas.ObrasPrecioPedido(DatosUserGeneral.Empresa);
            if (tablaObra.Rows.Count > 0)
            {
                objZalvovexTextEditorCodigoObra.Text = Convert.ToString(tablaObra.Rows[0][0]);
                objZalvovexTextEditorDescripcionObra.Text = Convert.ToString(tablaObra.Rows[0][1]);
            }
        }

        /// <summary>
        /// Needs an obra code. After a chapter is picked, the element list is reloaded for that
        /// obra and chapter and its first entry, if any, is selected, so element and chapter stay
        /// consistent.
        /// </summary>
        private void objZalvovexButtonBusquedaCapitulos_Click(object sender, EventArgs e)
        {
            objErrorProviderCodigoCapitulo.SetError(objZalvovexTextEditorCodigoCapitulo, "");
            try
            {
                if (!objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
                {
                    // Only the first returned row is used, with code in column 0 and description
                    // in column 1.
                    DataTable tablaCapitulos = Busquedas.CapitulosProveedor(objZalvovexTextEditorCodigoObra.Text.Trim(), -1L);
                    if (tablaCapitulos.Rows.Count > 0)
                    {
                        objZalvovexTextEditorCodigoCapitulo.Text = Convert.ToString(tablaCapitulos.Rows[0][0]);
                        objZalvovexTextEditorDescripcionCapitulo.Text = Convert.ToString(tablaCapitulos.Rows[0][1]);
                        objErrorProviderCodigoElemento.SetError(objZalvovexComboEditorElementos, "");
                        // The list is emptied before loading, so elements of a previous chapter do
                        // not stay selectable.
                        objZalvovexComboEditorElementos.Items.Clear();
                        VelvoRia.LogicaNegocio.Combos.CargarComboElementos(objZalvovexComboEditorElementos, objZalvovexTextEditorCodigoObra.Text.Trim(), objZalvovexTextEditorCodigoCapitulo.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal());
                        if (objZalvovexComboEditorElementos.Items.Count > 0)
                        {
                            objZalvovexComboEditorElementos.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    // Without an obra code only the error icon is set and no chapter search opens.
                    objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "Debe ingresar un código de obra");
                }
            }
            catch (BrariTorException generalexception)
            {
                Log.LogException(generalexception);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(generalexception);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// Checks the typed obra code against every obra of the company with a requested price. It
        /// loads that list and filters it in memory rather than querying the single code.
        /// </summary>
        private void objZalvovexTextEditorCodigoObra_Leave(object sender, EventArgs e)
        {
            BBDD conexionBBDD = Comunicacion.BBDDOrathor.GetConexionPrincipal();
            DataTable tablaObra = new DataTable();
            DataRow[] rows;

            try
            {
                tablaObra = VelvoRia.SQLOrathor.Tablas.Obra.ObrasPrecioPedido(DatosUserGeneral.Empresa, conexionBBDD);
                if (tablaObra.Rows.Count > 0)
                {
                    // Single quotes are doubled so the code cannot break the DataTable.Select
                    // filter. For example, the code A'B becomes the filter ObrCod = 'A''B'.
                    rows = tablaObra.Select("ObrCod = '" + objZalvovexTextEditorCodigoObra.Text.Trim().Replace("'", "''") + "'");
                    if (rows.Length > 0)
                    {
                        // On a match the trimmed description is shown. On a miss the description
                        // box is left untouched and only the error icon is set.
                        objZalvovexTextEditorDescripcionObra.Text = rows[0]["ObrDes"].ToString().Trim();
                    }
                    else
                    {
                        objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "La obra no existe o no se ha pedido precio");
                    }
                }
                else
                {
                    // Reached when the company has no obra with a requested price at all, whatever
                    // code was typed.
                    objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "No existen obras para la empresa seleccionada");
                }
            }
            catch (BrariTorException generalexception)
            {
                Log.LogException(generalexception);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(generalexception);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }
        /// <summary>
        /// Clears the obra error as soon as the user starts editing the code.
        /// </summary>
        private void objZalvovexTextEditorCodigoObra_AfterEnterEditMode(object sender, EventArgs e)
        {
            objErrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra, "");
        }

        /// <summary>
        /// A non-empty chapter code fetches its description for the current obra and reloads the
        /// element list, selecting the first entry. An empty code clears only the description and
        /// leaves the element combo as it was.
        /// </summary>
        private void objZalvovexTextEditorCodigoCapitulo_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!objZalvovexTextEditorCodigoCapitulo.Text.Trim().Equals(""))
                {
                    objZalvovexTextEditorDescripcionCapitulo.Text = VelvoRia.SQLOrathor.Tablas.Capitulo.Descripcion(objZalvovexTextEditorCodigoObra.Text.Trim(), objZalvovexTextEditorCodigoCapitulo.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    objErrorProviderCodigoElemento.SetError(objZalvovexComboEditorElementos, "");
                    objZalvovexComboEditorElementos.Items.Clear();
                    VelvoRia.LogicaNegocio.Combos.CargarComboElementos(objZalvovexComboEditorElementos, objZalvovexTextEditorCodigoObra.Text.Trim(), objZalvovexTextEditorCodigoCapitulo.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    if (objZalvovexComboEditorElementos.Items.Count > 0)
                    {
                        objZalvovexComboEditorElementos.SelectedIndex = 0;
                    }
                }
                else
                {
                    objZalvovexTextEditorDescripcionCapitulo.Text = "";
                }
            }
            catch (BrariTorException generalexception)
            {
                Log.LogException(generalexception);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(generalexception);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }
        /// <summary>
        /// The order matters. FormateoDatosGrilla settles the layout, CrearDataSet queries data
        /// shaped for it, InitializeForm rebuilds the columns for that same layout, and only then
        /// is the dataset bound. Rows are coloured after binding, because the grid rows exist only
        /// then.
        /// </summary>
        private void RefrescarGrid()
        {
            try
            {
                FormateoDatosGrilla();
                CrearDataSet();
                InitializeForm();
                objZalvovexGridBaseClass.RefrescarGrid(objDataSet);

                BBDD conexionBBDD = Comunicacion.BBDDOrathor.GetConexionPrincipal();
                // Uses the combo's Value, not its Text, trimmed and converted to the unit-type
                // enum.
                Enumerados.TipoUnitario tipoUnitario = Enumerados.ToTipoUnitario(Convert.ToString(objZalvovexComboEditorElementos.Value).Trim());
                Enumerados.EstadoDescompSubcontrata estado;
                Infragistics.Win.Appearance valoresApariencia;
                if (bCapituloCompleto)
                {
                    // GetEstadoCapitulo is called with the same arguments for each top-level row,
                    // since none of them come from row1. Each provider row therefore gets the
                    // chapter's state and its appearance.
                    foreach (UltraGridRow row1 in objZalvovexWinGrid_AsignacionProveedores.Rows)
                    {
                        estado = VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.GetEstadoCapitulo(objZalvovexTextEditorCodigoObra.Text.Trim(), objZalvovexTextEditorCodigoCapitulo.Text.Trim(), tipoUnitario, conexionBBDD);
                        valoresApariencia = VelvoRia.LogicaNegocio.Apariencias.GetApariencia(estado);
                        this.objZalvovexGridBaseClass.setAparienciaCeldasFila(row1, valoresApariencia);
                        // In Asignación mode a Subcontratado state (the order issued) locks the rows against edits. In
                        // Autorización mode they stay editable.
                        if (estado.ToString() == Enumerados.EstadoDescompSubcontrata.Subcontratado.ToString() && EstadoPantalla == "AsignacionProveedores")
                        {
                            row1.Activation = Activation.Disabled;
                        }
                        // Child rows are painted with their parent's appearance when the grid's
                        // first top-level row has children.
                        if (objZalvovexWinGrid_AsignacionProveedores.Rows[0].HasChild())
                        {
                            foreach (UltraGridRow row2 in row1.ChildBands[0].Rows)
                            {
                                this.objZalvovexGridBaseClass.setAparienciaCeldasFila(row2, valoresApariencia);
                            }
                        }
                    }
                }
                else
                {
                    // Here the state is looked up per descompuesto, using the ParDesCod of each
                    // top-level row.
                    foreach (UltraGridRow row1 in objZalvovexWinGrid_AsignacionProveedores.Rows)
                    {
                        estado = VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.GetEstadoDescompuesto(objZalvovexTextEditorCodigoObra.Text.Trim(), objZalvovexTextEditorCodigoCapitulo.Text.Trim(), Convert.ToString(row1.Cells["ParDesCod"].Value),tipoUnitario, conexionBBDD);
                        valoresApariencia = VelvoRia.LogicaNegocio.Apariencias.GetApariencia(estado);
                        this.objZalvovexGridBaseClass.setAparienciaCeldasFila(row1, valoresApariencia);
                        // In this layout the marks live on the child provider rows, so a
                        // subcontracted descompuesto locks its children in Asignación mode while
                        // the descompuesto row itself stays active.
                        if (estado.ToString() == Enumerados.EstadoDescompSubcontrata.Subcontratado.ToString() && EstadoPantalla == "AsignacionProveedores")
                        {
                            foreach (UltraGridRow row2 in row1.ChildBands[0].Rows)
                            {
                                row2.Activation = Activation.Disabled;
                            }
                        }
                        if (objZalvovexWinGrid_AsignacionProveedores.Rows[0].HasChild())
                        {
                            foreach (UltraGridRow row2 in row1.ChildBands[0].Rows)
                            {
                                this.objZalvovexGridBaseClass.setAparienciaCeldasFila(row2, valoresApariencia);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure during the refresh shows a translated warning and is logged, and
                // nothing is retried. Rows coloured before the failure keep their appearance.
                ZalvovexMessageBox.Show(Regionalizar.traducirTexto("error inesperado al cargar los datos"), Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                Log.LogException(ex);
            }
        }
        
        /// <summary>
        /// Reloads the grid with the current obra, chapter and element.
        /// </summary>
        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            RefrescarGrid();
        }

        /// <summary>
        /// Decides the layout, but only when every input check passes; otherwise bCapituloCompleto
        /// and the status text keep their last values. If any of the chapter's five marks returns
        /// 1, the chapter layout is used; otherwise it is the descompuesto layout.
        /// </summary>
        private void FormateoDatosGrilla()
        {
            if (!this.ComprobacionesErrorProvider())
            {
                bCapituloCompleto = false;
                objZalvovexStatusBar.Panels[0].Text = "Subcontratación por Descompuesto";
                // The || chain short-circuits. For example, if MarcadoManoObra returns 0 and
                // MarcadoMaquinaria returns 1, the chapter layout is chosen and the last three
                // marks are never queried.
                if (VelvoRia.SQLOrathor.Tablas.Capitulo.MarcadoManoObra(objZalvovexTextEditorCodigoObra.Text.Trim(), objZalvovexTextEditorCodigoCapitulo.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal()) == 1 ||
                    VelvoRia.SQLOrathor.Tablas.Capitulo.MarcadoMaquinaria(objZalvovexTextEditorCodigoObra.Text.Trim(), objZalvovexTextEditorCodigoCapitulo.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal()) == 1 ||
                    VelvoRia.SQLOrathor.Tablas.Capitulo.MarcadoMaterial(objZalvovexTextEditorCodigoObra.Text.Trim(), objZalvovexTextEditorCodigoCapitulo.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal()) == 1 ||
                    VelvoRia.SQLOrathor.Tablas.Capitulo.MarcadoPartida(objZalvovexTextEditorCodigoObra.Text.Trim(), objZalvovexTextEditorCodigoCapitulo.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal()) == 1 ||
                    VelvoRia.SQLOrathor.Tablas.Capitulo.MarcadoTotal(objZalvovexTextEditorCodigoObra.Text.Trim(), objZalvovexTextEditorCodigoCapitulo.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal()) == 1)
                {
                    bCapituloCompleto = true;
                    objZalvovexStatusBar.Panels[0].Text = "Subcontratación por Capítulo";
                }
            }
        }

        /// <summary>
        /// Returns true when at least one check failed. Every check runs, so all invalid fields get
        /// an icon at once. Only the obra and chapter errors are cleared first; the element error
        /// is cleared by the chapter handlers.
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            bool ret = false;
            this.objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "");
            this.objErrorProviderCodigoCapitulo.SetError(this.objZalvovexTextEditorCodigoCapitulo, "");
            if (objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
            {
                objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "Debe introducir el código de la Obra");
                ret = true;
            }
            // Takes the untrimmed text. When the code is empty and Existe also fails, this message
            // replaces the one above, because an ErrorProvider keeps one message per control.
            if (!VelvoRia.SQLOrathor.Tablas.Obra.Existe(objZalvovexTextEditorCodigoObra.Text, Comunicacion.BBDDOrathor.GetConexionPrincipal()))
            {
                objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "No existe ninguna Obra con este código");
                ret = true;
            }
            if (objZalvovexTextEditorCodigoCapitulo.Text.Trim().Equals(""))
            {
                objErrorProviderCodigoCapitulo.SetError(this.objZalvovexTextEditorCodigoCapitulo, "Debe introducir el código del Capítulo");
                ret = true;
            }
            // The chapter is checked against the typed obra, so a valid chapter code fails when
            // the obra code is wrong.
            if (!VelvoRia.SQLOrathor.Tablas.Capitulo.Existe(objZalvovexTextEditorCodigoObra.Text.Trim(), this.objZalvovexTextEditorCodigoCapitulo.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal()))
            {
                objErrorProviderCodigoCapitulo.SetError(this.objZalvovexTextEditorCodigoCapitulo, "No existe ningún Capítulo con este código");
                ret = true;
            }
            if (objZalvovexComboEditorElementos.Text.Trim().Equals(""))
            {
                this.objErrorProviderCodigoElemento.SetError(this.objZalvovexComboEditorElementos, "Debe seleccionar un tipo de Elemento");
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Clears the chapter error on every change of the code.
        /// </summary>
        private void objZalvovexTextEditorCodigoCapitulo_ValueChanged(object sender, EventArgs e)
        {
            objErrorProviderCodigoCapitulo.SetError(objZalvovexTextEditorCodigoCapitulo, "");
        }

        /// <summary>
        /// Replaces objDataSet with the query for the current inputs. The layout is passed as the
        /// text "Capitulo" or "Descompuesto", and the element is passed by the combo's Text.
        /// </summary>
        private void CrearDataSet()
        {
            BBDD conexionBBDD = Comunicacion.BBDDOrathor.GetConexionPrincipal();
            if (bCapituloCompleto)
            {
                objDataSet = VelvoRia.SQLOrathor.ServiciosDeConsulta.PresupuestosObra.ModuloSubcontratas.AsignacionProveedoresSubcontratas.dsAsignacionProveedoresSubcontratas(objZalvovexTextEditorCodigoObra.Text.Trim(), objZalvovexTextEditorCodigoCapitulo.Text.Trim(), objZalvovexComboEditorElementos.Text.Trim(), "Capitulo",conexionBBDD);
            }
            else
            {
                objDataSet = VelvoRia.SQLOrathor.ServiciosDeConsulta.PresupuestosObra.ModuloSubcontratas.AsignacionProveedoresSubcontratas.dsAsignacionProveedoresSubcontratas(objZalvovexTextEditorCodigoObra.Text.Trim(), objZalvovexTextEditorCodigoCapitulo.Text.Trim(), objZalvovexComboEditorElementos.Text.Trim(), "Descompuesto",conexionBBDD);
            }
        }

        /// <summary>
        /// Runs for any edited cell, but only the Propuest and Autoriza keys change marks.
        /// Provider, chapter and type come from the edited row: a top-level row in chapter layout
        /// and a child row in descompuesto layout, since those rows hold the marks.
        /// </summary>
        private void objZalvovexWinGrid_AsignacionProveedores_CellChange(object sender, CellEventArgs e)
        {
            String Obra = String.Empty;
            String CodCap = String.Empty;
            String TipoSubc = String.Empty;
            String CodPardes = String.Empty;

            Obra = objZalvovexTextEditorCodigoObra.Text.Trim();
            // The provider code is compared as a long, so only the value counts when matching rows
            // of the same provider.
            Int64 Prv = Convert.ToInt64(e.Cell.Row.Cells["PrRCod"].Value);
            CodCap = Convert.ToString(e.Cell.Row.Cells["CapCod"].Value);
            TipoSubc = Convert.ToString(e.Cell.Row.Cells["TipoSubc"].Value);
            // During CellChange the cell's Value still holds the state before the click, as the
            // stored one the updates below toggle; the click ticks the box when that state is not 1.
            bool bMarcado = Convert.ToInt32(e.Cell.Value is DBNull ? 0 : e.Cell.Value) != 1;
            // The key is compared in upper case, so "Propuest" in any casing matches.
            if (e.Cell.Column.Key.ToUpper().Equals("PROPUEST"))
            {
                // Keeps at most one proposed provider. In chapter mode every top-level row of
                // another provider is cleared. In descompuesto mode only child rows under the same
                // ParDesCod are cleared, so other descompuestos keep their own choice. Unticking
                // clears no other provider.
                foreach (UltraGridRow fila in objZalvovexWinGrid_AsignacionProveedores.Rows)
                {
                    if (bCapituloCompleto)
                    {
                        if (bMarcado && Convert.ToInt64(fila.Cells["PrRCod"].Value) != Prv)
                        {
                            fila.Cells["Propuest"].Value = 0;
                        }
                    }
                    else
                    {
                        // CodPardes is filled from the edited row inside the loop. In chapter
                        // layout it stays empty, and the chapter overload of the update does not
                        // take it.
                        CodPardes = Convert.ToString(e.Cell.Row.Cells["ParDesCod"].Value);
                        if (Convert.ToString(fila.Cells["ParDesCod"].Value) == CodPardes)
                        {
                            foreach (UltraGridRow filaHijo in fila.ChildBands[0].Rows)
                            {
                                if (bMarcado && Convert.ToInt64(filaHijo.Cells["PrRCod"].Value) != Prv)
                                {
                                    filaHijo.Cells["Propuest"].Value = 0;
                                }
                            }
                        }
                    }
                }
                // The stored mark is changed in its own transaction, apart from the grid changes
                // made above.
                BBDD conexionBBDD = Comunicacion.BBDDOrathor.GetConexionPrincipal();
                try
                {
                    conexionBBDD.beginTransaction();
                    if (bCapituloCompleto)
                    {
                        VelvoRia.SQLOrathor.Tablas.G12ProSu.UpdatePropuesto(Obra, Prv, CodCap, TipoSubc, conexionBBDD);
                    }
                    else
                    {
                        VelvoRia.SQLOrathor.Tablas.G12ProSu.UpdatePropuesto(Obra, Prv, CodCap, CodPardes, TipoSubc, conexionBBDD);
                    }
                    // The grid cells set above are not reverted by a rollback; a refresh reloads
                    // what is stored.
                    conexionBBDD.commitTransaction();                    
                }
                catch (Exception exception)
                {
                    // On failure the transaction is rolled back and the exception is shown in a
                    // modal FormException dialog.
                    conexionBBDD.rollbackTransaction();
                    FormException ex = new FormException(exception);
                    ex.ShowDialog();
                }
            }
            // Authorizing implies proposing. The chosen provider's rows get Propuest = 1, and
            // every other provider in the same scope as for Propuest loses both marks. Unticking
            // clears no other provider and takes the chosen one's Propuest to 0, as the update does.
            if (e.Cell.Column.Key.ToUpper().Equals("AUTORIZA"))
            {
                foreach (UltraGridRow fila in objZalvovexWinGrid_AsignacionProveedores.Rows)
                {
                    if (bCapituloCompleto)
                    {
                        // For example, with providers 10, 20 and 30 and Autoriza ticked on 20: the
                        // rows of 10 and 30 get both marks set to 0, and the rows of 20 get
                        // Propuest set to 1.
                        if (Convert.ToInt64(fila.Cells["PrRCod"].Value) != Prv)
                        {
                            if (bMarcado)
                            {
                                fila.Cells["Autoriza"].Value = 0;
                                fila.Cells["Propuest"].Value = 0;
                            }
                        }
                        else
                        {
                            fila.Cells["Propuest"].Value = bMarcado ? 1 : 0;
                        }
                    }
                    else
                    {
                        CodPardes = Convert.ToString(e.Cell.Row.Cells["ParDesCod"].Value);
                        if (Convert.ToString(fila.Cells["ParDesCod"].Value) == CodPardes)
                        {
                            foreach (UltraGridRow filaHijo in fila.ChildBands[0].Rows)
                            {
                                if (Convert.ToInt64(filaHijo.Cells["PrRCod"].Value) != Prv)
                                {
                                    if (bMarcado)
                                    {
                                        filaHijo.Cells["Autoriza"].Value = 0;
                                        filaHijo.Cells["Propuest"].Value = 0;
                                    }
                                }
                                else
                                {
                                    filaHijo.Cells["Propuest"].Value = bMarcado ? 1 : 0;
                                }
                            }
                        }
                    }
                }
                // Uses the overload that takes CodPardes in descompuesto layout, so only the
                // chosen descompuesto is affected there.
                BBDD conexionBBDD = Comunicacion.BBDDOrathor.GetConexionPrincipal();
                try
                {
                    conexionBBDD.beginTransaction();
                    if (bCapituloCompleto)
                    {
                        VelvoRia.SQLOrathor.Tablas.G12ProSu.UpdateAutorizado(Obra, Prv, CodCap, TipoSubc, conexionBBDD);
                    }
                    else
                    {
                        VelvoRia.SQLOrathor.Tablas.G12ProSu.UpdateAutorizado(Obra, Prv, CodCap, CodPardes, TipoSubc, conexionBBDD);
                    }
                    conexionBBDD.commitTransaction();
                }
                catch (Exception exception)
                {
                    conexionBBDD.rollbackTransaction();
                    FormException ex = new FormException(exception);
                    ex.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Marks are already stored as each cell changes, so confirming only reloads the grid and
        /// its colours.
        /// </summary>
        private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            RefrescarGrid();
        }

        /// <summary>
        /// Closing raises FormClosing and then Closed, which release this screen's references.
        /// </summary>
        private void objZalvovexButtonSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Releases by mode key, so each mode frees its own entry.
        /// </summary>
        private void FormAsignacionProveedoresSubcontratas_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (EstadoPantalla.Equals("AsignacionProveedores"))
            {
                ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.LiberarReferencia("AsignacionProveedores");
            }
            else
            {
                ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.LiberarReferencia("AutorizacionProveedores");
            }
        }
        #endregion

        /// <summary>
        /// Group "12" with id 1200173 for Asignación or 1200238 for Autorización, appended to the
        /// title through the ScreenId's string conversion.
        /// </summary>
        public void setScreenId()
        {
            ScreenId screenId;
            if (EstadoPantalla.Equals("AsignacionProveedores"))
            {
                screenId = new ScreenId("12", "1200173");
            }
            else
            {
                screenId = new ScreenId("12", "1200238");
            }
            this.Text = this.Text + screenId;
        }
        
        /// <summary>
        /// Gives the same id as setScreenId for the current mode; the constructors pass it to the
        /// control walk.
        /// </summary>
        public string getStringId()
        {
            string retorno = String.Empty;
            if (EstadoPantalla.Equals("AsignacionProveedores"))
            {
                retorno = "1200173";
            }
            else
            {
                retorno = "1200238";
            }
            return retorno;
        }

        /// <summary>
        /// Obtiene el core
        /// </summary>
        /// <returns></returns>
        private ICore getCoreFactory()
        {
            // The constructors build the chapter layout, which returns before the core is
            // assigned, so the first comparison report usually creates the core here.
            if (coreFactory == null)
            {
                coreFactory = CoreFactory.createCore();
            }
            return coreFactory;
        }

        private void zalvovexButtonImprimirComparativo_Click(object sender, EventArgs e)
        {
            // Builds the report only when all input checks pass; otherwise the error icons show
            // what is missing.
            if (!this.ComprobacionesErrorProvider())
            {
                //CUADRO COMPARATIVO
                String tmporg = objZalvovexTextEditorCodigoObra.Text;
                String tmpdeso = objZalvovexTextEditorDescripcionObra.Text;
                String tmpcap = objZalvovexTextEditorCodigoCapitulo.Text;
                String tmpcapdes = objZalvovexTextEditorDescripcionCapitulo.Text;
                String tipo = objZalvovexComboEditorElementos.Text.Trim();
                String coddescomponer = string.Empty;

                /*este hashtable va a contener toda la informacion del cuadro comparativo
                 * agrupada por codigo del proveedor: la clave es el codigo del proveedor y el valor
                 * es la lista de lineas (descompuesto e informacion del proveedor) que le pertenecen */
                Hashtable hashReporteComparativo = getCoreFactory().getReporteComparativoProveedores(tmporg, tmpcap, tipo);

                //tabla en la que vamos a almacenar el cuadro comparativo
                DataSet dataCuadroComparativo = generarCuadro(hashReporteComparativo);
                // The report form is shown modally and disposed by the using block when it closes.
                using (ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.AsignacionProveedores.Reportes.FormCuadroComparativoProveedores formCuadroComparativo = new ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.AsignacionProveedores.Reportes.FormCuadroComparativoProveedores(dataCuadroComparativo, "Cuadro Comparativo"))
                {
                    formCuadroComparativo.ShowDialog(); 
                } 
                
            }

        }


        /// <summary>
        /// recibimos un hashtable agrupado por codigo del porveedor y que su information se compose de descompuesto-informacion del descompuesto proveedor
        /// </summary>
        /// <param name="hashReporteComparativo"></param>
        /// <returns>Devolvera un Dataset que contendra el Cuadro Comparativo</returns>
        private System.Data.DataSet generarCuadro(Hashtable hashReporteComparativo)
        {
            // Column names in this table must match the names written by procesarProveedores, the
            // generarFilaProv methods and lineaVacia.
            DataTable dataTable = generarDataTable();

            //descompuestos: codDescompuesto, unidades, concepto, precio, importe
            Hashtable hashDescompuestos = new Hashtable();

            //informacion del empresario,informacion de la oferta del empresario
            Hashtable hashProveedores = new Hashtable();

            //codigo de los proveedores que se mostraran en el reporte
            String[] codProveedores = new String[hashReporteComparativo.Count];

            // First pass. Provider codes are collected in Hashtable enumeration order, which is
            // not insertion order and sets the order of the report blocks.
            int i = 0;
            IEnumerator myEnumerator = hashReporteComparativo.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                System.Collections.DictionaryEntry de1 = (System.Collections.DictionaryEntry)myEnumerator.Current;
                ArrayList lista = (ArrayList)de1.Value;
                codProveedores[i] = de1.Key.ToString();
                i++;

                //recorremos lista
                for (int j = 0; j < lista.Count; j++)
                {
                    string[] linea = (String[])lista[j];

                    // The first line seen for a descompuesto wins. Later providers' lines with the
                    // same code do not change its units, concept, price or importe.
                    if (!hashDescompuestos.ContainsKey(linea[0]))
                    {
                        ArrayList unidaddes = new ArrayList();
                        unidaddes.Add(linea[0]);
                        unidaddes.Add(linea[1]);
                        unidaddes.Add(linea[2]);
                        unidaddes.Add(linea[3]);
                        unidaddes.Add(linea[4]);
                        hashDescompuestos.Add(linea[0], unidaddes);
                    }

                    // Provider fields 5 to 9 and 14 to 16 are stored at indexes 0 to 7. The
                    // fallback in generarFilaProv reads indexes 0 to 6, so payment and retention
                    // come from the first line seen for that provider.
                    if (!hashProveedores.ContainsKey(linea[5]))
                    {
                        //lista de proveedor t unidades
                        //codProveedor, Empresa, Telefono, Fax, contacto
                        ArrayList listaUnidades = new ArrayList();
                        listaUnidades.Add(linea[5]);
                        listaUnidades.Add(linea[6]);
                        listaUnidades.Add(linea[7]);
                        listaUnidades.Add(linea[8]);
                        listaUnidades.Add(linea[9]);

                        listaUnidades.Add(linea[14]);
                        listaUnidades.Add(linea[15]);
                        listaUnidades.Add(linea[16]);

                        hashProveedores.Add(linea[5], listaUnidades);
                    }
                }
            }

            String proveedoresString = String.Empty;
            // Providers go into blocks of four, one block per output row set. For example, 10
            // providers give cantFilasTab1 = 2 full blocks (providers 0–3 and 4–7) and resto = 2
            // (providers 8 and 9).
            int numDescMostrar = 4;
            string[] descompuestos = new string[numDescMostrar];
            int cantFilasTab1 = codProveedores.Length / numDescMostrar; //filas que se rellenaran 
            int resto = codProveedores.Length - (cantFilasTab1 * numDescMostrar);//descompuestos de ultima linea
            int aputaLinea = 0;
            // With 1 to 3 providers there is one block exactly as wide as the provider count. For
            // example, 3 providers give a three-slot array, and slot 4 is treated as empty. With 0
            // providers no block is built.
            if ((cantFilasTab1 == 0) && (codProveedores.Length > 0))
            {
                cantFilasTab1 = 1;
                numDescMostrar = codProveedores.Length;
                resto = 0;
            }
            for (int j = 0; j < cantFilasTab1; j++)
            {
                descompuestos = new string[numDescMostrar];
                proveedoresString = string.Empty;
                for (int k = 0; k < numDescMostrar; k++)
                {
                    // aputaLinea is the index of the first provider in the current block, and it
                    // grows by the block width after each block.
                    descompuestos[k] = codProveedores[k + aputaLinea];
                    // Codes are joined with a trailing '&'. For example, providers A, B, C and D
                    // give "A&B&C&D&", the same for every row of that block.
                    proveedoresString = proveedoresString + descompuestos[k] + "&";
                }

                aputaLinea = aputaLinea + numDescMostrar;
                this.procesarProveedores(hashReporteComparativo, hashDescompuestos, hashProveedores, descompuestos, dataTable, proveedoresString);
            }

            // The last partial block keeps an array of width four. Slots past resto stay null, and
            // procesarProveedores treats them as empty.
            if (resto > 0)
            {
                aputaLinea = numDescMostrar * cantFilasTab1;
                descompuestos = new string[numDescMostrar];
                proveedoresString = string.Empty;
                for (int z = 0; z < resto; z++)
                {
                    descompuestos[z] = codProveedores[z + aputaLinea];
                    proveedoresString = proveedoresString + descompuestos[z] + "&";
                }
               this.procesarProveedores(hashReporteComparativo, hashDescompuestos, hashProveedores, descompuestos, dataTable, proveedoresString);
            }
            // When there are no providers or no descompuestos, a single row with only header
            // fields is added, so the table always has a row.
            if (dataTable.Rows.Count == 0)
            {
            	lineaVacia(dataTable);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(dataTable);
            return ds;
        }

        /// <summary>
        /// Va a procesar los datos
        /// </summary>
        /// <param name="hashCuadroComparativo">la lista de los descompuestos</param>
        /// <param name="hashDescompuestos">los descompuestos</param>
        /// <param name="hashProveedores">Base de datos de proveedores</param>
        /// <param name="codProveedores">Cada uno de los proveedores</param>
        /// <param name="tabla">Tabla a rellenar con los datos</param>
        /// <param name="proveedores">string con los proveedores que se mirara en la informacion</param>
        private void procesarProveedores(Hashtable hashCuadroComparativo, Hashtable hashDescompuestos, 
                                  Hashtable hashProveedores,String[] codProveedores, 
                                    DataTable tabla, String proveedores)
        {
            // Adds one row per distinct descompuesto for the given block of up to four providers.
            // Orden restarts at 1 for each block and follows the Hashtable's enumeration order.
            int contador = 1;
            IEnumerator myEnumerator = hashDescompuestos.GetEnumerator();
            //recorremos la lista  de descompuestos de cuadro comparativo y rellenamos datatable
            while (myEnumerator.MoveNext())
            {
                System.Collections.DictionaryEntry de1 = (System.Collections.DictionaryEntry)myEnumerator.Current;
                ArrayList descFila = (ArrayList)de1.Value;

                DataRow row = tabla.NewRow();

                //codigo de descompuesto del descuento que procesamos
                string codDescProcesado = (String)descFila[0];

                //informacion general descompuesto
                row["proveedores"] = proveedores;
                row["codDescompuesto"] = codDescProcesado;
                row["Orden"] = contador.ToString();
                row["Unidades"] = descFila[1];
                row["Concepto"] = descFila[2];
                row["Precio"] = descFila[3];
                row["Importe"] = descFila[4];

                //procesamos  proveedor1
                String codproc = codProveedores[0];
                // Slot 1 has no null check, because every block starts with a provider.
                String[] linea = getDescompuestoProveedor((ArrayList)hashCuadroComparativo[codproc], codDescProcesado);
                this.generarFilaProv1(linea, row, (ArrayList)hashProveedores[codproc]);


                //procesamos  proveedor2
                if ((codProveedores.Length > 1) && (codProveedores[1]!=null))
                {
                    codproc = codProveedores[1];
                    String[] linea2 = getDescompuestoProveedor((ArrayList)hashCuadroComparativo[codproc], codDescProcesado);
                    this.generarFilaProv2(linea2, row, (ArrayList)hashProveedores[codproc]);
                }
                else
                {

                    row["formaPago2"]="NoHay";
                }

                //procesamos  proveedor3
                if ((codProveedores.Length > 2) && (codProveedores[2] != null))
                {
                    codproc = codProveedores[2];
                    String[] linea3 = getDescompuestoProveedor((ArrayList)hashCuadroComparativo[codproc], codDescProcesado);
                    this.generarFilaProv3(linea3, row, (ArrayList)hashProveedores[codproc]);
                }
                else
                {
                    row["formaPago3"] = "NoHay";
                }

                //procesamos  proveedor4
                if ((codProveedores.Length > 3) && (codProveedores[3] != null))
                {
                    codproc = codProveedores[3];
                    String[] linea4 = getDescompuestoProveedor((ArrayList)hashCuadroComparativo[codproc], codDescProcesado);
                    this.generarFilaProv4(linea4, row, (ArrayList)hashProveedores[codproc]);
                }
                else
                {
                    row["formaPago4"] = "NoHay";
                }

                // Obra, chapter and element headers are copied from the form into every row, with
                // the element name mapped from its code.
                row["codObra"] = objZalvovexTextEditorCodigoObra.Text;
                row["nombreObra"] = objZalvovexTextEditorDescripcionObra.Text;
                row["codCapitulo"] = objZalvovexTextEditorCodigoCapitulo.Text;
                row["nombreCapitulo"] = objZalvovexTextEditorDescripcionCapitulo.Text;
                row["codElemento"] = objZalvovexComboEditorElementos.Text.Trim();
                row["nombreElemento"] = this.getElementoDescripcion(objZalvovexComboEditorElementos.Text.Trim());

                tabla.Rows.Add(row);
                contador++;
            }
        }


        /// <summary>
        /// When the provider quoted this descompuesto, fields 5 to 16 of its line fill slot 1.
        /// Otherwise slot 1 gets the provider's contact and terms with zero amounts.
        /// </summary>
        private void generarFilaProv1(String[] linea, DataRow dataRow, ArrayList datosPrv)
        {
            if (linea.Length > 0)
            {
                //proveedor1 
                dataRow["codProveedor1"] = linea[5];
                dataRow["Empresa1"] = linea[6];
                dataRow["Telefono1"] = linea[7];
                dataRow["Fax1"] = linea[8];
                dataRow["Contacto1"] = linea[9];
                //descompuesto proveedor1
                dataRow["PrecioEmp1"] = linea[10];
                dataRow["DtoEmp1"] = linea[11];
                dataRow["ImporteEmp1"] = linea[12];
                dataRow["propuestEmp1"] = linea[13];
                dataRow["formaPago1"] = linea[14];
                dataRow["retencion1"] = linea[15];
                dataRow["aval1"] = linea[16];

            }
            else
            {
                //valores por defecto en el caso de no tener estan valores para el proveedore y decompuesto
                dataRow["codProveedor1"] = (String)datosPrv[0];
                dataRow["Empresa1"] = (String)datosPrv[1];
                dataRow["Telefono1"] = (String)datosPrv[2];
                dataRow["Fax1"] = (String)datosPrv[3];
                dataRow["Contacto1"] = (String)datosPrv[4];

                // Amounts are the text "0,00", with a comma decimal, because every column of the
                // table is a string.
                dataRow["PrecioEmp1"] = "0,00";
                dataRow["DtoEmp1"] = "0,00";
                dataRow["ImporteEmp1"] = "0,00";
                dataRow["propuestEmp1"] = "0,00";

                // Payment method and retention come from the first line seen for this provider in
                // generarCuadro.
                dataRow["formaPago1"] = (String)datosPrv[5];
                dataRow["retencion1"] = (String)datosPrv[6];

                dataRow["aval1"] = "0,00";
            }
        }

        /// <summary>
        /// Same as slot 1, writing the columns suffixed 2.
        /// </summary>
        private void generarFilaProv2(String[] linea, DataRow dataRow, ArrayList datosPrv)
        {
            if (linea.Length > 0)
            {
                //proveedor2 
                dataRow["codProveedor2"] = linea[5];
                dataRow["Empresa2"] = linea[6];
                dataRow["Telefono2"] = linea[7];
                dataRow["Fax2"] = linea[8];
                dataRow["Contacto2"] = linea[9];

                //descompuesto proveedor2
                dataRow["PrecioEmp2"] = linea[10];
                dataRow["DtoEmp2"] = linea[11];
                dataRow["ImporteEmp2"] = linea[12];
                dataRow["propuestEmp2"] = linea[13];

                dataRow["formaPago2"] = linea[14];
                dataRow["retencion2"] = linea[15];
                dataRow["aval2"] = linea[16];
            }
            else
            {
                //proveedor2 
                dataRow["codProveedor2"] = (String)datosPrv[0];
                dataRow["Empresa2"] = (String)datosPrv[1];
                dataRow["Telefono2"] = (String)datosPrv[2];
                dataRow["Fax2"] = (String)datosPrv[3];
                dataRow["Contacto2"] = (String)datosPrv[4];

                //descompuesto proveedor2
                dataRow["PrecioEmp2"] = "0,00";
                dataRow["DtoEmp2"] = "0,00";
                dataRow["ImporteEmp2"] = "0,00";
                dataRow["propuestEmp2"] = "0,00";

                dataRow["formaPago2"] = (String)datosPrv[5];
                dataRow["retencion2"] = (String)datosPrv[6];

                dataRow["aval2"] = "0,00";
            }
        }

        /// <summary>
        /// Same as slot 1, writing the columns suffixed 3.
        /// </summary>
        private void generarFilaProv3(String[] linea, DataRow dataRow, ArrayList datosPrv)
        {
            if (linea.Length > 0)
            {
                //proveedor3 
                dataRow["codProveedor3"] = linea[5];
                dataRow["Empresa3"] = linea[6];
                dataRow["Telefono3"] = linea[7];
                dataRow["Fax3"] = linea[8];
                dataRow["Contacto3"] = linea[9];

                //descompuesto proveedor3
                dataRow["PrecioEmp3"] = linea[10];
                dataRow["DtoEmp3"] = linea[11];
                dataRow["ImporteEmp3"] = linea[12];
                dataRow["propuestEmp3"] = linea[13];
                dataRow["formaPago3"] = linea[14];
                dataRow["retencion3"] = linea[15];
                dataRow["aval3"] = linea[16];
            }
            else
            {
                //proveedor3 
                dataRow["codProveedor3"] = (String)datosPrv[0];
                dataRow["Empresa3"] = (String)datosPrv[1];
                dataRow["Telefono3"] = (String)datosPrv[2];
                dataRow["Fax3"] = (String)datosPrv[3];
                dataRow["Contacto3"] = (String)datosPrv[4];

                //descompuesto proveedor3
                dataRow["PrecioEmp3"] = "0,00";
                dataRow["DtoEmp3"] = "0,00";
                dataRow["ImporteEmp3"] = "0,00";
                dataRow["propuestEmp3"] = "0,00";

                dataRow["formaPago3"] = (String)datosPrv[5];
                dataRow["retencion3"] = (String)datosPrv[6];

                dataRow["aval3"] = "0,00";
            }
        }

        /// <summary>
        /// Same as slot 1, writing the columns suffixed 4.
        /// </summary>
        private void generarFilaProv4(String[] linea, DataRow dataRow, ArrayList datosPrv)
        {
            if (linea.Length > 0)
            {
                //proveedor4 
                dataRow["codProveedor4"] = linea[5];
                dataRow["Empresa4"] = linea[6];
                dataRow["Telefono4"] = linea[7];
                dataRow["Fax4"] = linea[8];
                dataRow["Contacto4"] = linea[9];

                //descompuesto proveedor4
                dataRow["PrecioEmp4"] = linea[10];
                dataRow["DtoEmp4"] = linea[11];
                dataRow["ImporteEmp4"] = linea[12];
                dataRow["propuestEmp4"] = linea[13];
                dataRow["formaPago4"] = linea[14];
                dataRow["retencion4"] = linea[15];
                dataRow["aval4"] = linea[16];
            }
            else
            {

                //proveedor4 
                dataRow["codProveedor4"] = (String)datosPrv[0];
                dataRow["Empresa4"] = (String)datosPrv[1];
                dataRow["Telefono4"] = (String)datosPrv[2];
                dataRow["Fax4"] = (String)datosPrv[3];
                dataRow["Contacto4"] = (String)datosPrv[4];

                //descompuesto proveedor4
                dataRow["PrecioEmp4"] = "0,00";
                dataRow["DtoEmp4"] = "0,00";
                dataRow["ImporteEmp4"] = "0,00";
                dataRow["propuestEmp4"] = "0,00";

                dataRow["formaPago4"] = (String)datosPrv[5];
                dataRow["retencion4"] = (String)datosPrv[6];

                dataRow["aval4"] = "0,00";
            }
        }

        /// <summary>
        /// Genera una linea en blanco, en caso de que no hallan descompuestos
        /// </summary>
        /// <param name="tabla"></param>
        private void lineaVacia(DataTable tabla)
        {
            // With every formaPago column set to "NoHay", the row marks all four provider slots as
            // empty, and only the obra, chapter and element headers are filled.
            DataRow dataRow = tabla.NewRow();
            dataRow["formaPago1"] = "NoHay";
            dataRow["formaPago2"] = "NoHay";
            dataRow["formaPago3"] = "NoHay";
            dataRow["formaPago4"] = "NoHay";
            dataRow["codObra"] = objZalvovexTextEditorCodigoObra.Text;
            dataRow["nombreObra"] = objZalvovexTextEditorDescripcionObra.Text;
            dataRow["codCapitulo"] = objZalvovexTextEditorCodigoCapitulo.Text;
            dataRow["nombreCapitulo"] = objZalvovexTextEditorDescripcionCapitulo.Text;
            dataRow["codElemento"] = objZalvovexComboEditorElementos.Text.Trim();
            dataRow["nombreElemento"] = this.getElementoDescripcion(objZalvovexComboEditorElementos.Text.Trim());
            tabla.Rows.Add(dataRow);

        }

        /// <summary>
        /// Obtiene un arrayList con la informcion del descomopuesto-informacion del proveedor
        /// </summary>
        /// <param name="listaDescompuestos"></param>
        /// <param name="codDescompuesto"></param>
        /// <returns></returns>
        private String[] getDescompuestoProveedor(ArrayList listaDescompuestos, String codDescompuesto)
        {
            // Linear search for the first line whose field 0 equals the descompuesto code. An
            // empty array means the provider has no line for it, which makes the generarFilaProv
            // methods use their defaults.
            for (int i = 0; i < listaDescompuestos.Count; i++)
            {
                string[] linea = (String[])listaDescompuestos[i];

                if (linea[0].Equals(codDescompuesto))
                {
                    return linea;
                }
            }
            return new string[0];
        }

        /// <summary>
        /// Genera la estructura inicial de la tabla
        /// </summary>
        /// <returns></returns>
        private DataTable generarDataTable()
        {
            // Every column is a string, so amounts are stored as text as they arrive or as "0,00".
            DataTable nuevatabla = new DataTable();
            nuevatabla.TableName = "CuadroComparativo";

            //columna que identifica los proveedore que se mostraran
            nuevatabla.Columns.Add("proveedores", typeof(String));


            //descompuesto
            nuevatabla.Columns.Add("codDescompuesto", typeof(String));
            nuevatabla.Columns.Add("Orden", typeof(String));
            nuevatabla.Columns.Add("Unidades", typeof(String));
            nuevatabla.Columns.Add("Concepto", typeof(String));
            nuevatabla.Columns.Add("Precio", typeof(String));
            nuevatabla.Columns.Add("Importe", typeof(String));

            //proveedor1 
            nuevatabla.Columns.Add("codProveedor1", typeof(String));
            nuevatabla.Columns.Add("Empresa1", typeof(String));
            nuevatabla.Columns.Add("Telefono1", typeof(String));
            nuevatabla.Columns.Add("Fax1", typeof(String));
            nuevatabla.Columns.Add("Contacto1", typeof(String));


            //descompuesto proveedor1
            nuevatabla.Columns.Add("PrecioEmp1", typeof(String));
            nuevatabla.Columns.Add("DtoEmp1", typeof(String));
            nuevatabla.Columns.Add("ImporteEmp1", typeof(String));
            nuevatabla.Columns.Add("propuestEmp1", typeof(String));
            nuevatabla.Columns.Add("formaPago1", typeof(String));

            nuevatabla.Columns.Add("retencion1", typeof(String));
            nuevatabla.Columns.Add("aval1", typeof(String));

            //proveedor2 
            nuevatabla.Columns.Add("codProveedor2", typeof(String));
            nuevatabla.Columns.Add("Empresa2", typeof(String));
            nuevatabla.Columns.Add("Telefono2", typeof(String));
            nuevatabla.Columns.Add("Fax2", typeof(String));
            nuevatabla.Columns.Add("Contacto2", typeof(String));

            //descompuesto proveedor2
            nuevatabla.Columns.Add("PrecioEmp2", typeof(String));
            nuevatabla.Columns.Add("DtoEmp2", typeof(String));
            nuevatabla.Columns.Add("ImporteEmp2", typeof(String));
            nuevatabla.Columns.Add("propuestEmp2", typeof(String));
            nuevatabla.Columns.Add("formaPago2", typeof(String));

            nuevatabla.Columns.Add("retencion2", typeof(String));
            nuevatabla.Columns.Add("aval2", typeof(String));

            //proveedor3 
            nuevatabla.Columns.Add("codProveedor3", typeof(String));
            nuevatabla.Columns.Add("Empresa3", typeof(String));
            nuevatabla.Columns.Add("Telefono3", typeof(String));
            nuevatabla.Columns.Add("Fax3", typeof(String));
            nuevatabla.Columns.Add("Contacto3", typeof(String));


            //descompuesto proveedor3
            nuevatabla.Columns.Add("PrecioEmp3", typeof(String));
            nuevatabla.Columns.Add("DtoEmp3", typeof(String));
            nuevatabla.Columns.Add("ImporteEmp3", typeof(String));
            nuevatabla.Columns.Add("propuestEmp3", typeof(String));
            nuevatabla.Columns.Add("formaPago3", typeof(String));

            nuevatabla.Columns.Add("retencion3", typeof(String));
            nuevatabla.Columns.Add("aval3", typeof(String));

            //proveedor4 
            nuevatabla.Columns.Add("codProveedor4", typeof(String));
            nuevatabla.Columns.Add("Empresa4", typeof(String));
            nuevatabla.Columns.Add("Telefono4", typeof(String));
            nuevatabla.Columns.Add("Fax4", typeof(String));
            nuevatabla.Columns.Add("Contacto4", typeof(String));

            //descompuesto proveedor4
            nuevatabla.Columns.Add("PrecioEmp4", typeof(String));
            nuevatabla.Columns.Add("DtoEmp4", typeof(String));
            nuevatabla.Columns.Add("ImporteEmp4", typeof(String));
            nuevatabla.Columns.Add("propuestEmp4", typeof(String));
            nuevatabla.Columns.Add("formaPago4", typeof(String));

            nuevatabla.Columns.Add("retencion4", typeof(String));
            nuevatabla.Columns.Add("aval4", typeof(String));

            //imcomplemetarios
            nuevatabla.Columns.Add("codObra", typeof(String));
            nuevatabla.Columns.Add("nombreObra", typeof(String));
            nuevatabla.Columns.Add("codCapitulo", typeof(String));
            nuevatabla.Columns.Add("nombreCapitulo", typeof(String));
            nuevatabla.Columns.Add("codElemento", typeof(String));
            nuevatabla.Columns.Add("nombreElemento", typeof(String));

            return nuevatabla;
        }

        /// <summary>
        /// Maps an element code to its name, for example "MAQ" to "Maquinaria". The match is exact
        /// and case-sensitive, and any other code, including an empty one, gives an empty string.
        /// </summary>
        private String getElementoDescripcion(String codElemento)
        {
            String descripcion = string.Empty;
            switch (codElemento)
            {
                case "MAT":
                    descripcion = "Materiales";
                    break;

                case "MAQ":
                    descripcion = "Maquinaria";
                    break;

                case "MAO":
                    descripcion = "Mano de Obra";
                    break;

                case "PAR":
                    descripcion = "Partidas";
                    break;

                case "TOT":
                    descripcion = "Total Descompuesto";
                    break;
            }
            return descripcion;
        }

	}
}
