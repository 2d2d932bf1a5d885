/*
 * Builds and runs the main MDI window: a left explorer bar with one tree per module, a top menu
 * strip, a search pane and a status bar. InicializarEstructuras must be called after construction:
 * readXmlSetting reads the menu XML and fills menuOptionsHashLeft and menuOptionsHashTop, keyed by
 * dotted level strings. The user's roles are then loaded, and aplicarSeguridad hides every option
 * the user may not use and stores each allowed one in enabledOptions as "level?tag" mapped to its
 * text, which the search pane queries. Tree double clicks, top menu clicks and grid rows all end
 * in Loader.execute with an option tag and a module name, while the reports group is built
 * separately around objUltraTreeInformes. A System.Timers.Timer checks every five minutes that the
 * session is still registered as active and raises a shared static flag when it is not; the form's
 * own UI timer then warns the user and exits.
 */
using System; 
using System.Collections;
using System.ComponentModel;
using System.Diagnostics; 
using System.Drawing;
using System.IO; 
using System.Threading;
using System.Windows.Forms; 
using System.Xml;

using Infragistics.Win;
using Infragistics.Win.UltraWinDock; 
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinStatusBar; 
using Infragistics.Win.UltraWinTabbedMdi; 
using Infragistics.Win.UltraWinTree;

using Zalvovex.BasesDatos;
using WelriTor; 
using GarlaVan;
using BrariTor;
using IxraRex; 
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.Config;
using VelvoRia.Config.Encrypters;
using VelvoRia.Core.Seguridad; 
using VelvoRia.LogicaNegocio;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.SQLOrathor.EstructuraLogica; 
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.MenuPrincipal.Loaders; 
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;

using GeneradorInformes.LogicaNegocio; 
using System.Net.NetworkInformation;
using System.Net.Sockets; 
using System.Data;
using VelvoRia.Core;
using Infragistics.Win.UltraWinGrid;
using System.Timers;
using System.ServiceProcess;
using ORATHOR.Comunicacion;


namespace ORATHOR.MenuPrincipal
{
    /// <summary>
    /// Besides hosting the menus, the form records itself in the static instance field, so other
    /// code can reach the last successfully built menu through getInstance.
    /// </summary>
    public class FormMenuPrincipal : Form, IFormMenuPrincipal
    {

        /// <summary>
        /// Assigned near the end of a successful constructor, so it stays null until then and also
        /// when the constructor throws first. The constructor reads it before assigning it, which
        /// limits the early translation pass to the first construction.
        /// </summary>
        private static FormMenuPrincipal instance = null;

        /// <summary>
        /// Estas variables permiten controlar la desconexión del usuario luego
        /// de una desconexión inesperada.
        /// </summary>                         
        private static int iCantidadTicksTimerChequeoUsuario = 0;
        /// <summary>
        /// Set by ChequeoUsuario on a thread-pool thread when the session is no longer found among
        /// active users. objTimerKickUsuarios_Tick reads it on the UI thread and starts counting
        /// only once it is true; nothing in this class sets it back to false.
        /// </summary>
        private static bool bControlKickUsuario = false;
        /// <summary>
        /// While true, the first kick tick shows the disconnection message; nothing in this class
        /// changes it.
        /// </summary>
        private static bool bShowMsgKickUsuario = true;
        /// <summary>
        /// Counts UI timer ticks after the kick flag is raised: tick 1 shows the warning and tick 5
        /// exits. With the 60000 ms interval, the exit comes about four minutes after the warning.
        /// </summary>
        private static int iCantidadTicksKickUsuario = 0;
        /// <summary>
        /// Holds the short-lived thread started by InstalarChequeoUsuario; that thread only wires
        /// and enables controlUsuarioTimer and then ends, while the timer keeps running.
        /// </summary>
        private static Thread controlUsuarioThread = null;
        /// <summary>
        /// Static and shared by every instance. Its Elapsed events run on thread-pool threads
        /// rather than the UI thread, so ChequeoUsuario only changes static fields and never
        /// touches controls.
        /// </summary>
        private static System.Timers.Timer controlUsuarioTimer = new System.Timers.Timer();

        /// <summary>
        /// Privados
        /// </summary>
        private UltraExplorerBar objUltraExplorerBar = null;
        private UltraDockManager objUltraDockManager = null;
        private DockableWindow dockableWindow1;
        private UnpinnedTabArea _FormMenuPrincipalUnpinnedTabAreaLeft;
        private UnpinnedTabArea _FormMenuPrincipalUnpinnedTabAreaRight;
        private UnpinnedTabArea _FormMenuPrincipalUnpinnedTabAreaTop;
        private UnpinnedTabArea _FormMenuPrincipalUnpinnedTabAreaBottom;
        private AutoHideControl _FormMenuPrincipalAutoHideControl;
        private UltraStatusBar ultraStatusBar1;
        private UltraTabbedMdiManager ultraTabbedMdiManager1;
        private ZalvovexStatusBar objZalvovexStatusBar_Principal;
        private System.ComponentModel.IContainer components;
        private bool bAccesoPermitido = false;
        /// <summary>
        /// Node under the pointer from the last mouse event on a module tree, or the selected node
        /// of the reports tree. The click and double-click handlers act on it, and it is null when
        /// the click hit empty space.
        /// </summary>
        private UltraTreeNode NodoClick;
        /// <summary>
        /// Name of the selected module's tree control, in the "objUltraTree" + module form; set by
        /// AsignarNuevoArbolActivo and ActivarPrimerModuloVisible.
        /// </summary>
        private string sArbolActivo = "";
        private ZalvovexComboEditor objZalvovexComboEditorEmpresa = new ZalvovexComboEditor();
        private ZalvovexButton objZalvovexButtonRoboHelp = new ZalvovexButton();
        private ZalvovexButton objZalvovexButtonWebIncidencias = new ZalvovexButton();
        private ZalvovexButton objZalvovexButtonAboutBox = new ZalvovexButton();
        private ZalvovexAnimationControl objZalvovexAnimationControlActivo = new ZalvovexAnimationControl();
        /// <summary>
        /// Folder polled by ComprobarAnimacion and emptied by LiberarFicherosAnimacion; the status
        /// bar animation runs while this folder holds any file.
        /// </summary>
        private string sRutaDirectorioAnimacionGenexus =
            System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Desarrollos Informáticos ZALVOVEX\Orathor\Animacion\";
        private string sRutaDirectorioAnimaciones = Application.StartupPath + @"\Animaciones";
        private ErrorProvider objErrorProviderComboEmpresa;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor searchTextBox;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton searchButton;
        private DockableWindow dockableWindow2;
        private System.Windows.Forms.ComboBox modulosComboBox;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.Button execButton;
        /// <summary>
        /// Search index filled by aplicarSeguridad. The key is level + "?" + tag for each permitted
        /// leaf option and the value is its display text. buscarVentanas splits the key on '?' and
        /// keeps only the first two parts, so a tag containing '?' would be cut at that character.
        /// </summary>
        private Hashtable enabledOptions = new Hashtable();
        /// <summary>
        /// Maps each XML level string to its left-menu object: an UltraTree for a module root and
        /// an UltraTreeNode for any deeper level. aplicarSeguridadNodo removes the keys of hidden
        /// leaves, and getNomModulo reads the root entries.
        /// </summary>
        private Hashtable menuOptionsHashLeft = new Hashtable();
        /// <summary>
        /// Uses the same level keys as menuOptionsHashLeft but maps them to ToolStripMenuItem
        /// entries of the top menu. Entries are never removed, even for items that end up hidden.
        /// </summary>
        private Hashtable menuOptionsHashTop = new Hashtable();
        private Hashtable objHashtableProcesos = new Hashtable();
        /// <summary>
        /// Maps each module key to its untranslated XML text. crearModuloLeft stores only the first
        /// text per key, and grabarLayout2 uses it to restore group captions.
        /// </summary>
        private Hashtable diccTextoGroups = new Hashtable();
        /// <summary>
        /// Starts true, and while true AsignarNuevoArbolActivo does not redraw the background. The
        /// background is still set by InicializarAparienciaGlobal and by the resize handlers.
        /// </summary>
        private bool bSinFondo = true;

        /// <summary>
        /// Module whose background setFondoActual draws; starts at Principal and is changed only by
        /// AsignarNuevoArbolActivo.
        /// </summary>
        private EnumTipoFondo enumFondoActual = EnumTipoFondo.Principal;
        /// <summary>
        /// True while a report node is being deleted, so the reports selection handlers skip
        /// rebuilding the context menu during that deletion.
        /// </summary>
        private bool bDesactivarEventoSeleccionNodo = false;
        /// <summary>
        /// One background kind per module. CRM and Workflow have no value of their own and are
        /// mapped to GestionComercial in AsignarNuevoArbolActivo.
        /// </summary>
        private enum EnumTipoFondo
        {
            Principal = 0,
            Seguridad = 1,
            Comunes = 2,
            Terceros = 3,
            Contabilidad = 4,
            Cartera = 5,
            Facturacion = 6,
            ImputacionCostos = 7,
            Promotora = 8,
            PresupuestosPromotora = 9,
            Gestion = 10,
            GestionComercial = 11,
            PresupuestosObra = 12,
            Informes = 13
        }
        private ZalvovexUltraTree objUltraTreeInformes = null;
        /// <summary>
        /// Report loader bound to objUltraTreeInformes. It is created in
        /// InicializarAparienciaGlobal, so any report mouse event before that finds it null.
        /// </summary>
        private GeneradorInformes.LogicaNegocio.Arbol objArbolInformes = null;
        /// <summary>
        /// Service for per-user menu positions and role loading. It is created in the constructor
        /// after InitializeComponent and before any menu is built.
        /// </summary>
        private ICore coreFactory = null;
        private MenuStrip mainMenu;
        private ZalvovexWinGrid formsWinGrid;
        /// <summary>
        /// Module key captured by a right mouse down on an explorer group or a top module item. The
        /// context menu's Opening handler consumes it and clears it.
        /// </summary>
        private string moduloClicked = String.Empty;
        /// <summary>
        /// Module that the position context menu was last opened for. clickConfigMenu writes the
        /// user's choice for this module and then clears it.
        /// </summary>
        private string prevModuloClicked = String.Empty;
        private ContextMenuStrip objContextMenuStrip_menuConfig;
        private ToolStripMenuItem objToolStripMenuItem_up;
        private ToolStripMenuItem objToolStripMenuItem_left;
        /// <summary>
        /// UI-thread timer with a 60000 ms interval, started on Load. It does nothing until
        /// bControlKickUsuario is set, then drives the warning and the forced exit.
        /// </summary>
        private System.Windows.Forms.Timer objTimerKickUsuarios;
        private WindowDockingArea windowDockingArea1;
        /// <summary>
        /// Roles of the logged-in user. Left null for the internal user, who skips every permission
        /// check, so each role loop is reached only after usuarioDISHM returns false.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;

        /// <summary>
        /// Tag stored on each top-menu option: Key holds the XML level string and Value the option
        /// tag, which is "SubMenu" for an intermediate menu. Hidden items get ("-1","-1") as a
        /// marker, and sonHijosInvisibles reads that marker.
        /// </summary>
        private class ItemTag {
            private string key;
            private string value;

            public ItemTag(string key, string value) {
                this.key    = key;
                this.value  = value;
            }

            public string Key {
                get { return this.key; }
                set { this.key = value; }
            }

            public string Value {
                get { return this.value; }
                set { this.value = value; }
            }
        }
        /// <summary>
        /// Decrypts the text, tag and position attributes of menu XML entries marked
        /// encrypted="true".
        /// </summary>
        private VelvoRia.Config.Encrypters.IEncrypter defaultEncrypter;
        /// <summary>
        /// Builds the controls and wires the status bar events, but loads no menus;
        /// InicializarEstructuras must be called afterwards. Any exception here shows a
        /// FormException dialog and asks the application to exit.
        /// </summary>
        public FormMenuPrincipal()
        {
            try
            {
                // Lets the company combo accept typed text as well as choices from its list.
                objZalvovexComboEditorEmpresa.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
                defaultEncrypter = new VelvoRia.Config.Encrypters.Encrypter();
                if (instance == null)
                {
                    // Runs the translation pass only while no instance has been published yet, so
                    // only the first construction does it.
                    Regionalizar.recorrerControles(this, "todas", VelvoRia.LogicaNegocio.DatosUser.Idioma);
                }

                // Must come before initFormsWinGrid and the ErrorProvider calls below, because
                // they use controls that InitializeComponent creates.
                InitializeComponent();

                // Adds the columns Módulo, Descripción and Id in that order. buscarVentanas writes
                // them by index 0, 1 and 2, and executeSelected reads index 0 and 2.
                initFormsWinGrid();
                inicializarAparienciaWinGrid(formsWinGrid);

                this.coreFactory = VelvoRia.Core.CoreFactory.createCore();

                objErrorProviderComboEmpresa.SetIconAlignment(objZalvovexComboEditorEmpresa, ErrorIconAlignment.MiddleRight);
                objErrorProviderComboEmpresa.SetIconPadding(objZalvovexComboEditorEmpresa, 2);
                // These handlers are wired here because the status bar buttons and combo are field
                // initializers; InicializarEstructuras puts them into their panels later.
                objZalvovexComboEditorEmpresa.ValueChanged += new System.EventHandler(objZalvovexComboEditorEmpresa_ValueChanged);
                objZalvovexButtonRoboHelp.Click += new System.EventHandler(objZalvovexButtonRoboHelp_Click);
                objZalvovexButtonWebIncidencias.Click += new System.EventHandler(objZalvovexButtonWebIncidencias_Click);
                objZalvovexButtonAboutBox.Click += new System.EventHandler(objZalvovexButtonAboutBox_Click);
                searchTextBox.Focus();

                // Reached only when every step above succeeded, so a failed construction never
                // replaces the published instance.
                instance = this;

                String diagnosticsPath =  VelvoRia.Config.Configuration.DefaultPath + "\\CrearRoles.dat";
            }
            catch (Exception exception)
            {
                FormException objFormExcpcion = new FormException(exception);
                objFormExcpcion.ShowDialog();
                Application.Exit();
            }
        }

        /// <summary>
        /// Returns the instance field as it is, which is null before the first successful
        /// construction.
        /// </summary>
        public static FormMenuPrincipal getInstance()
        {
            return instance;
        }

        #region InitializeComponent

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>

        private void InitializeComponent()
        {
            // Declaraciones
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane2 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("f4ea2726-e208-47e6-b946-0dc77995072d"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("4442e2d1-5df3-493a-9637-8deea0f22277"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("f4ea2726-e208-47e6-b946-0dc77995072d"), -1);
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("2896284e-6f8a-4c21-841d-ecf9959a574d"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("f4ea2726-e208-47e6-b946-0dc77995072d"), -1);
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel5 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel6 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMenuPrincipal));

