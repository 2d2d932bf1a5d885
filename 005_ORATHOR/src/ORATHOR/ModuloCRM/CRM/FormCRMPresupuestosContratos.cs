/*
 * Shows a client's name, town, province and country and a grid of products with pricing rules for
 * that client's country, and turns quantities and prices into line amounts and a total. The full
 * constructor stores the client data and looks up the country from the postal code. InitializeForm
 * then uses that country code to build the grid through a helper object. Loading the grid goes
 * through RefrescarGrid, which reapplies the price restrictions to each row. The Recalcular button
 * runs Recalcular, which rewrites each IMPORTE cell and the total editor from CANTIDAD and PRECIO.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.BasesDatos;
using Zalvovex.TiposDatos;
using Zalvovex.WinForms.Util;

using SQLOrathorServiciosDeConsulta = VelvoRia.SQLOrathor.ServiciosDeConsulta;
using SQLOrathor = VelvoRia.SQLOrathor;



namespace ORATHOR.ModuloCRM.CRM
{
    public class FormCRMPresupuestosContratos : Form, Zalvovex.WinForms.Util.IScreenId
    {
		#region Atributos

        /// <summary>
        /// Codes written into each row's TIPOVALIDACION cell by the restriction methods: "0" fixed
        /// price, "1" both minimum and maximum, "2" minimum only, "3" maximum only.
        /// </summary>
        private const string VALIDACION_VALOR_FIJO   = "0";
        private const string VALIDACION_RANGO_VALOR  = "1";
        private const string VALIDACION_VALOR_MINIMO = "2";
        private const string VALIDACION_VALOR_MAXIMO = "3";

        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexLabel zalvovexLabel4;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxClientes;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxProductos;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxAcciones;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorProvincia;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPoblacion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPais;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombre;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridReglasProductos;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorTotal;
        private System.Windows.Forms.Button objButtonGuardar;
        private System.Windows.Forms.Button objButtonGenerar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox objComboBoxPresupuestoContrato;
        private Button btnRecalcular;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Client data copied from the full constructor; only the name, town and province are shown
        /// on screen, and lCodPostal drives the country lookup.
        /// </summary>
        private string sNomEmpresa;
        private string sDireccion;
        private long   lCodPostal;
        private string sPaisCod;
        private string sPaisNom;
        private string sPoblacion;
        private string sProvincia;
        private string sCIF;
        private string sMail;
        private string sTelefono;
        private string sFax;
        private string sPersonaContacto1;
        private string sPersonaContacto2;
        private string sCargoPersonaContacto1;
        private string sCargoPersonaContacto2;
        private string sMailPersonaContacto1;
        private string sMailPersonaContacto2;
        /// <summary>
        /// Grid helper built in InitializeForm; it holds the SQL, the data set and the column
        /// setup, and reloads the grid on RefrescarGrid.
        /// </summary>
        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClass;
        /// <summary>
        /// Roles of the current user, read in InitializeForm to pick the role passed to the grid
        /// helper.
        /// </summary>
        private VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles;
        /// <summary>
        /// Created on first use by GetCore and then reused for the life of the form.
        /// </summary>
        private VelvoRia.Core.ICore objCore;

		#endregion Atributos

		#region Constructor & Destructor

        /// <summary>
        /// Builds the controls and tags the title only: no client data, no country lookup and no
        /// grid helper, so the grid stays empty.
        /// </summary>
        public FormCRMPresupuestosContratos()
        {
            InitializeComponent();
            setScreenId();
        }


        public FormCRMPresupuestosContratos(string sPNomEmpresa, string sPDireccion, long lPCodPostal, string sPPoblacion, string sPProvincia, string sPCIF, string sPMail, string sPTelefono, string sPFax, string sPPersonaContacto1, string sPPersonaContacto2, string sPCargoPersonaContacto1, string sPCargoPersonaContacto2, string sPMailPersonaContacto1, string sPMailPersonaContacto2)
        {
            this.InitializeComponent();
            this.sNomEmpresa = sPNomEmpresa;
            this.sDireccion = sPDireccion;
            this.lCodPostal = lPCodPostal;
            this.sPoblacion = sPPoblacion;
            this.sProvincia = sPProvincia;
            this.sCIF = sPCIF;
            this.sMail = sPMail;
            this.sTelefono = sPTelefono;
            this.sFax = sPFax;
            this.sPersonaContacto1 = sPPersonaContacto1;
            this.sPersonaContacto2 = sPPersonaContacto2;
            this.sCargoPersonaContacto1 = sPCargoPersonaContacto1;
            this.sCargoPersonaContacto2 = sPCargoPersonaContacto2;
            this.sMailPersonaContacto1 = sPMailPersonaContacto1;
            this.sMailPersonaContacto2 = sPMailPersonaContacto2;

            // Row 0 supplies the country code in column 0 (trimmed) and its name in column 1; an
            // empty result makes Rows[0] throw, so the form cannot be opened for a postal code
            // with no match.
            System.Data.DataTable dt = SQLOrathor.Tablas.CPostale.PaisDatosCompletos(this.lCodPostal, Comunicacion.BBDDOrathor.GetConexionPrincipal());
            this.sPaisCod = Convert.ToString(dt.Rows[0].ItemArray[0]).Trim();
            this.sPaisNom = Convert.ToString(dt.Rows[0].ItemArray[1]);

            objZalvovexTextEditorNombre.Text = sNomEmpresa;
            objZalvovexTextEditorPais.Text = sPaisNom;
            objZalvovexTextEditorPoblacion.Text = sPPoblacion;
            objZalvovexTextEditorProvincia.Text = sPProvincia;

            // Must run after sPaisCod is set, because the grid SQL is built from the country code.
            InitializeForm();

            // Walks the controls with this screen's id and the user's language, after the combo
            // and grid have been set up.
            Regionalizar.recorrerControles(this, "140015", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            setScreenId();
        }

		#endregion Constructor & Destructor

		#region Dispose

        /// <summary>
        /// Releases the designer container's components when disposing, then lets the base form
        /// clean up.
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

		#endregion Dispose

		#region Eventos del diseñador de formularios

		//NOTA: El Diseñador de formularios necesita el siguiente procedimiento
		//puede modificarse utilizando el Diseñador de formularios. 
		//No lo modifique con el editor de código.
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCRMPresupuestosContratos));
            this.objZalvovexGroupBoxClientes = new WelriTor.ZalvovexGroupBox();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorPais = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorPoblacion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorProvincia = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorNombre = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexGroupBoxProductos = new WelriTor.ZalvovexGroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.objZalvovexNumericEditorTotal = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexWinGridReglasProductos = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexGroupBoxAcciones = new WelriTor.ZalvovexGroupBox();
            this.objComboBoxPresupuestoContrato = new System.Windows.Forms.ComboBox();
            this.objButtonGuardar = new System.Windows.Forms.Button();
            this.objButtonGenerar = new System.Windows.Forms.Button();
            this.btnRecalcular = new System.Windows.Forms.Button();
            this.objZalvovexGroupBoxClientes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPoblacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProvincia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre)).BeginInit();
            this.objZalvovexGroupBoxProductos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridReglasProductos)).BeginInit();
            this.objZalvovexGroupBoxAcciones.SuspendLayout();
            this.SuspendLayout();
            // 
            // objZalvovexGroupBoxClientes
            // 
            this.objZalvovexGroupBoxClientes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxClientes.Clave = false;
            this.objZalvovexGroupBoxClientes.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxClientes.Controls.Add(this.zalvovexLabel4);
            this.objZalvovexGroupBoxClientes.Controls.Add(this.zalvovexLabel3);
            this.objZalvovexGroupBoxClientes.Controls.Add(this.zalvovexLabel2);
            this.objZalvovexGroupBoxClientes.Controls.Add(this.zalvovexLabel1);
            this.objZalvovexGroupBoxClientes.Controls.Add(this.objZalvovexTextEditorPais);
            this.objZalvovexGroupBoxClientes.Controls.Add(this.objZalvovexTextEditorPoblacion);
            this.objZalvovexGroupBoxClientes.Controls.Add(this.objZalvovexTextEditorProvincia);
            this.objZalvovexGroupBoxClientes.Controls.Add(this.objZalvovexTextEditorNombre);
            this.objZalvovexGroupBoxClientes.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexGroupBoxClientes.ModificableDiseño = true;
            this.objZalvovexGroupBoxClientes.ModificableHabilitado = true;
            this.objZalvovexGroupBoxClientes.ModificableVisible = true;
            this.objZalvovexGroupBoxClientes.Name = "objZalvovexGroupBoxClientes";
            this.objZalvovexGroupBoxClientes.ZalvovexVisible = true;
            this.objZalvovexGroupBoxClientes.Size = new System.Drawing.Size(808, 75);
            this.objZalvovexGroupBoxClientes.SoloLectura = false;
            this.objZalvovexGroupBoxClientes.TabIndex = 3;
            this.objZalvovexGroupBoxClientes.TabStop = false;
            this.objZalvovexGroupBoxClientes.Text = "Cliente";
            // 
            // zalvovexLabel4
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.zalvovexLabel4.Appearance = appearance1;
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(416, 45);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(49, 17);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 7;
            this.zalvovexLabel4.Text = "País";
            // 
            // zalvovexLabel3
            // 
            appearance2.TextVAlignAsString = "Middle";
            this.zalvovexLabel3.Appearance = appearance2;
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(415, 16);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(58, 17);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 6;
            this.zalvovexLabel3.Text = "Población";
            // 
            // zalvovexLabel2
            // 
            appearance3.TextVAlignAsString = "Middle";
            this.zalvovexLabel2.Appearance = appearance3;
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(10, 45);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(55, 17);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 5;
            this.zalvovexLabel2.Text = "Provincia";
            // 
            // zalvovexLabel1
            // 
            appearance4.TextVAlignAsString = "Middle";
            this.zalvovexLabel1.Appearance = appearance4;
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(10, 16);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(49, 17);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 4;
            this.zalvovexLabel1.Text = "Nombre";
            // 
            // objZalvovexTextEditorPais
            // 
            this.objZalvovexTextEditorPais.Clave = false;
            this.objZalvovexTextEditorPais.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPais.Enabled = false;
            this.objZalvovexTextEditorPais.Location = new System.Drawing.Point(485, 43);
            this.objZalvovexTextEditorPais.ModificableDiseño = true;
            this.objZalvovexTextEditorPais.ModificableHabilitado = true;
            this.objZalvovexTextEditorPais.ModificableVisible = false;
            this.objZalvovexTextEditorPais.Name = "objZalvovexTextEditorPais";
            this.objZalvovexTextEditorPais.ZalvovexVisible = true;
            this.objZalvovexTextEditorPais.Size = new System.Drawing.Size(310, 21);
            this.objZalvovexTextEditorPais.SoloLectura = false;
            this.objZalvovexTextEditorPais.TabIndex = 3;
            // 
            // objZalvovexTextEditorPoblacion
            // 
            this.objZalvovexTextEditorPoblacion.Clave = false;
            this.objZalvovexTextEditorPoblacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPoblacion.Enabled = false;
            this.objZalvovexTextEditorPoblacion.Location = new System.Drawing.Point(485, 14);
            this.objZalvovexTextEditorPoblacion.ModificableDiseño = true;
            this.objZalvovexTextEditorPoblacion.ModificableHabilitado = true;
            this.objZalvovexTextEditorPoblacion.ModificableVisible = false;
            this.objZalvovexTextEditorPoblacion.Name = "objZalvovexTextEditorPoblacion";
            this.objZalvovexTextEditorPoblacion.ZalvovexVisible = true;
            this.objZalvovexTextEditorPoblacion.Size = new System.Drawing.Size(310, 21);
            this.objZalvovexTextEditorPoblacion.SoloLectura = false;
            this.objZalvovexTextEditorPoblacion.TabIndex = 2;
            // 
            // objZalvovexTextEditorProvincia
            // 
            this.objZalvovexTextEditorProvincia.Clave = false;
            this.objZalvovexTextEditorProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorProvincia.Enabled = false;
            this.objZalvovexTextEditorProvincia.Location = new System.Drawing.Point(79, 43);
            this.objZalvovexTextEditorProvincia.ModificableDiseño = true;
            this.objZalvovexTextEditorProvincia.ModificableHabilitado = true;
            this.objZalvovexTextEditorProvincia.ModificableVisible = false;
            this.objZalvovexTextEditorProvincia.Name = "objZalvovexTextEditorProvincia";
            this.objZalvovexTextEditorProvincia.ZalvovexVisible = true;
            this.objZalvovexTextEditorProvincia.Size = new System.Drawing.Size(310, 21);
            this.objZalvovexTextEditorProvincia.SoloLectura = false;
            this.objZalvovexTextEditorProvincia.TabIndex = 1;
            // 
            // objZalvovexTextEditorNombre
            // 
            this.objZalvovexTextEditorNombre.Clave = false;
            this.objZalvovexTextEditorNombre.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNombre.Enabled = false;
            this.objZalvovexTextEditorNombre.Location = new System.Drawing.Point(79, 14);
            this.objZalvovexTextEditorNombre.ModificableDiseño = true;
            this.objZalvovexTextEditorNombre.ModificableHabilitado = true;
            this.objZalvovexTextEditorNombre.ModificableVisible = false;
            this.objZalvovexTextEditorNombre.Name = "objZalvovexTextEditorNombre";
            this.objZalvovexTextEditorNombre.ZalvovexVisible = true;
            this.objZalvovexTextEditorNombre.Size = new System.Drawing.Size(310, 21);
            this.objZalvovexTextEditorNombre.SoloLectura = false;
            this.objZalvovexTextEditorNombre.TabIndex = 0;
            // 
            // objZalvovexGroupBoxProductos
            // 
            this.objZalvovexGroupBoxProductos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxProductos.Clave = false;
            this.objZalvovexGroupBoxProductos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxProductos.Controls.Add(this.label1);
            this.objZalvovexGroupBoxProductos.Controls.Add(this.objZalvovexNumericEditorTotal);
            this.objZalvovexGroupBoxProductos.Controls.Add(this.objZalvovexWinGridReglasProductos);
            this.objZalvovexGroupBoxProductos.Location = new System.Drawing.Point(8, 124);
            this.objZalvovexGroupBoxProductos.ModificableDiseño = true;
            this.objZalvovexGroupBoxProductos.ModificableHabilitado = true;
            this.objZalvovexGroupBoxProductos.ModificableVisible = true;
            this.objZalvovexGroupBoxProductos.Name = "objZalvovexGroupBoxProductos";
            this.objZalvovexGroupBoxProductos.ZalvovexVisible = true;
            this.objZalvovexGroupBoxProductos.Size = new System.Drawing.Size(810, 462);
            this.objZalvovexGroupBoxProductos.SoloLectura = false;
            this.objZalvovexGroupBoxProductos.TabIndex = 4;
            this.objZalvovexGroupBoxProductos.TabStop = false;
            this.objZalvovexGroupBoxProductos.Text = "Productos";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(627, 434);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 15);
            this.label1.TabIndex = 32;
            this.label1.Text = "Total";
            // 
            // objZalvovexNumericEditorTotal
            // 
            this.objZalvovexNumericEditorTotal.Clave = false;
            this.objZalvovexNumericEditorTotal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorTotal.Enabled = false;
            this.objZalvovexNumericEditorTotal.FormatString = "c";
            this.objZalvovexNumericEditorTotal.Location = new System.Drawing.Point(672, 430);
            this.objZalvovexNumericEditorTotal.ModificableDiseño = true;
            this.objZalvovexNumericEditorTotal.ModificableHabilitado = true;
            this.objZalvovexNumericEditorTotal.ModificableVisible = true;
            this.objZalvovexNumericEditorTotal.Name = "objZalvovexNumericEditorTotal";
            this.objZalvovexNumericEditorTotal.ZalvovexVisible = true;
            this.objZalvovexNumericEditorTotal.Size = new System.Drawing.Size(126, 21);
            this.objZalvovexNumericEditorTotal.SoloLectura = false;
            this.objZalvovexNumericEditorTotal.TabIndex = 31;
            // 
            // objZalvovexWinGridReglasProductos
            // 
            this.objZalvovexWinGridReglasProductos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridReglasProductos.Clave = false;
            this.objZalvovexWinGridReglasProductos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridReglasProductos.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGridReglasProductos.Location = new System.Drawing.Point(13, 16);
            this.objZalvovexWinGridReglasProductos.ModificableDiseño = true;
            this.objZalvovexWinGridReglasProductos.ModificableHabilitado = true;
            this.objZalvovexWinGridReglasProductos.ModificableVisible = false;
            this.objZalvovexWinGridReglasProductos.Name = "objZalvovexWinGridReglasProductos";
            this.objZalvovexWinGridReglasProductos.ZalvovexVisible = true;
            this.objZalvovexWinGridReglasProductos.Size = new System.Drawing.Size(785, 406);
            this.objZalvovexWinGridReglasProductos.SoloLectura = false;
            this.objZalvovexWinGridReglasProductos.TabIndex = 30;
            this.objZalvovexWinGridReglasProductos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objZalvovexGroupBoxAcciones
            // 
            this.objZalvovexGroupBoxAcciones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxAcciones.Clave = false;
            this.objZalvovexGroupBoxAcciones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objComboBoxPresupuestoContrato);
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objButtonGuardar);
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objButtonGenerar);
            this.objZalvovexGroupBoxAcciones.Location = new System.Drawing.Point(8, 593);
            this.objZalvovexGroupBoxAcciones.ModificableDiseño = true;
            this.objZalvovexGroupBoxAcciones.ModificableHabilitado = true;
            this.objZalvovexGroupBoxAcciones.ModificableVisible = true;
            this.objZalvovexGroupBoxAcciones.Name = "objZalvovexGroupBoxAcciones";
            this.objZalvovexGroupBoxAcciones.ZalvovexVisible = true;
            this.objZalvovexGroupBoxAcciones.Size = new System.Drawing.Size(808, 80);
            this.objZalvovexGroupBoxAcciones.SoloLectura = false;
            this.objZalvovexGroupBoxAcciones.TabIndex = 5;
            this.objZalvovexGroupBoxAcciones.TabStop = false;
            this.objZalvovexGroupBoxAcciones.Text = "Acciones";
            // 
            // objComboBoxPresupuestoContrato
            // 
            this.objComboBoxPresupuestoContrato.FormattingEnabled = true;
            this.objComboBoxPresupuestoContrato.Location = new System.Drawing.Point(269, 33);
            this.objComboBoxPresupuestoContrato.Name = "objComboBoxPresupuestoContrato";
            this.objComboBoxPresupuestoContrato.Size = new System.Drawing.Size(88, 21);
            this.objComboBoxPresupuestoContrato.TabIndex = 2;
            // 
            // objButtonGuardar
            // 
            this.objButtonGuardar.Location = new System.Drawing.Point(117, 28);
            this.objButtonGuardar.Name = "objButtonGuardar";
            this.objButtonGuardar.Size = new System.Drawing.Size(101, 28);
            this.objButtonGuardar.TabIndex = 1;
            this.objButtonGuardar.Text = "Guardar";
            this.objButtonGuardar.UseVisualStyleBackColor = true;
            // 
            // objButtonGenerar
            // 
            this.objButtonGenerar.Location = new System.Drawing.Point(10, 28);
            this.objButtonGenerar.Name = "objButtonGenerar";
            this.objButtonGenerar.Size = new System.Drawing.Size(101, 28);
            this.objButtonGenerar.TabIndex = 0;
            this.objButtonGenerar.Text = "Generar";
            this.objButtonGenerar.UseVisualStyleBackColor = true;
            // 
            // btnRecalcular
            // 
            this.btnRecalcular.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRecalcular.Location = new System.Drawing.Point(715, 92);
            this.btnRecalcular.Name = "btnRecalcular";
            this.btnRecalcular.Size = new System.Drawing.Size(101, 28);
            this.btnRecalcular.TabIndex = 6;
            this.btnRecalcular.Text = "Recalcular ";
            this.btnRecalcular.Click += new System.EventHandler(this.btnRecalcular_Click);
            // 
            // FormCRMPresupuestosContratos
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(824, 686);
            this.Controls.Add(this.btnRecalcular);
            this.Controls.Add(this.objZalvovexGroupBoxAcciones);
            this.Controls.Add(this.objZalvovexGroupBoxClientes);
            this.Controls.Add(this.objZalvovexGroupBoxProductos);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormCRMPresupuestosContratos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CRM Generación de Presupuestos/Contratos";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.objZalvovexGroupBoxClientes.ResumeLayout(false);
            this.objZalvovexGroupBoxClientes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPoblacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProvincia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre)).EndInit();
            this.objZalvovexGroupBoxProductos.ResumeLayout(false);
            this.objZalvovexGroupBoxProductos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridReglasProductos)).EndInit();
            this.objZalvovexGroupBoxAcciones.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#endregion Eventos del diseñador de formularios

		#region Métodos

        /// <summary>
        /// Fills the document-type combo, sets up the product grid for the client's country,
        /// assigns a role to the grid helper, and loads the rows.
        /// </summary>
        private void InitializeForm()
        {
            this.objComboBoxPresupuestoContrato.Items.Add("Contrato");
            this.objComboBoxPresupuestoContrato.Items.Add("Presupuesto");
            // Index 0 makes "Contrato" the default choice.
            this.objComboBoxPresupuestoContrato.SelectedIndex = 0;

            BBDD bd = Comunicacion.BBDDOrathor.GetConexionPrincipal();

            DataSet ds = new DataSet();
            // The product query is filtered by the country code from the postal-code lookup, so
            // each country gets its own product list and rules.
            string sSQL = SQLOrathorServiciosDeConsulta.Comunes.Comunes.GetSQLGridProductosContratos(this.sPaisCod, bd);
            this.objZalvovexGridSoloClass = new Zalvovex.Interfaces.ZalvovexGridSoloClass(ref this.objZalvovexWinGridReglasProductos, sSQL, ref ds, false, Comunicacion.BBDDOrathor.GetConexionPrincipal(), new string[] { "Net14Reglas" });
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("CODPRODUCTO", "Código", 90, 50, 80, 10, false, true, true, "Derecha", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("DESCRIPCION", "Descripción", 300, 150, 500, 100, false, true, true, "Izquierda", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("TIPOCALCULO", "Tipo de cálculo", 90, 90, 90, 30, false, true, false, "Izquierda", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("VALORFIJO", "Valor Fijo", 90, 90, 90, 30, false, true, false, "Derecha", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("VALORMAXIMO", "Valor máximo", 90, 90, 90, 30, false, true, false, "Derecha", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("VALORMINIMO", "Valor mínimo", 90, 90, 90, 30, false, true, false, "Derecha", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("FORMULA", "Tipo de cálculo", 90, 90, 90, 30, false, true, false, "Izquierda", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("TIPOVALIDACION", "Tipo de cálculo", 90, 90, 90, 30, false, false, false, "Izquierda", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("CANTIDAD", "Cantidad", 90, 90, 90, 20, false, false, true, "Derecha", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("PRECIO", "Precio", 120, 120, 120, 20, false, false, true, "Derecha", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("IMPORTE", "Importe", 160, 160, 160, 25, false, true, true, "Derecha", 0);

            // PRECIO and IMPORTE get a money mask with two decimal places.
            this.objZalvovexGridSoloClass.setMoneda("PRECIO", "nnnnnnnnnnnnnnnnn.nn");
            this.objZalvovexGridSoloClass.setMoneda("IMPORTE", "nnnnnnnnnnnnnnnnn.nn");

            this.objZalvovexGridSoloClass.setColumnaExterna("CANTIDAD", true, 2);
            this.objZalvovexGridSoloClass.setColumnaExterna("PRECIO", true, 3);
            this.objZalvovexGridSoloClass.setColumnaExterna("IMPORTE", true, 4);

            this.objZalvovexGridSoloClass.IdFormulario = "140015";
            // IdGrid is read back from the grid's Tag, so the helper's grid id is always this
            // "140015-1" value.
            this.objZalvovexWinGridReglasProductos.Tag = "140015-1";
            this.objZalvovexGridSoloClass.IdGrid = this.objZalvovexWinGridReglasProductos.Tag.ToString();
            //Configuración de roles
            Boolean bExiste=false;
            VelvoRia.Core.Seguridad.RolOrathor rol = null;

            // Stops at the first role that has permission for screen "140015"; rol then holds that
            // role. If none qualifies, bExiste stays false and IdRol is left unset.
            this.roles =  GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
            for(int i=0; (i<roles.getSize()) && (!bExiste); i++){
                rol = roles.getAt(i);
                bExiste= rol.tienePermisos("140015");
            }
            if (bExiste){
                this.objZalvovexGridSoloClass.IdRol = rol.Codigo;
            }

            this.objZalvovexGridSoloClass.setColumnaExterna("TIPOVALIDACION", true, 6);

            // Loads the rows and applies the price restrictions, so the grid is usable as soon as
            // the constructor returns.
            RefrescarGrid();
        }

        /// <summary>
        /// Creates the core once on first call and returns the same instance afterwards.
        /// </summary>
        private VelvoRia.Core.ICore GetCore(){
            if (this.objCore == null){
                this.objCore = VelvoRia.Core.CoreFactory.createCore();
            }
            return this.objCore;
        }

        /// <summary>
        /// For each top-level row that is not a group-by row, sets IMPORTE to CANTIDAD times PRECIO
        /// and adds it to the total. Group-by rows are skipped, not opened. For example, rows 3 ×
        /// 12.50 and 2 × 40 give 37.50 and 80, total 117.50.
        /// </summary>
        private void Recalcular()
        {
            decimal nImporte;
            decimal nImporteTotal = 0;

            foreach (UltraGridRow ogrid in this.objZalvovexWinGridReglasProductos.Rows)
            {
                if (!ogrid.IsGroupByRow)
                {
                    // CANTIDAD is converted to a whole number first, so a fractional quantity such
                    // as 2.6 counts as 3.
                    nImporte = Convert.ToInt64(ogrid.Cells["CANTIDAD"].Value) * Convert.ToDecimal(ogrid.Cells["PRECIO"].Value);
                    ogrid.Cells["IMPORTE"].Value = nImporte;
                    nImporteTotal += nImporte;
                }
            }
            // The total goes into the disabled, currency-formatted editor and replaces any earlier
            // value.
            this.objZalvovexNumericEditorTotal.Value = nImporteTotal;
        }

        /// <summary>
        /// Reloading rebuilds the rows from the database, which drops earlier restriction changes,
        /// so the restrictions are reapplied after every refresh.
        /// </summary>
        private void RefrescarGrid()
        {
            this.objZalvovexGridSoloClass.RefrescarGrid();

            RestriccionesSobrePrecio();
        }

        /// <summary>
        /// The fixed-price check runs before the range check, and both write TIPOVALIDACION, so the
        /// range code wins when a bound is set. With TIPOCALCULO "$", VALORFIJO 100 and VALORMINIMO
        /// 50, PRECIO becomes 100 and is locked, but the code ends as "2".
        /// </summary>
        private void RestriccionesSobrePrecio()
        {
            for (int i = 0; i < this.objZalvovexWinGridReglasProductos.Rows.Count; i++)
            {
                RestriccionImporteFijo(i);
                RestriccionRangoImportes(i);
            }
        }

        /// <summary>
        /// Applies only to rows whose TIPOCALCULO is "$" and whose VALORFIJO is set: copies the
        /// fixed value into PRECIO, locks the cell against editing, and marks the row "0".
        /// </summary>
        private void RestriccionImporteFijo(int iIndice)
        {
            if (this.objZalvovexWinGridReglasProductos.Rows[iIndice].Cells["VALORFIJO"].Value != DBNull.Value && this.objZalvovexWinGridReglasProductos.Rows[iIndice].Cells["TIPOCALCULO"].Text.Trim() == "$")
            {
                this.objZalvovexWinGridReglasProductos.Rows[iIndice].Cells["PRECIO"].Value = this.objZalvovexWinGridReglasProductos.Rows[iIndice].Cells["VALORFIJO"].Value;
                this.objZalvovexWinGridReglasProductos.Rows[iIndice].Cells["PRECIO"].Activation = Activation.NoEdit;
                this.objZalvovexWinGridReglasProductos.Rows[iIndice].Cells["TIPOVALIDACION"].Value = FormCRMPresupuestosContratos.VALIDACION_VALOR_FIJO;
            }
        }       //RestriccionImporteFijo

        /// <summary>
        /// Applies only to "$" rows: minimum and maximum give "1", minimum only gives "2", maximum
        /// only gives "3". A row with neither bound keeps whatever TIPOVALIDACION it already had.
        /// </summary>
        private void RestriccionRangoImportes(int iIndice)
        {
            if (this.objZalvovexWinGridReglasProductos.Rows[iIndice].Cells["TIPOCALCULO"].Text.Trim() == "$")
            {
                if (this.objZalvovexWinGridReglasProductos.Rows[iIndice].Cells["VALORMINIMO"].Value != DBNull.Value)
                {
                    if (this.objZalvovexWinGridReglasProductos.Rows[iIndice].Cells["VALORMAXIMO"].Value != DBNull.Value)
                    {
                        this.objZalvovexWinGridReglasProductos.Rows[iIndice].Cells["TIPOVALIDACION"].Value = FormCRMPresupuestosContratos.VALIDACION_RANGO_VALOR;
                    }
                    else
                    {
                        this.objZalvovexWinGridReglasProductos.Rows[iIndice].Cells["TIPOVALIDACION"].Value = FormCRMPresupuestosContratos.VALIDACION_VALOR_MINIMO;
                    }
                }
                else if (this.objZalvovexWinGridReglasProductos.Rows[iIndice].Cells["VALORMAXIMO"].Value != DBNull.Value)
                {
                    this.objZalvovexWinGridReglasProductos.Rows[iIndice].Cells["TIPOVALIDACION"].Value = FormCRMPresupuestosContratos.VALIDACION_VALOR_MAXIMO;
                }
            }
        }       //RestriccionRangoImportes

		#endregion Métodos

        #region Eventos

        /// <summary>
        /// The only action wired in this form; it recomputes amounts and the total from the current
        /// grid values.
        /// </summary>
        private void btnRecalcular_Click(object sender, EventArgs e)
        {
            this.Recalcular();
        }
        #endregion

        #region IPantalla Members

        /// <summary>
        /// Appends the string form of a screen id built from "14" and "140015" to the window title;
        /// both constructors call it once, after any other title changes.
        /// </summary>
        public void setScreenId(){
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("14", "140015");
            this.Text += screenId;
        }

        #endregion
    }         // FormCRMPresupuestosContratos
}
