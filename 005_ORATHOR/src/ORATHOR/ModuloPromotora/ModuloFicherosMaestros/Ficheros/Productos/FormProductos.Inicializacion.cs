/*
 * Sets up the product maintenance form in one pass, driven by InicializarForm. It first applies
 * two permission flags, disabling the editing buttons and hiding the confidential tab, and then
 * prepares images, combos, check editors and error icons. Next it builds a comments grid and a
 * ClassCabecera header object that share one connection and one DataSet variable, and it binds
 * each form control to a column of the product query. After the header's Inicializar call it loads
 * the lookup combos through ComboClass and fills the secondary grids from the codes the code
 * editors now hold. Finally it keeps those codes in sProducto and sCodPromo.
 * InicializarErrorProviders only positions the error icons beside their controls.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Zalvovex.BasesDatos;
using BrariTor;
using IxraRex;
using Zalvovex.Interfaces;
using VelvoRia;
using SQLOrathor = VelvoRia.SQLOrathor;
using Zalvovex.WinForms.Util;
using ORATHOR.Comunicacion;


namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.Productos
{
    /// <summary>
    /// Formulario que se encarga de mostrar los productos
    /// </summary>
    public partial class FormProductos : Form, IScreenId
    {
        #region Métodos

        /// <summary>
        /// Se realizan varias tareas de inicialización: aplicar permisos, 
        /// incializar los paneles, insertar los controles 
        /// e indicar con qué parámetros y filtros deben mostrarse los datos.
        /// </summary>
        private void InicializarForm()
        {
            #region Permisos

            //Permisos para diferentes campos
            if (!bPermitirCambios)
            {
                // When bPermitirCambios is false, five buttons are disabled here: new record,
                // confirm, delete, view promotion and free amounts. This happens before the header
                // object is built and before SetBotones receives the delete and confirm buttons.
                objZalvovexButtonNuevoRegistro.Enabled = false;
                objZalvovexButtonConfirmar.Enabled = false;
                objZalvovexButtonEliminar.Enabled = false;
                this.objZalvovexButtonVerPromocion.Enabled = false;
                this.objZalvovexButtonImportesLibres.Enabled = false;
            }
            //Si no tiene permiso para ver los datos confidenciales
            if (!bVerDatosConfidenciales)
            {
                //Quitar la posibilidad de mostrar la pestaña de ver datos confidenciales de la oferta
                this.objZalvovexTabControlProductos.Tabs["Confid"].Visible = false; //Aunque esté oculto, lo marcamos como invisible para que no muestre nada de la pestaña
            }            

            #endregion

            // One main connection is fetched here and shared by the comments grid class, the
            // null-handling SQL expression built below and ClassCabecera. The combo setup further
            // down fetches the main connection again through the same call.
            Zalvovex.BasesDatos.BBDD objConexion = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

            #region Inicializar los paneles y pestañas, tipos de edicion de los editores

            //Para los botones de encabezado, incluido el buscador
            CargarDibujosBotones();
            // Combos, check editors and error providers are prepared before ClassCabecera is
            // created.
            CargarCombos();
            CargarCheckEditor();            
            InicializarErrorProviders();

            #endregion

            #region Inicializar los datos del header del form

            // The two branches differ only in the argument. With bTodas set, SelectProductos gets
            // an empty string; otherwise it gets DatosUserGeneral.Nombre, so the same header code
            // serves both modes.
            string sConsulta = string.Empty;                     
            if (bTodas)
            {
                sConsulta = SQLOrathor.Tablas.Producto.SelectProductos(string.Empty);
            }
            else
            {
                sConsulta = SQLOrathor.Tablas.Producto.SelectProductos(DatosUserGeneral.Nombre);
            }
            // The empty DataTable and the DataSet are both handed to ClassCabecera by reference.
            // The comments grid class is given the same DataSet variable, so the header and the
            // grid are wired to one DataSet.
            DataTable dtDatosHeader = new DataTable();
            DataSet objDataSconHeader = new DataSet();
            // sConsultaRegExtra is the comments query. It goes to ClassCabecera together with the
            // table name Net08ProductosComentarios, the same name the grid class receives.
            string sConsultaRegExtra = SQLOrathor.Tablas.Net08ProductosComentarios.SelectGetComentarios();
            // The comments grid class has to exist before ClassCabecera, because the header
            // constructor takes it by reference as its comments grid.
            objZalvovexGridClassComentarios = new ZalvovexGridClass(ref objZalvovexWinGridComentarios, ref objDataSconHeader, false, objConexion, new string[] { "Net08ProductosComentarios" });
            objZalvovexGridClassComentarios.inicializarEventos();
            // Each InsertarColumnaGrid call adds one column by its data column name and caption,
            // with alignment given as Derecha or Izquierda. The remaining numeric and boolean
            // arguments are passed through unchanged.
            objZalvovexGridClassComentarios.InsertarColumnaGrid("ProductoComentarioCodigo", "C. Comentario", 80, 0, 800, 15, true, true, false, "Derecha", 0);
            objZalvovexGridClassComentarios.InsertarColumnaGrid("ProdCod", "C. Producto", 120, 50, 240, 10, false, true, false, "Derecha", 0);
            objZalvovexGridClassComentarios.InsertarColumnaGrid("CoAgeCod", "C. Comercial", 70, 50, 726, 3, false, true, true, "Izquierda", 0);
            objZalvovexGridClassComentarios.InsertarColumnaGrid("NombreCompletoAgente", "Comercial", 160, 50, 726, 300, false, true, true, "Izquierda", 0);
            objZalvovexGridClassComentarios.InsertarColumnaGrid("Fecha", "Fecha", 100, 50, 726, 300, false, false, true, "Izquierda", 0);
            objZalvovexGridClassComentarios.InsertarColumnaGrid("Comentario", "Comentario", 400, 50, 726, 255, false, false, true, "Izquierda", 0);            
            // CoAgeCod gets a search button, and NombreCompletoAgente is declared an external
            // column. The grid can then show a name next to the agent code of each comment.
            objZalvovexGridClassComentarios.setBotonEditar("CoAgeCod", IxraRex.Imagenes.GetBotonBuscarConcreto());
            objZalvovexGridClassComentarios.setColumnaExterna("NombreCompletoAgente", true, 3);
            // The two lists pair columns by position: entry 0 of the external list (CoAgeCod)
            // matches entry 0 of the internal list (CoAgeCod). This links each comment row to its
            // row in the external source.
            ArrayList columnasUtilizadasTablaExterna = new ArrayList();
            ArrayList columnasUtilizadasTablaInterna = new ArrayList();
            columnasUtilizadasTablaExterna.Add("CoAgeCod");
            columnasUtilizadasTablaInterna.Add("CoAgeCod");
            // The connection's SQL helper builds the expression on CoAgeDen with an empty string
            // as the null replacement, and RTRIM then removes trailing blanks. A null name
            // therefore shows as empty text, and a padded name shows without its padding.
            string sSelectCodigoExt = "RTRIM(" + objConexion.SQL.ConvertirNuloA("CoAgeDen", "") + ")";
            // The external column is configured with that expression, the source name Vendedor and
            // the paired key lists built above.
            objZalvovexGridClassComentarios.setParametrosColExterna("NombreCompletoAgente", sSelectCodigoExt, "Vendedor", columnasUtilizadasTablaExterna, columnasUtilizadasTablaInterna);
            // ClassCabecera is created under the main table name Producto. It receives both
            // queries, the header DataTable and DataSet, the record number editor and label, the
            // comments grid class and the connection.
            objClassCabecera = new ClassCabecera("Producto", "Net08ProductosComentarios", sConsulta, sConsultaRegExtra, ref dtDatosHeader, ref objDataSconHeader, ref objZalvovexTextEditorNumeroRegistro, ref objZalvovexLabelNumeroRegistro, ref objZalvovexGridClassComentarios, objConexion);

            //Anula los botones que no se van a utilizar
            this.objClassCabecera.anularBotonAnterior_Click();
            // The seven anular calls come before SetBotones. SetBotones then hands the form's
            // delete, navigation, refresh and confirm buttons to the header object.
            this.objClassCabecera.anularBotonBorrar_Click();
            this.objClassCabecera.anularBotonConfirmar_Click();
            this.objClassCabecera.anularBotonPrimero_Click();
            this.objClassCabecera.anularBotonRefrescar_Click();
            this.objClassCabecera.anularBotonSiguiente_Click();
            this.objClassCabecera.anularBotonUltimo_Click();

            //Inicializa los botones correspondientes
            objClassCabecera.SetBotones(ref objZalvovexButtonEliminar, ref objZalvovexButtonAtras, ref objZalvovexButtonAdelante, ref objZalvovexButtonPrimero, ref objZalvovexButtonUltimo, ref objZalvovexButtonRefrescar, ref objZalvovexButtonConfirmar);

            //Metemos las propiedades del header que se recogen de las distintas tablas
            objClassCabecera.InsertarClaveEditor(ref objZalvovexTextEditorCodigoProducto, "ProdCod", "System.String");
            // After the ProdCod key editor, each Insertar call binds one form control to one
            // column of the header row. Text editors and checks also take a .NET type name for the
            // column value.
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorCodigoPromocion, "ProdPmC", "System.String");

            #endregion

            #region Inicializar los demás parámetros

            // Here the combos are only bound to a column. Several of them get their item lists
            // later through ComboClass, after the header's Inicializar call.
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorProducto, "ProdTip");
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorCategoriaProducto, "ProdT");
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorVemtaAlquiler, "VentaAlquiler");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorReserva, "ProdRes");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorMetrosConstruidos, "ProdMCon");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorMetrosUtiles, "ProdMUti");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorPortal, "ProdPortal", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorPlanta, "ProdPlanta", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorLetra, "ProdPiso", "System.String");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorBloque, "ProdBloque");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorCoeficienteParticipacion, "ProdCPar");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorHipoteca, "ProdHip");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorPrecioVenta, "ProdPvp");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorPrecioAlquiler, "ProdPvAlq");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorZona, "ZonCod", "System.String");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorSuperficieTechoMetroCuadrado, "SuperficieTechoMetroCuadrado");
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorTipoAmortizacion, "ProdTAmo");
            // Years of amortization map to ProdAAmo, while the currency editor named Cuota below
            // maps to ProdAmo. The two column names differ by one letter, so take care when
            // editing either line.
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorAmortizacionAños, "ProdAAmo");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorPorcentajeInteres, "ProdInte");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorPorcentajeITP, "ProdITP");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorImporteInventario, "ProdInv");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorCuota, "ProdAmo");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorIva, "ProdIVA", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorNumeroPrestamo, "ProdNPres", "System.String");
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorPeriodo, "ProdPAmo");
            // The bank editor keeps the objshm prefix and is bound to ProdBanCod like any other
            // text editor.
            objClassCabecera.InsertarTextEditor(ref objshmTextEditorBanco, "ProdBanCod", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorAgencia, "ProdAgeCod", "System.String");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaCreacion, "FechaCreacion");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorPrecioBase, "PrecioBase");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorBase, "ProdPvBa");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorMuebles, "ProdPvMu");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorCompras, "ProdPvOC");
            // These three checks and the furniture check further down use System.String, while the
            // five amenity checks below use System.Int32. The type name follows the column, not
            // the kind of control.
            objClassCabecera.InsertarCheck(ref objZalvovexCheckEditorAtico, "ProdCarAti", "System.String");
            objClassCabecera.InsertarCheck(ref objZalvovexCheckEditorDuplex, "ProdCarDup", "System.String");
            objClassCabecera.InsertarCheck(ref objZalvovexCheckEditorNormal, "ProdCarNor", "System.String");            
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorTipoChalet, "ProdCarTCh");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorMetrosCocina, "ProdCarMCo");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorMetrosOficio, "ProdCarMOf");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorMetrosSalon, "ProdCarMSa");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorMetrosComedor, "ProdCarMCm");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorMetrosDespacho, "ProdCarMDe");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorMetrosTerraza, "ProdCarMTe");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorSuperficieElementosComunes, "ProdSEC");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorSuperficieParcela, "ProdCarSPa");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorSuperficieBajoRasante, "ProdCarSbr");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorSuperficieJardin, "ProdCarSJa");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorSuperficieAccesoPrivado, "ProdCarSap");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorLargo, "ProdCarLar");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorAncho, "ProdCarAnc");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorSuperficieGarajeM2, "SuperficieGarajeM2");
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorPaisaje, "ComboPaisajeCodigo");
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorTipoSuelo, "ComboTiposSueloCodigo");
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorPiscina, "ComboTiposPiscinaCodigo");
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorJardin, "ComboTiposJardinCodigo");
            // The air conditioning, heating, door entry, armoured door and lift checks are bound
            // with System.Int32.
            objClassCabecera.InsertarCheck(ref objZalvovexCheckEditorAireAcondicionado, "AireAcondicionado", "System.Int32");
            objClassCabecera.InsertarCheck(ref objZalvovexCheckEditorCalefaccion, "Calefaccion", "System.Int32");
            objClassCabecera.InsertarCheck(ref objZalvovexCheckEditorPorteroAutomatico, "PorteroAutomatico", "System.Int32");
            objClassCabecera.InsertarCheck(ref objZalvovexCheckEditorPuertaBlindada, "PuertaBlindada", "System.Int32");
            objClassCabecera.InsertarCheck(ref objZalvovexCheckEditorAscensor, "Ascensor", "System.Int32");            
            objClassCabecera.InsertarCheck(ref objZalvovexCheckEditorMuebles, "ProdAlMu", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorObservaciones, "ProdObs", "System.String");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaReserva, "ProdResFec");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaContrato, "ProdCttFec");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaEntrega, "ProdEntFec");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaEscritura, "ProdEscFec");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaAlquilerPromocion, "ProdAlqFec");            
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorHipotecaMaximaConcedida, "PromEPHip");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaVentaInmobiliaria, "FechaVentaInmobiliaria");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaAlquilerInmobiliaria, "FechaAlquilerInmobiliaria");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorDatosRegistro, "ProdNReg", "System.String");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorTasaciones, "ProdTas");            
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorCodigoInmovilizado, "ProdInmC", "System.String");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaBaja, "ProdBajFec");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorCaptador, "Captador", "System.String");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaCaptacion, "FechaCaptacion");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaFirmaAcuerdo, "FechaFirmaAcuerdo");
            
            // Exclusiva and Estado are combos bound by column name only; no ComboClass source is
            // set for them in this method.
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorExclusiva, "Exclusiva");
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorEstado, "Estado");

            // The value column of this combo, ComboEstadoBienCodigo, is also the value column used
            // when its item list is loaded below.
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorEstadoBien, "ComboEstadoBienCodigo");

            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaCartelVenta, "FechaCartelVentaColocado");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorPrecioNetoPropietario, "PrecioNetoPropietario");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorImporteComision, "ImporteComision");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorPorcentajeComision, "PorcentajeComision");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorGastosIBI, "GastosIBI");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorComunidadMes, "GastosComunidadPorMes");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorAñosFinca, "AñosFinca");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorAñoRehabilitacion, "AñoRehabilitacion");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorDireccionProducto, "ProdDir", "System.String");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorCodigoPostalProducto, "ProdCP");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorCargasDePropiedad, "CargasPropiedad", "System.String");
            // The owner field is a text editor, but its column CltCod is declared as System.Int64.
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorPropietario, "CltCod", "System.Int64");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorValorReposcion, "ValorReposicion");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorValorVentaRapida, "ValorVentaRapida");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorValorComercial, "ValorComercial");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaTasacion, "FechaTasacion");
            // This is the last binding. The header's Inicializar call follows all of them, so
            // every control registered above is already known to ClassCabecera when it
            // initialises.
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorObservacionTasador, "ObservacionesTasador", "System.String");


            //Inicializar el ClassCabecera 
            objClassCabecera.Inicializar();            
            //Colección de códigos de productos que no se mostrarán
            ArrayList lNombresTPNoMostrar = new ArrayList(6);
            // The six codes in this list are given to ComboClass together with the product type
            // combo. The list's capacity of 6 matches the six entries.
            lNombresTPNoMostrar.Add("V");
            lNombresTPNoMostrar.Add("G");
            lNombresTPNoMostrar.Add("T");
            lNombresTPNoMostrar.Add("L");
            lNombresTPNoMostrar.Add("O");
            lNombresTPNoMostrar.Add("Ch");
            ComboClass objComboTipoProducto = new ComboClass(ref objZalvovexComboEditorProducto, lNombresTPNoMostrar);
            // The items come from table NET08ComboTiposProducto through the main connection, with
            // Codigo as the value column and Descripcion as the shown text.
            objComboTipoProducto.SetComboEditable("NET08ComboTiposProducto", "Codigo", "Descripcion", ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());

            // Although named for products, this list goes to the chalet type combo, and its
            // capacity of 3 matches its three Add calls.
            ArrayList lNombresTPNoMostrarProducto = new ArrayList(3);
            lNombresTPNoMostrarProducto.Add("A");
            lNombresTPNoMostrarProducto.Add("P");
            lNombresTPNoMostrarProducto.Add("I");
            ComboClass objComboTipoChalet = new ComboClass(ref objZalvovexComboEditorTipoChalet, lNombresTPNoMostrarProducto);
            objComboTipoChalet.SetComboEditable("NET08ComboTiposChalet", "Codigo", "Descripcion", ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());

            // The landscape, pool, floor type and garden combos are built without an exclusion
            // list. Each reads its own table with Codigo and Descripcion.
            ComboClass objComboPaisaje = new ComboClass(ref objZalvovexComboEditorPaisaje);
            objComboPaisaje.SetComboEditable("NET08ComboPaisajes", "Codigo", "Descripcion", ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());

            ComboClass objComboPiscina = new ComboClass(ref objZalvovexComboEditorPiscina);
            objComboPiscina.SetComboEditable("NET08ComboTiposPiscina", "Codigo", "Descripcion", ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());

            ComboClass objComboTipoSuelo = new ComboClass(ref objZalvovexComboEditorTipoSuelo);
            objComboTipoSuelo.SetComboEditable("NET08ComboTiposSuelo", "Codigo", "Descripcion", ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());

            ComboClass objComboJardin = new ComboClass(ref objZalvovexComboEditorJardin);
            objComboJardin.SetComboEditable("NET08ComboTiposJardin", "Codigo", "Descripcion", ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            ComboClass objComboEstadoBien = new ComboClass(ref objZalvovexComboEditorEstadoBien);
            // Unlike the other lookup tables, NET08ComboEstadoBien is read with
            // ComboEstadoBienCodigo as its value column.
            objComboEstadoBien.SetComboEditable("NET08ComboEstadoBien", "ComboEstadoBienCodigo", "Descripcion", ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());

            #endregion

            #region Inicializar las características de los productos
            
            //Crear el grid de características
            CargarGridCaracteriscias1();
            // The product code is read from its editor after the header has been initialised, then
            // trimmed before it reaches the secondary grids. The promotion code is read and
            // trimmed inside the call.
            InicializeTabSecundarios(this.objZalvovexTextEditorCodigoProducto.Text.Trim());

            #endregion
            
            #region Cargar algunos datos iniciales del header

            // Saving the codes and refreshing the external fields come last, after the grids have
            // been loaded from the same editors.
            LlenarCabeceraLectura();
            ActualizarCamposExternos();

            #endregion
        }

        /// <summary>
        /// Se guardan los datos del código del producto y promoción.
        /// </summary>
        private void LlenarCabeceraLectura()
        {
            // Both fields are reset first and then set from the editors.
            sProducto = string.Empty;
            sCodPromo = string.Empty;
            // The text is stored as shown, without Trim, unlike the codes that
            // InicializeTabSecundarios passes to the grid loaders. Any trailing blanks in the
            // editors are therefore kept in these fields.
            sProducto = this.objZalvovexTextEditorCodigoProducto.Text;
            sCodPromo = this.objZalvovexTextEditorCodigoPromocion.Text;
        }

        /// <summary>
        /// Se rellenan las características de los productos.
        /// </summary>
        private void InicializeTabSecundarios(string sCodProducto)
        {
            // Characteristics use the product code received as the argument. Responsables use the
            // promotion code read and trimmed from its editor at call time, so that editor must
            // already hold its value when this runs.
            CargarGridCaracteriscias2(sCodProducto);
            CargarGridResponsables(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
        }

        /// <summary>
        /// Inicializa los error providers
        /// </summary>
        private void InicializarErrorProviders()
        {
            // SetIconAlignment places each provider's error icon relative to its control, and
            // SetIconPadding sets the gap between them in pixels. Most fields use TopLeft with a 2
            // pixel gap.
            this.objErrorProviderCodigoProducto.SetIconAlignment(this.objZalvovexTextEditorCodigoProducto, ErrorIconAlignment.TopLeft);
            this.objErrorProviderCodigoProducto.SetIconPadding(this.objZalvovexTextEditorCodigoProducto, 2);
            // Among the header fields the promotion code is the exception, with its icon at the
            // top right and a 1 pixel gap.
            this.objErrorProviderCodigoPromocion.SetIconAlignment(this.objZalvovexTextEditorCodigoPromocion, ErrorIconAlignment.TopRight);
            this.objErrorProviderCodigoPromocion.SetIconPadding(this.objZalvovexTextEditorCodigoPromocion, 1);
            this.objErrorProviderVentaAlquiler.SetIconAlignment(this.objZalvovexComboEditorVemtaAlquiler, ErrorIconAlignment.TopLeft);
            this.objErrorProviderVentaAlquiler.SetIconPadding(this.objZalvovexComboEditorVemtaAlquiler, 2);
            this.objErrorProviderProducto.SetIconAlignment(this.objZalvovexComboEditorProducto, ErrorIconAlignment.TopLeft);
            this.objErrorProviderProducto.SetIconPadding(this.objZalvovexComboEditorProducto, 2);

            // Portal, floor, letter and block follow the same top-left, 2 pixel rule.
            this.objErrorProviderPortal.SetIconAlignment(this.objZalvovexTextEditorPortal, ErrorIconAlignment.TopLeft);
            this.objErrorProviderPortal.SetIconPadding(this.objZalvovexTextEditorPortal, 2);
            this.objErrorProviderPlanta.SetIconAlignment(this.objZalvovexTextEditorPlanta, ErrorIconAlignment.TopLeft);
            this.objErrorProviderPlanta.SetIconPadding(this.objZalvovexTextEditorPlanta, 2);
            this.objErrorProviderLetra.SetIconAlignment(this.objZalvovexTextEditorLetra, ErrorIconAlignment.TopLeft);
            this.objErrorProviderLetra.SetIconPadding(this.objZalvovexTextEditorLetra, 2);
            this.objErrorProviderBloque.SetIconAlignment(this.objZalvovexNumericEditorBloque, ErrorIconAlignment.TopLeft);
            this.objErrorProviderBloque.SetIconPadding(this.objZalvovexNumericEditorBloque, 2);

            // The global provider is anchored to the confirm button at its bottom right corner
            // with no padding.
            this.objErrorProviderGlobal.SetIconAlignment(this.objZalvovexButtonConfirmar, ErrorIconAlignment.BottomRight);
            this.objErrorProviderGlobal.SetIconPadding(this.objZalvovexButtonConfirmar, 0);
            
            // The general characteristics grid shows its icon at the top right with a 2 pixel gap.
            this.objErrorProviderCaracteristicaGen.SetIconAlignment(this.objZalvovexWinGridCaracterísticasGenerales1, ErrorIconAlignment.TopRight);
            this.objErrorProviderCaracteristicaGen.SetIconPadding(this.objZalvovexWinGridCaracterísticasGenerales1, 2);

            // The postal, product category, VAT and zone providers return to the top-left, 2 pixel
            // rule.
            this.objErrorProviderPostal.SetIconAlignment(this.objZalvovexTextEditorPostal, ErrorIconAlignment.TopLeft);
            this.objErrorProviderPostal.SetIconPadding(this.objZalvovexTextEditorPostal, 2);

            this.objErrorProviderCategoriaProducto.SetIconAlignment(this.objZalvovexComboEditorCategoriaProducto, ErrorIconAlignment.TopLeft);
            this.objErrorProviderCategoriaProducto.SetIconPadding(this.objZalvovexComboEditorCategoriaProducto, 2);

            this.objErrorProviderIva.SetIconAlignment(this.objZalvovexTextEditorIva, ErrorIconAlignment.TopLeft);
            this.objErrorProviderIva.SetIconPadding(this.objZalvovexTextEditorIva, 2);

            this.objErrorProviderZona.SetIconAlignment(this.objZalvovexTextEditorZona, ErrorIconAlignment.TopLeft);
            this.objErrorProviderZona.SetIconPadding(this.objZalvovexTextEditorZona, 2);
        }     
        #endregion

    }
}