            this.objUltraExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.objContextMenuStrip_menuConfig = new ContextMenuStrip(components);
            this.objToolStripMenuItem_up = new ToolStripMenuItem();
            this.objToolStripMenuItem_left = new ToolStripMenuItem();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.formsWinGrid = new WelriTor.ZalvovexWinGrid();
            this.execButton = new System.Windows.Forms.Button();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.modulosComboBox = new System.Windows.Forms.ComboBox();
            this.searchTextBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.searchButton = new Infragistics.Win.Misc.UltraButton();
            this.objUltraDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._FormMenuPrincipalUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FormMenuPrincipalUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FormMenuPrincipalUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FormMenuPrincipalUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FormMenuPrincipalAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.ultraStatusBar1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.objZalvovexStatusBar_Principal = new WelriTor.ZalvovexStatusBar();
            this.objErrorProviderComboEmpresa = new ErrorProvider(this.components);
            this.ultraTabbedMdiManager1 = new Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager(this.components);
            this.mainMenu = new MenuStrip();
            this.objTimerKickUsuarios = new System.Windows.Forms.Timer(this.components);
            this.windowDockingArea1 = new WindowDockingArea();
            ((System.ComponentModel.ISupportInitialize)(this.objUltraExplorerBar)).BeginInit();
            this.objContextMenuStrip_menuConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formsWinGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objUltraDockManager)).BeginInit();
            this.dockableWindow1.SuspendLayout();
            this.dockableWindow2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).BeginInit();
            this.windowDockingArea1.SuspendLayout();
            this.SuspendLayout();
            // 
            // objUltraExplorerBar
            // 
            this.objUltraExplorerBar.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.objUltraExplorerBar.ColumnCount = 2;
            this.objUltraExplorerBar.ContextMenuStrip = this.objContextMenuStrip_menuConfig;
            this.objUltraExplorerBar.Location = new System.Drawing.Point(0, 18);
            this.objUltraExplorerBar.Name = "objUltraExplorerBar";
            this.objUltraExplorerBar.Size = new System.Drawing.Size(260, 549);
            this.objUltraExplorerBar.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
            this.objUltraExplorerBar.TabIndex = 0;
            this.objUltraExplorerBar.GroupClick += (Infragistics.Win.UltraWinExplorerBar.GroupClickEventHandler)((object sender, Infragistics.Win.UltraWinExplorerBar.GroupEventArgs e) =>
            {
                this.objUltraExplorerBar_GroupClick(sender, e);
            });
            this.objUltraExplorerBar.NavigationContextMenuInitializing += (Infragistics.Win.UltraWinExplorerBar.NavigationContextMenuInitializingEventHandler)((object sender, Infragistics.Win.UltraWinExplorerBar.CancelableNavigationContextMenuInitializingEventArgs e) =>
            {
                this.objUltraExplorerBar_NavigationContextMenuInitializing(sender, e);
            });
            this.objUltraExplorerBar.MouseDown += (MouseEventHandler)((object sender, MouseEventArgs e) =>
            {
                this.objUltraExplorerBar_MouseDown(sender, e);
            });
            // 
            // objContextMenuStrip_menuConfig
            // 
            this.objContextMenuStrip_menuConfig.Items.AddRange(new ToolStripItem[] {
            this.objToolStripMenuItem_up,
            this.objToolStripMenuItem_left});
            this.objContextMenuStrip_menuConfig.Name = "objContextMenuStrip_menuConfig";
            this.objContextMenuStrip_menuConfig.ShowCheckMargin = true;
            this.objContextMenuStrip_menuConfig.Size = new System.Drawing.Size(182, 48);
            this.objContextMenuStrip_menuConfig.Opening += (CancelEventHandler)((object sender, System.ComponentModel.CancelEventArgs e) =>
            {
                this.objContextMenuStrip_menuConfig_Opening(sender, e);
            });
            // 
            // objToolStripMenuItem_up
            // 
            this.objToolStripMenuItem_up.CheckOnClick = true;
            this.objToolStripMenuItem_up.Name = "objToolStripMenuItem_up";
            this.objToolStripMenuItem_up.Size = new System.Drawing.Size(181, 22);
            this.objToolStripMenuItem_up.Text = "Menú Superior";
            this.objToolStripMenuItem_up.Click += (EventHandler)((object sender, EventArgs e) =>
            {
                this.objToolStripMenuItem_ConfigMenu_Click(sender, e);
            });
            // 
            // objToolStripMenuItem_left
            // 
            this.objToolStripMenuItem_left.CheckOnClick = true;
            this.objToolStripMenuItem_left.Name = "objToolStripMenuItem_left";
            this.objToolStripMenuItem_left.Size = new System.Drawing.Size(181, 22);
            this.objToolStripMenuItem_left.Text = "Menú Izquierdo";
            this.objToolStripMenuItem_left.Click += (EventHandler)((object sender, EventArgs e) =>
            {
                this.objToolStripMenuItem_ConfigMenu_Click(sender, e);
            });
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.ultraGroupBox1.Controls.Add(this.formsWinGrid);
            this.ultraGroupBox1.Controls.Add(this.execButton);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.modulosComboBox);
            this.ultraGroupBox1.Controls.Add(this.searchTextBox);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.searchButton);
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 18);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(298, 549);
            this.ultraGroupBox1.TabIndex = 0;
            // 
            // formsWinGrid
            // 
            this.formsWinGrid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.formsWinGrid.Clave = false;
            this.formsWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.formsWinGrid.DisplayLayout.Appearance = appearance2;
            this.formsWinGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.formsWinGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.formsWinGrid.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.formsWinGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.formsWinGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.formsWinGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.formsWinGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.formsWinGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.formsWinGrid.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.formsWinGrid.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.formsWinGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.formsWinGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.formsWinGrid.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.formsWinGrid.DisplayLayout.Override.CellAppearance = appearance9;
            this.formsWinGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.formsWinGrid.DisplayLayout.Override.CellPadding = 0;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance13.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this.formsWinGrid.DisplayLayout.Override.GroupByRowAppearance = appearance13;
            appearance16.TextHAlignAsString = "Left";
            this.formsWinGrid.DisplayLayout.Override.HeaderAppearance = appearance16;
            this.formsWinGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.formsWinGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            this.formsWinGrid.DisplayLayout.Override.RowAppearance = appearance20;
            this.formsWinGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.formsWinGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.formsWinGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.formsWinGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.formsWinGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.formsWinGrid.EventCounter = 0;
            this.formsWinGrid.Location = new System.Drawing.Point(7, 116);
            this.formsWinGrid.ModificableDiseño = true;
            this.formsWinGrid.ModificableHabilitado = true;
            this.formsWinGrid.ModificableVisible = true;
            this.formsWinGrid.Name = "formsWinGrid";
            this.formsWinGrid.ZalvovexVisible = true;
            this.formsWinGrid.Size = new System.Drawing.Size(284, 398);
            this.formsWinGrid.SoloLectura = false;
            this.formsWinGrid.TabIndex = 6;
            this.formsWinGrid.Text = "zalvovexWinGrid1";
            this.formsWinGrid.DoubleClickRow += (Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler)((object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e) =>
            {
                this.formsWinGrid_DoubleClickRow(sender, e);
            });
            // 
            // execButton
            // 
            this.execButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.execButton.Location = new System.Drawing.Point(217, 520);
            this.execButton.Name = "execButton";
            this.execButton.Size = new System.Drawing.Size(75, 23);
            this.execButton.TabIndex = 4;
            this.execButton.Text = "Ejecutar";
            this.execButton.UseVisualStyleBackColor = true;
            this.execButton.Click += (EventHandler)((object sender, EventArgs e) =>
            {
                execButton_Click(sender, e);
            });
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(14, 64);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(45, 23);
            this.ultraLabel2.TabIndex = 5;
            this.ultraLabel2.Text = "Módulo";
            // 
            // modulosComboBox
            // 
            this.modulosComboBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.modulosComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.modulosComboBox.FormattingEnabled = true;
            this.modulosComboBox.Location = new System.Drawing.Point(65, 61);
            this.modulosComboBox.Name = "modulosComboBox";
            this.modulosComboBox.Size = new System.Drawing.Size(121, 21);
            this.modulosComboBox.TabIndex = 1;
            // 
            // searchTextBox
            // 
            this.searchTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.searchTextBox.Location = new System.Drawing.Point(66, 29);
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.Size = new System.Drawing.Size(216, 21);
            this.searchTextBox.TabIndex = 0;
            this.searchTextBox.KeyDown += (KeyEventHandler)((object sender, KeyEventArgs e) =>
            {
                this.searchTextBox_KeyDown(sender, e);
            });
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(14, 32);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(40, 23);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "Buscar";
            // 
            // searchButton
            // 
            this.searchButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.searchButton.Location = new System.Drawing.Point(217, 87);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(75, 23);
            this.searchButton.TabIndex = 2;
            this.searchButton.Text = "Buscar";
            this.searchButton.Click += (EventHandler)((object sender, EventArgs e) =>
            {
                this.searchButton_Click(sender, e);
            });
            // 
            // objUltraDockManager
            // 
            dockAreaPane2.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockableControlPane1.Control = this.objUltraExplorerBar;
            dockableControlPane1.FlyoutSize = new System.Drawing.Size(247, -1);
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(0, 0, 312, 712);
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            dockableControlPane1.Text = "Módulos";
            dockableControlPane2.Control = this.ultraGroupBox1;
            dockableControlPane2.FlyoutSize = new System.Drawing.Size(342, -1);
            dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(435, 99, 200, 110);
            dockableControlPane2.Size = new System.Drawing.Size(100, 100);
            dockableControlPane2.Text = "Búsqueda";
            dockAreaPane2.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1,
            dockableControlPane2});
            dockAreaPane2.Size = new System.Drawing.Size(260, 589);
            this.objUltraDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane2});
            this.objUltraDockManager.HostControl = this;
            this.objUltraDockManager.ShowCloseButton = false;
            // 
            // _FormMenuPrincipalUnpinnedTabAreaLeft
            // 
            this._FormMenuPrincipalUnpinnedTabAreaLeft.Dock = DockStyle.Left;
            this._FormMenuPrincipalUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._FormMenuPrincipalUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 4);
            this._FormMenuPrincipalUnpinnedTabAreaLeft.Name = "_FormMenuPrincipalUnpinnedTabAreaLeft";
            this._FormMenuPrincipalUnpinnedTabAreaLeft.Owner = this.objUltraDockManager;
            this._FormMenuPrincipalUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 589);
            this._FormMenuPrincipalUnpinnedTabAreaLeft.TabIndex = 6;
            // 
            // _FormMenuPrincipalUnpinnedTabAreaRight
            // 
            this._FormMenuPrincipalUnpinnedTabAreaRight.Dock = DockStyle.Right;
            this._FormMenuPrincipalUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._FormMenuPrincipalUnpinnedTabAreaRight.Location = new System.Drawing.Point(982, 4);
            this._FormMenuPrincipalUnpinnedTabAreaRight.Name = "_FormMenuPrincipalUnpinnedTabAreaRight";
            this._FormMenuPrincipalUnpinnedTabAreaRight.Owner = this.objUltraDockManager;
            this._FormMenuPrincipalUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 589);
            this._FormMenuPrincipalUnpinnedTabAreaRight.TabIndex = 7;
            // 
            // _FormMenuPrincipalUnpinnedTabAreaTop
            // 
            this._FormMenuPrincipalUnpinnedTabAreaTop.Dock = DockStyle.Top;
            this._FormMenuPrincipalUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._FormMenuPrincipalUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 4);
            this._FormMenuPrincipalUnpinnedTabAreaTop.Name = "_FormMenuPrincipalUnpinnedTabAreaTop";
            this._FormMenuPrincipalUnpinnedTabAreaTop.Owner = this.objUltraDockManager;
            this._FormMenuPrincipalUnpinnedTabAreaTop.Size = new System.Drawing.Size(982, 0);
            this._FormMenuPrincipalUnpinnedTabAreaTop.TabIndex = 8;
            // 
            // _FormMenuPrincipalUnpinnedTabAreaBottom
            // 
            this._FormMenuPrincipalUnpinnedTabAreaBottom.Dock = DockStyle.Bottom;
            this._FormMenuPrincipalUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._FormMenuPrincipalUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 593);
            this._FormMenuPrincipalUnpinnedTabAreaBottom.Name = "_FormMenuPrincipalUnpinnedTabAreaBottom";
            this._FormMenuPrincipalUnpinnedTabAreaBottom.Owner = this.objUltraDockManager;
            this._FormMenuPrincipalUnpinnedTabAreaBottom.Size = new System.Drawing.Size(982, 0);
            this._FormMenuPrincipalUnpinnedTabAreaBottom.TabIndex = 9;
            // 
            // _FormMenuPrincipalAutoHideControl
            // 
            this._FormMenuPrincipalAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._FormMenuPrincipalAutoHideControl.Location = new System.Drawing.Point(21, 4);
            this._FormMenuPrincipalAutoHideControl.Name = "_FormMenuPrincipalAutoHideControl";
            this._FormMenuPrincipalAutoHideControl.Owner = this.objUltraDockManager;
            this._FormMenuPrincipalAutoHideControl.Size = new System.Drawing.Size(252, 589);
            this._FormMenuPrincipalAutoHideControl.TabIndex = 10;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.ultraStatusBar1);
            this.dockableWindow1.Controls.Add(this.objUltraExplorerBar);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.objUltraDockManager;
            this.dockableWindow1.Size = new System.Drawing.Size(260, 569);
            this.dockableWindow1.TabIndex = 30;
            // 
            // ultraStatusBar1
            // 
            this.ultraStatusBar1.Location = new System.Drawing.Point(0, 0);
            this.ultraStatusBar1.Name = "ultraStatusBar1";
            this.ultraStatusBar1.Size = new System.Drawing.Size(0, 0);
            this.ultraStatusBar1.TabIndex = 1;
            this.ultraStatusBar1.Text = "ultraStatusBar1";
            // 
            // dockableWindow2
            // 
            this.dockableWindow2.Controls.Add(this.ultraGroupBox1);
            this.dockableWindow2.Location = new System.Drawing.Point(-10000, 0);
            this.dockableWindow2.Name = "dockableWindow2";
            this.dockableWindow2.Owner = this.objUltraDockManager;
            this.dockableWindow2.Size = new System.Drawing.Size(298, 569);
            this.dockableWindow2.TabIndex = 31;
            // 
            // objZalvovexStatusBar_Principal
            // 
            this.objZalvovexStatusBar_Principal.Clave = false;
            this.objZalvovexStatusBar_Principal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexStatusBar_Principal.Location = new System.Drawing.Point(0, 593);
            this.objZalvovexStatusBar_Principal.ModificableDiseño = true;
            this.objZalvovexStatusBar_Principal.ModificableHabilitado = true;
            this.objZalvovexStatusBar_Principal.ModificableVisible = true;
            this.objZalvovexStatusBar_Principal.Name = "objZalvovexStatusBar_Principal";
            ultraStatusPanel3.Key = "objComboBoxEmpresa";
            ultraStatusPanel3.MarqueeInfo.MarqueeDirection = Infragistics.Win.UltraWinStatusBar.Direction.Left;
            ultraStatusPanel3.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Control;
            ultraStatusPanel3.Width = 290;
            ultraStatusPanel4.Key = "objAnimationControl";
            ultraStatusPanel4.MarqueeInfo.MarqueeDirection = Infragistics.Win.UltraWinStatusBar.Direction.Left;
            ultraStatusPanel4.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Control;
            ultraStatusPanel4.Width = 250;
            ultraStatusPanel1.Key = "objLabelVersion";
            appearance10.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance10.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraStatusPanel5.Appearance = appearance10;
            ultraStatusPanel5.Key = "objZalvovexButtonRoboHelp";
            ultraStatusPanel5.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Control;
            ultraStatusPanel5.ToolTipText = "Ayuda";
            ultraStatusPanel5.Width = 25;
            appearance19.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance19.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraStatusPanel2.Appearance = appearance19;
            ultraStatusPanel2.Key = "objZalvovexButtonWebIncidencias";
            ultraStatusPanel2.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Control;
            ultraStatusPanel2.ToolTipText = "Web de incidencias";
            ultraStatusPanel2.Width = 25;
            ultraStatusPanel6.Key = "objZalvovexButtonAboutBox";
            ultraStatusPanel6.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Control;
            ultraStatusPanel6.ToolTipText = "Acerca de Microsoft® Visual Studio® 2005";
            ultraStatusPanel6.Width = 25;
            this.objZalvovexStatusBar_Principal.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel3,
            ultraStatusPanel4,
            ultraStatusPanel1,
            ultraStatusPanel5,
            ultraStatusPanel2,
            ultraStatusPanel6});
            this.objZalvovexStatusBar_Principal.ZalvovexVisible = true;
            this.objZalvovexStatusBar_Principal.Size = new System.Drawing.Size(982, 23);
            this.objZalvovexStatusBar_Principal.SoloLectura = false;
            this.objZalvovexStatusBar_Principal.TabIndex = 21;
            // 
            // objErrorProviderComboEmpresa
            // 
            this.objErrorProviderComboEmpresa.ContainerControl = this;
            // 
            // ultraTabbedMdiManager1
            // 
            this.ultraTabbedMdiManager1.MdiParent = this;
            // 
            // mainMenu
            // 
            this.mainMenu.ContextMenuStrip = this.objContextMenuStrip_menuConfig;
            this.mainMenu.LayoutStyle = ToolStripLayoutStyle.Flow;
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(982, 4);
            this.mainMenu.TabIndex = 26;
            this.mainMenu.Text = "menuStrip1";
            // 
            // objTimerKickUsuarios
            // 
            this.objTimerKickUsuarios.Interval = 60000;
            this.objTimerKickUsuarios.Tick += (EventHandler)((object sender, EventArgs e) =>
            {
                this.objTimerKickUsuarios_Tick(sender, e);
            });
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow2);
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.windowDockingArea1.Dock = DockStyle.Left;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 4);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.objUltraDockManager;
            this.windowDockingArea1.Size = new System.Drawing.Size(265, 589);
            this.windowDockingArea1.TabIndex = 28;
            // 
            // FormMenuPrincipal
            // 
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(982, 616);
            this.Controls.Add(this._FormMenuPrincipalAutoHideControl);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._FormMenuPrincipalUnpinnedTabAreaTop);
            this.Controls.Add(this._FormMenuPrincipalUnpinnedTabAreaBottom);
            this.Controls.Add(this._FormMenuPrincipalUnpinnedTabAreaRight);
            this.Controls.Add(this._FormMenuPrincipalUnpinnedTabAreaLeft);
            this.Controls.Add(this.mainMenu);
            this.Controls.Add(this.objZalvovexStatusBar_Principal);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mainMenu;
            this.Name = "FormMenuPrincipal";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = " Orathor";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormMenuPrincipal_Load);
            this.Closed += new System.EventHandler(this.FormMenuPrincipal_Closed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMenuPrincipal_Nuevo_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.objUltraExplorerBar)).EndInit();
            this.objContextMenuStrip_menuConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formsWinGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objUltraDockManager)).EndInit();
            this.dockableWindow1.ResumeLayout(false);
            this.dockableWindow2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion InitializeComponent

        /// <summary>
        /// Disposes the component container, which holds the dock manager, error provider, tabbed
        /// MDI manager, kick timer and context menu, before the base Form cleanup. Module trees
        /// created at runtime are child controls of the explorer bar and are released with the
        /// form's control tree.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Funciones Privadas
       
        /// <summary>
        /// Leemos del fichero leftMenu.xml
        /// </summary>
        private void readLeftMenuFromXML()
        {
            // The path comes from Configuration. A missing file raises FileNotFoundException,
            // which InicializarEstructuras catches, shows in a dialog and turns into a false
            // result.
            string sMenuPath = Configuration.getLeftMenuPath();
            if (File.Exists(sMenuPath)) {
                try {
                    XmlDocument xmlDocument = new XmlDocument();
                    // A null resolver stops XmlDocument from fetching external DTDs or entities
                    // while loading the menu file.
                    xmlDocument.XmlResolver = null;
                    xmlDocument.Load(sMenuPath);
                    XmlElement root = xmlDocument.DocumentElement;
                    XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDocument.NameTable);
                    // The namespace manager is created empty and passed along; readXmlSetting does
                    // not use it for its lookups.
                    readXmlSetting(root, nsmgr);
                } catch (Exception exception) {
                    throw exception;
                }
            } else {
                throw new FileNotFoundException("El archivo <leftMenu.xml> no existe!");
            }
        }

        /// <summary>
        /// Crea los módulos y opciones de los menús izquierdo y superior a partir del XML
        /// </summary>
        private void readXmlSetting(XmlNode root, XmlNamespaceManager nsmgr)
        {
            // Every child element needs the encrypted, level, text and tag attributes; a missing
            // one yields null and the following InnerText call throws, which aborts the whole
            // menu. Parents must appear before their children, because a child looks up its parent
            // key at the moment it is read.
            try {
                modulosComboBox.Items.Clear();
                modulosComboBox.Items.Add("Todos");
                modulosComboBox.SelectedIndex = 0;

                foreach (XmlNode node in root.ChildNodes) {
                    // Comments, whitespace and other non-element nodes between entries are
                    // ignored.
                    if (!node.NodeType.Equals(XmlNodeType.Element)) {
                        continue;
                    }

                    string encriptado = node.Attributes["encrypted"].InnerText;
                    string texto = " ";
                    string level = node.Attributes["level"].InnerText;
                    string tag = String.Empty;
                    string posicion = String.Empty;

                    // Entries with debug="true" are built only when Configuration.DevelopmentMode
                    // is on.
                    if (node.Attributes["debug"] != null) {
                        string debug = node.Attributes["debug"].InnerText;
                        if (!Configuration.DevelopmentMode && debug.Equals("true")) {
                            continue;
                        }
                    }
                    // An entry with internal="true" is skipped only when all three conditions
                    // hold: InternalUsage is off, the value is "true", and usuarioDISHM returns
                    // true.
                    if (node.Attributes["internal"] != null) {
                        string interno = node.Attributes["internal"].InnerText;
                        if (!Configuration.InternalUsage && interno.Equals("true") && usuarioDISHM()) {
                            continue;
                        }
                    }

                    // Only the literal "true" counts as encrypted. An empty encrypted tag is left
                    // empty rather than decrypted, while position is decrypted whenever the
                    // attribute is present.
                    if (encriptado.Equals("true")) {
                        texto = defaultEncrypter.DecryptString(node.Attributes["text"].InnerText, null);
                        if (node.Attributes["tag"].InnerText.Length > 0) {
                            tag = defaultEncrypter.DecryptString(node.Attributes["tag"].InnerText, null);
                        }
                        if (node.Attributes["position"] != null) {
                            posicion = defaultEncrypter.DecryptString(node.Attributes["position"].InnerText, null);
                        }
                    } else {
                        texto = node.Attributes["text"].InnerText;
                        tag = node.Attributes["tag"].InnerText;
                        if (node.Attributes["position"] != null) {
                            posicion = node.Attributes["position"].InnerText;
                        }
                    }

                    // A level containing a dot is a child entry. For example, "3.2.1" gives
                    // parentKey "3.2" through LastIndexOf('.'), while a level without a dot, such
                    // as "3", is a module root handled in the else branch.
                    if (level.IndexOfAny(".".ToCharArray()) > -1) {
                        string parentKey = level.Substring(0, level.LastIndexOf('.'));
                        UltraTreeNode nodoLeft = crearNodoMenuLeft(Regionalizar.traducirTexto(texto), level, tag);
                        // Hashtable.Add throws on a repeated key, so each level must be unique in
                        // the file. The entry goes into both maps even when its parent exists in
                        // only one of them.
                        menuOptionsHashLeft.Add(level, nodoLeft);
                        ToolStripMenuItem itemTop = crearNodoMenuTop(Regionalizar.traducirTexto(texto), level, tag);
                        menuOptionsHashTop.Add(level, itemTop);

                        // This message appears when the parent is in neither map. Processing
                        // continues and the entry is simply left unattached.
                        if (!menuOptionsHashLeft.ContainsKey(parentKey) && !menuOptionsHashTop.ContainsKey(parentKey)) {
                            Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Mal formato del XML: parent no existe -> " + parentKey.ToString());
                        }

                        // The Hashtable indexer returns null for a missing key. A child of a
                        // module that was placed only in the top menu therefore gets no left node.
                        object parentLeft = menuOptionsHashLeft[parentKey];
                        if (parentLeft != null) {
                            if (tag.Equals("SubMenu")) {
                                // Exact type test: a module root is an UltraTree and receives the
                                // node at its top level, while any deeper parent is an
                                // UltraTreeNode.
                                if (parentLeft.GetType().Equals(typeof(UltraTree))) {
                                    ((UltraTree) parentLeft).Nodes.Add(nodoLeft);
                                } else {
                                    ((UltraTreeNode) parentLeft).Nodes.Add(nodoLeft);
                                }
                            } else if (parentLeft is UltraTree) {
                                ((UltraTree) parentLeft).Nodes.Add(nodoLeft);
                            } else {
                                ((UltraTreeNode) parentLeft).Nodes.Add(nodoLeft);
                            }
                        }

                        // The child's Name is prefixed with its parent's name chain. For example,
                        // parent "Contabilidad" and child text "Balance" give
                        // "Contabilidad#Balance", and item_Click later takes the segment before
                        // the first '#' as the module.
                        object parentTop = menuOptionsHashTop[parentKey];
                        if (parentTop != null && parentTop.GetType().Equals(typeof(ToolStripMenuItem))) {
                            itemTop.Name = ((ToolStripMenuItem) parentTop).Name + "#" + itemTop.Name;
                            ((ToolStripMenuItem) parentTop).DropDownItems.Add(itemTop);
                        }
                    } else {
                        // A stored per-user value of "L", "T" or "B" overrides the XML position
                        // attribute, and an empty result falls back to the XML values "left",
                        // "top" or "both". A root that matches no position builds nothing, and its
                        // children are then left unattached.
                        string posicionUsuario = coreFactory.getPosicionMenu(BrariTor.DatosUserGeneral.Nombre, node.Name);
                        if (!posicionUsuario.Equals(String.Empty)) {
                            if (posicionUsuario.Equals("L") || posicionUsuario.Equals("B")) {
                                UltraTree ultraTree = crearModuloLeft(node.Name, texto, true);
                                menuOptionsHashLeft.Add(level, ultraTree);
                            }
                            if (posicionUsuario.Equals("T") || posicionUsuario.Equals("B")) {
                                ToolStripMenuItem item = crearModuloTop(node.Name, texto);
                                menuOptionsHashTop.Add(level, item);
                            }
                        } else {
                            if (posicion.Equals("left") || posicion.Equals("both")) {
                                UltraTree ultraTree = crearModuloLeft(node.Name, texto, true);
                                menuOptionsHashLeft.Add(level, ultraTree);
                            }
                            if (posicion.Equals("top") || posicion.Equals("both")) {
                                ToolStripMenuItem item = crearModuloTop(node.Name, texto);
                                menuOptionsHashTop.Add(level, item);
                            }
                        }

                        // Every root module name goes into the search filter, even when the module
                        // got no menu because no position matched.
                        if (!modulosComboBox.Items.Contains(node.Name)) {
                            modulosComboBox.Items.Add(node.Name);
                        }
                    }
                }
            } catch (Exception exception) {
                throw exception;
            }
        }

        /// <summary>
        /// Crea el grupo del módulo en el menú izquierdo con su árbol
        /// </summary>
        private UltraTree crearModuloLeft(string value, string text, bool visible)
        {
            // Only the first text per module key is kept; this is the untranslated XML text that
            // grabarLayout2 later restores.
            if (!diccTextoGroups.Contains(value)) {
                diccTextoGroups.Add(value, text);
            }

            UltraExplorerBarContainerControl containerControl = new UltraExplorerBarContainerControl();
            UltraTree ultraTree = new UltraTree();
            containerControl.Controls.Add(ultraTree);
            // The container starts off-screen; the explorer bar positions it when its group is
            // shown.
            containerControl.Location = new System.Drawing.Point(-10000, -10000);
            // The names "ultraExplorerBarContainerControl" + key and "objUltraTree" + key are
            // rebuilt by getUltraTree and by the tree mouse handlers to find the tree, so renaming
            // either one breaks those lookups.
            containerControl.Name = "ultraExplorerBarContainerControl" + value;
            containerControl.Size = new System.Drawing.Size(245, 146);
            containerControl.TabIndex = 0;
            containerControl.Visible = visible;

            ultraTree.Dock = DockStyle.Fill;
            ultraTree.Location = new System.Drawing.Point(0, 0);
            ultraTree.Name = "objUltraTree" + value;
            // The module key stored in Tag is what getNomModulo returns for search results and
            // what aplicarSeguridad compares with "Informes".
            ultraTree.Tag = value;
            ultraTree.Size = new System.Drawing.Size(245, 146);
            ultraTree.TabIndex = 0;
            ultraTree.MouseDown += new MouseEventHandler(objUltraTree_MouseDown);
            ultraTree.MouseUp += new MouseEventHandler(objUltraTree_MouseUp);
            ultraTree.Click += new System.EventHandler(objUltraTree_Click);
            ultraTree.DoubleClick += new System.EventHandler(objUltraTree_DoubleClick);
            ultraTree.Visible = true;

            objUltraExplorerBar.Controls.Add(containerControl);

            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup group = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            group.Container = containerControl;
            group.ItemSettings.SeparatorStyle = Infragistics.Win.UltraWinExplorerBar.SeparatorStyle.None;
            group.Key = value;
            group.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            group.Text = Regionalizar.traducirTexto(text);
            // getImageByModule returns null for an unknown key, which leaves the group header
            // without an icon.
            group.Settings.AppearancesSmall.HeaderAppearance.Image = getImageByModule(value);
            group.Visible = true;
            objUltraExplorerBar.Groups.Add(group);

            return ultraTree;
        }

        /// <summary>
        /// Crea la entrada del módulo en el menú superior
        /// </summary>
        private ToolStripMenuItem crearModuloTop(string value, string text)
        {
            // Both Tag and Name hold the module key. Name starts the '#' chain read by item_Click
            // and is the key that InicializarEstructuras uses with mainMenu.Items.ContainsKey,
            // while Tag is what getNomModulo returns.
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Text = Regionalizar.traducirTexto(text);
            item.Tag = value;
            item.Name = value;
            item.Image = getImageByModule(value);
            // A right-click records this module so the position context menu knows which module it
            // applies to.
            item.MouseDown += new MouseEventHandler(toolStripMenuItem_MouseDown);
            mainMenu.Items.Add(item);
            return item;
        }

        /// <summary>
        /// Crea el grupo de informes con su árbol
        /// </summary>
        private void crearArbolInformes()
        {
            // The reports group is built like a module group but with the fixed key "Informes" and
            // its own mouse and double-click handlers. Its nodes do not come from the menu XML;
            // they are loaded later through GeneradorInformes.
            objUltraTreeInformes = new ZalvovexUltraTree();
            UltraExplorerBarContainerControl containerControl = new UltraExplorerBarContainerControl();
            containerControl.Controls.Add(objUltraTreeInformes);
            containerControl.Location = new System.Drawing.Point(-10000, -10000);
            containerControl.Name = "ultraExplorerBarContainerControlInformes";
            containerControl.Size = new System.Drawing.Size(245, 146);
            containerControl.TabIndex = 0;
            containerControl.Visible = true;

            objUltraTreeInformes.Clave = false;
            objUltraTreeInformes.ColorDeFondo = System.Drawing.Color.Empty;
            objUltraTreeInformes.Dock = DockStyle.Fill;
            objUltraTreeInformes.Location = new System.Drawing.Point(0, 0);
            objUltraTreeInformes.ModificableDiseño = true;
            objUltraTreeInformes.ModificableHabilitado = true;
            objUltraTreeInformes.ModificableVisible = true;
            objUltraTreeInformes.Name = "objUltraTreeInformes";
            objUltraTreeInformes.Tag = "Informes";
            objUltraTreeInformes.ZalvovexVisible = true;
            objUltraTreeInformes.Size = new System.Drawing.Size(245, 146);
            objUltraTreeInformes.SoloLectura = false;
            objUltraTreeInformes.TabIndex = 13;
            objUltraTreeInformes.MouseDown += new MouseEventHandler(objUltraTreeInformes_MouseDown);
            objUltraTreeInformes.DoubleClick += new System.EventHandler(objUltraTreeInformes_DoubleClick);

            objUltraExplorerBar.Controls.Add(containerControl);

            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup group = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            group.Container = containerControl;
            group.ItemSettings.SeparatorStyle = Infragistics.Win.UltraWinExplorerBar.SeparatorStyle.None;
            group.Key = "Informes";
            group.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            group.Text = Regionalizar.traducirTexto("Informes");
            group.Settings.AppearancesSmall.HeaderAppearance.Image = getImageByModule("Informes");
            group.Visible = true;
            objUltraExplorerBar.Groups.Add(group);

            // Each root node of a copy of the tree is cloned and added back with its Tag set to
            // the permission id from getIdInformes, so every root Key must have the "id;domain"
            // form.
            UltraTree copiaArbol = new UltraTree();
            Zalvovex.Interfaces.Arbol.CopiarArbol(objUltraTreeInformes, ref copiaArbol);
            foreach (UltraTreeNode nodo in copiaArbol.Nodes) {
                UltraTreeNode nodoClonado = (UltraTreeNode) nodo.Clone();
                nodoClonado.Tag = getIdInformes(nodoClonado.Key);
                objUltraTreeInformes.Nodes.Add(nodoClonado);
            }
        }

        /// <summary>
        /// Devuelve el icono del módulo
        /// </summary>
        private Image getImageByModule(string value)
        {
            // Only the fifteen keys listed below get an icon; any other key returns null.
            Image image = null;
            switch (value) {
                case "Seguridad":
                    image = Imagenes.GetIconoModuloSeguridad();
                    break;
                case "Comunes":
                    image = Imagenes.GetIconoModuloComunes();
                    break;
                case "Terceros":
                    image = Imagenes.GetIconoModuloTerceros();
                    break;
                case "Contabilidad":
                    image = Imagenes.GetIconoModuloContabilidad();
                    break;
                case "Cartera":
                    image = Imagenes.GetIconoModuloCartera();
                    break;
                case "Facturacion":
                    image = Imagenes.GetIconoModuloFacturacion();
                    break;
                case "ImputacionCostos":
                    image = Imagenes.GetIconoModuloImputacionCostos();
                    break;
                case "Promotora":
                    image = Imagenes.GetIconoModuloPromotora();
                    break;
                case "PresupuestosPromotora":
                    image = Imagenes.GetIconoModuloPresupuestos();
                    break;
                case "Gestion":
                    image = Imagenes.GetIconoModuloGestion();
                    break;
                case "GestionComercial":
                    image = Imagenes.GetIconoModuloGestionComercial();
                    break;
                case "PresupuestosObra":
                    image = Imagenes.GetIconoModuloObras();
                    break;
                case "CRM":
                    image = Imagenes.GetIconoModuloCRM();
                    break;
                case "Informes":
                    image = Imagenes.GetBotonInformes();
                    break;
                case "Workflow":
                    image = Imagenes.GetIconoModuloWorkFlow();
                    break;
            }
            return image;
        }

        private UltraTreeNode crearNodoMenuLeft(string value, string key, string tag)
        {
            // Key is the XML level, which aplicarSeguridadNodo uses both to remove the entry from
            // menuOptionsHashLeft and to build the enabledOptions key. Tag is the option tag that
            // double clicks pass to Loader.execute.
            UltraTreeNode node = new UltraTreeNode(key, value);
            node.Tag = tag;
            return node;
        }

        private ToolStripMenuItem crearNodoMenuTop(string value, string key, string tag)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Text = value;
            item.Tag = new ItemTag(key, tag);
            // Name starts as the display text and gains the parent's name chain when
            // readXmlSetting attaches the item to its parent.
            item.Name = value;
            item.Click += new System.EventHandler(item_Click);
            return item;
        }

        private void item_Click(object sender, EventArgs e)
        {
            try {
                ToolStripMenuItem item = (ToolStripMenuItem) sender;
                if (usuarioConectado()) {
                    // The option tag comes from ItemTag.Value and the module from the first '#'
                    // segment; for example, the Name "Cartera#Listados#Vencidos" gives the module
                    // "Cartera".
                    Loader.execute(((ItemTag) item.Tag).Value, item.Name.Split("#".ToCharArray())[0]);
                }
            } catch (Exception exception) {
                FormException objFormExcpcion = new FormException(exception);
                objFormExcpcion.ShowDialog();
            }
        }

        /// <summary>
        /// Aplica la seguridad sobre el menú izquierdo y el superior
        /// </summary>
        private void aplicarSeguridad()
        {
            // Users without the menu-configuration permission lose the position context menus
            // before any module is hidden.
            if (!tienePermisosConfigurarMenu()) {
                quitarEventosConfigurarMenu();
            }

            for(int i=0; i < objUltraExplorerBar.Groups.Count;i++) {
                // Takes the first control of each group's container as its tree; crearModuloLeft
                // and crearArbolInformes both add the tree as that container's only control.
                Infragistics.Win.UltraWinTree.UltraTree ultraTree = (Infragistics.Win.UltraWinTree.UltraTree) objUltraExplorerBar.Groups[i].Container.Controls[0];
                int iCtaNodesOcutosEnArbol = 0;
                for (int j = 0; j < ultraTree.Nodes.Count; j++) {
                    // The reports tree checks ids derived from node keys, while every other tree
                    // checks node tags.
                    if (!ultraTree.Tag.ToString().Equals("Informes")) {
                        aplicarSeguridadNodo(ultraTree.Nodes[j]);
                    } else {
                        aplicarSeguridadNodoInformes(ultraTree.Nodes[j]);
                    }
                    if (!ultraTree.Nodes[j].Visible) {
                        iCtaNodesOcutosEnArbol++;
                    }
                }
                // A group is hidden when every root node ended invisible, including a group whose
                // tree has no nodes at all, since 0 equals 0.
                if (iCtaNodesOcutosEnArbol == ultraTree.Nodes.Count) {
                    objUltraExplorerBar.Groups[i].Visible = false;    
                }
            }

            //aplica seguridad en el menu superior
            for (int i=0;i < mainMenu.Items.Count; i++) { 
                ToolStripMenuItem item = (ToolStripMenuItem) mainMenu.Items[i];
                // A top module with no children is removed, and i-- makes the loop revisit the
                // same index. For example, with items A (empty) and B, removing A at i=0 moves B
                // to index 0, and i-- followed by i++ checks index 0 again.
                if (item.DropDownItems.Count == 0) { 
                    mainMenu.Items.Remove(item);
                    i--;
                } else {
                    aplicarSeguridad(item);
                    ocultarSubMenusVacios(item);
                }

                // After trimming, a top module whose children all carry the "-1" marker is hidden
                // and disabled.
                if (sonHijosInvisibles(item)) {
                    item.Visible = false;
                    item.Enabled = false;
                }
            }
        }
        /// <summary>
        /// recorre todos lo items del menu dado un toolStripMenuItem aplica seguridad a sus items
        /// </summary>
        /// <param name="itemMainMenu"> Item <see cref="ToolStripMenuItem"/> </param>
        private void aplicarSeguridad(ToolStripMenuItem itemMainMenu) {
            foreach (ToolStripMenuItem itemDropDown in itemMainMenu.DropDownItems) {
                aplicarSeguridadDropDown(itemDropDown);
            }
        }
        /// <summary>
        /// aplica seguridad a los items que tiene el menu dropdown con sus respectivas recursividades
        /// </summary>
        /// <param name="itemDropDown"> Item <see cref="ToolStripMenuItem"/></param>
        private void aplicarSeguridadDropDown(ToolStripMenuItem itemDropDown) {
            // Items tagged "SubMenu" are never checked themselves; only the leaves under them are.
            if (((ItemTag) itemDropDown.Tag).Value.ToString() == "SubMenu") {
                foreach (ToolStripMenuItem item in itemDropDown.DropDownItems) {
                    aplicarSeguridadDropDown(item);
                }
            } else {
                // A denied item is hidden and marked "-1" only when it has no children; a tagged
                // item with children stays visible.
                if (!tienePermisos(((ItemTag) itemDropDown.Tag).Value)) {
                    if (itemDropDown.DropDownItems.Count == 0) {
                        itemDropDown.Visible = false;
                        itemDropDown.Tag = new ItemTag("-1","-1");
                    } 
                } else {
                    // Allowed leaves are added to the search index once, and a repeat is skipped
                    // instead of letting Hashtable.Add throw.
                    if (!enabledOptions.Contains(((ItemTag) itemDropDown.Tag).Key.ToString() + "?" + ((ItemTag) itemDropDown.Tag).Value.ToString())) {
                        enabledOptions.Add(((ItemTag) itemDropDown.Tag).Key.ToString() + "?" + ((ItemTag) itemDropDown.Tag).Value.ToString(), itemDropDown.Text);
                    }

                }
            }
        } 
        /// <summary>
        /// Oculta los submenus que hayan quedado sin enabled
        /// </summary>
        /// <param name="itemMainMenu"> <see cref="ToolStripMenuItem"/> </param>
        private void ocultarSubMenusVacios(ToolStripMenuItem itemMainMenu) { 
            // Walks only the direct SubMenu children of a top module; aplicarInvisibilidadDropDown
            // handles the levels below them.
            foreach (ToolStripMenuItem item in itemMainMenu.DropDownItems) {
                if (item.Enabled && ((ItemTag) item.Tag).Value == "SubMenu") {
                    aplicarInvisibilidadDropDown(item);
                }
            }
        }
        /// <summary>
        /// Oculta los submenus que hayan quedado sin enabled
        /// </summary>
        /// <param name="itemDropDown"> <see cref="ToolStripMenuItem"/> </param>
        private void aplicarInvisibilidadDropDown(ToolStripMenuItem itemDropDown) { 
            // Works children first, so a submenu whose own submenus all became "-1" is marked "-1"
            // too, and the marker moves up one level per recursion.
            if (itemDropDown.Enabled && ((ItemTag) itemDropDown.Tag).Value.ToString() == "SubMenu") {
                foreach (ToolStripMenuItem item in itemDropDown.DropDownItems) {
                    aplicarInvisibilidadDropDown(item);
                }
                if (sonHijosInvisibles ( itemDropDown) ){
                    itemDropDown.Enabled = false;
                    itemDropDown.Visible = false;
                    itemDropDown.Tag = new ItemTag("-1","-1");
                }
            } 
        }
        /// <summary>
        /// Returns true when every child carries the "-1" marker, and also for an item with no
        /// children, because the accumulator starts at true.
        /// </summary>
        private bool sonHijosInvisibles( ToolStripMenuItem itemDropDown) {
            bool allInvisible = true;
            foreach (ToolStripMenuItem itemHijo in itemDropDown.DropDownItems) {
                allInvisible &= ((ItemTag) itemHijo.Tag).Value.ToString() == "-1";
            }
            return allInvisible;
        }
        
        /// <summary>
        /// Devuelve true si el usuario es el interno, en cuyo caso no se aplica seguridad;
        /// si no lo es, busca la permisología en sus roles.
        /// </summary>
        /// <param name="screenId">identificador de la pantalla a la cual se le resolvera la seguridad</param> 
        internal bool tienePermisos(String screenId)
        {
            // The internal user is granted every screen without any role lookup.
            if (usuarioDISHM()) {
                return true;
            } else {
                bool hasChildPermission = false;
                // Stops at the first role that grants the screen and returns false when there are
                // no roles. For any user other than the internal one, roles must be loaded before
                // this runs.
                for (int i = 0; i < roles.getSize() && !hasChildPermission; i++) {
                    RolOrathor rolOrathor  = roles.getAt(i);
                    hasChildPermission = rolOrathor.tienePermisos(screenId);
                }
                return hasChildPermission;
            }
        }
        
        internal bool tienePermisosConfigurarMenu()
        {
            if (usuarioDISHM()) {
                return true;
            } else {
                bool hasChildPermission = false;
                for (int i = 0; i < roles.getSize() && !hasChildPermission; i++) {
                    RolOrathor rolOrathor  = roles.getAt(i);
                        // Any role whose ConfigMenu is "S" allows the user to change menu
                        // positions.
                        hasChildPermission = rolOrathor.ConfigMenu == "S";
                }
                return hasChildPermission;
            }
        }

        /// <summary>
        /// Permite aplicar la seguridad por usuario a los nodos del árbol
        /// </summary>
        /// <param name="ultraTreeNode">Nodo del árbol</param>
        private void aplicarSeguridadNodo(UltraTreeNode ultraTreeNode)
        {
            // Nodes without a Tag are left untouched and stay visible, including their children.
            if (ultraTreeNode.Tag != null)
            {               
                if (ultraTreeNode.Nodes.Count == 0)
                {
                    string tag = ultraTreeNode.Tag.ToString();
            
                    // Nodo final del árbol
                    bool bEsValido = tienePermisos(tag);
                    if (!bEsValido)
                    {
                        ultraTreeNode.Visible = false;    
                        // A hidden leaf leaves menuOptionsHashLeft by its level key, while its
                        // entry in menuOptionsHashTop stays.
                        menuOptionsHashLeft.Remove(ultraTreeNode.Key);

                    } else {
                        if (!enabledOptions.Contains(ultraTreeNode.Key + "?" + tag)) {
                            enabledOptions.Add(ultraTreeNode.Key + "?" + tag, ultraTreeNode.Text);
                        }
                    }
                }
                else
                {
                    // Si tiene hijos no se podrá ocultar el nodo hasta que no se haya recorrido todas sus ramas
                    int iCtaNodesOcutosEnArbol = 0;
                    for (int i = 0; i < ultraTreeNode.Nodes.Count; i++)
                    {
                        aplicarSeguridadNodo(ultraTreeNode.Nodes[i]);
                        if (!ultraTreeNode.Nodes[i].Visible)
                        {
                            iCtaNodesOcutosEnArbol++;
                        }
                    }
                    // A branch is hidden only when each of its children ended hidden, so one
                    // visible leaf keeps the whole path visible.
                    if (iCtaNodesOcutosEnArbol == ultraTreeNode.Nodes.Count)
                    {
                        ultraTreeNode.Visible = false;
                    }
                }
            }
        }
        private void aplicarSeguridadNodoInformes(UltraTreeNode ultraTreeNode)
        {
            if (ultraTreeNode.Key != null)
            {
                if (ultraTreeNode.Nodes.Count == 0)
                {
                    // Leaf permission comes from the node key, which must therefore contain a ';'
                    // for getIdInformes to split.
                    string key = getIdInformes(ultraTreeNode.Key);
                    bool bEsValido = tienePermisos(key);
                    if (!bEsValido)
                    {
                        ultraTreeNode.Visible = false;                        
                    }
                }
                else
                {
                    // Si tiene hijos no se podrá ocultar el nodo hasta que no se haya recorrido todas sus ramas
                    int iCtaNodesOcutosEnArbol = 0;
                    for (int i = 0; i < ultraTreeNode.Nodes.Count; i++)
                    {
                        aplicarSeguridadNodoInformes(ultraTreeNode.Nodes[i]);
                        if (!ultraTreeNode.Nodes[i].Visible)
                        {
                            iCtaNodesOcutosEnArbol++;
                        }
                    }
                    if (iCtaNodesOcutosEnArbol == ultraTreeNode.Nodes.Count)
                    {
                        ultraTreeNode.Visible = false;
                    }
                }
            }
        }
        
        /// <summary>
        /// Arranca el temporizador de control de desconexión del usuario
        /// </summary>
        private void FormMenuPrincipal_Load(object sender, System.EventArgs e)
        {
            // The kick timer ticks as long as the form is open but does nothing until
            // bControlKickUsuario is raised.
            this.objTimerKickUsuarios.Enabled = true;
            objTimerKickUsuarios.Start();
        }

        /// <summary>
        /// Permite inicializar posteriormente a la aparición de
        /// este formulario
        /// </summary>
        public bool InicializarEstructuras()
        {
            // The menus, the reports group and the appearance must exist before aplicarSeguridad
            // runs, because it walks the groups and items they create. Returns true when it runs
            // to the end, even when access was denied, and returns false after showing any
            // exception.
            try
            {
                SplashScreen objSplashScreen = new SplashScreen();
                // The dictionary must be loaded before any translation call below.
                Regionalizar.cargarDiccionario(DatosUser.Idioma);
                this.SetResourceStrings();
                objSplashScreen.Show();

                objSplashScreen.setProgreso(1);
                readLeftMenuFromXML();
                objSplashScreen.setProgreso(15);
                crearArbolInformes();
                objSplashScreen.setProgreso(25);
                InicializarAparienciaGlobal();
                objSplashScreen.setProgreso(45);

                // The assignment inside the condition stores the login result in bAccesoPermitido,
                // which also gates the second block below and the database cleanup in
                // FormMenuPrincipal_Closed.
                if (this.bAccesoPermitido = ORATHOR.Comunicacion.MenuPrincipal.getFormIntroducirUsuario().getAccesoPermitido())
                {
                    bool bAplicacionAthor = DatosUser.AplicacionEnUso == "Athor";
                    bool bAplicacionOrathor = DatosUser.AplicacionEnUso == "Orathor";
                    bool bAplicacionOlimpo = DatosUser.AplicacionEnUso == "Olimpo";
                    objSplashScreen.setProgreso(50);
                    // Only three application type values are accepted. Any other value throws with
                    // the numeric id reported by Seguridad, and the catch below shows the error
                    // and returns false.
                    if (!bAplicacionAthor && !bAplicacionOrathor && !bAplicacionOlimpo)
                    {
                        throw new ZalvovexExceptionOld("Su licencia no esta bien configurada."
                            + "\nError técnico: consta tipo de aplicación nº "
                            + Convert.ToString(Seguridad.GetNumeroIdentificadorAplicacion(BBDDOrathor.GetConexionPrincipal()))
                            +".\nNo se puede arrancar la aplicación"
                            , ZalvovexExceptionOld.TypeException.Error);
                    }
                    // These module disables are repeated in buscarVentanas, which drops the same
                    // modules from search results, so both lists must be changed together.
                    if (bAplicacionAthor)
                    {
                        // Ocultarcion de los modulos
                        UltraTree ultraTree = getUltraTree("Promotora");
                        if(ultraTree!=null){
                            ultraTree.Enabled = false;
                        }
                        if (mainMenu.Items.ContainsKey("Promotora")) {
                            mainMenu.Items["Promotora"].Enabled = false;
                        }
                        ultraTree = getUltraTree("PresupuestosPromotora");
                        if(ultraTree!=null){
                            ultraTree.Enabled = false;
                        }
                        if (mainMenu.Items.ContainsKey("PresupuestosPromotora")) {
                            mainMenu.Items["PresupuestosPromotora"].Enabled = false;
                        }
                    }
                    if (bAplicacionOlimpo)
                    {
                        // Ocultarcion de los modulos
                        UltraTree ultraTree = getUltraTree("PresupuestosObra");
                        if(ultraTree!=null){
                            ultraTree.Enabled = false;
                        }
                        if (mainMenu.Items.ContainsKey("PresupuestosObra")) {
                            mainMenu.Items["PresupuestosObra"].Enabled = false;
                        }
                        ultraTree = getUltraTree("Gestion");
                        if(ultraTree!=null){
                            ultraTree.Enabled = false;
                        }
                        if (mainMenu.Items.ContainsKey("Gestion")) {
                            mainMenu.Items["Gestion"].Enabled = false;
                        }
                        ultraTree = getUltraTree("GestionComercial");
                        if(ultraTree!=null){
                            ultraTree.Enabled = false;
                        }
                        if (mainMenu.Items.ContainsKey("GestionComercial")) {
                            mainMenu.Items["GestionComercial"].Enabled = false;
                        }
                    }

                    // Repeats prompt, external registration tool and wait until the database
                    // reports as registered. The loop ends only when that check passes or when
                    // Process.Start throws a Win32Exception, for example if the tool cannot be
                    // started; that exception is shown and startup continues.
                    if (!Seguridad.IsConfiguradoBBDD(BBDDOrathor.GetConexionPrincipal()))
                    {
                        try
                        {
                            do
                            {
                                ZalvovexMessageBox.Show("Debe registrar el tipo de base de datos sobre el que esta trabajando");
                                Process objProcess = Process.Start("UTEstaSg.exe");
                                objProcess.WaitForExit();
                                if (objProcess.ExitCode == 0)
                                    new Win32Exception();
                                objProcess.Dispose();

                            } while (!Seguridad.IsConfiguradoBBDD(BBDDOrathor.GetConexionPrincipal()));
                        }
                        catch (Win32Exception win32e)
                        {
                            FormException formException = new FormException(win32e);
                            formException.ShowDialog();
                        }
                    }
                    objSplashScreen.setProgreso(60);
                    
                    // roles stays null for the internal user, which is safe because tienePermisos
                    // returns before reading it for that user.
                    if (!usuarioDISHM()) {
                        roles = coreFactory.readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
                    }

                    // Must come after role loading, because permission checks for ordinary users
                    // read roles.
                    aplicarSeguridad();
                    objSplashScreen.setProgreso(65);
                    // Runs after hiding, so the group it selects is one the user can actually see.
                    ActivarPrimerModuloVisible();
                }
                objSplashScreen.setProgreso(70);

                if (this.bAccesoPermitido)
                {
                    Seguridad.ActualizarEstaSG(BBDDOrathor.GetConexionPrincipal());
                    objSplashScreen.setProgreso(75);
                    // The version label shows the first line of Version.dat. If
                    // NoFalloActualizacionBDD.zalvovex exists, both marker files are deleted. If
                    // only FalloActualizacionBDD.zalvovex exists, " (X)" is appended to the label
                    // and the marker stays for later starts.
                    if (File.Exists(Application.StartupPath + @"\Version.dat"))
                    {
                        Ficheros objFichero = new Ficheros();
                        objFichero.abrirArchivoTxt(Application.StartupPath + @"\Version.dat");
                        objZalvovexStatusBar_Principal.Panels["objLabelVersion"].Text = "V.  " + objFichero.leerLineaArchivoTxt();
                        objFichero.cerrarArchivoTxt();

                        string sRutaProblemasInstalacion = new DirectoryInfo(Application.StartupPath).FullName + @"\FalloActualizacionBDD.zalvovex";
                        string sRutaInstalacionOk = new DirectoryInfo(Application.StartupPath).FullName + @"\NoFalloActualizacionBDD.zalvovex";
                        if (File.Exists(sRutaInstalacionOk))
                        {
                            File.Delete(sRutaInstalacionOk);
                            if (File.Exists(sRutaProblemasInstalacion))
                            {
                                File.Delete(sRutaProblemasInstalacion);
                            }
                        }
                        else if (File.Exists(sRutaProblemasInstalacion))
                        {
                            objZalvovexStatusBar_Principal.Panels["objLabelVersion"].Text = objZalvovexStatusBar_Principal.Panels["objLabelVersion"].Text + " (X)";
                        }
                    }
                    else if (Configuration.DevelopmentMode)
                    {
                        objZalvovexStatusBar_Principal.Panels["objLabelVersion"].Text = "V. Desarrollo";
                    }
                    else
                    {
                        objZalvovexStatusBar_Principal.Panels["objLabelVersion"].Text = "V. Desconocida";
                    }
                    objSplashScreen.setProgreso(85);

                    // Runtime controls are placed in panels by key, so these keys must match the
                    // panel keys set in InitializeComponent.
                    this.objZalvovexStatusBar_Principal.Panels["objComboBoxEmpresa"].Control = this.objZalvovexComboEditorEmpresa;
                    this.objZalvovexStatusBar_Principal.Panels["objZalvovexButtonRoboHelp"].Control = this.objZalvovexButtonRoboHelp;
                    this.objZalvovexStatusBar_Principal.Panels["objZalvovexButtonWebIncidencias"].Control = this.objZalvovexButtonWebIncidencias;
                    this.objZalvovexStatusBar_Principal.Panels["objZalvovexButtonAboutBox"].Control = this.objZalvovexButtonAboutBox;
                    objSplashScreen.setProgreso(90);

                    VelvoRia.LogicaNegocio.Combos.cargarComboEmpresas(objZalvovexComboEditorEmpresa, BBDDOrathor.GetConexionPrincipal());
                    VelvoRia.LogicaNegocio.Combos.refrescarComboEmpresas(this.objZalvovexComboEditorEmpresa);
                    objSplashScreen.setProgreso(95);
                    
                    // A top menu left with no items is removed from the form entirely.
                    if (this.mainMenu.Items.Count == 0) {
                        this.Controls.Remove(mainMenu);
                    }
                    objSplashScreen.setProgreso(99);
                    
                }

                // The translation passes run whether or not access was granted.
                Regionalizar.recorrerControles(this, "todas", DatosUser.Idioma);
                Regionalizar.recorrerControles(ultraGroupBox1, "todas", DatosUser.Idioma);
                for (int i = 0; i < objUltraDockManager.DockAreas.Count; i++) {
                    for (int j = 0; j < objUltraDockManager.DockAreas[i].Panes.Count; j++) {
                        // Pane captions are replaced by their translations in place, so running
                        // this loop again would translate text that is already translated.
                        objUltraDockManager.DockAreas[i].Panes[j].Text = Regionalizar.traducirTexto(objUltraDockManager.DockAreas[i].Panes[j].Text);
                    }
                }
                for (int i = 0; i < objUltraExplorerBar.Groups.Count; i++) {
                    objUltraExplorerBar.Groups[i].Text = Regionalizar.traducirTexto(objUltraExplorerBar.Groups[i].Text);
                }

                System.Windows.Forms.ToolTip objToolTipHelp = new System.Windows.Forms.ToolTip();
                objToolTipHelp.SetToolTip(objZalvovexButtonRoboHelp , Regionalizar.traducirTexto("Ayuda"));
                System.Windows.Forms.ToolTip objToolTipWebIncidencias = new System.Windows.Forms.ToolTip();
                objToolTipHelp.SetToolTip(objZalvovexButtonWebIncidencias , Regionalizar.traducirTexto("Web Incidencias"));
                System.Windows.Forms.ToolTip objToolTipAboutBox = new System.Windows.Forms.ToolTip();
                objToolTipAboutBox.SetToolTip(objZalvovexButtonAboutBox , Regionalizar.traducirTexto("Acerca de " + Application.ProductName));

                objSplashScreen.setProgreso(100);
                // Keeps the splash screen at 100% for one second before closing it.
                Thread.Sleep(1000);
                objSplashScreen.Close();

                return true;
            }
            catch (ZalvovexExceptionOld shmeException)
            {
                FormException formException = new FormException(shmeException);
                formException.ShowDialog();
                return false;
            }
            catch (Exception exception)
            {
                FormException formException = new FormException(exception);
                formException.ShowDialog();
                return false;
            }
        }

        /// <summary>
        /// Define los textos de respuesta de WinGrid.
        /// </summary>
        private void SetResourceStrings()
        {
            ResourceStrings.SetWinGridStringResources();
        }

        /// <summary>
        /// Permite inicializar posteriormente a la aparición de
        /// este formulario
        /// </summary>
        private void InicializarAparienciaGlobal()
        {
            // The background and its resize handlers are set up only when NoMostrarFondo.dat is
            // absent and the startup path does not contain "OrathorOracleServidor".
            string rutaFicheroFondo = new DirectoryInfo(Application.StartupPath).FullName + @"\VariablesEntorno\NoMostrarFondo.dat";
            if (!File.Exists(rutaFicheroFondo) && !rutaFicheroFondo.Contains("OrathorOracleServidor"))
            {
                setFondoActual();
                objUltraDockManager.BeforePaneButtonClick += new Infragistics.Win.UltraWinDock.CancelablePaneButtonEventHandler(this.objUltraDockManager_BeforePaneButtonClick);
                objUltraDockManager.AfterPaneButtonClick += new Infragistics.Win.UltraWinDock.PaneButtonEventHandler(this.objUltraDockManager_AfterPaneButtonClick);
                objUltraExplorerBar.SizeChanged += new System.EventHandler(objUltraExplorerBar_SizeChanged);
            }
            
            // Each module tree is styled only if it exists, because a module placed only in the
            // top menu, or absent from the XML, has no tree.
            UltraTree objUltraTreeSeguridad = getUltraTree("Seguridad");
            if (objUltraTreeSeguridad != null)
            {
                Zalvovex.Interfaces.Arbol.SetAparienciaArbol(ref objUltraTreeSeguridad);
            }
            
            UltraTree objUltraTreeComunes = getUltraTree("Comunes");
            if (objUltraTreeComunes != null)
            {
                Zalvovex.Interfaces.Arbol.SetAparienciaArbol(ref objUltraTreeComunes);
            }

            UltraTree objUltraTreeTerceros = getUltraTree("Terceros");
            if (objUltraTreeTerceros != null)
            {
                Zalvovex.Interfaces.Arbol.SetAparienciaArbol(ref objUltraTreeTerceros);
            }
            
            UltraTree objUltraTreeContabilidad = getUltraTree("Contabilidad");
            if (objUltraTreeContabilidad != null)
            {
                Zalvovex.Interfaces.Arbol.SetAparienciaArbol(ref objUltraTreeContabilidad);
            }

            UltraTree objUltraTreeCartera = getUltraTree("Cartera");
            if (objUltraTreeCartera != null)
            {
                Zalvovex.Interfaces.Arbol.SetAparienciaArbol(ref objUltraTreeCartera);
            }

            UltraTree objUltraTreeFacturacion = getUltraTree("Facturacion");
            if (objUltraTreeFacturacion != null)
            {
                Zalvovex.Interfaces.Arbol.SetAparienciaArbol(ref objUltraTreeFacturacion);
            }

            UltraTree objUltraTreeImputacionCostos = getUltraTree("ImputacionCostos");
            if (objUltraTreeImputacionCostos != null)
            {
                Zalvovex.Interfaces.Arbol.SetAparienciaArbol(ref objUltraTreeImputacionCostos);
            }

            UltraTree objUltraTreePromotora = getUltraTree("Promotora");
            if (objUltraTreePromotora != null)
            {
                Zalvovex.Interfaces.Arbol.SetAparienciaArbol(ref objUltraTreePromotora);
            }

            UltraTree objUltraTreePresupuestosPromotora = getUltraTree("PresupuestosPromotora");
            if (objUltraTreePresupuestosPromotora != null)
            {
                Zalvovex.Interfaces.Arbol.SetAparienciaArbol(ref objUltraTreePresupuestosPromotora);
            }

            UltraTree objUltraTreeGestion = getUltraTree("Gestion");
            if (objUltraTreeGestion != null)
            {
                Zalvovex.Interfaces.Arbol.SetAparienciaArbol(ref objUltraTreeGestion);
            }

            UltraTree objUltraTreeGestionComercial = getUltraTree("GestionComercial");
            if (objUltraTreeGestionComercial != null)
            {
                Zalvovex.Interfaces.Arbol.SetAparienciaArbol(ref objUltraTreeGestionComercial);
            }

            UltraTree objUltraTreePresupuestosObra = getUltraTree("PresupuestosObra");
            if (objUltraTreePresupuestosObra != null) {
                Zalvovex.Interfaces.Arbol.SetAparienciaArbol(ref objUltraTreePresupuestosObra);
            }

            UltraTree objUltraTreeCRM = getUltraTree("CRM");
            if (objUltraTreeCRM != null)
            {
                Zalvovex.Interfaces.Arbol.SetAparienciaArbol(ref objUltraTreeCRM);
            }
            UltraTree objUltraTreeWorkflow = getUltraTree("Workflow");
            if (objUltraTreeWorkflow != null)
            {
                Zalvovex.Interfaces.Arbol.SetAparienciaArbol(ref objUltraTreeWorkflow);
            }
            // Arbol receives the reports tree by ref and fills it from the main connection.
            // objArbolInformes must exist before any reports mouse or selection event uses it.
            objArbolInformes = new GeneradorInformes.LogicaNegocio.Arbol(ref objUltraTreeInformes, true,BBDDOrathor.GetConexionPrincipal());
            objArbolInformes.CargarArbolInformes();
            objArbolInformes.SetAparienciaArbol();

            this.objZalvovexButtonRoboHelp.Appearance.Image = Imagenes.GetBotonAyuda();
            this.objZalvovexButtonWebIncidencias.Appearance.Image = Imagenes.GetBotonAyuda();
            this.objZalvovexButtonAboutBox.Appearance.Image = Imagenes.GetBotonAyuda();
            this.objZalvovexStatusBar_Principal.Panels["objAnimationControl"].Control = this.objZalvovexAnimationControlActivo;

            this.objToolStripMenuItem_left.Image = Imagenes.GetIconoMenuIzquierdo().ToBitmap();
            this.objToolStripMenuItem_up.Image = Imagenes.GetIconoMenuSuperior().ToBitmap();

        }

        /// <summary>
        /// Permite realizar las acciones necesarias antes de salir de 
        /// este formulario.
        /// </summary>
        private void FormMenuPrincipal_Closed(object sender, System.EventArgs e)
        {
            // Processes launched through Loader are stopped first. The lock release and
            // active-user removal run only after a granted login, so a denied session never
            // touches those records.
            Loader.killProcesses();
            if (this.bAccesoPermitido)
            {
                Seguridad.DebloquearEstaSG(BBDDOrathor.GetConexionPrincipal());
                Net01UsuariosActivos.EliminarUsuarioActivo (BrariTor.DatosUserGeneral.NombreSesion , DatosUser.AplicacionEnUso, BrariTor.DatosUserGeneral.NombreMaquina, BBDDOrathor.GetConexionPrincipal());
            }
            //quita el formulario de la comunicación
            ORATHOR.Comunicacion.MenuPrincipal.liberarReferencia(this.Name);

        }


        /// <summary>
        /// Chequea la existencia de ficheros en la ruta establecida para animaciones
        /// y finalmente arranca o detiene la animación del formulario principal.
        /// </summary>
       public void ComprobarAnimacion() 
        { 
            // Once the folder exists, the loop never returns on its own: every second it stops the
            // animation if the folder is empty and starts it otherwise. It ends only through an
            // exception, with ThreadAbortException logged separately, so calling it on the UI
            // thread would freeze the form. A missing folder throws at once, and the exception is
            // logged before returning.
            try { 
            { 
              if (Directory.Exists (sRutaDirectorioAnimacionGenexus)) 
                { 
                  //Se crea un objeto de tipo animación que nos permitirá arrancar o 
                  //detener la animación actual 
                  Animacion objAnimation = new Animacion(objZalvovexAnimationControlActivo); 

                  //Si no existen ficheros en la ruta y ya estaba arrancada la animación 
                  //se debe detener la animación
                  //En caso contrario, si existen ficheros en la ruta y la animación esta detenida se
                  //debe arrancar
                  while (true) 
                  { 
                    // Sets the polling interval to one second.
                    Thread.Sleep(1000); 

                    if (Directory.GetFiles (sRutaDirectorioAnimacionGenexus).Length == 0) 
                    objAnimation.DetenerAnimacion();                      
                    else 
                    objAnimation.IniciarAnimacion();
                  } 
                } 
              else 
                throw new ZalvovexExceptionOld("No existe la ruta del fichero de Animación principal"); 
            } 
          } 
          catch (ThreadAbortException threadAbortException) 
          { 
            Log.LogException(threadAbortException, "Excepción \"ThreadAbortException\" " 
              + "producida inevitablemente por la llamada al método Abort() de un hilo"); 
          } 
          catch (Exception exception) 
          { 
            Log.LogException(exception); 
          } 
        } 

      /// <summary>
      /// Libera los ficheros que hayan sido guardados
      /// en el directorio de animaciones
      /// </summary>
      private void LiberarFicherosAnimacion() 
      { 
        try 
        { 
          // Deletes every file in the animation folder, so the polling loop stops the animation on
          // its next pass. A missing folder is logged instead of thrown.
          string[] asArchivosAnimacion = Directory.GetFiles (sRutaDirectorioAnimacionGenexus); 

          foreach (string sFichero in asArchivosAnimacion) 
          {
            File.Delete (sFichero); 
          } 
        } 
        catch (DirectoryNotFoundException)
        { 
          Log.LogFormateado ("Directorio " + sRutaDirectorioAnimacionGenexus + " no encontrado"); 
        }  
        catch (Exception exception) 
        { 
          Log.LogException (exception, "Error en el borrado del directorio de animaciones"); 
        } 
      } 

      /// <summary>
      /// Devuelve la referencia al objeto
      /// que contiene las animaciones 
      /// </summary>
      public ZalvovexAnimationControl GetObjetoAnimacionActivo() 
      { 
        // Returns the control the field currently holds, which may have been replaced by
        // SetAnimacionActiva.
        return objZalvovexAnimationControlActivo; 
      } 
      
      /// <summary>
      /// Asigna el control de animación activo.
      /// </summary>
      /// <param name="objZalvovexAnimationControl">Control de Animación</param>
      public void SetAnimacionActiva(ZalvovexAnimationControl objZalvovexAnimationControl) 
      { 
        // Replaces only the field. An Animacion already created by a running ComprobarAnimacion,
        // and the status bar panel filled in InicializarAparienciaGlobal, keep the control they
        // were given.
        objZalvovexAnimationControlActivo = objZalvovexAnimationControl; 
      }        

      /// <summary>
      /// Selecciona el primer módulo visible
      /// </summary>
      private void ActivarPrimerModuloVisible() 
      { 
        for(int i=0; i < objUltraExplorerBar.Groups.Count; i++)
        { 
          if (objUltraExplorerBar.Groups[i].Visible) 
          { 
            // The tree name is built from the group's caption text, which was translated when the
            // group was created.
            sArbolActivo = "objUltraTree" + objUltraExplorerBar.Groups[i].Text;

            objUltraExplorerBar.Groups[i].Selected = true;
            return;  
          } 
        } 
      } 

      #endregion Funciones Privadas

      #region Eventos

      private void objZalvovexButtonRoboHelp_Click(object sender, EventArgs objEventArgs) 
      { 
        try 
        { 
            // Opens the local help page through the shell's default handler for .htm files.
            System.Diagnostics.Process.Start(Application.StartupPath + "\\Help\\Orathor.htm");
        } 
        catch (Exception exception) 
        { 
          FormException objFormExcpcion = new FormException (exception); 
          objFormExcpcion.ShowDialog(); 
        } 
      } 

      private void objZalvovexButtonWebIncidencias_Click(object sender, EventArgs objEventArgs) 
      { 
        try 
        { 
          // If the process fails to start, the failure is rethrown from the event handler as a
          // warning-type ZalvovexExceptionOld.
          Process.Start("iexplore.exe", DatosZALVOVEX.WebIncidencias); 
        } 
        catch (Exception) 
        { 
          throw new ZalvovexExceptionOld("No se puede inicializar la web de incidencias", ZalvovexExceptionOld.TypeException.Warning); 
        } 
      } 

      private void objZalvovexButtonAboutBox_Click(object sender, EventArgs objEventArgs) 
      { 
        try 
        { 
          AboutBoxForm objAboutBox = new AboutBoxForm(); 
          objAboutBox.Show(); 
        } 
        catch (Exception) 
        { 
          throw new ZalvovexExceptionOld("No se puede inicializar el about", ZalvovexExceptionOld.TypeException.Warning); 
        } 
      }


      private void objUltraTree_MouseUp(object sender, MouseEventArgs e) 
      { 
        if (objUltraExplorerBar.SelectedGroup != null) 
        { 
            string sModulo = objUltraExplorerBar.SelectedGroup.Key; 
            string sContainerControl = "ultraExplorerBarContainerControl" + sModulo; 
            string sObjUltraTree = "objUltraTree" + sModulo; 

            // Finds the tree by rebuilding both control names from the selected group's key.
            // GetNodeFromPoint returns null when the pointer is off any node, which clears
            // NodoClick; both MouseDown and MouseUp refresh it, so Click and DoubleClick see the
            // node under the release point.
            NodoClick = ((UltraTree) objUltraExplorerBar.Controls[sContainerControl].Controls[sObjUltraTree]).GetNodeFromPoint(e.X,e.Y); 
        } 
      } 

      private void objUltraTree_MouseDown(object sender, MouseEventArgs e) 
      { 
        if (objUltraExplorerBar.SelectedGroup != null) 
        { 
            string sModulo = objUltraExplorerBar.SelectedGroup.Key; 
            string sContainerControl = "ultraExplorerBarContainerControl" + sModulo; 
            string sObjUltraTree = "objUltraTree" + sModulo; 

            NodoClick = ((UltraTree) objUltraExplorerBar.Controls[sContainerControl].Controls[sObjUltraTree]).GetNodeFromPoint(e.X,e.Y); 
        } 
      } 

      private void objUltraTree_Click(object sender, EventArgs e) 
      { 
        try 
        { 
          ClickArbol(); 
        }         
        catch (Exception exception) 
        { 
          FormException objFormExcpcion = new FormException (exception); 
          objFormExcpcion.ShowDialog(); 
        } 
      } 

      private void objUltraTree_DoubleClick(object sender, EventArgs e) 
      { 
        try 
        { 
            if (usuarioConectado()) {
                if (NodoClick != null) {
                    // Passes the option tag and the module key to Loader.execute. A node with a
                    // null Tag throws here, and the catch below shows the error.
                    Loader.execute(NodoClick.Tag.ToString(), objUltraExplorerBar.SelectedGroup.Key);
                }
            }
        } 
        catch (Exception exception) 
        { 
          FormException objFormExcpcion = new FormException (exception); 
          objFormExcpcion.ShowDialog(); 
        } 
      } 

      private void ClickArbol() 
      {
          // A single click only toggles the expansion of branch nodes; leaves run only on a double
          // click.
          if (usuarioConectado() && NodoClick != null && NodoClick.HasNodes)
          {
              if (NodoClick.Expanded) {
                  NodoClick.Expanded = false;
              } else {
                  NodoClick.Expanded = true;
              }
          }
      }

      /// <summary>
      /// Determina cual es el árbol activo seleccionado
      /// </summary>
      private void objUltraExplorerBar_GroupClick(object sender, Infragistics.Win.UltraWinExplorerBar.GroupEventArgs e) 
      { 
        try 
        { 
          // Group clicks switch the active tree and background kind, keyed by the group key.
          AsignarNuevoArbolActivo(e.Group.Key);
        } 
        catch (ZalvovexExceptionOld ShmeException) 
        { 
          FormException objFormExcpcion = new FormException (ShmeException); 
          objFormExcpcion.ShowDialog(); 
        } 
        catch (Exception exception) 
        { 
          FormException objFormExcpcion = new FormException (exception); 
          objFormExcpcion.ShowDialog(); 
        } 
      } 

    

      /// <summary>
      /// Rebuilds the reports context menu on each selection unless a deletion is in progress,
      /// trimming it by role for users other than the internal one.
      /// </summary>
      private void objZalvovexUltraTreeInformes_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
      {
          try
          {
              if (!bDesactivarEventoSeleccionNodo)
              {
                  objArbolInformes.CrearContextMenu();
                  if (!usuarioDISHM()) {
                      objArbolInformes.aplicarSeguridadContextMenu(roles);
                  }
              }
          }
          catch (Exception exception)
          {
              FormException objFormExcpcion = new FormException(exception);
              objFormExcpcion.ShowDialog();
          }
      }

      #endregion Eventos
      
      #region Propiedades


      /// <summary>
      /// Unknown keys leave both sArbolActivo and enumFondoActual unchanged.
      /// </summary>
      private void AsignarNuevoArbolActivo(string sModuloNuevoArbolActivo)
      {
          switch (sModuloNuevoArbolActivo)
          {
              case "Seguridad":
                  this.sArbolActivo = "objUltraTreeSeguridad";
                  this.enumFondoActual = EnumTipoFondo.Seguridad;
                  break;
              case "Comunes":
                  this.sArbolActivo = "objUltraTreeComunes";
                  this.enumFondoActual = EnumTipoFondo.Comunes;                  
                  break;
              case "Terceros":
                  this.sArbolActivo = "objUltraTreeTerceros";
                  this.enumFondoActual = EnumTipoFondo.Terceros;                  
                  break;
              case "Contabilidad":
                  this.sArbolActivo = "objUltraTreeContabilidad";
                  this.enumFondoActual = EnumTipoFondo.Contabilidad;                  
                  break;
              case "Cartera":
                  this.sArbolActivo = "objUltraTreeCartera";
                  this.enumFondoActual = EnumTipoFondo.Cartera;                  
                  break;
              case "Facturacion":
                  this.sArbolActivo = "objUltraTreeFacturacion";
                  this.enumFondoActual = EnumTipoFondo.Facturacion;                  
                  break;
              case "ImputacionCostos":
                  this.sArbolActivo = "objUltraTreeImputacionCostos";
                  this.enumFondoActual = EnumTipoFondo.ImputacionCostos;                  
                  break;
              case "Promotora":
                  this.sArbolActivo = "objUltraTreePromotora";
                  this.enumFondoActual = EnumTipoFondo.Promotora;
                  break;
              case "PresupuestosPromotora":
                  this.sArbolActivo = "objUltraTreePresupuestosPromotora";
                  this.enumFondoActual = EnumTipoFondo.PresupuestosPromotora;
                  break;
              case "Gestion":
                  this.sArbolActivo = "objUltraTreeGestion";
                  this.enumFondoActual = EnumTipoFondo.Gestion;                  
                  break;
              case "PresupuestosObra":
                  this.sArbolActivo = "objUltraTreePresupuestosObra";
                  this.enumFondoActual = EnumTipoFondo.PresupuestosObra;
                  break;
              case "GestionComercial":
                  this.sArbolActivo = "objUltraTreeGestionComercial";
                  this.enumFondoActual = EnumTipoFondo.GestionComercial;                  
                  break;
              case "Informes":
                  this.sArbolActivo = "objUltraTreeInformes";
                  this.enumFondoActual = EnumTipoFondo.Informes;                  
                  break;
              case "CRM":
                  this.sArbolActivo = "objUltraTreeCRM";
                  // CRM, like Workflow below, has no background of its own and reuses
                  // GestionComercial.
                  this.enumFondoActual = EnumTipoFondo.GestionComercial;
                  break;
              case "Workflow":
                  this.sArbolActivo = "objUltraTreeWorkflow";
                  this.enumFondoActual = EnumTipoFondo.GestionComercial;
                  break;
          }

          if (!this.bSinFondo)
          {
              setFondoActual();
          }
      }

      private void objZalvovexComboEditorEmpresa_ValueChanged(object sender, System.EventArgs e)
      {
          // Each value change re-runs refrescarComboEmpresas on the same combo.
          Combos.refrescarComboEmpresas(this.objZalvovexComboEditorEmpresa);
      }

      /// <summary>
      /// Enables only the status bar panel that hosts the company combo.
      /// </summary>
      public void EnableComboEmpresa() 
      { 
        objZalvovexStatusBar_Principal.Panels["objComboBoxEmpresa"].Enabled = true; 
      } 

      public void DisableComboEmpresa() 
      { 
        this.objZalvovexStatusBar_Principal.Panels["objComboBoxEmpresa"].Enabled = false;
      }

      #endregion Propiedades

      #region Código estático

      #region Métodos privados del código estático

      /// <summary>
      /// Asigna la imagen de fondo al formulario principal en función del
      /// tipo de módulo que se haya cliqueado.
      /// </summary>
      private void setFondoActual() 
      { 
        // Every EnumTipoFondo value has a case, and PresupuestosObra and PresupuestosPromotora
        // share the same image.
        Image objImagenFondoResultado = null, objImagenModulo = null, objImagenFondoVS = null; 
        string rutaFichero = VelvoRia.Config.Configuration.getConfigRoot() + @"\ImagenFondo.jpg";
        switch (this.enumFondoActual) 
        { 
          case EnumTipoFondo.Cartera: 
            objImagenModulo = Imagenes.GetFondoModuloCartera(); 
            break; 
          case EnumTipoFondo.Comunes: 
            objImagenModulo = Imagenes.GetFondoModuloComunes(); 
            break; 
          case EnumTipoFondo.Contabilidad: 
            objImagenModulo = Imagenes.GetFondoModuloContabilidad(); 
            break; 
          case EnumTipoFondo.Facturacion: 
            objImagenModulo = Imagenes.GetFondoModuloFacturacion(); 
            break; 
          case EnumTipoFondo.Gestion: 
            objImagenModulo = Imagenes.GetFondoModuloGestion(); 
            break; 
          case EnumTipoFondo.GestionComercial: 
            objImagenModulo = Imagenes.GetFondoModuloGestionComercial(); 
            break; 
          case EnumTipoFondo.ImputacionCostos: 
            objImagenModulo = Imagenes.GetFondoModuloImputacionCostos(); 
            break; 
          case EnumTipoFondo.Informes: 
            objImagenModulo = Imagenes.GetFondoModuloInformes(); 
            break; 
          case EnumTipoFondo.PresupuestosObra: 
            objImagenModulo = Imagenes.GetFondoModuloPresupuestos(); 
            break;
          case EnumTipoFondo.PresupuestosPromotora: 
            objImagenModulo = Imagenes.GetFondoModuloPresupuestos(); 
            break; 
          case EnumTipoFondo.Principal: 
            objImagenModulo = Imagenes.GetFondoPrincipal(); 
            break; 
          case EnumTipoFondo.Promotora: 
            objImagenModulo = Imagenes.GetFondoModuloPromotora(); 
            break; 
          case EnumTipoFondo.Seguridad: 
            objImagenModulo = Imagenes.GetFondoModuloSeguridad(); 
            break; 
          case EnumTipoFondo.Terceros:
            objImagenModulo = Imagenes.GetFondoModuloTerceros();
            break;
        }

        // An optional ImagenFondo.jpg in the configuration root is blended with the module image
        // through MezclaImagen.Mezcla, and the result is read back from the returned stream.
        // Without that file, the module image is used as it is.
        if (File.Exists(rutaFichero))
        {
            objImagenFondoVS = Image.FromFile(rutaFichero);
            objImagenFondoResultado = Image.FromStream(MezclaImagen.Mezcla(objImagenModulo, objImagenFondoVS, 400, 300, 200, 598, false));

        }
        else {
            objImagenFondoResultado = objImagenModulo;
        }

        this.BackgroundImage = objImagenFondoResultado;
        this.BackgroundImageLayout = ImageLayout.Stretch;
      } 

      private void objUltraExplorerBar_SizeChanged(object sender, EventArgs e) 
      { 
        // Redraws the background at every explorer bar resize while this handler is attached.
        setFondoActual(); 
      } 

      private void objUltraDockManager_AfterPaneButtonClick(object sender, PaneButtonEventArgs e) 
      {
          // Re-attaches the resize handler removed in BeforePaneButtonClick.
          objUltraExplorerBar.SizeChanged += new System.EventHandler(objUltraExplorerBar_SizeChanged);
      } 

      private void objUltraDockManager_BeforePaneButtonClick(object sender, CancelablePaneButtonEventArgs e) 
      { 
          // Detaches the resize redraw while a pane button acts, after a single redraw here, so
          // size changes during that action do not each call setFondoActual.
          objUltraExplorerBar.SizeChanged -= new System.EventHandler(objUltraExplorerBar_SizeChanged); 
          setFondoActual(); 
      } 
      #endregion Métodos privados del código estático

      #region Métodos públicos del código estático

      /// <summary>
      /// Indica el tamaño maximo del formulario.
      /// </summary>
      /// <returns>Size Tamaño maximo del área del formulario</returns>
      public Size getSizeMaximo() 
      { 
        // Returns the current client area, which reflects the maximized state once shown.
        return this.ClientSize; 
      } 
      #endregion Métodos públicos del código estático
      private void objUltraTreeInformes_MouseDown(object sender, MouseEventArgs e) {
          try {
              // In the reports tree, NodoClick is the selected node rather than the node under the
              // pointer, and objArbolInformes receives it as its current node.
              NodoClick = objUltraTreeInformes.GetNodoSeleccionado();
              
              if (NodoClick != null) {
                  objArbolInformes.NodoSeleccionado = NodoClick;

                  if (e.Button == MouseButtons.Right)
                  {
                      if (!bDesactivarEventoSeleccionNodo)
                      {
                          objArbolInformes.CrearContextMenu();
                          if (!usuarioDISHM()) {
                              objArbolInformes.aplicarSeguridadContextMenu(roles);
                          }
                      }
                  } 
              }
              else {
                  // Clicking empty space disables the reports menu.
                  objArbolInformes.DeshabilitarMenu();
              }
          }
          catch (Exception exception) {
              FormException objFormExcpcion = new FormException(exception);
              objFormExcpcion.ShowDialog();
          }
      }

      public ZalvovexUltraTree getArbolActual()
      {
          return this.objUltraTreeInformes;
      }

      private void objUltraTreeInformes_DoubleClick(object sender, EventArgs e) {
          try {
              if (!usuarioDISHM())
              {
                  // Users other than the internal one need loaded roles and at least one role
                  // whose AbrirInforme is "S" to open a report.
                  if (NodoClick != null && roles != null && getAbrirInforme(roles))
                      objArbolInformes.DobleClickNodo();
              }
              else {
                  if (NodoClick != null)
                      objArbolInformes.DobleClickNodo();    
              }
          }
          catch (ZalvovexException zalvovexEx)
          {
              // A ZalvovexException is shown as a plain message box, while any other exception is
              // logged and shown in a dialog.
              ZalvovexMessageBox.Show(zalvovexEx.GetMensaje(), Regionalizar.traducirTexto("error"), ZalvovexMessageBox.ZalvovexButtons.OK);
          }
          catch (Exception exception) {
              Log.LogException(exception);
              FormException objFormExcpcion = new FormException(exception);
              objFormExcpcion.ShowDialog();
          }
      }

      private bool getAbrirInforme(BusinessContainer<RolOrathor> roles)
      {
          bool hasChildPermission = false;
          // Reads the roles field and stops at the first role whose AbrirInforme equals "S"; with
          // no roles the result is false.
          for (int i = 0; i < this.roles.getSize() && !hasChildPermission; i++)
          {
              RolOrathor rolOrathor = this.roles.getAt(i);
              hasChildPermission = rolOrathor.AbrirInforme.Equals("S");
          }
          return hasChildPermission;
      }

      public void EliminarNodoSeleccionadoArbolInformes()
      {
          // The flag is raised around the deletion so that selection events fired by it skip
          // rebuilding the context menu.
          this.bDesactivarEventoSeleccionNodo = true;
          objArbolInformes.EliminarNodoSeleccionado();
          this.bDesactivarEventoSeleccionNodo = false;
      }

      private void objTimerKickUsuarios_Tick(object sender, EventArgs e) {
          // Ticks are counted only after ChequeoUsuario has raised the flag.
          if (bControlKickUsuario) {
              iCantidadTicksKickUsuario++;

              if (iCantidadTicksKickUsuario == 1 && bShowMsgKickUsuario) {
                  MensajeUsuarioDesconectado();
              }

              // The exact comparison with 5 is reached once, on the fifth tick after the flag was
              // raised.
              if (iCantidadTicksKickUsuario == 5) {
                  Application.Exit();
              }
          }
      }

      /// <summary>
      /// Each call starts a thread that adds another Elapsed handler to the shared static timer, so
      /// a second call would advance the check counter twice per interval.
      /// </summary>
      public static void InstalarChequeoUsuario()
      {
          controlUsuarioThread = new Thread(new ThreadStart(ThreadChequeoUsuario));
          controlUsuarioThread.Start();
      }
      
      public static void ThreadChequeoUsuario() {
          controlUsuarioTimer.Elapsed +=
              new System.Timers.ElapsedEventHandler(ChequeoUsuario);
          controlUsuarioTimer.Interval = 60000;
          // Enabling returns at once; the thread then ends while the timer keeps firing on the
          // thread pool.
          controlUsuarioTimer.Enabled = true;
      }

      private static void ChequeoUsuario(Object source, ElapsedEventArgs e) {
          try {
              // Ticks 1 to 4 only count; the fifth tick, about five minutes in, runs the database
              // check. The counter goes back to 0 only after a successful refresh.
              iCantidadTicksTimerChequeoUsuario++;
              if (iCantidadTicksTimerChequeoUsuario == 5) {
                  // Stale active-user rows are purged, with 6 passed as given, before this session
                  // is looked up.
                  Net01UsuariosActivos.EliminarUsuariosAntiguos(6, BBDDOrathor.GetConexionPrincipal());
                  if (Net01UsuariosActivos.UsuarioEstaConectado(BrariTor.DatosUserGeneral.NombreSesion, BrariTor.DatosUserGeneral.NombreMaquina, BBDDOrathor.GetConexionPrincipal())) {
                      Net01UsuariosActivos.SetFechaUltimaAccion(BrariTor.DatosUserGeneral.Nombre, DatosUser.AplicacionEnUso, BrariTor.DatosUserGeneral.NombreMaquina, BrariTor.DatosUserGeneral.NombreSesion, BBDDOrathor.GetConexionPrincipal());
                      iCantidadTicksTimerChequeoUsuario = 0;
                  }
                  else 
                  {
                      // Desconecta el usuario
                      bControlKickUsuario = true;
                      // Stops further checks; from here on, objTimerKickUsuarios_Tick counts
                      // toward the exit.
                      controlUsuarioTimer.Enabled = false;
                  }
              }
          } catch {}
      }

      private static void MensajeUsuarioDesconectado() {
          // The message promises an exit in five minutes, matching the fifth UI tick at 60000 ms.
          ZalvovexMessageBox.Show("El usuario " + BrariTor.DatosUserGeneral.NombreSesion + " ha sido desconectado de la aplicación "
              + "en forma incorrecta. Por favor, salga del sistema e ingrese nuevamente, de lo contrario la aplicación "
              + "finalizará en 5 minutos.", "Usuario desconectado", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Stop);
      }

      public void SetErrorProviderComboEmpresa(string sTextoError)
      {
          // An empty text clears the error icon, as ErrorProvider.SetError does for empty strings.
          objErrorProviderComboEmpresa.SetError(objZalvovexComboEditorEmpresa, sTextoError);
      }

      public void addFormMDI(Form child)
      {
          // Setting MdiParent makes the child a tab under ultraTabbedMdiManager1 before it is
          // shown.
          child.MdiParent = this;
          child.Show();
      }

      /// <summary>
      /// Reloads the reports tree and roles and reapplies report permissions only. A group whose
      /// root nodes are all invisible is hidden, and nothing here makes a hidden group visible
      /// again.
      /// </summary>
      public void refreshTree() {
          objArbolInformes.CargarArbolInformes();
          objArbolInformes.SetAparienciaArbol();
          if (!usuarioDISHM()) {
              roles = coreFactory.readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
          }
          for(int i=0; i < objUltraExplorerBar.Groups.Count;i++) {
              Infragistics.Win.UltraWinTree.UltraTree ultraTree = (Infragistics.Win.UltraWinTree.UltraTree)objUltraExplorerBar.Groups[i].Container.Controls[0];
              int iCtaNodesOcutosEnArbol = 0;
              for (int j = 0; j < ultraTree.Nodes.Count; j++) {
                  if (ultraTree.Tag.ToString().Equals("Informes")) {
                      aplicarSeguridadNodoInformes(ultraTree.Nodes[j]);
                  }
                  if (!ultraTree.Nodes[j].Visible) {
                      iCtaNodesOcutosEnArbol++;
                  }
              }
              if (iCtaNodesOcutosEnArbol == ultraTree.Nodes.Count) {
                  objUltraExplorerBar.Groups[i].Visible = false;    
              }
          }
      }
      
      private bool usuarioConectado() {
          return true;
      }

      /// <summary>
      /// Returns null when the module has no left group, for example when it is placed only in the
      /// top menu or is absent from the XML.
      /// </summary>
      private UltraTree getUltraTree(string modulo)
      {
          string containerName = "ultraExplorerBarContainerControl" + modulo;
          string ultraTreeName = "objUltraTree" + modulo;
          if (objUltraExplorerBar.Controls.ContainsKey(containerName) &&
              objUltraExplorerBar.Controls[containerName].Controls.ContainsKey(ultraTreeName))
          {
              return (UltraTree)objUltraExplorerBar.Controls[containerName].Controls[ultraTreeName];
          } 
          return null;
      }
      
      private MenuStrip getMenuStrip(string modulo)
      {
            return mainMenu;
      }

      private string getExecutionPath()
      {
          return Application.StartupPath; 
      }

      private void formsWinGrid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
      {
          // Narrows the selection to the double-clicked row, because executeSelected runs only the
          // first selected row.
          formsWinGrid.Selected.Rows.Clear();
          formsWinGrid.Selected.Rows.Add(e.Row);
          executeSelected();
      }

      private void execButton_Click(object sender, EventArgs e){
          // Nothing happens when no row is active.
          if (formsWinGrid.ActiveRow != null) {
              formsWinGrid.Selected.Rows.Clear();
              formsWinGrid.Selected.Rows.Add(formsWinGrid.ActiveRow);
              executeSelected();
          }
      }

      private void executeSelected() {
          try {
               if (formsWinGrid.Selected.Rows.Count > 0) {
                  // Column 0 holds the module name, which becomes the second argument, and column
                  // 2 holds the option tag.
                  string level = formsWinGrid.Selected.Rows[0].Cells[0].Text; 
                  string tag = formsWinGrid.Selected.Rows[0].Cells[2].Text;
                  Loader.execute(tag, level);
              } else {
                  ZalvovexMessageBox.Show("Ud debe seleccionar un item!", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
              }
          } catch (Exception exception) {
              FormException objFormExcpcion = new FormException (exception); 
              objFormExcpcion.ShowDialog();
          }
      }

      private void searchButton_Click(object sender, EventArgs e)
      {
          try {
              string modulo = String.Empty;
              if (modulosComboBox.SelectedItem != null)
                  modulo = modulosComboBox.SelectedItem.ToString();

              buscarVentanas(this.searchTextBox.Text, modulo);
          } catch (Exception exception) {
              FormException objFormExcpcion = new FormException (exception); 
              objFormExcpcion.ShowDialog();
          }
      }

      private void initFormsWinGrid() {
          // The column order set here is the index order used in buscarVentanas and
          // executeSelected.
          formsWinGrid.addColumn("Módulo", HAlign.Left ,"c",100);
          formsWinGrid.addColumn("Descripción", HAlign.Left ,"c",200);
          formsWinGrid.addColumn("Id", HAlign.Left,"c",70);
      }

      private void searchTextBox_KeyDown(object sender, KeyEventArgs e)
      {
          try {
           // Enter runs the same search as the Buscar button.
           if (e.KeyCode == Keys.Return) {
               string modulo = String.Empty;
              if (modulosComboBox.SelectedItem != null)
                  modulo = modulosComboBox.SelectedItem.ToString();
    
              buscarVentanas(this.searchTextBox.Text, modulo);
          }

          } catch (Exception exception) {
              FormException objFormExcpcion = new FormException (exception); 
              objFormExcpcion.ShowDialog();
          }
      }

      /// <summary>
      /// Rebuilds the result grid from enabledOptions. Rows follow Hashtable enumeration order,
      /// which has no defined sequence.
      /// </summary>
      private void buscarVentanas(string patronBusqueda, string modulo)
      {
          bool bAplicacionAthor = DatosUser.AplicacionEnUso == "Athor";
          bool bAplicacionOrathor = DatosUser.AplicacionEnUso == "Orathor";
          bool bAplicacionOlimpo = DatosUser.AplicacionEnUso == "Olimpo";
          formsWinGrid.BeginUpdate();
          // A fresh DataTable replaces the source before the remaining rows are deleted.
          formsWinGrid.DataSource = new DataTable();
          int iContadorRow = formsWinGrid.DisplayLayout.Rows.Count - 1;
          // Deletes from the end backward, so each deletion does not shift rows that are still to
          // be visited.
          for (int j = iContadorRow; j >= 0; j--) {
              formsWinGrid.DisplayLayout.Rows[j].Delete(false);
          }
          
          IDictionaryEnumerator enumerator = this.enabledOptions.GetEnumerator();
          while (enumerator.MoveNext()) {
              // For example, the key "2.4?150" yields the level "2.4" and the tag "150".
              string key = enumerator.Key.ToString().Split(new char[] { '?' })[1];
              string keyLevel = enumerator.Key.ToString().Split(new char[] { '?' })[0];
              string text = enumerator.Value.ToString();
              // Options whose root level is in neither map get an empty module name and are
              // skipped.
              string nomModulo = getNomModulo(keyLevel);
              bool insertar = true;
              if (!nomModulo.Equals("")) {
                  if (modulo.Equals("Todos")) {
                      // The tag is compared case-sensitively and the text case-insensitively; for
                      // example, "fac" matches "Facturas" once both are uppercased. An empty
                      // pattern matches every option, since Contains("") is true.
                      if (key.Contains(patronBusqueda) || text.ToUpper().Contains(patronBusqueda.ToUpper())) {
                          if (bAplicacionAthor)
                          {
                              if (nomModulo.Equals("Promotora") || nomModulo.Equals("PresupuestosPromotora"))
                              {
                                  insertar = false;
                              }
                          }
                          if (bAplicacionOlimpo) {
                              if (nomModulo.Equals("PresupuestosObra") || nomModulo.Equals("Gestion") ||  nomModulo.Equals("GestionComercial"))
                              {
                                  insertar = false;
                              }
                          }
                          
                          if (insertar) {
                              UltraGridRow row = formsWinGrid.DisplayLayout.Bands[0].AddNew();
                              row.Cells[0].Value = nomModulo;
                              row.Cells[1].Value = text;
                              row.Cells[2].Value = key;
                          }
                      }
                  } else if (key.Contains(patronBusqueda) || text.ToUpper().Contains(patronBusqueda.ToUpper())) {
                      // With a specific module selected, only options whose root module equals the
                      // combo entry are listed.
                      if (nomModulo.Equals(modulo)) {
                          if (bAplicacionAthor)
                          {
                              if (nomModulo.Equals("Promotora") || nomModulo.Equals("PresupuestosPromotora"))
                              {
                                  insertar = false;
                              }
                          }
                          if (bAplicacionOlimpo) {
                              if (nomModulo.Equals("PresupuestosObra") || nomModulo.Equals("Gestion") ||  nomModulo.Equals("GestionComercial"))
                              {
                                  insertar = false;
                              }
                          }
                          if (insertar)
                          {
                              UltraGridRow row = formsWinGrid.DisplayLayout.Bands[0].AddNew();
                              row.Cells[0].Value = nomModulo;
                              row.Cells[1].Value = text;
                              row.Cells[2].Value = key;
                          }
                      }
                  }     
              }         
          }

          // The first row is selected and made active, so Enter or the Ejecutar button acts on it.
          if (formsWinGrid.Rows.Count > 0) {
              formsWinGrid.Selected.Rows.Add(formsWinGrid.Rows[0]);
              formsWinGrid.ActiveRow = formsWinGrid.Rows[0];
          }
          formsWinGrid.EndUpdate();
      }

      /// <summary>
      /// Uses the part of the level before the first dot; for example, "3.1.4" looks up "3". When
      /// both maps hold the root, the top item's Tag wins, and both were set from the same XML node
      /// name.
      /// </summary>
      private string getNomModulo(string level) {
          string text = String.Empty;
          string parentKey = level.Split(new char[] { '.' })[0];
          if (menuOptionsHashLeft[parentKey] != null && menuOptionsHashLeft[parentKey].GetType().Equals(typeof(UltraTree))) {
              Infragistics.Win.UltraWinTree.UltraTree ultraTree = (UltraTree) menuOptionsHashLeft[parentKey];
              text = ultraTree.Tag.ToString();
          }

          if (menuOptionsHashTop[parentKey] != null && menuOptionsHashTop[parentKey].GetType().Equals(typeof(ToolStripMenuItem)))
          {
              ToolStripMenuItem itemDropDown = (ToolStripMenuItem) menuOptionsHashTop[parentKey];
              text = itemDropDown.Tag.ToString();
          }
          return text;
      }

      /// <summary>
      /// Maps a report node key "id;domain" to its permission id. The prefix is "1310" for BIR,
      /// "1320" for ZALVOVEX and "1330" for anything else, followed by the id left-padded to three
      /// digits. For example, "7;BIR" gives "1310007" and "45;X" gives "1330045".
      /// </summary>
      public string getIdInformes(string value)
      {
          string tag = string.Empty;
          // A value without ';' makes informeSeparado[1] throw IndexOutOfRangeException; any parts
          // after the second are ignored.
          string[] informeSeparado = value.Split(';');
          if (informeSeparado[1].Equals((DominioInformeBIR.BIR.ToString())))
          {
              tag = "1310" + informeSeparado[0].PadLeft(3, '0');
          }
          else if (informeSeparado[1].Equals((DominioInformeBIR.ZALVOVEX.ToString())))
          {
              tag = "1320" + informeSeparado[0].PadLeft(3, '0');
          }
          else
          {
              tag = "1330" + informeSeparado[0].PadLeft(3, '0');
          }
          return tag;
      }

     
      #endregion // Código estático

        /// <summary>
        /// Indica si el usuario conectado es el usuario interno, al que no se aplica seguridad
        /// </summary>
        private bool usuarioDISHM()
        {
            // Compares the session's user name and password with fixed literals. A true result
            // skips role loading and grants every permission checked in this form.
            return BrariTor.DatosUserGeneral.Nombre == "usuario_interno" && BrariTor.DatosUserGeneral.Password == "<PASSWORD>";
        }

        private void FormMenuPrincipal_Nuevo_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Loads a binary explorer bar layout stored for the user. A null or empty user name does
        /// nothing, and so does a user with no stored layout.
        /// </summary>
        private void aplicarLayout(string usuario) {
            if (usuario != null && !usuario.Equals("")) {
                byte[] arrByte;
                arrByte = UserSG.getLayoutMenu(BBDDOrathor.GetConexionPrincipal(), usuario);
                if (arrByte != null) {
                    MemoryStream layoutStream = new MemoryStream(arrByte);
                    objUltraExplorerBar.LoadFromBinary(layoutStream);
                }
            }
        }

        /// <summary>
        /// Writes to the same storage that aplicarLayout2 and grabarLayout2 use, so the reader must
        /// match the format last written: binary here, XML there.
        /// </summary>
        private void grabarLayout(string usuario) {
            if (usuario != null && !usuario.Equals("")) {
                MemoryStream layoutStream = new MemoryStream();
                objUltraExplorerBar.SaveAsBinary(layoutStream);

                UserSG.saveLayoutMenu(BBDDOrathor.GetConexionPrincipal(), usuario,layoutStream.ToArray());
            }
        }
        
        private void aplicarLayout2(string usuario) {
            if (usuario != null && !usuario.Equals("")) {
                byte[] arrByte;
                arrByte = UserSG.getLayoutMenu(BBDDOrathor.GetConexionPrincipal(), usuario);
                if (arrByte != null) {
                    MemoryStream layoutStream = new MemoryStream(arrByte);
                    objUltraExplorerBar.LoadFromXml(layoutStream);
                }
            }
        }

        /// <summary>
        /// Fix para que aparezca/desaparezca correctamente hasta cier posición, modulo Informes, grupos.
        /// </summary>
        /// <param name="usuario"></param>
        private void grabarLayout2(string usuario) {
            // Before storing, every group's Visible element is set to "true" and its Text is reset
            // to the untranslated caption, with "Informes" written literally. A restored layout
            // therefore carries neither this session's hidden flags nor its translated captions.
            if (usuario != null && !usuario.Equals("")) {
                MemoryStream layoutStream = new MemoryStream();
                XmlDocument xmlDoc = new XmlDocument();
                objUltraExplorerBar.SaveAsXml(layoutStream);
                try {
                    // Rewinds the stream after SaveAsXml so Load reads from the start.
                    layoutStream.Position = 0;
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(layoutStream);
                    
                    XmlElement root = xmlDoc.DocumentElement;

                    // Scans only the first child of the root, and recognizes group elements by the
                    // name suffix ":UltraExplorerBarGroup".
                    if (root.ChildNodes.Count > 0) {
                        XmlNode parentNode = root.ChildNodes[0];
                        foreach (XmlElement childNode in parentNode.ChildNodes) {
                            if (childNode.Name.EndsWith(":UltraExplorerBarGroup")) {
                                string internalKey = string.Empty;
                                foreach (XmlElement fieldNode in childNode.ChildNodes) {
                                    if (fieldNode.Name.Equals("Key")) {
                                        internalKey = fieldNode.InnerText;
                                    }
                                    if (fieldNode.Name.Equals("Visible")) {
                                        fieldNode.InnerText = "true";
                                    }
                                }
                                if (!internalKey.Equals(string.Empty)) {
                                    foreach (XmlElement fieldNode in childNode.ChildNodes) {
                                        if (fieldNode.Name.Equals("Text")) {
                                            if (internalKey == "Informes") {
                                                fieldNode.InnerText = "Informes";
                                            } else {
                                                // A key missing from diccTextoGroups yields null
                                                // here.
                                                fieldNode.InnerText = (string) diccTextoGroups[internalKey];
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        

                        {
                            MemoryStream msInfoNodos = new MemoryStream();
                            xmlDoc.Save(msInfoNodos);

                            {
                                byte[] arrBytes = msInfoNodos.ToArray();
                                BBDD objConexion = BBDDOrathor.GetConexionPrincipal();
                                UserSG.saveLayoutMenu(objConexion, usuario, arrBytes);
                            }
                        }
                    }
                } catch (Exception e) {
                    // Any failure is logged, and in that case nothing is stored.
                    Log.LogException(e);
                }
            }
        }

        /// <summary>
        /// Define que resulte cada uno de los WinGrid que aparecen en la aplicación
        /// </summary>
        /// <param name="objWinGrid">Win<see cref="ZalvovexWinGrid"/> que quiere inicializarse.</param>
        private void inicializarAparienciaWinGrid(ZalvovexWinGrid objWinGrid)
        {

            // BeginUpdate and EndUpdate wrap all the layout changes so the grid repaints once.
            objWinGrid.BeginUpdate();

            // WinGrid para agrupar por un datfield//
            objWinGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;

            // Header//
            objWinGrid.DisplayLayout.GroupByBox.Hidden = true;

            // Funcionamiento del Grid//
            objWinGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            objWinGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            objWinGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            objWinGrid.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;

            // Header de los datfield//
            objWinGrid.DisplayLayout.UseFixedHeaders = true;

            // Aspecto//

            // Caja para agrupar//
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor2 = Color.White;
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;

            // Etiqueta para la caja de agrupar//
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackColor2 = Color.White;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.ForeColor = Color.Blue;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

            // Quitar el "Unbound Grid" del WinGrid//
            objWinGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            objWinGrid.Text = "";

            // Filas//
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackColor = Color.DodgerBlue;
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackColor2 = Color.AliceBlue;
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;

            objWinGrid.DisplayLayout.Appearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.Appearance.BackColor2 = Color.White;
            objWinGrid.DisplayLayout.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;

            objWinGrid.DisplayLayout.Override.RowAppearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;

            objWinGrid.DisplayLayout.Override.RowSelectorAppearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.Override.RowSelectorAppearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;

            objWinGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(239, 251, 252);

            objWinGrid.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;

            // eliminar la opción de editar las celdas//
            objWinGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            // The grid is read-only, and a click selects the whole row instead of entering a cell.
            objWinGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            // Cancels every row deletion that raises BeforeRowsDeleted and suppresses its prompt.
            objWinGrid.BeforeRowsDeleted += (sender, e) =>
            {
                e.Cancel = true;
                e.DisplayPromptMsg = false;
            };


            objWinGrid.EndUpdate();

        }

        /// <summary>
        /// Cancels the menu for the reports group and when no module was right-clicked. Otherwise
        /// the stored position sets the checks: "T" checks up only, "L" left only, "B" both, and
        /// any other value neither.
        /// </summary>
        private void objContextMenuStrip_menuConfig_Opening(Object sender, System.ComponentModel.CancelEventArgs e) {
            try {
                string level = String.Empty;
                if (moduloClicked.Equals("Informes")) {
                    e.Cancel = true;
                } else if (!moduloClicked.Equals(String.Empty)) {
                    level = coreFactory.getPosicionMenu(BrariTor.DatosUserGeneral.Nombre, moduloClicked);
                    switch (level) {
                        case "T":
                            objToolStripMenuItem_up.Checked = true;
                            objToolStripMenuItem_left.Checked = false;
                            break;
                        case "L":
                            objToolStripMenuItem_up.Checked = false;
                            objToolStripMenuItem_left.Checked = true;
                            break;
                        case "B":
                            objToolStripMenuItem_up.Checked = true;
                            objToolStripMenuItem_left.Checked = true;
                            break;
                        default:
                            objToolStripMenuItem_up.Checked = false;
                            objToolStripMenuItem_left.Checked = false;
                            break;
                    }
                } else {
                    e.Cancel = true;
                }
                // prevModuloClicked keeps the module for clickConfigMenu. Clearing moduloClicked
                // means the next opening without a fresh right-click on a module is cancelled.
                prevModuloClicked = moduloClicked;
                moduloClicked = String.Empty;
            } catch (Exception exception) {
                    FormException formException = new FormException(exception);
                    formException.Show();
            }
        }

        private void objToolStripMenuItem_ConfigMenu_Click(Object sender, System.EventArgs e) {
            clickConfigMenu();
        }

        private void clickConfigMenu() {
            try {
                string level = coreFactory.getPosicionMenu(BrariTor.DatosUserGeneral.Nombre, prevModuloClicked);
                bool isUpChecked = objToolStripMenuItem_up.Checked;
                bool isLeftChecked = objToolStripMenuItem_left.Checked;
                // Both checked stores "B", left only stores "L" and up only stores "T". With both
                // unchecked nothing is stored and the previous value stays; readXmlSetting applies
                // the stored value when it builds the menus.
                if(isLeftChecked && isUpChecked) {
                    coreFactory.setPosicionMenu(BrariTor.DatosUserGeneral.Nombre, prevModuloClicked, "B");
                } else if(isLeftChecked && !isUpChecked) {
                    coreFactory.setPosicionMenu(BrariTor.DatosUserGeneral.Nombre, prevModuloClicked, "L");
                } else if (!isLeftChecked) {
                    if (isUpChecked) {
                        coreFactory.setPosicionMenu(BrariTor.DatosUserGeneral.Nombre, prevModuloClicked, "T");
                    }
                }
                prevModuloClicked = String.Empty;
            } catch (Exception exception) {
                    FormException formException = new FormException(exception);
                    formException.Show();
            }
        }

        /// <summary>
        /// Guarda el último módulo que ha sido cliquado
        /// </summary>
        private void toolStripMenuItem_MouseDown(object sender, MouseEventArgs e) {
            // Only right clicks count, and a module item's Name is its module key.
            if (e.Button == MouseButtons.Right && sender != null && sender is ToolStripMenuItem) {
                moduloClicked = ((ToolStripMenuItem)sender).Name;                                    
            }
        }

        private void objUltraExplorerBar_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                // Uses the group under the pointer; a right-click outside every group leaves
                // moduloClicked as it was.
                UltraExplorerBarUIElement ultraExplorerBarUIElement = objUltraExplorerBar.UIElement;
                if (ultraExplorerBarUIElement.Control is UltraExplorerBar) {
                    Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup group = ((UltraExplorerBar) ultraExplorerBarUIElement.Control).GroupFromPoint(e.Location);
                    if (group != null) {
                        moduloClicked = group.Key;                                            
                    }
                }
            }
        }

        /// <summary>
        /// Removing the context menus from both menus keeps the position menu from opening; the
        /// handler removals follow.
        /// </summary>
        private void quitarEventosConfigurarMenu()
        {
            objUltraExplorerBar.ContextMenuStrip = null;
            mainMenu.ContextMenuStrip = null;
            this.objUltraExplorerBar.MouseDown -= new MouseEventHandler(objUltraExplorerBar_MouseDown);
            this.objToolStripMenuItem_left.MouseDown -= new MouseEventHandler(toolStripMenuItem_MouseDown);
            this.objToolStripMenuItem_up.MouseDown -= new MouseEventHandler(toolStripMenuItem_MouseDown);
        }

        private void objUltraExplorerBar_NavigationContextMenuInitializing(Object sender, Infragistics.Win.UltraWinExplorerBar.CancelableNavigationContextMenuInitializingEventArgs e) {
            // Always suppresses the explorer bar's built-in navigation context menu.
            e.Cancel = true;
        }

        

    }
}
