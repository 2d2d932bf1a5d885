/*
 * Turns a stored report code into the screen object that displays it. getReportScreen reads the
 * report's row through the BDInterna instance, checks its NombreFuncion column, and returns a
 * UserReport when that column is database null. Otherwise it matches the column's text against the
 * string constants declared in the class and builds the matching GenericReport subclass, passing
 * on the same code and domain. The constants are the only link between a stored name and a screen
 * class, so a stored value must equal one of them exactly. A non-null name that matches no
 * constant gives a null result.
 */
namespace Orathor.Reports.Interfaz
{
	/// <summary>
	/// Stateless dispatcher. It has no instance fields, so callers use the static method and never
	/// need to create an instance.
	/// </summary>
	public class ReportCaller
	{
        /// <summary>
        /// Each constant is the exact text a report row must hold in NombreFuncion to open the
        /// class listed under its case below. They are const because switch case labels must be
        /// compile-time constants. Changing a value changes which stored name reaches that class.
        /// The switch compares strings ordinally and case-sensitively, so spelling and capitals
        /// must match character for character.
        /// </summary>
        public const string FLUJO_CAJA = "FlujoCaja";
        public const string ALBARANES_PENDIENTES = "AlbaranesPendientes";
        /// <summary>
        /// This constant and the next two share the same prefix and differ only in their endings.
        /// Each one reaches a different class in the Albaranes namespace, so each must stay
        /// distinct. Two case labels with the same string value would stop the switch from
        /// compiling.
        /// </summary>
        public const string ALBARANES_DS_ALBARANES_FACT = "AlbaranesDsAlbaranesFacturados";
        public const string ALBARANES_DS_ALBARANES_FACT_Y_NO_FACT = "AlbaranesDsAlbaranesFacturadosYnoFacturados";
        public const string ALBARANES_DS_ALBARANES_NO_FACT = "AlbaranesDsAlbaranesNoFacturados";
        /// <summary>
        /// The three Costos constants keep a "Gen" segment in their values that their identifiers
        /// leave out. Only the value is compared at run time; the identifier matters only to the
        /// source code.
        /// </summary>
        public const string ANALISIS_COSTOS_DESV_CAP = "AnalisisCostosGenDsDesviacionCapitulos";
        public const string ANALISIS_COSTOS_DESV_DESC = "AnalisisCostosGenDsDesviacionDescompuestos";
        public const string ANALISIS_COSTOS_DESV_OBRAS = "AnalisisCostosGenDsDesviacionObras";
        public const string CARTERA_PAGOS_EFECT_PEND_PAGO = "CarteraPagosEfectosPendientesDePago";
        public const string CARTERA_PAGOS_PEND = "CarteraPagosPendientes";
        public const string CARTERA_DOC_REMIT_PEND = "CarteraDocRemitidosPendientes";
        public const string CARTERA_COBROS_PEND = "CarteraCobrosPendientes";
        public const string CARTERA_COBROS_FACT_PEND = "CarteraCobrosFactPendientes";
        public const string CARTERA_PAGOS_DOC_EMITIDOS = "CarteraPagosDocEmitidos";
        /// <summary>
        /// The Comunes values drive the screens in the Comunes namespace, one class per constant.
        /// Adding a new common report needs a constant here and a matching case below, or the
        /// stored name falls through and returns null.
        /// </summary>
        public const string COMUNES_AGENCIAS_BANCARIAS = "ComunesAgenciasBancarias";
        public const string COMUNES_COD_POSTALES = "ComunesCodigosPostales";
        public const string COMUNES_DOMICI = "ComunesDomiciliaciones";
        public const string COMUNES_F_PAGOS = "ComunesFormasDePago";
        public const string COMUNES_PROVINCIAS = "ComunesProvincias";
        public const string COMUNES_TIMBRES = "ComunesTimbres";
        public const string COMUNES_TIPOS_IVA = "ComunesTiposIVA";
        public const string CONTABILIDAD_DS_EXTRACTO_MOV = "ContabilidadDsExtractoMovimientos";
        public const string CONTABILIDAD_DS_LISTADO_DIARIO_RM = "ContabilidadDsListadoDiarioRM";
        public const string LISTADO_FACT_REC = "ListadoFacturasRecibidas";
        public const string LISTADO_FACT_EMIT = "ListadoFacturasEmitidas";
        /// <summary>
        /// The FACTURACION_ALBARANES values lead to classes in the Facturas namespace, not in an
        /// Albaranes one. The namespace a screen lives in is set only by its case below, not by the
        /// constant's prefix.
        /// </summary>
        public const string FACTURACION_ALBARANES_DS_ESTRUCT_REP = "FacturacionAlbaranesDsEstructuraReport";
        public const string FACTURACION_ALBARANES_DS_REIMP_FACT = "FacturacionAlbaranesDsReimprimirFacturas";
        /// <summary>
        /// The identifier says VISTAS_PREV_FACT, but the value contains "Ds" and "VistaPrevia" in
        /// the singular. The value is what must match the stored name.
        /// </summary>
        public const string FACTURACION_ALBARANES_VISTAS_PREV_FACT = "FacturacionAlbaranesDsVistaPreviaFacturas";
        public const string FACTURACION_ALBARANES_DS_VISTA_PREV_REP_FACT = "FacturacionAlbaranesDsVistaPreviaRepetirFacturas";
        /// <summary>
        /// Not the same as ALBARANES_DS_ALBARANES_NO_FACT. This value ends in "Compra" and builds
        /// Facturas.AlbaranesNoFacturadosReport instead of Albaranes.NoFacturadosReport.
        /// </summary>
        public const string FACTURACION_ALBARANES_DS_ALB_NO_FACT_COMPRA = "FacturacionAlbaranesDsAlbaranesNoFacturadosCompra";
        public const string FACTURAS_EMITIDAS = "FacturasEmitidas";
        public const string FACTURAS_EMITIDAS_CENTROS_COSTOS = "FacturasEmitidasCentroCostos";
        public const string FACTURAS_EMITIDAS_GESTION = "FacturasEmitidasGestion";
        public const string FACTURAS_EMITIDAS_INMOVILIZADO = "FacturasEmitidasInmovilizado";
        public const string FACTURAS_EMITIDAS_MANUALES = "FacturasEmitidasManuales";
        public const string FACTURAS_EMITIDAS_OBRA = "FacturasEmitidasObra";
        public const string FACTURAS_EMITIDAS_PROMOCION = "FacturasEmitidasPromocion";
        public const string IMPUTACION_COSTOS_TRAB_POR_EMP = "ImputacionCostosTrabajadoresPorEmpresas";
        public const string IMPUTACION_COSTOS_PARTES_TRAB = "ImputacionCostosPartesTrabajadores";
        public const string IMPUTACION_COSTOS_FACT_DE_COMPRA = "ImputacionCostosFacturasDeCompras";
        public const string IMPUTACION_COSTOS_STK_ART = "ImputacionCostosStockDeArticulos";
        /// <summary>
        /// Although it sits among the IMPUTACION constants, this name is not prefixed like them. It
        /// still builds a class from the Imputacion namespace.
        /// </summary>
        public const string RELACION_PEDIDOS_ALBARANES = "RelacionPedidosAlbaranes";
        public const string IMPUTACION_COSTOS_EMPRESAS = "ImputacionDeCostosEntreEmpresas";
        /// <summary>
        /// Builds a screen from the Costos namespace, as PRESUPUESTOS_OBRAS and LISTADO_EMPRESAS
        /// build screens from Obras. Grouping by namespace follows the cases, not the order of the
        /// constants.
        /// </summary>
        public const string PEDIDOS_COMPRA = "PedidosDeCompra";
        public const string PAGARES_POR_DOMICI = "PagaresDsPagaresPorDomiciliacion";
        public const string SEGURIDAD_LOGINS = "SeguridadLogins";
        public const string SEGURIDAD_ROLES = "SeguridadRoles";
        public const string SEGURIDAD_PROGRAMAS = "SeguridadProgramas";
        public const string SEGURIDAD_USUARIOS = "SeguridadUsuarios";
        public const string PRESUPUESTOS_OBRAS = "PresupuestosObras";
        public const string LISTADO_EMPRESAS = "ListadoEmpresas";
        public const string TERCEROS_BANCOS = "TercerosBancos";
        public const string TERCEROS_CLIENTES = "TercerosClientes";
        public const string TERCEROS_PROVEEDORES = "TercerosProveedores";
        public const string RESERVAS_FACTURAR = "ReservasAFacturar";
        public const string RESERVAS_NO_FACTURAR = "ReservasANoFacturar";
        public const string RESERVAS_NO_ACTIVAS = "ReservasNoActivas";
        public const string ESTADO_PROD_PROM = "EstadoProductosPromotora";
        public const string GESTIONES_CRM = "GestionesCRM";
        public const string CLIENTES_CRM = "ClientesCRM";
        public const string HISTORICO_ING_ALQ = "HistoricoIngresosAlquileres";
        public const string INGRESO_ALQ_PROD = "IngresosAlquileresProducto";
        /// <summary>
        /// The value is spelled "ImputacionCostoPartesInMovilizados", with a singular "Costo" and a
        /// capital M after "In". Because the match is case-sensitive, a stored "Inmovilizados"
        /// would not reach this case.
        /// </summary>
        public const string IMPUTACION_COSTOS_PARTES_INMOVI = "ImputacionCostoPartesInMovilizados";
        public const string TOTAL_PRESUPUESTOS_OBRAS = "TotalesPresupuestos";
        /// <summary>
        /// The value uses a lowercase "de" between its words, and the ordinal comparison requires
        /// the stored name to use the same capitals.
        /// </summary>
        public const string INFORMACION_DE_RESERVA = "InformaciondeReservas";
        public const string INMOVILIZADOS = "Inmovilizados";
        public const string PRODUCTOS_ANEXOS = "ProductosAnexos";
        public const string PLAN_CUENTAS = "PlanCuentas";
        public const string INTERCAMBIO_ARTICULOS = "IntercambioArticulos";
        public const string MOVIMIENTO_ARTICULOSCC = "MovimientoArticulosCC";
        /// <summary>
        /// The value is the singular "StockArticuloCC", while the class it builds is
        /// StockArticulosCCReport. The stored name must follow the value, not the class name.
        /// </summary>
        public const string STOCK_ARTICULOSCC = "StockArticuloCC";
        public const string ARTICULOS = "Articulos";
        public const string INMOVILIZADO_TARIFAS = "InmovilizadoTarifas";
        public const string ALBARANES_VENTA = "AlbaranesVenta";
        public const string PAGOS_FACTURAS_COMPRA = "PagosFacturasCompra";
        /// <summary>
        /// Returns the screen for report codigo within dominio. It looks up the report row, sends
        /// null-named rows to UserReport, and otherwise picks a class by name. The BDInterna
        /// instance is used only for the lookup and is not passed to the screen; each screen gets
        /// only the code and the domain. The result is null when the stored name matches none of
        /// the cases below. Callers must therefore check for null before showing the screen.
        /// </summary>
        public static GenericReport getReportScreen(int codigo, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR dominio, GeneradorInformes.AccesoDatos.BDInterna bdInterna)
        {
            // Starts as null and is changed only by a matching case. This null is what the method
            // returns for an unknown name.
            GenericReport screen = null;
            
            // The returned row is indexed straight away, so this lookup must return a row for the
            // code and domain. The row must also contain a NombreFuncion column, or the indexer
            // below throws.
            System.Data.DataRow drInforme=bdInterna.GetInforme(codigo,dominio);
            // Database nulls arrive as the single DBNull.Value instance, so this reference
            // comparison finds them. An empty string is not DBNull and skips this branch. It then
            // matches no case below and makes the method return null, not a UserReport.
            if(drInforme["NombreFuncion"]== System.DBNull.Value)
            {
                // The null-named path returns at once without reaching the switch, so UserReport
                // is the only screen built without consulting the constants.
                screen= new UserReport(codigo, dominio);
                return screen;
            }

            // The column value is boxed as object. Convert.ToString turns it into the string the
            // switch compares, so a non-string column value is compared by its text form.
            string NombreFuncion =System.Convert.ToString(drInforme["NombreFuncion"]);
            
            // No default label is present. Any name without a case leaves screen as null. For
            // example, a stored "flujocaja" in lowercase does not equal FLUJO_CAJA, so the method
            // returns null.
            switch(NombreFuncion)
			{	
                case FLUJO_CAJA:
                    // Each case builds a new screen object on every call. Nothing is cached, so
                    // two calls for the same code give two separate instances.
                    screen = new Orathor.Reports.Interfaz.FlujoCaja.FlujoReport(codigo, dominio);
                    break;			
                case ALBARANES_PENDIENTES :
                    screen = new Orathor.Reports.Interfaz.Albaranes.PendientesReport(codigo, dominio);			
                    break;			
                case ALBARANES_DS_ALBARANES_FACT :
                    screen = new Orathor.Reports.Interfaz.Albaranes.FacturadosReport(codigo, dominio);			
                    break;			
                case ALBARANES_DS_ALBARANES_FACT_Y_NO_FACT :
                    screen = new Orathor.Reports.Interfaz.Albaranes.FacturadosYNoFacturadosReport(codigo, dominio);			
                    break;			
                case ALBARANES_DS_ALBARANES_NO_FACT :
                    screen = new Orathor.Reports.Interfaz.Albaranes.NoFacturadosReport(codigo, dominio);			
                    break;			
                case ANALISIS_COSTOS_DESV_CAP :
                    screen = new Orathor.Reports.Interfaz.Costos.DesviacionCapitulosReport(codigo, dominio);			
                    break;			
                case ANALISIS_COSTOS_DESV_DESC :
                    screen = new Orathor.Reports.Interfaz.Costos.DesviacionDescompuestosReport(codigo, dominio);			
                    break;			
                case ANALISIS_COSTOS_DESV_OBRAS :
                    screen = new Orathor.Reports.Interfaz.Costos.DesviacionObrasReport(codigo, dominio);			
                    break;			
                case CARTERA_PAGOS_EFECT_PEND_PAGO :
                    screen = new Orathor.Reports.Interfaz.Cartera.EfectosPendientesDePagoReport(codigo, dominio);			
                    break;			
                case CARTERA_PAGOS_PEND :
                    screen = new Orathor.Reports.Interfaz.Cartera.PagosPendientesReport(codigo, dominio);			
                    break;			
                case CARTERA_DOC_REMIT_PEND :
                    screen = new Orathor.Reports.Interfaz.Cartera.DocRemitidosPendientesReport(codigo, dominio);			
                    break;			
                case CARTERA_COBROS_PEND :
                    screen = new Orathor.Reports.Interfaz.Cartera.CobrosPendientesReport(codigo, dominio);			
                    break;			
                case CARTERA_COBROS_FACT_PEND :
                    screen = new Orathor.Reports.Interfaz.Cartera.FacturasPendientesReport(codigo, dominio);			
                    break;			
                case CARTERA_PAGOS_DOC_EMITIDOS :
                    screen = new Orathor.Reports.Interfaz.Cartera.DocEmitidosReport(codigo, dominio);			
                    break;			
                case COMUNES_AGENCIAS_BANCARIAS :
                    screen = new Orathor.Reports.Interfaz.Comunes.AgenciasBancariasReport(codigo, dominio);			
                    break;			
                case COMUNES_COD_POSTALES :
                    screen = new Orathor.Reports.Interfaz.Comunes.CodigosPostalesReport(codigo, dominio);			
                    break;			
                case COMUNES_DOMICI :
                    screen = new Orathor.Reports.Interfaz.Comunes.DomiciliacionesReport(codigo, dominio);			
                    break;			
                case COMUNES_F_PAGOS :
                    screen = new Orathor.Reports.Interfaz.Comunes.FormasDePagoReport(codigo, dominio);			
                    break;			
                case COMUNES_PROVINCIAS :
                    screen = new Orathor.Reports.Interfaz.Comunes.ProvinciasReport(codigo, dominio);			
                    break;			
                case COMUNES_TIMBRES :
                    screen = new Orathor.Reports.Interfaz.Comunes.TimbresReport(codigo, dominio);			
                    break;			
                case COMUNES_TIPOS_IVA :
                    screen = new Orathor.Reports.Interfaz.Comunes.TiposIvaReport(codigo, dominio);			
                    break;			
                case CONTABILIDAD_DS_EXTRACTO_MOV :
                    screen = new Orathor.Reports.Interfaz.Contabilidad.ExtractoMovimientosReport(codigo, dominio);			
                    break;			
                case CONTABILIDAD_DS_LISTADO_DIARIO_RM :
                    screen = new Orathor.Reports.Interfaz.Contabilidad.DiarioRmReport(codigo, dominio);			
                    break;			
                case LISTADO_FACT_REC :
                    screen = new Orathor.Reports.Interfaz.Facturas.RecibidasReport(codigo, dominio);			
                    break;			
                case LISTADO_FACT_EMIT :
                    screen = new Orathor.Reports.Interfaz.Facturas.EmitidasReport(codigo, dominio);			
                    break;			
                case FACTURACION_ALBARANES_DS_ESTRUCT_REP :
                    screen = new Orathor.Reports.Interfaz.Facturas.AlbaranesEstructuraReport(codigo, dominio);			
                    break;			
                case FACTURACION_ALBARANES_DS_REIMP_FACT :
                    screen = new Orathor.Reports.Interfaz.Facturas.AlbaranesReimprimirReport(codigo, dominio);			
                    break;			
                case FACTURACION_ALBARANES_VISTAS_PREV_FACT :
                    screen = new Orathor.Reports.Interfaz.Facturas.AlbaranesVistaPreviaReport(codigo, dominio);			
                    break;			
                case FACTURACION_ALBARANES_DS_VISTA_PREV_REP_FACT :
                    screen = new Orathor.Reports.Interfaz.Facturas.AlbaranesVistaPreviaRepetirReport(codigo, dominio);			
                    break;			
                // This case and the Facturas cases after it build classes with similar names in
                // one namespace. The constant picks the exact class, so similar names must not be
                // mixed up when cases are edited.
                case FACTURACION_ALBARANES_DS_ALB_NO_FACT_COMPRA :
                    screen = new Orathor.Reports.Interfaz.Facturas.AlbaranesNoFacturadosReport(codigo, dominio);			
                    break;			
                case FACTURAS_EMITIDAS :
                    screen = new Orathor.Reports.Interfaz.Facturas.FacturasEmitidasReport(codigo, dominio);			
                    break;			
                case FACTURAS_EMITIDAS_CENTROS_COSTOS :
                    screen = new Orathor.Reports.Interfaz.Facturas.FacturasEmitidasCentroCostosReport(codigo, dominio);			
                    break;			
                case FACTURAS_EMITIDAS_GESTION :
                    screen = new Orathor.Reports.Interfaz.Facturas.FacturasEmitidasGestionReport(codigo, dominio);			
                    break;			
                case FACTURAS_EMITIDAS_INMOVILIZADO :
                    screen = new Orathor.Reports.Interfaz.Facturas.FacturasEmitidasInmovilizadoReport(codigo, dominio);			
                    break;			
                case FACTURAS_EMITIDAS_MANUALES :
                    screen = new Orathor.Reports.Interfaz.Facturas.FacturasEmitidasManualesReport(codigo, dominio);			
                    break;			
                case FACTURAS_EMITIDAS_OBRA :
                    screen = new Orathor.Reports.Interfaz.Facturas.FacturasEmitidasObraReport(codigo, dominio);			
                    break;			
                case FACTURAS_EMITIDAS_PROMOCION :
                    screen = new Orathor.Reports.Interfaz.Facturas.FacturasEmitidasPromocionReport(codigo, dominio);			
                    break;			
                case IMPUTACION_COSTOS_TRAB_POR_EMP :
                    screen = new Orathor.Reports.Interfaz.Imputacion.CostosTrabajadoresPorEmpresasReport(codigo, dominio);			
                    break;			
                case IMPUTACION_COSTOS_PARTES_TRAB :
                    screen = new Orathor.Reports.Interfaz.Imputacion.CostosPartesTrabajadoresReport(codigo, dominio);			
                    break;			
                case IMPUTACION_COSTOS_FACT_DE_COMPRA :
                    screen = new Orathor.Reports.Interfaz.Imputacion.CostosFacturasDeComprasReport(codigo, dominio);			
                    break;			
                case IMPUTACION_COSTOS_STK_ART :
                    screen = new Orathor.Reports.Interfaz.Imputacion.CostosStockDeArticulosReport(codigo, dominio);			
                    break;			
                case RELACION_PEDIDOS_ALBARANES :
                    screen = new Orathor.Reports.Interfaz.Imputacion.RelacionPedidosAlbaranesReport(codigo, dominio);			
                    break;			
                case IMPUTACION_COSTOS_EMPRESAS :
                    screen = new Orathor.Reports.Interfaz.Imputacion.CostosEntreEmpresasReport(codigo, dominio);			
                    break;			
                case PEDIDOS_COMPRA :
                    // Builds a class from the Costos namespace, though PEDIDOS_COMPRA has no
                    // ANALISIS_COSTOS prefix.
                    screen = new Orathor.Reports.Interfaz.Costos.PedidosCompraReport(codigo, dominio);			
                    break;			
                case PAGARES_POR_DOMICI :
                    screen = new Orathor.Reports.Interfaz.Pagares.PagaresPorDomiciliacionReport(codigo, dominio);			
                    break;			
                case SEGURIDAD_LOGINS :
                    screen = new Orathor.Reports.Interfaz.Seguridad.LoginsReport(codigo, dominio);			
                    break;			
                case SEGURIDAD_ROLES :
                    screen = new Orathor.Reports.Interfaz.Seguridad.RolesReport(codigo, dominio);			
                    break;			
                case SEGURIDAD_PROGRAMAS :
                    screen = new Orathor.Reports.Interfaz.Seguridad.ProgramasReport(codigo, dominio);			
                    break;			
                case SEGURIDAD_USUARIOS :
                    screen = new Orathor.Reports.Interfaz.Seguridad.UsuariosReport(codigo, dominio);			
                    break;			
                case PRESUPUESTOS_OBRAS :
                    screen = new Orathor.Reports.Interfaz.Obras.PresupuestosObrasReport(codigo, dominio);			
                    break;			
                case LISTADO_EMPRESAS :
                    screen = new Orathor.Reports.Interfaz.Obras.ListadoEmpresasReport(codigo, dominio);			
                    break;			
                case TERCEROS_BANCOS :
                    screen = new Orathor.Reports.Interfaz.Terceros.BancosReport(codigo, dominio);			
                    break;			
                case TERCEROS_CLIENTES :
                    screen = new Orathor.Reports.Interfaz.Terceros.ClientesReport(codigo, dominio);			
                    break;			
                case TERCEROS_PROVEEDORES :
                    screen = new Orathor.Reports.Interfaz.Terceros.ProveedoresReport(codigo, dominio);			
                    break;			
                case RESERVAS_FACTURAR :
                    screen = new Orathor.Reports.Interfaz.Reservas.AFacturarReport(codigo, dominio);			
                    break;			
                case RESERVAS_NO_FACTURAR :
                    screen = new Orathor.Reports.Interfaz.Reservas.ANoFacturarReport(codigo, dominio);			
                    break;			
                case RESERVAS_NO_ACTIVAS :
                    screen = new Orathor.Reports.Interfaz.Reservas.NoActivasReport(codigo, dominio);			
                    break;			
                case ESTADO_PROD_PROM :
                    screen = new Orathor.Reports.Interfaz.Productos.EstadoProductosPromotoraReport(codigo, dominio);			
                    break;			
                case GESTIONES_CRM :
                    // The class built here, GestionesCRM, has no Report suffix, unlike
                    // ClientesCRMReport in the next case. Any edit must use the class name exactly
                    // as written.
                    screen = new Orathor.Reports.Interfaz.CRM.GestionesCRM(codigo, dominio);			
                    break;			
                case CLIENTES_CRM :
                    screen = new Orathor.Reports.Interfaz.CRM.ClientesCRMReport(codigo, dominio);			
                    break;			
                case HISTORICO_ING_ALQ :
                    screen = new Orathor.Reports.Interfaz.Productos.HistoricoIngresosAlquileresReport(codigo, dominio);			
                    break;			
                case INGRESO_ALQ_PROD :
                    screen = new Orathor.Reports.Interfaz.Productos.IngresosAlquileresProductoReport(codigo, dominio);			
                    break;			
                case IMPUTACION_COSTOS_PARTES_INMOVI :
                    // This class, like TotalesPresupuestos two cases below, is built from its
                    // plain name with no Report suffix.
                    screen = new Orathor.Reports.Interfaz.Imputacion.CostoPartesInMovilizados(codigo, dominio);			
                    break;			
                case TOTAL_PRESUPUESTOS_OBRAS :
                    screen = new Orathor.Reports.Interfaz.Obras.TotalesPresupuestos(codigo, dominio);			
                    break;			
                case INFORMACION_DE_RESERVA :
                    // INFORMACION_DE_RESERVA and PRODUCTOS_ANEXOS build classes from the Promotora
                    // namespace, while the Reservas constants above build classes from Reservas.
                    screen = new Orathor.Reports.Interfaz.Promotora.InformaciondeReservasReport(codigo, dominio);			
                    break;			
                case INMOVILIZADOS :
                    screen = new Orathor.Reports.Interfaz.Contabilidad.InmovilizadosReport(codigo, dominio);			
                    break;			
                case PRODUCTOS_ANEXOS :
                    screen = new Orathor.Reports.Interfaz.Promotora.ProductosAnexosReport(codigo, dominio);			
                    break;			
                case PLAN_CUENTAS :
                    screen = new Orathor.Reports.Interfaz.Contabilidad.PlanCuentasReport(codigo, dominio);			
                    break;			
                case INTERCAMBIO_ARTICULOS :
                    screen = new Orathor.Reports.Interfaz.Imputacion.IntercambioArticulosReport(codigo, dominio);			
                    break;			
                case MOVIMIENTO_ARTICULOSCC :
                    screen = new Orathor.Reports.Interfaz.Imputacion.MovimientoArticulosCCReport(codigo, dominio);			
                    break;			
                case STOCK_ARTICULOSCC :
                    screen = new Orathor.Reports.Interfaz.Imputacion.StockArticulosCCReport(codigo, dominio);			
                    break;			
                case ARTICULOS :
                    // These cases, from INTERCAMBIO_ARTICULOS down to INMOVILIZADO_TARIFAS, all
                    // build classes from the Imputacion namespace. Note that INMOVILIZADO_TARIFAS
                    // builds TarifaInmovilizadoReport, which reverses the order of the words in
                    // the constant.
                    screen = new Orathor.Reports.Interfaz.Imputacion.ArticulosReport(codigo, dominio);			
                    break;			
                case INMOVILIZADO_TARIFAS :
                    screen = new Orathor.Reports.Interfaz.Imputacion.TarifaInmovilizadoReport(codigo, dominio);			
                    break;			
                case ALBARANES_VENTA :
                    screen = new Orathor.Reports.Interfaz.GestionComercial.AlbaranesVentaReport(codigo, dominio);			
                    break;			
                case PAGOS_FACTURAS_COMPRA :
                    // The last case maps a Cartera screen. Any new report added to the list needs
                    // its own constant above and its own case here.
                    screen = new Orathor.Reports.Interfaz.Cartera.PagosFacturasCompraReport(codigo, dominio);			
                    break;			
			}	
			
            // The screen is either one built by a case or null when no case matched. The
            // null-named branch has already returned before this point.
            return screen;
        }
	}
}
