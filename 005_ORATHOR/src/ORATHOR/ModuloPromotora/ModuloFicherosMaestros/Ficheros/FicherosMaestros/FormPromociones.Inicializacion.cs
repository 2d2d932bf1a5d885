/*
 * Sets up the promotions maintenance form: it builds the designer controls, binds a record header
 * (ClassCabecera) over table EmPmPri to the edit controls and to an architects grid, and then
 * fills the statistics and secondary-tab grids for the promotion the header shows. Order matters:
 * the header's Inicializar runs before the promotion code is read from
 * objZalvovexTextEditorCodigoPromocion, and that code filters the statistics and every secondary
 * grid. Each grid takes the connection returned by BBDDOrathor.GetConexionPrincipal. Three grids
 * receive a role code from the same lookup, which takes the first of the user's roles with
 * permission "0800004" and reuses the core cached by GetCore.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Zalvovex.Interfaces;
using VelvoRia.Core.Seguridad;
using Zalvovex.TiposDatos;

using Zalvovex.BasesDatos;

using ORATHOR.Comunicacion;

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
    public partial class FormPromociones : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
    {
        /// <summary>
        /// Controls must exist before the tab set-up uses them, so InitializeComponent runs first;
        /// regionalisation runs after the tabs are built, so it walks the finished control tree.
        /// </summary>
        public FormPromociones()
        {

            InitializeComponent();

            InicializeTabPromocionesPrincipal();

            // Passes the whole form, the same form id "0800004" that the security blocks below
            // use, and the current user's language.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0800004", VelvoRia.LogicaNegocio.DatosUser.Idioma);

            setScreenId();

        }

        /// <summary>
        /// Standard dispose pattern: designer components are released only when disposing is true,
        /// and the base class is always called, even when components is null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the main tab: combos, check images and the error provider first, then the
        /// architects grid, then the header that receives that grid, and finally the statistics and
        /// secondary tabs for the record the header loads.
        /// </summary>
        private void InicializeTabPromocionesPrincipal()
        {

            // This connection is shared by the architects grid and the header built below.
            Zalvovex.BasesDatos.BBDD conOrathor = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();


            /***********************************************
            * Panel Promociones Principal
            **********************************************/

            CargarDibujosBotones();

            //fucnion que rellena los desplegables de la parte de mantenimiento
            CargarCombos();
            //Funcion que pone las imagenes a los check editor
            CargarCheckEditor();
            //Inicializacion del error provider.
            InicializarErrorProvider();

            //Instanciamos el Clasecabecera para el formulario.
            string psSQL = VelvoRia.SQLOrathor.Tablas.Promocio.SelectPromocion(string.Empty);

            // Second query for the header, reading the promotion code and architect DNI pairs from
            // the same EmPmPri table the architects grid is bound to.
            string psSQLAuxiliar = "SELECT PromCod, PrArDNI FROM EmPmPri";

            // Both containers go by ref to the header; dsCabecera1 also goes to the architects
            // grid, so the grid and the header share one DataSet.
            DataTable dtCabecera = new DataTable();
            DataSet dsCabecera1 = new DataSet();

            #region CREAMOS EL GRID DE LOS ARQUITECTOS
            // The grid is bound to table EmPmPri and is later handed to the header, which is why
            // it is created before ClassCabecera.
            objZalvovexGridClassArquitectos = new ZalvovexGridClass(ref objZalvovexWinGridAquitectos, ref dsCabecera1, false, conOrathor, new string[] { "EmPmPri" });
            objZalvovexGridClassArquitectos.inicializarEventos();

            // Column order sets the positions used by setColumnaExterna below: PromCod 0, PrArDNI
            // 1, Nombre 2, Apellido1 3, Apellido2 4.
            objZalvovexGridClassArquitectos.InsertarColumnaGrid("PromCod", "C. Promocion", 80, 0, 800, 4, false, true, false, "Derecha");
            objZalvovexGridClassArquitectos.InsertarColumnaGrid("PrArDNI", "DNI", 120, 50, 240, 10, false, false, true, "Derecha");

            // Nombre and the two surnames are not in EmPmPri's select; they are filled as external
            // columns from EmPmArq, keyed by the row's DNI.
            objZalvovexGridClassArquitectos.InsertarColumnaGrid("Nombre", "Nombre", 160, 50, 240, 30, false, true, true, "Derecha");
            objZalvovexGridClassArquitectos.InsertarColumnaGrid("Apellido1", "Apellido1", 120, 50, 240, 20, false, true, true, "Derecha");
            objZalvovexGridClassArquitectos.InsertarColumnaGrid("Apellido2", "Apellido2", 120, 50, 240, 20, false, true, true, "Derecha");

            #region CODIGO DE SEGURIDAD

            //--------------------------------------------------------------------------
            // Seguridad
            objZalvovexGridClassArquitectos.IdFormulario = "0800004";
            //--------------------------------------------------------------------------
            objZalvovexWinGridAquitectos.Tag = "0800004-1";
            //--------------------------------------------------------------------------
            objZalvovexGridClassArquitectos.IdGrid = objZalvovexWinGridAquitectos.Tag.ToString();
            //--------------------------------------------------------------------------

            bool lEncontrado = false;
            // Declared outside the loop so the matching role is still available after it ends.
            RolOrathor objRolOrathor = null;


            // Overwrites the form-level roles field; the same lookup runs again in the other
            // security blocks of this file.
            roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);

            // Stops at the first role with permission "0800004": with roles A (no), B (yes), C
            // (yes), the loop ends on B and IdRol becomes B's code.
            for (int i = 0; i < roles.getSize() && !lEncontrado; i++)
            {

                objRolOrathor = roles.getAt(i);
                lEncontrado = objRolOrathor.tienePermisos("0800004");

            }

            // Without this test, objRolOrathor would still hold the last role checked even when
            // none has the permission; with no roles at all it stays null and IdRol is left unset.
            if (lEncontrado)
            {

                objZalvovexGridClassArquitectos.IdRol = objRolOrathor.Codigo;
            }

            #endregion


            // Botones del Grid de los Arquitectos.
            objZalvovexGridClassArquitectos.setBotonEditar("PrArDNI", IxraRex.Imagenes.GetBotonBuscarConcreto());

            // The index 2 is Nombre's position among the inserted columns; Apellido1 and Apellido2
            // use 3 and 4 the same way.
            objZalvovexGridClassArquitectos.setColumnaExterna("Nombre", true, 2);

            // Pairs a lookup-table column (PROMADNI in EmPmArq) with the grid column whose value
            // it is matched against (PrArDNI).
            System.Collections.ArrayList arrCamposCondicionExterna = new System.Collections.ArrayList();
            System.Collections.ArrayList arrCamposCabecera = new System.Collections.ArrayList();

            arrCamposCondicionExterna.Add("PROMADNI");
            arrCamposCabecera.Add("PrArDNI");

            // Nombre shows PROMANOM from the EmPmArq row whose PROMADNI equals this row's PrArDNI.
            objZalvovexGridClassArquitectos.setParametrosColExterna("Nombre", "PROMANOM", "EmPmArq", arrCamposCondicionExterna, arrCamposCabecera);

            objZalvovexGridClassArquitectos.setColumnaExterna("Apellido1", true, 3);
            // New lists are made for each external column so no two columns are given the same
            // list objects.
            arrCamposCondicionExterna = new System.Collections.ArrayList();
            arrCamposCabecera = new System.Collections.ArrayList();

            arrCamposCondicionExterna.Add("PROMADNI");
            arrCamposCabecera.Add("PrArDNI");

            objZalvovexGridClassArquitectos.setParametrosColExterna("Apellido1", "PROMAAP1", "EmPmArq", arrCamposCondicionExterna, arrCamposCabecera);

            objZalvovexGridClassArquitectos.setColumnaExterna("Apellido2", true, 4);
            arrCamposCondicionExterna = new System.Collections.ArrayList();
            arrCamposCabecera = new System.Collections.ArrayList();

            arrCamposCondicionExterna.Add("PROMADNI");
            arrCamposCabecera.Add("PrArDNI");

            objZalvovexGridClassArquitectos.setParametrosColExterna("Apellido2", "PROMAAP2", "EmPmArq", arrCamposCondicionExterna, arrCamposCabecera);

            #endregion

            // The header gets its table names, both queries, the shared data containers, the
            // record-number editor and label, the architects grid and the connection, all by ref
            // where the signature asks.
            objClassCabecera = new Zalvovex.Interfaces.ClassCabecera(
                "Promocio", "EmPmPri", psSQL, psSQLAuxiliar,
                ref  dtCabecera, ref dsCabecera1, ref objZalvovexTextEditorNumeroRegistro, ref objZalvovexLabelNumeroRegistro,
                ref objZalvovexGridClassArquitectos, conOrathor);

            #region Propiedades de la cabecera para Sobreescribir los eventos

            // The seven anular calls cover the same seven actions whose buttons (delete, previous,
            // next, first, last, refresh, confirm) are handed to SetBotones below.
            objClassCabecera.anularBotonAnterior_Click();

            objClassCabecera.anularBotonBorrar_Click();

            objClassCabecera.anularBotonConfirmar_Click();

            objClassCabecera.anularBotonPrimero_Click();

            objClassCabecera.anularBotonRefrescar_Click();

            objClassCabecera.anularBotonSiguiente_Click();

            objClassCabecera.anularBotonUltimo_Click();
            #endregion

            #region Inicializacion de los Botones
            //--------------------------------
            objClassCabecera.SetBotones(
                ref objZalvovexButtonEliminarPromocion, ref objZalvovexButtonAtras, ref objZalvovexButtonAdelante, ref objZalvovexButtonPrimero,
                ref objZalvovexButtonUltimo, ref objZalvovexButtonRefrescarPromocion, ref objZalvovexButtonConfirmarPromocion);
            #endregion

            #region Inicializacion de los Tag
            //--------------------------------
            objClassCabecera.InsertarClaveEditor(ref objZalvovexTextEditorCodigoPromocion, "PromCod", "System.String");
            // The combo's items come from CargarCombos, called earlier in this method; here it is
            // only bound to column PromTip.
            objClassCabecera.InsertarComboBox(ref objZalvovexComboEditorTipo, "PromTip");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorEmpresa, "PromEmIBC", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorPromocion, "PromDen", "System.String");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaInicio, "PromFec");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorDireccion, "PromDir", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorTelefono, "PromTlf", "System.String");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorPostal, "PromCPCod");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorZona, "ZonCod", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorFase, "FasCod", "System.String");
            // PromLL80 is bound as a string; the check's images were set earlier by
            // CargarCheckEditor.
            objClassCabecera.InsertarCheck(ref objZalvovexCheckEditorLlega, "PromLL80", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorBanco, "PromBanCod", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorAgencia, "PromAgeCod", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorPrestamo, "PromNPres", "System.String");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorInteres, "PromInt");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorAseguradora, "PromSeg", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorPoliza, "PromPol", "System.String");

            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaEntrega, "PromFecEn");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaLiqObra, "PromFLOb");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaCalProv, "PromFCPr");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorNumExoCalProv, "PromNExCP", "System.String");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFechaFinObra, "PromFFinO");


            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorDatosObra, "PromDRON", "System.String");

            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorPrecioGaraje, "PromPveG");

            objClassCabecera.InsertarCurrencyEditor(ref objZalvovexCurrencyEditorPrecioTrastero, "PromPveT");

            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorParcela, "PromParc", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorSistema, "PromSist", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorPertenecia, "PromPer1", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorLade, "PromPer2", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorArchivo, "PromLog", "System.String");

            // These twenty editors follow one naming grid: the first letter of the editor suffix
            // picks the group (S Sot, B Baj, E Ele, C Cub) and the second the letter after SC, so
            // NumericEditorBL binds SCLPBaj.
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorSV, "SCVPSot");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorSL, "SCLPSot");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorSO, "SCOPSot");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorSG, "SCGPSot");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorST, "SCTPSot");

            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorBV, "SCVPBaj");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorBL, "SCLPBaj");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorBO, "SCOPBaj");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorBG, "SCGPBaj");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorBT, "SCTPBaj");

            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorEV, "SCVPEle");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorEL, "SCLPEle");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorEO, "SCOPEle");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorEG, "SCGPEle");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorET, "SCTPEle");

            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorCV, "SCVPCub");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorCL, "SCLPCub");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorCO, "SCOPCub");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorCG, "SCGPCub");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorCT, "SCTPCub");



            //Constructoras

            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorNombreConstructora, "PromConNom", "System.String");
            // Builder and notary fields are bound to the same header, so they load and save with
            // the promotion record.
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorDireccionConstructora, "PromConDir", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorNombreNotario, "PromEPNom", "System.String");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorPostalNotario, "PromEPCP");
            objClassCabecera.InsertarDateTime(ref objZalvovexDateTimeEditorFecha, "PromEPFec");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorNumeroProtocolo, "PromEPNPro", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorPoblacionJudicial, "PromPobJu", "System.String");

            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorNotaria, "PNotNom", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorPersonaContacto, "PNotPer", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorDireccionNotaria, "PNotDir", "System.String");
            objClassCabecera.InsertarNumericEditor(ref objZalvovexNumericEditorPostalNotaria, "PromEPCP");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorTelefonoNotaria, "PNotTlf", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorDomiciliacion, "PNotDomC", "System.String");

            #endregion

            //Inicializar la cabecera para poder movernos por los distintos registros.
            objClassCabecera.Inicializar();

            #region Pestañas Secundarias
            // Runs after the header's Inicializar, so the code editor already holds the loaded
            // promotion's code; with no record it reads an empty string.
            InicializeTabEstadisticos();

            // The same trimmed code filters each secondary grid's query.
            InitializeTabsSecundarios(objZalvovexTextEditorCodigoPromocion.Text.Trim());
            #endregion

            // Called last, once the header and every grid exist.
            LlenarCabeceraLectura();
            ActualizarCamposExternos();
        }

        /// <summary>
        /// Creates the core through CoreFactory on first use and caches it in objCore, so the three
        /// role lookups reuse one instance.
        /// </summary>
        private VelvoRia.Core.ICore GetCore()
        {
            if (objCore == null)
            {
                objCore = VelvoRia.Core.CoreFactory.createCore();
            }

            return objCore;
        }

        /// <summary>
        /// Fills read-only totals for the current promotion: Valor and Total are each asked for the
        /// type codes V, G, T, L, O and Ch, and SumaTotal gives the promotion total.
        /// </summary>
        private void InicializeTabEstadisticos()
        {
            // Trimmed so padding around the code does not reach the query filters.
            string sCodPromocion = objZalvovexTextEditorCodigoPromocion.Text.Trim();
            #region Viviendas
            // Each call asks BBDDOrathor for the main connection again instead of holding one
            // locally.
            objZalvovexNumericEditorNumeroVivienda.Value = VelvoRia.SQLOrathor.Tablas.Producto.Valor(sCodPromocion, "V", ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objZalvovexNumericEditorNumeroGarajes.Value = VelvoRia.SQLOrathor.Tablas.Producto.Valor(sCodPromocion, "G", ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objZalvovexNumericEditorNumeroTrasteros.Value = VelvoRia.SQLOrathor.Tablas.Producto.Valor(sCodPromocion, "T", ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());

            objZalvovexNumericEditorNumeroLocales.Value = VelvoRia.SQLOrathor.Tablas.Producto.Valor(sCodPromocion, "L", ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objZalvovexNumericEditorNumeroOficinas.Value = VelvoRia.SQLOrathor.Tablas.Producto.Valor(sCodPromocion, "O", ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objZalvovexNumericEditorNumeroChalets.Value = VelvoRia.SQLOrathor.Tablas.Producto.Valor(sCodPromocion, "Ch", ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());

            objZalvovexNumericEditorTotalViviendas.Value = VelvoRia.SQLOrathor.Tablas.Producto.Total(sCodPromocion, "V", ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objZalvovexNumericEditorTotalGarajes.Value = VelvoRia.SQLOrathor.Tablas.Producto.Total(sCodPromocion, "G", ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objZalvovexNumericEditorTotalTrasteros.Value = VelvoRia.SQLOrathor.Tablas.Producto.Total(sCodPromocion, "T", ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());

            objZalvovexNumericEditorTotalLocales.Value = VelvoRia.SQLOrathor.Tablas.Producto.Total(sCodPromocion, "L", ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objZalvovexNumericEditorTotalOficinas.Value = VelvoRia.SQLOrathor.Tablas.Producto.Total(sCodPromocion, "O", ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objZalvovexNumericEditorTotalChalets.Value = VelvoRia.SQLOrathor.Tablas.Producto.Total(sCodPromocion, "Ch", ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());

            objZalvovexNumericEditorTotalPromocion.Value = VelvoRia.SQLOrathor.Tablas.Producto.SumaTotal(sCodPromocion, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            #endregion
        }

        /// <summary>
        /// Builds the four secondary tabs in a fixed order; each method creates its own grid from
        /// the same promotion code.
        /// </summary>
        private void InitializeTabsSecundarios(string sCodigoPromocion)
        {
            // Builds two grids: delivery dates from FecEntrP and construction data lines from
            // EmPmPri1.
            InicializeTabFechaEntrega(sCodigoPromocion);

            InicializeTabSuperficiesConstruidas(sCodigoPromocion);

            InicializeTabDireccionDefinitiva(sCodigoPromocion);

            InicializeTabSuperficiesContruidasTotales(sCodigoPromocion);

        }

        /// <summary>
        /// Both queries filter on PromCod using conOrathor.SQL.TratarCadena, so a code with no rows
        /// gives empty grids.
        /// </summary>
        private void InicializeTabFechaEntrega(string sCodigoPromocion)
        {
            Zalvovex.BasesDatos.BBDD conOrathor = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            #region Tab Fecha Entrega
            //-------------- GRID FECHAS ENTREGA ---------------
            string sSQL = "SELECT PromCod, FecEnt, FecMot FROM FecEntrP WHERE" + conOrathor.SQL.TratarCadena("PromCod", sCodigoPromocion);
            // Each grid gets its own DataSet, unlike the architects grid, which shares the
            // header's.
            DataSet dsFechasEntrega = new System.Data.DataSet();

            // The grid is given its query here, and its columns must be inserted before
            // RefrescarGrid loads the rows.
            objZalvovexGridSoloClassFechaEntrega = new ZalvovexGridSoloClass(ref objZalvovexWinGridFechaEntrega, sSQL, ref dsFechasEntrega, false, conOrathor, new string[] { "FecEntrP" });
            objZalvovexGridSoloClassFechaEntrega.inicializarEventos();

            objZalvovexGridSoloClassFechaEntrega.InsertarColumnaGrid("PromCod", "Codigo", 80, 50, 240, 4, false, true, false, "Derecha");
            objZalvovexGridSoloClassFechaEntrega.InsertarColumnaGrid("FecEnt", "Fecha de Entrega", 120, 90, 240, 20, false, false, true, "Derecha");
            objZalvovexGridSoloClassFechaEntrega.InsertarColumnaGrid("FecMot", "Motivo del Cambio", 500, 90, 700, 500, false, false, true, "Izquierda");

            // Loads the delivery-date rows now that the columns are defined.
            objZalvovexGridSoloClassFechaEntrega.RefrescarGrid();
            //-------------------------------------------------
            #endregion

            //-------------------------------------------------
            //GRID DATOS Constructivos.
            string sSQLDatosconstructivos = "SELECT PromCod, PromLin, PromDCon FROM EmPmPri1 WHERE" + conOrathor.SQL.TratarCadena("PromCod", sCodigoPromocion);
            // Separate DataSet for the construction data grid bound to EmPmPri1.
            DataSet dsConstructivos = new System.Data.DataSet();
            objZalvovexGridSoloClassConstructivos = new ZalvovexGridSoloClass(ref objZalvovexWinGridConstructivos, sSQLDatosconstructivos, ref dsConstructivos, false, conOrathor, new string[] { "EmPmPri1" });
            objZalvovexGridSoloClassConstructivos.inicializarEventos();

            objZalvovexGridSoloClassConstructivos.InsertarColumnaGrid("PromCod", "Codigo", 80, 80, 240, 4, false, true, false, "Derecha");
            objZalvovexGridSoloClassConstructivos.InsertarColumnaGrid("PromLin", "Linea", 90, 70, 240, 3, true, false, false, "Derecha");
            objZalvovexGridSoloClassConstructivos.InsertarColumnaGrid("PromDCon", "Datos Constructivos", 500, 90, 700, 500, false, false, true, "Izquierda");
            #region CODIGO DE SEGURIDAD

            //--------------------------------------------------------------------------
            // Seguridad
            objZalvovexGridSoloClassConstructivos.IdFormulario = "0800004";
            //--------------------------------------------------------------------------
            objZalvovexWinGridFechaEntrega.Tag = "0800004-2";
            //--------------------------------------------------------------------------
            objZalvovexGridSoloClassConstructivos.IdGrid = objZalvovexWinGridFechaEntrega.Tag.ToString();
            //--------------------------------------------------------------------------

            bool lEncontrado = false;
            // Same role lookup as the main tab: the first role with permission "0800004" supplies
            // IdRol.
            RolOrathor objRolOrathor = null;


            // Reads the roles again and overwrites the shared roles field.
            roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);

            // Ends at the first permitted role; if none qualifies the grid's IdRol stays unset.
            for (int i = 0; i < roles.getSize() && !lEncontrado; i++)
            {

                objRolOrathor = roles.getAt(i);
                lEncontrado = objRolOrathor.tienePermisos("0800004");

            }

            // Guards against taking the code of the last role inspected when it has no permission.
            if (lEncontrado)
            {

                objZalvovexGridSoloClassConstructivos.IdRol = objRolOrathor.Codigo;
            }

            #endregion
            //-----------------------------------------------------
            objZalvovexGridSoloClassConstructivos.RefrescarGrid();
        }

        /// <summary>
        /// Builds the final address grid from PromPorN and resolves postal code, town, province and
        /// country through a chain of external lookups.
        /// </summary>
        private void InicializeTabDireccionDefinitiva(string sCodigoPromocion)
        {
            Zalvovex.BasesDatos.BBDD conOrathor = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

            // Only the five PromPorN columns are selected; the other six grid columns are filled
            // from lookup tables.
            string sSQL = "SELECT PromCod, PromPorV, PromPorN, PromPDir, PromPCp FROM PromPorN WHERE" + conOrathor.SQL.TratarCadena("PromCod", sCodigoPromocion);
            DataSet dsDireccionDefinitiva = new System.Data.DataSet();

            objZalvovexGridSoloClassDireccionDefinitiva = new ZalvovexGridSoloClass(ref objZalvovexWinGridDireccionDefinitiva, sSQL, ref dsDireccionDefinitiva, false, conOrathor, new string[] { "PromPorN" });
            objZalvovexGridSoloClassDireccionDefinitiva.inicializarEventos();

            // Positions follow insertion order: PromCod 0 through PromPCp 4, then CODIGOPOSTAL 5,
            // Poblacion 6, RegiCod 7, Provincia 8, CodPais 9, Pais 10, matching the indices passed
            // to setColumnaExterna.
            objZalvovexGridSoloClassDireccionDefinitiva.InsertarColumnaGrid("PromCod", "Codigo", 50, 50, 240, 4, false, true, false, "Derecha");
            objZalvovexGridSoloClassDireccionDefinitiva.InsertarColumnaGrid("PromPorV", "Portal Antiguo", 80, 60, 240, 2, false, false, true, "Derecha");
            objZalvovexGridSoloClassDireccionDefinitiva.InsertarColumnaGrid("PromPorN", "Portal Nuevo", 170, 170, 240, 2, false, false, true, "Izquierda");
            objZalvovexGridSoloClassDireccionDefinitiva.InsertarColumnaGrid("PromPDir", "Dirección", 170, 170, 240, 30, false, false, true, "Izquierda");
            objZalvovexGridSoloClassDireccionDefinitiva.InsertarColumnaGrid("PromPCp", "Codigo Postal", 120, 120, 240, 10, false, false, false, "Derecha");
            objZalvovexGridSoloClassDireccionDefinitiva.InsertarColumnaGrid("CODIGOPOSTAL", "Código Postal", 140, 100, 240, 30, false, false, true, "Derecha");
            objZalvovexGridSoloClassDireccionDefinitiva.InsertarColumnaGrid("Poblacion", "Población", 140, 100, 240, 30, false, true, true, "Izquierda");
            objZalvovexGridSoloClassDireccionDefinitiva.InsertarColumnaGrid("RegiCod", "RegiCod", 140, 100, 240, 30, false, false, false, "Izquierda");
            objZalvovexGridSoloClassDireccionDefinitiva.InsertarColumnaGrid("Provincia", "Provincia", 140, 100, 240, 30, false, true, true, "Izquierda");
            objZalvovexGridSoloClassDireccionDefinitiva.InsertarColumnaGrid("CodPais", "CodPais", 140, 100, 240, 30, false, false, false, "Izquierda");
            objZalvovexGridSoloClassDireccionDefinitiva.InsertarColumnaGrid("Pais", "País", 140, 100, 240, 30, false, true, true, "Izquierda");

            // CODIGOPOSTAL shows CPOSACOD from CPOSTALE, matching CPOSCOD against the row's
            // PromPCp.
            objZalvovexGridSoloClassDireccionDefinitiva.setColumnaExterna("CODIGOPOSTAL", true, 5);
            System.Collections.ArrayList arrCampos = new System.Collections.ArrayList();
            System.Collections.ArrayList arrCamposCondicion = new System.Collections.ArrayList();
            arrCampos.Add("CPOSCOD");
            arrCamposCondicion.Add("PromPCp");
            objZalvovexGridSoloClassDireccionDefinitiva.setParametrosColExterna("CODIGOPOSTAL", "CPOSACOD", "CPOSTALE", arrCampos, arrCamposCondicion);

            // Poblacion and RegiCod use the same CPOSTALE row as CODIGOPOSTAL, keyed by PromPCp.
            objZalvovexGridSoloClassDireccionDefinitiva.setColumnaExterna("Poblacion", true, 6);
            System.Collections.ArrayList arrCampos2 = new System.Collections.ArrayList();
            System.Collections.ArrayList arrCamposCondicion2 = new System.Collections.ArrayList();
            arrCampos2.Add("CPOSCOD");
            arrCamposCondicion2.Add("PromPCp");
            objZalvovexGridSoloClassDireccionDefinitiva.setParametrosColExterna("Poblacion", "CPOSPOB", "CPOSTALE", arrCampos2, arrCamposCondicion2);

            objZalvovexGridSoloClassDireccionDefinitiva.setColumnaExterna("RegiCod", true, 7);
            System.Collections.ArrayList arrCampos3 = new System.Collections.ArrayList();
            System.Collections.ArrayList arrCamposCondicion3 = new System.Collections.ArrayList();
            arrCampos3.Add("CPOSCOD");
            arrCamposCondicion3.Add("PromPCp");
            objZalvovexGridSoloClassDireccionDefinitiva.setParametrosColExterna("RegiCod", "REGICOD", "CPOSTALE", arrCampos3, arrCamposCondicion3);

            // Provincia and CodPais match Provinci.RegiCod against the grid's RegiCod, which is
            // itself an external column filled from CPOSTALE.
            objZalvovexGridSoloClassDireccionDefinitiva.setColumnaExterna("Provincia", true, 8);
            System.Collections.ArrayList arrCampos4 = new System.Collections.ArrayList();
            System.Collections.ArrayList arrCamposCondicion4 = new System.Collections.ArrayList();
            arrCampos4.Add("RegiCod");
            arrCamposCondicion4.Add("RegiCod");
            objZalvovexGridSoloClassDireccionDefinitiva.setParametrosColExterna("Provincia", "RegiDen", "Provinci", arrCampos4, arrCamposCondicion4);

            objZalvovexGridSoloClassDireccionDefinitiva.setColumnaExterna("CodPais", true, 9);
            System.Collections.ArrayList arrCampos6 = new System.Collections.ArrayList();
            System.Collections.ArrayList arrCamposCondicion6 = new System.Collections.ArrayList();
            arrCampos6.Add("RegiCod");
            arrCamposCondicion6.Add("RegiCod");
            objZalvovexGridSoloClassDireccionDefinitiva.setParametrosColExterna("CodPais", "PaisCod", "Provinci", arrCampos6, arrCamposCondicion6);

            // Last link in the chain: the country name is matched through CodPais, filled from
            // Provinci just above, to Pais.PaisCod.
            objZalvovexGridSoloClassDireccionDefinitiva.setColumnaExterna("Pais", true, 10);
            System.Collections.ArrayList arrCampos5 = new System.Collections.ArrayList();
            System.Collections.ArrayList arrCamposCondicion5 = new System.Collections.ArrayList();
            arrCampos5.Add("PaisCod");
            arrCamposCondicion5.Add("CodPais");
            objZalvovexGridSoloClassDireccionDefinitiva.setParametrosColExterna("Pais", "PaisNom", "Pais", arrCampos5, arrCamposCondicion5);

            // The search button is attached to the external CODIGOPOSTAL column rather than to
            // PromPCp.
            objZalvovexGridSoloClassDireccionDefinitiva.setBotonEditar("CODIGOPOSTAL", IxraRex.Imagenes.GetBotonBuscarConcreto());

            // Row deletion is turned off for this grid; the other grids in this file do not call
            // this setter.
            objZalvovexGridSoloClassDireccionDefinitiva.setPermitirBorradoFilas(false);

            #region CODIGO DE SEGURIDAD

            //--------------------------------------------------------------------------
            // Seguridad
            objZalvovexGridSoloClassDireccionDefinitiva.IdFormulario = "0800004";
            //--------------------------------------------------------------------------
            objZalvovexWinGridDireccionDefinitiva.Tag = "0800004-3";
            //--------------------------------------------------------------------------
            objZalvovexGridSoloClassDireccionDefinitiva.IdGrid = objZalvovexWinGridDireccionDefinitiva.Tag.ToString();
            //--------------------------------------------------------------------------

            bool lEncontrado = false;
            // Third copy of the role lookup; its result becomes this grid's IdRol.
            RolOrathor objRolOrathor = null;


            // Fetches the user's roles again through the cached core.
            roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);

            // The first role with permission "0800004" ends the loop.
            for (int i = 0; i < roles.getSize() && !lEncontrado; i++)
            {

                objRolOrathor = roles.getAt(i);
                lEncontrado = objRolOrathor.tienePermisos("0800004");

            }

            // Without a permitted role the grid is left without an IdRol.
            if (lEncontrado)
            {

                objZalvovexGridSoloClassDireccionDefinitiva.IdRol = objRolOrathor.Codigo;
            }

            #endregion

            // Loads the rows only after columns, external lookups, deletion rule and security are
            // all set.
            objZalvovexGridSoloClassDireccionDefinitiva.RefrescarGrid();
        }

    }
}
