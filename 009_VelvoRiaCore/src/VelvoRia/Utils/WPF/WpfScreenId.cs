/*
 * Holds screen code constants and pairs a module code with a screen code into one identifier. An
 * instance keeps the two strings given to its constructor, or "00" and "000000" by default, and
 * getScreenId joins them with a hyphen. The constants are plain strings. Most codes begin with one
 * of the M_ module codes, and the nine-character codes extend a seven-character form code by two
 * digits. Because they are const, their values are copied into every assembly that uses them, so
 * changing one requires rebuilding those assemblies.
 */
namespace VelvoRia.Utils.WPF
{
    /// <summary>
    /// No member writes modulo or screen outside the constructors, so an instance does not change
    /// after it is built.
    /// </summary>
    public class WpfScreenId
    {
        #region Public Enums............................................................................

        /// <summary>
        /// Members number from 0 in declaration order, eNombre 0 through eTecla 3, so reordering
        /// them changes the numbers callers receive.
        /// </summary>
        public enum eDatosItemsHome
        {
            eNombre = 0,
            eID,
            eImagen,
            eTecla
        }

        #endregion Public Enums//.......................................................................

        /// <summary>
        /// Both constructors assign these fields, so the empty-string initializers never survive
        /// construction.
        /// </summary>
        private string modulo = string.Empty;
        private string screen = string.Empty;

        #region Public Defines..........................................................................

        /// <summary>
        /// Eight three-character module codes, B01 to B08; every FORM constant further down starts
        /// with one of these.
        /// </summary>
        public const string M_HOME = "B01";
        public const string M_MI_BRICKCONTROL = "B02";
        public const string M_SEGURIDAD = "B03";
        public const string M_CONFIGURACION = "B04";
        public const string M_OBRAS = "B05";
        public const string M_GASTOS = "B06";
        public const string M_INFORMES = "B07";
        public const string M_AYUDA = "B08";

        /// <summary>
        /// Two-character codes, shorter than and unlike the B-prefixed codes elsewhere in this
        /// class.
        /// </summary>
        public const string CONFIG_PANTALLA = "90";
        public const string CARGA_DATOS = "91";
        public const string SAP = "92";
        public const string DYNAMICS = "93";
        public const string ORACLE = "94";
        public const string PEOPLE_SOFT = "95";
        public const string JDEDWARDS = "96";
        
        /// <summary>
        /// Nine-character codes; each starts with B04 like M_CONFIGURACION and extends a
        /// seven-character form code below. For example, B04050101 extends CONF_VARIOS_PAIS_FORM's
        /// B040501.
        /// </summary>
        public const string CONF_VARIOS_PAIS_PAIS_FORM = "B04050101";
        public const string CONF_VARIOS_PAIS_PROVINCIA_FORM = "B04050102";
        public const string CONF_VARIOS_PAIS_CODIGOP_FORM = "B04050103";
        public const string CONF_MONEDAS_TIPOCAMBIO_FORM = "B04040101";
        public const string CONF_VARIOS_FORMA_PAGO_FORMA_PAGOVTO_FORM = "B04050201";
        public const string CONF_CLIENTES_CLIENTES_FORM = "B04020101";
        public const string CONF_PROOVEDORES_PROOVEDORES_FORM = "B04020201";

        /// <summary>
        /// All eight extend GI_GASTOS_FACTURAS_FORM's B060101 with a two-digit suffix from 01 to
        /// 08.
        /// </summary>
        public const string GI_GASTOS_FACTURAS_FACTURAS_FORM = "B06010101";
        public const string GI_GASTOS_FACTURAS_BUSQUEDA_CPOSTAL_FORM = "B06010102";
        public const string GI_GASTOS_FACTURAS_BUSQUEDA_EMPRESA_FORM = "B06010103";
        public const string GI_GASTOS_FACTURAS_BUSQUEDA_FORMAPAGO_FORM = "B06010104";
        public const string GI_GASTOS_FACTURAS_BUSQUEDA_PROVEEDOR_FORM = "B06010105";
        public const string GI_GASTOS_FACTURAS_BUSQUEDA_TIPOIVA_FORM = "B06010106";
        public const string GI_GASTOS_FACTURAS_BUSQUEDA_TRABAJADOR_FORM = "B06010107";
        public const string GI_GASTOS_FACTURAS_BUSQUEDA_MONEDA_FORM = "B06010108";
        
