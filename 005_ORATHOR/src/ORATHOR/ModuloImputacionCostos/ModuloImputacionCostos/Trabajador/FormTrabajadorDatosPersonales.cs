/*
 * Builds and runs the worker editing screen. The constructor builds the controls, translates them
 * and then sets up the main tab. That setup loads button images, the combo items and the error
 * icon positions. It then configures the hourly price grid and hands the header editors, the lines
 * dataset and the navigation buttons to a ClassCabecera, which ties them to the Trabajad header
 * and Trabaja1 line tables. After ClassCabecera.Inicializar runs, the current worker code is read
 * from the code editor and used to load the secondary tabs. VerificarSiHayCambios checks the
 * header and four tab grids for unsaved data before asking the user whether to save.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.Misc;
using Zalvovex.BasesDatos;
using WelriTor;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia;
using VelvoRia.SQLOrathor.Tablas;
using IxraRex;
using ORATHOR.Comunicacion;
using LogicaNegocio = VelvoRia.LogicaNegocio;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador
{
    /// <summary>
    /// Formulario para permitir la gestión del registro Trabajadores
    /// </summary>
    public partial class FormTrabajadorDatosPersonales : FormKey, IScreenId
    {
        private bool bCambioTab;
        /// <summary>
        /// Cleared to false in the constructor before the main tab is built.
        /// </summary>
        private bool bTrabajador;

        #region Variables globales

        /// <summary>
        /// Variable donde se guarda la informacion capturada en la carga de la cabecera
        /// </summary>
        private ClassCabecera objClassCabecera;

        /// <summary>
        /// This is the only grid that goes through ZalvovexGridClass, since it is tied to the header
        /// through ClassCabecera. The other tabs use ZalvovexGridSoloClass.
        /// </summary>
        private ZalvovexGridClass objZalvovexGridClassLinTrabajador;
        /// <summary>
        /// Each tab grid below has its own ZalvovexGridSoloClass. Telefonos, Observaciones,
        /// RecMedico and Cursillos are part of the unsaved-changes check in VerificarSiHayCambios.
        /// </summary>
        private ZalvovexGridSoloClass objZalvovexGridSoloClassTelefonos;
        private ZalvovexGridSoloClass objZalvovexGridSoloClassObservaciones;
        private ZalvovexGridSoloClass objZalvovexGridSoloClassRecMedico;
        private ZalvovexGridSoloClass objZalvovexGridSoloClassCursillos;
        /// <summary>
        /// Listados is not included in VerificarSiHayCambios, so pending edits here never trigger
        /// the save prompt.
        /// </summary>
        private ZalvovexGridSoloClass objZalvovexGridSoloClassListados;

        #endregion Variables globales

        #region Controles del formulario

        private System.ComponentModel.IContainer components;
        private ZalvovexLabel objZalvovexLabelCodigo;
        private ZalvovexButton objZalvovexButtonBusquedaTrabajador;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionCategoria;
        private ZalvovexGroupBox objZalvovexGroupBoxSeleccion;
        private ZalvovexTextEditor objZalvovexTextEditorCategoria;
        private ZalvovexButton objZalvovexButtonBusquedaCategoria;
        private ZalvovexLabel objZalvovexLabelCategoria;
        private ZalvovexGroupBox zalvovexGroupBox1;
        private ZalvovexTextEditor objZalvovexTextEditorApellido1;
        private ZalvovexLabel zalvovexLabel2;
        private ZalvovexTextEditor objZalvovexTextEditorNombre;
        private ZalvovexTextEditor objZalvovexTextEditorApellido2;
        private ZalvovexLabel zalvovexLabel3;
        private ZalvovexLabel zalvovexLabel7;
        private ZalvovexLabel zalvovexLabel6;
        private ZalvovexLabel zalvovexLabel5;
        private ZalvovexLabel zalvovexLabel13;
        private ZalvovexLabel zalvovexLabel12;
        private ZalvovexLabel zalvovexLabel9;
        private ZalvovexLabel zalvovexLabel11;
        private ZalvovexLabel zalvovexLabel10;
        private ZalvovexLabel zalvovexLabel8;
        private ZalvovexButton objZalvovexButtonBusquedaCodPostal;
        private ZalvovexTextEditor objZalvovexTextEditorPoblacion;
        private ZalvovexTextEditor objZalvovexTextEditorProvincia;
        private ZalvovexTextEditor objZalvovexTextEditorDni;
        private ZalvovexTextEditor objZalvovexTextEditorDomicilio;
        private ZalvovexTextEditor objZalvovexTextEditorTelefono;
        private ZalvovexDateTimeEditor objZalvovexDateTimeFechaNac;
        private ZalvovexTabControl objZalvovexTabControlTrabajador;
        private UltraTabSharedControlsPage UltraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraTabPageControl ultraTabPageControl5;
        private UltraTabPageControl ultraTabPageControl6;
        private ZalvovexButton objZalvovexButtonEliminarTrabajador;
        private ZalvovexButton objZalvovexButtonUltimo;
        private ZalvovexButton objZalvovexButtonAdelante;
        private ZalvovexButton objZalvovexButtonAtras;
        private ZalvovexButton objZalvovexButtonPrimero;
        private ZalvovexTextEditor objZalvovexTextEditorNumeroRegistro;
        private ZalvovexLabel objZalvovexLabelNumeroRegistro;
        private ZalvovexButton objZalvovexButtonNuevoTrabajador;
        private ZalvovexLabel objZalvovexLabelDe;
        private ZalvovexButton objZalvovexButtonRefrescarTrabajador;
        private ZalvovexButton objZalvovexButtonConfirmarTrabajador;
        private ZalvovexGroupBox zalvovexGroupBox2;
        private ZalvovexGroupBox objZalvovexGroupBoxCostos;
        private ZalvovexWinGrid objZalvovexWinGridPrecioHora;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorTDieta;
        private ZalvovexLabel zalvovexLabel4;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorTKm;
        private ZalvovexLabel zalvovexLabel15;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorTDietaEx;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorTMediaDieta;
        private ZalvovexLabel zalvovexLabel14;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorTOGastos;
        private ZalvovexLabel zalvovexLabel17;
        private ZalvovexLabel zalvovexLabel16;
        private ZalvovexGroupBox zalvovexGroupBox4;
        private ZalvovexComboEditor objZalvovexComboEditorFormacion;
        private ZalvovexLabel zalvovexLabel18;
        private ZalvovexComboEditor objZalvovexComboEditorSituacionFam;
        private ZalvovexLabel zalvovexLabel20;
        private ZalvovexLabel zalvovexLabel22;
        private ZalvovexNumericEditor objZalvovexNumericEditorHijos;
        private ZalvovexButton objZalvovexButtonNuevaLineaRecMedico;
        private ZalvovexGroupBox zalvovexGroupBox7;
        private ZalvovexWinGrid objZalvovexWinGridRecMedico;
        private ZalvovexButton objZalvovexButtonNuevaLineaCursos;
        private ZalvovexGroupBox zalvovexGroupBox10;
        private ZalvovexWinGrid objZalvovexWinGridCursos;
        private ZalvovexButton objZalvovexButtonPHora;
        private ZalvovexTextEditor objZalvovexTextEditorPostal;
        /// <summary>
        /// The numeric editor is the one bound to TraCP, while objZalvovexTextEditorPostal only
        /// hosts the postal error icon.
        /// </summary>
        private ZalvovexNumericEditor objZalvovexNumericEditorPostal;
        private ZalvovexGroupBox zalvovexGroupBox5;
        private ErrorProvider objErrorProviderCategoria;
        /// <summary>
        /// Shared anchor for four error providers (datos personales, imputación de costos,
        /// reconocimiento médico and cursillos). All use TopRight alignment with paddings of 5,
        /// 100, 270 and 365, so their icons appear side by side along one line instead of stacking.
        /// </summary>
        private Label objLabel_Posicion;
        private ErrorProvider objErrorProviderRecoMed;
        private ErrorProvider objErrorProviderCursillos;
        private ErrorProvider objErrorProviderPostal;
        private ErrorProvider objErrorProviderTrabajador;
        private ErrorProvider objErrorProviderDatosPersonales;
        private ErrorProvider objErrorProviderImpCostos;
        private ErrorProvider objErrorProviderRecoMedico;
        private ErrorProvider objErrorProviderCursil;
        private ZalvovexTabControl zalvovexTabControlObs;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraTabPageControl ultraTabPageControl7;
        private ZalvovexButton objZalvovexButtonCargarDoc;
        private ZalvovexWinGrid objZalvovexWinGridTelefonos;
        private ZalvovexWinGrid objZalvovexWinGridObservaciones;
        private ZalvovexButton objZalvovexButtonLineaTel;
        private ZalvovexButton objZalvovexButtonLineaObs;
        private ErrorProvider objErrorProviderObservaciones;
        private ErrorProvider objErrorProviderTelefonos;
        private ErrorProvider objErrorProviderFormacion;
        private ErrorProvider objErrorProviderSituacionFam;
        private ZalvovexButton objZalvovexButtonFoto;
        private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxImagenPreliminar;
        private ErrorProvider objErrorProviderImpuCosto;
        private ZalvovexPanel objZalvovexPanelProducto_4;
        private ErrorProvider objErrorProviderApellido1;
        private ErrorProvider objErrorProviderNombre;
        private ErrorProvider objErrorProviderApellido2;
        private ZalvovexNumericEditor objZalvovexNumericEditorCodigo;
        private ZalvovexGroupBox zalvovexGroupBox3;
        private ZalvovexWinGrid objZalvovexWinGridListados;
        private ZalvovexGroupBox zalvovexGroupBox6;
        private ZalvovexLabel zalvovexLabel21;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFiltro;
        private ZalvovexTextEditor objZalvovexTextEditorSSeguridad;

        #endregion Controles del formulario

        /// <summary>
        /// Constructor
        /// </summary>
        public FormTrabajadorDatosPersonales()
        {
            // Must run first, because every later step in the constructor reads or configures
            // these controls.
            InitializeComponent();

            // Runs after InitializeComponent so every control exists when the form is walked. It
            // passes the screen key string and the user's language from LogicaNegocio.DatosUser.
            Regionalizar.recorrerControles(this, "0700159", LogicaNegocio.DatosUser.Idioma);

            setScreenId();

            bTrabajador = false;

            // Builds the header binding and the price grid, then also loads the secondary tabs for
            // whichever worker code is current after initialization.
            InicializeTabTrabajadorPrincipal();
        }

        /// <summary>
        /// Función que inicializa el contenido del Tab principal
        /// </summary>
        private void InicializeTabTrabajadorPrincipal()
        {
            // One connection from BBDDOrathor.GetConexionPrincipal is shared by the line grid
            // class and ClassCabecera, so both work against the same database.
            BBDD BDD;

            string sSelectCabecera;
            string sSelectLinea;

            System.Data.DataTable TablaCabeceraBuscador;
            System.Data.DataSet TblLineas;

            //Obtenemos la conexión a las bases de datos
            BDD = BBDDOrathor.GetConexionPrincipal();

            //Cargamos los dibujos de los botones de la aplicacion
            CargarDibujosBotones();

            //Cargamos los datos para los combos de la aplicación
            CargarCombos();

            //Inicializamos los errorProviders
            InicializarErrorProvider();

            //Obtenemos el select para las consultas
            sSelectCabecera = Trabajad.SelectTrabajador();
            // The header query comes from Trabajad and the line query from Trabaja1. Both are
            // handed to ClassCabecera together with the matching table names.
            sSelectLinea = Trabaja1.SelectTrabajadorLin();

            // Starts empty and is passed by reference to ClassCabecera as the header search table.
            TablaCabeceraBuscador = new System.Data.DataTable();

            //Inicializamos el grid de lineas de relacion de trabajadores
            TblLineas = new System.Data.DataSet();
            // TblLineas is the same DataSet instance later passed to ClassCabecera. Lines the
            // header loads into it are what this grid shows, so both constructors must receive
            // this variable and not a new DataSet.
            objZalvovexGridClassLinTrabajador = new ZalvovexGridClass(ref objZalvovexWinGridPrecioHora, ref TblLineas, false, BDD, new string[] { "Trabaja1" });

            // Runs on the freshly built grid class, before any column is inserted.
            objZalvovexGridClassLinTrabajador.inicializarEventos();

            // TraOrden is the worker key shared with the header's code editor. It is the only
            // column with the flag pattern false, true, false; every other column uses false,
            // false, true.
            objZalvovexGridClassLinTrabajador.InsertarColumnaGrid("TraOrden", "C. Trabajador", 80, 50, 240, 5, false, true, false, "Izquierda", 0);
            objZalvovexGridClassLinTrabajador.InsertarColumnaGrid("TraFeAl", "Alta", 90, 50, 240, 30, false, false, true, "Derecha", 0);
            objZalvovexGridClassLinTrabajador.InsertarColumnaGrid("TraFeBa", "Baja", 90, 50, 240, 30, false, false, true, "Derecha", 0);
            objZalvovexGridClassLinTrabajador.InsertarColumnaGrid("TraEmp", "Empresa", 90, 50, 240, 10, false, false, true, "Izquierda", 0);
            // The 18 passed for each amount column equals the length of the currency mask set
            // below: 15 integer digits, the decimal point and 2 decimals, so 15 + 1 + 2 = 18.
            objZalvovexGridClassLinTrabajador.InsertarColumnaGrid("TraImpNor", "Horas Normales", 120, 50, 240, 18, false, false, true, "Derecha", 0);
            objZalvovexGridClassLinTrabajador.InsertarColumnaGrid("TraImpEx", "Horas Extras", 120, 50, 240, 18, false, false, true, "Derecha", 0);
            objZalvovexGridClassLinTrabajador.InsertarColumnaGrid("TraImpFes", "Horas Festivas", 120, 50, 240, 18, false, false, true, "Derecha", 0);
            objZalvovexGridClassLinTrabajador.InsertarColumnaGrid("TraImpNoc", "Horas Nocturnas", 120, 50, 240, 18, false, false, true, "Derecha", 0);
            // The four worker-side amount captions contain a line break, which is why the header
            // height is set to two lines afterwards.
            objZalvovexGridClassLinTrabajador.InsertarColumnaGrid("TraTImpNor", "Horas Normales\nTrabajador", 120, 50, 240, 18, false, false, true, "Derecha", 0);
            objZalvovexGridClassLinTrabajador.InsertarColumnaGrid("TraTImpEx", "Horas Extras\nTrabajador", 120, 50, 240, 18, false, false, true, "Derecha", 0);
            objZalvovexGridClassLinTrabajador.InsertarColumnaGrid("TraTImpFes", "Horas Festivas\nTrabajador", 120, 50, 240, 18, false, false, true, "Derecha", 0);
            objZalvovexGridClassLinTrabajador.InsertarColumnaGrid("TraTImpNoc", "Horas Nocturnas\nTrabajador", 120, 50, 240, 18, false, false, true, "Derecha", 0);

            // Two header lines make room for captions such as "Horas Normales\nTrabajador"; with
            // one line the second word would be cut.
            objZalvovexGridClassLinTrabajador.setHeaderLines(2);

            // Both the hire and leave dates display as day/month/four-digit year.
            objZalvovexGridClassLinTrabajador.setFecha("TraFeAl", "dd/MM/yyyy");
            objZalvovexGridClassLinTrabajador.setFecha("TraFeBa", "dd/MM/yyyy");
            // TraEmp gets an edit button with the same search image the form's search buttons use.
            objZalvovexGridClassLinTrabajador.setBotonEditar("TraEmp", Imagenes.GetBotonBuscarConcreto());

            // The same mask is applied to all eight amount columns: the four company-side ones and
            // the four Trabajador ones.
            objZalvovexGridClassLinTrabajador.setMoneda("TraImpNor", "nnnnnnnnnnnnnnn.nn");
            objZalvovexGridClassLinTrabajador.setMoneda("TraImpEx", "nnnnnnnnnnnnnnn.nn");
            objZalvovexGridClassLinTrabajador.setMoneda("TraImpFes", "nnnnnnnnnnnnnnn.nn");
            objZalvovexGridClassLinTrabajador.setMoneda("TraImpNoc", "nnnnnnnnnnnnnnn.nn");
            objZalvovexGridClassLinTrabajador.setMoneda("TraTImpNor", "nnnnnnnnnnnnnnn.nn");
            objZalvovexGridClassLinTrabajador.setMoneda("TraTImpEx", "nnnnnnnnnnnnnnn.nn");
            objZalvovexGridClassLinTrabajador.setMoneda("TraTImpFes", "nnnnnnnnnnnnnnn.nn");
            objZalvovexGridClassLinTrabajador.setMoneda("TraTImpNoc", "nnnnnnnnnnnnnnn.nn");

            // Summaries are turned off only for the two dates and the company column, where a
            // total has no meaning. The amount columns keep the grid's default.
            objZalvovexGridClassLinTrabajador.setPermitirSumarios("TraFeAl", false);
            objZalvovexGridClassLinTrabajador.setPermitirSumarios("TraFeBa", false);
            objZalvovexGridClassLinTrabajador.setPermitirSumarios("TraEmp", false);

            //Construimos la clase para las cabeceras
            objClassCabecera = new ClassCabecera("Trabajad", "Trabaja1", sSelectCabecera, sSelectLinea, ref TablaCabeceraBuscador, ref TblLineas, ref objZalvovexTextEditorNumeroRegistro, ref objZalvovexLabelNumeroRegistro, ref objZalvovexGridClassLinTrabajador, BDD);

            // There are seven anular calls, one for each button handed over in SetBotones:
            // Anterior/Atras, Borrar/Eliminar, Confirmar, Primero, Refrescar, Siguiente/Adelante
            // and Ultimo.
            objClassCabecera.anularBotonAnterior_Click();
            objClassCabecera.anularBotonBorrar_Click();
            objClassCabecera.anularBotonConfirmar_Click();
            objClassCabecera.anularBotonPrimero_Click();
            objClassCabecera.anularBotonRefrescar_Click();
            objClassCabecera.anularBotonSiguiente_Click();
            objClassCabecera.anularBotonUltimo_Click();
            // Buttons are positional. The order is eliminar, atrás, adelante, primero, último,
            // refrescar and confirmar, and swapping two arguments would wire the wrong action.
            objClassCabecera.SetBotones(ref objZalvovexButtonEliminarTrabajador, ref objZalvovexButtonAtras, ref objZalvovexButtonAdelante, ref objZalvovexButtonPrimero, ref objZalvovexButtonUltimo, ref objZalvovexButtonRefrescarTrabajador, ref objZalvovexButtonConfirmarTrabajador);

            //Añadimos la varibale numérica del código
            objClassCabecera.InsertarClaveNumericEditor(ref objZalvovexNumericEditorCodigo, "TraOrden");
            //Añadimos las variables de texto de la cabecera
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorCategoria, "PTraCod", "System.String");
            // Category code (PTraCod) and its description (PTraCat) are both bound as plain
            // strings.
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorDescripcionCategoria, "PTraCat", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorNombre, "TraNom", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorApellido1, "TraAp1", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorApellido2, "TraAp2", "System.String");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeFechaNac, "TraNac");
            // The postal code binds through the numeric editor, not through the postal text editor
            // that carries the error icon.
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorPostal, "TraCP");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorDomicilio, "TraDom", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorTelefono, "TraTel", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorDni, "TraDNI", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorSSeguridad, "TraNroSS", "System.String");
            // Both combos were filled in CargarCombos earlier in this method, so their items exist
            // before they are bound to TraSitFa and TraFor.
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorSituacionFam, "TraSitFa");
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorFormacion, "TraFor");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorHijos, "TraHijos");
            // Five currency editors map the allowance and expense amounts straight to their
            // Trabajad columns.
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorTDieta, "TraDIImp");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorTMediaDieta, "TraMDImp");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorTDietaEx, "TraDietaEx");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorTKm, "TraKIImp");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorTOGastos, "TraOGImp");

            //Inicializamos la gestión de variables del buscador
            objClassCabecera.Inicializar();

            // Reads the code only after Inicializar has populated the editors. Convert.ToInt64
            // turns a null Value into 0, so with no current record the secondary tabs load for
            // code 0.
            InitializeTabsSecundarios(Convert.ToInt64(objZalvovexNumericEditorCodigo.Value));

            // Lleno las propiedades de los campos externos
            ActualizarCamposExternos();
        }

        /// <summary>
        /// funcion que carga los dibujos de los botones del menu
        /// </summary>
        private void CargarDibujosBotones()
        {
            // Images come from the shared Imagenes helper; the three search buttons reuse one
            // image.
            objZalvovexButtonConfirmarTrabajador.Appearance.Image = Imagenes.GetBotonConfirmar();
            objZalvovexButtonEliminarTrabajador.Appearance.Image = Imagenes.GetBotonEliminar();
            objZalvovexButtonRefrescarTrabajador.Appearance.Image = Imagenes.GetBotonRefrescar();
            objZalvovexButtonNuevoTrabajador.Appearance.Image = Imagenes.GetBotonInsertarRegistro();
            objZalvovexButtonBusquedaTrabajador.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBusquedaCodPostal.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBusquedaCategoria.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            // All five add-line buttons (precio hora, teléfonos, observaciones, reconocimiento
            // médico and cursos) share the insert-line image.
            objZalvovexButtonPHora.Appearance.Image = Imagenes.GetBotonInsertarLinea();
            objZalvovexButtonLineaTel.Appearance.Image = Imagenes.GetBotonInsertarLinea();
            objZalvovexButtonLineaObs.Appearance.Image = Imagenes.GetBotonInsertarLinea();
            objZalvovexButtonNuevaLineaRecMedico.Appearance.Image = Imagenes.GetBotonInsertarLinea();
            objZalvovexButtonNuevaLineaCursos.Appearance.Image = Imagenes.GetBotonInsertarLinea();
        }

        /// <summary>
        /// Cargamos todo tipo de combos
        /// </summary>
        private void CargarCombos()
        {
            BBDD BDD;

            // Fetches the main connection again on its own, so this method does not depend on the
            // caller's BDD variable.
            BDD = BBDDOrathor.GetConexionPrincipal();

            ComboClass objCombos;

            //Combo Situación Familiar
            objCombos = new ComboClass(ref objZalvovexComboEditorSituacionFam);
            // First makes the combo editable against the named table using its codigo and
            // descripcion columns. Then LogicaNegocio.Combos fills the items from the same
            // connection.
            objCombos.SetComboEditable("net07combositfamiliar", "codigo", "descripcion", BDD);
            LogicaNegocio.Combos.CargarComboSituacionFam(ref objZalvovexComboEditorSituacionFam, BDD);

            //Combo Formacion
            objCombos = new ComboClass(ref objZalvovexComboEditorFormacion);
            // Same two-step setup as the family situation combo, against the formación table.
            objCombos.SetComboEditable("net07comboformacion", "codigo", "descripcion", BDD);
            LogicaNegocio.Combos.CargarComboFormacion(ref objZalvovexComboEditorFormacion, BDD);
        }

        /// <summary>
        /// Comprueba si hay cambios sin guardar y, en ese caso, pregunta si se desean guardar
        /// </summary>
        /// <param name="e">parametro de eventos</param>
        private DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
        {
            // Any one of the header or the four tab grids reporting unsaved data is enough to
            // prompt. The Listados grid is not checked.
            if (!objClassCabecera.IsDatosGuardadosEnBaseDatos() ||
                !objZalvovexGridSoloClassTelefonos.IsDatosGuardadosEnBaseDatos() ||
                !objZalvovexGridSoloClassObservaciones.IsDatosGuardadosEnBaseDatos() ||
                !objZalvovexGridSoloClassRecMedico.IsDatosGuardadosEnBaseDatos() ||
                !objZalvovexGridSoloClassCursillos.IsDatosGuardadosEnBaseDatos())
            {
                // The dialog caption is the form's own Text, lowercased and then translated.
                // Yes/No/Cancel lets the caller tell save, discard and abort apart.
                DialogResult = ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿desea guardar los cambios?"), Regionalizar.traducirTexto(Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Question);
                // The user's choice is returned for the caller to act on. This method performs no
                // save itself.
                return DialogResult;
            }
            // None means nothing is pending and no question was shown, which differs from any
            // answer the user could give.
            return DialogResult.None;
        }
        #region gestion de select y errorproviders

        /// <summary>
        /// Funcion para inicializar los errorProviders
        /// </summary>
        private void InicializarErrorProvider()
        {
            // Each provider is anchored on the shared position label, with only the padding
            // differing.
            objErrorProviderDatosPersonales.SetIconAlignment(objLabel_Posicion, ErrorIconAlignment.TopRight);
            objErrorProviderDatosPersonales.SetIconPadding(objLabel_Posicion, 5);

            // A padding of 100 puts this icon to the right of the datos personales icon, which has
            // a padding of 5.
            objErrorProviderImpuCosto.SetIconAlignment(objLabel_Posicion, ErrorIconAlignment.TopRight);
            objErrorProviderImpuCosto.SetIconPadding(objLabel_Posicion, 100);

            // The cursillos icon has the largest padding (365), placing it last in the row after
            // reconocimiento médico (270).
            objErrorProviderCursil.SetIconAlignment(objLabel_Posicion, ErrorIconAlignment.TopRight);
            objErrorProviderCursil.SetIconPadding(objLabel_Posicion, 365);

            objErrorProviderRecoMedico.SetIconAlignment(objLabel_Posicion, ErrorIconAlignment.TopRight);
            objErrorProviderRecoMedico.SetIconPadding(objLabel_Posicion, 270);

            // From here each provider is anchored on its own control at TopRight with a 2-pixel
            // padding, so the icon sits just beside that field.
            objErrorProviderTrabajador.SetIconAlignment(objZalvovexNumericEditorCodigo, ErrorIconAlignment.TopRight);
            objErrorProviderTrabajador.SetIconPadding(objZalvovexNumericEditorCodigo, 2);

            objErrorProviderCategoria.SetIconAlignment(objZalvovexTextEditorCategoria, ErrorIconAlignment.TopRight);
            objErrorProviderCategoria.SetIconPadding(objZalvovexTextEditorCategoria, 2);

            objErrorProviderNombre.SetIconAlignment(objZalvovexTextEditorNombre, ErrorIconAlignment.TopRight);
            objErrorProviderNombre.SetIconPadding(objZalvovexTextEditorNombre, 2);

            objErrorProviderApellido1.SetIconAlignment(objZalvovexTextEditorApellido1, ErrorIconAlignment.TopRight);
            objErrorProviderApellido1.SetIconPadding(objZalvovexTextEditorApellido1, 2);

            objErrorProviderApellido2.SetIconAlignment(objZalvovexTextEditorApellido2, ErrorIconAlignment.TopRight);
            objErrorProviderApellido2.SetIconPadding(objZalvovexTextEditorApellido2, 2);

            // The error icon for the postal code goes on the text editor, while the bound value is
            // objZalvovexNumericEditorPostal. Keep both controls in mind when moving either of
            // them.
            objErrorProviderPostal.SetIconAlignment(objZalvovexTextEditorPostal, ErrorIconAlignment.TopRight);
            objErrorProviderPostal.SetIconPadding(objZalvovexTextEditorPostal, 2);

            objErrorProviderSituacionFam.SetIconAlignment(objZalvovexComboEditorSituacionFam, ErrorIconAlignment.TopRight);
            objErrorProviderSituacionFam.SetIconPadding(objZalvovexComboEditorSituacionFam, 2);

            objErrorProviderFormacion.SetIconAlignment(objZalvovexComboEditorFormacion, ErrorIconAlignment.TopRight);
            objErrorProviderFormacion.SetIconPadding(objZalvovexComboEditorFormacion, 2);

            // The grid-level providers mark a whole grid, not a single cell, when its data fails
            // validation.
            objErrorProviderTelefonos.SetIconAlignment(objZalvovexWinGridTelefonos, ErrorIconAlignment.TopRight);
            objErrorProviderTelefonos.SetIconPadding(objZalvovexWinGridTelefonos, 2);

            objErrorProviderObservaciones.SetIconAlignment(objZalvovexWinGridObservaciones, ErrorIconAlignment.TopRight);
            objErrorProviderObservaciones.SetIconPadding(objZalvovexWinGridObservaciones, 2);

            objErrorProviderImpCostos.SetIconAlignment(objZalvovexWinGridPrecioHora, ErrorIconAlignment.TopRight);
            objErrorProviderImpCostos.SetIconPadding(objZalvovexWinGridPrecioHora, 2);

            objErrorProviderRecoMed.SetIconAlignment(objZalvovexWinGridRecMedico, ErrorIconAlignment.TopRight);
            objErrorProviderRecoMed.SetIconPadding(objZalvovexWinGridRecMedico, 2);

            objErrorProviderCursillos.SetIconAlignment(objZalvovexWinGridCursos, ErrorIconAlignment.TopRight);
            objErrorProviderCursillos.SetIconPadding(objZalvovexWinGridCursos, 2);
        }

        #endregion gestion de select y errorproviders

        /// <summary>
        /// Inicializamos los tabs de lineas del formulario
        /// </summary>
        /// <param name="iCodigoTrabajador">código del trabajador</param>
        private void InitializeTabsSecundarios(long iCodigoTrabajador)
        {
            //Tab datos personales
            InicializeTabDatosPersonales(iCodigoTrabajador);

            //Tab RECO. MEDICO
            InicializeTabRecoMedico(iCodigoTrabajador);

            //Tab Cursos
            InicializeTabCursillos(iCodigoTrabajador);

            //Tab Listado
            InicializeTabListados();
        }
    }
}
