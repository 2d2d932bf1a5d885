/*
 * Holds a catalogue of string codes: two-character module codes, and longer screen codes whose
 * first two digits repeat a module code, next to a small value object that pairs one module code
 * with one screen code. An instance formats its pair as module-hyphen-screen through getScreenId,
 * or in brackets through ToString, and the default constructor supplies "00" and "000000".
 * getListaScreenId reads the public string constants back by reflection, drops those of two
 * characters or fewer so only screen codes remain, and returns each as a two-element array holding
 * the code twice. Nothing ties an instance's pair to the constants.
 */
using System;
using System.Collections;
using System.Reflection;

namespace VelvoRia.WinForms.Util {

    /// <summary>
    /// Serves two roles at once: the const codes are reachable as ScreenId.X with no instance,
    /// while an instance carries one module/screen pair. getListaScreenId is an instance method
    /// even though it reads only the constants, so getting the list needs some instance first, for
    /// example new ScreenId().
    /// </summary>
    public class ScreenId {
        /// <summary>
        /// Module half of the pair, written before the hyphen by getScreenId and ToString. Both
        /// constructors assign it, so its empty-string initializer never survives construction. The
        /// argument is stored without checking that it equals one of the M_ codes.
        /// </summary>
        private string modulo = string.Empty;
        
        /// <summary>
        /// Screen half of the pair, written after the hyphen. Because it is private,
        /// Type.GetFields() does not return it by default, so the reflection scan in
        /// getListaScreenId never reads it or modulo, only the public constants.
        /// </summary>
        private string screen = string.Empty;

        /// <summary>
        /// Module codes run from "01" to "15" with none skipped, and each is exactly two characters
        /// long. That length keeps them out of getListaScreenId: its Length &gt; 2 test rejects
        /// every M_ value, so only screen codes reach the returned list.
        /// </summary>
        public const string M_SEGURIDAD = "01";
        public const string M_COMUNES = "02";
        public const string M_TERCEROS = "03";
        public const string M_CONTABILIDAD = "04";
        public const string M_CARTERA = "05";
        public const string M_FACTURACION = "06";
        public const string M_IMPUTACION_COSTOS = "07";
        public const string M_PROMOTORA = "08";
        public const string M_PRESUP_PROMOTORA = "09";
        /// <summary>
        /// From here the module codes no longer start with "0", but they stay two characters long
        /// and are still excluded by the Length &gt; 2 filter. The GES_ screen codes below start
        /// with "10" in the same way, e.g. "1000001".
        /// </summary>
        public const string M_GESTION = "10";
        public const string M_GESTION_COMERCIAL = "11";
        public const string M_PRESUP_OBRA = "12";
        /// <summary>
        /// The INF_ screen codes carry this "13" prefix followed by four digits, which makes them
        /// six characters long instead of the seven used by most other modules, e.g. "130018".
        /// </summary>
        public const string M_INFORMES = "13";
        /// <summary>
        /// Screen codes under this prefix come in two lengths: CRM_CLIENTES through
        /// CRM_INFORME_CLIENTES use six characters, "140001" to "140017", while the last two CRM_
        /// constants use seven.
        /// </summary>
        public const string M_CRM = "14";
        /// <summary>
        /// Last module code. The WF_ screen codes repeat its two digits at their start, e.g.
        /// WF_WORKFLOW_DESIGNER is "1500001".
        /// </summary>
        public const string M_WORKFLOW = "15";

        // SEGURIDAD
        public const string SEG_ENCRYPT_CONFIG_FORM = "0100001";
        /// <summary>
        /// SEG_ values run without gaps from "0100001" to "0100014": the "01" of M_SEGURIDAD
        /// followed by a five-digit running number. Nothing in the class rejects a repeated value,
        /// so a new code must be checked by hand against every existing constant.
        /// </summary>
        public const string SEG_NIVEL_PERMISOS = "0100002";
        public const string SEG_GRUPOS = "0100003";
        public const string SEG_CENTRO_COSTOS_PERMITIDOS = "0100004";
        public const string SEG_EMPRESAS_PERMITIDAS = "0100005";
        public const string SEG_OBRAS_PERMITIDAS= "0100006";
        public const string SEG_PROMOCIONES_PERMITIDAS = "0100007";
        public const string SEG_SEGURIDAD_CRM = "0100008";
        public const string SEG_USUARIOS = "0100009";
        public const string SEG_ECHAR_USUARIOS = "0100010";
        public const string SEG_LISTADO_USUARIOS = "0100011";
        public const string SEG_LISTADO_LOGINS = "0100012";
        public const string SEG_ROLES_BOUNDFORM = "0100013";
        public const string SEG_ROL_EDIT_FORM = "0100014";


        //COMUNES
        public const string COM_PLANTILLAS_WORD_BOUNDFORM = "0200084";
        /// <summary>
        /// COM_ values begin at "0200084", not "0200001". Gaps like this change nothing here,
        /// because the class only stores and lists the codes and never uses one as an index or a
        /// count.
        /// </summary>
        public const string COM_SELECCION_PLANTILLAS_FORM = "0200085";
        public const string COM_SEPARADOR_DECIMALES_FORM = "0200086";
        public const string COM_VER_CAMPOS_PLANTILLAS_FORM = "0200087";
        public const string COM_ACM_SUBVENCION_ALQUILERES_FORM = "0200088";
        public const string COM_AGENCIAS_BANCARIAS_FORM = "0200089";
        public const string COM_CODIGOPOSTAL_INITIAL_FORM = "0200090";
        public const string COM_DELEGACIONES_FORM = "0200091";
        public const string COM_DOMICILIACIONES_FORM = "0200092";
        public const string COM_RANGOS_DOCUMENTOS_FORM = "0200093";
        public const string COM_FORMA_DE_PAGO_FORM = "0200094";
        public const string COM_PAISES_FORM = "0200095";
        public const string COM_PROVINCIAS_FORM = "0200096";
        public const string COM_RETENCIONES_FORM = "0200097";
        public const string COM_TABLA_IPC_FORM = "0200098";
        public const string COM_ABC_CAMBIO_IBI_FORM = "0200099";
        public const string COM_TABLA_TIMBRES_FORM = "0200100";
        public const string COM_TIPOS_DE_IVA_FORM = "0200101";
        public const string COM_ZONAS_TRIBUTARIAS_FORM = "0200102";
        /// <summary>
        /// Numbering jumps from "0200102" to "0200112", so the nine values "0200103" to "0200111"
        /// are not used in this class. A value that no constant declares simply has no entry in
        /// getListaScreenId's result.
        /// </summary>
        public const string COM_MODELOS_IMPRESION = "0200112";
        public const string COM_LISTADO_PROVINCIAS = "0200113";
        public const string COM_LISTADO_COD_POSTALES = "0200114";
        public const string COM_LISTADO_AGENCIAS_BANCARIAS = "0200115";
        public const string COM_LISTADO_TIPOS_IVA = "0200116";
        public const string COM_LISTADO_DOMICILIACIONES = "0200117";
        public const string COM_LISTADO_TABLA_TIMBRES = "0200118";
        public const string COM_LISTADO_FORMAS_PAGO = "0200119";
        //Intereses Demora //
        public const string COM_HISTORICO_DE_INTERESES = "0200120";
        /// <summary>
        /// The run that starts above at "0200112" continues one apart to "0200128". "0200129" is
        /// then skipped, and the next COM_ value, under the second COMUNES heading, is "0200130".
        /// </summary>
        public const string COM_TIMBRE_EDIT_FORM = "0200121";
        public const string COM_PAISES_EDIT_FORM = "0200122";
        public const string COM_PROVINCIA_EDIT_FORM = "0200123";
        public const string COM_IVAS_EDIT_FORM = "0200124";
        public const string COM_IVAS_FORM = "0200125";
        public const string COM_DELEGACIONES_EDIT_FORM = "0200126";
        public const string COM_DELEGACIONES_INITIAL_FORM = "0200127";
        public const string COM_DOMICILIACIONES_EDIT_FORM = "0200128";

        //COMUNES
        public const string COM_CODIGOPOSTAL_EDIT_FORM = "0200130";
        /// <summary>
        /// This group carries the "02" sequence on from "0200130" to "0200144" with no repeats, so
        /// the two COMUNES headings split one module's codes, not two modules.
        /// </summary>
        public const string COM_FORMA_DE_PAGO_INITIAL_FORM = "0200131";
        public const string COM_FORMA_DE_PAGO_EDIT_FORM = "0200132";
        public const string COM_REGIONALIZACION_FORM = "0200133";
        public const string COM_REGIONALIZACION_EDIT_FORM = "0200134";
        public const string COM_IDIOMA_FORM = "0200135";
        public const string COM_IDIOMA_EDIT_FORM = "0200136";
        public const string COM_AGENCIAS_BANCARIAS_BOUNDFORM = "0200137";

        public const string COM_MONEDAS_BOUNDFORM = "0200138";
        public const string COM_MONEDAS_CONFIGURACION_BOUNDFORM = "0200139";
        public const string COM_TIPOCAMBIO_BOUNDFORM = "0200140";

        public const string COM_UNIDADES_MEDIDA = "0200141";
        public const string COM_EMPRESA_FORM = "0200142";

        public const string COM_TIPOARCHIVO_BOUNDFORM = "0200143";
        public const string COM_IMPRESION_PLANTILLAS_BOUNDFORM = "0200144";


        //TERCEROS
        public const string TER_CLIENTES_ZALVOVEX = "0300001";
        public const string TER_TIPOS_CUALIFICACION = "0300002";
        public const string TER_ARTICULOS_DELEGACION = "0300003";

