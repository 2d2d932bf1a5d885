/*
 * Imports a BC3 file into a chosen work's budget or under a database code, depending on the import
 * type combo. The user picks the type, fills in the work and budget codes or a database code, and
 * picks a file path. Starting the import validates those fields and opens a transaction on the
 * main connection. Before existing data is destroyed it asks for confirmation and a login, whose
 * result arrives in bConfirmadoLogin through Mensaje. Reading and writing then run on a background
 * thread, fed by the objLogicaBC3, sFicheroHilo and iTipoPresuHilo fields. The worker commits or
 * rolls back, Cancel aborts it, and the buttons are restored on the UI thread.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using VelvoRia.LogicaNegocio;
using Zalvovex.BasesDatos;
using WelriTor;
using GarlaVan;
using BrariTor;
using IxraRex;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.SQLOrathor.EstructuraLogica;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using ORATHOR.Comunicacion;


namespace ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos
{
    public class FormImportacionBC3 : System.Windows.Forms.Form, IScreenId
    {
        private ZalvovexLabel objZalvovexLabelCodObra;
        private ZalvovexLabel objZalvovexLabelCodPresu;
        private System.Windows.Forms.ErrorProvider objErrorProviderObra;
        private System.Windows.Forms.ErrorProvider objErrorProviderPresu;
        private System.Windows.Forms.ErrorProvider objErrorProviderExaminar;
        private ZalvovexButton objZalvovexButtonExaminar;
        private ZalvovexTextEditor objZalvovexTextEditorFichero;
        private ZalvovexLabel objZalvovexLabelTipoObras;
        private ZalvovexComboEditor objZalvovexComboEditorTipoObras;
        private ZalvovexTextEditor objZalvovexTextEditorCodObra;
        private ZalvovexTextEditor objZalvovexTextEditorCodPresu;
        private ZalvovexButton objZalvovexButtonBuscarObra;
        private ZalvovexButton objZalvovexButtonBuscarPresu;
        private ZalvovexTextEditor objZalvovexTextEditorDesObra;
        private ZalvovexTextEditor objZalvovexTextEditorDesPresu;
        private ZalvovexLabel objZalvovexLabelTipoPresu;
        private ZalvovexComboEditor objZalvovexComboEditorTipoFich;
        private ZalvovexLabel objZalvovexLabelTipoFich;
		private ZalvovexLabel objZalvovexLabelBDD;
        private ZalvovexPanel objZalvovexPanel;
        private System.Windows.Forms.ToolTip objToolTip;
        private System.ComponentModel.IContainer components;
        private ZalvovexOptionSet objZalvovexOptionSetTipoPresu;
        /// <summary>
        /// Login outcome for the overwrite check; it is cleared or preset before the modal login
        /// dialog opens, and only Mensaje can change it while that dialog is shown.
        /// </summary>
        private bool bConfirmadoLogin;
        /// <summary>
        /// Built on the UI thread in BC3Presupuesto or BC3BDD and then used by the worker thread,
        /// so a new one must exist before each thread start.
        /// </summary>
        private LogicaBC3 objLogicaBC3;
		/// <summary>
		/// Worker running LanzarProcesoPresupuesto or LanzarProcesoBBDD; DestruirHilo aborts it
		/// while it is alive.
		/// </summary>
		private Thread objThread;
        /// <summary>
        /// File path copied from the text box before the worker starts, so the worker reads this
        /// field instead of the control.
        /// </summary>
        private String sFicheroHilo;
        /// <summary>
        /// Checked index of the budget-kind option set, copied before the worker starts; the worker
        /// maps 0 to 'C' and 1 to 'V', and any other value writes nothing.
        /// </summary>
        private int iTipoPresuHilo;
        private ZalvovexButton objZalvovexButtonCancelar;
        private ZalvovexPanel zalvovexPanel1;
		private ZalvovexButton objhmButtonBuscarBDD;
		private ZalvovexTextEditor objZalvovexTextEditorCodBDD;
		private System.Windows.Forms.ErrorProvider objErrorProviderBDD;
		private ZalvovexPanel zalvovexPanel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private ZalvovexButton objZalvovexButtonAceptar;

		#region Constructor y propiedades

		public FormImportacionBC3() {
            InitializeComponent();
            InicializarForm();
            // Translates the form's controls for the user's language under the same screen code
            // that setScreenId passes to ScreenId.
            Regionalizar.recorrerControles(this, "1200166", DatosUser.Idioma);
            setScreenId();
        }
        #endregion

        protected override void Dispose(bool disposing) {
            if( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void ImportacionPresupuestosBC3_Load(object sender, System.EventArgs e) {
        }

        private void InicializarForm() {
            // Each item pairs a fixed DataValue, which the handlers compare against, with a
            // translated display text; changing a DataValue means changing every Equals check that
            // tests it.
            objZalvovexComboEditorTipoFich.Items.Add("Presupuesto", Regionalizar.traducirTexto("presupuesto"));
			objZalvovexComboEditorTipoFich.Items.Add("BBDD", Regionalizar.traducirTexto("base de datos"));
            // The designer starts the database code box and its search button disabled, which
            // matches this default "Presupuesto" selection.
            objZalvovexComboEditorTipoFich.SelectedIndex = 0;

			objZalvovexComboEditorTipoObras.Items.Add("Todas", Regionalizar.traducirTexto("todas las obras"));
			objZalvovexComboEditorTipoObras.Items.Add("ObrasPtes", Regionalizar.traducirTexto("obras ptes. de adjudicación"));
			objZalvovexComboEditorTipoObras.Items.Add("ObrasAdj", Regionalizar.traducirTexto("obras adjudicadas ptes. de inicio de adjudicación"));
			objZalvovexComboEditorTipoObras.Items.Add("ObrasEjec", Regionalizar.traducirTexto("obras en ejecución"));
			objZalvovexComboEditorTipoObras.Items.Add("ObrasFin", Regionalizar.traducirTexto("obras finalizadas"));
			objZalvovexComboEditorTipoObras.Items.Add("ObrasNoAdj", Regionalizar.traducirTexto("obras no adjudicadas"));

            objZalvovexOptionSetTipoPresu.Items.Add("PresupuestoCosto", Regionalizar.traducirTexto("a Costo"));
            objZalvovexOptionSetTipoPresu.Items.Add("PresupuestoVenta", Regionalizar.traducirTexto("a Venta"));
            objZalvovexOptionSetTipoPresu.CheckedIndex = 0;

            objZalvovexButtonBuscarObra.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarPresu.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
			objhmButtonBuscarBDD.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonAceptar.Appearance.Image = Imagenes.GetBotonConfirmar();
            objZalvovexButtonCancelar.Appearance.Image = Imagenes.GetBotonEliminar();

			objZalvovexButtonBuscarPresu.Text = Regionalizar.traducirTexto("lanzar proceso");

            // Uses the same translated text as the "Todas" item added above, so the combo starts
            // on the all-works query.
            objZalvovexComboEditorTipoObras.Text = Regionalizar.traducirTexto("todas las obras");

            InicializarErrorProviders();
        }

        private void FormImportacionBC3_Closed(object sender, System.EventArgs e)
        {
            ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloPresupuestosObra.LiberarReferencia(this.Name);
        }

        /// <summary>
        /// Lays out two group boxes: the upper one holds the type combo, the work and budget panel,
        /// the database panel and the file row; the lower one holds Start and Cancel. Cancel, the
        /// database code box and its search button start disabled.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexLabelTipoObras = new WelriTor.ZalvovexLabel();
            this.objZalvovexComboEditorTipoObras = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelCodObra = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelCodPresu = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorCodPresu = new WelriTor.ZalvovexTextEditor();
            this.objErrorProviderObra = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderPresu = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderExaminar = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexButtonExaminar = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorFichero = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarObra = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonBuscarPresu = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorDesObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDesPresu = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelTipoPresu = new WelriTor.ZalvovexLabel();
            this.objZalvovexComboEditorTipoFich = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelTipoFich = new WelriTor.ZalvovexLabel();
            this.objhmButtonBuscarBDD = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodBDD = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelBDD = new WelriTor.ZalvovexLabel();
            this.objZalvovexPanel = new WelriTor.ZalvovexPanel();
            this.objZalvovexOptionSetTipoPresu = new WelriTor.ZalvovexOptionSet();
            this.objToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            this.zalvovexPanel1 = new WelriTor.ZalvovexPanel();
            this.objErrorProviderBDD = new System.Windows.Forms.ErrorProvider(this.components);
            this.zalvovexPanel2 = new WelriTor.ZalvovexPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoObras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodPresu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPresu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderExaminar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFichero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDesObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDesPresu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoFich)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodBDD)).BeginInit();
            this.objZalvovexPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetTipoPresu)).BeginInit();
            this.zalvovexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderBDD)).BeginInit();
            this.zalvovexPanel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // objZalvovexLabelTipoObras
            // 
            this.objZalvovexLabelTipoObras.Clave = false;
            this.objZalvovexLabelTipoObras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTipoObras.Location = new System.Drawing.Point(8, 16);
            this.objZalvovexLabelTipoObras.ModificableDiseño = true;
            this.objZalvovexLabelTipoObras.ModificableHabilitado = true;
            this.objZalvovexLabelTipoObras.ModificableVisible = true;
            this.objZalvovexLabelTipoObras.Name = "objZalvovexLabelTipoObras";
            this.objZalvovexLabelTipoObras.ZalvovexVisible = true;
            this.objZalvovexLabelTipoObras.Size = new System.Drawing.Size(64, 16);
            this.objZalvovexLabelTipoObras.SoloLectura = false;
            this.objZalvovexLabelTipoObras.TabIndex = 0;
            this.objZalvovexLabelTipoObras.Text = "Tipo Obras";
            // 
            // objZalvovexComboEditorTipoObras
            // 
            this.objZalvovexComboEditorTipoObras.Clave = false;
            this.objZalvovexComboEditorTipoObras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipoObras.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorTipoObras.Location = new System.Drawing.Point(80, 8);
            this.objZalvovexComboEditorTipoObras.ModificableDiseño = true;
            this.objZalvovexComboEditorTipoObras.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipoObras.ModificableVisible = false;
            this.objZalvovexComboEditorTipoObras.Name = "objZalvovexComboEditorTipoObras";
            this.objZalvovexComboEditorTipoObras.ZalvovexVisible = true;
            this.objZalvovexComboEditorTipoObras.Size = new System.Drawing.Size(280, 21);
            this.objZalvovexComboEditorTipoObras.SoloLectura = false;
            this.objZalvovexComboEditorTipoObras.TabIndex = 1;
            // 
            // objZalvovexLabelCodObra
            // 
            this.objZalvovexLabelCodObra.Clave = false;
            this.objZalvovexLabelCodObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodObra.Location = new System.Drawing.Point(8, 48);
            this.objZalvovexLabelCodObra.ModificableDiseño = true;
            this.objZalvovexLabelCodObra.ModificableHabilitado = true;
            this.objZalvovexLabelCodObra.ModificableVisible = true;
            this.objZalvovexLabelCodObra.Name = "objZalvovexLabelCodObra";
            this.objZalvovexLabelCodObra.ZalvovexVisible = true;
            this.objZalvovexLabelCodObra.Size = new System.Drawing.Size(40, 16);
            this.objZalvovexLabelCodObra.SoloLectura = false;
            this.objZalvovexLabelCodObra.TabIndex = 2;
            this.objZalvovexLabelCodObra.Text = "Obra";
            // 
            // objZalvovexLabelCodPresu
            // 
            this.objZalvovexLabelCodPresu.Clave = false;
            this.objZalvovexLabelCodPresu.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodPresu.Location = new System.Drawing.Point(8, 80);
            this.objZalvovexLabelCodPresu.ModificableDiseño = true;
            this.objZalvovexLabelCodPresu.ModificableHabilitado = true;
            this.objZalvovexLabelCodPresu.ModificableVisible = true;
            this.objZalvovexLabelCodPresu.Name = "objZalvovexLabelCodPresu";
            this.objZalvovexLabelCodPresu.ZalvovexVisible = true;
            this.objZalvovexLabelCodPresu.Size = new System.Drawing.Size(72, 16);
            this.objZalvovexLabelCodPresu.SoloLectura = false;
            this.objZalvovexLabelCodPresu.TabIndex = 6;
            this.objZalvovexLabelCodPresu.Text = "Presupuesto";
            // 
            // objZalvovexTextEditorCodObra
            // 
            this.objZalvovexTextEditorCodObra.AutoSize = false;
            this.objZalvovexTextEditorCodObra.Clave = false;
            this.objZalvovexTextEditorCodObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodObra.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexTextEditorCodObra.Location = new System.Drawing.Point(80, 44);
            this.objZalvovexTextEditorCodObra.ModificableDiseño = true;
            this.objZalvovexTextEditorCodObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodObra.ModificableVisible = false;
            this.objZalvovexTextEditorCodObra.Name = "objZalvovexTextEditorCodObra";
            this.objZalvovexTextEditorCodObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodObra.Size = new System.Drawing.Size(120, 20);
            this.objZalvovexTextEditorCodObra.SoloLectura = false;
            this.objZalvovexTextEditorCodObra.TabIndex = 3;
            this.objZalvovexTextEditorCodObra.Leave += new System.EventHandler(this.objZalvovexTextEditorCodObra_Leave);
            // 
            // objZalvovexTextEditorCodPresu
            // 
            this.objZalvovexTextEditorCodPresu.AutoSize = false;
            this.objZalvovexTextEditorCodPresu.Clave = false;
            this.objZalvovexTextEditorCodPresu.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodPresu.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexTextEditorCodPresu.Location = new System.Drawing.Point(80, 76);
            this.objZalvovexTextEditorCodPresu.ModificableDiseño = true;
            this.objZalvovexTextEditorCodPresu.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodPresu.ModificableVisible = false;
            this.objZalvovexTextEditorCodPresu.Name = "objZalvovexTextEditorCodPresu";
            this.objZalvovexTextEditorCodPresu.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodPresu.Size = new System.Drawing.Size(120, 20);
            this.objZalvovexTextEditorCodPresu.SoloLectura = false;
            this.objZalvovexTextEditorCodPresu.TabIndex = 7;
            this.objZalvovexTextEditorCodPresu.Leave += new System.EventHandler(this.objZalvovexTextEditorCodPresu_Leave);
            // 
            // objErrorProviderObra
            // 
            this.objErrorProviderObra.ContainerControl = this;
            // 
            // objErrorProviderPresu
            // 
            this.objErrorProviderPresu.ContainerControl = this;
            // 
            // objErrorProviderExaminar
            // 
            this.objErrorProviderExaminar.ContainerControl = this;
            // 
            // objZalvovexButtonBuscarPresu
            // 
            this.objZalvovexButtonBuscarPresu.Clave = false;
            this.objZalvovexButtonBuscarPresu.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarPresu.Location = new System.Drawing.Point(203, 73);
            this.objZalvovexButtonBuscarPresu.ModificableDiseño = true;
            this.objZalvovexButtonBuscarPresu.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarPresu.ModificableVisible = true;
            this.objZalvovexButtonBuscarPresu.Name = "objZalvovexButtonBuscarPresu";
            this.objZalvovexButtonBuscarPresu.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarPresu.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarPresu.SoloLectura = false;
            this.objZalvovexButtonBuscarPresu.TabIndex = 8;
            this.objZalvovexButtonBuscarPresu.Text = "B";
            this.objZalvovexButtonBuscarPresu.Click += new System.EventHandler(this.objZalvovexButtonBuscarPresu_Click);
            // 
            // objZalvovexButtonBuscarObra
            // 
            this.objZalvovexButtonBuscarObra.Clave = false;
            this.objZalvovexButtonBuscarObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarObra.Location = new System.Drawing.Point(203, 41);
            this.objZalvovexButtonBuscarObra.ModificableDiseño = true;
            this.objZalvovexButtonBuscarObra.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarObra.ModificableVisible = true;
            this.objZalvovexButtonBuscarObra.Name = "objZalvovexButtonBuscarObra";
            this.objZalvovexButtonBuscarObra.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarObra.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarObra.SoloLectura = false;
            this.objZalvovexButtonBuscarObra.TabIndex = 4;
            this.objZalvovexButtonBuscarObra.Text = "B";
            this.objZalvovexButtonBuscarObra.Click += new System.EventHandler(this.objZalvovexButtonBuscarObra_Click);
            // 
            // objZalvovexButtonExaminar
            // 
            this.objZalvovexButtonExaminar.Clave = false;
            this.objZalvovexButtonExaminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonExaminar.Location = new System.Drawing.Point(4, 180);
            this.objZalvovexButtonExaminar.ModificableDiseño = true;
            this.objZalvovexButtonExaminar.ModificableHabilitado = true;
            this.objZalvovexButtonExaminar.ModificableVisible = true;
            this.objZalvovexButtonExaminar.Name = "objZalvovexButtonExaminar";
            this.objZalvovexButtonExaminar.ZalvovexVisible = true;
            this.objZalvovexButtonExaminar.Size = new System.Drawing.Size(80, 23);
            this.objZalvovexButtonExaminar.SoloLectura = false;
            this.objZalvovexButtonExaminar.TabIndex = 3;
            this.objZalvovexButtonExaminar.Text = "Examinar...";
            this.objZalvovexButtonExaminar.Click += new System.EventHandler(this.objZalvovexButtonExaminar_Click);
            // 
            // objZalvovexTextEditorFichero
            // 
            this.objZalvovexTextEditorFichero.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexTextEditorFichero.AutoSize = false;
            this.objZalvovexTextEditorFichero.Clave = false;
            this.objZalvovexTextEditorFichero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorFichero.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexTextEditorFichero.Location = new System.Drawing.Point(90, 183);
            this.objZalvovexTextEditorFichero.ModificableDiseño = true;
            this.objZalvovexTextEditorFichero.ModificableHabilitado = true;
            this.objZalvovexTextEditorFichero.ModificableVisible = false;
            this.objZalvovexTextEditorFichero.Name = "objZalvovexTextEditorFichero";
            this.objZalvovexTextEditorFichero.ZalvovexVisible = true;
            this.objZalvovexTextEditorFichero.Size = new System.Drawing.Size(621, 20);
            this.objZalvovexTextEditorFichero.SoloLectura = false;
            this.objZalvovexTextEditorFichero.TabIndex = 4;
            this.objZalvovexTextEditorFichero.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorFichero_ValueChanged);
            // 
            // objZalvovexTextEditorDesObra
            // 
            this.objZalvovexTextEditorDesObra.AutoSize = false;
            this.objZalvovexTextEditorDesObra.Clave = false;
            this.objZalvovexTextEditorDesObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDesObra.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexTextEditorDesObra.Location = new System.Drawing.Point(232, 44);
            this.objZalvovexTextEditorDesObra.ModificableDiseño = true;
            this.objZalvovexTextEditorDesObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorDesObra.ModificableVisible = false;
            this.objZalvovexTextEditorDesObra.Name = "objZalvovexTextEditorDesObra";
            this.objZalvovexTextEditorDesObra.ReadOnly = true;
            this.objZalvovexTextEditorDesObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorDesObra.Size = new System.Drawing.Size(232, 20);
            this.objZalvovexTextEditorDesObra.SoloLectura = true;
            this.objZalvovexTextEditorDesObra.TabIndex = 5;
            this.objZalvovexTextEditorDesObra.TabStop = false;
            // 
            // objZalvovexTextEditorDesPresu
            // 
            this.objZalvovexTextEditorDesPresu.AutoSize = false;
            this.objZalvovexTextEditorDesPresu.Clave = false;
            this.objZalvovexTextEditorDesPresu.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDesPresu.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexTextEditorDesPresu.Location = new System.Drawing.Point(232, 76);
            this.objZalvovexTextEditorDesPresu.ModificableDiseño = true;
            this.objZalvovexTextEditorDesPresu.ModificableHabilitado = true;
            this.objZalvovexTextEditorDesPresu.ModificableVisible = false;
            this.objZalvovexTextEditorDesPresu.Name = "objZalvovexTextEditorDesPresu";
            this.objZalvovexTextEditorDesPresu.ReadOnly = true;
            this.objZalvovexTextEditorDesPresu.ZalvovexVisible = true;
            this.objZalvovexTextEditorDesPresu.Size = new System.Drawing.Size(232, 20);
            this.objZalvovexTextEditorDesPresu.SoloLectura = true;
            this.objZalvovexTextEditorDesPresu.TabIndex = 9;
            this.objZalvovexTextEditorDesPresu.TabStop = false;
            // 
            // objZalvovexButtonAceptar
            // 
            this.objZalvovexButtonAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonAceptar.Clave = false;
            this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(514, 11);
            this.objZalvovexButtonAceptar.ModificableDiseño = true;
            this.objZalvovexButtonAceptar.ModificableHabilitado = true;
            this.objZalvovexButtonAceptar.ModificableVisible = true;
            this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
            this.objZalvovexButtonAceptar.ZalvovexVisible = true;
            this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(136, 23);
            this.objZalvovexButtonAceptar.SoloLectura = false;
            this.objZalvovexButtonAceptar.TabIndex = 5;
            this.objZalvovexButtonAceptar.Text = "Iniciar importación";
            this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
            // 
            // objZalvovexLabelTipoPresu
            // 
            this.objZalvovexLabelTipoPresu.Clave = false;
            this.objZalvovexLabelTipoPresu.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTipoPresu.Location = new System.Drawing.Point(480, 32);
            this.objZalvovexLabelTipoPresu.ModificableDiseño = true;
            this.objZalvovexLabelTipoPresu.ModificableHabilitado = true;
            this.objZalvovexLabelTipoPresu.ModificableVisible = true;
            this.objZalvovexLabelTipoPresu.Name = "objZalvovexLabelTipoPresu";
            this.objZalvovexLabelTipoPresu.ZalvovexVisible = true;
            this.objZalvovexLabelTipoPresu.Size = new System.Drawing.Size(96, 16);
            this.objZalvovexLabelTipoPresu.SoloLectura = false;
            this.objZalvovexLabelTipoPresu.TabIndex = 10;
            this.objZalvovexLabelTipoPresu.Text = "Tipo Presupuesto";
            // 
            // objZalvovexComboEditorTipoFich
            // 
            this.objZalvovexComboEditorTipoFich.Clave = false;
            this.objZalvovexComboEditorTipoFich.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipoFich.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorTipoFich.Location = new System.Drawing.Point(128, 16);
            this.objZalvovexComboEditorTipoFich.ModificableDiseño = true;
            this.objZalvovexComboEditorTipoFich.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipoFich.ModificableVisible = false;
            this.objZalvovexComboEditorTipoFich.Name = "objZalvovexComboEditorTipoFich";
            this.objZalvovexComboEditorTipoFich.ZalvovexVisible = true;
            this.objZalvovexComboEditorTipoFich.Size = new System.Drawing.Size(120, 21);
            this.objZalvovexComboEditorTipoFich.SoloLectura = false;
            this.objZalvovexComboEditorTipoFich.TabIndex = 1;
            this.objZalvovexComboEditorTipoFich.ValueChanged += new System.EventHandler(this.objZalvovexComboEditorTipoFich_ValueChanged);
            // 
            // objZalvovexLabelTipoFich
            // 
            this.objZalvovexLabelTipoFich.Clave = false;
            this.objZalvovexLabelTipoFich.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTipoFich.Location = new System.Drawing.Point(8, 21);
            this.objZalvovexLabelTipoFich.ModificableDiseño = true;
            this.objZalvovexLabelTipoFich.ModificableHabilitado = true;
            this.objZalvovexLabelTipoFich.ModificableVisible = true;
            this.objZalvovexLabelTipoFich.Name = "objZalvovexLabelTipoFich";
            this.objZalvovexLabelTipoFich.ZalvovexVisible = true;
            this.objZalvovexLabelTipoFich.Size = new System.Drawing.Size(120, 16);
            this.objZalvovexLabelTipoFich.SoloLectura = false;
            this.objZalvovexLabelTipoFich.TabIndex = 0;
            this.objZalvovexLabelTipoFich.Text = "Tipo de importación";
            // 
            // objhmButtonBuscarBDD
            // 
            this.objhmButtonBuscarBDD.Clave = false;
            this.objhmButtonBuscarBDD.ColorDeFondo = System.Drawing.Color.Empty;
            this.objhmButtonBuscarBDD.Enabled = false;
            this.objhmButtonBuscarBDD.Location = new System.Drawing.Point(168, 45);
            this.objhmButtonBuscarBDD.ModificableDiseño = true;
            this.objhmButtonBuscarBDD.ModificableHabilitado = true;
            this.objhmButtonBuscarBDD.ModificableVisible = true;
            this.objhmButtonBuscarBDD.Name = "objhmButtonBuscarBDD";
            this.objhmButtonBuscarBDD.ZalvovexVisible = true;
            this.objhmButtonBuscarBDD.Size = new System.Drawing.Size(24, 23);
            this.objhmButtonBuscarBDD.SoloLectura = false;
            this.objhmButtonBuscarBDD.TabIndex = 2;
            this.objhmButtonBuscarBDD.Text = "B";
            this.objhmButtonBuscarBDD.Click += new System.EventHandler(this.objhmButtonBuscarBDD_Click);
            // 
            // objZalvovexTextEditorCodBDD
            // 
            this.objZalvovexTextEditorCodBDD.AutoSize = false;
            this.objZalvovexTextEditorCodBDD.Clave = false;
            this.objZalvovexTextEditorCodBDD.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodBDD.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexTextEditorCodBDD.Enabled = false;
            this.objZalvovexTextEditorCodBDD.Location = new System.Drawing.Point(8, 48);
            this.objZalvovexTextEditorCodBDD.ModificableDiseño = true;
            this.objZalvovexTextEditorCodBDD.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodBDD.ModificableVisible = false;
            this.objZalvovexTextEditorCodBDD.Name = "objZalvovexTextEditorCodBDD";
            this.objZalvovexTextEditorCodBDD.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodBDD.Size = new System.Drawing.Size(157, 20);
            this.objZalvovexTextEditorCodBDD.SoloLectura = false;
            this.objZalvovexTextEditorCodBDD.TabIndex = 1;
            // 
            // objZalvovexLabelBDD
            // 
            this.objZalvovexLabelBDD.Clave = false;
            this.objZalvovexLabelBDD.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelBDD.Location = new System.Drawing.Point(8, 32);
            this.objZalvovexLabelBDD.ModificableDiseño = true;
            this.objZalvovexLabelBDD.ModificableHabilitado = true;
            this.objZalvovexLabelBDD.ModificableVisible = true;
            this.objZalvovexLabelBDD.Name = "objZalvovexLabelBDD";
            this.objZalvovexLabelBDD.ZalvovexVisible = true;
            this.objZalvovexLabelBDD.Size = new System.Drawing.Size(136, 16);
            this.objZalvovexLabelBDD.SoloLectura = false;
            this.objZalvovexLabelBDD.TabIndex = 0;
            this.objZalvovexLabelBDD.Text = "Código de Base de Datos";
            // 
            // objZalvovexPanel
            // 
            this.objZalvovexPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanel.Clave = false;
            this.objZalvovexPanel.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanel.Controls.Add(this.objZalvovexOptionSetTipoPresu);
            this.objZalvovexPanel.Controls.Add(this.objZalvovexButtonBuscarPresu);
            this.objZalvovexPanel.Controls.Add(this.objZalvovexTextEditorCodPresu);
            this.objZalvovexPanel.Controls.Add(this.objZalvovexTextEditorDesPresu);
            this.objZalvovexPanel.Controls.Add(this.objZalvovexButtonBuscarObra);
            this.objZalvovexPanel.Controls.Add(this.objZalvovexTextEditorCodObra);
            this.objZalvovexPanel.Controls.Add(this.objZalvovexComboEditorTipoObras);
            this.objZalvovexPanel.Controls.Add(this.objZalvovexTextEditorDesObra);
            this.objZalvovexPanel.Controls.Add(this.objZalvovexLabelTipoPresu);
            this.objZalvovexPanel.Controls.Add(this.objZalvovexLabelCodPresu);
            this.objZalvovexPanel.Controls.Add(this.objZalvovexLabelCodObra);
            this.objZalvovexPanel.Controls.Add(this.objZalvovexLabelTipoObras);
            this.objZalvovexPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexPanel.Location = new System.Drawing.Point(3, 70);
            this.objZalvovexPanel.ModificableDiseño = true;
            this.objZalvovexPanel.ModificableHabilitado = true;
            this.objZalvovexPanel.ModificableVisible = false;
            this.objZalvovexPanel.Name = "objZalvovexPanel";
            this.objZalvovexPanel.ZalvovexVisible = true;
            this.objZalvovexPanel.Size = new System.Drawing.Size(576, 104);
            this.objZalvovexPanel.SoloLectura = false;
            this.objZalvovexPanel.TabIndex = 1;
            // 
            // objZalvovexOptionSetTipoPresu
            // 
            this.objZalvovexOptionSetTipoPresu.Clave = false;
            this.objZalvovexOptionSetTipoPresu.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexOptionSetTipoPresu.ItemSpacingHorizontal = 5;
            this.objZalvovexOptionSetTipoPresu.ItemSpacingVertical = 8;
            this.objZalvovexOptionSetTipoPresu.Location = new System.Drawing.Point(480, 48);
            this.objZalvovexOptionSetTipoPresu.ModificableDiseño = true;
            this.objZalvovexOptionSetTipoPresu.ModificableHabilitado = true;
            this.objZalvovexOptionSetTipoPresu.ModificableVisible = true;
            this.objZalvovexOptionSetTipoPresu.Name = "objZalvovexOptionSetTipoPresu";
            this.objZalvovexOptionSetTipoPresu.ZalvovexVisible = true;
            this.objZalvovexOptionSetTipoPresu.Size = new System.Drawing.Size(88, 48);
            this.objZalvovexOptionSetTipoPresu.SoloLectura = false;
            this.objZalvovexOptionSetTipoPresu.TabIndex = 11;
            // 
            // objZalvovexButtonCancelar
            // 
            this.objZalvovexButtonCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonCancelar.Clave = false;
            this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancelar.Enabled = false;
            this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(656, 11);
            this.objZalvovexButtonCancelar.ModificableDiseño = true;
            this.objZalvovexButtonCancelar.ModificableHabilitado = true;
            this.objZalvovexButtonCancelar.ModificableVisible = true;
            this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            this.objZalvovexButtonCancelar.ZalvovexVisible = true;
            this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(136, 23);
            this.objZalvovexButtonCancelar.SoloLectura = false;
            this.objZalvovexButtonCancelar.TabIndex = 6;
            this.objZalvovexButtonCancelar.Text = "Cancelar";
            this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
            // 
            // zalvovexPanel1
            // 
            this.zalvovexPanel1.Clave = false;
            this.zalvovexPanel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexPanel1.Controls.Add(this.objZalvovexComboEditorTipoFich);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexLabelTipoFich);
            this.zalvovexPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.zalvovexPanel1.Location = new System.Drawing.Point(3, 16);
            this.zalvovexPanel1.ModificableDiseño = true;
            this.zalvovexPanel1.ModificableHabilitado = true;
            this.zalvovexPanel1.ModificableVisible = false;
            this.zalvovexPanel1.Name = "zalvovexPanel1";
            this.zalvovexPanel1.ZalvovexVisible = true;
            this.zalvovexPanel1.Size = new System.Drawing.Size(796, 48);
            this.zalvovexPanel1.SoloLectura = false;
            this.zalvovexPanel1.TabIndex = 0;
            // 
            // objErrorProviderBDD
            // 
            this.objErrorProviderBDD.ContainerControl = this;
            // 
            // zalvovexPanel2
            // 
            this.zalvovexPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.zalvovexPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.zalvovexPanel2.Clave = false;
            this.zalvovexPanel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexPanel2.Controls.Add(this.objZalvovexLabelBDD);
            this.zalvovexPanel2.Controls.Add(this.objZalvovexTextEditorCodBDD);
            this.zalvovexPanel2.Controls.Add(this.objhmButtonBuscarBDD);
            this.zalvovexPanel2.Location = new System.Drawing.Point(596, 70);
            this.zalvovexPanel2.ModificableDiseño = true;
            this.zalvovexPanel2.ModificableHabilitado = true;
            this.zalvovexPanel2.ModificableVisible = false;
            this.zalvovexPanel2.Name = "zalvovexPanel2";
            this.zalvovexPanel2.ZalvovexVisible = true;
            this.zalvovexPanel2.Size = new System.Drawing.Size(200, 104);
            this.zalvovexPanel2.SoloLectura = false;
            this.zalvovexPanel2.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox1.Controls.Add(this.objZalvovexButtonAceptar);
            this.groupBox1.Controls.Add(this.objZalvovexButtonCancelar);
            this.groupBox1.Location = new System.Drawing.Point(0, 216);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(802, 42);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.objZalvovexTextEditorFichero);
            this.groupBox2.Controls.Add(this.objZalvovexButtonExaminar);
            this.groupBox2.Controls.Add(this.zalvovexPanel1);
            this.groupBox2.Controls.Add(this.zalvovexPanel2);
            this.groupBox2.Controls.Add(this.objZalvovexPanel);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(802, 210);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            // 
            // FormImportacionBC3
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(802, 262);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormImportacionBC3";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Importación Bc3";
            this.Closed += new System.EventHandler(this.FormImportacionBC3_Closed);
            this.Load += new System.EventHandler(this.ImportacionPresupuestosBC3_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoObras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodPresu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPresu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderExaminar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFichero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDesObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDesPresu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoFich)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodBDD)).EndInit();
            this.objZalvovexPanel.ResumeLayout(false);
            this.objZalvovexPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetTipoPresu)).EndInit();
            this.zalvovexPanel1.ResumeLayout(false);
            this.zalvovexPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderBDD)).EndInit();
            this.zalvovexPanel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void InicializarErrorProviders() {
			// Every icon sits left of its field; the database field uses no padding and the other
			// three use 2 pixels.
			objErrorProviderBDD.SetIconAlignment(objZalvovexTextEditorCodBDD, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			objErrorProviderBDD.SetIconPadding(objZalvovexTextEditorCodBDD, 0);

            objErrorProviderObra.SetIconAlignment(objZalvovexTextEditorCodObra, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            objErrorProviderObra.SetIconPadding(objZalvovexTextEditorCodObra, 2);

            objErrorProviderPresu.SetIconAlignment(objZalvovexTextEditorCodPresu, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            objErrorProviderPresu.SetIconPadding(objZalvovexTextEditorCodPresu, 2);

            objErrorProviderExaminar.SetIconAlignment(objZalvovexTextEditorFichero, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            objErrorProviderExaminar.SetIconPadding(objZalvovexTextEditorFichero, 2);
        }
		 
        #region Eventos del los botones y colores del botón examinar

        private void objZalvovexTextEditorFichero_ValueChanged(object sender, System.EventArgs e) {
            // Typing or browsing a new path clears the "file does not exist" icon left by the last
            // validation.
            objErrorProviderExaminar.SetError(objZalvovexTextEditorFichero, "");
        }

		private void objZalvovexButtonBuscarObra_Click(object sender, System.EventArgs e) {
            DataTable dt = new DataTable();
			
			// The selected DataValue chooses one of six queries; if none matches, dt stays an
			// empty table and the fields below are left unchanged.
			if(objZalvovexComboEditorTipoObras.SelectedItem.DataValue.Equals("Todas")){
                dt = Busquedas.Obras();
			}
			else if(objZalvovexComboEditorTipoObras.SelectedItem.DataValue.Equals("ObrasPtes")){
                dt = Busquedas.ObrasPendientesAdjudicacion();
			}
			else if(objZalvovexComboEditorTipoObras.SelectedItem.DataValue.Equals("ObrasAdj")){
                dt = Busquedas.ObrasAdjudicadasPendientesDeInicioEjecucion();
			}
			else if(objZalvovexComboEditorTipoObras.SelectedItem.DataValue.Equals("ObrasEjec")){
                dt = Busquedas.ObrasEnEjecucion();
			}
			else if(objZalvovexComboEditorTipoObras.SelectedItem.DataValue.Equals("ObrasFin")){
                dt = Busquedas.ObrasFinalizadas();
			}
			else if(objZalvovexComboEditorTipoObras.SelectedItem.DataValue.Equals("ObrasNoAdj")){
                dt = Busquedas.ObrasNoAdjudicadas();
            }
			
			// Column 0 of the first row is read as the work code and column 1 as its description;
			// the budget fields are then refilled for that work.
			if (dt.Rows.Count > 0) {
				objZalvovexTextEditorCodObra.Text = Convert.ToString(dt.Rows[0][0]).Trim();
				objZalvovexTextEditorDesObra.Text = Convert.ToString(dt.Rows[0][1]).Trim();
				RellenoAutomaticoDatosPresupuesto();
			}
		}
		
		private void objZalvovexButtonBuscarPresu_Click(object sender, System.EventArgs e) {
            // Same pattern as the work search but with no auto-fill: column 0 of the first row
            // goes to the budget code and column 1 to its description.
            DataTable dt = Busquedas.TipoPresupuestos();
            
            if (dt.Rows.Count > 0) {
				objZalvovexTextEditorCodPresu.Text = Convert.ToString(dt.Rows[0][0]).Trim();
				objZalvovexTextEditorDesPresu.Text = Convert.ToString(dt.Rows[0][1]).Trim();
            }
        }
		
		
        private void objZalvovexButtonExaminar_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // The filter text is passed through translation, so the translated string must still
            // keep the "description | pattern" form that OpenFileDialog expects.
            openFileDialog.Filter = Regionalizar.traducirTexto("ficheros de datos (bc3) | *.bc3");
            if ( openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.Cancel )
            {
                objZalvovexTextEditorFichero.Text = openFileDialog.FileName;
                return;
            }
        }

        private void objhmButtonBuscarBDD_Click(object sender, System.EventArgs e) {
			DataTable dt = new DataTable();
            dt = Busquedas.BasesDat();

            if (dt.Rows.Count > 0) {
				// Only the code column is taken; the database panel has no description box.
				objZalvovexTextEditorCodBDD.Text = Convert.ToString(dt.Rows[0][0]).Trim();
            }
        }

        private void objZalvovexTextEditorCodObra_Leave(object sender, System.EventArgs e)
        {
            // Looks up the description for whatever was typed and refills the budget fields; an
            // empty code clears both budget boxes.
            objZalvovexTextEditorDesObra.Text = Obra.Descripcion(objZalvovexTextEditorCodObra.Text, BBDDOrathor.GetConexionPrincipal());
            RellenoAutomaticoDatosPresupuesto();
        }

        private void objZalvovexTextEditorCodPresu_Leave(object sender, System.EventArgs e)
        {
            objZalvovexTextEditorDesPresu.Text = TipoPres.Descripcion(objZalvovexTextEditorCodPresu.Text, BBDDOrathor.GetConexionPrincipal());
        }

        private void objZalvovexComboEditorTipoFich_ValueChanged(object sender, System.EventArgs e)
        {
            // "Presupuesto" enables the work and budget panel and disables the database controls.
            // Any other value enables the database controls, and only "BBDD" also disables the
            // panel and resets the label text.
            if(objZalvovexComboEditorTipoFich.SelectedItem.DataValue.Equals("Presupuesto")) {
                ActivarOpcionesPanel(true);
				objZalvovexLabelBDD.Enabled = false;
				objZalvovexTextEditorCodBDD.Enabled = false;
				objhmButtonBuscarBDD.Enabled = false;
            }
            else {
                if (objZalvovexComboEditorTipoFich.SelectedItem.DataValue.Equals("BBDD")) {
					ActivarOpcionesPanel(false);
					objZalvovexLabelBDD.Text = Regionalizar.traducirTexto("código de base de datos");
                }
				objZalvovexLabelBDD.Enabled = true;
				objZalvovexTextEditorCodBDD.Enabled = true;
				objhmButtonBuscarBDD.Enabled = true;
            }
			// All four error icons are cleared so errors from the previous mode do not stay on
			// fields that no longer apply.
			objErrorProviderBDD.SetError(objZalvovexTextEditorCodBDD, "");
            objErrorProviderObra.SetError(objZalvovexTextEditorCodObra, "");
            objErrorProviderPresu.SetError(objZalvovexTextEditorCodPresu, "");
            objErrorProviderExaminar.SetError(objZalvovexTextEditorFichero,"");
        }

        /// <summary>
        /// Only ZalvovexExceptionOld is shown here. Other exceptions are caught, logged and rolled back
        /// inside BC3Presupuesto and BC3BDD.
        /// </summary>
        private void objZalvovexButtonAceptar_Click(object sender, System.EventArgs e) {
            try {
                // Dispatches on the import type; a value matching neither string does nothing.
                if (objZalvovexComboEditorTipoFich.SelectedItem.DataValue.Equals("Presupuesto")) {
                    BC3Presupuesto();
                }
                else if (objZalvovexComboEditorTipoFich.SelectedItem.DataValue.Equals("BBDD")) {
                    BC3BDD();
                }
            }
            catch (ZalvovexExceptionOld ex) {
                ZalvovexMessageBox.Show(ex.Message);
            }
        }

        private void objZalvovexButtonCancelar_Click(object sender, System.EventArgs e) {
            // Aborting raises ThreadAbortException inside the running worker, whose handler rolls
            // back and reports the cancellation.
            DestruirHilo();
        }

        #endregion

        #region Métodos auxiliares relativos a comprobaciones y asignaciones

        /// <summary>
        /// Fills the budget fields with the budget that the work already has for the chosen kind.
        /// With no work code, both budget boxes are emptied. Index 0 queries with 'C' and index 1
        /// with 'V'. The first row's columns 0 and 1 give code and description, and an empty result
        /// clears both boxes.
        /// </summary>
        private void RellenoAutomaticoDatosPresupuesto() {
            if (objZalvovexTextEditorCodObra.Text == "") {
                objZalvovexTextEditorCodPresu.Text = "";
                objZalvovexTextEditorDesPresu.Text = "";
                return;
            }
            DataTable dt = new DataTable();
            if (objZalvovexOptionSetTipoPresu.CheckedIndex == 0) {
                dt = ObraPres.TPreCod(objZalvovexTextEditorCodObra.Text, 'C', BBDDOrathor.GetConexionPrincipal());
            }
            else if (objZalvovexOptionSetTipoPresu.CheckedIndex == 1) {
                dt = ObraPres.TPreCod(objZalvovexTextEditorCodObra.Text, 'V', BBDDOrathor.GetConexionPrincipal());
            }
            if (dt.Rows.Count > 0) {
                objZalvovexTextEditorCodPresu.Text = Convert.ToString(dt.Rows[0][0]).Trim();
                objZalvovexTextEditorDesPresu.Text = Convert.ToString(dt.Rows[0][1]).Trim();
                return;
            }
            objZalvovexTextEditorCodPresu.Text = "";
            objZalvovexTextEditorDesPresu.Text = "";
        }
		

        /// <summary>
        /// Checks every relevant field instead of stopping at the first failure, so each bad field
        /// gets its own icon. For example, a valid work, an unknown budget type and a missing file
        /// set two icons and return false.
        /// </summary>
        private bool TodosControlesCorrectos() {
            bool bCorrecto = true;
            // Budget mode checks the work and budget codes; any other mode checks only the
            // database code. The file path is checked in both modes.
            if (objZalvovexComboEditorTipoFich.SelectedItem.DataValue.Equals("Presupuesto")) {
                if (!Obra.Existe(objZalvovexTextEditorCodObra.Text, BBDDOrathor.GetConexionPrincipal())) {
                    objErrorProviderObra.SetError(objZalvovexTextEditorCodObra, Regionalizar.traducirTexto("código de obra incorrecto"));
                    bCorrecto = false;
                }
                else {
                    objErrorProviderObra.SetError(objZalvovexTextEditorCodObra, "");
                }
                if (!TipoPres.Existe(objZalvovexTextEditorCodPresu.Text, BBDDOrathor.GetConexionPrincipal())) {
                    objErrorProviderPresu.SetError(objZalvovexTextEditorCodPresu, Regionalizar.traducirTexto("código de presupuesto incorrecto"));
                    bCorrecto = false;
                }
                else {
                    objErrorProviderPresu.SetError(objZalvovexTextEditorCodPresu, "");
                }
            }
            else {
                if (!BasesDat.Existe(objZalvovexTextEditorCodBDD.Text, BBDDOrathor.GetConexionPrincipal())) {
                    objErrorProviderBDD.SetError(objZalvovexTextEditorCodBDD, Regionalizar.traducirTexto("código de base de datos incorrecto"));
                    bCorrecto = false;
                }
                else {
                    objErrorProviderBDD.SetError(objZalvovexTextEditorCodBDD, "");
                }
            }

            // File.Exists returns false for an empty or invalid path, so an empty box counts as a
            // missing file.
            if (!System.IO.File.Exists(objZalvovexTextEditorFichero.Text)) {
                objErrorProviderExaminar.SetError(objZalvovexTextEditorFichero, Regionalizar.traducirTexto("el fichero no existe"));
                bCorrecto = false;
            }
            else {
                objErrorProviderExaminar.SetError(objZalvovexTextEditorFichero,"");
            }
            return bCorrecto;
        }
		
        private void TraducirTexto() {
            this.Text = Regionalizar.traducirTexto("proceso de entrada del fichero: *.bc3");
            objZalvovexLabelTipoFich.Text = Regionalizar.traducirTexto("tipo de fichero *.bc3");
            objZalvovexLabelTipoObras.Text = Regionalizar.traducirTexto("tipo obras");
            objZalvovexLabelCodObra.Text = Regionalizar.traducirTexto("obra");
            objZalvovexLabelCodPresu.Text = Regionalizar.traducirTexto("presupuesto");
            objZalvovexLabelTipoPresu.Text = Regionalizar.traducirTexto("tipo presupuesto");
            
            objZalvovexButtonExaminar.Text = Regionalizar.traducirTexto("examinar") + " ...";
        }

        private void ActivarOpcionesPanel(bool bActivar) {
            // The panel and each child are toggled one by one.
            objZalvovexPanel.Enabled = bActivar;
            objZalvovexLabelTipoObras.Enabled = bActivar;
            objZalvovexComboEditorTipoObras.Enabled = bActivar;
            objZalvovexLabelCodObra.Enabled = bActivar;
            objZalvovexTextEditorCodObra.Enabled = bActivar;
            objZalvovexButtonBuscarObra.Enabled = bActivar;
            objZalvovexTextEditorDesObra.Enabled = bActivar;
            objZalvovexLabelCodPresu.Enabled = bActivar;
            objZalvovexTextEditorCodPresu.Enabled = bActivar;
            objZalvovexButtonBuscarPresu.Enabled = bActivar;
            objZalvovexTextEditorDesPresu.Enabled = bActivar;
            objZalvovexLabelTipoPresu.Enabled = bActivar;
            objZalvovexOptionSetTipoPresu.Enabled = bActivar;
        }

        public void Mensaje(System.Collections.ArrayList objArrayListParams) {
            // Only a message whose first element is "FormIntroducirUsuarioLog" is handled; its
            // second element is converted to bool and becomes the login result.
            if (Convert.ToString(objArrayListParams[0]).Equals("FormIntroducirUsuarioLog")) {
                this.bConfirmadoLogin = Convert.ToBoolean(objArrayListParams[1]);
            }
        }
        #endregion

        #region Métodos Lógica de negocio

        private void BC3Presupuesto() {
			BBDD objConexion = BBDDOrathor.GetConexionPrincipal();

			// The transaction starts only after validation passes. From here on, every path that
			// does not start the worker must roll it back.
			if (TodosControlesCorrectos()) {
				objConexion.beginTransaction();
				// Cleared so that a login dialog closed without confirming leaves the overwrite
				// refused.
				this.bConfirmadoLogin = false;
				try {
					Log.LogFormateado("Proceso iniciado a las " + System.DateTime.Now, "Fichero: " + objZalvovexTextEditorFichero.Text);
					bool bCorrecto = true;
					Animacion objAnimacion = new Animacion(((ORATHOR.MenuPrincipal.IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).GetObjetoAnimacionActivo());
					objAnimacion.IniciarAnimacion();
					String codObra = this.objZalvovexTextEditorCodObra.Text;
					String codPre = this.objZalvovexTextEditorCodPresu.Text;
					// Created before any prompt so the worker finds it ready; the codes are
					// captured now, and later edits to the text boxes do not reach it.
					objLogicaBC3 = new LogicaBC3(codObra, codPre,objConexion);
					// An existing budget needs a Yes to the overwrite prompt and then a successful
					// login; only then is the old budget destroyed inside the open transaction.
					if (VelvoRia.SQLOrathor.Tablas.Capitulo.ExistePresupuesto(objZalvovexTextEditorCodObra.Text, objZalvovexTextEditorCodPresu.Text, objConexion)) {
						if (ZalvovexMessageBox.Show(Regionalizar.traducirTexto("obra seleccionada") + ": " + objZalvovexTextEditorCodObra.Text + "\r"
                            + Regionalizar.traducirTexto("presupuesto seleccionado") + ": " + objZalvovexTextEditorCodPresu.Text + "\r" + Regionalizar.traducirTexto("este presupuesto ya existe", "¿desea continuar?"),
                            Regionalizar.traducirTexto("sobreescribir presupuesto"), ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Warning ) == System.Windows.Forms.DialogResult.Yes) {

							String permiso = "BC3PR";
							String codigoClienteObra = "";
							// Each code is cut to at most 7 characters and the two are joined with
							// ';'. For example, work "OBRA12345" and budget "PV" give
							// "OBRA123;PV".
							if (codObra.Length > 7) {
								codigoClienteObra = codigoClienteObra + codObra.Substring(0,7) + ";";
							}
							else {
								codigoClienteObra = codigoClienteObra + codObra + ";";
							}
							if (codPre.Length > 7) {
								codigoClienteObra += codPre.Substring(0,7);
							}
							else {
								codigoClienteObra += codPre;
							}

							// The form's Name is passed so that the login dialog's result can be
							// routed back to this form.
							ORATHOR.Comunicacion.MenuPrincipal.getFormIntroducirUsuarioLog(codigoClienteObra, permiso, this.Name, objConexion).ShowDialog();
							if (this.bConfirmadoLogin) {
                                VelvoRia.SQLOrathor.EstructuraLogica.Obras.DestruirPresupuesto(objZalvovexTextEditorCodObra.Text, objZalvovexTextEditorCodPresu.Text, objConexion);
							}
							else {
								bCorrecto = false;
							}
						}
						else {
							bCorrecto = false;
						}
					}
					else {
						// For a new budget, warns if the work already has a budget of the chosen
						// kind under another code; Cancel stops the import and OK continues.
						DataTable dt = new DataTable();
						if (objZalvovexOptionSetTipoPresu.CheckedIndex == 0) {
                            dt = ObraPres.TPreCod(objZalvovexTextEditorCodObra.Text, 'C', BBDDOrathor.GetConexionPrincipal());
						}
						else if (objZalvovexOptionSetTipoPresu.CheckedIndex == 1) {
                            dt = ObraPres.TPreCod(objZalvovexTextEditorCodObra.Text, 'V', BBDDOrathor.GetConexionPrincipal());
						}
						if (dt.Rows.Count > 0) {
							if (ZalvovexMessageBox.Show(Regionalizar.traducirTexto("el presupuesto") + " " + objZalvovexOptionSetTipoPresu.CheckedItem.DisplayText + " " + Regionalizar.traducirTexto("lo tiene asignado en") + " '" + Convert.ToString(dt.Rows[0][0]).Trim() + "'" 
                                + Regionalizar.traducirTexto(", ¿desea continuar?"), Regionalizar.traducirTexto("error de previsión"), ZalvovexMessageBox.ZalvovexButtons.OKCancel, ZalvovexMessageBox.ZalvovexIcon.Warning2 ) == System.Windows.Forms.DialogResult.Cancel) {
								bCorrecto = false;
							}
						}
						else {
							bCorrecto = true;
						}
					}

					objAnimacion.DetenerAnimacion();
					// Cancel is enabled and Start disabled while the worker runs; RestaurarBotones
					// swaps them back when it ends.
					if (bCorrecto) {
						objZalvovexButtonCancelar.Enabled = true;
						objZalvovexButtonAceptar.Enabled = false;
						// Control values are copied into fields before the thread starts, because
						// the worker reads only these fields.
						sFicheroHilo = objZalvovexTextEditorFichero.Text;
						iTipoPresuHilo = objZalvovexOptionSetTipoPresu.CheckedIndex;
						objThread = new System.Threading.Thread(new System.Threading.ThreadStart(LanzarProcesoPresupuesto));
						objThread.Start();
					}
					else {
                        // Declining either prompt, or failing the login, undoes the transaction
                        // without importing anything.
                        objConexion.rollbackTransaction();
					}
				}
				catch (Exception ex) {
					Log.LogFormateado("Proceso finalizado ERRÓNEAMENTE a las " + System.DateTime.Now);
					Log.LogFormateado("Excepción producida: ", ex.Message, "Pila de ejecución:", ex.StackTrace);
					ZalvovexMessageBox.Show("Error en fichero BC3\r\n" + ex.Message, Convert.ToString(ex.GetType()));
					objConexion.rollbackTransaction();
				}
			}
		}

        private void BC3BDD() {
            if (TodosControlesCorrectos()) {
				BBDD objConexion = BBDDOrathor.GetConexionPrincipal();
				// Unlike budget mode, the transaction is opened before the LogicaBC3 is built, and
				// the work and budget codes passed may be empty because that panel is disabled.
				objConexion.beginTransaction();
                try
                {
                    Animacion objAnimacion = new Animacion(((ORATHOR.MenuPrincipal.IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).GetObjetoAnimacionActivo());
                    objAnimacion.IniciarAnimacion();
                    Log.LogFormateado("Proceso iniciado a las " + System.DateTime.Now, "Fichero: " + objZalvovexTextEditorFichero.Text);
			        objLogicaBC3 = new LogicaBC3(objZalvovexTextEditorCodObra.Text, objZalvovexTextEditorCodPresu.Text, objConexion);
			        String codBBDD = this.objZalvovexTextEditorCodBDD.Text;
			        objLogicaBC3.SetCodBBDD(codBBDD);
					// Preset to true, so a code that BasesDat.Existe reports as absent skips the
					// login. A code reported as present clears the flag and needs the "BC3BD"
					// login to confirm.
					this.bConfirmadoLogin = true;
                    if (BasesDat.Existe(codBBDD, objConexion)) {
				        this.bConfirmadoLogin = false;
				        ORATHOR.Comunicacion.MenuPrincipal.getFormIntroducirUsuarioLog(codBBDD, "BC3BD", this.Name, objConexion).ShowDialog();
					}
					if (this.bConfirmadoLogin) {
					    // Runs whenever the flag is true, so the old contents under this code are
					    // removed inside the transaction before the worker writes the new ones.
					    VelvoRia.SQLOrathor.EstructuraLogica.BasesDatos.DestruirBDD(codBBDD, objConexion);
						objZalvovexButtonCancelar.Enabled = true;
						objZalvovexButtonAceptar.Enabled = false;
						sFicheroHilo = objZalvovexTextEditorFichero.Text;
						// In database mode the option set is disabled but keeps its checked index,
						// so the kind passed on is the last one chosen, 'C' by default.
						iTipoPresuHilo = objZalvovexOptionSetTipoPresu.CheckedIndex;
						objThread = new System.Threading.Thread(new System.Threading.ThreadStart(LanzarProcesoBBDD));
						objThread.Start();
					}
					else {
                        objConexion.rollbackTransaction();
					}
                }
                catch (Exception ex)
                {
                    Log.LogFormateado("Proceso finalizado ERRÓNEAMENTE a las " + System.DateTime.Now);
                    Log.LogFormateado("Excepción producida: ", ex.Message, "Pila de ejecución:", ex.StackTrace);
                    ZalvovexMessageBox.Show("Error en el fichero BC3\r\n" + ex.Message, Convert.ToString(ex.GetType()));
					objConexion.rollbackTransaction();
                }
            }
        }
		 
        /// <summary>
        /// Runs on the worker thread. It reads the file into a DataSet, writes it as a cost or sale
        /// budget and then commits. Only a normal finish commits; cancellation and errors roll
        /// back.
        /// </summary>
        private void LanzarProcesoPresupuesto() {
            Animacion objAnimacion = new Animacion(((ORATHOR.MenuPrincipal.IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).GetObjetoAnimacionActivo());
			BBDD objConexion = BBDDOrathor.GetConexionPrincipal();

			try {
                objAnimacion.IniciarAnimacion();
                DataSet dsObras = new DataSet();
                dsObras = objLogicaBC3.LeerFichero(sFicheroHilo);
                // With an index other than 0 or 1 nothing is written, yet the commit below still
                // runs.
                if (iTipoPresuHilo == 0) {
                    objLogicaBC3.EscrituraBC3Presupuestos(dsObras, 'C');
                }
                else if (iTipoPresuHilo == 1) {
                    objLogicaBC3.EscrituraBC3Presupuestos(dsObras, 'V');
                }

                objConexion.commitTransaction();

				Log.LogFormateado("Proceso finalizado correctamente a las " + System.DateTime.Now);
				objAnimacion.DetenerAnimacion();
				ZalvovexMessageBox.Show("Proceso de importación BC3 finalizado correctamente", "Información");

				
			}
            catch (ThreadAbortException ex)
            {
                objConexion.rollbackTransaction();
				Log.LogException(ex, "Proceso cancelado por el usuario a las " + System.DateTime.Now);
				objAnimacion.DetenerAnimacion();
                ZalvovexMessageBox.Show("Proceso cancelado por el usuario", "Proceso cancelado");
            }
            catch (Exception ex)
            {
				Log.LogFormateado("Proceso finalizado ERRÓNEAMENTE a las " + System.DateTime.Now);
				Log.LogFormateado("Excepción producida: ", ex.Message, "Pila de ejecución:", ex.StackTrace);
				objConexion.rollbackTransaction();
				objAnimacion.DetenerAnimacion();
                ZalvovexMessageBox.Show("Error en fichero BC3\r\n" + ex.Message, Convert.ToString(ex.GetType()));
            } finally {
                // Controls belong to the UI thread, so the button reset is posted with
                // BeginInvoke. This is skipped when the form's window handle no longer exists.
                if (this.IsHandleCreated) this.BeginInvoke(new MethodInvoker(RestaurarBotones));
            }

        }

		 
        /// <summary>
        /// Same flow as LanzarProcesoPresupuesto but writes through EscrituraBC3BDD, and the
        /// animation is stopped in finally for every outcome.
        /// </summary>
        private void LanzarProcesoBBDD() {
			Animacion objAnimacion = new Animacion(((ORATHOR.MenuPrincipal.IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).GetObjetoAnimacionActivo());
			BBDD objConexion = BBDDOrathor.GetConexionPrincipal();
            try {
                objAnimacion.IniciarAnimacion();
                DataSet dsObras = new DataSet();
                dsObras = objLogicaBC3.LeerFichero(sFicheroHilo);
                if (iTipoPresuHilo == 0) {
                    objLogicaBC3.EscrituraBC3BDD(dsObras, 'C');
                }
                else if (iTipoPresuHilo == 1) {
                    objLogicaBC3.EscrituraBC3BDD(dsObras, 'V');
                }
                objConexion.commitTransaction();
                Log.LogFormateado("Proceso finalizado correctamente a las " + System.DateTime.Now);
				
				ZalvovexMessageBox.Show("Proceso de importación BC3 finalizado correctamente", "Información");
			}
            catch (ThreadAbortException ex)
            {
				objConexion.rollbackTransaction();
				Log.LogException(ex, "Proceso cancelado por el usuario a las " + System.DateTime.Now);
				ZalvovexMessageBox.Show("Proceso cancelado por el usuario", "Proceso cancelado");
            }
            catch (Exception ex)
            {
				Log.LogFormateado("Proceso finalizado ERRÓNEAMENTE a las " + System.DateTime.Now);
				Log.LogFormateado("Excepción producida: ", ex.Message, "Pila de ejecución:", ex.StackTrace);
				objConexion.rollbackTransaction();
                ZalvovexMessageBox.Show("Error en fichero BC3\r\n" + ex.Message, Convert.ToString(ex.GetType()));
            } finally {
				objAnimacion.DetenerAnimacion();
                if (this.IsHandleCreated) this.BeginInvoke(new MethodInvoker(RestaurarBotones));
			}
        }
		 
		private void DestruirHilo() {
			// Aborts only a thread that was created and is still running; clicking Cancel when no
			// import is running does nothing.
			if ((objThread != null) && objThread.IsAlive) {
				objThread.Abort();
			}
        }

        /// <summary>
        /// Restores the idle state, with Start enabled and Cancel disabled.
        /// </summary>
        private void RestaurarBotones() {
            objZalvovexButtonCancelar.Enabled = false;
            objZalvovexButtonAceptar.Enabled = true;
        }
		#endregion

        public void setScreenId()
        {
            // Appends the ScreenId's string form to the current title, using the same screen code
            // passed to the translation call in the constructor.
            ScreenId objScreenId = new ScreenId("12", "1200166");
            this.Text = this.Text + objScreenId;
        }
    }
}
