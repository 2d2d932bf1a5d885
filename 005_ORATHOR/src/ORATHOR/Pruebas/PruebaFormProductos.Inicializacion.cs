/*
 * Sets up the product maintenance form. InicializarForm first applies the two permission flags to
 * the buttons and to the "Confid" tab, then prepares button images, combos, check editors and
 * error-icon placement. It builds a comments grid and a ClassCabecera header object, which receive
 * the same DataSet variable and main connection, and registers each bound editor with the header
 * by column name before calling its Inicializar. After that it fills the combo value lists, the
 * characteristics grids and the external fields, keying the secondary grid by the product-code
 * editor's text. The Closed handler releases a reference stored under the form's Name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;

using VelvoRia;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.Interfaces;
using WelriTor;
using BrariTor;
using Zalvovex.BasesDatos;
using System.Drawing.Design;


using ORATHOR.Comunicacion;


namespace ORATHOR.Pruebas
{
    public partial class PruebaFormProductos : ZalvovexFormPersonalizable
    {
        #region IniciarForm

        /// <summary>
        /// Runs all set-up in a fixed order. The header object gets every editor binding before its
        /// Inicializar call, and the combo lists and characteristics grids are filled only after
        /// that call.
        /// </summary>
        private void InicializarForm()
        {
            // When changes are not allowed, this disables the new-record, confirm, delete,
            // promotion and free-amounts buttons. Each is cast to System.Windows.Forms.Control so
            // the standard Enabled property is set.
            if (bPermitirCambios == false)
            {
                ((System.Windows.Forms.Control)this.objZalvovexButtonNuevoRegistro).Enabled   = false;
                ((System.Windows.Forms.Control)this.objZalvovexButtonConfirmar).Enabled       = false;
                ((System.Windows.Forms.Control)this.objZalvovexButtonEliminar).Enabled        = false;
                ((System.Windows.Forms.Control)this.objZalvovexButtonVerPromocion).Enabled    = false;
                ((System.Windows.Forms.Control)this.objZalvovexButtonImportesLibres).Enabled  = false;
            }
            // Without permission for confidential data, the tab keyed "Confid" is hidden rather
            // than removed. The binding calls below run the same either way.
            if (bVerDatosConfidenciales == false)
            {
                ((Infragistics.Win.UltraWinTabControl.UltraTabControlBase)this.objZalvovexTabControlProductos).Tabs["Confid"].Visible = false;
            }
        
            // One main connection is fetched here and passed to both the comments grid and the
            // header object. The combos further down call BBDDOrathor.GetConexionPrincipal again
            // instead of reusing this variable.
            BBDD objBBDDPrincipal = BBDDOrathor.GetConexionPrincipal();

            // These four preparation steps run before the grid and header objects exist.
            // InicializarErrorProviders only places icons, so it does not depend on any data being
            // loaded.
            CargarDibujosBotones();
            CargarCombos();
            CargarCheckEditor();
            InicializarErrorProviders();

            // The products query is built with an empty string argument. The comments query comes
            // from Net08ProductosComentarios, and ClassCabecera receives both as its main and
            // secondary selects.
            string sSelect = Producto.SelectProductos(string.Empty);
            // The DataTable and DataSet start empty and go by ref to the grid constructor and then
            // to ClassCabecera. Whatever DataSet the variable holds after the grid constructor is
            // the one ClassCabecera receives.
            System.Data.DataTable objDataTable = new System.Data.DataTable();
            System.Data.DataSet objDataSet = new System.Data.DataSet();
            // The table name Net08ProductosComentarios given to the grid below is the same name
            // ClassCabecera gets as its secondary table.
            string sSelectComentarios = Net08ProductosComentarios.SelectGetComentarios();
            //Inicializar objZalvovexGridClassComentarios como Grid Estandar.
            objZalvovexGridClassComentarios = new ZalvovexGridClass(ref objZalvovexWinGridComentarios, ref objDataSet, false, objBBDDPrincipal, new string[] { "Net08ProductosComentarios" });

            //Inciar los métodos de evento del objeto.
            objZalvovexGridClassComentarios.inicializarEventos();

            // Six columns are declared in this order, each keyed by the field name in its first
            // argument and followed by a caption and numeric and flag settings.
            objZalvovexGridClassComentarios.InsertarColumnaGrid("ProductoComentarioCodigo", "C. Comentario", 80, 0, 800, 15, true, true, false, "Derecha", 0);
            objZalvovexGridClassComentarios.InsertarColumnaGrid("ProdCod", "C. Producto", 120, 50, 240, 10, false, true, false, "Derecha", 0);
            // CoAgeCod and NombreCompletoAgente are the two columns that the search-button and
            // external-column calls below refer to.
            objZalvovexGridClassComentarios.InsertarColumnaGrid("CoAgeCod", "C. Comercial", 70, 50, 726, 3, false, true, true, "Izquierda", 0);
            objZalvovexGridClassComentarios.InsertarColumnaGrid("NombreCompletoAgente", "Comercial", 160, 50, 726, 300, false, true, true, "Izquierda", 0);
            objZalvovexGridClassComentarios.InsertarColumnaGrid("Fecha", "Fecha", 100, 50, 726, 300, false, false, true, "Izquierda", 0);
            objZalvovexGridClassComentarios.InsertarColumnaGrid("Comentario", "Comentario", 400, 50, 726, 255, false, false, true, "Izquierda", 0);


            //Crear el botón de editar de una celda.
            objZalvovexGridClassComentarios.setBotonEditar("CoAgeCod", IxraRex.Imagenes.GetBotonBuscarConcreto());
            //Crear las columnas externas
            objZalvovexGridClassComentarios.setColumnaExterna("NombreCompletoAgente", true, 3);
            // These two lists are filled in parallel, so entry n of the form-control list pairs
            // with entry n of the database-field list. Both must therefore receive their entries
            // in the same order.
            ArrayList lFiltrosExternos = new ArrayList(); //Controles del formulario que influyen en el filtro del select de ventana de ayuda.
            ArrayList lFiltrosBBDD = new ArrayList(); //Campos de la base de datos que usaremos como filtros en la columna externa.

            //Agregamos una pareja us + BBDD a la lista
            lFiltrosExternos.Add("CoAgeCod");
            // The only pair here is CoAgeCod on both sides, so the search for the external column
            // is filtered by the agent code in the same row.
            lFiltrosBBDD.Add("CoAgeCod");

            /*
             * Definimos los parámetros de la columna externa.
             */
            string sSelectColumnaExterna = objBBDDPrincipal.SQL.ConvertirNuloA("CoAgeDen", "");
            // The external column's value is the SQL text RTRIM( ... ) wrapped around the
            // expression ConvertirNuloA builds for CoAgeDen with an empty-string fallback, so
            // trailing blanks are trimmed by the database. "Vendedor" and both filter lists are
            // passed with it.
            objZalvovexGridClassComentarios.setParametrosColExterna("NombreCompletoAgente", "RTRIM(" + sSelectColumnaExterna + ")",
                                                               "Vendedor", lFiltrosExternos, lFiltrosBBDD);

            /*
             * Iniciar el objeto de la cabecera.
             * Para el objeto iniciado en esta clase, la tabla principal es Producto 
             * y la secundaria Net08ProductosComentarios
             */
            objClassCabecera = new ClassCabecera("Producto", "Net08ProductosComentarios", sSelect, sSelectComentarios, ref objDataTable, ref objDataSet, ref objZalvovexTextEditorNumeroRegistro,
                                                         ref objZalvovexLabelNumeroRegistro, ref objZalvovexGridClassComentarios, objBBDDPrincipal);

            // The seven anular calls, one per button action of the header object, run before
            // SetBotones passes it the form's seven matching buttons.
            objClassCabecera.anularBotonAnterior_Click();
            objClassCabecera.anularBotonBorrar_Click();
            objClassCabecera.anularBotonConfirmar_Click();
            objClassCabecera.anularBotonPrimero_Click();
            objClassCabecera.anularBotonRefrescar_Click();
            objClassCabecera.anularBotonSiguiente_Click();
            objClassCabecera.anularBotonUltimo_Click();
            objClassCabecera.SetBotones(ref objZalvovexButtonEliminar, ref objZalvovexButtonAtras, ref objZalvovexButtonAdelante,
                             ref objZalvovexButtonPrimero, ref objZalvovexButtonUltimo, ref objZalvovexButtonRefrescar, ref objZalvovexButtonConfirmar);
            // ProdCod is the only column registered through InsertarClaveEditor. Every other call
            // below binds one control to one named column, and text and check editors also get a
            // type string.
            objClassCabecera.InsertarClaveEditor(ref this.objZalvovexTextEditorCodigoProducto, "ProdCod", "System.String");           
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorCodigoPromocion, "ProdPmC", "System.String");
            // Combos are bound by column name only. ProdTip and ProdT go to two different combos,
            // and each of those combos has its own error provider placed earlier.
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorProducto, "ProdTip");
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorCategoriaProducto, "ProdT");
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorVemtaAlquiler, "VentaAlquiler");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorReserva, "ProdRes");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorMetrosConstruidos, "ProdMCon");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorMetrosUtiles, "ProdMUti");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorPortal, "ProdPortal", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorPlanta, "ProdPlanta", "System.String");
            // The editor named Letra is bound to the column ProdPiso.
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorLetra, "ProdPiso", "System.String");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorBloque, "ProdBloque");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorCoeficienteParticipacion, "ProdCPar");
            // Currency editors are bound with no type string; the mortgage, sale price and rent
            // price are three separate columns.
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorHipoteca, "ProdHip");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorPrecioVenta, "ProdPvp");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorPrecioAlquiler, "ProdPvAlq");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorZona, "ZonCod", "System.String");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorSuperficieTechoMetroCuadrado, "SuperficieTechoMetroCuadrado");
            
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorTipoAmortizacion, "ProdTAmo");
            // The years editor is bound to ProdAAmo, the amortization-type combo above to
            // ProdTAmo, and the cuota editor below to ProdAmo; these column names differ by one or
            // two letters.
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorAmortizacionAños, "ProdAAmo");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorPorcentajeInteres, "ProdInte");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorPorcentajeITP, "ProdITP");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorImporteInventario, "ProdInv");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorCuota, "ProdAmo");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorIva, "ProdIVA", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorNumeroPrestamo, "ProdNPres", "System.String");
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorPeriodo, "ProdPAmo");
            // This editor's field name begins with objshm rather than objZalvovex, and it is bound
            // to ProdBanCod.
            objClassCabecera.InsertarTextEditor(ref objshmTextEditorBanco, "ProdBanCod", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorAgencia, "ProdAgeCod", "System.String");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaCreacion, "FechaCreacion");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorPrecioBase, "PrecioBase");
            // These three checks are registered with the type string System.String. The equipment
            // checks further down use System.Int32, so the value type differs between the two
            // groups.
            objClassCabecera.InsertarCheck(ref objZalvovexCheckEditorAtico, "ProdCarAti", "System.String");
            objClassCabecera.InsertarCheck(ref objZalvovexCheckEditorDuplex, "ProdCarDup", "System.String");
            objClassCabecera.InsertarCheck(ref objZalvovexCheckEditorNormal, "ProdCarNor", "System.String");
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorTipoChalet, "ProdCarTCh");

            #region Tab caracteristicas secundarias

            // Secondary-characteristics measurements, each bound as a numeric editor by column
            // name.
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorMetrosCocina, "ProdCarMCo");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorMetrosOficio, "ProdCarMOf");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorMetrosSalon, "ProdCarMSa");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorMetrosComedor, "ProdCarMCm");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorMetrosDespacho, "ProdCarMDe");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorMetrosTerraza, "ProdCarMTe");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorSuperficieElementosComunes, "ProdSEC");


            // Plot, below-grade, garden and private-access surfaces are four separate columns with
            // the ProdCar prefix.
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorSuperficieParcela, "ProdCarSPa");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorSuperficieBajoRasante, "ProdCarSbr");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorSuperficieJardin, "ProdCarSJa");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorSuperficieAccesoPrivado, "ProdCarSap");

            // Length and width are bound as separate numeric columns.
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorLargo, "ProdCarLar");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorAncho, "ProdCarAnc");

            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorSuperficieGarajeM2, "SuperficieGarajeM2");

            #endregion

            #region Combos caracteristicas secundarias
            // These combos are bound here, but their value lists are loaded later by ComboClass
            // instances created after Inicializar.
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorPaisaje,"ComboPaisajeCodigo");
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorTipoSuelo, "ComboTiposSueloCodigo");
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorPiscina, "ComboTiposPiscinaCodigo");
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorJardin, "ComboTiposJardinCodigo");
            
            // These five checks pass System.Int32 as the column type.
            objClassCabecera.InsertarCheck(ref objZalvovexCheckEditorAireAcondicionado, "AireAcondicionado", "System.Int32");
            objClassCabecera.InsertarCheck(ref objZalvovexCheckEditorCalefaccion, "Calefaccion", "System.Int32");
            objClassCabecera.InsertarCheck(ref objZalvovexCheckEditorPorteroAutomatico, "PorteroAutomatico", "System.Int32");
            objClassCabecera.InsertarCheck(ref objZalvovexCheckEditorPuertaBlindada, "PuertaBlindada", "System.Int32");
            objClassCabecera.InsertarCheck(ref objZalvovexCheckEditorAscensor, "Ascensor", "System.Int32");
            #endregion

            // Remarks and the reservation, contract, delivery, deed and rental dates follow, each
            // bound to its own column.
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorObservaciones, "ProdObs", "System.String");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaReserva, "ProdResFec");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaContrato, "ProdCttFec");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaEntrega, "ProdEntFec");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaEscritura, "ProdEscFec");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaAlquilerPromocion, "ProdAlqFec");
            // The maximum granted mortgage editor is bound to PromEPHip, a column name with the
            // Prom prefix rather than Prod.
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorHipotecaMaximaConcedida, "PromEPHip");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaVentaInmobiliaria, "FechaVentaInmobiliaria");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaAlquilerInmobiliaria, "FechaAlquilerInmobiliaria");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorDatosRegistro, "ProdNReg", "System.String");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorTasaciones, "ProdTas");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorCodigoInmovilizado, "ProdInmC", "System.String");

            // The captador text and the capture and agreement-signing dates are bound as a group.
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorCaptador, "Captador", "System.String");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaCaptacion, "FechaCaptacion");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaFirmaAcuerdo, "FechaFirmaAcuerdo");

            // Exclusiva and Estado are combos with no ComboClass set up in this method, unlike
            // ComboEstadoBienCodigo below.
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorExclusiva, "Exclusiva");
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorEstado, "Estado");
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorEstadoBien, "ComboEstadoBienCodigo");

            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaCartelVenta, "FechaCartelVentaColocado");

            // Net owner price, commission amount and commission percentage are bound as separate
            // columns, and nothing in this method computes one from another.
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorPrecioNetoPropietario, "PrecioNetoPropietario");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorImporteComision, "ImporteComision");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorPorcentajeComision, "PorcentajeComision");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorGastosIBI, "GastosIBI");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorComunidadMes, "GastosComunidadPorMes");

            // The building age and rehabilitation year are both numeric editors.
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorAñosFinca, "AñosFinca");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorAñoRehabilitacion, "AñoRehabilitacion");

            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorDireccionProducto, "ProdDir","System.String");
            // The postal code is bound as a numeric editor to ProdCP.
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorCodigoPostalProducto, "ProdCP");

            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorCargasDePropiedad, "CargasPropiedad", "System.String");

            // The owner editor is a text editor but is registered with System.Int64 for the CltCod
            // column.
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorPropietario, "CltCod", "System.Int64");

            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorValorReposcion, "ValorReposicion");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorValorVentaRapida, "ValorVentaRapida");
            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorValorComercial, "ValorComercial");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaTasacion, "FechaTasacion");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorObservacionTasador, "ObservacionesTasador", "System.String");


            // Called once, after every binding above has been registered with the header object.
            objClassCabecera.Inicializar();

            // Six fixed codes for the product-type combo; the list's initial capacity equals its
            // count. The list is passed to ComboClass together with the combo editor.
            ArrayList bdProd = new ArrayList(6);
            bdProd.Add("V");
            bdProd.Add("G");
            bdProd.Add("T");
            bdProd.Add("L");
            bdProd.Add("O");
            bdProd.Add("Ch");

            ComboClass objComboProducto = new ComboClass(ref this.objZalvovexComboEditorProducto,bdProd);
            // The entries come from NET08ComboTiposProducto through its Codigo and Descripcion
            // columns, on a freshly fetched main connection.
            objComboProducto.SetComboEditable("NET08ComboTiposProducto", "Codigo", "Descripcion", BBDDOrathor.GetConexionPrincipal());


            // Three fixed codes for the chalet-type combo, built the same way as the product-type
            // list.
            ArrayList listComboTipoChalet = new ArrayList(3);
            listComboTipoChalet.Add("A");
            listComboTipoChalet.Add("P");
            listComboTipoChalet.Add("I");

           

            // As with the product type, the fixed list and the editor go into the constructor,
            // then SetComboEditable loads NET08ComboTiposChalet with Codigo and Descripcion.
            ComboClass objComboTipoChalet= new ComboClass(ref this.objZalvovexComboEditorTipoChalet,listComboTipoChalet);
            objComboTipoChalet.SetComboEditable("NET08ComboTiposChalet", "Codigo", "Descripcion", BBDDOrathor.GetConexionPrincipal());

            // The remaining combos get no fixed code list and use the ComboClass constructor that
            // takes only the editor.
            ComboClass objComboPaisaje= new ComboClass(ref this.objZalvovexComboEditorPaisaje);
            objComboPaisaje.SetComboEditable("NET08ComboTiposPaisaje", "Codigo", "Descripcion", BBDDOrathor.GetConexionPrincipal());

            ComboClass objComboPiscina = new ComboClass(ref this.objZalvovexComboEditorPiscina);
            objComboPiscina.SetComboEditable("NET08ComboTiposPiscina", "Codigo", "Descripcion", BBDDOrathor.GetConexionPrincipal());

            ComboClass objComboSuelo = new ComboClass(ref this.objZalvovexComboEditorTipoSuelo);
            objComboSuelo.SetComboEditable("NET08ComboTiposSuelo", "Codigo", "Descripcion", BBDDOrathor.GetConexionPrincipal());

            ComboClass objComboJardin = new ComboClass(ref this.objZalvovexComboEditorJardin);
            objComboJardin.SetComboEditable("NET08ComboTiposJardin", "Codigo", "Descripcion", BBDDOrathor.GetConexionPrincipal());

            ComboClass objComboEstadoBien = new ComboClass(ref this.objZalvovexComboEditorEstadoBien);
            // Unlike the others, this combo uses ComboEstadoBienCodigo as its code column instead
            // of Codigo. That is the same name it was bound under earlier.
            objComboEstadoBien.SetComboEditable("NET08ComboEstadoBien", "ComboEstadoBienCodigo", "Descripcion", BBDDOrathor.GetConexionPrincipal());

            // The general characteristics grid loads first. The secondary tab then gets the
            // trimmed product-code text as it stands after Inicializar, which is an empty string
            // if the editor holds no text.
            CargarGridCaracteriscias1();
            InicializeTabSecundarios(this.objZalvovexTextEditorCodigoProducto.Text.Trim());


            // External fields are refreshed last, after the header, the combos and both
            // characteristics grids are set up.
            ActualizarCamposExternos();
        }
        #endregion

        /// <summary>
        /// The base class's hook is overridden with an empty body, so none of its set-up runs here;
        /// this form's set-up is in InicializarForm.
        /// </summary>
        protected override void InicializarControles()
        {

        }



        private void PruebaFormProductos_Closed(object sender, EventArgs e)
        {
            // Passes this form's Name to liberarReferencia in the Ficheros module of
            // ModuloPromotora when the form closes.
            Comunicacion.ModuloPromotora.Ficheros.liberarReferencia(this.Name);
        }

        /// <summary>
        /// Método que inicializa los objetos del Tab de caracteristicas secundarias.
        /// </summary>
        private void InicializeTabSecundarios(string sCodProducto)
        {
            /*
             * Instanciar los grids del Tab de caracteristicas secundarias.
             */

            CargarGridCaracteriscias2(sCodProducto);
        }

        /// <summary>
        /// Este método inicializa cada objeto Error Provider asignado a cada control de este formulario
        /// </summary>
        private void InicializarErrorProviders()
        {
            //Iniciamos el objeto de errores del código del producto
            objErrorProviderCodigoProducto.SetIconAlignment(this.objZalvovexTextEditorCodigoProducto, ErrorIconAlignment.TopLeft);
            // Each provider is tied to one control: alignment picks the corner for the icon and
            // padding is the pixel gap between control and icon. This only positions icons, and
            // nothing shows until an error text is set on the provider.
            objErrorProviderCodigoProducto.SetIconPadding(this.objZalvovexTextEditorCodigoProducto, 2);

            //Iniciamos el objeto de errores del código de promoción
            objErrorProviderCodigoPromocion.SetIconAlignment(this.objZalvovexTextEditorCodigoPromocion, ErrorIconAlignment.TopRight);
            // The promotion code icon sits at the top right with a 1-pixel gap, unlike the
            // top-left, 2-pixel layout of most fields.
            objErrorProviderCodigoPromocion.SetIconPadding(this.objZalvovexTextEditorCodigoPromocion, 1);

            //Iniciamos el objeto de errores de Venta/Alquiler
            objErrorProviderVentaAlquiler.SetIconAlignment(this.objZalvovexComboEditorVemtaAlquiler, ErrorIconAlignment.TopLeft);
            // The sale/rent combo uses the common top-left, 2-pixel layout.
            objErrorProviderVentaAlquiler.SetIconPadding(this.objZalvovexComboEditorVemtaAlquiler, 2);

            //Iniciamos el objeto de errores Tipo Producto
            objErrorProviderProducto.SetIconAlignment(this.objZalvovexComboEditorProducto, ErrorIconAlignment.TopLeft);
            objErrorProviderProducto.SetIconPadding(this.objZalvovexComboEditorProducto, 2);

            //Iniciamos el objeto de errores del portal
            objErrorProviderPortal.SetIconAlignment(this.objZalvovexTextEditorPortal, ErrorIconAlignment.TopLeft);
            objErrorProviderPortal.SetIconPadding(this.objZalvovexTextEditorPortal, 2);

            //Iniciamos el objeto de errores de la planta
            objErrorProviderPlanta.SetIconAlignment(this.objZalvovexTextEditorPlanta, ErrorIconAlignment.TopLeft);
            objErrorProviderPlanta.SetIconPadding(this.objZalvovexTextEditorPlanta, 2);

            //Iniciamos el objeto de errores de la letra
            objErrorProviderLetra.SetIconAlignment(this.objZalvovexTextEditorLetra, ErrorIconAlignment.TopLeft);
            objErrorProviderLetra.SetIconPadding(this.objZalvovexTextEditorLetra, 2);

            //Iniciamos el objeto de errores del bloque
            objErrorProviderBloque.SetIconAlignment(this.objZalvovexNumericEditorBloque, ErrorIconAlignment.TopLeft);
            objErrorProviderBloque.SetIconPadding(this.objZalvovexNumericEditorBloque, 2);

            //Iniciamos el objeto de errores global
            objErrorProviderGlobal.SetIconAlignment(this.objZalvovexButtonConfirmar, ErrorIconAlignment.BottomRight);
            // The global provider is anchored to the confirm button at the bottom right with no
            // gap.
            objErrorProviderGlobal.SetIconPadding(this.objZalvovexButtonConfirmar, 0);

            //Iniciamos el objeto de errores del grid de caracteristicas generales
            objErrorProviderCaracteristicaGen.SetIconAlignment(this.objZalvovexWinGridCaracterísticasGenerales1, ErrorIconAlignment.TopRight);
            // The general characteristics grid uses a top-right icon with a 2-pixel gap.
            objErrorProviderCaracteristicaGen.SetIconPadding(this.objZalvovexWinGridCaracterísticasGenerales1, 2);

            //Iniciamos el objeto de errores del codigo postal
            objErrorProviderPostal.SetIconAlignment(this.objZalvovexTextEditorPostal, ErrorIconAlignment.TopLeft);
            // The postal code text editor uses the top-left, 2-pixel layout.
            objErrorProviderPostal.SetIconPadding(this.objZalvovexTextEditorPostal, 2);

            //Iniciamos el objeto de errores del Tipo de Producto
            objErrorProviderCategoriaProducto.SetIconAlignment(this.objZalvovexComboEditorCategoriaProducto, ErrorIconAlignment.TopLeft);
            // The category combo, bound to ProdT, gets the same top-left, 2-pixel layout.
            objErrorProviderCategoriaProducto.SetIconPadding(this.objZalvovexComboEditorCategoriaProducto, 2);
        }
    }
}