        public const string TER_BANCOS_TERCEROS = "0300004";
        public const string TER_CLIENTES_TERCEROS = "0300005";
        public const string TER_PROVEEDORES = "0300006";

        /// <summary>
        /// TER_ values jump from "0300006" to "0300016", leaving "0300007" to "0300015" unused.
        /// From here the run is unbroken through "0300026", so the next free TER_ value after it is
        /// "0300027".
        /// </summary>
        public const string TER_ANALISIS_CIF_NIF = "0300016";
        public const string TER_COMPROBACION_DATOS = "0300017";
        public const string TER_LISTADOS_CLIENTES = "0300018";
        public const string TER_LISTADOS_PROVEEDORES = "0300019";
        public const string TER_LISTADOS_BANCOS = "0300020";
        public const string TER_BUSQUEDA_EMPRESAS = "0300021";

        public const string TER_TIPOS_LICENCIAS = "0300022";
        public const string TER_PROVEEDORES_ANTERIOR = "0300023";
        public const string TER_CLIENTES_TERCEROS_ANTERIOR = "0300024";
        public const string TER_COPIAR_ARTICULOS = "0300025";
        public const string TER_APLICAR_DESCUENTO_ART = "0300026";


        //CONTABILIDAD
      
        public const string CON_INDICES_DE_CONTROL_FORM             = "0400103";
        /// <summary>
        /// These five CON_ codes, "0400103" to "0400107", form a run separate from the larger CON_
        /// run that starts at "0400117" under the next heading. "0400108" to "0400116" are unused.
        /// </summary>
        public const string CON_COPIA_ASIENTOS_FORM                 = "0400104";
        public const string CON_ANALISIS_CONCILICION_PROV_FORM      = "0400105";
        public const string CON_CONCILIACION_PROV_FORM              = "0400106";
        public const string CON_DESBLOQUEO_IVA_FORM                 = "0400107";


        //CONTABILIDAD
        public const string CON_EMPRESAS                   = "0400117";
        /// <summary>
        /// From "0400117" through "0400262", every CON_ constant is exactly one above the one
        /// before it in declaration order, across all the sub-headings below. The next unused value
        /// after the run is therefore "0400263".
        /// </summary>
        public const string CON_MAESTROCUENTAS             = "0400118";
        public const string CON_PLANGENERALCONTABLE        = "0400119";
        public const string CON_ACTUALIZADESCRIPCION       = "0400120";
        public const string CON_COPPLANCUENTAS             = "0400121";
        public const string CON_LMAESTRO                   = "0400122";
        public const string CON_LPLANGENERALCONTABLE       = "0400123";
        public const string CON_ALTA                       = "0400124";
        public const string CON_MODIFICACION_CONSULTA      = "0400125";
        public const string CON_DESCUADRE                  = "0400126";
        public const string CON_CNUMASIENTO                = "0400127";
        public const string CON_BUSQUEDAASIENTOS           = "0400128";
        public const string CON_CONTABILIZACIONRESERVAS    = "0400129";
        public const string CON_CONTABILIZACIONCONTRATOS   = "0400130";
        public const string CON_CONTCONTRATOSALQ           = "0400131";
        public const string CON_CONTMODCONTRATOS           = "0400132";
        public const string CON_CONTABILIZACIONESCRITURAS  = "0400133";
        public const string CON_CONTABILIZACIONINTERCAMBIOS = "0400134";
        public const string CON_CONTABILIZACIONALBARANES   = "0400135";
        public const string CON_REVERSARESCRITURA          = "0400136";
        public const string CON_CONCILIACIONBANCOS         = "0400137";
        public const string CON_DESHACERCONCILIACIONBANCOS = "0400138";
        public const string CON_BAJAIVAPAGOS               = "0400139";
        public const string CON_BAJAIVACOBROS              = "0400140";
        public const string CON_EXTRACTOCUENTAS            = "0400141";
        public const string CON_LISTADODIARIO              = "0400142";
        public const string CON_EXTRACTOCUENTASC           = "0400143";
        public const string CON_ICLISTADODIARIO            = "0400144";
        public const string CON_CUENTAGASTOSINGRESOS       = "0400145";
        public const string CON_DEUNNIVEL                  = "0400146";
        public const string CON_MULTINIVEL                 = "0400147";
        public const string CON_LFACTURASEMITIDAS          = "0400148";
        public const string CON_LFACTURASRECIBIDAS         = "0400149";
        public const string CON_DECLARACIONIVA             = "0400150";
        public const string CON_LISTADORETENCIONES         = "0400151";
        public const string CON_LISTADOREFFACTURAS         = "0400152";
        public const string CON_LISTADOREFIVA              = "0400153";
        public const string CON_LISTADOIVAPENDIENTE        = "0400154";
        public const string CON_OPERACIONESANUALESTERCEROS = "0400155";
        public const string CON_CONFINFORMES               = "0400156";
        public const string CON_ASIGNACIONCUENTAS          = "0400157";
        public const string CON_LISTADOCONF                = "0400158";
        public const string CON_IMPRESIONINFORMES  = "0400159";
        public const string CON_COPIADOASIENTOS    = "0400160";
        public const string CON_BORRADOASIENTOS    = "0400161";
        public const string CON_REGULARIZACIONCUENTAS = "0400162";
        public const string CON_ASIENTOCIERREAPERTURA = "0400163";
        public const string CON_APERTURAPROVISIONAL   = "0400164";
        public const string CON_RBORRADOASIENTOS      = "0400165";
        public const string CON_ABCMGASTOS            = "0400166";
        public const string CON_IMPUTACIONPRESUPUESTARIA = "0400167";
        public const string CON_CTAEXPLOTGASTOS       = "0400168";
        public const string CON_CONFPRESUGASTOS       = "0400169";
        public const string CON_PLANIFICACIONGENERAL  = "0400170";
        public const string CON_ANALISISGI            = "0400171";
        public const string CON_ABCMFAMILIAS          = "0400172";
        public const string CON_ABCMSUBFAMILIAS       = "0400173";
        public const string CON_ABCMINMOVILIZADO      = "0400174";
        public const string CON_AMORTINMOVILIZADO     = "0400175";
        public const string CON_VENTAINMOVILIZADO     = "0400176";
        public const string CON_INVENTARIO            = "0400177";
        public const string CON_CONFCONTABLEINM       = "0400178";
        public const string CON_LISTADOSITINM         = "0400179";
        public const string CON_BORRARPROVCERO        = "0400180";
        public const string CON_BORRARCLIENTECERO     = "0400181";
        public const string CON_TABLASBALANCE         = "0400182";
        public const string CON_ACTUALFECHAASIENTO    = "0400183";
        public const string CON_ASIENTOAUTOMATICO     = "0400184";
        public const string CON_ORIGENPAGOS           = "0400185";
        public const string CON_CARTERACOBROSACEP     = "0400186";
        public const string CON_CARTERACOBROSF        = "0400187";
        public const string CON_VERIFICOCTACARTERA    = "0400188";
        public const string CON_LISTADOASIENTOSER     = "0400189";
        public const string CON_BORRADOASIENTOSMASIVO = "0400190";
        public const string CON_LISTMOVLCUENTA        = "0400191";
        public const string CON_ACTCLIFACTURA         = "0400192";

        //Actualizacion Ejercicio Anterior
        public const string CON_PLANCUENTASREL = "0400193";
        /// <summary>
        /// The short group comments from here on label single constants or small runs. They do not
        /// restart the numbering, which carries on one at a time from "0400193".
        /// </summary>
        public const string CON_LISTADOCUENTASER = "0400194";
        public const string CON_ACTFACTCLI = "0400195";
        public const string CON_ACTFACTPROV = "0400196";
        public const string CON_LISTFACTREP = "0400197";
        public const string CON_CONTRATOSNEXUS = "0400198";

        //Alta Cartera Pagos //
        public const string CON_ALTACARTERAPAGOS = "0400199";

        //Proceso Iva//
        public const string CON_PROCESOIVA = "0400200";

        //Actualizacion Documento Pagares //
        public const string CON_ACTDOCPAGARES = "0400201";

        //Actualizacion Plantas
        public const string CON_ACTPLANTA_PISO_PORTAL = "0400202";

        //Traspaso de Costos//
        public const string CON_TRASPASOCOSTOSEDISA = "0400203";

        //Contabilizacion Contratos Alquileres Antiguos//
        public const string CON_CONTCONTRATOSANTIGUOS = "0400204";

        //Ampliacion de Asientos
        public const string CON_AMPLIACIONASIENTOS = "0400205";

        //Cambio Cta Contable en Asientos
        public const string CON_CAMBIOCTAASIENTOS = "0400206";

        //Traspaso de Retenciones online
        public const string CON_TRASPASORETENCIONES = "0400207";

        //Copia Cliente desde Cliente Residente//
        public const string CON_COPIACLITERACLIRES = "0400208";

        //Generacion Cuentas de Terceros
        public const string CON_GENERACIONCTATERC = "0400209";

        //ABCM de Retenciones PDF
        public const string CON_ABCMRET = "0400210";

        //Contabilización Especial//
        public const string CON_CONTESPECIALLIZAR = "0400211";

        //Contabilizacion de alquileres en curso 
        public const string CON_GENALQCURSO = "0400212";

        //Regularizacion Balance
        public const string CON_REGBAL = "0400213";

        //Regeneracion contabilizacion cobros
        public const string CON_REGENCARCOBROS = "0400214";

        // Actualizando campos nifpropiedad y nifsocios
        public const string CON_ACTNIFFACT = "0400215";

