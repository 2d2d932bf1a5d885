/*
 * Lets the user filter reservations by company, reservation number, product, product type,
 * promotion code and main holder NIF, shows the matches in a grid that allows no row insertion or
 * deletion, and opens a chosen reservation for modification. The constructor translates the
 * controls, adds the screen id to the title, fills the product-type combo, sets button icons and
 * runs InitializeForm, which builds the grid helper, its columns and its role. Loading data always
 * goes through Refrescar: CrearDataSet turns the filter controls into a query, InitializeForm
 * rebuilds the grid helper around the new DataSet, and RefrescarGrid shows it. The Refrescar
 * button and the return from a double-clicked reservation both take that path, and closing the
 * form releases its reference through Comunicacion.ModuloPromotora.Reservas.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ORATHOR.ModuloPromotora.ModuloReservas.Reservas
{
    /// <summary>
    /// Pantalla de Modificacion de Reservas.
    /// Formulario 08.00.022.
    /// </summary>
    public class FormModificacionReservas : Form , Zalvovex.WinForms.Util.IScreenId
    {
        #region Atributos

        /// <summary>
        /// Rebuilt on every InitializeForm call, so it always wraps the DataSet current at that
        /// moment.
        /// </summary>
        private Zalvovex.Interfaces.ZalvovexGridBaseClass objZalvovexGridBaseClass;// Utilizado para el control del grid.
        /// <summary>
        /// Null until the first CrearDataSet; each refresh replaces it with a new query result
        /// rather than filling it in place.
        /// </summary>
        private DataSet objDataSet;// DataSet que contiene los datos de lsa reservas a mostrar.
        /// <summary>
        /// Filled in InitializeForm from the Core for the connected user and scanned for the first
        /// role allowed on this screen.
        /// </summary>
        private VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles;
        // Para recorrer los roles que lleva asignados el usuario conectado.

        private VelvoRia.Core.ICore objCore;
        // Gestiona todo el acceso de las técnicas de Core.

        #endregion

        #region Constructores

        /// <summary>
        /// Constructor de la clase FormModificacionReservas
        /// </summary>
        public FormModificacionReservas()
        {
            InitializeComponent();

            // Walks the form's controls and applies texts for this screen in the user's language,
            // before the screen id is added to the title.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this,VelvoRia.WinForms.Util.ScreenId.PROM_MODIFICACION_RESERVAS_FORM,VelvoRia.LogicaNegocio.DatosUser.Idioma);

            // Appends the screen id to whatever title the form has at this point, so it runs after
            // regionalization.
            this.setScreenId();

            // Se carga los combos del formulario.
            CargarCombos();

            // Se cargan los iconos de los botones.
            CargarImagenes();

            /* Variables que controlan la inicializacion del formulario */
            InitializeForm();

        }
        #endregion

        #region Métodos ( Privados )

        /// <summary>
        /// Método encargado de la inicialización del formulario.
        /// </summary>
        private void InitializeForm()
        {
            // The DataSet and grid are passed by ref, so the helper sees the field as it is now;
            // on the first call from the constructor objDataSet is still null because no query has
            // run yet.
            objZalvovexGridBaseClass = new Zalvovex.Interfaces.ZalvovexGridBaseClass( ref objZalvovexWinGridDisponibilidaddes , ref objDataSet , false , Comunicacion.BBDDOrathor.GetConexionPrincipal() , new string[] { "" });

           // Rows can be neither deleted nor inserted here; changes to a reservation go through
           // the form opened on double click.
           objZalvovexGridBaseClass.setPermitirBorradoFilas(false);
           objZalvovexGridBaseClass.setPermitirInsercionFilas(false);

           //Características a insertar en las columnas del grid.
           //           (Nombre , Texto , Ancho , Ancho Max. , Ancho Min. , Tamaño Campo Edición , ReadOnly , Visibilidad , Ordenable , Alinear Contenido)
           objZalvovexGridBaseClass.InsertarColumnaGrid("Empresa", "Empresa", 75, 50, 160, 10, false, true, true, "Izquierda", 0);
           // Column names must match those the query returns and those read by the double-click
           // handler, which reads Reserva, Producto, Empresa, Grupo and Vendedor from the active
           // row.
           objZalvovexGridBaseClass.InsertarColumnaGrid("Nombre_Empresa", "Nombre Empresa", 200, 50, 280, 100, false, true, true, "Izquierda", 0);
           objZalvovexGridBaseClass.InsertarColumnaGrid("Reserva", "Reserva", 75, 70, 160, 10, false, true, true, "Derecha", 0);
           objZalvovexGridBaseClass.InsertarColumnaGrid("Producto", "Producto", 75, 50, 160, 10, false, true, true, "Izquierda", 0);
           // Tipo, Vendedor and Grupo are created with the sortable flag off; all columns are
           // visible and not read-only.
           objZalvovexGridBaseClass.InsertarColumnaGrid("Tipo", "Cod. Tipo.", 100, 50, 160, 15, false, true, false, "Izquierda", 0);
           objZalvovexGridBaseClass.InsertarColumnaGrid("Descripcion", "Tipo Prod.", 100, 70, 250, 30, false, true, true, "Izquierda", 0);
           objZalvovexGridBaseClass.InsertarColumnaGrid("Promocion", "Promoción", 75, 50, 160, 10, false, true, true, "Izquierda", 0);
           objZalvovexGridBaseClass.InsertarColumnaGrid("Nombre_Promocion", "Nombre Promoción", 102, 50, 160, 4, false, true, true, "Izquierda", 0);
           objZalvovexGridBaseClass.InsertarColumnaGrid("Nif_Tit_Principal", "N.I.F Tit. Principal", 100, 50, 160, 15, false, true, true, "Izquierda", 0);
           objZalvovexGridBaseClass.InsertarColumnaGrid("Nombre_Tit_Principal", "Nombre Tit. Principal", 250, 70, 300, 100, false, true, true, "Izquiereda", 0);
           objZalvovexGridBaseClass.InsertarColumnaGrid("Precio_Venta", "Precio Venta", 100, 50, 160, 4, false, true, true, "Derecha", 0);
           objZalvovexGridBaseClass.InsertarColumnaGrid("Vendedor", "Vendedor", 75, 50, 160, 15, false, true, false, "Izquierda", 0);
           objZalvovexGridBaseClass.InsertarColumnaGrid("Grupo", "Grupo", 75, 50, 160, 15, false, true, false, "Izquiereda", 0);

           objZalvovexGridBaseClass.IdFormulario = VelvoRia.WinForms.Util.ScreenId.PROM_MODIFICACION_RESERVAS_FORM;
           // The grid id is the screen id with the suffix "-1", stored in the grid's Tag and then
           // copied to the helper from there.
           objZalvovexWinGridDisponibilidaddes.Tag = VelvoRia.WinForms.Util.ScreenId.PROM_MODIFICACION_RESERVAS_FORM + "-1";
           objZalvovexGridBaseClass.IdGrid = objZalvovexWinGridDisponibilidaddes.Tag.ToString();

           /* Se obtiene que rol es el que tiene mas "amplitud" para asignarsela al Grid*/
           bool rolEncontrado = false;
           // Stays null if the user has no roles; if no role matches, it holds the last role
           // checked but is not used.
           VelvoRia.Core.Seguridad.RolOrathor rolAux = null;
           roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
           // Stops at the first role whose permissions include this screen, so role order decides
           // which code the grid gets; with an empty list the loop never runs and IdRol is left
           // unset.
           for (int i = 0; i<roles.getSize() && !rolEncontrado; i++)
           {
               rolAux = roles.getAt(i);
               rolEncontrado = rolAux.tienePermisos(VelvoRia.WinForms.Util.ScreenId.PROM_MODIFICACION_RESERVAS_FORM);
           }
           if (rolEncontrado)
           {
               objZalvovexGridBaseClass.IdRol = rolAux.Codigo;
           }

           // LLamada al metodo que formatea las columnas de Tipo monetario.
           objZalvovexGridBaseClass.setMoneda("Precio_Venta", "nnnnnnnnnnnnnnn.nn");

        }

        /// <summary>
        /// Método que devuelve el Core, creándolo si aún no existe.
        /// </summary>
        /// <returns>Interface con acceso al Core para gestionarlo</returns>
        private VelvoRia.Core.ICore GetCore()
        {
            // Creates the Core lazily on first use and reuses the same instance on later calls.
            if (objCore == null)
            {
                objCore = VelvoRia.Core.CoreFactory.createCore();
            }
            return objCore;
        }

        /// <summary>
        /// Método que se encarga de cargar todos los combos del Formulario.
        /// </summary>
        private void CargarCombos()
        {
            // Fills the product-type combo from the main connection; CrearDataSet treats its item
            // at index 0 as no type filter.
            VelvoRia.LogicaNegocio.Combos.CargarComboProducto(ref objZalvovexComboEditorTipoProducto, Comunicacion.BBDDOrathor.GetConexionPrincipal());
        }

        /// <summary>
        /// Método encargado de colocar las imagenes en los botones.
        /// </summary>
        private void CargarImagenes()
        {
            // The three search buttons share one icon and the refresh button has its own.
            objZalvovexButtonBuscarPromocion.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarEmpresa.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarProducto.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonRefrescar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
        }

        /// <summary>
        /// Método encargado de rellenar el DataSet con los datos que contiene el grid.
        /// </summary>
        private void CrearDataSet()
        {
            //Obtiene la conexion.
            Zalvovex.BasesDatos.BBDD conexion = Comunicacion.BBDDOrathor.GetConexionPrincipal();

            // Definir el procedimiento de Busqueda.
            //Declaramos y cargamos los parametros para el procedimiento.
            string parEmpresa = "";
            // Each filter keeps its default, the empty string or 0, unless its control holds
            // something other than blanks; text values are passed trimmed.
            string parProducto = "";
            string parCodigoPromocion = "";
            string parTipoProducto = "";
            string parNif = "";
            long parNumReserva = 0;

            if (!(objZalvovexTextEditorEmpresa.Text.Trim().Equals("")))
            {
                parEmpresa = objZalvovexTextEditorEmpresa.Text.Trim();
            }

            // The editor is nullable with a range of 0 to 99999, so an empty value (DBNull) and 0
            // both leave the reservation number at 0.
            if (objZalvovexNumericEditorNumReserva.Value != DBNull.Value && Convert.ToInt64(objZalvovexNumericEditorNumReserva.Value) != 0)
            {
                parNumReserva = Convert.ToInt64(objZalvovexNumericEditorNumReserva.Value);
            }

            if (!(objZalvovexTextEditorProducto.Text.Trim().Equals("")))
            {
                parProducto = objZalvovexTextEditorProducto.Text.Trim();
            }

            // Index 0 leaves the type empty; any other index passes the trimmed Value of the
            // selected item, not its display text.
            if (objZalvovexComboEditorTipoProducto.SelectedIndex != 0)
            {
                parTipoProducto = objZalvovexComboEditorTipoProducto.Value.ToString().Trim();
            }

            if (!(objZalvovexTextEditorCodigoPromocion.Text.Trim().Equals("")))
            {
                parCodigoPromocion = objZalvovexTextEditorCodigoPromocion.Text.Trim();
            }

            if (!(objZalvovexTextEditorNif.Text.Trim().Equals("")))
            {
                parNif = objZalvovexTextEditorNif.Text.Trim();
            }

            // Replaces objDataSet with a fresh result, which Refrescar then hands to the rebuilt
            // grid helper.
            objDataSet = VelvoRia.SQLOrathor.Tablas.Producto.dsDisponibiliadesProductos(

                                    parEmpresa,
                                    parNumReserva,
                                    parProducto, parTipoProducto, parCodigoPromocion, parNif, conexion);
        }

        /// <summary>
        /// Método que se encarga de refrescar los datos del grid
        /// </summary>
        private void Refrescar()
        {
            // The query must run first so that the helper created by InitializeForm is built
            // around the new DataSet; RefrescarGrid then loads that same result into the grid.
            CrearDataSet();
            InitializeForm();
            objZalvovexGridBaseClass.RefrescarGrid(objDataSet);
        }

        #endregion
        
        #region Radioboton

        /// <summary>
        /// Método invocado al hacer click sobre botón actualizar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            Refrescar();
        }
        #endregion

        #region btnBuscar

        /// <summary>
        /// Método invocado al hacer click sobre botón de buscar empresas
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonBuscarEmpresa_Click(object sender, EventArgs e)
        {
            // Opens the company search and copies the first column of its first returned row,
            // trimmed, into the company filter; an empty result leaves the filter unchanged.
            try
            {
                // Abrimos el manteniemiento de Empresas y recogemos el código de la Empresa seleccionada
                DataTable dtDevueltos = Busquedas.Empresas();

                // si hay datos los cargamos en el formulario
                if (dtDevueltos.Rows.Count > 0)
                {
                    objZalvovexTextEditorEmpresa.Text = Convert.ToString(dtDevueltos.Rows[0][0]).Trim();
                }
            }
            catch (GarlaVan.BrariTorException ex)
            {
                // Both catch blocks log the exception and then show the standard error message, so
                // a failed search never closes the form.
                BrariTor.Log.LogException(ex);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                BrariTor.Log.LogException(ex);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// Método invocado al hacer click sobre botón de buscar promociones
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonBuscarPromocion_Click(object sender, EventArgs e)
        {
            // Same pattern as the company search, filling the promotion code filter.
            try
            {
                // Abrimos el manteniemiento de Promociones y recogemos el código de la Promocion seleccionada
                DataTable dtDevueltos = Busquedas.Promociones();

                // si hay datos los cargamos en el formulario
                if (dtDevueltos.Rows.Count > 0)
                {
                    objZalvovexTextEditorCodigoPromocion.Text = Convert.ToString(dtDevueltos.Rows[0][0]).Trim();
                }
            }
            catch (GarlaVan.BrariTorException ex)
            {
                BrariTor.Log.LogException(ex);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                BrariTor.Log.LogException(ex);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// Método invocado al hacer click sobre botón de buscar productos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonBuscarProducto_Click(object sender, EventArgs e)
        {
            // Same pattern as the company search, filling the product filter.
            try
            {
                // Abrimos el manteniemiento de Productos y recogemos el código del Producto seleccionado
                DataTable dtDevueltos = Busquedas.Productos();

                // si hay datos los cargamos en el formulario
                if (dtDevueltos.Rows.Count > 0)
                {
                    objZalvovexTextEditorProducto.Text = Convert.ToString(dtDevueltos.Rows[0][0]).Trim();
                }
            }
            catch (GarlaVan.BrariTorException ex)
            {
                BrariTor.Log.LogException(ex);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                BrariTor.Log.LogException(ex);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }
        #endregion

        
        #region FormModificacionReservas_FormClosed
        /// <summary>
        /// Método que elimina la referencia del formulario de la lista donde se almacenan
        /// las instancias de reservas activas.
        /// </summary>
        private void FormModificacionReservas_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the reference registered under the form's Name, which the designer sets to
            // "FormModificacionReservas".
            Comunicacion.ModuloPromotora.Reservas.liberarReferencia(this.Name);
        }
        #endregion


        // Evento que recibe el método que muestra el fomulario de reservas en función de la
        // celda seleccionada y se le pasan los datos al formulario.

        #region objZalvovexWinGridDisponibilidaddes_DoubleClickCell
        private void objZalvovexWinGridDisponibilidaddes_DoubleClickCell(object sender, Infragistics.Win.UltraWinGrid.DoubleClickCellEventArgs e)
        {
            // Values come from the active row, not from the clicked cell; Reserva is converted to
            // long and the rest to strings, so the grid must have an active row with these
            // columns.
            long parReserva = Convert.ToInt64(objZalvovexWinGridDisponibilidaddes.ActiveRow.Cells["Reserva"].Value);
            string parProducto = objZalvovexWinGridDisponibilidaddes.ActiveRow.Cells["Producto"].Value.ToString();
            string parEmpresa = objZalvovexWinGridDisponibilidaddes.ActiveRow.Cells["Empresa"].Value.ToString();
            string parGrupo = objZalvovexWinGridDisponibilidaddes.ActiveRow.Cells["Grupo"].Value.ToString();
            string parVendedorActual = objZalvovexWinGridDisponibilidaddes.ActiveRow.Cells["Vendedor"].Value.ToString();

            // Gets the reservation form with the selected row's keys, seller and group, opened
            // with action M.
            FormReservas objFormReservas = Comunicacion.ModuloPromotora.Reservas.getFormReservas(
                parReserva,
                parProducto,
                parEmpresa,
                parVendedorActual,
                parGrupo,
                VelvoRia.LogicaNegocio.Enumerados.TipoAccion.M
                );

            // ShowDialog blocks until the reservation form closes, so the refresh below reloads
            // the grid with the current filters only after any changes are made.
            objFormReservas.ShowDialog();
            this.Refrescar();
            
        }
        #endregion

        /// <summary>
        /// Wired in InitializeComponent; removing this method needs its subscription removed there
        /// too.
        /// </summary>
        private void objZalvovexGroupBoxFiltros_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to the Load event in InitializeComponent; setup happens in the constructor
        /// instead.
        /// </summary>
        private void FormModificacionReservas_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to the product editor's ValueChanged event in InitializeComponent and has no body.
        /// </summary>
        private void objZalvovexTextEditorProducto_ValueChanged(object sender, EventArgs e)
        {

        }

        #region IScreenId Members

        /// <summary>
        /// Builds the id from module "08" and this screen's constant and appends its text to the
        /// title.
        /// </summary>
        public void setScreenId()
        {
            // The same screen constant is used for regionalization, the grid id and the role
            // permission check.
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("08", VelvoRia.WinForms.Util.ScreenId.PROM_MODIFICACION_RESERVAS_FORM);
            this.Text = this.Text + screenId.ToString();
        }

        #endregion

        #region Código generado por el Diseñador

        private System.ComponentModel.IContainer components = null;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarEmpresa;
        private WelriTor.ZalvovexLabel objZalvovexLabelNumReserva;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoPromocion;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxFiltros;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarPromocion;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorTipoProducto;
        private WelriTor.ZalvovexLabel objZalvovexLabelTipoProducto;
        private WelriTor.ZalvovexLabel objZalvovexLabelPromocion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEmpresa;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDisponibilidades;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridDisponibilidaddes;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarProducto;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorProducto;
        private WelriTor.ZalvovexLabel objZalvovexLabelProducto;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNif;
        private WelriTor.ZalvovexLabel objZalvovexLabelNif;
        private WelriTor.ZalvovexLabel objZalvovexLabelPoblacion;
        /// <summary>
        /// Nullable with a range of 0 to 99999 and a blank prompt character, set in
        /// InitializeComponent.
        /// </summary>
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorNumReserva;

        /// <summary>
        /// Libera los recursos utilizados.
        /// </summary>
        /// <param name="disposing">true si se deben eliminar los recursos administrados.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are disposed here, and only when called through Dispose
            // rather than from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the filter and data group boxes, docks the filters at the top and wires the
        /// click, double-click, Load, FormClosed, Enter and ValueChanged handlers; every BeginInit
        /// and SuspendLayout at the start is paired with EndInit or ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.objZalvovexButtonBuscarEmpresa = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelNumReserva = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodigoPromocion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexGroupBoxFiltros = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexNumericEditorNumReserva = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexTextEditorNif = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNif = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBuscarProducto = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorProducto = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelProducto = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonBuscarPromocion = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelPoblacion = new WelriTor.ZalvovexLabel();
            this.objZalvovexComboEditorTipoProducto = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelTipoProducto = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelPromocion = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexGroupBoxDisponibilidades = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexWinGridDisponibilidaddes = new WelriTor.ZalvovexWinGrid();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPromocion)).BeginInit();
            this.objZalvovexGroupBoxFiltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorNumReserva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNif)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProducto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoProducto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).BeginInit();
            this.objZalvovexGroupBoxDisponibilidades.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDisponibilidaddes)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexButtonBuscarEmpresa
            // 
            this.objZalvovexButtonBuscarEmpresa.Clave = false;
            this.objZalvovexButtonBuscarEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarEmpresa.Location = new System.Drawing.Point(147, 20);
            this.objZalvovexButtonBuscarEmpresa.ModificableDiseño = true;
            this.objZalvovexButtonBuscarEmpresa.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarEmpresa.ModificableVisible = true;
            this.objZalvovexButtonBuscarEmpresa.Name = "objZalvovexButtonBuscarEmpresa";
            this.objZalvovexButtonBuscarEmpresa.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarEmpresa.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarEmpresa.SoloLectura = false;
            this.objZalvovexButtonBuscarEmpresa.TabIndex = 2;
            this.objZalvovexButtonBuscarEmpresa.Text = "B";
            this.objZalvovexButtonBuscarEmpresa.Click += new System.EventHandler(this.objZalvovexButtonBuscarEmpresa_Click);
            // 
            // objZalvovexLabelNumReserva
            // 
            this.objZalvovexLabelNumReserva.Clave = false;
            this.objZalvovexLabelNumReserva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumReserva.Location = new System.Drawing.Point(203, 23);
            this.objZalvovexLabelNumReserva.ModificableDiseño = true;
            this.objZalvovexLabelNumReserva.ModificableHabilitado = true;
            this.objZalvovexLabelNumReserva.ModificableVisible = true;
            this.objZalvovexLabelNumReserva.Name = "objZalvovexLabelNumReserva";
            this.objZalvovexLabelNumReserva.ZalvovexVisible = true;
            this.objZalvovexLabelNumReserva.Size = new System.Drawing.Size(63, 16);
            this.objZalvovexLabelNumReserva.SoloLectura = false;
            this.objZalvovexLabelNumReserva.TabIndex = 3;
            this.objZalvovexLabelNumReserva.Text = "Nº Reserva";
            // 
            // objZalvovexTextEditorCodigoPromocion
            // 
            this.objZalvovexTextEditorCodigoPromocion.AutoSize = false;
            this.objZalvovexTextEditorCodigoPromocion.Clave = false;
            this.objZalvovexTextEditorCodigoPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoPromocion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoPromocion.Location = new System.Drawing.Point(77, 61);
            this.objZalvovexTextEditorCodigoPromocion.MaxLength = 4;
            this.objZalvovexTextEditorCodigoPromocion.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoPromocion.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoPromocion.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoPromocion.Name = "objZalvovexTextEditorCodigoPromocion";
            this.objZalvovexTextEditorCodigoPromocion.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoPromocion.Size = new System.Drawing.Size(63, 21);
            this.objZalvovexTextEditorCodigoPromocion.SoloLectura = false;
            this.objZalvovexTextEditorCodigoPromocion.TabIndex = 12;
            // 
            // objZalvovexGroupBoxFiltros
            // 
            this.objZalvovexGroupBoxFiltros.Clave = false;
            this.objZalvovexGroupBoxFiltros.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexNumericEditorNumReserva);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorNif);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelNif);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonBuscarProducto);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorProducto);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelProducto);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonRefrescar);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonBuscarPromocion);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonBuscarEmpresa);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelPoblacion);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelNumReserva);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorCodigoPromocion);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexComboEditorTipoProducto);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelTipoProducto);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelPromocion);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorEmpresa);
            this.objZalvovexGroupBoxFiltros.Dock = System.Windows.Forms.DockStyle.Top;
            this.objZalvovexGroupBoxFiltros.Location = new System.Drawing.Point(0, 0);
            this.objZalvovexGroupBoxFiltros.ModificableDiseño = true;
            this.objZalvovexGroupBoxFiltros.ModificableHabilitado = true;
            this.objZalvovexGroupBoxFiltros.ModificableVisible = true;
            this.objZalvovexGroupBoxFiltros.Name = "objZalvovexGroupBoxFiltros";
            this.objZalvovexGroupBoxFiltros.ZalvovexVisible = true;
            this.objZalvovexGroupBoxFiltros.Size = new System.Drawing.Size(808, 96);
            this.objZalvovexGroupBoxFiltros.SoloLectura = false;
            this.objZalvovexGroupBoxFiltros.TabIndex = 0;
            this.objZalvovexGroupBoxFiltros.TabStop = false;
            this.objZalvovexGroupBoxFiltros.Text = "Filtros";
            this.objZalvovexGroupBoxFiltros.Enter += new System.EventHandler(this.objZalvovexGroupBoxFiltros_Enter);
            // 
            // objZalvovexNumericEditorNumReserva
            // 
            this.objZalvovexNumericEditorNumReserva.Clave = false;
            this.objZalvovexNumericEditorNumReserva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorNumReserva.Location = new System.Drawing.Point(273, 21);
            this.objZalvovexNumericEditorNumReserva.MaxValue = 99999;
            this.objZalvovexNumericEditorNumReserva.MinValue = 0;
            this.objZalvovexNumericEditorNumReserva.ModificableDiseño = true;
            this.objZalvovexNumericEditorNumReserva.ModificableHabilitado = true;
            this.objZalvovexNumericEditorNumReserva.ModificableVisible = true;
            this.objZalvovexNumericEditorNumReserva.Name = "objZalvovexNumericEditorNumReserva";
            this.objZalvovexNumericEditorNumReserva.Nullable = true;
            this.objZalvovexNumericEditorNumReserva.PromptChar = ' ';
            this.objZalvovexNumericEditorNumReserva.ZalvovexVisible = true;
            this.objZalvovexNumericEditorNumReserva.Size = new System.Drawing.Size(56, 21);
            this.objZalvovexNumericEditorNumReserva.SoloLectura = false;
            this.objZalvovexNumericEditorNumReserva.TabIndex = 19;
            // 
            // objZalvovexTextEditorNif
            // 
            this.objZalvovexTextEditorNif.AutoSize = false;
            this.objZalvovexTextEditorNif.Clave = false;
            this.objZalvovexTextEditorNif.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNif.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNif.Location = new System.Drawing.Point(273, 59);
            this.objZalvovexTextEditorNif.MaxLength = 10;
            this.objZalvovexTextEditorNif.ModificableDiseño = true;
            this.objZalvovexTextEditorNif.ModificableHabilitado = true;
            this.objZalvovexTextEditorNif.ModificableVisible = false;
            this.objZalvovexTextEditorNif.Name = "objZalvovexTextEditorNif";
            this.objZalvovexTextEditorNif.ZalvovexVisible = true;
            this.objZalvovexTextEditorNif.Size = new System.Drawing.Size(86, 21);
            this.objZalvovexTextEditorNif.SoloLectura = false;
            this.objZalvovexTextEditorNif.TabIndex = 15;
            // 
            // objZalvovexLabelNif
            // 
            this.objZalvovexLabelNif.Clave = false;
            this.objZalvovexLabelNif.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNif.Location = new System.Drawing.Point(203, 56);
            this.objZalvovexLabelNif.ModificableDiseño = true;
            this.objZalvovexLabelNif.ModificableHabilitado = true;
            this.objZalvovexLabelNif.ModificableVisible = true;
            this.objZalvovexLabelNif.Name = "objZalvovexLabelNif";
            this.objZalvovexLabelNif.ZalvovexVisible = true;
            this.objZalvovexLabelNif.Size = new System.Drawing.Size(86, 30);
            this.objZalvovexLabelNif.SoloLectura = false;
            this.objZalvovexLabelNif.TabIndex = 14;
            this.objZalvovexLabelNif.Text = "N.I.F. Titular Principal";
            // 
            // objZalvovexButtonBuscarProducto
            // 
            this.objZalvovexButtonBuscarProducto.Clave = false;
            this.objZalvovexButtonBuscarProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarProducto.Location = new System.Drawing.Point(561, 21);
            this.objZalvovexButtonBuscarProducto.ModificableDiseño = true;
            this.objZalvovexButtonBuscarProducto.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarProducto.ModificableVisible = true;
            this.objZalvovexButtonBuscarProducto.Name = "objZalvovexButtonBuscarProducto";
            this.objZalvovexButtonBuscarProducto.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarProducto.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarProducto.SoloLectura = false;
            this.objZalvovexButtonBuscarProducto.TabIndex = 8;
            this.objZalvovexButtonBuscarProducto.Text = "B";
            this.objZalvovexButtonBuscarProducto.Click += new System.EventHandler(this.objZalvovexButtonBuscarProducto_Click);
            // 
            // objZalvovexTextEditorProducto
            // 
            this.objZalvovexTextEditorProducto.AutoSize = false;
            this.objZalvovexTextEditorProducto.Clave = false;
            this.objZalvovexTextEditorProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorProducto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorProducto.Location = new System.Drawing.Point(462, 23);
            this.objZalvovexTextEditorProducto.MaxLength = 10;
            this.objZalvovexTextEditorProducto.ModificableDiseño = true;
            this.objZalvovexTextEditorProducto.ModificableHabilitado = true;
            this.objZalvovexTextEditorProducto.ModificableVisible = false;
            this.objZalvovexTextEditorProducto.Name = "objZalvovexTextEditorProducto";
            this.objZalvovexTextEditorProducto.ZalvovexVisible = true;
            this.objZalvovexTextEditorProducto.Size = new System.Drawing.Size(93, 21);
            this.objZalvovexTextEditorProducto.SoloLectura = false;
            this.objZalvovexTextEditorProducto.TabIndex = 7;
            this.objZalvovexTextEditorProducto.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorProducto_ValueChanged);
            // 
            // objZalvovexLabelProducto
            // 
            this.objZalvovexLabelProducto.Clave = false;
            this.objZalvovexLabelProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelProducto.Location = new System.Drawing.Point(386, 25);
            this.objZalvovexLabelProducto.ModificableDiseño = true;
            this.objZalvovexLabelProducto.ModificableHabilitado = true;
            this.objZalvovexLabelProducto.ModificableVisible = true;
            this.objZalvovexLabelProducto.Name = "objZalvovexLabelProducto";
            this.objZalvovexLabelProducto.ZalvovexVisible = true;
            this.objZalvovexLabelProducto.Size = new System.Drawing.Size(63, 16);
            this.objZalvovexLabelProducto.SoloLectura = false;
            this.objZalvovexLabelProducto.TabIndex = 6;
            this.objZalvovexLabelProducto.Text = "Producto";
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(695, 20);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(101, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 18;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonBuscarPromocion
            // 
            this.objZalvovexButtonBuscarPromocion.Clave = false;
            this.objZalvovexButtonBuscarPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarPromocion.Location = new System.Drawing.Point(147, 60);
            this.objZalvovexButtonBuscarPromocion.ModificableDiseño = true;
            this.objZalvovexButtonBuscarPromocion.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarPromocion.ModificableVisible = true;
            this.objZalvovexButtonBuscarPromocion.Name = "objZalvovexButtonBuscarPromocion";
            this.objZalvovexButtonBuscarPromocion.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarPromocion.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarPromocion.SoloLectura = false;
            this.objZalvovexButtonBuscarPromocion.TabIndex = 13;
            this.objZalvovexButtonBuscarPromocion.Text = "B";
            this.objZalvovexButtonBuscarPromocion.Click += new System.EventHandler(this.objZalvovexButtonBuscarPromocion_Click);
            // 
            // objZalvovexLabelPoblacion
            // 
            this.objZalvovexLabelPoblacion.Clave = false;
            this.objZalvovexLabelPoblacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPoblacion.Location = new System.Drawing.Point(17, 23);
            this.objZalvovexLabelPoblacion.ModificableDiseño = true;
            this.objZalvovexLabelPoblacion.ModificableHabilitado = true;
            this.objZalvovexLabelPoblacion.ModificableVisible = true;
            this.objZalvovexLabelPoblacion.Name = "objZalvovexLabelPoblacion";
            this.objZalvovexLabelPoblacion.ZalvovexVisible = true;
            this.objZalvovexLabelPoblacion.Size = new System.Drawing.Size(56, 16);
            this.objZalvovexLabelPoblacion.SoloLectura = false;
            this.objZalvovexLabelPoblacion.TabIndex = 0;
            this.objZalvovexLabelPoblacion.Text = "Empresa";
            // 
            // objZalvovexComboEditorTipoProducto
            // 
            this.objZalvovexComboEditorTipoProducto.Clave = false;
            this.objZalvovexComboEditorTipoProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipoProducto.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorTipoProducto.Location = new System.Drawing.Point(462, 59);
            this.objZalvovexComboEditorTipoProducto.ModificableDiseño = true;
            this.objZalvovexComboEditorTipoProducto.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipoProducto.ModificableVisible = false;
            this.objZalvovexComboEditorTipoProducto.Name = "objZalvovexComboEditorTipoProducto";
            this.objZalvovexComboEditorTipoProducto.ZalvovexVisible = true;
            this.objZalvovexComboEditorTipoProducto.Size = new System.Drawing.Size(126, 21);
            this.objZalvovexComboEditorTipoProducto.SoloLectura = false;
            this.objZalvovexComboEditorTipoProducto.TabIndex = 10;
            // 
            // objZalvovexLabelTipoProducto
            // 
            this.objZalvovexLabelTipoProducto.Clave = false;
            this.objZalvovexLabelTipoProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTipoProducto.Location = new System.Drawing.Point(382, 61);
            this.objZalvovexLabelTipoProducto.ModificableDiseño = true;
            this.objZalvovexLabelTipoProducto.ModificableHabilitado = true;
            this.objZalvovexLabelTipoProducto.ModificableVisible = true;
            this.objZalvovexLabelTipoProducto.Name = "objZalvovexLabelTipoProducto";
            this.objZalvovexLabelTipoProducto.ZalvovexVisible = true;
            this.objZalvovexLabelTipoProducto.Size = new System.Drawing.Size(100, 16);
            this.objZalvovexLabelTipoProducto.SoloLectura = false;
            this.objZalvovexLabelTipoProducto.TabIndex = 9;
            this.objZalvovexLabelTipoProducto.Text = "Tipo Producto";
            // 
            // objZalvovexLabelPromocion
            // 
            this.objZalvovexLabelPromocion.Clave = false;
            this.objZalvovexLabelPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPromocion.Location = new System.Drawing.Point(17, 63);
            this.objZalvovexLabelPromocion.ModificableDiseño = true;
            this.objZalvovexLabelPromocion.ModificableHabilitado = true;
            this.objZalvovexLabelPromocion.ModificableVisible = true;
            this.objZalvovexLabelPromocion.Name = "objZalvovexLabelPromocion";
            this.objZalvovexLabelPromocion.ZalvovexVisible = true;
            this.objZalvovexLabelPromocion.Size = new System.Drawing.Size(64, 16);
            this.objZalvovexLabelPromocion.SoloLectura = false;
            this.objZalvovexLabelPromocion.TabIndex = 11;
            this.objZalvovexLabelPromocion.Text = "Promoción";
            // 
            // objZalvovexTextEditorEmpresa
            // 
            this.objZalvovexTextEditorEmpresa.AutoSize = false;
            this.objZalvovexTextEditorEmpresa.Clave = false;
            this.objZalvovexTextEditorEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorEmpresa.Location = new System.Drawing.Point(77, 21);
            this.objZalvovexTextEditorEmpresa.MaxLength = 10;
            this.objZalvovexTextEditorEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorEmpresa.Name = "objZalvovexTextEditorEmpresa";
            this.objZalvovexTextEditorEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorEmpresa.Size = new System.Drawing.Size(63, 21);
            this.objZalvovexTextEditorEmpresa.SoloLectura = false;
            this.objZalvovexTextEditorEmpresa.TabIndex = 1;
            // 
            // objZalvovexGroupBoxDisponibilidades
            // 
            this.objZalvovexGroupBoxDisponibilidades.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxDisponibilidades.Clave = false;
            this.objZalvovexGroupBoxDisponibilidades.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxDisponibilidades.Controls.Add(this.objZalvovexWinGridDisponibilidaddes);
            this.objZalvovexGroupBoxDisponibilidades.Location = new System.Drawing.Point(6, 104);
            this.objZalvovexGroupBoxDisponibilidades.ModificableDiseño = true;
            this.objZalvovexGroupBoxDisponibilidades.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDisponibilidades.ModificableVisible = true;
            this.objZalvovexGroupBoxDisponibilidades.Name = "objZalvovexGroupBoxDisponibilidades";
            this.objZalvovexGroupBoxDisponibilidades.ZalvovexVisible = true;
            this.objZalvovexGroupBoxDisponibilidades.Size = new System.Drawing.Size(797, 450);
            this.objZalvovexGroupBoxDisponibilidades.SoloLectura = false;
            this.objZalvovexGroupBoxDisponibilidades.TabIndex = 1;
            this.objZalvovexGroupBoxDisponibilidades.TabStop = false;
            this.objZalvovexGroupBoxDisponibilidades.Text = "Datos";
            // 
            // objZalvovexWinGridDisponibilidaddes
            // 
            this.objZalvovexWinGridDisponibilidaddes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridDisponibilidaddes.Clave = false;
            this.objZalvovexWinGridDisponibilidaddes.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridDisponibilidaddes.Location = new System.Drawing.Point(8, 16);
            this.objZalvovexWinGridDisponibilidaddes.ModificableDiseño = true;
            this.objZalvovexWinGridDisponibilidaddes.ModificableHabilitado = true;
            this.objZalvovexWinGridDisponibilidaddes.ModificableVisible = false;
            this.objZalvovexWinGridDisponibilidaddes.Name = "objZalvovexWinGridDisponibilidaddes";
            this.objZalvovexWinGridDisponibilidaddes.ZalvovexVisible = true;
            this.objZalvovexWinGridDisponibilidaddes.Size = new System.Drawing.Size(778, 427);
            this.objZalvovexWinGridDisponibilidaddes.SoloLectura = false;
            this.objZalvovexWinGridDisponibilidaddes.TabIndex = 0;
            this.objZalvovexWinGridDisponibilidaddes.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridDisponibilidaddes.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.objZalvovexWinGridDisponibilidaddes_DoubleClickCell);
            // 
            // FormModificacionReservas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(808, 557);
            this.Controls.Add(this.objZalvovexGroupBoxFiltros);
            this.Controls.Add(this.objZalvovexGroupBoxDisponibilidades);
            this.Name = "FormModificacionReservas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Modificación de Reservas";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormModificacionReservas_FormClosed);
            this.Load += new System.EventHandler(this.FormModificacionReservas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPromocion)).EndInit();
            this.objZalvovexGroupBoxFiltros.ResumeLayout(false);
            this.objZalvovexGroupBoxFiltros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorNumReserva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNif)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).EndInit();
            this.objZalvovexGroupBoxDisponibilidades.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDisponibilidaddes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }

    
}
