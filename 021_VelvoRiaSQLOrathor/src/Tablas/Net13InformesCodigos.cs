/*
 * Holds the fixed identifiers the program attaches to its own reports: a domain string, a
 * display-mode string and, for each report, a class whose only member is a long CODINFORME
 * constant. Nothing here runs; callers read the values through the class name, so
 * TercerosClientes.CODINFORME gives 16. The report classes do not depend on one another, so the
 * numbering is kept only by hand, and each code must stay distinct from every other code listed
 * here.
 */
namespace VelvoRia.Data
{
    /// <summary>
    /// Domain under which the program's own reports are stored in Net13Informes (the text of
    /// Enumerados.DominioInformeBIR.Orathor, the value the report generator reads back).
    /// </summary>
    public class DominiosInformes
    {
        /// <summary>
        /// As a const, this text is copied into each assembly that reads it when that assembly is
        /// built, so a change here reaches another assembly only after that assembly is rebuilt;
        /// the same holds for each CODINFORME below.
        /// </summary>
        public const string DOMINIO_ORATHOR = "Orathor";
    }

    /// <summary>
    /// Display modes stored in Net13Informes.Visualizacion, as the report generator writes them.
    /// </summary>
    public class Visualizaciones
    {
        public const string GRID = "Grid";
    }

    // Fixed report codes of the program's reports: each is the code its node carries in the
    // report tree that Net13ArbolInformes.RellenarPorDefecto builds.
    public class ComunesAgenciasBancarias { public const long CODINFORME = 1; }
    public class ComunesCodigosPostales { public const long CODINFORME = 2; }
    public class ComunesDomiciliaciones { public const long CODINFORME = 3; }
    public class ComunesFormasDePago { public const long CODINFORME = 4; }
    public class ComunesProvincias { public const long CODINFORME = 5; }
    public class ComunesTimbres { public const long CODINFORME = 6; }
    public class ComunesTiposIVA { public const long CODINFORME = 7; }
    public class ContabilidadDsExtractoMovimientos { public const long CODINFORME = 8; }
    public class ContabilidadDsListadoDiarioRM { public const long CODINFORME = 9; }
    public class ImputacionCostosTrabajadoresPorEmpresas { public const long CODINFORME = 10; }
    /// <summary>
    /// The numbering skips 11: no class here carries that code.
    /// </summary>
    public class SeguridadLogins { public const long CODINFORME = 12; }
    public class SeguridadRoles { public const long CODINFORME = 13; }
    public class SeguridadUsuarios { public const long CODINFORME = 14; }
    public class TercerosBancos { public const long CODINFORME = 15; }
    public class TercerosClientes { public const long CODINFORME = 16; }
    public class TercerosProveedores { public const long CODINFORME = 17; }
    public class ImputacionCostosPartesTrabajadores { public const long CODINFORME = 18; }
    public class ImputacionCostosFacturasDeCompras { public const long CODINFORME = 19; }
    public class ImputacionCostosStockDeArticulos { public const long CODINFORME = 20; }
    public class PagaresDsPagaresPorDomiciliacion { public const long CODINFORME = 21; }
    public class PagosCarteraPagosEfectosPendientesDePago { public const long CODINFORME = 22; }
    public class PagosCarteraPagosPendientes { public const long CODINFORME = 23; }
    public class PagosCarteraDocRemitidosPendientes { public const long CODINFORME = 24; }
    public class PagosCarteraCobrosPendientes { public const long CODINFORME = 25; }
    public class ReservasAFacturar { public const long CODINFORME = 26; }
    public class ReservasANoFacturar { public const long CODINFORME = 27; }
    public class ReservasNoActivas { public const long CODINFORME = 28; }
    public class CarteraCobrosFactPendientes { public const long CODINFORME = 29; }
    public class RelacionPedidosAlbaranes { public const long CODINFORME = 30; }
    public class ListadoFacturasRecibidas { public const long CODINFORME = 31; }
    public class ListadoFacturasEmitidas { public const long CODINFORME = 32; }
    public class EstadoProductosPromotora { public const long CODINFORME = 33; }
    public class ImputacionDeCostosEntreEmpresas { public const long CODINFORME = 34; }
    public class PedidosDeCompra { public const long CODINFORME = 35; }
    /// <summary>
    /// The numbering skips 36 to 50 and resumes at 51, so a new report needs a number that none of
    /// these classes already holds.
    /// </summary>
    public class HistoricoIngresosAlquileres { public const long CODINFORME = 51; }
    public class IngresosAlquileresProducto { public const long CODINFORME = 52; }
    public class ImputacionCostoPartesInMovilizados { public const long CODINFORME = 53; }
    public class TotalesPresupuestos { public const long CODINFORME = 54; }
    public class InformaciondeReservas { public const long CODINFORME = 55; }
}