        /// <summary>
        /// Several constants from here have no group comment, yet their values still go up one at a
        /// time. Where a constant sits in the file has no effect on getListaScreenId, which
        /// receives fields in whatever order reflection returns them.
        /// </summary>
        public const string CON_ACTFECHAASFACT = "0400216";

        public const string CON_ACTPROMRETAIVA = "0400217";

        public const string CON_COORPRODINM = "0400218";

        public const string CON_MODDOCUMEN = "0400219";

        public const string CON_ACTPPRPAR = "0400220";

        public const string CON_ACTTETABNOZ = "0400221";

        public const string CON_PARTESINMUNI = "0400222";

        public const string CON_ACTCCOSTOFACT = "0400223";

        public const string CON_ACTCOMPINM = "0400224";

        public const string CON_ACTPROMPLUR = "0400225";

        // ACTUALIZAR SCRIPT FECHA ASIENTO DE LA FACTURA
        public const string CON_ACTFRASCOMPRA = "0400226";

        // ACTUALIZAR SCRIPT CUENTA AMORTIZACION
        public const string CON_ACTG_IDEAMORT = "0400227";

        public const string CON_GENCODAUTOBRAS = "0400228";
        public const string CON_ACTNUMASIENTOGIIII = "0400229";
        // Actualizacion Clientes Facturas(VENTA)
        public const string CON_ACTCLIFACVENTAIII = "0400230";

        // Actualizacion Fac vent acom obras con subCProd rellenos
        public const string CON_ACTFACCENTROCOSTOSIII = "0400231";

        // Inicialización de estado VALID 1 para todas las obras en curso
        public const string CON_INICPLANIFICACIONIII = "0400232";

        // Actualizacion de obras con novedades CONFIGURACION
        public const string CON_ACTCONFOBRASIII = "0400233";

        /// <summary>
        /// Eight constants in a row, "0400234" to "0400241", end in III like several above, but the
        /// suffix plays no part in any logic here; only the value reaches the list.
        /// </summary>
        public const string CON_ACTCAPITULOSIII = "0400234";
        public const string CON_ACTTIPOINFOBRASIII = "0400235";
        public const string CON_ACTPRECIOSMEDPRODIII = "0400236";
        public const string CON_MODDOCUMENTOSCCIII = "0400237";
        public const string CON_MODDOCUMENTOSCPIII = "0400238";
        public const string CON_ACTRELOBRASIII = "0400239";
        public const string CON_ACTUNIDYPRECIOIII = "0400240";
        public const string CON_ACTPARTESMAQIII = "0400241";

        // Modificación del largo de la cuenta contable
        public const string CON_ACTLARGOCUENTACONTABLE = "0400242";
        public const string CON_ACTVALORHORAPORCATEGORIA = "0400243";

        //SRI - Sistema de Retencion de Informacion
        public const string CON_EMPRESA_SRI = "0400244";
        public const string CON_IRPF_SRI = "0400245";
        public const string CON_DECLARACIONES_SRI = "0400246";

        //PROCESO PARA FINALIZAR EL EJERCICIO CONTABLE
        public const string CON_PROCFINEJECONT = "0400247";

        public const string CON_MAECUENTASEC = "0400248";
        public const string CON_ACTCONFIGINMOV = "0400249";

        public const string CON_SALDOS_DE_GESTION = "0400250";

        public const string CON_CONFIG_INFORMES_CONTABLES = "0400251";
        public const string CON_EXPORTACION_CONTAPLUS = "0400252";

        public const string CON_BUSQUEDA_TOTALES_INFORMES_CONTABLES = "0400253";
        public const string CON_GENERACION_INFORMES_CONTABLES = "0400254";

        public const string CON_ASIG_CUENTAS_CONTABLES_GESTION = "0400255";

        public const string CON_MODELO340 = "0400256";

        public const string CON_CONFIG_INFORMES_CTAS_ESPECIALES = "0400257";
        public const string CON_BUSQUEDA_CTAS_ESPECIALES_INFORMES_CONTABLES = "0400258";

        public const string CON_CAMBIOS_IVA = "0400259";

        public const string CON_ACTUALIZAR_DATOS_SEPA = "0400260";

        public const string CON_INTEGRACION_TESIPRO = "0400261";
        /// <summary>
        /// Highest code with the "04" prefix. The CON_ module therefore holds 151 codes: five from
        /// "0400103" to "0400107" and 146 from "0400117" to "0400262".
        /// </summary>
        public const string CON_CONCILIACION_BANCARIA = "0400262";

        //Cartera de Efectos
        public const string CAR_BUSQUEDA_DOMICILIACIONES          = "0500079";
        /// <summary>
        /// CAR_ values start with a run of five, "0500079" to "0500083". "0500084" to "0500092" are
        /// unused, and the next CAR_ value is "0500093".
        /// </summary>
        public const string CAR_CADERNO68CONFIRMING_FORM          = "0500080";
        public const string CAR_GENERACION_IMPRESION_PAGARES_FORM = "0500081";
        public const string CAR_PETICION_FECHA_EMISION_FORM       = "0500082";
        public const string CAR_VISOR_DOCUMENTO_PAGARE_FORM       = "0500083";
        
        //CARTERA
        public const string CAR_MODIFICACION_EFECTOS                  = "0500093";
        /// <summary>
        /// From "0500093" the CAR_ codes go up by one per constant without a break, through
        /// CAR_BUSQUEDA_PAGARES and the MUPI group, to "0500170".
        /// </summary>
        public const string CAR_MOD_DOCUMENTOS                        = "0500094";
        public const string CAR_AGRUPACION_EFECTOS                    = "0500095";
        public const string CAR_REC_EFECTOS_ACEP                      = "0500096";
        public const string CAR_REC_PAGARES                           = "0500097";
        public const string CAR_RECTALONES_CHEQUES                    = "0500098";
        public const string CAR_REC_TRANS                             = "0500099";
        public const string CAR_REC_IMPAGADOS                         = "0500100";
        public const string CAR_SALIDA_RIESGOS                        = "0500101";
        public const string CAR_DESCUENTO                             = "0500102";
        public const string CAR_PIGNORACION                           = "0500103";
        public const string CAR_GESTION_COBRO                         = "0500104";
        public const string CAR_COBRO_CESION_EFECTOS                  = "0500105";
        public const string CAR_EFECTOS_DESC                          = "0500106";
        public const string CAR_REC_EFEC_RECLAMADOS                   = "0500107";
        public const string CAR_EFEC_PIGNORADOS                       = "0500108";
        public const string CAR_REC_EFEC_PIGNORADOS                   = "0500109";
        public const string CAR_SITUACION_CAJA                        = "0500110";
        public const string CAR_EFEC_DES_DOMICILIACION                = "0500111";
        public const string CAR_EFEC_PIG_DOMICILIACION                = "0500112";
        public const string CAR_EFEC_ACEP_NOREC                       = "0500113";
        public const string CAR_DOC_NO_RECIBIDOS                      = "0500114";
        public const string CAR_EFEC_PTES_ENVIAR_CARTAS               = "0500115";
        public const string CAR_EFEC_PTES_RECIBIR                     = "0500116";
        public const string CAR_EFEC_PTES_REMESAR                     = "0500117";
        public const string CAR_EFEC_DESCONTADOS                      = "0500118";
        public const string CAR_EFEC_DTO_RECLAMADOS                   = "0500119";
        public const string CAR_EFEC_DTO_ANULADOS                     = "0500120";
        public const string CAR_EFECTOS_PIGNORADOS                    = "0500121";
        public const string CAR_EFEC_PIG_NO_REC                       = "0500122";
        public const string CAR_EFEC_PIG_REC                          = "0500123";
        public const string CAR_EFEC_PIG_ANU                          = "0500124";
        public const string CAR_EFEC_BLOQ                             = "0500125";
        public const string CAR_PREV_REM_MENSUALES                    = "0500126";
        public const string CAR_HISTORICO_CLI                         = "0500127";
        public const string CAR_SITUACION_RIESGOS_CLI                 = "0500128";
        public const string CAR_SITUACION_RIESGOS_EMP                 = "0500129";
        public const string CAR_DIST_RIES_DOMI                        = "0500130";
        public const string CAR_DIST_RIES_EMPRESA                     = "0500131";
        public const string CAR_CONTROL_DE_IMPAGADOS                  = "0500132";
        public const string CAR_MOD_EFECTOS_CP                        = "0500133";
        public const string CAR_ACEP_EFECTOS                          = "0500134";
        public const string CAR_PAGO_EFECTOS                          = "0500135";
        public const string CAR_DOM_EFECTOS                           = "0500136";
        public const string CAR_AGRUP_EFECTOS                         = "0500137";
        public const string CAR_DES_AGRUP_EFECTOS                     = "0500138";
        public const string CAR_LIQ_RETENCIONES                       = "0500139";
        public const string CAR_CONF_FACTURAS                         = "0500140";
        public const string CAR_PAGARES_MANUALES                      = "0500141";
        public const string CAR_DOM_PAGARES                           = "0500142";
        public const string CAR_GEN_IMP_PAGARES                       = "0500143";
        public const string CAR_REIMPRESION_PAGARES                   = "0500144";
        public const string CAR_CONT_PAGARES                          = "0500145";
        public const string CAR_ANULACION_PAGARE_EMI                  = "0500146";
        public const string CAR_DOM_TRANS                             = "0500147";
        public const string CAR_REC_TRANS_EMI                         = "0500148";
        public const string CAR_EFEC_PTES_PAGO                        = "0500149";
        public const string CAR_EFEC_PTES_PAGO_DOMI                   = "0500150";
        public const string CAR_EFEC_PTES_PAGO_PROV                   = "0500151";
        public const string CAR_EFEC_PTES_DOMI_PROV                   = "0500152";
        public const string CAR_EFEC_BLOQUEADOS                       = "0500153";
        public const string CAR_LIST_PROV_OBRA                        = "0500154";
        public const string CAR_LIST_TRANS_GENE                       = "0500155";
        public const string CAR_LIST_TRANS_PEND                       = "0500156";
        public const string CAR_PREV_PAGO_SOC                         = "0500157";
        public const string CAR_L_PREV_PAGO_PEND_REC                  = "0500158";
        public const string CAR_L_PREV_PAGO_PEND                      = "0500159";
        public const string CAR_REC_FAC_ABONO_PROV                    = "0500160";
        public const string CAR_PREV_COBROS                           = "0500161";
        public const string CAR_RIES_TERC                             = "0500162";
        public const string CAR_PREV_PAGOS                            = "0500163";