        /// <summary>
        /// The four _DEFAULT codes start with B9900; every other H_ code in this class starts with
        /// B0101.
        /// </summary>
        public const string H_AGREGAR_DEFAULT = "B990001";
        public const string H_BORRAR_DEFAULT = "B990002";
        public const string H_GUARDAR_DEFAULT = "B990003";
        public const string H_ACTUALIZAR_DEFAULT = "B990004";
        public const string H_PAIS_BUSCAR = "B010101";
        public const string H_PAIS_CONFIGURAR = "B010102";
        public const string H_PAIS_GUARDAR = "B010103";
        public const string H_PROVINCIAS_ATRAS = "B010105";
        public const string H_PROVINCIAS_BUSCAR = "B010106";
        public const string H_PROVINCIAS_CONFIGURAR = "B010107";
        public const string H_PROVINCIAS_GUARDAR = "B010108";
        public const string H_CPOSTAL_ATRAS = "B010110";
        public const string H_CPOSTAL_BUSCAR = "B010111";
        public const string H_CPOSTAL_CONFIGURAR = "B010112";
        public const string H_CPOSTAL_GUARDAR = "B0101013";
        public const string H_IDIOMAS_BUSCAR = "B010115";
        public const string H_IDIOMAS_CONFIGURAR = "B010116";
        public const string H_IDIOMAS_GUARDAR = "B010117";
        public const string H_IVA_BUSCAR = "B010118";
        public const string H_IVA_CONFIGURAR = "B010119";
        public const string H_IVA_GUARDAR = "B010120";
        public const string H_CLIENTES_BUSCAR = "B010121";
        /// <summary>
        /// Declared before H_CLIENTES_AGREGAR yet given the higher code, B010123; declaration order
        /// is not value order.
        /// </summary>
        public const string H_CLIENTES_GUARDAR = "B010123";
        public const string H_CLIENTES_AGREGAR = "B010122";
        public const string H_PROOVEDORES_BUSCAR = "B010124";
        public const string H_PROOVEDORES_GUARDAR = "B010126";
        public const string H_PROOVEDORES_AGREGAR = "B010125";
        public const string H_IDIOMAS_TRAD_BUSCAR = "B010127";
        public const string H_IDIOMAS_TRAD_CONFIGURAR = "B010128";
        public const string H_IDIOMAS_TRAD_GUARDAR = "B010129";
        public const string H_ROLES_BUSCAR = "B010130";
        public const string H_ROLES_CONFIGURAR = "B010131";
        public const string H_ROLES_GUARDAR = "B010132";
        public const string H_CATEGORIAS_BUSCAR = "B010133";
        public const string H_CATEGORIAS_CONFIGURAR = "B010134";
        public const string H_CATEGORIAS_GUARDAR = "B010135";
        public const string H_CARGA_DATOS_BUSCAR = "B010136";
        public const string H_CARGA_DATOS_GUARDAR = "B010137";
        public const string H_MONEDAS_BUSCAR = "B010138";
        public const string H_MONEDAS_GUARDAR = "B010139";
        public const string H_MONEDAS_TIPOCAMBIO_ATRAS = "B010144";
        public const string H_MONEDAS_TIPOCAMBIO_BUSCAR = "B010145";
        public const string H_MONEDAS_TIPOCAMBIO_GUARDAR = "B010146";
        /// <summary>
        /// Not the same constant as H_MONEDAS_TIPOCAMBIO_BUSCAR above: the names differ by an
        /// underscore, and the codes differ, B010147 against B010145.
        /// </summary>
        public const string H_MONEDAS_TIPO_CAMBIO_BUSCAR = "B010147";
        public const string H_MONEDAS_TIPO_CAMBIO_GUARDAR = "B010148";
        public const string H_UNID_MEDIDA_BUSCAR = "B010149";
        public const string H_UNID_MEDIDA_GUARDAR = "B010150";
        public const string H_USUARIOS_BUSCAR = "B010151";
        public const string H_USUARIOS_GUARDAR = "B010152";

