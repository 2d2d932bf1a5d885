/*
 * Drives an editing screen for per-country rule rows (product, calculation type, fixed, minimum
 * and maximum values, formula) shown in a grid bound to a dataset. InitializeForm builds a grid
 * helper and a header helper that share one DataSet and one connection; the header is keyed by the
 * country code and loads the rows for that country and moves between countries. Saving and
 * navigation both pass through ComprobacionesErrorProvider, which copies the country code into
 * every row and gathers all row errors into one error-provider message. Navigation buttons first
 * ask whether to save when either helper reports unsaved data, and F2, F3, F5 and Esc repeat the
 * button actions.
 */
namespace ORATHOR.ModuloCRM.CRM
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
    using Infragistics.Win.UltraWinGrid;
    using Zalvovex;
    using Zalvovex.WinForms.Util;
    using ORATHOR.Comunicacion;
    using VelvoRia.WinForms.Util;
    using VelvoRia.Core;
    using VelvoRia.Core.Seguridad;
    using VelvoRia.LogicaNegocio;
    using BrariTor;

	/// <summary>
	/// Descripción breve de FormCRMReglas.
	/// </summary>
	public class FormCRMReglas : FormKey, IScreenId
	{
        /// <summary>
        /// Grid holding the rule rows of the current country; the grid helper and the header helper
        /// both receive it by reference.
        /// </summary>
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridReglas;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shows every row-level validation error as one combined message on the grid.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderReglas;
        /// <summary>
        /// Separate provider for the country code editor, so the header error and the grid errors
        /// are set and cleared independently.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderPais;
        /// <summary>
        /// Grid helper created in InitializeForm; it defines the columns, lookups and decimal
        /// formats, and reports whether grid data is saved.
        /// </summary>
        private Zalvovex.Interfaces.ZalvovexGridClass objZalvovexGridClass;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
        private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevaLinea;
        private WelriTor.ZalvovexLabel objZalvovexLabelPais;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionPais;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarPais;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoPais;
        private System.Windows.Forms.GroupBox groupBox1;
        private WelriTor.ZalvovexLabel objZalvovexLabelDe;
        private WelriTor.ZalvovexButton objZalvovexButtonUltimo;
        private WelriTor.ZalvovexButton objZalvovexButtonAdelante;
        private WelriTor.ZalvovexButton objZalvovexButtonAtras;
        private WelriTor.ZalvovexButton objZalvovexButtonPrimero;
        private WelriTor.ZalvovexLabel objZalvovexLabelNumeroRegistro;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumeroRegistro;
        /// <summary>
        /// Header helper bound to the country code and name editors; it performs Confirmar,
        /// navigation and refresh for the shared dataset.
        /// </summary>
        private Zalvovex.Interfaces.ClassCabecera objClassCabecera;
        private WelriTor.ZalvovexButton objZalvovexButtonCancel;
        /// <summary>
        /// Roles of the current user, read once in InitializeForm to choose the role code passed to
        /// the grid helper.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Created on first use by GetCore and reused afterwards.
        /// </summary>
        private ICore objCore;
      
		/// <summary>
		/// Constructor
		/// </summary>
		public FormCRMReglas()
		{
            //
            // Necesario para permitir el Diseñador de Windows Forms
            //
            InitializeComponent();
            // Must run after InitializeComponent because it configures controls that only exist
            // once the designer code has created them.
            InitializeForm();

            // Translates the form's controls using the form id "140005", the same id given to the
            // grid helper and checked in the permission loop.
            Regionalizar.recorrerControles(this, "140005", DatosUser.Idioma);
            // Appends the screen id to the title after the title has been set by the designer
            // code.
            setScreenId();
		}

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose; both error providers
			// were created with the components container, so disposing it also disposes them.
			if( disposing )
			{
			    if (components != null) 
				{
				    components.Dispose();
				}
			}
			// The base form's cleanup runs in both cases, after the container is released.
			base.Dispose(disposing);
		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCRMReglas));
            this.objZalvovexWinGridReglas = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objErrorProviderReglas = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderPais = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonNuevaLinea = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelPais = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionPais = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarPais = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodigoPais = new WelriTor.ZalvovexTextEditor();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.objZalvovexTextEditorNumeroRegistro = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNumeroRegistro = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonPrimero = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAtras = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAdelante = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonUltimo = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelDe = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonCancel = new WelriTor.ZalvovexButton();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridReglas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderReglas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPais)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexWinGridReglas
            // 
            this.objZalvovexWinGridReglas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexWinGridReglas.Clave = false;
            this.objZalvovexWinGridReglas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridReglas.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGridReglas.Location = new System.Drawing.Point(18, 19);
            this.objZalvovexWinGridReglas.ModificableDiseño = true;
            this.objZalvovexWinGridReglas.ModificableHabilitado = true;
            this.objZalvovexWinGridReglas.ModificableVisible = false;
            this.objZalvovexWinGridReglas.Name = "objZalvovexWinGridReglas";
            this.objZalvovexWinGridReglas.ZalvovexVisible = true;
            this.objZalvovexWinGridReglas.Size = new System.Drawing.Size(745, 423);
            this.objZalvovexWinGridReglas.SoloLectura = false;
            this.objZalvovexWinGridReglas.TabIndex = 0;
            this.objZalvovexWinGridReglas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridReglas.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGridReglas_AfterExitEditMode);
            this.objZalvovexWinGridReglas.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridReglas_ClickCellButton);
            this.objZalvovexWinGridReglas.AfterEnterEditMode += new System.EventHandler(this.objZalvovexWinGridReglas_AfterEnterEditMode);
            this.objZalvovexWinGridReglas.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridReglas_AfterCellUpdate);
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(117, 8);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 1;
            this.objZalvovexButtonConfirmar.Text = "Confirmar [F2]";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
            // 
            // objErrorProviderReglas
            // 
            this.objErrorProviderReglas.ContainerControl = this;
            // 
            // objErrorProviderPais
            // 
            this.objErrorProviderPais.ContainerControl = this;
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(226, 8);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 2;
            this.objZalvovexButtonRefrescar.Text = "Refrescar [F5]";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonNuevaLinea
            // 
            this.objZalvovexButtonNuevaLinea.Clave = false;
            this.objZalvovexButtonNuevaLinea.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevaLinea.Location = new System.Drawing.Point(9, 8);
            this.objZalvovexButtonNuevaLinea.ModificableDiseño = true;
            this.objZalvovexButtonNuevaLinea.ModificableHabilitado = true;
            this.objZalvovexButtonNuevaLinea.ModificableVisible = true;
            this.objZalvovexButtonNuevaLinea.Name = "objZalvovexButtonNuevaLinea";
            this.objZalvovexButtonNuevaLinea.ZalvovexVisible = true;
            this.objZalvovexButtonNuevaLinea.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonNuevaLinea.SoloLectura = false;
            this.objZalvovexButtonNuevaLinea.TabIndex = 0;
            this.objZalvovexButtonNuevaLinea.Text = "Insertar [F3]";
            this.objZalvovexButtonNuevaLinea.Click += new System.EventHandler(this.objZalvovexButtonNuevaLinea_Click);
            // 
            // objZalvovexLabelPais
            // 
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextVAlignAsString = "Middle";
            this.objZalvovexLabelPais.Appearance = appearance1;
            this.objZalvovexLabelPais.Clave = false;
            this.objZalvovexLabelPais.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPais.Location = new System.Drawing.Point(8, 47);
            this.objZalvovexLabelPais.ModificableDiseño = true;
            this.objZalvovexLabelPais.ModificableHabilitado = true;
            this.objZalvovexLabelPais.ModificableVisible = true;
            this.objZalvovexLabelPais.Name = "objZalvovexLabelPais";
            this.objZalvovexLabelPais.ZalvovexVisible = true;
            this.objZalvovexLabelPais.Size = new System.Drawing.Size(32, 23);
            this.objZalvovexLabelPais.SoloLectura = false;
            this.objZalvovexLabelPais.TabIndex = 90;
            this.objZalvovexLabelPais.Text = "País";
            // 
            // objZalvovexTextEditorDescripcionPais
            // 
            this.objZalvovexTextEditorDescripcionPais.Clave = false;
            this.objZalvovexTextEditorDescripcionPais.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionPais.Enabled = false;
            this.objZalvovexTextEditorDescripcionPais.Location = new System.Drawing.Point(176, 48);
            this.objZalvovexTextEditorDescripcionPais.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionPais.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionPais.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionPais.Name = "objZalvovexTextEditorDescripcionPais";
            this.objZalvovexTextEditorDescripcionPais.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionPais.Size = new System.Drawing.Size(421, 21);
            this.objZalvovexTextEditorDescripcionPais.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionPais.TabIndex = 11;
            // 
            // objZalvovexButtonBuscarPais
            // 
            this.objZalvovexButtonBuscarPais.Clave = false;
            this.objZalvovexButtonBuscarPais.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarPais.Location = new System.Drawing.Point(146, 47);
            this.objZalvovexButtonBuscarPais.ModificableDiseño = true;
            this.objZalvovexButtonBuscarPais.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarPais.ModificableVisible = true;
            this.objZalvovexButtonBuscarPais.Name = "objZalvovexButtonBuscarPais";
            this.objZalvovexButtonBuscarPais.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarPais.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarPais.SoloLectura = false;
            this.objZalvovexButtonBuscarPais.TabIndex = 88;
            this.objZalvovexButtonBuscarPais.Click += new System.EventHandler(this.objZalvovexButtonBuscarPais_Click);
            // 
            // objZalvovexTextEditorCodigoPais
            // 
            this.objZalvovexTextEditorCodigoPais.Clave = false;
            this.objZalvovexTextEditorCodigoPais.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoPais.Location = new System.Drawing.Point(48, 47);
            this.objZalvovexTextEditorCodigoPais.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoPais.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoPais.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoPais.Name = "objZalvovexTextEditorCodigoPais";
            this.objZalvovexTextEditorCodigoPais.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoPais.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexTextEditorCodigoPais.SoloLectura = false;
            this.objZalvovexTextEditorCodigoPais.TabIndex = 10;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.objZalvovexWinGridReglas);
            this.groupBox1.Location = new System.Drawing.Point(8, 74);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(780, 457);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Reglas";
            // 
            // objZalvovexTextEditorNumeroRegistro
            // 
            appearance3.BackColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(240)), ((System.Byte)(240)));
            appearance3.ForeColorDisabled = System.Drawing.Color.Black;
            appearance3.TextHAlignAsString = "Right";
            this.objZalvovexTextEditorNumeroRegistro.Appearance = appearance3;
            this.objZalvovexTextEditorNumeroRegistro.AutoSize = false;
            this.objZalvovexTextEditorNumeroRegistro.Clave = false;
            this.objZalvovexTextEditorNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumeroRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexTextEditorNumeroRegistro.Enabled = false;
            this.objZalvovexTextEditorNumeroRegistro.Location = new System.Drawing.Point(440, 10);
            this.objZalvovexTextEditorNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableVisible = false;
            this.objZalvovexTextEditorNumeroRegistro.Name = "objZalvovexTextEditorNumeroRegistro";
            this.objZalvovexTextEditorNumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumeroRegistro.Size = new System.Drawing.Size(40, 20);
            this.objZalvovexTextEditorNumeroRegistro.SoloLectura = false;
            this.objZalvovexTextEditorNumeroRegistro.TabIndex = 5;
            // 
            // objZalvovexLabelNumeroRegistro
            // 
            appearance4.TextHAlignAsString = "Left";
            this.objZalvovexLabelNumeroRegistro.Appearance = appearance4;
            this.objZalvovexLabelNumeroRegistro.Clave = false;
            this.objZalvovexLabelNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroRegistro.Location = new System.Drawing.Point(509, 13);
            this.objZalvovexLabelNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexLabelNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroRegistro.ModificableVisible = true;
            this.objZalvovexLabelNumeroRegistro.Name = "objZalvovexLabelNumeroRegistro";
            this.objZalvovexLabelNumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexLabelNumeroRegistro.Size = new System.Drawing.Size(24, 14);
            this.objZalvovexLabelNumeroRegistro.SoloLectura = false;
            this.objZalvovexLabelNumeroRegistro.TabIndex = 7;
            // 
            // objZalvovexButtonPrimero
            // 
            this.objZalvovexButtonPrimero.Clave = false;
            this.objZalvovexButtonPrimero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonPrimero.Location = new System.Drawing.Point(377, 8);
            this.objZalvovexButtonPrimero.ModificableDiseño = true;
            this.objZalvovexButtonPrimero.ModificableHabilitado = true;
            this.objZalvovexButtonPrimero.ModificableVisible = true;
            this.objZalvovexButtonPrimero.Name = "objZalvovexButtonPrimero";
            this.objZalvovexButtonPrimero.ZalvovexVisible = true;
            this.objZalvovexButtonPrimero.Size = new System.Drawing.Size(33, 23);
            this.objZalvovexButtonPrimero.SoloLectura = false;
            this.objZalvovexButtonPrimero.TabIndex = 3;
            this.objZalvovexButtonPrimero.Text = "<<";
            this.objZalvovexButtonPrimero.Click += new System.EventHandler(this.objZalvovexButtonPrimero_Click);
            // 
            // objZalvovexButtonAtras
            // 
            this.objZalvovexButtonAtras.Clave = false;
            this.objZalvovexButtonAtras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAtras.Location = new System.Drawing.Point(412, 8);
            this.objZalvovexButtonAtras.ModificableDiseño = true;
            this.objZalvovexButtonAtras.ModificableHabilitado = true;
            this.objZalvovexButtonAtras.ModificableVisible = true;
            this.objZalvovexButtonAtras.Name = "objZalvovexButtonAtras";
            this.objZalvovexButtonAtras.ZalvovexVisible = true;
            this.objZalvovexButtonAtras.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAtras.SoloLectura = false;
            this.objZalvovexButtonAtras.TabIndex = 4;
            this.objZalvovexButtonAtras.Text = "<";
            this.objZalvovexButtonAtras.Click += new System.EventHandler(this.objZalvovexButtonAtras_Click);
            // 
            // objZalvovexButtonAdelante
            // 
            this.objZalvovexButtonAdelante.Clave = false;
            this.objZalvovexButtonAdelante.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAdelante.Location = new System.Drawing.Point(538, 8);
            this.objZalvovexButtonAdelante.ModificableDiseño = true;
            this.objZalvovexButtonAdelante.ModificableHabilitado = true;
            this.objZalvovexButtonAdelante.ModificableVisible = true;
            this.objZalvovexButtonAdelante.Name = "objZalvovexButtonAdelante";
            this.objZalvovexButtonAdelante.ZalvovexVisible = true;
            this.objZalvovexButtonAdelante.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAdelante.SoloLectura = false;
            this.objZalvovexButtonAdelante.TabIndex = 8;
            this.objZalvovexButtonAdelante.Text = ">";
            this.objZalvovexButtonAdelante.Click += new System.EventHandler(this.objZalvovexButtonAdelante_Click);
            // 
            // objZalvovexButtonUltimo
            // 
            this.objZalvovexButtonUltimo.Clave = false;
            this.objZalvovexButtonUltimo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonUltimo.Location = new System.Drawing.Point(565, 8);
            this.objZalvovexButtonUltimo.ModificableDiseño = true;
            this.objZalvovexButtonUltimo.ModificableHabilitado = true;
            this.objZalvovexButtonUltimo.ModificableVisible = true;
            this.objZalvovexButtonUltimo.Name = "objZalvovexButtonUltimo";
            this.objZalvovexButtonUltimo.ZalvovexVisible = true;
            this.objZalvovexButtonUltimo.Size = new System.Drawing.Size(32, 23);
            this.objZalvovexButtonUltimo.SoloLectura = false;
            this.objZalvovexButtonUltimo.TabIndex = 9;
            this.objZalvovexButtonUltimo.Text = ">>";
            this.objZalvovexButtonUltimo.Click += new System.EventHandler(this.objZalvovexButtonUltimo_Click);
            // 
            // objZalvovexLabelDe
            // 
            appearance2.TextHAlignAsString = "Left";
            this.objZalvovexLabelDe.Appearance = appearance2;
            this.objZalvovexLabelDe.Clave = false;
            this.objZalvovexLabelDe.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDe.Location = new System.Drawing.Point(486, 13);
            this.objZalvovexLabelDe.ModificableDiseño = true;
            this.objZalvovexLabelDe.ModificableHabilitado = true;
            this.objZalvovexLabelDe.ModificableVisible = true;
            this.objZalvovexLabelDe.Name = "objZalvovexLabelDe";
            this.objZalvovexLabelDe.ZalvovexVisible = true;
            this.objZalvovexLabelDe.Size = new System.Drawing.Size(19, 14);
            this.objZalvovexLabelDe.SoloLectura = false;
            this.objZalvovexLabelDe.TabIndex = 6;
            this.objZalvovexLabelDe.Text = "de";
            // 
            // objZalvovexButtonCancel
            // 
            this.objZalvovexButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonCancel.Clave = false;
            this.objZalvovexButtonCancel.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancel.Location = new System.Drawing.Point(685, 8);
            this.objZalvovexButtonCancel.ModificableDiseño = true;
            this.objZalvovexButtonCancel.ModificableHabilitado = true;
            this.objZalvovexButtonCancel.ModificableVisible = true;
            this.objZalvovexButtonCancel.Name = "objZalvovexButtonCancel";
            this.objZalvovexButtonCancel.ZalvovexVisible = true;
            this.objZalvovexButtonCancel.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonCancel.SoloLectura = false;
            this.objZalvovexButtonCancel.TabIndex = 91;
            this.objZalvovexButtonCancel.Text = "Cancelar [Esc]";
            this.objZalvovexButtonCancel.Click += new System.EventHandler(this.objZalvovexButtonCancel_Click);
            // 
            // FormCRMReglas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(794, 538);
            this.Controls.Add(this.objZalvovexButtonCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.objZalvovexLabelPais);
            this.Controls.Add(this.objZalvovexTextEditorDescripcionPais);
            this.Controls.Add(this.objZalvovexButtonBuscarPais);
            this.Controls.Add(this.objZalvovexTextEditorCodigoPais);
            this.Controls.Add(this.objZalvovexButtonNuevaLinea);
            this.Controls.Add(this.objZalvovexLabelDe);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonUltimo);
            this.Controls.Add(this.objZalvovexButtonAdelante);
            this.Controls.Add(this.objZalvovexButtonAtras);
            this.Controls.Add(this.objZalvovexButtonPrimero);
            this.Controls.Add(this.objZalvovexLabelNumeroRegistro);
            this.Controls.Add(this.objZalvovexTextEditorNumeroRegistro);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormCRMReglas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "CRM Reglas";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closed += new System.EventHandler(this.FormCRMReglas_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridReglas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderReglas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPais)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        #region Métodos de la pantalla
        /// <summary>
        /// Setup order matters: the grid helper must exist before its columns, lookups and ids are
        /// set, and the header helper takes that grid helper and the dataset, so it is built last
        /// and Inicializar runs only after its editors are registered.
        /// </summary>
        private void InitializeForm()
        {
            // Puts the generic search image on the country search button, which has no text of its
            // own.
            objZalvovexButtonBuscarPais.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarGenerico();

            // Error icons sit at the top right of the grid and of the country code editor, 2
            // pixels away from the control.
            objErrorProviderReglas.SetIconAlignment(objZalvovexWinGridReglas, System.Windows.Forms.ErrorIconAlignment.TopRight);
            objErrorProviderReglas.SetIconPadding(objZalvovexWinGridReglas, 2);
            objErrorProviderPais.SetIconAlignment(objZalvovexTextEditorCodigoPais, System.Windows.Forms.ErrorIconAlignment.TopRight);
            objErrorProviderPais.SetIconPadding(objZalvovexTextEditorCodigoPais, 2);


            //Creamos el dataset
            System.Data.DataSet ds = new System.Data.DataSet();
            // The dataset name matches the table name passed to the grid helper and to the header
            // helper.
            ds.DataSetName = "Net14Reglas";
            // Starts empty; it is handed by reference to the header helper, which fills it.
            System.Data.DataTable objDataTableDatosUser = new System.Data.DataTable();
            // A single connection is shared by the grid helper and the header helper so both work
            // against the same database.
            Zalvovex.BasesDatos.BBDD bbdd = BBDDOrathor.GetConexionPrincipal();
            //SELECTS
            String strSelect = VelvoRia.SQLOrathor.Tablas.Pais.GetSqlPaises();
            // strSelect lists countries for the header, and this query fills the rule grid; both
            // are given to ClassCabecera.
            String select = VelvoRia.SQLOrathor.Tablas.Net14Reglas.GetSQLGrid();

            //Clase para el Grid
            this.objZalvovexGridClass = new Zalvovex.Interfaces.ZalvovexGridClass(ref this.objZalvovexWinGridReglas, ref ds, false, bbdd, new String[] { "Net14Reglas" });
            // Hooks the helper's own grid events before any columns are added.
            this.objZalvovexGridClass.inicializarEventos();

            // PAISCOD is the link column to the header; validation overwrites it with the header's
            // country code, so the user does not need to type it on each row.
            this.objZalvovexGridClass.InsertarColumnaGrid("PAISCOD", "CodigoPais", 100, 100, 150, 4, false, false, false, "Derecha", 0);
            this.objZalvovexGridClass.InsertarColumnaGrid("CODPRODUCTO", "Producto", 100, 80, 120, 10, false, false, true, "Izquierda", 0);
            // DESCRIPCION is filled from the products table rather than typed; see the
            // external-column setup below.
            this.objZalvovexGridClass.InsertarColumnaGrid("DESCRIPCION", "Descripción", 200, 150, 500, 100, false, true, true, "Izquierda", 0);
            this.objZalvovexGridClass.InsertarColumnaGrid("TIPOCALCULO", "Tipo", 100, 100, 100, 2, false, false, true, "Derecha", 0);
            this.objZalvovexGridClass.InsertarColumnaGrid("VALORFIJO", "Valor Fijo", 200, 150, 500, 100, false, false, true, "Derecha", 0);
            this.objZalvovexGridClass.InsertarColumnaGrid("VALORMINIMO", "Valor Mínimo", 200, 150, 500, 100, false, false, true, "Derecha", 0);
            this.objZalvovexGridClass.InsertarColumnaGrid("VALORMAXIMO", "Valor Máximo", 200, 150, 500, 100, false, false, true, "Derecha", 0);
            this.objZalvovexGridClass.InsertarColumnaGrid("FORMULA", "Fórmula", 200, 100, 600, 300, false, false, true, "Izquierda", 0);

            //Columnas externas
            this.objZalvovexGridClass.setColumnaExterna("DESCRIPCION", true, 2);
            // The source and destination lists are parallel: entry N of the origin list matches
            // entry N of the destination list. Here the grid's CODPRODUCTO is matched to
            // NET14PRODUCTOS.CODPRODUCTO to fetch DESCRIPCION.
            ArrayList objListaOrigenes = new ArrayList();
            ArrayList objListaDestinos = new ArrayList();
            objListaOrigenes.Add("CODPRODUCTO");
            objListaDestinos.Add("CODPRODUCTO");
            // These lookups are refreshed after each grid edit in
            // objZalvovexWinGridReglas_AfterExitEditMode.
            this.objZalvovexGridClass.setParametrosColExterna("DESCRIPCION", "DESCRIPCION", "NET14PRODUCTOS", objListaOrigenes, objListaDestinos);

            //Decimales
            this.objZalvovexGridClass.setDecimal("VALORFIJO", "nnnnnnnnnnnnnnnn.nn");
            // The three value columns use the same decimal mask, which has two fractional digits.
            this.objZalvovexGridClass.setDecimal("VALORMINIMO", "nnnnnnnnnnnnnnnn.nn");
            this.objZalvovexGridClass.setDecimal("VALORMAXIMO", "nnnnnnnnnnnnnnnn.nn");

            // The cell button on CODPRODUCTO raises ClickCellButton, which opens the product
            // search.
            this.objZalvovexGridClass.setBotonEditar("CODPRODUCTO", IxraRex.Imagenes.GetBotonBuscarConcreto());
    
            //Buscamos el combo
            Infragistics.Win.ValueList objValueListTipoCalculo = VelvoRia.LogicaNegocio.Combos.CargarComboTiposCalculosReglasCRM();

            // The form id and grid id identify this grid to the helper; Tag must be set before
            // IdGrid reads it through ToString.
            this.objZalvovexGridClass.IdFormulario = "140005";
            this.objZalvovexWinGridReglas.Tag = "140005-1";
            this.objZalvovexGridClass.IdGrid = this.objZalvovexWinGridReglas.Tag.ToString();
            bool tienePermisos = false;
            RolOrathor objRolOrathor = null;
            // Loads the user's roles, then stops at the first role that grants "140005". For
            // example, with roles [A without permission, B with it, C with it] the loop ends at i
            // = 1 and B's code is used.
            roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            for (int i = 0; (i < roles.getSize()) && (!tienePermisos); i++)
            {
                objRolOrathor = roles.getAt(i);
                tienePermisos = objRolOrathor.tienePermisos("140005");
            }
            // If no role grants the permission, IdRol is left unset and the grid helper keeps
            // whatever default it has.
            if(tienePermisos)
            {
                this.objZalvovexGridClass.IdRol = objRolOrathor.Codigo;
            }

            this.objZalvovexGridClass.setCombo("TIPOCALCULO", objValueListTipoCalculo);

            //Cabecera
            this.objClassCabecera = new Zalvovex.Interfaces.ClassCabecera("Pais", "Net14Reglas", strSelect, select, ref objDataTableDatosUser, ref ds,
                ref this.objZalvovexTextEditorNumeroRegistro, ref this.objZalvovexLabelNumeroRegistro, ref this.objZalvovexGridClass, bbdd);
            // Disables the header helper's own button handlers, because this form's handlers call
            // Confirmar and the navigation methods only after the unsaved-changes prompt and
            // validation.
            objClassCabecera.anularBotonAnterior_Click();
            objClassCabecera.anularBotonBorrar_Click();
            objClassCabecera.anularBotonConfirmar_Click();
            objClassCabecera.anularBotonPrimero_Click();
            objClassCabecera.anularBotonRefrescar_Click();
            objClassCabecera.anularBotonSiguiente_Click();
            objClassCabecera.anularBotonUltimo_Click();
        
            //Campos Cabecera            
            objClassCabecera.InsertarClaveEditor(ref this.objZalvovexTextEditorCodigoPais, "PAISCOD", "System.String");
            objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorDescripcionPais, "PAISNOM", "System.String");            
            // Called only after both editors are registered so the helper knows all header fields.
            objClassCabecera.Inicializar();
        }

        /// <summary>
        /// Creates the core on first call and returns the same instance afterwards.
        /// </summary>
        private ICore GetCore()
        {
            if(objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }

        /// <summary>
        /// Returns false when the country is missing or when any row message is produced. The
        /// header error and the grid error are shown through their own providers, and each is
        /// cleared when its checks pass.
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            bool retorno = true;
            String mensajeErrores = "";
            int filaActual = 0;

            #region Cabecera
            // The country check only looks for empty text; country existence is checked when a new
            // line is inserted.
            if (this.objZalvovexTextEditorCodigoPais.Text == String.Empty)
            {
                retorno = false;
                objErrorProviderPais.SetError(this.objZalvovexTextEditorCodigoPais, "Debe seleccionar un país.");
            }
            else
            {
                objErrorProviderPais.SetError(this.objZalvovexTextEditorCodigoPais, "");
            }
            #endregion

            #region Regla de repetición
            // Collects one "?"-joined list of 1-based row numbers per duplicated product code,
            // filled by ProductoRepetido.
            ArrayList objArrayRepetidos = new ArrayList();
            #endregion

            #region Líneas
            // All rows are checked and every problem is appended, so one message can list several
            // rows and columns.
            foreach (UltraGridRow objRow in this.objZalvovexWinGridReglas.Rows)
            {
                // Copies the header country into each row before the checks, so the rows carry the
                // key even when validation then fails.
                if (this.objZalvovexTextEditorCodigoPais.Text != String.Empty)
                {
                    objRow.Cells["PAISCOD"].Value = this.objZalvovexTextEditorCodigoPais.Text;
                }

                // Row numbers in messages are 1-based and follow grid order.
                filaActual++;

                #region Comprobación de campos obligatorios
                if (objRow.Cells["CODPRODUCTO"].Value == System.DBNull.Value)
                {
                    mensajeErrores += "Fila " + System.Convert.ToString(filaActual) + " Columna \\Código\\: Debe introducir código de producto.\n";
                }

                if (objRow.Cells["TIPOCALCULO"].Value == System.DBNull.Value)
                {
                    mensajeErrores += "Fila " + System.Convert.ToString(filaActual) + " Columna \\Tipo de cálculo\\: Debe seleccionar un tipo de cálculo.\n";
                }

                // A valid row has either a fixed value or both a minimum and a maximum.
                Object objMinimo = objRow.Cells["VALORMINIMO"].Value;
                Object objMaximo = objRow.Cells["VALORMAXIMO"].Value;
                Object objFijo = objRow.Cells["VALORFIJO"].Value;

                // All three empty is rejected outright.
                if (objMinimo == System.DBNull.Value && objMaximo == System.DBNull.Value && objFijo == System.DBNull.Value)
                {
                    mensajeErrores += "Fila " + System.Convert.ToString(filaActual) + " Columnas \\Valor Fijo, Valor Mín. y Valor Máx.\\: Debe ingresar un valor fijo, ó un máximo y un mínimo.\n";
                }
                else
                {
                    // With both limits present only their order is checked. For example, min 10
                    // and max 5 gives the "minimum cannot exceed maximum" message, while min 5 and
                    // max 5 passes.
                    if (objMinimo != System.DBNull.Value && objMaximo != System.DBNull.Value)
                    {
                        if (System.Convert.ToDecimal(objMinimo) > Convert.ToDecimal(objMaximo))
                        {
                            mensajeErrores += "Fila " + System.Convert.ToString(filaActual) + " Columna \\Valor mínimo\\: El valor mínimo no puede superar al máximo.\n";
                        }
                    }
                    else if (objFijo == System.DBNull.Value)
                    {
                        // Reached when exactly one limit is present and there is no fixed value; a
                        // single limit with a fixed value is accepted.
                        mensajeErrores += "Fila " + System.Convert.ToString(filaActual) + " Columnas \\Valor Fijo, Valor Mín. y Valor Máx.\\: Debe ingresar un valor fijo, ó un máximo y un mínimo.\n";
                    }
                }
                #endregion

                #region Comprobación de que exista el producto en la BBDD
                if (objRow.Cells["CODPRODUCTO"].Value == System.DBNull.Value)
                {
                    mensajeErrores += "Fila " + System.Convert.ToString(filaActual) + " Columna \\Producto\\: Debe seleccionar un producto.\n";
                }
                else
                {
                    // One database lookup per row with a product code, using a connection obtained
                    // from BBDDOrathor for each row.
                    if (!VelvoRia.SQLOrathor.Tablas.Net14Productos.IsProductoEnBBDD(System.Convert.ToString(objRow.Cells["CODPRODUCTO"].Value), BBDDOrathor.GetConexionPrincipal()))
                    {
                        mensajeErrores += "Fila " + System.Convert.ToString(filaActual) + " Columna \\Producto\\: No existe un producto con ese código.\n";
                    }
                }
                #endregion

                #region Comprobación de que no se repita ningún producto en la pantalla
                // Called for every row, so a duplicate group is found once per member;
                // ProductoRepetido stores each group string only once.
                ProductoRepetido(ref objArrayRepetidos, objRow);
                #endregion

            }
            #endregion

            #region Mensaje de errores producto repetido
            // Turns each group into readable text: "2?5?7" becomes "Filas 2, 5 y 7", with ", "
            // between items, " y " before the last one and nothing after it.
            if (objArrayRepetidos.Count > 0)
            {
                String mensaje = String.Empty;
                foreach (String repetido in objArrayRepetidos)
                {                    
                    // Each entry was built by ProductoRepetido, which joins the row numbers with
                    // '?'.
                    String[] lineas = repetido.Split('?');                    
                    mensaje += "Filas ";
                    for (int i = 0; i < lineas.Length; i++)
                    {
                        mensaje += lineas[i];
                        if (i < lineas.Length)
                        {
                            if (i == lineas.Length - 2)
                            {
                                if(lineas.Length > 1)
                                {
                                    mensaje += " y ";
                                }
                            }
                            else if (i < lineas.Length - 2)
                            {
                                mensaje += ", ";
                            }

                        }                                       
                    }                   
                    mensaje += " Columna \\Código\\: Tienen códigos repetidos.\n";
                }
                mensajeErrores += mensaje;
            }
            #endregion            

            // Any accumulated text marks the form invalid; an empty string clears the grid error
            // from a previous attempt.
            if (!mensajeErrores.Equals(""))
            {
                this.objErrorProviderReglas.SetError(this.objZalvovexWinGridReglas, mensajeErrores);
                retorno = false;
            }
            else
            {
                this.objErrorProviderReglas.SetError(this.objZalvovexWinGridReglas, "");
            }

            return retorno;
        }
        #endregion

        #region Búsquedas
        /// <summary>
        /// Uses the first row of the search result: column 0 goes into the code editor and column 1
        /// into the name editor. An empty or null result leaves both unchanged.
        /// </summary>
        private void objZalvovexButtonBuscarPais_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable prueba = Busquedas.Paises();
            if (prueba != null && prueba.Rows.Count > 0)
            {
                this.objZalvovexTextEditorCodigoPais.Value = System.Convert.ToString(prueba.Rows[0].ItemArray[0]);
                this.objZalvovexTextEditorDescripcionPais.Value = System.Convert.ToString(prueba.Rows[0].ItemArray[1]);
            }
        }

        /// <summary>
        /// Only CODPRODUCTO has a cell button, so the clicked cell receives the product code
        /// (column 0) and the row's DESCRIPCION receives column 1 of the first result row.
        /// </summary>
        private void objZalvovexWinGridReglas_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            System.Data.DataTable prueba = Busquedas.ProductosCRM();
            if (prueba != null && prueba.Rows.Count > 0)
            {
                String usu = System.Convert.ToString(prueba.Rows[0].ItemArray[0]);
                e.Cell.Value = usu;                
                e.Cell.Row.Cells["DESCRIPCION"].Value = System.Convert.ToString(prueba.Rows[0].ItemArray[1]);
            }
        }
        #endregion

        #region Métodos genéricos
        /// <summary>
        /// Resets the header through the header helper, then empties and focuses the country code
        /// and removes any grid error so the screen starts clean.
        /// </summary>
        private void LimpiarCampos()
        {
            this.objClassCabecera.LimpiarPantalla();
            this.objClassCabecera.TabularClave();
            this.objZalvovexTextEditorCodigoPais.Text = String.Empty;
            this.objZalvovexTextEditorCodigoPais.Focus();
            this.objErrorProviderReglas.SetError(this.objZalvovexWinGridReglas, String.Empty);
        }

        /// <summary>
        /// Returns None when both the grid helper and the header helper report their data saved.
        /// Otherwise it shows a Yes/No/Cancel question, stores the answer in the form's
        /// DialogResult and returns it.
        /// </summary>
        private DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
        {
            if (!objZalvovexGridClass.IsDatosGuardadosEnBaseDatos() || !objClassCabecera.IsDatosGuardadosEnBaseDatos())
            {
                this.DialogResult = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿desea guardar los cambios?"), Regionalizar.traducirTexto(this.Text.ToLower()), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question);
                return this.DialogResult;
            }
            return DialogResult.None;
        }

        /// <summary>
        /// Collects the 1-based numbers of every row whose CODPRODUCTO text equals this row's text,
        /// including the row itself. If rows 2, 5 and 7 share a code, the string "2?5?7" is added
        /// once even though the method runs for each of the three rows.
        /// </summary>
        private void ProductoRepetido(ref ArrayList objArrayRepetidos, UltraGridRow objRow)
        {

            String sProducto = objRow.Cells["CODPRODUCTO"].Text;
            ArrayList lineasRepetidas = new ArrayList();
            foreach (UltraGridRow objRowAux in objZalvovexWinGridReglas.Rows)
            {
                // Compares display text, so rows with an empty product code are also grouped
                // together as repeats.
                if (objRowAux.Cells["CODPRODUCTO"].Text == sProducto && (!lineasRepetidas.Contains(objRowAux.Index + 1)))
                {
                    lineasRepetidas.Add(objRowAux.Index + 1);
                }
            }

            String aux = String.Empty;
            // A single match is only the row itself, so nothing is recorded.
            if (lineasRepetidas.Count > 1)
            {
                // Sorting keeps the group string identical whichever member row built it, so the
                // Contains check below removes repeats.
                lineasRepetidas.Sort();
                for (int i = 0; i < lineasRepetidas.Count; i++)
                {
                    aux += Convert.ToString(lineasRepetidas[i]);

                    if (i < lineasRepetidas.Count - 1)
                    {
                        aux += "?";
                    }
                }
                if (!objArrayRepetidos.Contains(aux))
                {
                    objArrayRepetidos.Add(aux);
                }
            }
        }
        #endregion

        #region Eventos
        #region Ventana
        /// <summary>
        /// Keeps fixed values and range limits exclusive within a row: a non-zero fixed value
        /// clears both limits, and a non-zero minimum or maximum clears the fixed value. An empty
        /// or zero entry leaves the other cells unchanged.
        /// </summary>
        private void objZalvovexWinGridReglas_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {            
            if (e.Cell.Column.Key.Trim().ToUpper() == "VALORFIJO" ||
                e.Cell.Column.Key.Trim().ToUpper() == "VALORMINIMO" ||
                e.Cell.Column.Key.Trim().ToUpper() == "VALORMAXIMO")
            {
                // The DBNull test comes first so Convert.ToDecimal is not called on an empty cell.
                if (e.Cell.Value != System.DBNull.Value && Convert.ToDecimal(e.Cell.Value) != 0)
                {
                    switch (e.Cell.Column.Key.Trim().ToUpper())
                    {
                        case "VALORFIJO":
                            e.Cell.Row.Cells["VALORMINIMO"].Value = System.DBNull.Value;
                            e.Cell.Row.Cells["VALORMAXIMO"].Value = System.DBNull.Value;
                            break;
                        case "VALORMINIMO":
                            e.Cell.Row.Cells["VALORFIJO"].Value = System.DBNull.Value;
                            break;
                        case "VALORMAXIMO":
                            e.Cell.Row.Cells["VALORFIJO"].Value = System.DBNull.Value;
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        #endregion

        #region Estandar
        /// <summary>
        /// Saves through the header helper only when validation passes; any exception from
        /// validation or saving is shown in an exception dialog instead of being thrown.
        /// </summary>
        private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (ComprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                }
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException ec = new Zalvovex.WinForms.Util.FormException(ex);
                ec.ShowDialog();
            }
        }

        /// <summary>
        /// Clears the combined grid error as soon as the user starts editing a cell.
        /// </summary>
        private void objZalvovexWinGridReglas_AfterEnterEditMode(object sender, System.EventArgs e)
        {
            this.objErrorProviderReglas.SetError(this.objZalvovexWinGridReglas, "");
        }

        /// <summary>
        /// Passes control to the header helper's TabularClave.
        /// </summary>
        private void objZalvovexTextEditorCodigoPais_AfterExitEditMode(object sender, System.EventArgs e)
        {
            this.objClassCabecera.TabularClave();
        }

        /// <summary>
        /// The four navigation handlers follow one rule: on Yes, validate, save, then move, and
        /// stay put showing the errors if validation fails; on No or when there is nothing to save,
        /// move without saving; on Cancel, do nothing.
        /// </summary>
        private void objZalvovexButtonPrimero_Click(object sender, System.EventArgs e)
        {
            DialogResult objResult = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());

            if (objResult == DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    this.objClassCabecera.PrimerRegistro();
                }
            }
            else if (objResult == DialogResult.No || objResult == DialogResult.None)
            {
                this.objClassCabecera.PrimerRegistro();
            }
        }

        private void objZalvovexButtonAtras_Click(object sender, System.EventArgs e)
        {
            DialogResult objResult = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());

            if (objResult == DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    this.objClassCabecera.Anterior();
                }
            }
            else if (objResult == DialogResult.No || objResult == DialogResult.None)
            {
                this.objClassCabecera.Anterior();
            }
        }

        private void objZalvovexButtonAdelante_Click(object sender, System.EventArgs e)
        {
            DialogResult objResult = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());

            if (objResult == DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    this.objClassCabecera.Siguiente();
                }
            }
            else if (objResult == DialogResult.No || objResult == DialogResult.None)
            {
                this.objClassCabecera.Siguiente();
            }            
        }

        private void objZalvovexButtonUltimo_Click(object sender, System.EventArgs e)
        {
            DialogResult objResult = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());

            if (objResult == DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    this.objClassCabecera.UltimoRegistro();
                }
            }
            else if (objResult == DialogResult.No || objResult == DialogResult.None)
            {
                this.objClassCabecera.UltimoRegistro();
            }
        }

        /// <summary>
        /// Reloads the current key through the header helper without asking about unsaved changes.
        /// </summary>
        private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
        {
            objClassCabecera.RefrescarPorClave();
        }

        /// <summary>
        /// A row can be added only when the country code is filled in and exists in the database.
        /// The grid error is cleared first so old messages do not stay next to the new row.
        /// </summary>
        private void objZalvovexButtonNuevaLinea_Click(object sender, System.EventArgs e)
        {
            String codPais = this.objZalvovexTextEditorCodigoPais.Text.Trim();
            objErrorProviderReglas.SetError(objZalvovexWinGridReglas, String.Empty);
            if (codPais.Equals(String.Empty))
            {
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Para crear una regla debe seleccionar un país primero", "Información:", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Ok, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
            }
            else if (VelvoRia.SQLOrathor.Tablas.Pais.IsPaisEnBBDD(System.Convert.ToString(codPais), BBDDOrathor.GetConexionPrincipal()))
            {
                this.objZalvovexGridClass.CrearFilaVacia();
            }
            else
            {
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("No existe un país con el código ingresado.\nPuede utilizar el botón de búsqueda para localizarlo.", "Información:", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Ok, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
                this.objZalvovexTextEditorCodigoPais.Focus();
            }
        }

        /// <summary>
        /// Same Yes/No/None/Cancel handling as navigation, but on Yes it clears the screen after
        /// validating, without calling Confirmar.
        /// </summary>
        private void objZalvovexButtonNuevo_Click(object sender, System.EventArgs e)
        {
            DialogResult objResult = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());

            if (objResult == DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
                {
                    LimpiarCampos();
                }
            }
            else if (objResult == DialogResult.No || objResult == DialogResult.None)
            {
                LimpiarCampos();
            }
        }

        /// <summary>
        /// Releases this form's entry, by form name, in the communication module when the window
        /// closes.
        /// </summary>
        private void FormCRMReglas_Closed(object sender, System.EventArgs e)
        {
            ORATHOR.Comunicacion.ModuloCRM.CRM.LiberarReferencia(this.Name);
        }
        #endregion

        #region Grid
        /// <summary>
        /// Refreshes the looked-up columns after each grid edit, so DESCRIPCION follows a typed
        /// CODPRODUCTO.
        /// </summary>
        private void objZalvovexWinGridReglas_AfterExitEditMode(object sender, System.EventArgs e)
        {
            this.objZalvovexGridClass.RefrescarColumnasExternas();
        }

        #endregion
        #endregion

        #region IScreen
        /// <summary>
        /// Each function key runs its button's handler only when that button is visible and
        /// enabled, and always returns true.
        /// </summary>
        protected override bool F2()
        {
            if (this.objZalvovexButtonConfirmar.Visible && this.objZalvovexButtonConfirmar.Enabled)
            {
                this.objZalvovexButton_Confirmar_Click(null, null);
            }
            return true;
        }
        protected override bool F3()
        {
            if (this.objZalvovexButtonNuevaLinea.Visible && this.objZalvovexButtonNuevaLinea.Enabled)
            {
                this.objZalvovexButtonNuevaLinea_Click(null, null);
            }
            return true;
        }
        protected override bool F5()
        {
            if (this.objZalvovexButtonRefrescar.Visible && this.objZalvovexButtonRefrescar.Enabled)
            {
                this.objZalvovexButtonRefrescar_Click(null, null);
            }
            return true;
        }

        /// <summary>
        /// Appends the text form of a ScreenId built from "14" and "140005" to the current title.
        /// </summary>
        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("14", "140005");
            this.Text += screenId;
        }
        /// <summary>
        /// Closes the form without the unsaved-changes prompt.
        /// </summary>
        protected override bool Escape()
        {
            this.Close();
            return true;
        }
        #endregion

        /// <summary>
        /// Also closes without checking for unsaved changes; the Closed handler then releases the
        /// form reference.
        /// </summary>
        private void objZalvovexButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }       
	}
}