        /// <summary>
        /// Follows directly on from "0500163", so no value is skipped between the main CAR_ list
        /// and the MUPI constants after it.
        /// </summary>
        public const string CAR_BUSQUEDA_PAGARES                      = "0500164";

        // MUPI
        public const string CAR_MUPI_PAR_CALCULO_MORA                 = "0500165";
        public const string CAR_MUPI_INTERES_MORA                     = "0500166";
        public const string CAR_MUPI_RAZONES_PROMOCION                = "0500167";
        public const string CAR_MUPI_PRO_ARCHIVO_COBRO                = "0500168";
        public const string CAR_MUPI_LOG_PROCESO_COBRO                = "0500169";
        /// <summary>
        /// Last CAR_ code. Together with the run of five above, the "05" prefix holds 5 + 78 = 83
        /// codes.
        /// </summary>
        public const string CAR_MUPI_CONS_PROV_MORA                   = "0500170";

        /// <summary>
        /// The FAC_ codes begin here without a heading of their own. Their "06" prefix, shared with
        /// M_FACTURACION, is what sets them apart from the CAR_ codes above; file position plays no
        /// role in getListaScreenId.
        /// </summary>
        public const string FAC_FACTURA_MANUAL_FORM                       = "0600107";
        public const string FAC_ANULACION_COMPROBANTES_FORM               = "0600108";
        public const string FAC_IMPUTACION_CONTABLE_FORM                  = "0600109";
        public const string FAC_REGISTRO_COMPROBANTE_RETENCION_FORM       = "0600110";
        public const string FAC_REMUNERACIONES_FORM                       = "0600111";
        public const string FAC_LISTADO_FACTURAS_EMITIDAS_FORM            = "0600112";

        //FACTURACION
        public const string FAC_FACTMANUAL                                = "0600122";
        /// <summary>
        /// FAC_ numbering jumps from "0600112" to "0600122", leaving "0600113" to "0600121" unused.
        /// From here the values run one apart to "0600131".
        /// </summary>
        public const string FAC_IMPFACTMANU                               = "0600123";
        public const string FAC_FACTMENSUAL                               = "0600124";

        public const string FAC_REIMPFACTCOM                              = "0600125";

        //Ampliacion Facturas
        public const string FAC_CONSFACTCOMCLI                            = "0600126";
        public const string FAC_CONTFACT                                  = "0600127";
        public const string FAC_REFACTCERT                                = "0600128";
        public const string FAC_CONTFACTCERT                              = "0600129";
        public const string FAC_IMPRESION                                 = "0600130";
        public const string FAC_REIMPRESION                               = "0600131";


        //IMPUTACION COSTOS
        public const string IC_BORRAR_FACTURA_FORM = "0700119";
        /// <summary>
        /// IC_ values run one apart from "0700119" up to "0700161", across the Facturas Empresas
        /// heading, with no repeats.
        /// </summary>
        public const string IC_ANULACION_COMPROBANTE_RETENCION_IVA_FORM = "0700120";
        public const string IC_ANULACION_IMP_CONT_COMP_IVA_FORM = "0700121";
        public const string IC_COMPROBANTE_RETENCION_IVA_FORM = "0700122";
        public const string IC_IMPRE_REIMPRE_COMPROBANTE_IVA_FORM = "0700123";
        public const string IC_IMPRESION_COMPROBANTE_IVA_FORM = "0700124";
        public const string IC_IMPUTACION_CONTABLE_COMP_RET_IVA_FORM = "0700125";
        public const string IC_MOVIMIENTO_ARTICULOS_FORM = "0700126";

        public const string IC_ASIGNACION_PROVEEDOR_FORM = "0700127";
        public const string IC_ASIGNACION_PROVEEDOR_OBRA_FORM = "0700128";
        public const string IC_FAMILIAS_FORM = "0700129";
        public const string IC_IMPUTACION_ARTICULOS_FORM = "0700130";
        public const string IC_GASTOS_INGRESOS_FORM = "0700131";
        public const string IC_ASIGNACION_PROVEEDORES_FORM = "0700132";
        public const string IC_EMISION_PEDIDOS_FORM = "0700133";
        public const string IC_REGENERAR_PEDIDOS_ARTICULOS_FORM = "0700134";
        public const string IC_GENERACION_CONTRATOS_FORM = "0700135";
        public const string IC_INTRODUCCION_COND_RECIBIDAS_FORM = "0700136";
        public const string IC_CERTIFICADOS_ARTICULOS_FORM = "0700137";
        public const string IC_MANTENIMIENTO_CONTRATOS_FORM = "0700138";
        public const string IC_MANTENIMIENTO_DETALLADO_CONTRATOS_FORM = "0700139";
        public const string IC_COMPRAS_ARTICULOS_FORM = "0700140";
        public const string IC_NECESIDADES_COMPRA_FORM = "0700141";
        public const string IC_PROVEEDORES_ARTICULO_FORM = "0700142";
        public const string IC_REGENERAR_PETICIONES_ARTICULO_FORM = "0700143";
        public const string IC_VALIDACION_CONTRATOS_FORM = "0700144";
        public const string IC_PARTES_DE_MAQUINARIA_FORM = "0700145";
        public const string IC_TARIFAS_FORM = "0700146";
        public const string IC_INTERCAMBIOS_FORM = "0700147";
        public const string IC_FESTIVOS_FORM = "0700148";
        public const string IC_PARAM_CALENDARIO_FORM = "0700149";
		public const string IC_INGRESOS_COSTOS_NOMINA_FORM = "0700150";
		public const string IC_CAL_TRABAJADOR_FORM = "0700151";

		//Facturas Empresas
		public const string IC_FACTURAS_EDIT_FORM = "0700152";
		public const string IC_CAL_LABORAL_FORM = "0700153";
		public const string IC_FACTURA_ITEM_EDIT_FORM = "0700154";
		public const string IC_FACTURA_GLOBAL_2_FORM = "0700155";
		public const string IC_PUESTO_TRABAJADOR_FORM = "0700156";
		public const string IC_COSTOS_DEL_PERSONAL_FORM = "0700157";
		public const string IC_RELACION_CONCEPTOS_ORATHOR_CONCEPTOS_WINLAB_FORM = "0700158";
		public const string IC_TRAB_DATOS_PERSONALES_FORM = "0700159";
		public const string IC_GENERACION_DE_ARCHIVO_PARA_WINLAB_FORM = "0700160";
		public const string IC_INGRESOS_COSTOS_NOMINA_FORM_3C = "0700161";
		/// <summary>
		/// This block is declared in descending order, from "0700202" down to "0700166". "0700178"
		/// is skipped within it, and "0700162" to "0700165" lie unused between it and the ascending
		/// run above. Declaration order has no effect on getListaScreenId.
		/// </summary>
		public const string IC_PREVPRODU = "0700202";
		public const string IC_IMPRESCONT = "0700201";
		public const string IC_ACTUALIZARORDTRA = "0700200";
		public const string IC_CONSULTARORDTRA = "0700199";
		public const string IC_GENERARORDTRA = "0700198";
		public const string IC_STOCKARTICULOS = "0700197";
		public const string IC_CONSFACT = "0700196";
		public const string IC_LISTINMUBI = "0700195";
		public const string IC_LISTINM = "0700194";
		public const string IC_CTAEXPPARTESMAQ = "0700193";
		public const string IC_MOVINMPOROBRA = "0700192";
		public const string IC_MOVINMAOBRA = "0700191";
		public const string IC_IMPUTCOSTOSINM = "0700190";
		public const string IC_PARTESMAQOBRA = "0700189";
		public const string IC_ASIGTARIFAS = "0700188";
		public const string IC_PARTESTRAOBRA = "0700187";
		public const string IC_LISTINCIDENCIAS = "0700186";
		public const string IC_LISTPARTESMEDPROD = "0700185";
		public const string IC_LISTPARTESTRA = "0700184";
		public const string IC_CUENTAEXPPERSONAL = "0700183";
		public const string IC_PARTESTRAIII = "0700182";
		public const string IC_PARTESTRAII = "0700181";
		public const string IC_PARTESTRA = "0700180";
		public const string IC_LISTTRA = "0700179";
		public const string IC_CONTFACTCOMPRA = "0700177";
		public const string IC_ANALCOSTOSART = "0700176";
		public const string IC_INTERCAMBIOS = "0700175";
		public const string IC_RECEPFACT = "0700174";
		public const string IC_ALBARANES = "0700173";
		public const string IC_CONSULTAPEDIDOS = "0700172";
		public const string IC_ABCMPEDIDOS = "0700171";
		public const string IC_EXISFINALES = "0700170";
		public const string IC_COSTOSPENDRECIBIR = "0700169";
		public const string IC_FACTDETALLADAS = "0700168";
		public const string IC_FACTGLOBALES = "0700167";
		public const string IC_COPIAART = "0700166";

