/*
 * Lets the user define a report from a name, a connection, a template and SQL text, which is
 * either typed into a syntax-colored box or built visually in a diagram pane and a grid pane. Both
 * panes share one BXQueryBuilder. Either constructor runs InitializeComponent and then
 * InicializarForm. InicializarForm loads the combos, gives the builder a data dictionary read
 * through a fixed ODBC connection string, and registers the form as the builder's event listener.
 * Each builder notification rewrites the SQL box with the builder's generated statement. F2 hands
 * the text to a UserReport that creates a new report or edits an existing report's SQL, and on
 * success the report joins the main MDI form and this form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;


using System.Data;

using GeneradorInformes.LogicaNegocio;


using ORATHOR.Comunicacion;
using ORATHOR.MenuPrincipal;


namespace Orathor.Reports.Interfaz
{
    /// <summary>
    ///  This form allows to trigger an interactive query to the database either
    ///  to run an ad hoc query or to run a query interactively.
    /// </summary>
    public partial class FormCrearInformeBx : Zalvovex.WinForms.Util.FormKey , BXQuery._IBXEventListener
    {
        private WelriTor.ZalvovexButton objZalvovexButtonCrear;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorConexiones;
        private WelriTor.ZalvovexLabel objZalvovexLabelConexionesDisponibles;
        private WelriTor.ZalvovexButton objZalvovexButtonMenuConex;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorPlantillas;
        private WelriTor.ZalvovexLabel objZalvovexLabelNombre;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombre;
        private WelriTor.ZalvovexLabel objZalvovexLabelPlantilla;
        public string sSql;
        /// <summary>
        /// Created in InicializarForm, so every call to ColorLineasVisibles, including the
        /// TextChanged handler, depends on InicializarForm having run first.
        /// </summary>
        private ColorSintaxisSQL colorSQL;       
        /// <summary>
        /// Set by EventNotification when parsing fails, and read by
        /// gridPanel_BeforeActiveCellChange to find where the bad input starts.
        /// </summary>
        private BXQuery.BXParser _failedParser;         
        /// <summary>
        /// A single builder instance is passed to both the diagram pane and the grid pane, and
        /// EventNotification reads its generated SQL.
        /// </summary>
        private BXQuery.BXQueryBuilder queryBuilder;
        private BXQuery.BXDataDictionary dataDictionary;
        /// <summary>
        /// The same syntax object is assigned to both the builder and the dictionary.
        /// </summary>
        private BXQuery._IBXSQLSyntax sqlSyntax;        
        /// <summary>
        /// Holds this form typed as the listener interface, because EventNotification is an
        /// explicit interface implementation and can only be reached through that type.
        /// </summary>
        private BXQuery._IBXEventListener eventListener;
        /// <summary>
        /// True only after UserReport reports a successful build. F2 uses it to decide whether to
        /// close, and the Closed handler uses it to decide whether to dispose.
        /// </summary>
        private bool bInformeConstruido;



        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Together with sNombreNuevaConexion, marks a newly added connection. The values -1 and
        /// null mean there is none.
        /// </summary>
        private int iCodigoNuevaConexion;

        private WelriTor.ZalvovexButton objZalvovexButtonCancelar;

        private WelriTor.ZalvovexAnimationControl objZalvovexAnimationControl;
        private string sNombreNuevaConexion;
        /// <summary>
        /// The internal repository that supplies the connection and template lists and the stored
        /// report rows, and it is handed to each UserReport.
        /// </summary>
        private GeneradorInformes.AccesoDatos.BDInterna objBDInterna;

        /// <summary>
        /// Set through SetTreeInforme and passed unchanged to each UserReport built in F2.
        /// </summary>
        private WelriTor.ZalvovexUltraTree objTreeInforme;
        private CheckBox connectionCheckBox;
        
        /// <summary>
        /// Chooses in F2 between CrearInformeNuevo and EditarSqlInforme. codInformeEdit and
        /// dominioInformeEdit only carry values when this is true.
        /// </summary>
        private bool editMode;
        private int codInformeEdit;

        private WelriTor.ZalvovexButton zalvovexButtonAgregar;
        private WelriTor.ZalvovexPanel zalvovexPanel1;
        private WelriTor.ZalvovexPanel zalvovexPanel2;
        private WelriTor.ZalvovexPanel zalvovexPanel3;
        private WelriTor.ZalvovexPanel zalvovexPanel4;
        /// <summary>
        /// Holds the SQL that F2 reads. The text can come from the user or from the builder, and
        /// each builder notification overwrites it.
        /// </summary>
        private RichTextBox objRichTextBox;
        private WelriTor.ZalvovexPanel zalvovexPanel5;
        private AxBXQuery.AxGridControl gridPanel;
        private WelriTor.ZalvovexPanel zalvovexPanel6;
        private AxBXQuery.AxDiagramPane diagramPanel;
        private ContextMenuStrip contextMenuDiagramPane;
        private ToolStripMenuItem menuAddTables;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem menuRemove;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem menuProperties;
        /// <summary>
        /// The last cell value captured before a grid edit, restored when the new value fails to
        /// parse.
        /// </summary>
        private string _currentCellValue = "";

        private CheckBox filtroCheckBox;
        private VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR dominioInformeEdit;



        /// <summary>
        /// creo un form para crear un informe
        /// </summary>
        /// <param name="objBDInterna"></param>
        public FormCrearInformeBx(GeneradorInformes.AccesoDatos.BDInterna objBDInterna)
        {
            // New-report mode: F2 will call CrearInformeNuevo with the name, connection, template
            // and filter choice shown on the form.
            this.editMode = false;
            this.objBDInterna = objBDInterna;
            InitializeComponent();
            InicializarForm();

            


        }
        /// <summary>
        /// creo un form para editar un informe
        /// </summary>
        /// <param name="informe"></param>
        /// <param name="objBDInterna"></param>
        public FormCrearInformeBx(DataRow informe, GeneradorInformes.AccesoDatos.BDInterna objBDInterna)
        {
            // Edit mode: the form is fully built and its combos are loaded before the stored
            // report values below are applied to the controls.
            this.editMode = true;
            this.objBDInterna = objBDInterna;
            InitializeComponent();
            InicializarForm();

            // Set after InicializarForm, so these fixed texts replace the translated ones that
            // TraducirTextos wrote.
            this.Text = "Editar Informe";
            objZalvovexButtonCrear.Text = "Confirmar [F2]";

            // int.Parse throws a FormatException if CodInforme is empty or not an integer string.
            // For example, a DBNull value gives "" and the constructor fails.
            this.codInformeEdit = int.Parse(informe["CodInforme"].ToString());
            this.dominioInformeEdit = VelvoRia.LogicaNegocio.Enumerados.ToDominioInformeBIR(informe["DominioInforme"].ToString());


            objZalvovexTextEditorNombre.Text = informe["Nombre"].ToString(); 
            objRichTextBox.Text = informe["Query"].ToString(); 

            objZalvovexComboEditorConexiones.Value = informe["CodConexion"].ToString();
            objZalvovexComboEditorPlantillas.Value = informe["CodPlantilla"].ToString();

            // Only the query stays editable. In edit mode F2 passes just the query text, with the
            // stored code and domain, to EditarSqlInforme.
            objZalvovexTextEditorNombre.Enabled = false;
            objZalvovexComboEditorConexiones.Enabled = false;
            objZalvovexComboEditorPlantillas.Enabled = false;
            connectionCheckBox.Enabled = false;

            colorSQL.ColorLineasVisibles(objRichTextBox);



        }

        /// <summary>
        /// metodo q inicializa el form
        /// </summary>
        private void InicializarForm()
        {
            // Appearance setup comes first. TraducirTextos then overwrites the designer texts
            // before the combos are filled.
            objZalvovexButtonCrear.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            objZalvovexButtonCancelar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();
            objZalvovexButtonMenuConex.Appearance.Image = IxraRex.Imagenes.GetBotonAyuda();


            this.BackColor = IxraRex.Imagenes.GetColorFondoPantalla();

            TraducirTextos();

            bInformeConstruido = false;
            //cuando un informe tiene una conexion nueva el combo de conexiones se modifica
            // y su ValorSeleccionado tiene q ser el codigo y el nombre de esa conexion
            iCodigoNuevaConexion = -1;
            sNombreNuevaConexion = null;

            //cargo combo de conexiones disponibles
            CargarCombos();

            //hago q el form sea el foco principal
            objZalvovexTextEditorNombre.Focus();

            //crea el objeto para realizar la coloracion de la sintaxis del Query
            this.colorSQL = new ColorSintaxisSQL();

            // The syntax object must be attached to the builder and the dictionary before the
            // panes are initialised with the builder.
            this.sqlSyntax = new BXQuery.OracleClass();
            this.queryBuilder = new BXQuery.BXQueryBuilderClass();
            this.dataDictionary = new BXQuery.BXDataDictionaryClass();
            queryBuilder.SQLSyntax = this.sqlSyntax;
            dataDictionary.SQLSyntax = this.sqlSyntax;
            diagramPanel.InitQueryBuilder(queryBuilder);
            gridPanel.InitQueryBuilder(queryBuilder);

            // Cargo el driver y el diccionatio de datos (esto solo es provisorio)

            string conStr = "Driver={Microsoft ODBC for Oracle}; " +
                "CONNECTSTRING=" +
                "(" +
                    "DESCRIPTION=" +
                    "(" +
                        "ADDRESS=" +
                        "(" +
                            "PROTOCOL=TCP)" +
                            "(HOST=192.168.1.1)" +
                            "(PORT=1521)" +
                    ")" +
                    "(" +
                        "CONNECT_DATA=" +
                        "(" +
                            "SERVICE_NAME=DESARROL.LOCAL" +
                        ")" +
                    ")" +
                "); " +
                "uid=ORATHOR;pwd=<password>;";

            
            string excluido=dataDictionary.ExcludeTableSchemas;
            dataDictionary.ExcludeTableSchemas = "SCOTT|PM|OE|SYSMAN|SH|IX|HR|DBSNMP|OUTLN|TSMSYS";
            // The dictionary is filled from the fixed connection string above, not from the
            // connection chosen in the combo, and only once per form instance.
            dataDictionary.ExtractSchemaInformation(conStr, "SYSTEM TABLE|SYSTEM VIEW|SYNONYM|SCOTT|PM|OE|SYSMAN|SH|IX|HR|DBSNMP|OUTLN|TSMSYS|");

            // An empty dictionary only raises a warning. The dictionary is still added, and typed
            // SQL can still be used.
            if (dataDictionary.Tables.Count == 0)
            {
                MessageBox.Show("The dictionary could not load table information from " ,"Informacion", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The listener is registered last, after queryBuilder and objRichTextBox exist,
            // because EventNotification uses both of them.
            queryBuilder.DataDictionaries.AddDictionary(dataDictionary);
            this.eventListener = this;
            queryBuilder.AddEventListener(eventListener);

        }

        /// <summary>
        /// metodo para liberar los recursos que esta usando el form
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components holds the context menu. base.Dispose runs in every case so the form's own
            // controls are released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// crea y ubica los controles del form
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCrearInformeBx));
            this.objZalvovexComboEditorPlantillas = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelPlantilla = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonCrear = new WelriTor.ZalvovexButton();
            this.objZalvovexComboEditorConexiones = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelConexionesDisponibles = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonMenuConex = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelNombre = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNombre = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexAnimationControl = new WelriTor.ZalvovexAnimationControl();
            this.connectionCheckBox = new System.Windows.Forms.CheckBox();
            this.zalvovexButtonAgregar = new WelriTor.ZalvovexButton();
            this.zalvovexPanel1 = new WelriTor.ZalvovexPanel();
            this.zalvovexPanel2 = new WelriTor.ZalvovexPanel();
            this.zalvovexPanel3 = new WelriTor.ZalvovexPanel();
            this.zalvovexPanel4 = new WelriTor.ZalvovexPanel();
            this.objRichTextBox = new System.Windows.Forms.RichTextBox();
            this.zalvovexPanel5 = new WelriTor.ZalvovexPanel();
            this.gridPanel = new AxBXQuery.AxGridControl();
            this.zalvovexPanel6 = new WelriTor.ZalvovexPanel();
            this.diagramPanel = new AxBXQuery.AxDiagramPane();
            this.contextMenuDiagramPane = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuAddTables = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.filtroCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorPlantillas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorConexiones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre)).BeginInit();
            this.zalvovexPanel1.SuspendLayout();
            this.zalvovexPanel2.SuspendLayout();
            this.zalvovexPanel3.SuspendLayout();
            this.zalvovexPanel4.SuspendLayout();
            this.zalvovexPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPanel)).BeginInit();
            this.zalvovexPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diagramPanel)).BeginInit();
            this.contextMenuDiagramPane.SuspendLayout();
            this.SuspendLayout();
            // 
            // objZalvovexComboEditorPlantillas
            // 
            this.objZalvovexComboEditorPlantillas.Clave = false;
            this.objZalvovexComboEditorPlantillas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorPlantillas.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorPlantillas.Location = new System.Drawing.Point(139, 62);
            this.objZalvovexComboEditorPlantillas.ModificableDiseño = true;
            this.objZalvovexComboEditorPlantillas.ModificableHabilitado = true;
            this.objZalvovexComboEditorPlantillas.ModificableVisible = false;
            this.objZalvovexComboEditorPlantillas.Name = "objZalvovexComboEditorPlantillas";
            this.objZalvovexComboEditorPlantillas.ZalvovexVisible = true;
            this.objZalvovexComboEditorPlantillas.Size = new System.Drawing.Size(263, 21);
            this.objZalvovexComboEditorPlantillas.SoloLectura = false;
            this.objZalvovexComboEditorPlantillas.TabIndex = 3;
            // 
            // objZalvovexLabelPlantilla
            // 
            appearance1.TextHAlignAsString = "Left";
            this.objZalvovexLabelPlantilla.Appearance = appearance1;
            this.objZalvovexLabelPlantilla.Clave = false;
            this.objZalvovexLabelPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPlantilla.Location = new System.Drawing.Point(3, 66);
            this.objZalvovexLabelPlantilla.ModificableDiseño = true;
            this.objZalvovexLabelPlantilla.ModificableHabilitado = true;
            this.objZalvovexLabelPlantilla.ModificableVisible = true;
            this.objZalvovexLabelPlantilla.Name = "objZalvovexLabelPlantilla";
            this.objZalvovexLabelPlantilla.ZalvovexVisible = true;
            this.objZalvovexLabelPlantilla.Size = new System.Drawing.Size(128, 16);
            this.objZalvovexLabelPlantilla.SoloLectura = false;
            this.objZalvovexLabelPlantilla.TabIndex = 13;
            this.objZalvovexLabelPlantilla.Text = "Plantilla";
            // 
            // objZalvovexButtonCrear
            // 
            this.objZalvovexButtonCrear.Clave = false;
            this.objZalvovexButtonCrear.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCrear.Location = new System.Drawing.Point(617, 44);
            this.objZalvovexButtonCrear.ModificableDiseño = true;
            this.objZalvovexButtonCrear.ModificableHabilitado = true;
            this.objZalvovexButtonCrear.ModificableVisible = true;
            this.objZalvovexButtonCrear.Name = "objZalvovexButtonCrear";
            this.objZalvovexButtonCrear.ZalvovexVisible = true;
            this.objZalvovexButtonCrear.Size = new System.Drawing.Size(144, 27);
            this.objZalvovexButtonCrear.SoloLectura = false;
            this.objZalvovexButtonCrear.TabIndex = 5;
            this.objZalvovexButtonCrear.Text = "Crear Informe [F2]";
            this.objZalvovexButtonCrear.Click += new System.EventHandler(this.objZalvovexButtonCrear_Click);
            // 
            // objZalvovexComboEditorConexiones
            // 
            this.objZalvovexComboEditorConexiones.Clave = false;
            this.objZalvovexComboEditorConexiones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorConexiones.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorConexiones.Enabled = false;
            this.objZalvovexComboEditorConexiones.Location = new System.Drawing.Point(139, 35);
            this.objZalvovexComboEditorConexiones.ModificableDiseño = true;
            this.objZalvovexComboEditorConexiones.ModificableHabilitado = true;
            this.objZalvovexComboEditorConexiones.ModificableVisible = false;
            this.objZalvovexComboEditorConexiones.Name = "objZalvovexComboEditorConexiones";
            this.objZalvovexComboEditorConexiones.ZalvovexVisible = true;
            this.objZalvovexComboEditorConexiones.Size = new System.Drawing.Size(263, 21);
            this.objZalvovexComboEditorConexiones.SoloLectura = false;
            this.objZalvovexComboEditorConexiones.TabIndex = 1;
            // 
            // objZalvovexLabelConexionesDisponibles
            // 
            appearance2.TextHAlignAsString = "Left";
            this.objZalvovexLabelConexionesDisponibles.Appearance = appearance2;
            this.objZalvovexLabelConexionesDisponibles.Clave = false;
            this.objZalvovexLabelConexionesDisponibles.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelConexionesDisponibles.Location = new System.Drawing.Point(3, 38);
            this.objZalvovexLabelConexionesDisponibles.ModificableDiseño = true;
            this.objZalvovexLabelConexionesDisponibles.ModificableHabilitado = true;
            this.objZalvovexLabelConexionesDisponibles.ModificableVisible = true;
            this.objZalvovexLabelConexionesDisponibles.Name = "objZalvovexLabelConexionesDisponibles";
            this.objZalvovexLabelConexionesDisponibles.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.objZalvovexLabelConexionesDisponibles.ZalvovexVisible = true;
            this.objZalvovexLabelConexionesDisponibles.Size = new System.Drawing.Size(128, 16);
            this.objZalvovexLabelConexionesDisponibles.SoloLectura = false;
            this.objZalvovexLabelConexionesDisponibles.TabIndex = 16;
            this.objZalvovexLabelConexionesDisponibles.Text = "Conexiones Disponibles";
            // 
            // objZalvovexButtonMenuConex
            // 
            this.objZalvovexButtonMenuConex.Clave = false;
            this.objZalvovexButtonMenuConex.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonMenuConex.Enabled = false;
            this.objZalvovexButtonMenuConex.Location = new System.Drawing.Point(436, 31);
            this.objZalvovexButtonMenuConex.ModificableDiseño = true;
            this.objZalvovexButtonMenuConex.ModificableHabilitado = true;
            this.objZalvovexButtonMenuConex.ModificableVisible = true;
            this.objZalvovexButtonMenuConex.Name = "objZalvovexButtonMenuConex";
            this.objZalvovexButtonMenuConex.ZalvovexVisible = true;
            this.objZalvovexButtonMenuConex.Size = new System.Drawing.Size(152, 23);
            this.objZalvovexButtonMenuConex.SoloLectura = false;
            this.objZalvovexButtonMenuConex.TabIndex = 2;
            this.objZalvovexButtonMenuConex.Text = "Menú Conexiones [F3]";
            this.objZalvovexButtonMenuConex.Click += new System.EventHandler(this.objZalvovexButtonMenuConex_Click);
            // 
            // objZalvovexLabelNombre
            // 
            appearance3.TextHAlignAsString = "Left";
            this.objZalvovexLabelNombre.Appearance = appearance3;
            this.objZalvovexLabelNombre.Clave = false;
            this.objZalvovexLabelNombre.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNombre.Location = new System.Drawing.Point(3, 10);
            this.objZalvovexLabelNombre.ModificableDiseño = true;
            this.objZalvovexLabelNombre.ModificableHabilitado = true;
            this.objZalvovexLabelNombre.ModificableVisible = true;
            this.objZalvovexLabelNombre.Name = "objZalvovexLabelNombre";
            this.objZalvovexLabelNombre.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.objZalvovexLabelNombre.ZalvovexVisible = true;
            this.objZalvovexLabelNombre.Size = new System.Drawing.Size(128, 16);
            this.objZalvovexLabelNombre.SoloLectura = false;
            this.objZalvovexLabelNombre.TabIndex = 18;
            this.objZalvovexLabelNombre.Text = "Nombre";
            // 
            // objZalvovexTextEditorNombre
            // 
            this.objZalvovexTextEditorNombre.AutoSize = false;
            this.objZalvovexTextEditorNombre.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            this.objZalvovexTextEditorNombre.Clave = false;
            this.objZalvovexTextEditorNombre.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNombre.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNombre.Location = new System.Drawing.Point(139, 6);
            this.objZalvovexTextEditorNombre.ModificableDiseño = true;
            this.objZalvovexTextEditorNombre.ModificableHabilitado = true;
            this.objZalvovexTextEditorNombre.ModificableVisible = false;
            this.objZalvovexTextEditorNombre.Name = "objZalvovexTextEditorNombre";
            this.objZalvovexTextEditorNombre.ZalvovexVisible = true;
            this.objZalvovexTextEditorNombre.Size = new System.Drawing.Size(263, 20);
            this.objZalvovexTextEditorNombre.SoloLectura = false;
            this.objZalvovexTextEditorNombre.TabIndex = 0;
            this.objZalvovexTextEditorNombre.Text = "nuevo informe";
            // 
            // objZalvovexButtonCancelar
            // 
            this.objZalvovexButtonCancelar.Clave = false;
            this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(767, 44);
            this.objZalvovexButtonCancelar.ModificableDiseño = true;
            this.objZalvovexButtonCancelar.ModificableHabilitado = true;
            this.objZalvovexButtonCancelar.ModificableVisible = true;
            this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            this.objZalvovexButtonCancelar.ZalvovexVisible = true;
            this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(121, 27);
            this.objZalvovexButtonCancelar.SoloLectura = false;
            this.objZalvovexButtonCancelar.TabIndex = 6;
            this.objZalvovexButtonCancelar.Text = "Cancelar [Esc]";
            this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.zalvovexButtonCancelar_Click);
            // 
            // objZalvovexAnimationControl
            // 
            this.objZalvovexAnimationControl.Clave = false;
            this.objZalvovexAnimationControl.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexAnimationControl.Location = new System.Drawing.Point(52, 13);
            this.objZalvovexAnimationControl.ModificableDiseño = true;
            this.objZalvovexAnimationControl.ModificableHabilitado = true;
            this.objZalvovexAnimationControl.ModificableVisible = true;
            this.objZalvovexAnimationControl.Name = "objZalvovexAnimationControl";
            this.objZalvovexAnimationControl.ZalvovexVisible = true;
            this.objZalvovexAnimationControl.Size = new System.Drawing.Size(627, 21);
            this.objZalvovexAnimationControl.SoloLectura = false;
            this.objZalvovexAnimationControl.TabIndex = 21;
            this.objZalvovexAnimationControl.Visible = false;
            // 
            // connectionCheckBox
            // 
            this.connectionCheckBox.AutoSize = true;
            this.connectionCheckBox.Checked = true;
            this.connectionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.connectionCheckBox.Location = new System.Drawing.Point(436, 65);
            this.connectionCheckBox.Name = "connectionCheckBox";
            this.connectionCheckBox.Size = new System.Drawing.Size(176, 17);
            this.connectionCheckBox.TabIndex = 22;
            this.connectionCheckBox.Text = "Conexion Manejada por Orathor";
            this.connectionCheckBox.UseVisualStyleBackColor = true;
            this.connectionCheckBox.CheckedChanged += new System.EventHandler(this.connectionCheckBox_CheckedChanged);
            // 
            // zalvovexButtonAgregar
            // 
            this.zalvovexButtonAgregar.Clave = false;
            this.zalvovexButtonAgregar.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexButtonAgregar.Location = new System.Drawing.Point(21, 6);
            this.zalvovexButtonAgregar.ModificableDiseño = true;
            this.zalvovexButtonAgregar.ModificableHabilitado = true;
            this.zalvovexButtonAgregar.ModificableVisible = true;
            this.zalvovexButtonAgregar.Name = "zalvovexButtonAgregar";
            this.zalvovexButtonAgregar.ZalvovexVisible = true;
            this.zalvovexButtonAgregar.Size = new System.Drawing.Size(67, 23);
            this.zalvovexButtonAgregar.SoloLectura = false;
            this.zalvovexButtonAgregar.TabIndex = 26;
            this.zalvovexButtonAgregar.Text = "Add...";
            this.zalvovexButtonAgregar.Click += new System.EventHandler(this.zalvovexButtonAgregar_Click);
            // 
            // zalvovexPanel1
            // 
            this.zalvovexPanel1.Clave = false;
            this.zalvovexPanel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexPanel1.Controls.Add(this.filtroCheckBox);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorNombre);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexLabelNombre);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexLabelConexionesDisponibles);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexComboEditorConexiones);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexLabelPlantilla);
            this.zalvovexPanel1.Controls.Add(this.connectionCheckBox);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexComboEditorPlantillas);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonMenuConex);
            this.zalvovexPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.zalvovexPanel1.Location = new System.Drawing.Point(0, 0);
            this.zalvovexPanel1.ModificableDiseño = true;
            this.zalvovexPanel1.ModificableHabilitado = true;
            this.zalvovexPanel1.ModificableVisible = true;
            this.zalvovexPanel1.Name = "zalvovexPanel1";
            this.zalvovexPanel1.ZalvovexVisible = true;
            this.zalvovexPanel1.Size = new System.Drawing.Size(898, 91);
            this.zalvovexPanel1.SoloLectura = false;
            this.zalvovexPanel1.TabIndex = 28;
            // 
            // zalvovexPanel2
            // 
            this.zalvovexPanel2.Clave = false;
            this.zalvovexPanel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexPanel2.Controls.Add(this.zalvovexButtonAgregar);
            this.zalvovexPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.zalvovexPanel2.Location = new System.Drawing.Point(0, 91);
            this.zalvovexPanel2.ModificableDiseño = true;
            this.zalvovexPanel2.ModificableHabilitado = true;
            this.zalvovexPanel2.ModificableVisible = true;
            this.zalvovexPanel2.Name = "zalvovexPanel2";
            this.zalvovexPanel2.ZalvovexVisible = true;
            this.zalvovexPanel2.Size = new System.Drawing.Size(898, 37);
            this.zalvovexPanel2.SoloLectura = false;
            this.zalvovexPanel2.TabIndex = 29;
            // 
            // zalvovexPanel3
            // 
            this.zalvovexPanel3.Clave = false;
            this.zalvovexPanel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexPanel3.Controls.Add(this.objZalvovexAnimationControl);
            this.zalvovexPanel3.Controls.Add(this.objZalvovexButtonCrear);
            this.zalvovexPanel3.Controls.Add(this.objZalvovexButtonCancelar);
            this.zalvovexPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.zalvovexPanel3.Location = new System.Drawing.Point(0, 520);
            this.zalvovexPanel3.ModificableDiseño = true;
            this.zalvovexPanel3.ModificableHabilitado = true;
            this.zalvovexPanel3.ModificableVisible = true;
            this.zalvovexPanel3.Name = "zalvovexPanel3";
            this.zalvovexPanel3.ZalvovexVisible = true;
            this.zalvovexPanel3.Size = new System.Drawing.Size(898, 80);
            this.zalvovexPanel3.SoloLectura = false;
            this.zalvovexPanel3.TabIndex = 30;
            // 
            // zalvovexPanel4
            // 
            this.zalvovexPanel4.Clave = false;
            this.zalvovexPanel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexPanel4.Controls.Add(this.objRichTextBox);
            this.zalvovexPanel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.zalvovexPanel4.Location = new System.Drawing.Point(0, 458);
            this.zalvovexPanel4.ModificableDiseño = true;
            this.zalvovexPanel4.ModificableHabilitado = true;
            this.zalvovexPanel4.ModificableVisible = true;
            this.zalvovexPanel4.Name = "zalvovexPanel4";
            this.zalvovexPanel4.ZalvovexVisible = true;
            this.zalvovexPanel4.Size = new System.Drawing.Size(898, 62);
            this.zalvovexPanel4.SoloLectura = false;
            this.zalvovexPanel4.TabIndex = 31;
            // 
            // objRichTextBox
            // 
            this.objRichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objRichTextBox.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objRichTextBox.Location = new System.Drawing.Point(0, 0);
            this.objRichTextBox.Name = "objRichTextBox";
            this.objRichTextBox.Size = new System.Drawing.Size(898, 62);
            this.objRichTextBox.TabIndex = 28;
            this.objRichTextBox.Text = "";
            this.objRichTextBox.TextChanged += new System.EventHandler(this.objRichTextBox_TextChanged);
            // 
            // zalvovexPanel5
            // 
            this.zalvovexPanel5.Clave = false;
            this.zalvovexPanel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexPanel5.Controls.Add(this.gridPanel);
            this.zalvovexPanel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.zalvovexPanel5.Location = new System.Drawing.Point(0, 305);
            this.zalvovexPanel5.ModificableDiseño = true;
            this.zalvovexPanel5.ModificableHabilitado = true;
            this.zalvovexPanel5.ModificableVisible = true;
            this.zalvovexPanel5.Name = "zalvovexPanel5";
            this.zalvovexPanel5.ZalvovexVisible = true;
            this.zalvovexPanel5.Size = new System.Drawing.Size(898, 153);
            this.zalvovexPanel5.SoloLectura = false;
            this.zalvovexPanel5.TabIndex = 32;
            // 
            // gridPanel
            // 
            this.gridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPanel.Enabled = true;
            this.gridPanel.Location = new System.Drawing.Point(0, 0);
            this.gridPanel.Name = "gridPanel";
            this.gridPanel.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("gridPanel.OcxState")));
            this.gridPanel.Size = new System.Drawing.Size(898, 153);
            this.gridPanel.TabIndex = 24;
            this.gridPanel.BeforeCellValueChange += new AxBXQuery.__GridControl_BeforeCellValueChangeEventHandler(this.gridPanel_BeforeCellValueChange);
            this.gridPanel.BeforeActiveCellChange += new AxBXQuery.__GridControl_BeforeActiveCellChangeEventHandler(this.gridPanel_BeforeActiveCellChange);
            // 
            // zalvovexPanel6
            // 
            this.zalvovexPanel6.Clave = false;
            this.zalvovexPanel6.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexPanel6.Controls.Add(this.diagramPanel);
            this.zalvovexPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zalvovexPanel6.Location = new System.Drawing.Point(0, 128);
            this.zalvovexPanel6.ModificableDiseño = true;
            this.zalvovexPanel6.ModificableHabilitado = true;
            this.zalvovexPanel6.ModificableVisible = true;
            this.zalvovexPanel6.Name = "zalvovexPanel6";
            this.zalvovexPanel6.ZalvovexVisible = true;
            this.zalvovexPanel6.Size = new System.Drawing.Size(898, 177);
            this.zalvovexPanel6.SoloLectura = true;
            this.zalvovexPanel6.TabIndex = 33;
            // 
            // diagramPanel
            // 
            this.diagramPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diagramPanel.Enabled = true;
            this.diagramPanel.Location = new System.Drawing.Point(0, 0);
            this.diagramPanel.Name = "diagramPanel";
            this.diagramPanel.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("diagramPanel.OcxState")));
            this.diagramPanel.Size = new System.Drawing.Size(898, 177);
            this.diagramPanel.TabIndex = 26;
            this.diagramPanel.MouseUpEvent += new AxBXQuery.__DiagramPane_MouseUpEventHandler(this.diagramPanel_MouseUpEvent);
            this.diagramPanel.ObjectContextMenu += new AxBXQuery.__DiagramPane_ObjectContextMenuEventHandler(this.diagramPanel_ObjectContextMenu);
            // 
            // contextMenuDiagramPane
            // 
            this.contextMenuDiagramPane.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAddTables,
            this.toolStripSeparator1,
            this.menuRemove,
            this.toolStripSeparator2,
            this.menuProperties});
            this.contextMenuDiagramPane.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.contextMenuDiagramPane.Name = "contextMenuDiagramPane";
            this.contextMenuDiagramPane.Size = new System.Drawing.Size(159, 82);
            // 
            // menuAddTables
            // 
            this.menuAddTables.Name = "menuAddTables";
            this.menuAddTables.Size = new System.Drawing.Size(158, 22);
            this.menuAddTables.Text = "Add Table(s)...";
            this.menuAddTables.Click += new System.EventHandler(this.menuAddTables_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(155, 6);
            // 
            // menuRemove
            // 
            this.menuRemove.Name = "menuRemove";
            this.menuRemove.Size = new System.Drawing.Size(158, 22);
            this.menuRemove.Text = "Borrar";
            this.menuRemove.Click += new System.EventHandler(this.menuRemove_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(155, 6);
            // 
            // menuProperties
            // 
            this.menuProperties.Name = "menuProperties";
            this.menuProperties.Size = new System.Drawing.Size(158, 22);
            this.menuProperties.Text = "Propiedades";
            this.menuProperties.Click += new System.EventHandler(this.menuProperties_Click);
            // 
            // filtroCheckBox
            // 
            this.filtroCheckBox.AutoSize = true;
            this.filtroCheckBox.Location = new System.Drawing.Point(662, 65);
            this.filtroCheckBox.Name = "filtroCheckBox";
            this.filtroCheckBox.Size = new System.Drawing.Size(99, 17);
            this.filtroCheckBox.TabIndex = 24;
            this.filtroCheckBox.Text = "Modificar Filtros";
            this.filtroCheckBox.UseVisualStyleBackColor = true;
            // 
            // FormCrearInformeBx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(898, 600);
            this.Controls.Add(this.zalvovexPanel6);
            this.Controls.Add(this.zalvovexPanel5);
            this.Controls.Add(this.zalvovexPanel4);
            this.Controls.Add(this.zalvovexPanel3);
            this.Controls.Add(this.zalvovexPanel2);
            this.Controls.Add(this.zalvovexPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormCrearInformeBx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Crear Nuevo Informe";
            this.Closed += new System.EventHandler(this.FormCrearInforme_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorPlantillas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorConexiones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre)).EndInit();
            this.zalvovexPanel1.ResumeLayout(false);
            this.zalvovexPanel1.PerformLayout();
            this.zalvovexPanel2.ResumeLayout(false);
            this.zalvovexPanel3.ResumeLayout(false);
            this.zalvovexPanel4.ResumeLayout(false);
            this.zalvovexPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPanel)).EndInit();
            this.zalvovexPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.diagramPanel)).EndInit();
            this.contextMenuDiagramPane.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// carga los combos q aparecen en la pantalla
        /// </summary>
        private void CargarCombos()
        {
            try
            {
                // The fields are passed by ref so each loader fills the form's own combos. Both
                // loaders catch and show their own exceptions. The connection combo is loaded
                // first, and because connectionCheckBox starts checked it comes out with no
                // selection.
                CargarComboConexiones( ref objZalvovexComboEditorConexiones );
                CargarComboPlantillas( ref objZalvovexComboEditorPlantillas );

            }catch(GeneradorInformes.LogicaNegocio.ZalvovexBIRException ex){
                // Errors in the loaders are shown there, so this catch only handles
                // ZalvovexBIRException raised outside them.
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(ex.GetMensaje(),
                    Zalvovex.WinForms.Util.Regionalizar.traducirTexto("atención"),
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Ok);
            }

            
        }

        /// <summary>
        /// Label's y botones del form en el idioma del usuario 
        /// </summary>
        private void TraducirTextos()
        {
            // Spanish literals are used as translation keys. The name box is set to the translated
            // "Nuevo Informe", which replaces the designer default.
            this.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Crear Nuevo Informe");
            objZalvovexLabelNombre.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Nombre");
            objZalvovexTextEditorNombre.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Nuevo Informe");
            objZalvovexLabelConexionesDisponibles.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Conexiones Disponibles");
            objZalvovexButtonMenuConex.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Menú Conexiones [F3]");
            objZalvovexLabelPlantilla.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Plantilla");
            objZalvovexButtonCrear.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Crear Informe [F2]");
            objZalvovexButtonCancelar.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Cancelar [Esc]");
        }

        /// <summary>
        /// Metodo del click de del botón crear
        /// trae los datos y los muestra en pantalla
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonCrear_Click(object sender, System.EventArgs e)
        {
            // The button runs the same action as the F2 key.
            F2();
        }

        /// <summary>
        /// Metodo del click de del botón conexiones
        /// muestra el contextual de conexiones
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonMenuConex_Click(object sender, System.EventArgs e)
        {
            // The button runs the same action as the F3 key.
            F3();
        }

        /// <summary>
        /// Metodo q libera los recursos usados por el form
        /// si es q hay un informe con datos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormCrearInforme_Closed(object sender, System.EventArgs e)
        {
            // A successful F2 sets the flag to true, hides the form and then closes it, which
            // lands here and disposes the form. Escape clears the flag first, so a cancel only
            // closes.
            if(bInformeConstruido)
            {
                this.Dispose();
            }
        }

        
        ///<summary>
        ///Metodo q indica si se ha añadido o no una nueva conexion
        ///a esta pantalla
        ///
        ///Se considera que hay una conexion nueva añadida cuando la variable iCodigoNuevaConexion
        ///(q inicialmente se pone en -1) no es negativa y la variable sNombreNuevaConexion
        ///(q inicialmente vale null) tiene un valor
        ///
        ///</summary>
        ///
        /// <returns>bool: true: si hay una nueva conexion</returns>
        private bool ConexionAnyadida()
        {
            // For example, code 5 with name "Ventas" counts as added, while code -1 or a null name
            // does not.
            if( iCodigoNuevaConexion < 0 || sNombreNuevaConexion == null )
                return false;

            return true;
        }

        /// <summary>
        /// Metodo del click de del botón cancelar
        /// cierra el form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zalvovexButtonCancelar_Click(object sender, System.EventArgs e)
        {
            Escape();
        }

        /// <summary>
        /// devuelve el objeto control q puede ser modificado por el objeto IMetodo
        /// en este caso es el que muestra la animacion mientras se ejecuta la consulta
        /// </summary>
        /// <returns></returns>
        public WelriTor.ZalvovexAnimationControl GetZalvovexAnimationControl()
        {
            // The control is created in InitializeComponent. The exception with code 28 is thrown
            // only if the field is null when asked for.
            if(objZalvovexAnimationControl == null)
            {
                throw new GeneradorInformes.LogicaNegocio.ZalvovexBIRException( 28 );
            }
            return objZalvovexAnimationControl;
        }

        /// <summary>
        /// Carga el comboBox de conexiones disponibles con las conexiones
        /// del repositorio interno
        /// </summary>
        private void CargarComboConexiones( ref WelriTor.ZalvovexComboEditor objZalvovexComboEditor )
        {
            try
            {
                // Cleared first so that the reloads from F3 and from the checkbox do not duplicate
                // items.
                objZalvovexComboEditor.Items.Clear();

                DataTable dtConnections = objBDInterna.GetListaConexiones();

                // Defaults to the first item when no row is flagged as last active. When several
                // rows are flagged, the last one wins. For example, rows A(False), B(True),
                // C(True) give i = 1 after B and i = 2 after C.
                int i = 0;
                foreach (DataRow drRow in dtConnections.Rows)
                {
                    // The item value is the connection code and the shown text is the raw name,
                    // which, unlike the template names, is not translated.
                    objZalvovexComboEditor.Items.Add( drRow["CodConexion"] , System.Convert.ToString(drRow["Nombre"]) );

                    //consigo el índice de la última conexión usada, siempre voy a atender uno, ya que la tabla
                    //Conexion siempre va a tener conexiones, asique a lo sumo voy a tener como última Activa
                    //la posición 0 (primera de las conexiones)
                    Zalvovex.TiposDatos.GEnumerados.Booleano bUltimaActiva = Zalvovex.TiposDatos.GEnumerados.ToBooleano(System.Convert.ToString( drRow["UltimaActiva"] )); 

                    if (bUltimaActiva == Zalvovex.TiposDatos.GEnumerados.Booleano.True)
                    {
                        //al hacer -1 estoy viendo si la ultima conexion de la lista es realmente la ultima activa
                        i = objZalvovexComboEditor.Items.Count - 1;
                    }

                }

                //dejo seleccionada la ultima conexion usada siempre y cuando la conexion externa se halla elegido
                //en el check que dice definir a que conexion conectarse (siempre y cuando el control esté habilitado
                if (!connectionCheckBox.Checked)
                {
                    //me fijo si tengo conexiones para seleccionar, si no tengo no hago nada
                    if (objZalvovexComboEditor.Items.Count > 0)
                    {
                        // A connection is preselected only when the user manages the connection,
                        // meaning the checkbox is unchecked.
                        objZalvovexComboEditor.SelectedIndex = i;
                    }
                }
                else
                {
                    // When the checkbox is checked, no connection is selected and F2 sends -1.
                    objZalvovexComboEditor.SelectedIndex = -1;
                }
            }
            catch (GarlaVan.BrariTorException e)
            {
                // Repository errors are shown in a dialog and swallowed, so the combo may be left
                // empty or partly filled.
                Zalvovex.WinForms.Util.FormException x = new Zalvovex.WinForms.Util.FormException(e);
                x.ShowDialog();
            }
            catch (Exception e)
            {
                Zalvovex.WinForms.Util.FormException x = new Zalvovex.WinForms.Util.FormException(e);
                x.ShowDialog();
            }

        }

        /// <summary>
        /// Carga los items en el combo de plantillas
        /// </summary>
        private void CargarComboPlantillas(ref WelriTor.ZalvovexComboEditor objZalvovexComboEditor)
        {
            try
            {
                // Reloading never duplicates templates because the list is cleared first.
                objZalvovexComboEditor.Items.Clear();

                DataTable dtPlantillas = objBDInterna.GetListaPlantillasUsuario();

                foreach (DataRow drRow in dtPlantillas.Rows)
                {
                    // The template code is the value and the translated name is the shown text.
                    objZalvovexComboEditor.Items.Add(drRow["CodPlantilla"], Zalvovex.WinForms.Util.Regionalizar.traducirTexto(System.Convert.ToString(drRow["Nombre"])));
                }

                // The first template becomes the default that F2 reads.
                objZalvovexComboEditor.SelectedIndex = 0;
            
            }
            catch (Exception e)
            {
                Zalvovex.WinForms.Util.FormException x = new Zalvovex.WinForms.Util.FormException(e);
                x.ShowDialog();
            }
        }

        /// <summary>
        /// Call this before F2 so that the report built there receives the tree.
        /// </summary>
        public void SetTreeInforme(WelriTor.ZalvovexUltraTree objTree)
        {
            objTreeInforme = objTree;
        }

        /// <summary>
        /// cada vez que cambia el texto SQL lo colorea
        /// para que sea más fácil de reconocer la sintaxis
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objRichTextBox_TextChanged(object sender, EventArgs e)
        {
            // This handler is wired only to objRichTextBox, so the cast yields that box. It fires
            // both for typed edits and for SQL written by the builder.
            colorSQL.ColorLineasVisibles(sender as RichTextBox);

        }

        #region Acciones Menú por defecto

        /// <summary>
        /// Accion ESC( salir )
        /// </summary>                
        protected override bool Escape()
        {            
            // The flag is cleared before Close so the Closed handler does not dispose the form.
            bInformeConstruido = false;            
            this.Close();

            return true;
        }

        /// <summary>
        /// Accion F3( menú conexiones )
        /// </summary>                
        protected override bool F3()
        {
            // Modal: execution continues only after the new-connection dialog is closed.
            FormNuevaConexion objFormNuevaConex = new FormNuevaConexion(objBDInterna);
            objFormNuevaConex.ShowDialog();
            
            // Reads the two fields that InicializarForm sets to -1 and null.
            if (this.ConexionAnyadida())
            {
                Infragistics.Win.ValueListItem newItem = objZalvovexComboEditorConexiones.Items.Add(this.iCodigoNuevaConexion, this.sNombreNuevaConexion);
                objZalvovexComboEditorConexiones.SelectedItem = newItem;
            }
            

            //lo actualizo, por si cargo alguna nueva conexion antes
            //esto debido a que el objeto objFormNuevaConex de arriba
            //hace una conexion nueva y pone como ultima activa la conexion nueva
            this.CargarComboConexiones(ref objZalvovexComboEditorConexiones);
                
            return true;
        }


        /// <summary>
        /// Accion F2( crear informe )
        /// Se carga los datos para realizar ( pedido externo ) el informe
        /// y recien se cargan los datos para la ejecución
        /// </summary>                
        protected override bool F2()
        {
            

            try
            {
                // -1 means that no external connection is chosen. It is used when the connection
                // is managed by Orathor, meaning the checkbox is checked.
                int codConex = -1;
                if (!connectionCheckBox.Checked)
                {
                    // With the box unchecked and nothing selected, SelectedItem is null. The
                    // exception is shown by the general catch and the form stays open.
                    codConex = System.Convert.ToInt32(objZalvovexComboEditorConexiones.SelectedItem.DataValue);
                }
                // The template code is read in both modes, but only the new-report path passes it
                // on.
                int codPlantilla = System.Convert.ToInt32(objZalvovexComboEditorPlantillas.SelectedItem.DataValue);
                String sCadenaAuxiliar = objRichTextBox.Text;          
                // Every semicolon is removed, not only a trailing one. For example, "SELECT 1 FROM
                // DUAL;" becomes "SELECT 1 FROM DUAL", and a ';' inside a string literal is
                // dropped too.
                sCadenaAuxiliar = sCadenaAuxiliar.Replace(";","");                               

                // The check runs after the semicolons are removed, so " ; " becomes " ", which is
                // empty once trimmed. The form then shows a message, returns false and stays open.
                if (sCadenaAuxiliar.Trim().Equals( "" ))
                {
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Ud debe Ingresar una Consulta !", "Error");
                    return false;
                }

                // A fresh UserReport is created on each attempt and given the repository and the
                // tree before it is built.
                UserReport objUserReport = new UserReport();
                objUserReport.SetConexionInterna(objBDInterna);
                objUserReport.SetTreeInforme(objTreeInforme);

                if (!this.editMode)
                {
                    // The name is taken exactly as typed. The last argument passes the "Modificar
                    // Filtros" choice.
                    bInformeConstruido = objUserReport.CrearInformeNuevo(objZalvovexTextEditorNombre.Text, codConex, sCadenaAuxiliar,
                        codPlantilla,
                        filtroCheckBox.Checked);
                }
                else
                {
                    // Re-reads the stored report row so that EditarSqlInforme gets its current
                    // values along with the new SQL.
                    DataRow informe = objBDInterna.GetInforme(codInformeEdit, this.dominioInformeEdit);
                    bInformeConstruido = objUserReport.EditarSqlInforme(codInformeEdit, this.dominioInformeEdit, sCadenaAuxiliar, informe, true);
                }



                //Si se construyo el informe, MUESTRO el formulario, aunque no lo cierro
                //y lo anyado al formMDI que esta abierto
                if (bInformeConstruido)
                {
                    // The form is hidden first. Close runs after the try block, once the report
                    // window has been handed to the main MDI form.
                    this.Hide();
                    ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal().addFormMDI(objUserReport);
                }


            }
            catch(GarlaVan.ZalvovexException ex)
            {
                Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(ex);
                objFormException.ShowDialog();
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException objFormException = new Zalvovex.WinForms.Util.FormException(ex);
                objFormException.ShowDialog();

            }

            // Reached after success, after a failed build and after any caught exception. The
            // form stays open when the report was not built, so the user can correct the query
            // and retry.
            if (!bInformeConstruido)
            {
                return false;
            }

            // Triggers the Closed handler, which disposes the form because the flag is true.
            this.Close();

            return true;
        }

        #endregion

        #region Metodos Asociados a los eventos Click Derecho

        /// <summary>
        /// esconde o muestra la conexion externa a seleccionar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void connectionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means the connection is managed by Orathor, so the selection is cleared and
            // both the combo and the connections button are locked.
            if (this.connectionCheckBox.Checked)
            {
                this.objZalvovexComboEditorConexiones.SelectedIndex = -1;
                this.objZalvovexComboEditorConexiones.Enabled = false;
                this.objZalvovexButtonMenuConex.Enabled = false;
                return;
            }

            this.objZalvovexComboEditorConexiones.Items.Clear();
            // The reload runs while the box is unchecked, so the last-active connection is
            // preselected.
            this.CargarComboConexiones(ref objZalvovexComboEditorConexiones);

            this.objZalvovexComboEditorConexiones.Enabled = true;
            this.objZalvovexButtonMenuConex.Enabled = true;

            
        }
        



        #endregion

        private void menuProperties_Click(object sender, EventArgs e)
        {
            // Opens the builder's property dialog for whatever object is selected in the diagram.
            this.queryBuilder.ShowProperties(diagramPanel.SelectedObject);
        }

        private void menuRemove_Click(object sender, EventArgs e)
        {
            // Removes the selected diagram object by its ID.
            this.diagramPanel.DiagramObjects.Remove(this.diagramPanel.SelectedObject.ID);
        }

        private void menuAddTables_Click(object sender, EventArgs e)
        {
            // Opens the same add-tables dialog as the "Add..." button.
            this.queryBuilder.ShowAddTables();
        }

        private void diagramPanel_ObjectContextMenu(object sender, AxBXQuery.__DiagramPane_ObjectContextMenuEvent e)
        {
            // Uses the same menu as a right-click on empty diagram space.
            this.showDiagramContextMenu();
        }

        private void gridPanel_BeforeActiveCellChange(object sender, AxBXQuery.__GridControl_BeforeActiveCellChangeEvent e)
        {
            // The "!" mark is set by EventNotification after a parse failure. It is cleared first
            // so each failure is handled only once.
            if (System.Convert.ToString(this.gridPanel.Tag) == "!")
            {
                gridPanel.Tag = "";
                string currentCellValue = gridPanel.get_CellValue(gridPanel.ActiveRow, gridPanel.ActiveColumn);
                // Cancelling keeps the user on the invalid cell.
                e.pCancel = true;

                // Shows the input from the first invalid character onward. For example, input "A
                // +* B" with valid position 3 shows "* B".
                MessageBox.Show("Incorrect syntax in expression near \"" + this._failedParser.FailedInformation.InputString.Substring(this._failedParser.FailedInformation.ValidCharacterPosition) + "\".",
                    "Syntax Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                // Restores the value that BeforeCellValueChange captured before the edit.
                gridPanel.set_CellValue(gridPanel.ActiveRow, gridPanel.ActiveColumn, this._currentCellValue);
            }
        }

        private void gridPanel_BeforeCellValueChange(object sender, AxBXQuery.__GridControl_BeforeCellValueChangeEvent e)
        {
            // Captured before every edit so a failed parse can roll back to it.
            this._currentCellValue = this.gridPanel.get_CellValue(e.pRowIndex, e.pColumnIndex);
        }

        private void diagramPanel_MouseUpEvent(object sender, AxBXQuery.__DiagramPane_MouseUpEvent e)
        {
            //2: boton derecho
            if (e.pButton == 2)
            {
                this.showDiagramContextMenu();
            }
        }

        /// <summary>
        /// Called by the builder for every event. It flags the grid only for the
        /// "Text.Set/ParseFailed2" event, and the finally block regenerates the SQL text each time.
        /// It always returns null.
        /// </summary>
        object BXQuery._IBXEventListener.EventNotification(object sender, string eventName, object eventData)
        {
            try
            {
                // If the sender is not a BXExpression the cast throws before the event name is
                // checked, so the grid is not flagged for that notification.
                BXQuery.BXExpression obj = (BXQuery.BXExpression)sender;

                if (eventName == "Text.Set/ParseFailed2")
                {
                    this._failedParser = (BXQuery.BXParser)eventData;
                    // The flag is acted on by the next BeforeActiveCellChange in the grid.
                    this.gridPanel.Tag = "!";
                }
            }
            catch(Exception)
            {
            	//no hago nada, solo no pongo la ! en la grilla si falla esta funcion
                //eso quiere decir que voy a poder tipear SQL's que despues puedan fallar
            }
            finally
            {
                //en el finally cargo en el espacio de texto
                //el sql q arma el constructor de consultas
                if (this.queryBuilder != null)
                {
                    // Replaces the whole text box with the builder's statement, discarding typed
                    // SQL. This also fires TextChanged, which recolors the text.
                    this.objRichTextBox.Text = this.queryBuilder.SQLSyntax.BuildSQLStatement();
                }
            }
            return null;
            
        }

        /// <summary>
        /// Shows the diagram's menu (properties, remove, add tables) where the mouse is.
        /// </summary>
        private void showDiagramContextMenu()
        {
            // MousePosition is in screen coordinates, so it is converted into the diagram pane's
            // client coordinates before the menu is shown relative to that pane.
            this.contextMenuDiagramPane.Show(this.diagramPanel, this.diagramPanel.PointToClient(Control.MousePosition));
        }

        private void zalvovexButtonAgregar_Click(object sender, EventArgs e)
        {
            // Opens the same dialog as the diagram menu's "Add Table(s)..." item.
            this.queryBuilder.ShowAddTables();
        }

    }
}
