/*
 * Holds hierarchical identifier codes as string constants, with no logic. A top-level code such as
 * B05 is the prefix of its entries, and each further level adds two digits, so OBRAS_PRESUPUESTOS
 * "B050102" is B05, group 01, item 02. Every value is distinct. Being const, each value is
 * compiled into the code that reads it, so changing one means rebuilding those callers.
 */
namespace VelvoRia.Utils
{
    public class BCScreenId
    {
        /// <summary>
        /// Top-level codes have three characters, B plus two digits; every longer code below starts
        /// with one of them.
        /// </summary>
        public const string M_MI_BRICKCONTROL = "B01";
        public const string M_SEGURIDAD = "B02";
        public const string M_ENTIDADES = "B03";
        public const string M_CONFIGURACION = "B04";
        public const string M_OBRAS = "B05";
        public const string M_GASTOS_INGRESOS = "B06";
        public const string M_INFORMES = "B07";
        public const string M_AYUDA = "B08";

        public const string MBC_SUSCRIPCIONES = "B010101";
        public const string MBC_COMPRAR_BRICKPOINTS = "B010102";
        public const string MBC_DATOS_FACTURACION = "B010103";
        public const string MBC_FACTURAS = "B010104";
        public const string MBC_SUSCRIPCIONES_AVANZADA = "B010105";

        public const string SEG_MODIFICAR_USUARIO = "B020101";
        public const string SEG_USUARIOS = "B020102";
        public const string SEG_ROLES = "B020103";

        public const string ENT_EMPRESAS = "B030101";
        public const string ENT_CLIENTES = "B030102";
        public const string ENT_PROVEEDORES = "B030103";
        public const string ENT_TRABAJADORES = "B030201";
        public const string ENT_CATEGORIAS = "B030202";
        public const string ENT_CATEGORIAS_PRUEBA = "B030203";

        public const string CONFIG_MONEDAS = "B040101";
        public const string CONFIG_TIPO_CAMBIO = "B040102";
        public const string CONFIG_PAISES = "B040201";
        public const string CONFIG_FORMAS_PAGO = "B040202";
        public const string CONFIG_IVAS = "B040203";
        public const string CONFIG_UNID_MEDIDA = "B040204";
        public const string CONFIG_IDIOMAS = "B040205";

        public const string OBRAS_OBRAS = "B050101";
        public const string OBRAS_PRESUPUESTOS = "B050102";
        public const string OBRAS_AVANCE_OBRA = "B050103";
        public const string OBRAS_PROYECTOS = "B050104";
        /// <summary>
        /// CALCULO_RECURSOS lacks the OBRAS_ prefix, but its code B050105 sits in the same B0501
        /// group.
        /// </summary>
        public const string CALCULO_RECURSOS = "B050105";

        public const string GI_FACTURAS_COMPRA = "B060101";
        /// <summary>
        /// GI_FACTURAS_COMPRA_NUEVA ends in 03 and GI_PARTES_TRABAJO in 02, so declaration order
        /// does not follow code order.
        /// </summary>
        public const string GI_FACTURAS_COMPRA_NUEVA = "B060103";
        public const string GI_PARTES_TRABAJO = "B060102";
        public const string GI_FACTURAS_VENTA = "B060201";
        public const string GI_CERTIFICACION = "B060202";

        public const string INF_EMPRESAS = "B070101";
        public const string INF_CLIENTES = "B070102";
        public const string INF_PROVEEDORES = "B070103";
        public const string INF_TRABAJADORES = "B070104";
        public const string INF_SEG_USUARIOS = "B070201";
        public const string INF_SEG_ROLES = "B070202";
        public const string INF_TIPOS_DE_CAMBIO = "B070301";
        public const string INF_ANALISIS_COSTOS = "B070401";
        public const string INF_CERTIFICACION_PENDIENTE = "B070402";
        public const string INF_COMPARATIVO_PRESUPUESTOS = "B070403";
        public const string INF_SALDOS_GESTION = "B070501";

        /// <summary>
        /// These four codes have nine characters, one level deeper than their neighbours: B070601
        /// and B070602 are groups inside B0706, which has no constant of its own here.
        /// </summary>
        public const string INF_FACTURAS_COMPRA = "B07060101";
        public const string INF_PARTES_TRABAJO = "B07060102";
        public const string INF_DISTRIBUCION_GASTO = "B07060103";
        public const string INF_FACTURAS_VENTA = "B07060201";
        public const string INF_COBROS = "B070701";
        public const string INF_PAGOS = "B070702";
        public const string INF_TESORERIA = "B070703";

        /// <summary>
        /// Despite the INF_ prefix, everything from here down sits under M_AYUDA's B08 rather than
        /// under M_INFORMES's B07.
        /// </summary>
        public const string INF_ESP_INICIO_RAPIDO = "B080101";
        public const string INF_ESP_GUIA_USUARIO = "B080102";
        public const string INF_ESP_GUIA_PROCESOS = "B080103";
        public const string INF_ING_INICIO_RAPIDO = "B080201";
        public const string INF_ING_GUIA_USUARIO = "B080202";
        public const string INF_ING_GUIA_PROCESOS = "B080203";
        public const string INF_CONSULTAS_SILVER = "B080301";
        public const string INF_CONSULTAS_GOLD = "B080302";
        public const string INF_SUGERENCIAS = "B080303";
        public const string INF_EJEMPLOS_PRUEBA_GMD = "B080403";
        public const string INF_EJEMPLOS_VALIDACIONES = "B080404";
    }
}