        // Autorizacion de Proveedores para Subcontratas
        public const string IC_AUTORIZACION_PROVEEDORES_FORM = "0700203";

        /// <summary>
        /// Numbering resumes above the descending block and rises one at a time from "0700203" to
        /// "0700211", which is the highest "07" code in the class.
        /// </summary>
        public const string IC_INCIDIMPCOSTOS = "0700204";

		public const string IC_TRAB_DATOS_PERSONALES_ANT_FORM = "0700205";
		public const string IC_PUESTO_TRABAJADOR_ANT_FORM = "0700206";

		public const string IC_SELECCCION_INFO_FISCAL_SRI = "0700207";
        public const string IC_RETENCIONES_FORM = "0700208";

        public const string IC_CUENTAEXPINMOVILIZADO = "0700209";
        public const string IC_CONTRATOSANULADOS = "0700210";
        public const string IC_VERCONTRATOSANULADOS = "0700211";
        //PROMOTORA

        public const string PROM_ARQUITECTOS_FORM                   = "0800001";
        /// <summary>
        /// PROM_ values run without gaps from "0800001" to "0800028". "0800029" to "0800037" are
        /// then unused.
        /// </summary>
        public const string PROM_FASES_FORM                         = "0800002";
        public const string PROM_GRUPOS_VEND_FORM                   = "0800003";
        public const string PROM_PROMOCIONES_FORM                   = "0800004";
        public const string PROM_PROMOCIONES_ANEXOS_FORM            = "0800005";
        public const string PROM_PROMOCIONES_FICHEROS_ADJUNTOS_FORM = "0800006";
        public const string PROM_PROMOCIONES_M_FORM                 = "0800007";
        public const string PROM_PROMOCIONES_NATURALEZA_FORM        = "0800008";
        public const string PROM_ZONAS_VEND_FORM                    = "0800009";
        public const string PROM_PRODUCTOS_FORM                     = "0800010";
        public const string PROM_PRODUCTOS_ANEXOS_FORM              = "0800011";
        public const string PROM_PRODUCTOS_FICHEROS_ADJUNTOS_FORM   = "0800012";
        public const string PROM_PRODUCTOS_IMPORTES_LIBRES_FORM     = "0800013";
        public const string PROM_TIPO_RESERVA_FORM                  = "0800014";
        public const string PROM_PRODUCTOS_GRID_FORM                = "0800015";
        public const string PROM_DUPLICAR_PRODUCTO_FORM             = "0800016";
        public const string PROM_CLIENTES_PROMOTORA_FORM            = "0800017";
        public const string PROM_DESGLOSAR_IMPORTE_HIP_FORM         = "0800018";
        public const string PROM_DESGLOSAR_IMPORTE_TRAER_FORM       = "0800019";
        public const string PROM_DISPONIBILIDADES_FORM              = "0800020";
        public const string PROM_INGRESAR_LIBRETA_FORM              = "0800021";
        public const string PROM_MODIFICACION_RESERVAS_FORM         = "0800022";
        public const string PROM_PAGO_FASE_II_FORM                  = "0800023";
        public const string PROM_PAGO_FASE_IV_FORM                  = "0800024";
        public const string PROM_RESERVAS_FORM                      = "0800025";
        public const string PROM_SEL_PLANTILLA_WORD_FORM            = "0800026";
        public const string PROM_SEL_TITULARES_FORM                 = "0800027";
        public const string PROM_SENAL_PAGO_CHEQUE_PAGARE_FORM      = "0800028";
        /// <summary>
        /// The second PROM_ run starts at "0800038" and rises by one per constant through all the
        /// later PROM_ headings to "0800116". The extra spaces before "=" on some lines are layout
        /// only and do not change the value.
        /// </summary>
        public const string PROM_EMPINM                             = "0800038";
        public const string PROM_CLAVESACCESO                       = "0800039";
        public const string PROM_VENDEDORES                         = "0800040";
        public const string PROM_PROMOCIONESANTIGUA                             = "0800041";
        public const string PROM_PRODUCTOSANTIGUA                               = "0800042";
        public const string PROM_CAMBIOFECHAENT                                 = "0800043";
        public const string PROM_CERTDECINQ                                     = "0800044";
        public const string PROM_CERTDECCOMP                                    = "0800045";
        public const string PROM_CERTRENTAPROV                                  = "0800046";
        public const string PROM_PROMOCIONESRAZONES                             = "0800047";
        public const string PROM_LEMPRESA                                       = "0800048";
        public const string PROM_LARQUITECTOS                                   = "0800049";
        public const string PROM_LFASES                                         = "0800050";
        public const string PROM_LZONAS                                         = "0800051";
        public const string PROM_LGRUPOSVEND                                    = "0800052";
        public const string PROM_LVENDEDORES                                    = "0800053";
        public const string PROM_LCLIENTES                                      = "0800054";
        public const string PROM_LCLIENTESII                                    = "0800055";
        public const string PROM_CONSULTARESCONT                                = "0800056";
        public const string PROM_LPRODTIPOPROM                                  = "0800057";
        public const string PROM_LPRODTIPO                                      = "0800058";
        public const string PROM_LPRODDET                                       = "0800059";
        public const string PROM_FICHANOTARIA                                   = "0800060";
        public const string PROM_LGARAJESTRAST                                  = "0800061";
        public const string PROM_EXCELPROM                                      = "0800062";
        public const string PROM_GENERARHOJAEXCEL                               = "0800063";
        public const string PROM_EXCELINFPLANTA                                 = "0800064";
        public const string PROM_EXCELPLANCOM                                   = "0800065";
        public const string PROM_EXCELINFCOM                                    = "0800066";
        public const string PROM_SOLICITUDSUBV                                  = "0800067";
        public const string PROM_LISTADOIAE                                     = "0800068";
        public const string PROM_LISTCIFRANEG                                   = "0800069";
        public const string PROM_LISTINVENTARIO                                 = "0800070";
        public const string PROM_LISTPROM                                       = "0800071";
        public const string PROM_LISTINVMEDIA                                   = "0800072";
        public const string PROM_LISTEVCONTALQ                                  = "0800073";
        public const string PROM_LISTESTDEV                                     = "0800074";
        public const string PROM_CARACPROD                                      = "0800075";
        public const string PROM_FICHASPROD                                     = "0800076";
        public const string PROM_CARACPROM                                      = "0800077";
        public const string PROM_INFAGRUP                                       = "0800078";
        public const string PROM_CLIENTESPOTENCIALES                            = "0800079";
        public const string PROM_LCCLIENTES                                     = "0800080";

        public const string PROM_REALIZMAIL                                     = "0800081";
        public const string PROM_SELECPOTZONA                                   = "0800082";
        public const string PROM_SELECPOTHAB                                    = "0800083";
        public const string PROM_LISTADO                                        = "0800084";
        public const string PROM_ALTAMOD                                        = "0800085";
        public const string PROM_RENOVANU                                       = "0800086";
        public const string PROM_MODCONTALQ                                     = "0800087";
        public const string PROM_LISTSITU                                       = "0800088";
        public const string PROM_CUADROSEG                                      = "0800089";
        public const string PROM_INFRESERVAS                                    = "0800090";
        public const string PROM_ALTACONSMOD                                    = "0800091";
        public const string PROM_CALTASMOD                                      = "0800092";

        public const string PROM_CLISTADO                                       = "0800093";
        public const string PROM_MODIFICACION                                   = "0800094";
        public const string PROM_LETRASFINAN                                    = "0800095";
        public const string PROM_MODALQ                                         = "0800096";
        public const string PROM_CAMBIOIVA                                      = "0800097";
        public const string PROM_COBROSUBV                                      = "0800098";

        // SITUACION RESERVA JURIDICA - SITUACION FINANCIERO
        public const string PROM_LIQ80                                          = "0800099";
        /// <summary>
        /// The group comment above does not reset the sequence: "0800099" to "0800107" follow
        /// straight on from "0800098".
        /// </summary>
        public const string PROM_CONTROLFIN                                     = "0800100";
        public const string PROM_CONTROLREN                                     = "0800101";
        public const string PROM_ESCRITURAS										= "0800102";
        public const string PROM_CITAFIRMAESC									= "0800103";
        public const string PROM_LISTSITCONT									= "0800104";
        public const string PROM_GESTIONPRESHIP									= "0800105";
        public const string PROM_CITAAFIRMAESC									= "0800106";
        public const string PROM_SIT_DEUDA                                      = "0800107";
        // Copia Producto
        public const string PROM_PROMOCIONES_MODO_ADMIN_FORM                    = "0800108";
        public const string PROM_PRODUCTOS_MODO_SEG_FORM                        = "0800109";
        public const string PROM_PRODUCTOS_MODO_ADMIN_FORM                      = "0800110";
        public const string PROM_SITUDEUDACLI                                   = "0800111";
        public const string PROM_ALTASMOD                                       = "0800112";

        // Buscador de Productos
        public const string PROM_BUSQPROD                                       = "0800113";

        // Mantenimiento de la distribucion de gastos de comunidad
        public const string PROM_DISTRIB_GASTOS_COMUNIT  = "0800114";

        public const string PROM_SET_PRECIO_ALQUILER  = "0800115";
        /// <summary>
        /// Last PROM_ code, "0800116". Together the two PROM_ runs hold 28 + 79 = 107 codes.
        /// </summary>
        public const string PROM_AJUSTE_PRECIO_VENTA  = "0800116";