        /// <summary>
        /// Four codes extending SEG_USUARIOS_FORM's B030102, followed by H_USUARIO_ codes that
        /// continue the B0101 numbering from B010153 to B010161.
        /// </summary>
        public const string SEG_USUARIOS_USUARIOS_FORM = "B03010201";
        public const string SEG_USUARIOS_ROLES_FORM = "B03010202";
        public const string SEG_USUARIOS_EMPRESAS_FORM = "B03010203";
        public const string SEG_USUARIOS_OBRAS_FORM = "B03010204";
        public const string H_USUARIO_ROLES_ATRAS = "B010153";
        public const string H_USUARIO_ROLES_BUSCAR = "B010154";
        public const string H_USUARIO_ROLES_GUARDAR = "B010155";
        public const string H_USUARIO_OBRAS_ATRAS = "B010156";
        public const string H_USUARIO_OBRAS_BUSCAR = "B010157";
        public const string H_USUARIO_OBRAS_GUARDAR = "B010158";
        public const string H_USUARIO_EMPRESAS_ATRAS = "B010159";
        public const string H_USUARIO_EMPRESAS_BUSCAR = "B010160";
        public const string H_USUARIO_EMPRESAS_GUARDAR = "B010161";

        /// <summary>
        /// These run from B010162 to B010170 in declaration order and continue straight into the
        /// B010171 group below.
        /// </summary>
        public const string H_FORMA_DE_PAGO_BUSCAR = "B010162";
        public const string H_FORMA_DE_PAGO_GUARDAR = "B010163";
        public const string H_FORMA_DE_PAGOVTO_BUSCAR = "B010164";
        public const string H_FORMA_DE_PAGOVTO_GUARDAR = "B010165";
        public const string H_FORMA_DE_PAGOVTO_ATRAS = "B010166";
        public const string H_MODIF_USUARIO_BUSCAR = "B010167";
        public const string H_MODIF_USUARIO_GUARDAR = "B010168";
        public const string H_OBRAS_BUSCAR = "B010169";
        public const string H_OBRAS_AGREGAR = "B010170";

        public const string H_FACTURAS_GASTOS_BUSCAR = "B010171";
        public const string H_FACTURAS_GASTOS_AGREGAR = "B010172";
        public const string H_FACTURAS_GASTOS_GUARDAR = "B010173";

        /// <summary>
        /// Codes B010174 to B010178; the group after this one jumps to B010186.
        /// </summary>
        public const string H_SUSCRIPCIONES_BUSCAR = "B010174";
        public const string H_SUSCRIPCIONES_NUEVA = "B010175";
        public const string H_SUSCRIPCIONES_MODIFICAR = "B010176";
        public const string H_SUSCRIPCIONES_NUEVA_OK = "B010177";
        public const string H_SUSCRIPCIONES_MODIFICAR_OK = "B010178";

        /// <summary>
        /// These take B010186 to B010192, although they are declared before the group that uses
        /// B010179 to B010185.
        /// </summary>
        public const string H_SUSCRIPCIONES_SALDO_OK = "B010186";
        public const string H_SUSCRIPCIONES_SALDO_CANCEL = "B010187";
        public const string H_COMPRAR_BPOINTS_OK = "B010188";
        public const string H_BPOINTSCOMPRADOS_BUSCAR = "B010189";
        public const string H_DATOSFACTURACION_SUSCR_BUSCAR = "B010190";
        public const string H_DATOSFACTURACION_SUSCR_GUARDAR = "B010191";
        public const string H_FACTURAS_SUSCR_BUSCAR = "B010192";

        /// <summary>
        /// Seven consecutive codes, B010179 to B010185, filling the gap left between the two groups
        /// above.
        /// </summary>
        public const string H_BUSQUEDA_CPOSTAL_BUSCAR = "B010179";
        public const string H_BUSQUEDA_EMPRESA_BUSCAR = "B010180";
        public const string H_BUSQUEDA_FORMAPAGO_BUSCAR = "B010181";
        public const string H_BUSQUEDA_PROVEEDOR_BUSCAR = "B010182";
        public const string H_BUSQUEDA_TIPOIVA_BUSCAR = "B010183";
        public const string H_BUSQUEDA_TRABAJADOR_BUSCAR = "B010184";
        public const string H_BUSQUEDA_MONEDA_BUSCAR = "B010185";
        

        /// <summary>
        /// Form codes under B02, in two runs, B0201 and B0202.
        /// </summary>
        public const string MBC_SUSCRIPCIONES_FORM = "B020101";
        public const string MBC_COMPRAR_BRICKPOINTS_FORM = "B020102";
        public const string MBC_NUEVA_SUSCRIPCION_FORM = "B020103";
        public const string MBC_MODIFICAR_SUSCRIPCION_FORM = "B020104";

        public const string MBC_DATOS_FACTURACION_FORM = "B020201";
        public const string MBC_FACTURAS_FORM = "B020202";
        public const string MBC_BRICKPOINTS_COMPRADOS_FORM = "B020203";
        public const string MBC_SALDO_MODIF_FORM = "B020204";

