using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using IxraRex;
using WelriTor;
using Zalvovex.BasesDatos;
using VelvoRia.LogicaNegocio;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.SQLOrathor.Tablas;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Runtime.InteropServices;

namespace Zalvovex.Interfaces
{
    public class ZalvovexFormPersonalizable : System.Windows.Forms.Form
    {	
        #region Parametros Redimensionado de Controles

        private const int GWL_STYLE = -16;
        private const int WS_THICKFRAME = 0x00040000;
        private const int SWP_DRAWFRAME = 0x0020;
        private const int SWP_NOMOVE = 0x0002;
        private const int SWP_NOSIZE = 0x0001;
        private const int SWP_NOZORDER = 0x0004;
        #endregion

        #region DLLImports

        [DllImport("user32.DLL", EntryPoint = "GetWindowLong")]
        private static extern int GetWindowLong(int hWnd, int nIndex);

        [DllImport("user32.DLL", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong(int hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.DLL", EntryPoint = "SetWindowPos")]
        private static extern bool SetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
        #endregion
        
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Root of the permission tree, keyed by control name. Each entry keeps its children's
        /// permissions in PermisosControlesHijos.
        /// </summary>
        private System.Collections.Hashtable objHashTablePermisosControles = null;
        private Zalvovex.BasesDatos.BBDD objBBDD = null;
        private long lCodigoOpcionMenu;
        private string sCodigoPantalla; //codigo pantalla
        private string sCodigoGrupo;  //grupo
        private PermisoPantalla objPermisoPantalla;

        private bool bHayCambiosSinGuardar;
        private int iDeltaY;
        private int iDeltaX;
        /// <summary>
        /// Permission of the control last right-clicked in edit mode. The menu handlers act on it.
        /// </summary>
        private PermisoControl objPermisoControlSeleccionado;
        /// <summary>
        /// Sender of the last mouse press on any child control.
        /// </summary>
        private object objControlActual = null;
        private bool bIniciadoFlag;

        private Color ColorDeshabilitado;
        private Color ColorInvisible;
        private Color ColorNormal;

        private System.Windows.Forms.ContextMenu objContextMenuEdicionControles;

        public System.Windows.Forms.ContextMenu objContextMenu;

        private System.Windows.Forms.MenuItem objMenuItemModoNormal;
        private System.Windows.Forms.MenuItem objMenuItemVisible;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem objMenuItemHabilitado;
        private System.Windows.Forms.MenuItem objMenuItemTamaño;
        private System.Windows.Forms.MenuItem objMenuItemModoEdicion;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem objMenuItemGuardar;
        private System.Windows.Forms.MenuItem objMenuItemRestaurar;
        private System.Windows.Forms.MenuItem objMenuItemRestaurarDiseño;
        private System.Windows.Forms.MenuItem objMenuItemRestaurarPermisos;
        private System.Windows.Forms.MenuItem objMenuItemRestaurarTodo;
        private bool bPermisoActualizadoEnMemoria = false;


        #region Constructores

        public ZalvovexFormPersonalizable()
        {
            InitializeComponent();

            if (!PuedeEjecutar())
            {
                this.Close();
            }

            // Edit-mode markers: orange for disabled, red for hidden. ColorNormal is Empty, so it
            // falls back to the inherited colour.
            ColorDeshabilitado = Color.Orange;
            ColorInvisible = Color.Red;
            ColorNormal = Color.Empty;
        }

        #endregion

        #region Métodos Sobreescritos

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the menu items fixes the numeric indexes used by MostrarMenuControles and
        /// ActivarOpcionesMenu, so reordering them changes what those indexes address.
        /// </summary>
        private void InitializeComponent()
        {
            this.objContextMenu = new System.Windows.Forms.ContextMenu();
            this.objMenuItemModoNormal = new System.Windows.Forms.MenuItem();
            this.objMenuItemModoEdicion = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.objMenuItemGuardar = new System.Windows.Forms.MenuItem();
            this.objMenuItemRestaurar = new System.Windows.Forms.MenuItem();
            this.objMenuItemRestaurarDiseño = new System.Windows.Forms.MenuItem();
            this.objMenuItemRestaurarPermisos = new System.Windows.Forms.MenuItem();
            this.objMenuItemRestaurarTodo = new System.Windows.Forms.MenuItem();
            this.objContextMenuEdicionControles = new System.Windows.Forms.ContextMenu();
            this.objMenuItemHabilitado = new System.Windows.Forms.MenuItem();
            this.objMenuItemVisible = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.objMenuItemTamaño = new System.Windows.Forms.MenuItem();
            // 
            // objContextMenu
            // 
            this.objContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.objMenuItemModoNormal,
            this.objMenuItemModoEdicion,
            this.menuItem2,
            this.objMenuItemGuardar,
            this.objMenuItemRestaurar});
            // 
            // objMenuItemModoNormal
            // 
            this.objMenuItemModoNormal.Index = 0;
            this.objMenuItemModoNormal.Text = "Modo normal";
            this.objMenuItemModoNormal.Click += new System.EventHandler(this.objMenuItemModoNormal_Click);
            // 
            // objMenuItemModoEdicion
            // 
            this.objMenuItemModoEdicion.Index = 1;
            this.objMenuItemModoEdicion.Text = "Modo edición";
            this.objMenuItemModoEdicion.Click += new System.EventHandler(this.objMenuItemModoEdicion_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 2;
            this.menuItem2.Text = "-";
            // 
            // objMenuItemGuardar
            // 
            this.objMenuItemGuardar.Index = 3;
            this.objMenuItemGuardar.Text = "Guardar cambios";
            this.objMenuItemGuardar.Click += new System.EventHandler(this.objMenuItemGuardar_Click);
            // 
            // objMenuItemRestaurar
            // 
            this.objMenuItemRestaurar.Index = 4;
            this.objMenuItemRestaurar.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.objMenuItemRestaurarDiseño,
            this.objMenuItemRestaurarPermisos,
            this.objMenuItemRestaurarTodo});
            this.objMenuItemRestaurar.Text = "Restaurar ";
            // 
            // objMenuItemRestaurarDiseño
            // 
            this.objMenuItemRestaurarDiseño.Index = 0;
            this.objMenuItemRestaurarDiseño.Text = "Diseño predeterminado";
            this.objMenuItemRestaurarDiseño.Click += new System.EventHandler(this.objMenuItemRestaurarDiseño_Click);
            // 
            // objMenuItemRestaurarPermisos
            // 
            this.objMenuItemRestaurarPermisos.Index = 1;
            this.objMenuItemRestaurarPermisos.Text = "Permisos predeterminados";
            this.objMenuItemRestaurarPermisos.Click += new System.EventHandler(this.objMenuItemRestaurarPermisos_Click);
            // 
            // objMenuItemRestaurarTodo
            // 
            this.objMenuItemRestaurarTodo.Index = 2;
            this.objMenuItemRestaurarTodo.Text = "Todo";
            this.objMenuItemRestaurarTodo.Click += new System.EventHandler(this.objMenuItemRestaurarTodo_Click);
            // 
            // objContextMenuEdicionControles
            // 
            this.objContextMenuEdicionControles.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.objMenuItemHabilitado,
            this.objMenuItemVisible,
            this.menuItem1,
            this.objMenuItemTamaño});
            // 
            // objMenuItemHabilitado
            // 
            this.objMenuItemHabilitado.Index = 0;
            this.objMenuItemHabilitado.Text = "Habilitado";
            this.objMenuItemHabilitado.Click += new System.EventHandler(this.objMenuItemHabilitado_Click);
            // 
            // objMenuItemVisible
            // 
            this.objMenuItemVisible.Index = 1;
            this.objMenuItemVisible.Text = "Visible";
            this.objMenuItemVisible.Click += new System.EventHandler(this.objMenuItemVisible_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 2;
            this.menuItem1.Text = "-";
            // 
            // objMenuItemTamaño
            // 
            this.objMenuItemTamaño.Index = 3;
            this.objMenuItemTamaño.Text = "Modificar Tamaño";
            this.objMenuItemTamaño.Click += new System.EventHandler(this.objMenuItemTamaño_Click);
            //
            // ZalvovexFormPersonalizable
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(448, 312);
            this.Name = "ZalvovexFormPersonalizable";
            this.Text = "ZalvovexFormPersonalizable";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ZalvovexFormPersonalizable_MouseDown);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.ZalvovexFormPersonalizable_Closing);
        }
 
        #endregion

        #region Métodos Públicos

        public void InicializarFormPersonalizable(string sCodPant, string sGrupo, BBDD paramBBDD)
        {
            sCodigoPantalla = sCodPant;
            sCodigoGrupo = sGrupo;
            objBBDD = paramBBDD;

            // The table must exist before the read below fills it.
            objHashTablePermisosControles = new System.Collections.Hashtable();

            bHayCambiosSinGuardar = false;
                       
            InicializarControles();
            // When no row comes back, objPermisoPantalla stays unset and bIniciadoFlag stays
            // false, so the administration menu never appears.
            LeerDatosSeguridadYDiseño();

            // Runs after InicializarControles, so handlers reach the controls the subclass
            // created.
            AsignarEventosEdicion(this);

            this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);

            ActivarOpcionesMenu();
        }
        
        /// <summary>
        /// Cambia el modo de ejecucion de la pantalla.
        /// </summary>
        /// <param name="eModo">Modo al que se va a cambiar la pantalla.</param>
        public void CambiarModoEjecucion(ModoEjecucionPantalla eModo)
        {
            if (eModo == ModoEjecucionPantalla.Edicion)
            {
                this.PermitirModificarPermisosYRedimensionar(true);
            }
            else
            {
                //el cambio de modo a normal puede tener cambios en la seguridad sin guardar
                DialogResult dlgResult = this.PedirConfirmacionCambios();
                if (dlgResult == DialogResult.Yes)
                {
                    // Edit state is left first, then the data is saved. A Cancel answer leaves the
                    // screen in edit mode.
                    this.PermitirModificarPermisosYRedimensionar(false);
                    this.GuardarDatosSeguridadYDiseño();
                }
                else if (dlgResult == DialogResult.No)
                {
                    this.PermitirModificarPermisosYRedimensionar(false);
                }
            }

            ActivarOpcionesMenu();
        }
  
        /// <summary>
        /// Acts on the permission last selected by a right click in edit mode, and does nothing
        /// when there is none. The event arguments are only passed on.
        /// </summary>
        public void HabilitarDeshabilitarGrid(System.EventArgs e)
        {
            this.OnMenuItemHabilitadoClick(e);
        }

        public void HacerGridVisbleInvisible(System.EventArgs e)
        {
            this.OnMenuItemVisibleClick(e);
        }

        public void CambiarTamañoGrid(System.EventArgs e)
        {
            this.OnMenuItemTamañoClick(e);
        }

        #endregion

        #region Propiedades

        public long CodigoOpcionMenu
        {
            get { return this.lCodigoOpcionMenu; }
            set { this.lCodigoOpcionMenu = value; }
        }
  
        /// <summary>
        /// Reads the mode shared through DatosUser, not a value of this form.
        /// </summary>
        public bool ModoEjecucionEstandar
        {
            get
            {
                if (VelvoRia.LogicaNegocio.DatosUser.ModoEjecucion == ModoEjecucionPantalla.Estandar)
                {
                    return true;
                }

                return false;
            }
        }
 
        public bool HayCambiosSinGuardar
        {
            get { return this.bHayCambiosSinGuardar; }
            set { this.bHayCambiosSinGuardar = value; }
        }

        #endregion

        #region Métodos Protegidos

        protected string CodigoPantalla
        {
            get { return this.sCodigoPantalla; }
            set { this.sCodigoPantalla = value; }
        }
        
        /// <summary>
        /// Requires a loaded screen permission. True means no per-control enabled or visible
        /// restrictions are applied.
        /// </summary>
        protected bool PermisosTotales
        {
            get { return this.objPermisoPantalla.PermisosTotales; }
            set { this.objPermisoPantalla.PermisosTotales = value; }
        }


        /// <summary>
        /// Requires a loaded screen permission. True means stored positions and sizes are ignored.
        /// </summary>
        protected bool DiseñoEstandar
        {
            get { return this.objPermisoPantalla.DiseñoEstandar; }
            set { this.objPermisoPantalla.DiseñoEstandar = value; }
        }

        #endregion

        #region Métodos Virtuales

        /// <summary>
        ///  Se deben inicializar los datos relativos a los controles de la pantalla
        /// </summary>
        protected virtual void InicializarControles()
        {
        }

        #endregion
        
        #region Métodos Privados

        #region Validaciones y Preguntas

        /// <summary>
        /// Comprueba si el formulario puede ejecutarse.
        /// De momento no se hace ninguna comprobación.
        /// </summary>
        /// <returns>TRUE: si se puede ejecutar. FALSE: si no se puede.</returns>
        protected bool PuedeEjecutar()
        {
            return true;
        }

        #endregion

        #region Gestión BBDD y Datos

        /// <summary>
        /// Lee los datos de seguridad y diseño de un formulario desde la BBDD.
        /// </summary>
        protected void LeerDatosSeguridadYDiseño()
        {
            //Este método tiene que recoger los datos de la BBDD y
            //pasarlos a la clase PermisoPantalla

            DataTable objTablaPermisos = NetSeguridadOpcionesMenu.LeerDatosSeguridadYDiseño(this.sCodigoPantalla, this.sCodigoGrupo, objBBDD);

            if (objTablaPermisos.Rows.Count > 0)
            {
                // Missing values default to code 0 with full permissions and the standard layout,
                // so the screen opens as designed.
                long iCodPant = 0;
                long iCodOpc = 0;
                bool bPT = true;
                bool bDE = true;

                if (objTablaPermisos.Rows[0]["CodigoPermisoPantalla"] != System.DBNull.Value)
                {
                    iCodPant = System.Convert.ToInt64(objTablaPermisos.Rows[0]["CodigoPermisoPantalla"]);
                }
                if (objTablaPermisos.Rows[0]["CodigoOpcionMenu"] != System.DBNull.Value)
                {
                    iCodOpc = System.Convert.ToInt64(objTablaPermisos.Rows[0]["CodigoOpcionMenu"]);
                }
                if (objTablaPermisos.Rows[0]["PermisosTotales"] != System.DBNull.Value)
                {
                    bPT = System.Convert.ToBoolean(objTablaPermisos.Rows[0]["PermisosTotales"]);
                }
                if (objTablaPermisos.Rows[0]["DisenioEstandar"] != System.DBNull.Value)
                {
                    bDE = System.Convert.ToBoolean(objTablaPermisos.Rows[0]["DisenioEstandar"]);
                }

                this.CodigoOpcionMenu = iCodOpc;

                // The screen code is replaced by the numeric code from the row as text, for
                // example "42", or "0" when it is null.
                this.CodigoPantalla = System.Convert.ToString(iCodPant);

                this.objPermisoPantalla = new PermisoPantalla(this.CodigoOpcionMenu, this.CodigoPantalla, this.sCodigoGrupo, bPT, bDE);

                //el diseño se cargará en el inicio de esta form
                if (this.DiseñoEstandar == false)
                {
                    // The size columns are read only for a custom layout, so rows with
                    // DiseñoEstandar false are expected to carry them.
                    this.objPermisoPantalla.Height = System.Convert.ToInt32(objTablaPermisos.Rows[0]["nHeight"]);
                    this.objPermisoPantalla.Width = System.Convert.ToInt32(objTablaPermisos.Rows[0]["nWidth"]);
                    //el tamaño del form se cargará en el inicio de esta form también
                    this.Width = this.objPermisoPantalla.Width;
                    this.Height = this.objPermisoPantalla.Height;
                }

                // Per-control rows are read only when a flag differs from its default. Otherwise
                // the tree stays empty until edit mode fills it.
                if (this.PermisosTotales == false || this.DiseñoEstandar == false)
                {
                    //Cargar datos del diseño y seguridad de los controles
                    this.LeerDatosSeguridadYDiseñoControles(this, this.objHashTablePermisosControles);
                }
                // Set only when a row was found. OnMouseDown requires it before showing the menu.
                bIniciadoFlag = true;
            }
        }

        /// <summary>
        /// Guarda los datos de seguridad y Diseño de un formulario desde Base de Datos.
        /// </summary>
        protected void GuardarDatosSeguridadYDiseño()
        {
            // The form size is stored on every save, whatever the layout flag.
            this.objPermisoPantalla.Height = this.Height;
            this.objPermisoPantalla.Width = this.Width;

            NetSeguridadOpcionesMenu.GuardarDatosSeguridadYDiseño(objPermisoPantalla, objBBDD);

            // Per-control rows are written only when the layout or the permissions differ from the
            // defaults.
            if (this.DiseñoEstandar == false || this.PermisosTotales == false)
            {
                this.GuardarDatosSeguridadYDiseñoControles(this, this.objHashTablePermisosControles);
            }

            this.bHayCambiosSinGuardar = false;
        }

        /// <summary>
        /// Muestra un cuadro de dialogo en el que se comprueba si se quieren guardar o no los cambios efectuados sobre la pantalla.
        /// </summary>
        /// <returns>Resultado de la pregunta que devolverá el cuadro de dialogo.</returns>
        protected virtual DialogResult PedirConfirmacionCambios()
        {
            if (this.bHayCambiosSinGuardar)
            {
                DialogResult dlgResult = MessageBox.Show("Se ha modificado la apariencia del formulario.\n¿Desea guardar los cambios?", "Guardar cambios", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                return dlgResult;
            }
            else
            {
                // With nothing changed the user is not asked, and callers treat that the same as
                // declining to save.
                return DialogResult.No;
            }
        }

        /// <summary>
        /// Muestra un cuadro de dialogo en el que se decide si se restaura o no el diseño original de la pantalla.
        /// </summary>
        /// <returns>Resultado de la pregunta que devolverá el cuadro de dialogo.</returns>
        protected virtual DialogResult PedirConfirmacionRestaurarDiseño()
        {
            DialogResult dlgResult = MessageBox.Show("Esta opción restablecerá el diseño original de la pantalla.¿Seguro que desea continuar?", "Restaurar diseño", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            return dlgResult;
        }

        /// <summary>
        /// Muestra un cuadro de dialogo en el que se decide si se restaura o no los permisos originales de la pantalla.
        /// </summary>
        /// <returns>Resultado de la pregunta que devolverá el cuadro de dialogo.</returns>
        protected virtual DialogResult PedirConfirmacionRestaurarPermisos()
        {
            DialogResult dlgResult = MessageBox.Show("Esta opción restablecerá los permisos originales sobre la pantalla.¿Seguro que desea continuar?", "Restaurar permisos", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            return dlgResult;
        }

        /// <summary>
        /// Muestra un cuadro de dialogo en el que se decide si se restaura o no los permisos y diseño original de la pantalla.
        /// </summary>
        /// <returns>Resultado de la pregunta que devolverá el cuadro de dialogo.</returns>
        protected virtual DialogResult PedirConfirmacionRestaurarTodo()
        {
            DialogResult dlgResult = MessageBox.Show("Esta opción restablecerá el diseño y los permisos originales sobre la pantalla.¿Seguro que desea continuar?", "Restaurar todo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            return dlgResult;
        }

        #endregion

        #region Seguridad y diseño sobre los controles

        /// <summary>
        /// Modifica el diseño de la pantalla y los permisos de sus controles en función del modo de ejecución al que queremos cambiar.
        /// </summary>
        /// <param name="bPermitir">Si queremos entrar modo edición (true), o si queremos volver a modo normal (false).</param>
        private void PermitirModificarPermisosYRedimensionar(bool bPermitir)
        {
            if (bPermitir == true)
            {
                // ModoEjecucion lives on DatosUser, not on this form, so the mode is shared by
                // every window that reads it.
                VelvoRia.LogicaNegocio.DatosUser.ModoEjecucion = ModoEjecucionPantalla.Edicion;
                // This must run before HabilitarTodosLosControles. That method only touches
                // controls that already have an entry in the permission tree, and this pass
                // creates one for every control that had no stored row.
                this.GuardarDatosInicialesSeguridadYDiseñoControles(this, this.objHashTablePermisosControles);
                HabilitarTodosLosControles(this);
                AplicarColorDeFondoEdicion();
            }
            else
            {
                VelvoRia.LogicaNegocio.DatosUser.ModoEjecucion = ModoEjecucionPantalla.Estandar;
                this.BackColor = IxraRex.Imagenes.GetColorFondoPantalla();
                // Sizing borders are removed before permissions are reapplied, so the restored
                // controls come back with their fixed frame.
                NormalizarControles(this);
                RestaurarPermisosControles(this, this.objHashTablePermisosControles);
            }

            // Forces a repaint after the background and style changes.
            this.Refresh();
        }

        /// <summary>
        /// Método que normaliza los controles a su estilo inicial.
        /// </summary>
        /// <param name="objControlContenedor">Control sobre el que recorrer sus descendientes.</param>
        private void NormalizarControles(Control objControlContenedor)
        {
            int iEstilo;

            foreach (Control objControlHijo in objControlContenedor.Controls)
            {
                // Reading Handle creates the native window if it does not exist yet, so every
                // descendant gets a handle here.
                iEstilo = GetWindowLong(objControlHijo.Handle.ToInt32(), GWL_STYLE);
                if ((iEstilo & WS_THICKFRAME) == WS_THICKFRAME)
                {
                    // The bit is known to be set here, so XOR clears it. For example 0x50040000 ^
                    // 0x00040000 = 0x50000000.
                    EstablecerTamañoYPosicion(objControlHijo, iEstilo ^ WS_THICKFRAME);
                }

                NormalizarControles(objControlHijo);
            }
        }

        /// <summary>
        /// Método recursivo que habilita todos los controles de la pantalla para el modo edición, mostrando aquellos controles que están ocultos.
        /// </summary>
        /// <param name="objControlContenedor">El control que contiene a los otros.</param>
        private void HabilitarTodosLosControles(Control objControlContenedor)
        {
            PermisoControl objPermiso;

            if (objControlContenedor is UltraTabPageControl)
            {
                //buscar el permiso
                objPermiso = this.BuscarPermisoEnMemoria(objControlContenedor.Name, this.objHashTablePermisosControles);

                //guardar el estado del EstadoEjecucion
                if (objPermiso != null)
                {
                    UltraTabPageControl objTab = (UltraTabPageControl)objControlContenedor;
                    // A tab page's visibility and enabled state live on its Tab, not on the page,
                    // so those are what get recorded and forced.
                    objPermiso.EstadoEjecucion.Visible = objTab.Tab.Visible;
                    objPermiso.EstadoEjecucion.Habilitado = objTab.Tab.Enabled;
                    //PONER EL ESTADO PARA EL MODO EDICION
                    objTab.Tab.Enabled = true;
                    objTab.Tab.Visible = true;
                    this.CambiarAspectoControl(objTab, objPermiso);
                }
            }

            if (objControlContenedor is ZalvovexWinGrid)
            {
                //es un WinGrid hay que encender las opciones del grid
                objControlContenedor.Enabled = true;
                objControlContenedor.Visible = true;
                ZalvovexWinGrid objZalvovexWinGrid = (ZalvovexWinGrid)objControlContenedor;
                ZalvovexGridBaseClass objZalvovexGridClass = (ZalvovexGridBaseClass)objZalvovexWinGrid.GetZalvovexGridClass();
                // A grid's children are not visited. Its own edit options are switched on using
                // its permission from the tree.
                objZalvovexGridClass.EncenderOpcionesEdicion();
                objZalvovexGridClass.HabilitarOpcionesEdicion(this.BuscarPermisoEnMemoria(objZalvovexWinGrid.Name, this.objHashTablePermisosControles));
                objZalvovexGridClass.EstablecerOpcionesColumnas();
            }
            else
            {
                //ir a mirar todos los controles hijos del control contenedor
                foreach (Control objControlHijo in objControlContenedor.Controls)
                {
                    //buscar el permiso
                    objPermiso = this.BuscarPermisoEnMemoria(objControlHijo.Name, this.objHashTablePermisosControles);

                    // Only controls that have a permission and implement ISHMControlPersonalizable
                    // are handled, and only their children are visited.
                    if ((objPermiso != null) && (objControlHijo is ISHMControlPersonalizable))
                    {
                        //guardar el estado del EstadoEjecucion
                        objPermiso.EstablecerEstadoEjecucion(objControlHijo);

                        //habilitarlo para edicion
                        if ((((ISHMControlPersonalizable)objControlHijo).ModificableDiseño) || (((ISHMControlPersonalizable)objControlHijo).ModificableHabilitado) || (((ISHMControlPersonalizable)objControlHijo).ModificableVisible))
                        {
                            // A control is forced on only when at least one of its aspects can be
                            // edited. Others keep their current state.
                            objControlHijo.Enabled = true;
                            objControlHijo.Visible = true;
                        }
                        ((ISHMControlPersonalizable)objControlHijo).SoloLectura = true;

                        //aplicar aspecto visual
                        CambiarAspectoControl(objControlHijo, objPermiso);

                        if (objControlHijo is ZalvovexTabControl)
                        {
                            ZalvovexTabControl stc = (ZalvovexTabControl)objControlHijo;
                            for (int n = 0; n < stc.Tabs.Count; n++)
                            {
                                HabilitarTodosLosControles(stc.Tabs[n].TabPage);
                            }
                            // After the pages are processed, the first tab is left selected.
                            stc.SelectedTab = stc.Tabs[0];
                        }
                        
                        //comprobar si tiene controles hijos
                        HabilitarTodosLosControles(objControlHijo);
                    }
                }
            }
        }

        /// <summary>
        /// Método recursivo que recorre los controles de la pantalla en busca de permisos para actualizar su estado y aparicencia.
        /// </summary>
        /// <param name="objControlContenedor">Control sobre el que recorrer sus descendientes.</param>
        /// <param name="objHashPermisos">Tabla Hash que contiene los permisos a actualizar.</param>
        private void RestaurarPermisosControles(Control objControlContenedor, System.Collections.Hashtable objHashPermisos)
        {
            if (objControlContenedor is UltraTabPageControl)
            {
                this.AplicarPermiso((UltraTabPageControl)objControlContenedor, BuscarPermisoEnMemoria(objControlContenedor.Name, objHashPermisos));
            }

            if (objControlContenedor is ZalvovexWinGrid)
            {
                //es un WinGrid hay que apagar las opciones del grid
                ZalvovexWinGrid objZalvovexWinGrid = (ZalvovexWinGrid)objControlContenedor;
                ZalvovexGridClass objZalvovexGridClass = (ZalvovexGridClass)objZalvovexWinGrid.GetZalvovexGridClass();
                objZalvovexGridClass.ApagarOpcionesEdicion();
                objZalvovexGridClass.EstablecerOpcionesColumnas();
            }
            else
            {
                //ir a poner como estaban los controles hijos del control contenedor
                foreach (Control objControlHijo in objControlContenedor.Controls)
                {
                    //buscar el permiso
                    PermisoControl objPermiso = BuscarPermisoEnMemoria(objControlHijo.Name, objHashPermisos);
                    if (objPermiso != null)
                    {
                        try
                        {
                            // The interface cast throws for controls that do not implement
                            // ISHMControlPersonalizable. The catch below then skips that control
                            // and its subtree, and the loop continues.
                            objControlHijo.BackColor = ((ISHMControlPersonalizable)objControlHijo).ColorDeFondo;
                            // The state is set before recursing, so children are handled after
                            // their container.
                            this.EstablecerEstadoCorrecto(objControlHijo, objPermiso);
                            
                            //comprobar si tiene controles hijos
                            RestaurarPermisosControles(objControlHijo, objHashPermisos);

                            if (objControlHijo is ZalvovexTabControl)
                            {
                                ZalvovexTabControl stc = (ZalvovexTabControl)objControlHijo;
                                for (int n = 0; n < stc.Tabs.Count; n++)
                                {
                                    RestaurarPermisosControles(stc.Tabs[n].TabPage, objHashPermisos);
                                }
                            }

                        }
                        catch
                        {
                            //
                            //  Puede que estemos dentro de un panel 
                            //  y el panel no tenga en la BD ningún registro
                            //
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cambia el color de fondo de la pantalla en modo edición.
        /// </summary>
        private void AplicarColorDeFondoEdicion()
        {
            this.BackColor = IxraRex.Imagenes.GetColorFondoPantallaEdicion();
        }

        #region Gestión BBDD y Datos

        /// <summary>
        /// Lee los datos de seguridad y diseño de cada control de la pantalla desde Base de Datos.
        /// </summary>
        /// <param name="objControlContenedor">Control sobre el que recorrer sus descendientes.</param>
        /// <param name="objHashPermisos">Tabla Hash para almacenar los permisos leidos de la BBDD.</param>
        private void LeerDatosSeguridadYDiseñoControles(Control objControlContenedor, System.Collections.Hashtable objHashPermisos)
        {
            PermisoControl objPermiso;
            if (objControlContenedor is ZalvovexWinGrid)
            {
                //es un WinGrid
                objPermiso = NetSeguridadPermisosControles.BuscarPermiso(this.CodigoOpcionMenu, objControlContenedor.Name, objBBDD);
                if (objPermiso != null)
                {
                    // Before the grid permission is applied, its runtime visibility is overwritten
                    // with the grid's current ZalvovexVisible.
                    objPermiso.EstadoEjecucion.Visible = ((ISHMControlPersonalizable)objControlContenedor).ZalvovexVisible;

                    //aplicar permisos encontrados. Marcan el Estado Inicial.
                    AplicarPermiso((ZalvovexWinGrid)objControlContenedor, objPermiso);

                    //guardarlo en la Hash
                    objHashPermisos.Add(objControlContenedor.Name, objPermiso);
                }
            }
            else
            {
                if (objControlContenedor is UltraTabPageControl)
                {
                    objPermiso = NetSeguridadPermisosControles.BuscarPermiso(this.CodigoOpcionMenu, objControlContenedor.Name, objBBDD);
                    if (objPermiso != null)
                    {
                        if (objControlContenedor is UltraTabPageControl)
                        {
                            AplicarPermiso((UltraTabPageControl)objControlContenedor, objPermiso);
                        }
                        else
                        {
                            AplicarPermiso(objControlContenedor, objPermiso);
                        }
                        objHashPermisos.Add(objControlContenedor.Name, objPermiso);
                    }
                }

                //ir a mirar todos los controles hijos del control contenedor
                foreach (Control objControlHijo in objControlContenedor.Controls)
                {
                    //buscar el permiso
                    objPermiso = NetSeguridadPermisosControles.BuscarPermiso(this.CodigoOpcionMenu, objControlHijo.Name, objBBDD);

                    if (objPermiso != null)
                    {
                        //encontrado permiso en la BBDD
                        if (!(objControlHijo is Form) && !(objControlHijo is UltraTabPageControl))
                        {
                            //no existe la propiedad Visible en el UltraTabPageControl ni en el Form => guardar el estado anterior del control
                            objPermiso.EstadoEjecucion.Visible = ((ISHMControlPersonalizable)objControlHijo).ZalvovexVisible;
                        }
                        
                        //guardarlo en la Hash
                        objHashPermisos.Add(objControlHijo.Name, objPermiso);

                        //aplicar permisos encontrados. Marcan el Estado Inicial.
                        AplicarPermiso(objControlHijo, objPermiso);

                        //comprobar si tiene controles hijos
                        if (!(objControlHijo is ZalvovexTabControl))
                        {
                            // The permission tree mirrors the control tree: a child's permissions
                            // go into its parent's PermisosControlesHijos. When a control has no
                            // stored row, its children are not read even if they have rows.
                            LeerDatosSeguridadYDiseñoControles(objControlHijo, objPermiso.PermisosControlesHijos);
                        }
                        else
                        {
                            ZalvovexTabControl stc = (ZalvovexTabControl)objControlHijo;
                            for (int n = 0; n < stc.Tabs.Count; n++)
                            {
                                LeerDatosSeguridadYDiseñoControles(stc.Tabs[n].TabPage, objPermiso.PermisosControlesHijos);
                            }
                            // After loading the pages, the first tab is left selected.
                            stc.SelectedTab = stc.Tabs[0];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Crea un nuevo Permiso con los datos del control (nombre, padre, diseño y estado actuales) y el flag de cambios a false.
        /// </summary>
        /// <param name="objControl">Control del permiso.</param>
        /// <returns>Nuevo Permiso</returns>
        private PermisoControl CrearPermisoControl(Control objControl)
        {
            PermisoControl objPermiso = new PermisoControl(objControl, objControl.Parent == null ? null : objControl.Parent.Name);

            objPermiso.CodigoOpcionMenu = this.CodigoOpcionMenu;
            objPermiso.PermisoCambiado = false;

            return objPermiso;
        }

        #endregion

        #region Aspecto de control

        /// <summary>
        /// Aplicar permiso en un control.
        /// </summary>
        /// <param name="objControl">Control para aplicar permiso.</param>
        /// <param name="objPermiso">Permiso a aplicar.</param>
        private void AplicarPermiso(Control objControl, PermisoControl objPermiso)
        {
            // Stored position and size apply only when the screen uses a custom layout.
            if (this.DiseñoEstandar == false)
            {
                objControl.Top = objPermiso.Top;
                objControl.Left = objPermiso.Left;
                objControl.Height = objPermiso.Height;
                objControl.Width = objPermiso.Width;
            }

            // Stored Enabled and Visible apply only when the screen has restrictions. A control
            // needs ISHMControlPersonalizable for the background cast.
            if (this.PermisosTotales == false)
            {
                objControl.Enabled = objPermiso.EstaHabilitado;
                objControl.Visible = objPermiso.EsVisible;
                objControl.BackColor = ((ISHMControlPersonalizable)objControl).ColorDeFondo;
            }
        }

        /// <summary>
        /// Aplicar permiso sobre una pestaña (TabPage).
        /// </summary>
        /// <param name="objUltraTabPage">Control del tipo UltraTabPageControl.</param>
        /// <param name="objPermisoTabPage">Permiso a aplicar.</param>
        private void AplicarPermiso(UltraTabPageControl objUltraTabPage, PermisoControl objPermisoTabPage)
        {
            // ColorNormal is Color.Empty, so the page and its tab header take their inherited
            // colours again.
            objUltraTabPage.BackColor = this.ColorNormal;
            objUltraTabPage.Tab.Appearance.BackColor = this.ColorNormal;

            // A null permission only resets the colours.
            if (objPermisoTabPage != null)
            {
                objUltraTabPage.Tab.Enabled = objPermisoTabPage.EstaHabilitado;
                objUltraTabPage.Tab.Visible = objPermisoTabPage.EsVisible;
            }
        }

        /// <summary>
        /// Aplicar permiso sobre un grid.
        /// </summary>
        /// <param name="objUltraWinGrid">Control del tipo ZalvovexWinGrid</param>
        /// <param name="objPermisoWinGrid">Permiso que se desea aplicar</param>
        private void AplicarPermiso(ZalvovexWinGrid objUltraWinGrid, PermisoControl objPermisoWinGrid)
        {
            //coger el Grid
            ZalvovexGridBaseClass objZalvovexGridClass = (ZalvovexGridBaseClass)objUltraWinGrid.GetZalvovexGridClass();
            //FASE II: Dar la posibilidad de ocultar o mostrar columnas de los grids.
            objZalvovexGridClass.setSeguridadColumnas(objPermisoWinGrid.XmlGrid);
        }
                
        private void EstablecerEstadoCorrecto(Control objControl, PermisoControl objPermiso)
        {
            //si muestro un control habilitado al que no se le puede tocar su estado (Enabled o Visible)
            if (objControl is ISHMControlPersonalizable)
            {
                // Only controls whose enabled or visible state is editable get their Enabled,
                // Visible and SoloLectura values restored here.
                if ((((ISHMControlPersonalizable)objControl).ModificableHabilitado) || (((ISHMControlPersonalizable)objControl).ModificableVisible))
                {
                    objControl.Enabled = objPermiso.EstaHabilitado;
                    objControl.Visible = objPermiso.EsVisible;
                    ((ISHMControlPersonalizable)objControl).SoloLectura = objPermiso.EstadoEjecucion.SoloLectura;
                }
            }
        }

        /// <summary>
        /// Modifica el estilo redimensionable o fijo del control, dependiendo de si es redimensionable o no.
        /// </summary>
        /// <param name="objControl">Control a modificar.</param>
        private void CambiarEstilo(Control objControl)
        {
            try
            {

                //si el control es modificable
                if (objControl is ISHMControlPersonalizable && ((ISHMControlPersonalizable)objControl).ModificableDiseño)
                {
                    int iEstilo;
                    iEstilo = GetWindowLong(objControl.Handle.ToInt32(), GWL_STYLE);
                    if ((iEstilo & WS_THICKFRAME) == WS_THICKFRAME)
                    {
                        // Toggles the sizing border. A control without it gets WS_THICKFRAME
                        // (0x00040000) added, and one with it has the bit removed. The native
                        // frame is what the user drags to resize.
                        iEstilo = iEstilo ^ WS_THICKFRAME;
                    }
                    else
                    {
                        iEstilo |= WS_THICKFRAME;
                    }

                    EstablecerTamañoYPosicion(objControl, iEstilo);

                    // Marks unsaved changes even when the border is only switched on, before any
                    // actual resize.
                    this.bHayCambiosSinGuardar = true;
                }
            }
            catch
            {
                // Any failure, including reading the handle or the Win32 calls, ends in this
                // message with the style left as it was.
                MessageBox.Show("El control no puede ser redimensionado.", "",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Aplica el estilo al control y redibuja su marco sin moverlo ni cambiar su tamaño.
        /// </summary>
        /// <param name="objControl">Control sobre el que aplicar los cambios.</param>
        /// <param name="iEstilo">Tipo de estilo a aplicar.</param>
        private void EstablecerTamañoYPosicion(Control objControl, int iEstilo)
        {
            IntPtr hWnd = objControl.Handle;
            SetWindowLong(hWnd.ToInt32(), GWL_STYLE, iEstilo);
            IntPtr hWndForm = objControl.Handle;
            // With SWP_NOMOVE, SWP_NOSIZE and SWP_NOZORDER, the zero coordinates and the
            // insert-after handle are ignored. SWP_DRAWFRAME makes Windows recalculate and redraw
            // the border, so the style change written just above becomes visible.
            SetWindowPos(hWndForm.ToInt32(), this.Handle.ToInt32(), 0, 0, 0, 0,
             SWP_DRAWFRAME | SWP_NOMOVE | SWP_NOSIZE | SWP_NOZORDER);
        }

        /// <summary>
        /// Método recursivo que recorre un control y sus hijos, asociando eventos de edición.
        /// </summary>
        /// <param name="objControlContenedor">Control contenedor que se desea edical.</param>
        private void AsignarEventosEdicion(Control objControlContenedor)
        {
            foreach (Control objControlHijo in objControlContenedor.Controls)
            {
                // Handlers are attached once for every mode. Both check ModoEjecucion at run time,
                // so they do nothing outside edit mode. Calling this again attaches them a second
                // time.
                objControlHijo.MouseDown += new MouseEventHandler(Control_MouseDown);
                objControlHijo.MouseMove += new MouseEventHandler(Control_MouseMove);

                //hay controles que no tienen controles hijos
                if (objControlHijo is ZalvovexTabControl)
                {
                    ZalvovexTabControl stc = (ZalvovexTabControl)objControlHijo;
                    for (int n = 0; n < stc.Tabs.Count; n++)
                    {
                        AsignarEventosEdicion(stc.Tabs[n].TabPage);
                    }
                }

                AsignarEventosEdicion(objControlHijo);
            }
        }

        /// <summary>
        /// Método que muestra un menu contextual en el control.
        /// </summary>
        /// <param name="objControl">Control que queremos mostrar el menu contextual.</param>
        /// <param name="objPoint">Posición en la que mostrarlo.</param>
        private void MostrarMenuControles(Control objControl, Point objPoint)
        {
            if (objControl is ISHMControlPersonalizable)
            {
                ISHMControlPersonalizable objControlModificable = (ISHMControlPersonalizable)objControl;
                //el Menu Enabled
                if (objControlModificable.ModificableHabilitado == true)
                {
                    // Indexes 0, 1 and 3 are Habilitado, Visible and Modificar Tamaño. Index 2 is
                    // the separator, as set in InitializeComponent.
                    this.objContextMenuEdicionControles.MenuItems[0].Enabled = true;
                }
                else
                {
                    this.objContextMenuEdicionControles.MenuItems[0].Enabled = false;
                }
                //el Menu Visible
                if (objControlModificable.ModificableVisible == true)
                {
                    this.objContextMenuEdicionControles.MenuItems[1].Enabled = true;

                }
                else
                {
                    this.objContextMenuEdicionControles.MenuItems[1].Enabled = false;
                }
                //el Menu Redimensionar
                if (objControlModificable.ModificableDiseño == true)
                {
                    this.objContextMenuEdicionControles.MenuItems[3].Enabled = true;
                }
                else
                {
                    this.objContextMenuEdicionControles.MenuItems[3].Enabled = false;
                }
            }
            else if (objControl is UltraTabPageControl)
            {
                //el Menu Enabled
                this.objContextMenuEdicionControles.MenuItems[0].Enabled = true;
                //el Menu Visible
                this.objContextMenuEdicionControles.MenuItems[1].Enabled = true;
                //el Menu Redimensionar
                this.objContextMenuEdicionControles.MenuItems[3].Enabled = false;
            }
                
            // objPermisoControlSeleccionado must already be set by Control_MouseDown. The menu
            // checks show the selected permission's values.
            this.objContextMenuEdicionControles.MenuItems[0].Checked = this.objPermisoControlSeleccionado.EstaHabilitado;
            this.objContextMenuEdicionControles.MenuItems[1].Checked = this.objPermisoControlSeleccionado.EsVisible;
            this.objContextMenuEdicionControles.MenuItems[3].Checked = this.objPermisoControlSeleccionado.HabilitadoCambiarTamaño;

            this.objContextMenuEdicionControles.Show(objControl, objPoint);
        }

        /// <summary>
        /// Método que cambia el aspecto del control en función de los permisos.
        /// </summary>
        /// <param name="objControl">Control que deseamos actualizar su aspecto.</param>
        /// <param name="objPermiso">Permiso a aplicar.</param>
        private void CambiarAspectoControl(Control objControl, PermisoControl objPermiso)
        {
            if (objPermiso != null)
            {
                if (!(objControl is UltraTabPageControl))
                {
                    // The three checks run in order and the last match wins. Hidden (red)
                    // overrides disabled (orange), which overrides the normal colour. Example:
                    // EstaHabilitado false and EsVisible false gives red. EstadoEjecucion also
                    // counts, so a control the screen itself hid or disabled is marked even when
                    // the permission allows it.
                    if (objPermiso.EstaHabilitado & objPermiso.EsVisible & objPermiso.EstadoEjecucion.Visible)
                    {
                        objControl.BackColor = ((ISHMControlPersonalizable)objControl).ColorDeFondo;
                    }
                    if ((!objPermiso.EstaHabilitado & objPermiso.EsVisible) ||
                       (!objPermiso.EstadoEjecucion.Habilitado))
                    {
                        objControl.BackColor = this.ColorDeshabilitado;
                    }
                    if ((!objPermiso.EsVisible) || (!objPermiso.EstadoEjecucion.Visible))
                    {
                        objControl.BackColor = this.ColorInvisible;
                    }
                }
                else
                {
                    //es un UltraTabPage entonces ocurre como con el grid

                    if (objPermiso.EstaHabilitado & objPermiso.EsVisible & objPermiso.EstadoEjecucion.Visible)
                    {
                        ((UltraTabPageControl)objControl).Tab.Appearance.BackColor = this.ColorNormal;
                    }

                    if ((!objPermiso.EstaHabilitado & objPermiso.EsVisible) ||
                        (!objPermiso.EstadoEjecucion.Habilitado))
                    {
                        ((UltraTabPageControl)objControl).Tab.Appearance.BackColor = this.ColorDeshabilitado;
                    }

                    if ((!objPermiso.EsVisible) || (!objPermiso.EstadoEjecucion.Visible))
                    {
                        ((UltraTabPageControl)objControl).Tab.Appearance.BackColor = this.ColorInvisible;
                    }
                }
            }
        }

        #endregion
        
        /// <summary>
        /// Metodo recursivo que busca en la tabla hash el control con el nombre indicado.
        /// </summary>
        /// <param name="sNombreControl">String que contiene el nombre del control a buscar.</param>
        /// <param name="objHashPermisos">Tabla Hash con los permisos.</param>
        /// <returns>Permiso encontrado o null.</returns>
        private PermisoControl BuscarPermisoEnMemoria(string sNombreControl, System.Collections.Hashtable objHashPermisos)
        {
            // Looks at this level first, then searches each child table depth first in Hashtable
            // order. If two branches hold the same name, which one is found is not defined. A miss
            // visits the whole tree.
            if (objHashPermisos.ContainsKey(sNombreControl) == true)
            {
                return (PermisoControl)objHashPermisos[sNombreControl];
            }
            else
            {
                PermisoControl objPermisoEncontrado = null;

                foreach (PermisoControl objP in objHashPermisos.Values)
                {
                    objPermisoEncontrado = this.BuscarPermisoEnMemoria(sNombreControl, objP.PermisosControlesHijos);
                    if (objPermisoEncontrado != null)
                    {
                        return objPermisoEncontrado;
                    }
                }

                if (objPermisoEncontrado != null)
                {
                    return objPermisoEncontrado;
                }

                return null;
            }
        }
        
        /// <summary>
        /// Aplica modificaciones al Permiso en memoria.
        /// </summary>
        /// <param name="objHashPermisos">Tabla Hash donde esta contenido el control que queremos aplicar el nuevo permiso.</param>
        private void ActualizarPermisoEnMemoria(System.Collections.Hashtable objHashPermisos)
        {
            foreach (PermisoControl objPermiso in objHashPermisos.Values)
            {
                if (objPermiso.NombreControl == this.objPermisoControlSeleccionado.NombreControl)
                {
                    // Writing to a Hashtable while enumerating it invalidates the enumerator, so
                    // the loop must break right after the assignment and never advance again. The
                    // bPermisoActualizadoEnMemoria flag carries the stop up through the recursive
                    // calls.
                    objHashPermisos[this.objPermisoControlSeleccionado.NombreControl] = this.objPermisoControlSeleccionado;
                    this.bPermisoActualizadoEnMemoria = true;
                    break;
                }
                else if (this.bPermisoActualizadoEnMemoria == true)
                {
                    break;
                }
                else
                {
                    this.ActualizarPermisoEnMemoria(objPermiso.PermisosControlesHijos);
                }
            }
        }
        
        /// <summary>
        /// Aplica los cambios de Permiso de un control.
        /// </summary>
        private void AplicarCambiosEstadoControl()
        {
            // The flag is shared by every level of the recursion and must start false. Otherwise
            // the first level at which the name doesn't match stops the search at once.
            this.bPermisoActualizadoEnMemoria = false;
            ActualizarPermisoEnMemoria(this.objHashTablePermisosControles);
            this.bHayCambiosSinGuardar = true;

            // objControlActual is the sender of the last mouse press on any child control. The
            // colour change lands on that control, whichever control the selected permission
            // belongs to.
            Control objControl = (Control)this.objControlActual;

            //Si está habilitado y es visible, ponerle el color normal
            if (this.objPermisoControlSeleccionado.EstaHabilitado & this.objPermisoControlSeleccionado.EsVisible)
            {
                if (objControl is Infragistics.Win.UltraWinTabControl.UltraTabPageControl)
                {
                    ((Infragistics.Win.UltraWinTabControl.UltraTabPageControl)objControl).Tab.Appearance.BackColor = this.ColorNormal;
                }
                else
                {
                    objControl.BackColor = ((ISHMControlPersonalizable)objControl).ColorDeFondo;
                }
            }
            //Si no está habilitado pero sí es visible, ponerle el color de deshabilitado.
            if (this.objPermisoControlSeleccionado.EstaHabilitado == false && this.objPermisoControlSeleccionado.EsVisible)
            {
                // For a tab page both the page background and the tab header are recoloured. In
                // the normal case only the header is.
                objControl.BackColor = this.ColorDeshabilitado;
                if (objControl is Infragistics.Win.UltraWinTabControl.UltraTabPageControl)
                {
                    ((Infragistics.Win.UltraWinTabControl.UltraTabPageControl)objControl).Tab.Appearance.BackColor = this.ColorDeshabilitado;
                }
            }
            //Si no es visible es que el control está oculto, entonce hay que ponerle el color de invisible (rojo).
            if (this.objPermisoControlSeleccionado.EsVisible == false)
            {
                objControl.BackColor = this.ColorInvisible;
                if (objControl is Infragistics.Win.UltraWinTabControl.UltraTabPageControl)
                {
                    ((Infragistics.Win.UltraWinTabControl.UltraTabPageControl)objControl).Tab.Appearance.BackColor = this.ColorInvisible;
                }
            }
        }

        /// <summary>
        /// Activa o desactiva las opciones del menu del formulario dependiendo del modo de ejecución de la pantalla en la que estemos (edición - normal).
        /// </summary>
        private void ActivarOpcionesMenu()
        {
            if (VelvoRia.LogicaNegocio.DatosUser.ModoEjecucion == ModoEjecucionPantalla.Estandar)
            {
                // Indexes follow the order in InitializeComponent: 0 normal mode, 1 edit mode, 2
                // separator, 3 save, 4 restore. Save and restore are offered only in edit mode.
                this.objContextMenu.MenuItems[0].Enabled = false;
                this.objContextMenu.MenuItems[1].Enabled = true;
                this.objContextMenu.MenuItems[3].Enabled = false;
                this.objContextMenu.MenuItems[4].Enabled = false;
            }
            else
            {
                this.objContextMenu.MenuItems[0].Enabled = true;
                this.objContextMenu.MenuItems[1].Enabled = false;
                this.objContextMenu.MenuItems[3].Enabled = true;
                this.objContextMenu.MenuItems[4].Enabled = true;
            }
        }
        
        /// <summary>
        /// Método para mostrar un cuadro de dialogo informativo de que el pemiso o diseño se han restaurado correctamente.
        /// </summary>
        private void MensajePermisosODiseñoRestaurados(string sTitulo)
        {
            // The restore methods change only stored data. Controls on screen and the in-memory
            // tree are left as they are until the form is opened again.
            MessageBox.Show("Podrá ver los cambios la próxima vez que abra el formulario", sTitulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Método que cambiará el diseño de la pantalla para el original, y lo guardará en la BBDD.
        /// </summary>
        private void RestaurarDiseñoOriginal()
        {
            if (this.PedirConfirmacionRestaurarDiseño() == DialogResult.Yes)
            {
                this.DiseñoEstandar = true;
                NetSeguridadOpcionesMenu.GuardarDatosSeguridadYDiseño(objPermisoPantalla, objBBDD);

                // Control rows are deleted only when permissions are also at their defaults.
                // Otherwise they still hold restrictions, and their positions are ignored because
                // DiseñoEstandar is now true.
                if (this.PermisosTotales == true)
                {
                    //Eliminar datos de seguridad de los controles (resetearlos) de la Pantalla actual
                    NetSeguridadPermisosControles.EliminarPermisos(this.CodigoOpcionMenu, objBBDD);
                }
                // Pending edits no longer trigger the save prompt on close or on leaving edit
                // mode.
                this.bHayCambiosSinGuardar = false;
                this.MensajePermisosODiseñoRestaurados("Diseño original restablecido");
            }
        }

        /// <summary>
        /// Método que cambiará el diseño la seguridad de la pantalla para el original, y lo guardará en la BBDD.
        /// </summary>
        private void RestaurarPermisosOriginales()
        {
            if (this.PedirConfirmacionRestaurarPermisos() == DialogResult.Yes)
            {
                this.PermisosTotales = true;
                NetSeguridadOpcionesMenu.GuardarDatosSeguridadYDiseño(objPermisoPantalla, objBBDD); //Guardar el flag de que la pantalla tiene los permisos totales.

                // Control rows are deleted only when the layout is also standard. Otherwise they
                // still hold positions, and their enabled and visible values are ignored because
                // PermisosTotales is now true.
                if (this.DiseñoEstandar == true)
                {
                    //Eliminar datos de seguridad de los controles (resetearlos) de la Pantalla actual
                    NetSeguridadPermisosControles.EliminarPermisos(this.CodigoOpcionMenu, objBBDD);
                }
                this.bHayCambiosSinGuardar = false;
                this.MensajePermisosODiseñoRestaurados("Permisos originales restablecidos");
            }
        }

        /// <summary>
        /// Método que cambiará el diseño y la seguridad de la pantalla para el original, y lo guardará en la BBDD.
        /// </summary>
        private void RestaurarTodo()
        {
            if (this.PedirConfirmacionRestaurarTodo() == DialogResult.Yes)
            {
                this.PermisosTotales = true;
                this.DiseñoEstandar = true;
                NetSeguridadOpcionesMenu.GuardarDatosSeguridadYDiseño(objPermisoPantalla, objBBDD);
                // With both flags at their defaults, no control row is needed.
                NetSeguridadPermisosControles.EliminarPermisos(this.CodigoOpcionMenu, objBBDD);
                this.bHayCambiosSinGuardar = false;
                this.MensajePermisosODiseñoRestaurados("Diseño y permisos originales restablecidos");
            }
        }

        #endregion

        #region Gestión BBDD y Datos

        /// <summary>
        /// Método recursivo que guarda en Base de Datos los permisos en memoria de los controles.
        /// </summary>
        /// <param name="objControlContenedor">Control que queremos recorrer.</param>
        /// <param name="objHashTablePermisos">Tabla hash que contiene los permisos.</param>
        private void GuardarDatosSeguridadYDiseñoControles(Control objControlContenedor, System.Collections.Hashtable objHashTablePermisos)
        {
            PermisoControl objPermiso;

            // A tab page reached through its tab control's Tabs saves its own row here, because
            // the parent loop saw only the tab control.
            if (objControlContenedor is UltraTabPageControl)
            {
                objPermiso = BuscarPermisoEnMemoria(objControlContenedor.Name, objHashTablePermisos);
                if (objPermiso != null)
                {
                    objPermiso.GuardarDatosSeguridadYDiseño(objBBDD);
                }
            }

            //ir a mirar los hijos de este padre
            foreach (Control objControlHijo in objControlContenedor.Controls)
            {
                objPermiso = this.BuscarPermisoEnMemoria(objControlHijo.Name, objHashTablePermisos);
                if (objPermiso != null)
                {
                    // A grid is saved as column XML and its children are not visited. Other
                    // controls save their own row and then recurse.
                    if (objControlHijo is ZalvovexWinGrid)
                    {
                        //estamos en un grid. Coger su Xml
                        GuardarPermisoGrid((ZalvovexWinGrid)objControlHijo, ref objPermiso);
                    }
                    else
                    {
                        objPermiso.GuardarDatosSeguridadYDiseño(objBBDD);
                    }
                    
                    //comprobar si tiene hijos
                    if ((!(objControlHijo is ZalvovexTabControl)) && (!(objControlHijo is ZalvovexWinGrid)))
                    {
                        this.GuardarDatosSeguridadYDiseñoControles(objControlHijo, objPermiso.PermisosControlesHijos);
                    }
                    else if (objControlHijo is ZalvovexTabControl)
                    {
                        ZalvovexTabControl stc = (ZalvovexTabControl)objControlHijo;
                        for (int n = 0; n < stc.Tabs.Count; n++)
                        {
                            this.GuardarDatosSeguridadYDiseñoControles(stc.Tabs[n].TabPage, objPermiso.PermisosControlesHijos);
                        }
                    }
                } //else Puede que estemos dentro de un panel y el panel no tenga en la BBDD ningún registro
            }
        }
        
        /// <summary>
        /// Método recursivo que guarda los datos iniciales de seguridad y diseño de un control.
        /// Al leer la seguridad sólo se almacenan aquellos controles para los que existe seguridad guardada.
        /// Este método es necesario si quieren modificar algún control para el que no existe seguridad guardada.
        /// </summary>
        /// <param name="objControlContenedor">Control que queremos recorrer.</param>
        /// <param name="objHashTablePermisos">Tabla hash que contiene los controles.</param>
        private void GuardarDatosInicialesSeguridadYDiseñoControles(Control objControlContenedor, System.Collections.Hashtable objHashTablePermisos)
        {
            PermisoControl objPermiso = null;

            if (objControlContenedor is UltraTabPageControl)
            {
                if (!objHashTablePermisos.ContainsKey(objControlContenedor.Name)) //Si no está contando en la hash de permisos, hay que añadirlo.
                {
                    //rellenar los datos de CodigoOpcionMenu, el Nombre del Control y dejar inicializado a null el resto
                    objPermiso = this.CrearPermisoControl(objControlContenedor);

                    objHashTablePermisos.Add(objControlContenedor.Name, objPermiso);

                    //guardar en base de datos para que queden reflejados los datos inciales de seguridad y diseño del control.
                    //de esta manera, si se hacen cambios sobre el control en modo de edición ya existirá un registro en BBDD para ese control, al cuál simplemente habrá que actualizar con los nuevos datos.
                    objPermiso.GuardarDatosSeguridadYDiseño(objBBDD);
                }
                else
                {
                    //Se actualizan los datos de diseño, el control se supone que estará visible, por lo tanto hay que guardar su tamaño y posición..
                    //tambien hay que guardar el estado enable y visible que tienen los controles cuando se entra en la pantalla
                    objPermiso = BuscarPermisoEnMemoria(objControlContenedor.Name, objHashTablePermisos);
                    ComprobarYActualizarPermiso(ref objPermiso, objControlContenedor);
                }

                //comprobar si el tab tiene hijos
                GuardarDatosInicialesUltraTabPage((UltraTabPageControl)objControlContenedor, objHashTablePermisos);
            }

            foreach (Control objControlHijo in objControlContenedor.Controls)
            {
                if ((!(objControlHijo is ZalvovexTabControl)))
                {
                    // ContainsKey only looks at this level. A name present only in a nested table
                    // gets a new entry here.
                    if (!objHashTablePermisos.ContainsKey(objControlHijo.Name)) //Si no está contando en la hash de permisos, hay que añadirlo.
                    {
                        //rellenar los datos de CodigoOpcionMenu, el Nombre del Control y dejar inicializado a null el resto
                        objPermiso = this.CrearPermisoControl(objControlHijo);

                        objHashTablePermisos.Add(objControlHijo.Name, objPermiso);

                        //guardar en base de datos para que queden reflejados los datos inciales de seguridad y diseño del control.
                        //de esta manera, si se hacen cambios sobre el control en modo de edición ya existirá un registro en BBDD para ese control, al cuál simplemente habrá que actualizar con los nuevos datos.
                        objPermiso.GuardarDatosSeguridadYDiseño(objBBDD);
                    }
                    else
                    {
                        //Se actualizan los datos de diseño, el control se supone que estará visible, por lo tanto hay que guardar su tamaño y posición..
                        //tambien hay que guardar el estado enable y visible que tienen los controles cuando se entra en la pantalla
                        objPermiso = this.BuscarPermisoEnMemoria(objControlHijo.Name, objHashTablePermisos);
                        ComprobarYActualizarPermiso(ref objPermiso, objControlHijo);
                    }
                    // Controls inside a grid are not traversed. Grid detail is kept as column XML.
                    if (!(objControlHijo is ZalvovexWinGrid)) {
                        GuardarDatosInicialesSeguridadYDiseñoControles(objControlHijo, objPermiso.PermisosControlesHijos);
                    }
                }
                else
                {
                    ZalvovexTabControl objTST = (ZalvovexTabControl)objControlHijo;

                    if (!objHashTablePermisos.ContainsKey(objTST.Name)) //Si no está contando en la hash de permisos, hay que añadirlo.
                    {
                        //rellenar los datos de CodigoOpcionMenu, el Nombre del Control y dejar inicializado a null el resto
                        objPermiso = this.CrearPermisoControl(objTST);

                        objHashTablePermisos.Add(objTST.Name, objPermiso);

                        //guardar en base de datos para que queden reflejados los datos inciales de seguridad y diseño del control.
                        //de esta manera, si se hacen cambios sobre el control en modo de edición ya existirá un registro en BBDD para ese control, al cuál simplemente habrá que actualizar con los nuevos datos.
                        objPermiso.GuardarDatosSeguridadYDiseño(objBBDD);
                    }
                    else
                    {
                        //Se actualizan los datos de diseño, el control se supone que estará visible, por lo tanto hay que guardar su tamaño y posición..
                        //tambien hay que guardar el estado enable y visible que tienen los controles cuando se entra en la pantalla
                        objPermiso = this.BuscarPermisoEnMemoria(objTST.Name, objHashTablePermisos);
                        ComprobarYActualizarPermiso(ref objPermiso, objTST);
                    }

                    // Pages of a tab control are reached through Tabs, not through Controls, and
                    // their entries go into the tab control's own table.
                    for (int n = 0; n < objTST.Tabs.Count; n++)
                    {
                        GuardarDatosInicialesSeguridadYDiseñoControles(objTST.Tabs[n].TabPage, objPermiso.PermisosControlesHijos);
                    }
                }
            }
        }
        
        /// <summary>
        /// Método que guarda los datos de seguridad y diseño de un grid.
        /// </summary>
        /// <param name="objZalvovexWinGrid">Grid el cuál queremos guardar la seguridad en Base de Datos.</param>
        /// <param name="objPermiso">Permiso en memoria con los datos del grid.</param>
        private void GuardarPermisoGrid(ZalvovexWinGrid objZalvovexWinGrid, ref PermisoControl objPermiso)
        {
            ZalvovexGridBaseClass objZalvovexGridClass = (ZalvovexGridBaseClass)objZalvovexWinGrid.GetZalvovexGridClass();

            //FASE II: La seguridad de los grids se almacena en un dataset transformado a XmlString
            string sXmlGrid = this.DataSetToXMLString(objZalvovexGridClass.getSeguridadColumnas());
                        
            objPermiso.XmlGrid = sXmlGrid;
            objPermiso.GuardarDatosSeguridadYDiseño(objBBDD);
        }

        /// <summary>
        /// Método que convierte un Dataset a un XmlString.
        /// </summary>
        /// <param name="objDataSet">Dataset que queremos convertir.</param>
        /// <returns>String con formato Xml.</returns>
        private string DataSetToXMLString(DataSet objDataSet)
        {
            StringWriter swStringWriter = new StringWriter(new StringBuilder());
            // The schema is written together with the data, and the result is stored as XmlGrid
            // for setSeguridadColumnas to read back.
            objDataSet.WriteXml(swStringWriter, XmlWriteMode.WriteSchema);
            return swStringWriter.GetStringBuilder().ToString().Trim();
        }

        /// <summary>
        /// Comprueba y actualiza los datos de diseño del permiso.
        /// </summary>
        /// <param name="objPermiso">Control que queremos comprobar el diseño.</param>
        /// <param name="objControl">Control del que extraer los datos de diseño.</param>
        private void ComprobarYActualizarPermiso(ref PermisoControl objPermiso, Control objControl)
        {
            // Live position and size are taken only while the standard layout is in force. A
            // stored custom layout keeps the values it already holds.
            if (DiseñoEstandar == true)
            {
                objPermiso.Top = objControl.Top;
                // Nothing is written to the database here. Changes reach it on the next save.
                objPermiso.Left = objControl.Left;
                objPermiso.Width = objControl.Width;
                objPermiso.Height = objControl.Height;
            }

            // Live Enabled and Visible are taken only while there are no per-control restrictions,
            // so existing restrictions are not overwritten by the state they themselves produced.
            if (PermisosTotales == true)
            {
                if (objControl is UltraTabPageControl)
                {
                    objPermiso.EsVisible = ((UltraTabPageControl)objControl).Tab.Visible;
                }
                else if (objControl is ISHMControlPersonalizable)
                {
                    objPermiso.EsVisible = ((ISHMControlPersonalizable)objControl).ZalvovexVisible;
                }
                else
                {
                    objPermiso.EsVisible = objControl.Visible;
                }

                objPermiso.EstaHabilitado = objControl.Enabled;
            }
        }

        /// <summary>
        /// Método recursivo que guarda los datos iniciales (seguridad y diseño) de un Tab.
        /// </summary>
        /// <param name="objTabPage">Tab que queremos guardar.</param>
        /// <param name="objHashTablePermisos">Tabla Hash donde están lo controles del formulario.</param>
        private void GuardarDatosInicialesUltraTabPage(UltraTabPageControl objTabPage, System.Collections.Hashtable objHashTablePermisos)
        {
            if (!objHashTablePermisos.ContainsKey(objTabPage.Name)) //Si no está contando en la hash de permisos, hay que añadirlo.
            {
                //rellenar los datos de CodigoOpcionMenu, el Nombre del Control y dejar inicializado a null el resto
                PermisoControl objPermiso = this.CrearPermisoControl(objTabPage);

                objHashTablePermisos.Add(objTabPage.Name, objPermiso);

                //guardar los datos de seguridad .
                //de esta manera, si se hacen cambios sobre el control en modo de edición ya existirá un registro en base de datos para ese control, 
                // al cuál simplemente habrá que actualizar con los nuevos datos.
                objPermiso.GuardarDatosSeguridadYDiseño(objBBDD);
            }
        }
        #endregion

        #endregion

        #region Eventos de control seguridad y diseño

        /// <summary>
        /// Método para detectar donde se ha presionado el mouse sobre la pantalla.
        /// </summary>
        /// <param name="sender">Control que provoca el evento.</param>
        /// <param name="e">Argumentos del evento.</param>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            // Marcar el lugar que donde se ha pulsado el botón
            this.iDeltaX = e.X;
            // The press offset is recorded on every press in any mode, and Control_MouseMove
            // measures the drag from it.
            this.iDeltaY = e.Y;
            this.objControlActual = sender;

            if (VelvoRia.LogicaNegocio.DatosUser.ModoEjecucion == ModoEjecucionPantalla.Edicion)
            {
                if (e.Button == MouseButtons.Right)
                {
                    //Comprobar si el control es modificable
                    if ((sender is ISHMControlPersonalizable  && (((ISHMControlPersonalizable)sender).ModificableDiseño || ((ISHMControlPersonalizable)sender).ModificableHabilitado || ((ISHMControlPersonalizable)sender).ModificableVisible)) || (sender is UltraTabPageControl))
                    {
                        Control objControlModificable = (Control)sender;
                        
                        objPermisoControlSeleccionado = BuscarPermisoEnMemoria(objControlModificable.Name, this.objHashTablePermisosControles);
                        // A grid is selected but gets no menu. HabilitarDeshabilitarGrid,
                        // HacerGridVisbleInvisible and CambiarTamañoGrid act on the selection
                        // instead.
                        if (!(objControlModificable is ZalvovexWinGrid))  //FASE II: Mostrar menu sin opción habilitado, visible y tamaño
                        {
                            MostrarMenuControles(objControlModificable, new Point(e.X, e.Y));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Método para detectar el movimiento del mouse sobre la pantalla.
        /// </summary>
        /// <param name="sender">Control que provoca el evento.</param>
        /// <param name="e">Argumentos del evento.</param>
        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            bool bMover = true;
     
            if (VelvoRia.LogicaNegocio.DatosUser.ModoEjecucion == ModoEjecucionPantalla.Edicion)
            {
                if (sender is ISHMControlPersonalizable)
                {
                    if (((ISHMControlPersonalizable)sender).ModificableDiseño)
                    {
                        if (sender is ZalvovexWinGrid) 
                        {
                            ZalvovexGridBaseClass objZalvovexGridClass = (ZalvovexGridBaseClass)((ZalvovexWinGrid)sender).GetZalvovexGridClass();

                            // A grid may refuse to be dragged, as its grid class decides.
                            bMover = objZalvovexGridClass.SePuedeMover;
                        }

                        if (e.Button == MouseButtons.Left)
                        {
                            if (bMover)
                            {
                                //Es modificable y se ha pulsado el botón izquierdo del mouse.
                                Control ctlControl = (Control)sender;
                                // e.X and e.Y are relative to the control, which moves with each
                                // event, so each event shifts it by the distance from the original
                                // press point. Example: pressed at x=10 inside a control at
                                // Left=100, and the pointer now at x=25 gives Left = 25 + 100 - 10
                                // = 115, a 15 pixel move.
                                ctlControl.Left = e.X + ctlControl.Left - iDeltaX;
                                ctlControl.Top = e.Y + ctlControl.Top - iDeltaY;
                                this.bHayCambiosSinGuardar = true;
                                // Any drag switches the screen to a stored layout. From then on
                                // GuardarDatosSeguridadYDiseño writes per-control rows, and the
                                // next load applies their positions.
                                this.DiseñoEstandar = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Método Evento del form
        /// </summary>
        private void ZalvovexFormPersonalizable_MouseDown(object sender, MouseEventArgs e)
        {
             OnMouseDown(e);
        }

        /// <summary>
        /// Método evento del menu contextual
        /// </summary>
        private void objMenuItemModoEdicion_Click(object sender, System.EventArgs e)
        {
            OnMenuItemModoEdicionClick(e);
        }

        /// <summary>
        /// Método evento del menu contextual
        /// </summary>
        private void objMenuItemModoNormal_Click(object sender, System.EventArgs e)
        {
            this.OnMenuItemModoNormalClick(e);
        }

        /// <summary>
        /// Método evento del menu contextual
        /// </summary>
        private void objMenuItemHabilitado_Click(object sender, System.EventArgs e)
        {
            this.OnMenuItemHabilitadoClick(e);
        }

        /// <summary>
        /// Método evento del menu contextual
        /// </summary>
        private void objMenuItemVisible_Click(object sender, System.EventArgs e)
        {
            this.OnMenuItemVisibleClick(e);
        }

        /// <summary>
        /// Método evento del menu contextual
        /// </summary>
        private void objMenuItemTamaño_Click(object sender, System.EventArgs e)
        {
            this.OnMenuItemTamañoClick(e);
        }

        /// <summary>
        /// Método del Form Evento Closing.
        /// </summary>
        private void ZalvovexFormPersonalizable_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            OnClosing(e);
        }       

        /// <summary>
        /// Método evento del menu contextual
        /// </summary>
        private void objMenuItemGuardar_Click(object sender, System.EventArgs e)
        {
            OnMenuItemGuardarClick(e);
        }

        /// <summary>
        /// Método evento del menu contextual
        /// </summary>
        private void objMenuItemRestaurarDiseño_Click(object sender, System.EventArgs e)
        {
            OnMenuItemRestaurarDiseñoClick(e);
        }

        /// <summary>
        /// Método evento del menu contextual
        /// </summary>
        private void objMenuItemRestaurarPermisos_Click(object sender, System.EventArgs e)
        {
            OnMenuItemRestaurarPermisosClick(e);
        }

        /// <summary>
        /// Método evento del menu contextual
        /// </summary>
        private void objMenuItemRestaurarTodo_Click(object sender, System.EventArgs e)
        {
            OnMenuItemRestaurarTodoClick(e);
        }

        #endregion
        
        #region Eventos sobreescritos

        /// <summary>
        /// Evento que se produce cuando se produce el cierre de la pantalla.
        /// Comprueba si se ha modificado algo y pregunta si se quieren guardar los cambios antes de cerrar.
        /// </summary>
        /// <param name="e">Argumentos del evento.</param>
        protected override void OnClosing(CancelEventArgs e)
        {
            DialogResult dlgResult = this.PedirConfirmacionCambios();
            if (dlgResult == DialogResult.Yes)
            {
                // Here the data is saved while controls are still in edit state, the reverse of
                // the order used by CambiarModoEjecucion.
                this.GuardarDatosSeguridadYDiseño();
                // Leaving edit mode also sets the shared ModoEjecucion back to Estandar. Closing
                // any of these forms resets the mode for all of them.
                this.PermitirModificarPermisosYRedimensionar(false);
            }
            else if (dlgResult == DialogResult.Cancel)
            {
                // Cancel is only possible when there were unsaved changes, because
                // PedirConfirmacionCambios answers No without asking otherwise.
                e.Cancel = true;
            }
            else if (dlgResult == DialogResult.No)
            {
                this.PermitirModificarPermisosYRedimensionar(false);
            }
        }
              
        /// <summary>
        /// Evento que se produce cuando el mouse se presiona.
        /// </summary>
        /// <param name="e">Argumentos del evento.</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The form-level menu appears only after a permission row was loaded and only for the
            // group "ADMIN", compared ignoring case and surrounding spaces. Right clicks on child
            // controls go to Control_MouseDown instead.
            if (this.bIniciadoFlag==true && VelvoRia.LogicaNegocio.DatosUser.Grupo.Trim().ToUpper() == "ADMIN")
            {
                Point objPunto = new Point(e.X, e.Y);
                if (e.Button == MouseButtons.Right)
                {
                    this.objContextMenu.Show(this, objPunto);
                }
            }
        }

        #endregion

        #region Eventos Proptegidos

        protected virtual void OnMenuItemModoEdicionClick(System.EventArgs e)
        {
            // Only acts from standard mode, so the initial state is not recorded again while
            // editing.
            if (VelvoRia.LogicaNegocio.DatosUser.ModoEjecucion == ModoEjecucionPantalla.Estandar)
            {
                this.CambiarModoEjecucion(ModoEjecucionPantalla.Edicion);
            }
        }

        protected virtual void OnMenuItemModoNormalClick(System.EventArgs e)
        {
            if (VelvoRia.LogicaNegocio.DatosUser.ModoEjecucion == ModoEjecucionPantalla.Edicion)
            {
                this.CambiarModoEjecucion(ModoEjecucionPantalla.Estandar);
            }
        }

        protected virtual void OnMenuItemHabilitadoClick(System.EventArgs e)
        {
            if (this.objPermisoControlSeleccionado != null)
            {
                // The menu check mirrors the new value, and PermisosTotales is cleared so the next
                // save writes per-control rows.
                this.objMenuItemHabilitado.Checked = !this.objPermisoControlSeleccionado.EstaHabilitado;
                this.objPermisoControlSeleccionado.EstaHabilitado = this.objMenuItemHabilitado.Checked;
                this.AplicarCambiosEstadoControl();
                
                this.PermisosTotales = false;
            }
        }

        protected virtual void OnMenuItemVisibleClick(System.EventArgs e)
        {
            if (this.objPermisoControlSeleccionado != null)
            {
                this.objMenuItemVisible.Checked = !this.objPermisoControlSeleccionado.EsVisible;
                this.objPermisoControlSeleccionado.EsVisible = this.objMenuItemVisible.Checked;
                this.AplicarCambiosEstadoControl();
                
                this.PermisosTotales = false;
            }
        }

        protected virtual void OnMenuItemTamañoClick(System.EventArgs e)
        {
            if (this.objPermisoControlSeleccionado != null)
            {
                // Toggles the sizing border of the control that received the last mouse press.
                this.objMenuItemTamaño.Checked = !this.objPermisoControlSeleccionado.HabilitadoCambiarTamaño;
                this.objPermisoControlSeleccionado.HabilitadoCambiarTamaño = this.objMenuItemTamaño.Checked;
                this.objHashTablePermisosControles[this.objPermisoControlSeleccionado.NombreControl] = this.objPermisoControlSeleccionado;
                CambiarEstilo((Control)this.objControlActual);
            }
        }

        protected virtual void OnMenuItemGuardarClick(System.EventArgs e)
        {
            // Saves without leaving edit mode. Sizing borders and forced states stay in place.
            GuardarDatosSeguridadYDiseño();
        }

        protected virtual void OnMenuItemRestaurarDiseñoClick(System.EventArgs e)
        {
            this.RestaurarDiseñoOriginal();
        }

        protected virtual void OnMenuItemRestaurarPermisosClick(System.EventArgs e)
        {
            this.RestaurarPermisosOriginales();
        }

        protected void OnMenuItemRestaurarTodoClick(System.EventArgs e)
        {
            this.RestaurarTodo();
        }

        #endregion
    }
}