        //PRESUPUESTOS PROMOTORA

        public const string PP_ANALISIS_DE_VIABILIDAD_FORM = "0900001";
        /// <summary>
        /// PP_ values start with three consecutive codes, "0900001" to "0900003", then jump to
        /// "0900013", leaving "0900004" to "0900012" unused.
        /// </summary>
        public const string PP_ANALISIS_VIABILIDAD_FORM = "0900002";
        public const string PP_ANALISIS_VIABILIDAD_COPIA_FORM = "0900003";

        /// <summary>
        /// From "0900013" to "0900034" the PP_ codes go up by one per constant, across the heading
        /// below, without a gap.
        /// </summary>
        public const string PP_ABCMPRESUPROMOTORA = "0900013";
        public const string PP_COPIAPRESU = "0900014";
        public const string PP_VISUDEVPARTIDAS = "0900015";
        public const string PP_VISUVENCPARTIDAS = "0900016";
        public const string PP_ACTDEVSUBP = "0900017";
        public const string PP_CONFPRESUPROM = "0900018";
        public const string PP_MODULOP1 = "0900019";
        public const string PP_MODULOP2 = "0900020";
        public const string PP_MODULOS1 = "0900021";
        public const string PP_MODULOS2 = "0900022";
        //Analisis de Gastos Indirectos por centro de coste
        public const string PP_ANAGICENTROCOSTE = "0900023";
        public const string PP_ANAGICENTROCOSTERES = "0900024";
        public const string PP_ANAGICENTCOSTEEMP = "0900025";
        public const string PP_ANAGICENTCOSTEPROM = "0900026";        
        public const string PP_PLANGENGI = "0900027";
        public const string PP_ANAGIDEPROM = "0900028";
        public const string PP_PLAGENGIPROM = "0900029";
        public const string PP_ANAGIPORPROM = "0900030";

        public const string PP_ESTECONPROM                          = "0900031";
        public const string PP_CONTROLPRES                          = "0900032";
        public const string PP_LISTDIF = "0900033";
        public const string PP_LISTCOSTOS = "0900034";


        //GESTION
        public const string GES_CONFIGURACIONCC     = "1000001";
        /// <summary>
        /// GES_ values run from "1000001" to "1000013" without a gap. Because the "10" prefix of
        /// M_GESTION comes first, these seven-character codes start with "1" rather than "0".
        /// </summary>
        public const string GES_FACTURACION         = "1000002";
        public const string GES_IMPFACT             = "1000003";
        public const string GES_ABCMFACT            = "1000004";
        public const string GES_PRECVENTA           = "1000005";
        public const string GES_CONTABILIZACION     = "1000006";
        public const string GES_IMPRESION           = "1000007";
        public const string GES_REIMPRESION         = "1000008";
        public const string GES_ANALCOSTOS          = "1000009";
        public const string GES_PARTEDIARIO         = "1000010";
        public const string GES_CONFIGPLANTAS       = "1000011";
        public const string GES_PROCESOPLANTAS      = "1000012";
        public const string GES_CLIENTESPLANTA      = "1000013";

        //GESTION COMERCIAL
        public const string GESCOM_EMISION_ALBARANES_FORM   = "1100113";
        /// <summary>
        /// GESCOM_ values start with six codes, "1100113" to "1100118", then jump to "1100128"
        /// under the next heading, leaving "1100119" to "1100127" unused.
        /// </summary>
        public const string GESCOM_VISOR_REPORT_ALBARAN_FORM = "1100114";
        public const string GESCOM_CONDUCTORES_FORM          = "1100115";
        public const string GESCOM_MATRICULAS_FORM          = "1100116";
        public const string GESCOM_FACTURACION_VENTAS_FORM  = "1100117";
        public const string GESCOM_VISOR_FACTURAS_ALBARAN_FORM = "1100118";

        //Gestion Comercial
        public const string GESCOM_ALB_VENTA                = "1100128";
        /// <summary>
        /// From "1100128" to "1100150" the GESCOM_ codes go up one at a time across the blank-line
        /// groups, with no repeats.
        /// </summary>
        public const string GESCOM_CONTABILIZACION          = "1100129";
        public const string GESCOM_CONS_FACT_VTA            = "1100130";
        public const string GESCOM_IMPRESION                = "1100131";
        public const string GESCOM_REIMPRESION              = "1100132";

        public const string GESCOM_ABM_INVENTARIO           = "1100133";
        public const string GESCOM_LIST_INV = "1100134";

        public const string GESCOM_ARTICULOS                = "1100135";
        public const string GESCOM_ART_PROV                 = "1100136";
        public const string GESCOM_ART_PROV_OBRA            = "1100137";
        public const string GESCOM_FAMILIAS                 = "1100138";
        public const string GESCOM_TARIFAS                  = "1100139";
        public const string GESCOM_DELEGACIONES             = "1100140";
        public const string GESCOM_REPRESENTANTES           = "1100141";
        public const string GESCOM_MONEDAS                  = "1100142";

        public const string GESCOM_L_TARIFAS                = "1100143";
        public const string GESCOM_L_ARTICULOS              = "1100144";
        public const string GESCOM_L_DELEGACIONES           = "1100145";
        public const string GESCOM_L_REPRESENTANTES         = "1100146";
        public const string GESCOM_L_MONEDAS                = "1100147";
        public const string GESCOM_L_FACTURASVENTA          = "1100148";
        public const string GESCOM_L_ALBARANES_VTA_PTES     = "1100149";

        /// <summary>
        /// Last GESCOM_ code. The two GESCOM_ runs hold 6 + 23 = 29 codes.
        /// </summary>
        public const string GESCOM_MOVIMIENTO_ARTICULOS_FORM = "1100150";
        
        //PRESUPUESTOS DE OBRA
        public const string PO_ACTUALIZACION_FORM = "1200154";
        /// <summary>
        /// PO_ values go up one at a time from "1200154" to "1200188", across the SUBCONTRATAS
        /// heading. "1200189" to "1200197" are then unused before the next group.
        /// </summary>
        public const string PO_ANALISIS_DETALLADO_FORM = "1200155";
        public const string PO_CAPITULOS_FORM = "1200156";
        public const string PO_DESCOMPUESTOS_FORM = "1200157";
        public const string PO_MANO_DE_OBRA_FORM = "1200158";
        public const string PO_MAQUINARIA_FORM = "1200159";
        public const string PO_MATERIALES_FORM = "1200160";
        public const string PO_OBRAS_FORM = "1200161";
        public const string PO_SELECCION_INFORME_FORM = "1200162";
        public const string PO_FILTRO_INFORME_PRODUCCION_FORM = "1200163";
        public const string PO_INFORME_PRODUCCION_HORA_INMOBILIZADO_FORM = "1200164";
        public const string PO_INFORME_UNITARIOS_NECESARIOS_FORM = "1200165";

        public const string PO_IMPORTACION_BC3_FORM = "1200166";
        public const string PO_MANTENIMIENTO_ACOP_NECE_FORM = "1200167";
        public const string PO_MANTENIMIENTO_CERTIF_DESCOMP_FORM = "1200168";
        public const string PO_MANTENIMIENTO_CERTIF_UNITARIOS_FORM = "1200169";

        //SUBCONTRATAS
        public const string PO_SUBCONTRATAS_CAPITULOS_FORM = "1200170";
        public const string PO_SUBCONTRATAS_DESCOMPUESTOS_FORM = "1200171";
        public const string PO_BORRAR_PRESUPUESTO_FORM = "1200172";

        public const string PO_ASIGNACION_PROV_SUBCONTRATA_FORM = "1200173";
        public const string PO_GENERACION_SUBCONTRATA_FORM = "1200174";
        public const string PO_INTRO_COND_RECIBIDAS_SUBCONTRATA_FORM = "1200175";
        public const string PO_INTRO_FACTURAS_SUBCONTRATA_FORM = "1200176";
        public const string PO_ANTICIPOS_SUBCONTRATAS_FORM = "1200177";
        public const string PO_ANULACIONES_SUBCONTRATAS_FORM = "1200178";
        public const string PO_DOCUMENTOS_EXIGIDOS_FORM = "1200179";
        public const string PO_DOCUMENTOS_POSIBLES_FORM = "1200180";
        public const string PO_MANTENIMIENTO_SUBCONTRATAS_FORM = "1200181";
        public const string PO_NECESIDADES_SUBCONTRATAS_FORM = "1200182";
        public const string PO_PROVEEDORES_CAPITULO_FORM = "1200183";
        public const string PO_PROVEEDORES_DESCOMPUESTO_FORM = "1200184";
        public const string PO_REGENERAR_PETICIONES_SUBCONTRATAS_FORM = "1200185";
        public const string PO_VALIDACION_SUBCONTRATAS_FORM = "1200186";

        public const string PO_EXPLORADOR_PRESUPUESTOS_FORM = "1200187";

        public const string PO_IMPORTACION_EXPORTACION_BC3_FORM = "1200188";