        /// <summary>
        /// Four codes under B0301, separate from the nine-character SEG_USUARIOS_ codes above that
        /// extend B030102.
        /// </summary>
        public const string SEG_MODIF_USUARIO_FORM = "B030101";
        public const string SEG_USUARIOS_FORM = "B030102";
        public const string SEG_ROLES_FORM = "B030103";
        public const string SEG_USUARIOS2_FORM = "B030104";
              
        /// <summary>
        /// Form codes under B04; the nine-character CONF_ codes above each extend one of these.
        /// </summary>
        public const string CONF_EMPRESAS_FORM = "B040101";
        public const string CONF_CLIENTES_FORM = "B040201";
        public const string CONF_PROOVEDORES_FORM = "B040202";
        public const string CONF_TRABAJADORES_FORM = "B040301";
        public const string CONF_TRABAJADORES_CATEGORIAS_FORM = "B040302";
        public const string CONF_MONEDAS_FORM = "B040401";
        /// <summary>
        /// Differs from CONF_MONEDAS_TIPOCAMBIO_FORM above only by an underscore in the name, but
        /// has its own code, B040402 against B04040101.
        /// </summary>
        public const string CONF_MONEDAS_TIPO_CAMBIO_FORM = "B040402";
        public const string CONF_VARIOS_PAIS_FORM = "B040501";
        public const string CONF_VARIOS_FORMA_PAGO_FORM = "B040502";      
        public const string CONF_VARIOS_IVA_FORM = "B040503";      
        public const string CONF_VARIOS_UNID_MEDIDA_FORM = "B040504";      
        public const string CONF_IDIOMAS_FORM = "B040601";
        public const string CONF_IDIOMAS_TRAD_FORM = "B040602";
              
        /// <summary>
        /// The codes under B05, B06, B07 and B08 below follow the same seven-character form for the
        /// remaining modules.
        /// </summary>
        public const string OBR_OBRAS_FORM = "B050101";
        public const string OBR_PRESUPUESTOS_FORM = "B050201";
        public const string OBR_MEDICIONES_PROD_FORM = "B050301";
        public const string OBR_MEDICIONES_CERTIF_FORM = "B050302";
        
        public const string GI_GASTOS_FACTURAS_FORM = "B060101";
        public const string GI_GASTOS_PARTES_TRABAJO_FORM = "B060102";
        public const string GI_INGRESOS_FACTURAS_FORM = "B060201";

        public const string INF_USUARIOS_FORM = "B070101";
        public const string INF_ROLES_FORM = "B070102";
        public const string INF_CLIENTES_FORM = "B070201";
        public const string INF_PROOVEDORES_FORM = "B070202";
        public const string INF_EMPRESAS_FORM = "B070203";
        public const string INF_TRABAJADORES_FORM = "B070204";
        public const string INF_TIPOS_DE_CAMBIO_FORM = "B070205";
        public const string INF_ANALISIS_COSTOS_FORM = "B070301";
        public const string INF_SALDOS_GESTION_FORM = "B070302";
        public const string INF_FACT_GASTOS_FORM = "B070401";
        public const string INF_FACT_INGRESOS_FORM = "B070402";
        public const string INF_PARTES_TRABAJO_FORM = "B070403";

        public const string HLP_AYUDA_FORM = "B080101";
        public const string HLP_SOPORTE_FORM = "B080201";
        
        #endregion Public Defines//......................................................................

        #region Constructors............................................................................

        /// <summary>
        /// With this default, getScreenId returns "00-000000".
        /// </summary>
        public WpfScreenId()
        {
            this.modulo = "00";
            this.screen = "000000";
        }

        /// <summary>
        /// Stores both strings as given, with no check on length or format; a null stays null until
        /// getScreenId concatenates it.
        /// </summary>
        public WpfScreenId(string modulo, string screen)
        {
            this.modulo = modulo;
            this.screen = screen;
        }

        #endregion Constructors//........................................................................

        #region Public Methods..........................................................................

        /// <summary>
        /// Concatenates module, hyphen and screen: modulo "B04" with screen "040101" gives
        /// "B04-040101". String concatenation treats a null part as empty, so (null, "X") gives
        /// "-X".
        /// </summary>
        public string getScreenId()
        {
            return this.modulo + "-" + this.screen;
        }

        #endregion Public Methods//......................................................................
    }
}