        /// <summary>
        /// The PO_ run that starts at "1200198" goes up by one per constant through "1200255",
        /// across the two headings that follow it.
        /// </summary>
        public const string PO_ABCMBD                       = "1200198";
        public const string PO_ABCMUNIT                     = "1200199";
        public const string PO_ABCMAUX                      = "1200200";
        public const string PO_ABCMDESC                     = "1200201";
        public const string PO_COPIABDARBMAES               = "1200202";
        public const string PO_COPIAPARTMAES                = "1200203";
        public const string PO_COPIADESC                    = "1200204";
        public const string PO_ABCMOBRA                     = "1200205";
        public const string PO_ELIMINAROBRA                 = "1200206";
        public const string PO_ABCMPRESU                    = "1200207";
        public const string PO_ABCMUNIT2                    = "1200208";
        public const string PO_ABCMREL                      = "1200209";
        public const string PO_ACTPRECUNIT                  = "1200210";
        public const string PO_PORCENTAJES                  = "1200211";
        public const string PO_COPIARPRESUAPRESU            = "1200212";
        public const string PO_COPIARCAPAPRESU              = "1200213";
        public const string PO_COPIARPARTACAP               = "1200214";
        public const string PO_PRESUAWORD                   = "1200215";
        public const string PO_MEDICIONESPRO                = "1200216";
        public const string PO_MEDICIONESCERT               = "1200217";
        public const string PO_FACTCERT                     = "1200218";
        public const string PO_BORRARMEDPRO                 = "1200219";
        public const string PO_BORRARMEDCERT                = "1200220";
        public const string PO_INFOBRA                      = "1200221";
        public const string PO_INFOBRAII                    = "1200222";
        public const string PO_INFARBMAES                   = "1200223";
        public const string PO_INFOBRAPRES                  = "1200224";
        public const string PO_ACOPIO                       = "1200225";
        public const string PO_DESCOSTOSDES                 = "1200226";
        public const string PO_ACUCOSTOSDES                 = "1200227";
        public const string PO_CTAEXPDES                    = "1200228";
        public const string PO_OBRASADJ                      = "1200229";
        public const string PO_DESCPTES                     = "1200230";
        public const string PO_CIERREMED                    = "1200231";
        public const string PO_FECHAENT                     = "1200232";
        public const string PO_LISTCOMP                     = "1200233";
        public const string PO_RENDTRAB                     = "1200234";
        public const string PO_ABCMEST                      = "1200235";
        public const string PO_ABCMPLANOBRA                 = "1200236";
        public const string PO_ABCMPLANEMP                  = "1200237";

        // Autorizacion de Proveedores para Subcontratas
        public const string PO_AUTORIZACION_PROV_SUBCONTRATA_FORM = "1200238";

        //SCAT4
        public const string PO_GRAFICOS_FORM = "1200239";
        /// <summary>
        /// These values continue straight on from "1200239". "1200241", declared on the next line,
        /// is declared again by PO_OBRA_FORM_TEST further below.
        /// </summary>
        public const string PO_PRESUPUESTO_OBRA_FORM = "1200240";
        public const string PO_DESGLOSE_UNIDADES_PRESUPUESTO_FORM = "1200241";
        public const string PO_COSTO_ESTIMADO_FIN_OBRA = "1200242";
        public const string PO_PLANIFICACION_MSPROJECT = "1200243";
        public const string PO_SUBCONTRATAS_FORM = "1200244";
        public const string PO_CONFIGURACION_CALCULO_COSTO_VERSIONES = "1200245";
        public const string PO_HOJA_FINAL_PRESUPUESTO_FORM = "1200246";
        public const string PO_CREAR_VERSION_CALCULO_COSTO = "1200247";
        public const string PO_CONFIGURACION_VERSION = "1200248";
        public const string PO_CONFIGURACION_COSTO_MODIFICAR_ESTIMADO = "1200249";
        public const string PO_CONFIGURACION_COSTO_PORCENTAJE_ESTIMADO = "1200250";
        public const string PO_INFDESVIACIONESCOSTOSOBRA                = "1200251";
        public const string PO_INFEVOLUCIONCERTIFICACIONES              = "1200252";
        public const string PO_RENDIMIENTO_UNITARIOS = "1200253";
        public const string PO_COSTO_ESTIMADO_FIN_OBRA_BOUNDFORM = "1200254";
        public const string PO_INFORME_ANALISIS_COSTOS_BOUNDFORM = "1200255";
        /// <summary>
        /// Jumps from "1200255" to "1200260", leaving "1200256" to "1200259" unused. "1200261" to
        /// "1200263" follow under the next heading.
        /// </summary>
        public const string PO_IMPORTAR_BC3 = "1200260";

        //SCATV5
        public const string PO_ACOPIO_NECESIDADES = "1200261";
        public const string PO_MEDICIONES_PRODUCCION = "1200262";
        public const string PO_MEDICIONES_CERTIFICACION = "1200263";

        /// <summary>
        /// Repeats "1200241", which is already declared as PO_DESGLOSE_UNIDADES_PRESUPUESTO_FORM.
        /// Code that compares against either constant compares the same string, so the two cannot
        /// be told apart by value, and getListaScreenId lists "1200241" twice.
        /// </summary>
        public const string PO_OBRA_FORM_TEST = "1200241";

        /// <summary>
        /// Numbering resumes at "1200264" after "1200263" and runs one apart to "1200268", the
        /// highest "12" code in the class.
        /// </summary>
        public const string PO_INFORME_PRODUCCION_BOUNDFORM = "1200264";
        public const string PO_INFORME_PROD_HOJA1 = "1200265";
        public const string PO_HOJA_FINAL_CERTIFICACION_FORM = "1200266";
        public const string PO_CERTIFICACION_FACTURACION_FORM = "1200267";
        public const string PO_DOCUMENTOS_ASOCIADOS_OBRA = "1200268";

        //INFORMES
        public const string INF_USER_REPORT = "130018";
        /// <summary>
        /// INF_ codes are compared as strings, so their six-character form can never equal a
        /// seven-character code from another module, even when the leading digits agree. They still
        /// pass the Length &gt; 2 filter and appear in the list.
        /// </summary>
        public const string INF_FLUJO_CAJA = "130019";
        public const string INF_ALBARANES_PENDIENTES = "130020";
        public const string INF_ALBARANES_FACTURADOS = "130021";
        public const string INF_ALBARANES_FACT_Y_NOFACT = "130022";
        public const string INF_ALBARANES_NO_FACTURADOS = "130023";

        public const string INF_ANALISIS_COSTOS_DESV_CAP = "130024";
        public const string INF_ANALISIS_COSTOS_DESV_DESC = "130025";
        public const string INF_ANALISIS_COSTOS_DESV_OBRAS = "130026";

        public const string INF_CARTERA_PAGOS_EFECT_PEND_PAGO = "130027";
        public const string INF_CARTERA_PAGOS_PEND = "130028";
        public const string INF_CARTERA_DOC_REMIT_PEND = "130029";
        public const string INF_CARTERA_COBROS_PEND = "130030";
        public const string INF_CARTERA_COBROS_FACT_PEND = "130031";

        public const string INF_COMUNES_AGENCIAS_BANCARIAS = "130032";
        public const string INF_COMUNES_COD_POSTALES = "130033";
        public const string INF_COMUNES_DOMICI = "130034";
        public const string INF_COMUNES_F_PAGOS = "130035";
        public const string INF_COMUNES_PROVINCIAS = "130036";
        public const string INF_COMUNES_TIMBRES = "130037";
        public const string INF_COMUNES_TIPOS_IVA = "130038";

        public const string INF_CONTABILIDAD_DS_EXTRACTO_MOV = "130039";
        public const string INF_CONTABILIDAD_DS_LISTADO_DIARIO_RM = "130040";
        public const string INF_LISTADO_FACT_REC = "130041";
        public const string INF_LISTADO_FACT_EMIT = "130042";

        public const string INF_FACTURACION_ALBARANES_DS_ESTRUCT_REP = "130043";
        public const string INF_FACTURACION_ALBARANES_DS_REIMP_FACT = "130044";
        public const string INF_FACTURACION_ALBARANES_VISTAS_PREV_FACT = "130045";
        public const string INF_FACTURACION_ALBARANES_DS_VISTA_PREV_REP_FACT = "130046";
        public const string INF_FACTURACION_ALBARANES_DS_ALB_NO_FACT_COMPRA = "130047";

        public const string INF_FACTURAS_EMITIDAS = "130048";
        public const string INF_FACTURAS_EMITIDAS_CENTROS_COSTOS = "130049";
        public const string INF_FACTURAS_EMITIDAS_GESTION = "130050";
        public const string INF_FACTURAS_EMITIDAS_INMOVILIZADO = "130051";
        public const string INF_FACTURAS_EMITIDAS_MANUALES = "130052";
        public const string INF_FACTURAS_EMITIDAS_OBRA = "130053";
        public const string INF_FACTURAS_EMITIDAS_PROMOCION = "130054";


        public const string INF_IMPUTACION_COSTOS_TRAB_POR_EMP = "130055";
        public const string INF_IMPUTACION_COSTOS_PARTES_TRAB = "130056";
        public const string INF_IMPUTACION_COSTOS_FACT_DE_COMPRA = "130057";
        public const string INF_IMPUTACION_COSTOS_STK_ART = "130058";

        public const string INF_RELACION_PEDIDOS_ALBARANES = "130059";
        public const string INF_IMPUTACION_COSTOS_EMPRESAS = "130060";
        public const string INF_PEDIDOS_COMPRA = "130061";

        public const string INF_PAGARES_POR_DOMICI = "130062";

        // SEGURIDAD
        public const string INF_SEGURIDAD_LOGINS = "130063";
        /// <summary>
        /// Takes "130080", out of step with its neighbours "130063" and "130065". The skipped
        /// "130064" is declared further down by INF_SEGURIDAD_ROLES, and no other constant uses
        /// "130080".
        /// </summary>
        public const string INF_SEGURIDAD_GRUPOS = "130080";
        public const string INF_SEGURIDAD_PROGRAMAS = "130065";
        public const string INF_SEGURIDAD_USUARIOS = "130066";

        public const string INF_PRESUPUESTOS_OBRAS = "130067";
        public const string INF_LISTADO_EMPRESAS = "130068";

        public const string INF_TERCEROS_BANCOS = "130069";
        public const string INF_TERCEROS_CLIENTES = "130070";
        public const string INF_TERCEROS_PROVEEDORES = "130071";

        public const string INF_RESERVAS_FACTURAR = "130072";
        public const string INF_RESERVAS_NO_FACTURAR = "130073";
        public const string INF_RESERVAS_NO_ACTIVAS = "130074";
        public const string INF_ESTADO_PROD_PROM = "130075";

        public const string INF_GESTIONES_CRM = "130076";
        public const string INF_CARTERA_DOC_EMITIDOS = "130077";
        public const string INF_HISTORICO_ING_ALQUILERES = "130078";
        public const string INF_INGRESO_ALQ_PRODUCTOS = "130079";
        /// <summary>
        /// Fills the "130064" slot between INF_SEGURIDAD_LOGINS and INF_SEGURIDAD_PROGRAMAS even
        /// though it is declared here. The returned list carries values only, so where it is placed
        /// changes nothing in it.
        /// </summary>
        public const string INF_SEGURIDAD_ROLES = "130064";

        public const string INF_IMPUTACION_COSTOS_PARTES_INMOVI = "130081";

        public const string INF_OBRAS_TOTAL_PRESUPUESTO = "130082";

        public const string INF_INFORMACION_DE_RESERVA = "130083";

        public const string INF_INMOVILIZADOS = "130084";
        public const string INF_PRODUCTOS_ANEXOS = "130085";

        public const string INF_PLAN_CUENTAS = "130086";

        public const string INF_INTERCAMBIO_ARTICULOS = "130087";
        public const string INF_MOVIM_ARTICULOS_CC = "130088";
        public const string INF_STOCK_ARTICULOS_CC = "130089";
        /// <summary>
        /// Has the same value, "130089", as INF_STOCK_ARTICULOS_CC on the line above. Both fields
        /// pass the filter, so getListaScreenId yields two entries holding "130089".
        /// </summary>
        public const string INF_ARTICULOS = "130089";

        public const string INF_TARIFAINMOVILIZADOS = "130090";
        public const string INF_ALBARANES_VENTA = "130091";

        /// <summary>
        /// Highest INF_ value. Every number from "130018" to "130092" is declared by at least one
        /// INF_ constant, and "130089" is the only one declared twice.
        /// </summary>
        public const string INF_PAGOS_FACTURAS_COMPRA = "130092";
        //CRM

        public const string CRM_CLIENTES                = "140001";
        /// <summary>
        /// CRM_ values go up one at a time from "140001" to "140017", six characters each, like the
        /// INF_ codes.
        /// </summary>
        public const string CRM_CLIENTES_PEND           = "140002";
        public const string CRM_TAREAS                  = "140003";
        public const string CRM_PRODUCTO                = "140004";
        public const string CRM_REGLAS                  = "140005";
        public const string CRM_CAMPANIAS               = "140006";
        public const string CRM_CLIENTES_POTENCIALES    = "140007";
        public const string CRM_TAREAS_PEND             = "140008";
        public const string CRM_TIPO_CONTACTO           = "140009";
        public const string CRM_CODIGOS_POSTALES        = "140010";
        public const string CRM_ACCIONES                = "140011";
        public const string CRM_ACCIONES_CAMPANIAS      = "140012";
        public const string CRM_ACTIVIDADES             = "140013";
        public const string CRM_CLIENTES_CONTACTOS = "140014";
        public const string CRM_PRESUP_CONTRATOS        = "140015";
        public const string CRM_FICHEROS_ADJUNTOS       = "140016";
        public const string CRM_INFORME_CLIENTES        = "140017";
        /// <summary>
        /// This constant and the next use seven characters, "1400018" and "1400019", where the run
        /// above would continue with six. Comparison is exact string equality, so "1400018" does
        /// not match "140018", and no constant declares "140018".
        /// </summary>
        public const string CRM_PRODUCTO_INITIAL        = "1400018";
        public const string CRM_TIPO_CONTACTO_INITIAL   = "1400019";

		//WorkFlow
		public const string WF_WORKFLOW_DESIGNER = "1500001";
        /// <summary>
        /// WF_ values are not contiguous: "1500006" and "1500007" are unused before WF_ROL, and
        /// "1500014" is unused before WF_RECIBIR_CONDICIONES.
        /// </summary>
        public const string WF_ABM_ROLES = "1500002";
        public const string WF_ABM_PERSONAS = "1500003";
        public const string WF_ASIGNAR_TAREAS = "1500004";
        public const string WF_TAREAS = "1500005";
        public const string WF_ROL = "1500008";
        public const string WF_INICIO_GESTION_COMPRA = "1500009";
        public const string WF_ABM_ESTADOS = "1500010";
        public const string WF_ESTADO = "1500011";
        public const string WF_PERSONA = "1500012";
        public const string WF_ABM_PROCESOS = "1500013";
        public const string WF_RECIBIR_CONDICIONES = "1500015";
        public const string WF_BANDEJA_DE_ENTRADA = "1500016";
        public const string WF_BANDEJA_DE_SALIDA = "1500017";
        public const string WF_WORKFLOWS_DISPONIBLES = "1500018";

        /// <summary>
        /// The last WF_ group continues from "1500018" to "1500023" without a gap. "1500023" is the
        /// numerically highest code in the class.
        /// </summary>
        public const string WF_TAREAS_ADMIN = "1500019";
        public const string WF_FICHEROS_TAREAS_ADMIN = "1500020";
        public const string WF_INFORME_TAREAS = "1500021";
        public const string WF_TAREAS_ADMIN_LIN = "1500022";
        public const string WF_HISTORIAL_COMENTARIOS = "1500023";

        /// <summary>
        /// Fills the pair with "00" and "000000", and no constant in the class equals either of
        /// them. getScreenId therefore gives "00-000000", and ToString gives " [00-000000]".
        /// </summary>
        public ScreenId() {
            this.modulo = "00";
            this.screen = "000000";
        }

        /// <summary>
        /// Stores both arguments as given, with no check against the constants, on format or for
        /// null, and no requirement that the screen code start with the module code. String
        /// concatenation treats null as empty, so new ScreenId(null, null).getScreenId() returns
        /// just "-".
        /// </summary>
        public ScreenId(string modulo, string screen) {
            this.modulo = modulo;
            this.screen = screen;
        }

        /// <summary>
        /// Joins module and screen with a single hyphen: new ScreenId(M_SEGURIDAD, SEG_USUARIOS)
        /// gives "01" + "-" + "0100009" = "01-0100009". The module digits therefore appear twice
        /// whenever the screen code carries the same prefix. The string is rebuilt on every call.
        /// </summary>
        public string getScreenId() {
            return this.modulo + "-" + this.screen;         
        }

        /// <summary>
        /// Builds the same pair as getScreenId inside square brackets with a leading space, e.g. "
        /// [01-0100009]", so appending it to other text leaves a gap, as in "Usuarios
        /// [01-0100009]". It never equals getScreenId's result, so code that needs the bare key
        /// must call getScreenId.
        /// </summary>
        public override string ToString() {
            return " [" + this.modulo + "-" + this.screen + "]";
        }

        /// <summary>
        /// Obtiene un array de arrays de strings con la lista de todos los 
        /// screenId que se manejan en la clase. Esto es de uso para el programa
        /// de seguridad.
        /// </summary>
        /// <returns></returns>
        public string[][] getListaScreenId() {

            // ArrayList is untyped: each item added is a string[]. ToArray(typeof(string[])) at
            // the end builds an array whose element type is string[], and that is what lets the
            // cast on the return to string[][] succeed.
            ArrayList lstscrid = new ArrayList();

            //Obtengo el tipo de esta clase
            Type tipo = this.GetType();

            // Declared once but given a fresh two-element array for each field that qualifies.
            // Reusing one array would make every list entry point to the same object, and all
            // entries would show the last code written.
            string[] sc;
            //Recojo todos los campos públicos de tipo string
            foreach (FieldInfo campo in tipo.GetFields()) {
                // Type.GetFields() with no binding flags returns public static and instance
                // fields, consts included, and leaves out the private modulo and screen. Matching
                // FieldType.Name to "String" keeps System.String fields, which covers every
                // constant declared here.
                if (campo.IsPublic && campo.FieldType.Name.Equals("String")) {
                    sc = new string[2];
                    // GetRawConstantValue reads the literal of a const field and throws
                    // InvalidOperationException for a field that has none, so every public string
                    // field here must stay const; a const set to null would fail at ToString. The
                    // Length > 2 test drops the two-character M_ codes: "01" is skipped while
                    // "0100009" is kept.
                    if (campo.GetRawConstantValue().ToString().Length > 2) {
                        // Both slots receive the same code, e.g. SEG_USUARIOS yields {"0100009",
                        // "0100009"}. The field name is never stored, so a caller sees values only
                        // and cannot tell which constant produced an entry.
                        sc[0] = campo.GetRawConstantValue().ToString();
                        sc[1] = campo.GetRawConstantValue().ToString();
                        // Entries are added without checking for repeats, so every value declared
                        // by two constants produces two identical pairs, one per field.
                        lstscrid.Add(sc);                
                    }                  
                }
            }

            // Reflection does not promise that GetFields returns fields in declaration order, so
            // the pairs may not follow the layout of this class, and a caller that needs a fixed
            // order must sort them. With no field that qualifies, the result is an empty array,
            // not null.
            return (string[][])lstscrid.ToArray(typeof(string[]));
        }
    }
}
