/*
 * Holds one company record that extends Empresa with over a hundred further settings: strings
 * named after accounts, groups of three companion codes per account, numbering counters, logo and
 * title texts, and one-character options. Each setting lives in a private field behind a property
 * marked DataMember and tagged with a ValidateMaxLength limit and message. Because the class is a
 * DataContract with IsReference = true, the data contract serializer writes an instance shared by
 * several referrers only once and points to it by id. Each setter stores a value only when it
 * differs from the current one and then calls ChangePersistenceState with Modified and the
 * property name, while both constructors assign fields directly and call nothing. Copy brings
 * another record in through base.Copy and then those setters, and Equals and GetHashCode identify
 * a record by codEmpresa alone.
 */
using EvilAttributes;
using System;
using System.Runtime.Serialization;


namespace VelvoRia.Core.Comunes
{
    ///<summary>
    ///Description:2.0.050 EmpresaOrathor 
    ///</summary>
    [DataContract(IsReference = true)]
    public class EmpresaOrathor : Empresa
    {

        /// <summary>
        /// nroOrdenFactSoportadas and contCarteraCobros are the only fields of this class that the
        /// parameterless constructor leaves out, so after it they hold the language default 0. The
        /// parameterised constructor fills both from its arguments of the same name.
        /// </summary>
        private long nroOrdenFactSoportadas;
        private long contCarteraCobros;
        /// <summary>
        /// The string fields from here to ctaPignoracionesHaber are declared in the same order in
        /// which both constructors assign them and Copy copies them. Keep that order when adding
        /// one, so the four lists can still be compared line by line.
        /// </summary>
        private string ctaEntregaACuentas;
        private string ctaClienteSdoPteDe;
        private string ctaCompromisosVtas;
        private string ctaIvaPteDevengo;
        private string ctaTimbres;
        /// <summary>
        /// From here on, most account fields are followed by three codes that share a suffix:
        /// cVPREPLIB, cVPARPLIB and cVSUBPLIB after ctaVtaPtosLibres. Their properties carry limits
        /// of 10, 10 and 5 characters. The same pattern repeats for the PVPO, OTRP, REXIS, INGPR,
        /// TRAEI, TRAIE and INGIN suffixes.
        /// </summary>
        private string ctaVtaPtosLibres;
        private string cVPREPLIB;
        private string cVPARPLIB;
        private string cVSUBPLIB;
        private string ctaVentasPtosVpo;
        private string cVPREPVPO;
        private string cVPARPVPO;
        private string cVSUBPVPO;
        private string ctaVtasOtroProducto;
        private string cVPREOTRP;
        private string cVPAROTRP;
        private string cVSUBOTRP;
        private string ctaRegularizacionEx;
        private string cVPREREXIS;
        private string cVPARREXIS;
        private string cVSUBREXIS;
        /// <summary>
        /// ctaExistencias and ctaProvisiones stand alone, with no companion codes, and their
        /// properties allow only 4 characters, against 15 for the accounts on either side.
        /// </summary>
        private string ctaExistencias;
        private string ctaProvisiones;
        private string ctaIngresoProvicion;
        private string cVPREINGPR;
        private string cVPARINGPR;
        private string cVSUBINGPR;
        private string ctaTraspasoExiAInm;
        private string cVPRETRAEI;
        private string cVPARTRAEI;
        private string cVSUBTRAEI;
        private string ctaTraspasoInmAExi;
        private string cVPRETRAIE;
        private string cVPARTRAIE;
        private string cVSUBTRAIE;
        private string ctaIngresosPorInteres;
        private string cVPREINGIN;
        private string cVPARINGIN;
        private string cVSUBINGIN;
        /// <summary>
        /// In this group the account slot is taken by cVPREIND, whose property allows 15 characters
        /// rather than the 10 of the other PRE codes. importeIndemnizacion sits between it and
        /// cVPARIND; despite the name it is a string, limited to 10 characters.
        /// </summary>
        private string cVPREIND;
        private string importeIndemnizacion;
        private string cVPARIND;
        private string cVSUBIND;
        /// <summary>
        /// The second family of groups uses the cAL or cAl prefix, with the same 10, 10, 5 limits
        /// for its three codes. It covers the PTOL, PTOV, otrprod, Impbi, GaCo and otrGas suffixes.
        /// ctaSubvencionesInquilinos sits among them with no codes of its own.
        /// </summary>
        private string ctaAlquilerPtosLibres;
        private string cALPREPTOL;
        private string cALPARPTOL;
        private string cALSUBPTOL;
        private string ctaAlquilerPtosVop;
        private string cALPREPTOV;
        private string cALPARPTOV;
        private string cALSUBPTOV;
        private string ctaAlquilerOtrosProducto;
        private string cALPreotrprod;
        private string cALParotrprod;
        private string cALSubotrprod;
        private string ctaSubvencionesInquilinos;
        private string ctaImpuestoSinBienesInm;
        private string cAlPreImpbi;
        private string cAlParImpbi;
        private string cAlSubImpbi;
        private string ctaGastosComunidad;
        private string cAlPreGaCo;
        private string cAlParGaCo;
        private string cAlSubGaCo;
        private string ctaAlquilerOtrosGastos;
        private string cAlPreotrGas;
        private string cAlParotrGas;
        private string cAlSubotrGas;
        /// <summary>
        /// ctaAlquilerFianzasLarPl and ctaAlquilerFianzasCortP have no companion codes, and their
        /// properties allow 4 characters each.
        /// </summary>
        private string ctaAlquilerFianzasLarPl;
        private string ctaAlquilerFianzasCortP;
        /// <summary>
        /// The eight strings from ctaDescuentoPapel to ctaPignoracionesHaber all carry a
        /// 15-character limit and no companion codes. gastosCesionEftosCobro lacks the cta prefix
        /// but is treated exactly like its neighbours.
        /// </summary>
        private string ctaDescuentoPapel;
        private string gastosCesionEftosCobro;
        private string ctaDiferenciasCartera;
        private string ctaGastosReclamacion;
        private string ctaGastosImpagados;
        private string ctaIngresosFinancieros;
        private string ctaPignoracionesDebe;
        private string ctaPignoracionesHaber;

        /// <summary>
        /// bloqueo is one of several strings limited to a single character; the others are
        /// numeradorAutomatico, contClientes, tipoDeclaracionIva, ctaSubvencionesPendientes,
        /// trabajaConCliExternos, facturarTodoAlFinal and renumerarFacturas. A two-character value
        /// such as "SI" exceeds that limit.
        /// </summary>
        private string bloqueo;
        /// <summary>
        /// proveedoresVarios and variosClientes are ints whose properties carry a 5-digit limit. So
        /// 12345 has five digits and fits, while 123456 has six and exceeds the limit, although an
        /// int can hold it.
        /// </summary>
        private int proveedoresVarios;
        private int variosClientes;
        private string numeradorAutomatico;
        /// <summary>
        /// contCarteraPagos, contPagareTalon and contTalonPagareCP are longs with a declared
        /// 10-digit limit. A long can hold up to 19 digits, so the type alone does not keep a value
        /// such as 12345678901 (11 digits) inside that limit.
        /// </summary>
        private long contCarteraPagos;
        private long contPagareTalon;
        private long contTalonPagareCP;
        /// <summary>
        /// contClientes is a one-character string, even though the counters around it with the same
        /// cont prefix are longs.
        /// </summary>
        private string contClientes;
        private string tipoDeclaracionIva;
        /// <summary>
        /// emEuro is the only field whose property has DataMember but no ValidateMaxLength
        /// attribute, so no limit is declared for any int value it takes.
        /// </summary>
        private int emEuro;
        /// <summary>
        /// empresaAnulacionPorTrasp is a string limited to 10 characters.
        /// </summary>
        private string empresaAnulacionPorTrasp;
        /// <summary>
        /// The four logotipo fields and descrArticuloPortes share the longest limit in the class,
        /// 60 characters.
        /// </summary>
        private string logotipoCuadrado;
        private string ctaPortesVentas;
        /// <summary>
        /// articuloPortesCompra allows 15 characters, while its companion descrArticuloPortes
        /// allows 60.
        /// </summary>
        private string articuloPortesCompra;
        private string descrArticuloPortes;
        private string ctaDtoFinancieroCompras;
        private string ctaDtoFinancieroVentas;
        /// <summary>
        /// tituloDesglose1 and tituloDesglose2 each allow 20 characters. Their properties share the
        /// same summary text, so tell them apart by the trailing digit.
        /// </summary>
        private string tituloDesglose1;
        private string tituloDesglose2;
        /// <summary>
        /// ctGtosFinancieros uses the shorter ct prefix and the same 15-character limit as the cta
        /// accounts.
        /// </summary>
        private string ctGtosFinancieros;
        private string logotipoVertical;
        private string logotipoHorizontal;
        private string logotipoDeCabecera;
        /// <summary>
        /// ctaSubvencionesPendientes carries the cta prefix but its property limits it to one
        /// character, unlike the other cta fields.
        /// </summary>
        private string ctaSubvencionesPendientes;
        private string ctaDiferenciasEnNegativo;
        /// <summary>
        /// The d-prefixed fields pair with the cta field that follows each of them. The d field
        /// allows 60 characters and its cta partner allows 15.
        /// </summary>
        private string dCtaIngresosCertTramite;
        private string ctaIngresosCertEnTramite;
        private string dCtaClientesCertTramite;
        /// <summary>
        /// ctaClientesCertEnTrámite contains an accented letter, which C# accepts in identifiers.
        /// Since DataMember gives no Name, the serialized member name is the property name with the
        /// same accent, so data written or read elsewhere must use that exact spelling.
        /// </summary>
        private string ctaClientesCertEnTrámite;
        /// <summary>
        /// frasPtesRecibir80Porciento is a string whose property declares a limit of 4, with a
        /// message that speaks of digits rather than characters.
        /// </summary>
        private string frasPtesRecibir80Porciento;
        private string trabajaConCliExternos;
        private string facturarTodoAlFinal;
        private string renumerarFacturas;
        /// <summary>
        /// macuCod allows 2 characters and actualizaEjercicio allows 21; both are filled last in
        /// each constructor and in Copy.
        /// </summary>
        private string macuCod;
        private string actualizaEjercicio;

        /// <summary>
        /// Runs Empresa's parameterless constructor first, then gives this class's strings
        /// string.Empty and its counters 0, so getters return empty text rather than null on a
        /// fresh record. The data contract serializer does not run this constructor when it
        /// rebuilds an instance, so members missing from the data stay null there.
        /// </summary>
        public EmpresaOrathor()
            : base()
        {


            //Datos Enlace

            ctaEntregaACuentas = string.Empty;
            // Starting from empty strings means a later setter compares against "" with the string
            // != operator, which compares by value. Assigning "" to a fresh record is therefore no
            // change and calls nothing, while assigning "4300" is a change and reports the
            // property name.
            ctaClienteSdoPteDe = string.Empty;
            ctaCompromisosVtas = string.Empty;
            ctaIvaPteDevengo = string.Empty;
            ctaTimbres = string.Empty;
            ctaVtaPtosLibres = string.Empty;
            cVPREPLIB = string.Empty;
            cVPARPLIB = string.Empty;
            cVSUBPLIB = string.Empty;
            ctaVentasPtosVpo = string.Empty;
            cVPREPVPO = string.Empty;
            cVPARPVPO = string.Empty;
            cVSUBPVPO = string.Empty;
            ctaVtasOtroProducto = string.Empty;
            cVPREOTRP = string.Empty;
            cVPAROTRP = string.Empty;
            cVSUBOTRP = string.Empty;
            ctaRegularizacionEx = string.Empty;
            cVPREREXIS = string.Empty;
            cVPARREXIS = string.Empty;
            cVSUBREXIS = string.Empty;
            ctaExistencias = string.Empty;
            ctaProvisiones = string.Empty;
            ctaIngresoProvicion = string.Empty;
            cVPREINGPR = string.Empty;
            cVPARINGPR = string.Empty;
            cVSUBINGPR = string.Empty;
            ctaTraspasoExiAInm = string.Empty;
            cVPRETRAEI = string.Empty;
            cVPARTRAEI = string.Empty;
            cVSUBTRAEI = string.Empty;
            ctaTraspasoInmAExi = string.Empty;
            cVPRETRAIE = string.Empty;
            cVPARTRAIE = string.Empty;
            cVSUBTRAIE = string.Empty;
            ctaIngresosPorInteres = string.Empty;
            cVPREINGIN = string.Empty;
            cVPARINGIN = string.Empty;
            cVSUBINGIN = string.Empty;
            cVPREIND = string.Empty;
            importeIndemnizacion = string.Empty;
            cVPARIND = string.Empty;
            cVSUBIND = string.Empty;
            ctaAlquilerPtosLibres = string.Empty;
            cALPREPTOL = string.Empty;
            cALPARPTOL = string.Empty;
            cALSUBPTOL = string.Empty;
            ctaAlquilerPtosVop = string.Empty;
            cALPREPTOV = string.Empty;
            cALPARPTOV = string.Empty;
            cALSUBPTOV = string.Empty;
            ctaAlquilerOtrosProducto = string.Empty;
            cALPreotrprod = string.Empty;
            cALParotrprod = string.Empty;
            cALSubotrprod = string.Empty;
            ctaSubvencionesInquilinos = string.Empty;
            ctaImpuestoSinBienesInm = string.Empty;
            cAlPreImpbi = string.Empty;
            cAlParImpbi = string.Empty;
            cAlSubImpbi = string.Empty;
            ctaGastosComunidad = string.Empty;
            cAlPreGaCo = string.Empty;
            cAlParGaCo = string.Empty;
            cAlSubGaCo = string.Empty;
            ctaAlquilerOtrosGastos = string.Empty;
            cAlPreotrGas = string.Empty;
            cAlParotrGas = string.Empty;
            cAlSubotrGas = string.Empty;
            ctaAlquilerFianzasLarPl = string.Empty;
            ctaAlquilerFianzasCortP = string.Empty;
            ctaDescuentoPapel = string.Empty;
            gastosCesionEftosCobro = string.Empty;
            ctaDiferenciasCartera = string.Empty;
            ctaGastosReclamacion = string.Empty;
            ctaGastosImpagados = string.Empty;
            ctaIngresosFinancieros = string.Empty;
            ctaPignoracionesDebe = string.Empty;
            ctaPignoracionesHaber = string.Empty;
            // These are field assignments, not property calls, so none of them reaches
            // ChangePersistenceState. Building a record this way does not register any property as
            // modified.
            bloqueo = string.Empty;
            // Zero is already the language default for int and long fields, so these lines only
            // make the starting value explicit.
            proveedoresVarios = 0;
            variosClientes = 0;
            numeradorAutomatico = string.Empty;
            contCarteraPagos = 0;
            contPagareTalon = 0;
            contTalonPagareCP = 0;
            contClientes = string.Empty;
            tipoDeclaracionIva = string.Empty;
            emEuro = 0;
            empresaAnulacionPorTrasp = string.Empty;
            logotipoCuadrado = string.Empty;
            ctaPortesVentas = string.Empty;
            articuloPortesCompra = string.Empty;
            descrArticuloPortes = string.Empty;
            ctaDtoFinancieroCompras = string.Empty;
            ctaDtoFinancieroVentas = string.Empty;
            tituloDesglose1 = string.Empty;
            tituloDesglose2 = string.Empty;
            ctGtosFinancieros = string.Empty;
            logotipoVertical = string.Empty;
            logotipoHorizontal = string.Empty;
            logotipoDeCabecera = string.Empty;
            // contadorPedidos is not declared in this class, and the class is not partial, so it
            // is a member inherited from the base chain. This line overwrites whatever Empresa's
            // constructor left in it with 0.
            contadorPedidos = 0;
            ctaSubvencionesPendientes = string.Empty;
            ctaDiferenciasEnNegativo = string.Empty;
            dCtaIngresosCertTramite = string.Empty;
            ctaIngresosCertEnTramite = string.Empty;
            dCtaClientesCertTramite = string.Empty;
            ctaClientesCertEnTrámite = string.Empty;
            frasPtesRecibir80Porciento = string.Empty;
            trabajaConCliExternos = string.Empty;
            facturarTodoAlFinal = string.Empty;
            renumerarFacturas = string.Empty;
            macuCod = string.Empty;

            // actualizaEjercicio is the last field set here. contadorPedidos is the only inherited
            // member this body touches.
            actualizaEjercicio = string.Empty;


        }
        /// <summary>
        /// Builds a fully populated record. The arguments Empresa needs go to the base constructor,
        /// which runs before this body, and the rest are stored in this class's fields. Nearly
        /// every parameter is a string, so two swapped arguments still compile and land silently in
        /// the wrong settings; callers must match the order exactly.
        /// </summary>
        public EmpresaOrathor(
                            string codEmpresa, long contadorGI, long nroOrdenFactSoportadas, long contCarteraCobros, long contReservas, string ctaEntregaACuentas, string ctaClienteSdoPteDe, string ctaCompromisosVtas, string ctaIvaPteDevengo, string ctaTimbres, string ctaVtaPtosLibres, string cVPREPLIB, string cVPARPLIB, string cVSUBPLIB, string ctaVentasPtosVpo, string cVPREPVPO, string cVPARPVPO, string cVSUBPVPO, string ctaVtasOtroProducto, string cVPREOTRP, string cVPAROTRP, string cVSUBOTRP, string ctaRegularizacionEx, string cVPREREXIS, string cVPARREXIS, string cVSUBREXIS, string ctaExistencias, string ctaProvisiones, string ctaIngresoProvicion, string cVPREINGPR, string cVPARINGPR, string cVSUBINGPR, string ctaTraspasoExiAInm, string cVPRETRAEI, string cVPARTRAEI, string cVSUBTRAEI, string ctaTraspasoInmAExi, string cVPRETRAIE, string cVPARTRAIE, string cVSUBTRAIE, string ctaIngresosPorInteres, string cVPREINGIN, string cVPARINGIN, string cVSUBINGIN, string cVPREIND, string importeIndemnizacion, string cVPARIND, string cVSUBIND, string ctaAlquilerPtosLibres, string cALPREPTOL, string cALPARPTOL, string cALSUBPTOL, string ctaAlquilerPtosVop, string cALPREPTOV, string cALPARPTOV, string cALSUBPTOV, string ctaAlquilerOtrosProducto, string cALPreotrprod, string cALParotrprod, string cALSubotrprod, string ctaSubvencionesInquilinos, string ctaImpuestoSinBienesInm, string cAlPreImpbi, string cAlParImpbi, string cAlSubImpbi, string ctaGastosComunidad, string cAlPreGaCo, string cAlParGaCo, string cAlSubGaCo, string ctaAlquilerOtrosGastos, string cAlPreotrGas, string cAlParotrGas, string cAlSubotrGas, string ctaAlquilerFianzasLarPl, string ctaAlquilerFianzasCortP, string denominacion, int nroLineasCabecera, string datosFiscalesFactura, int nroCopias, string domicilio, long codPostal, string cif, string telefono, string fax, string eMail, int serialConfiguracionCta, int serialConfiguracionCPagos, string ctaDescuentoPapel, string gastosCesionEftosCobro, string ctaDiferenciasCartera, string ctaGastosReclamacion, string ctaGastosImpagados, string ctaIngresosFinancieros, string ctaPignoracionesDebe, string ctaPignoracionesHaber, string bloqueo, int proveedoresVarios, int variosClientes, string numeradorAutomatico, long contCarteraPagos, long contPagareTalon, long contTalonPagareCP, string contClientes, string tipoDeclaracionIva, int emEuro, string notario, long codPostalNotario, DateTime fechaConstitucion, string nroProtocolo, string registroMercantil, string ivaNormal, string ivaReducido, decimal cambioEuro, string promocionVentas, string apoderadoPorDefecto, string empresaApoderado, string empresaAnulacionPorTrasp, int rojo, int verde, int azul, string logotipoCuadrado, string ctaPortesVentas, string articuloPortesCompra, string descrArticuloPortes, string ctaDtoFinancieroCompras, string ctaDtoFinancieroVentas, string tituloDesglose1, string tituloDesglose2, long contAlbaranesVta, long contAlbaranDeCompra, int mesPetDeclRenta, int mesesPreavisoFinContrato, int mesesPreavisoActRenta, string ctaClienteAlquiler, string ctGtosFinancieros, string logotipoVertical, string logotipoHorizontal, string logotipoDeCabecera, long contadorPedidos, string cuentaCliente, string contabilizacionEscrituras, string logotipoEnInformesSN, string ctaSubvencionesPendientes, string ctaDiferenciasEnNegativo, string dCtaIngresosCertTramite, string ctaIngresosCertEnTramite, string dCtaClientesCertTramite, string ctaClientesCertEnTrámite, string frasPtesRecibir80Porciento, long contVtaInmovilizado, string gastosDePersonal, string codigoArticulo, string paisDeEmpresa, string ultPrecioCompraArtProve, string trabajaConCliExternos, string facturarTodoAlFinal, string renumerarFacturas,
                            string emcGPse,
                            string emdGPse,
                            string emcGPsa,
                            string emdGPsa, string macuCod,
                            string actualizaEjercicio, string calEfect,
                            string cvEfect,
                            string monedaLegal)
            : base(codEmpresa, contadorGI, contReservas, denominacion, nroLineasCabecera,
                                    datosFiscalesFactura, nroCopias, domicilio, codPostal, cif,
                                    telefono, fax, eMail, serialConfiguracionCta,
                                    serialConfiguracionCPagos,

                                    notario, codPostalNotario, fechaConstitucion,
                                    nroProtocolo, registroMercantil, ivaNormal,
                                    ivaReducido, cambioEuro, promocionVentas,
                                    apoderadoPorDefecto, empresaApoderado,

                                    rojo, verde, azul,
                                    contAlbaranesVta, contAlbaranDeCompra,
                                    mesPetDeclRenta, mesesPreavisoFinContrato, mesesPreavisoActRenta,
                                    ctaClienteAlquiler, contadorPedidos, cuentaCliente,
                                    contabilizacionEscrituras, logotipoEnInformesSN,
                                    contVtaInmovilizado, gastosDePersonal, codigoArticulo, paisDeEmpresa, ultPrecioCompraArtProve,
                                    emcGPse, emdGPse, emcGPsa,
                                    emdGPsa, calEfect, cvEfect, monedaLegal)
        {
            //Datos Enlace
            this.nroOrdenFactSoportadas = nroOrdenFactSoportadas;
            // Each this.x = x needs the this. prefix, because the parameter hides the field of the
            // same name. Without it the parameter would be assigned to itself and the field would
            // keep its default, null for strings.
            this.contCarteraCobros = contCarteraCobros;
            // As in the parameterless constructor, the fields are written directly, so nothing
            // here calls ChangePersistenceState and the new record carries no Modified marks from
            // this body.
            this.ctaEntregaACuentas = ctaEntregaACuentas;
            this.ctaClienteSdoPteDe = ctaClienteSdoPteDe;
            this.ctaCompromisosVtas = ctaCompromisosVtas;
            this.ctaIvaPteDevengo = ctaIvaPteDevengo;
            this.ctaTimbres = ctaTimbres;
            this.ctaVtaPtosLibres = ctaVtaPtosLibres;
            this.cVPREPLIB = cVPREPLIB;
            this.cVPARPLIB = cVPARPLIB;
            this.cVSUBPLIB = cVSUBPLIB;
            this.ctaVentasPtosVpo = ctaVentasPtosVpo;
            this.cVPREPVPO = cVPREPVPO;
            this.cVPARPVPO = cVPARPVPO;
            this.cVSUBPVPO = cVSUBPVPO;
            this.ctaVtasOtroProducto = ctaVtasOtroProducto;
            this.cVPREOTRP = cVPREOTRP;
            this.cVPAROTRP = cVPAROTRP;
            this.cVSUBOTRP = cVSUBOTRP;
            this.ctaRegularizacionEx = ctaRegularizacionEx;
            this.cVPREREXIS = cVPREREXIS;
            this.cVPARREXIS = cVPARREXIS;
            this.cVSUBREXIS = cVSUBREXIS;
            this.ctaExistencias = ctaExistencias;
            this.ctaProvisiones = ctaProvisiones;
            this.ctaIngresoProvicion = ctaIngresoProvicion;
            this.cVPREINGPR = cVPREINGPR;
            this.cVPARINGPR = cVPARINGPR;
            this.cVSUBINGPR = cVSUBINGPR;
            this.ctaTraspasoExiAInm = ctaTraspasoExiAInm;
            this.cVPRETRAEI = cVPRETRAEI;
            this.cVPARTRAEI = cVPARTRAEI;
            this.cVSUBTRAEI = cVSUBTRAEI;
            this.ctaTraspasoInmAExi = ctaTraspasoInmAExi;
            this.cVPRETRAIE = cVPRETRAIE;
            this.cVPARTRAIE = cVPARTRAIE;
            this.cVSUBTRAIE = cVSUBTRAIE;
            this.ctaIngresosPorInteres = ctaIngresosPorInteres;
            this.cVPREINGIN = cVPREINGIN;
            this.cVPARINGIN = cVPARINGIN;
            this.cVSUBINGIN = cVSUBINGIN;
            this.cVPREIND = cVPREIND;
            this.importeIndemnizacion = importeIndemnizacion;
            this.cVPARIND = cVPARIND;
            this.cVSUBIND = cVSUBIND;
            this.ctaAlquilerPtosLibres = ctaAlquilerPtosLibres;
            this.cALPREPTOL = cALPREPTOL;
            this.cALPARPTOL = cALPARPTOL;
            this.cALSUBPTOL = cALSUBPTOL;
            this.ctaAlquilerPtosVop = ctaAlquilerPtosVop;
            this.cALPREPTOV = cALPREPTOV;
            this.cALPARPTOV = cALPARPTOV;
            this.cALSUBPTOV = cALSUBPTOV;
            this.ctaAlquilerOtrosProducto = ctaAlquilerOtrosProducto;
            this.cALPreotrprod = cALPreotrprod;
            this.cALParotrprod = cALParotrprod;
            this.cALSubotrprod = cALSubotrprod;
            this.ctaSubvencionesInquilinos = ctaSubvencionesInquilinos;
            this.ctaImpuestoSinBienesInm = ctaImpuestoSinBienesInm;
            this.cAlPreImpbi = cAlPreImpbi;
            this.cAlParImpbi = cAlParImpbi;
            this.cAlSubImpbi = cAlSubImpbi;
            this.ctaGastosComunidad = ctaGastosComunidad;
            this.cAlPreGaCo = cAlPreGaCo;
            this.cAlParGaCo = cAlParGaCo;
            this.cAlSubGaCo = cAlSubGaCo;
            this.ctaAlquilerOtrosGastos = ctaAlquilerOtrosGastos;
            this.cAlPreotrGas = cAlPreotrGas;
            this.cAlParotrGas = cAlParotrGas;
            this.cAlSubotrGas = cAlSubotrGas;
            this.ctaAlquilerFianzasLarPl = ctaAlquilerFianzasLarPl;
            this.ctaAlquilerFianzasCortP = ctaAlquilerFianzasCortP;

            // serialConfiguracionCta and serialConfiguracionCPagos are not declared in this class,
            // so they are inherited members. They also went to the base constructor, and after
            // this line they hold these argument values whatever that constructor did with them.
            this.serialConfiguracionCta = serialConfiguracionCta;
            this.serialConfiguracionCPagos = serialConfiguracionCPagos;
            this.ctaDescuentoPapel = ctaDescuentoPapel;
            this.gastosCesionEftosCobro = gastosCesionEftosCobro;
            this.ctaDiferenciasCartera = ctaDiferenciasCartera;
            this.ctaGastosReclamacion = ctaGastosReclamacion;
            this.ctaGastosImpagados = ctaGastosImpagados;
            this.ctaIngresosFinancieros = ctaIngresosFinancieros;
            this.ctaPignoracionesDebe = ctaPignoracionesDebe;
            this.ctaPignoracionesHaber = ctaPignoracionesHaber;
            this.bloqueo = bloqueo;
            this.proveedoresVarios = proveedoresVarios;
            this.variosClientes = variosClientes;
            this.numeradorAutomatico = numeradorAutomatico;
            this.contCarteraPagos = contCarteraPagos;
            this.contPagareTalon = contPagareTalon;
            this.contTalonPagareCP = contTalonPagareCP;
            this.contClientes = contClientes;
            this.tipoDeclaracionIva = tipoDeclaracionIva;
            this.emEuro = emEuro;
            // notario through empresaApoderado are inherited members that the base constructor has
            // already received. Assigning them again here makes the argument values win over any
            // change the base constructor applied.
            this.notario = notario;
            this.codPostalNotario = codPostalNotario;
            this.fechaConstitucion = fechaConstitucion;
            this.nroProtocolo = nroProtocolo;
            this.registroMercantil = registroMercantil;
            this.ivaNormal = ivaNormal;
            this.ivaReducido = ivaReducido;
            this.cambioEuro = cambioEuro;
            this.promocionVentas = promocionVentas;
            this.apoderadoPorDefecto = apoderadoPorDefecto;
            this.empresaApoderado = empresaApoderado;
            this.empresaAnulacionPorTrasp = empresaAnulacionPorTrasp;
            // rojo, verde and azul are inherited ints passed to the base constructor as well; the
            // same argument values are written into them again here.
            this.rojo = rojo;
            this.verde = verde;
            this.azul = azul;
            this.logotipoCuadrado = logotipoCuadrado;
            this.ctaPortesVentas = ctaPortesVentas;
            this.articuloPortesCompra = articuloPortesCompra;
            this.descrArticuloPortes = descrArticuloPortes;
            this.ctaDtoFinancieroCompras = ctaDtoFinancieroCompras;
            this.ctaDtoFinancieroVentas = ctaDtoFinancieroVentas;
            this.tituloDesglose1 = tituloDesglose1;
            this.tituloDesglose2 = tituloDesglose2;
            // The two delivery-note counters, the three month settings and ctaClienteAlquiler are
            // inherited members that receive the same values a second time, after the base
            // constructor has run.
            this.contAlbaranesVta = contAlbaranesVta;
            this.contAlbaranDeCompra = contAlbaranDeCompra;
            this.mesPetDeclRenta = mesPetDeclRenta;
            this.mesesPreavisoFinContrato = mesesPreavisoFinContrato;
            this.mesesPreavisoActRenta = mesesPreavisoActRenta;
            this.ctaClienteAlquiler = ctaClienteAlquiler;
            this.ctGtosFinancieros = ctGtosFinancieros;
            this.logotipoVertical = logotipoVertical;
            this.logotipoHorizontal = logotipoHorizontal;
            this.logotipoDeCabecera = logotipoDeCabecera;
            // contadorPedidos gets the caller's value here, whereas the parameterless constructor
            // forces it to 0.
            this.contadorPedidos = contadorPedidos;
            this.cuentaCliente = cuentaCliente;
            this.contabilizacionEscrituras = contabilizacionEscrituras;
            this.logotipoEnInformesSN = logotipoEnInformesSN;
            this.ctaSubvencionesPendientes = ctaSubvencionesPendientes;
            this.ctaDiferenciasEnNegativo = ctaDiferenciasEnNegativo;
            this.dCtaIngresosCertTramite = dCtaIngresosCertTramite;
            this.ctaIngresosCertEnTramite = ctaIngresosCertEnTramite;
            this.dCtaClientesCertTramite = dCtaClientesCertTramite;
            this.ctaClientesCertEnTrámite = ctaClientesCertEnTrámite;
            this.frasPtesRecibir80Porciento = frasPtesRecibir80Porciento;
            // contVtaInmovilizado through ultPrecioCompraArtProve are inherited as well, and each
            // takes the argument value already handed to the base constructor.
            this.contVtaInmovilizado = contVtaInmovilizado;
            this.gastosDePersonal = gastosDePersonal;
            this.codigoArticulo = codigoArticulo;
            this.paisDeEmpresa = paisDeEmpresa;
            this.ultPrecioCompraArtProve = ultPrecioCompraArtProve;
            this.trabajaConCliExternos = trabajaConCliExternos;
            this.facturarTodoAlFinal = facturarTodoAlFinal;
            this.renumerarFacturas = renumerarFacturas;
            // The four emcGPse, emdGPse, emcGPsa and emdGPsa members are inherited and set from
            // the same arguments given to the base constructor.
            this.emcGPse = emcGPse;
            this.emdGPse = emdGPse;
            this.emcGPsa = emcGPsa;
            this.emdGPsa = emdGPsa;
            this.macuCod = macuCod;
            this.actualizaEjercicio = actualizaEjercicio;
            // calEfect and cvEfect are reassigned like the other inherited members. monedaLegal
            // goes only to the base constructor, and no assignment to it appears in this body.
            this.calEfect = calEfect;
            this.cvEfect = cvEfect;

        }

        #region propieadedes
        /// <summary>
        /// NroOrdenFactSoportadas is serialized as a data member and declares a 10-digit limit. The
        /// setter below stores any long, so 12345678901 (11 digits) is accepted here and only the
        /// attribute states that it is out of range.
        /// </summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long NroOrdenFactSoportadas
        {
            // Getters return the backing field with no fallback, so a value written straight to
            // the field by a constructor or by Copy's setters comes back unchanged.
            get
            {
                return nroOrdenFactSoportadas;
            }
            // The data contract serializer fills a rebuilt object through these setters without
            // running a constructor. Fields therefore start at 0 or null, and any incoming value
            // that differs from that counts as a change.
            set
            {
                // Comparing before assigning keeps a repeated write from being reported. Setting 7
                // when the field already holds 7 skips both the assignment and the
                // ChangePersistenceState call.
                if (this.nroOrdenFactSoportadas != value)
                {
                    this.nroOrdenFactSoportadas = value;
                    // The name passed is a literal copy of the property name; renaming the
                    // property without editing this literal would report the old name. The field
                    // is written first, so code reached from this call reads the new value.
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NroOrdenFactSoportadas");
                }
            }
        }
        /// <Summary>
        /// Description: ContCarteraCobros
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long ContCarteraCobros
        {
            get
            {
                return contCarteraCobros;
            }
            set
            {
                // Same pattern for ContCarteraCobros: 10 digits declared on a long, with a report
                // only when the new number differs from the stored one.
                if (this.contCarteraCobros != value)
                {
                    this.contCarteraCobros = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ContCarteraCobros");
                }
            }
        }
        /// <Summary>
        /// Description: CtaEntregaACuentas
        /// </Summary>
        [DataMember, ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string CtaEntregaACuentas
        {
            get
            {
                return ctaEntregaACuentas;
            }
            set
            {
                // For strings, != compares by value and treats null as distinct from "". Replacing
                // null with "" reports a change, while writing "4300" over "4300" does not.
                if (this.ctaEntregaACuentas != value)
                {
                    this.ctaEntregaACuentas = value;
                    // CtaEntregaACuentas declares a 4-character limit. The setter stores "43000"
                    // (5 characters) anyway and reports it, because the limit lives only in the
                    // attribute.
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaEntregaACuentas");
                }
            }
        }

        /// <Summary>
        /// Description: CtaClienteSdoPteDe
        /// </Summary>
        [DataMember, ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string CtaClienteSdoPteDe
        {
            get
            {
                return ctaClienteSdoPteDe;
            }
            set
            {
                // String comparison here is ordinal and case-sensitive. Writing "430a" over "430A"
                // counts as a change and is reported.
                if (this.ctaClienteSdoPteDe != value)
                {
                    this.ctaClienteSdoPteDe = value;
                    // CtaClienteSdoPteDe also declares 4 characters and reports under its own
                    // property name.
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaClienteSdoPteDe");
                }
            }
        }


        /// <Summary>
        /// Description: CtaCompromisosVtas
        /// </Summary>
        [DataMember, ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string CtaCompromisosVtas
        {
            get
            {
                return ctaCompromisosVtas;
            }
            set
            {
                // CtaCompromisosVtas follows the same 4-character rule. A trailing space, as in
                // "4300 ", makes the value differ from "4300" and be reported.
                if (this.ctaCompromisosVtas != value)
                {
                    this.ctaCompromisosVtas = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaCompromisosVtas");
                }
            }
        }

        /// <Summary>
        /// Description: CtaIvaPteDevengo
        /// </Summary>
        [DataMember, ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string CtaIvaPteDevengo
        {
            get
            {
                return ctaIvaPteDevengo;
            }
            set
            {
                // CtaIvaPteDevengo is the last of the four consecutive 4-character accounts.
                if (this.ctaIvaPteDevengo != value)
                {
                    this.ctaIvaPteDevengo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaIvaPteDevengo");
                }
            }
        }

        /// <Summary>
        /// Description: CtaTimbres
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaTimbres
        {
            get
            {
                return ctaTimbres;
            }
            set
            {
                // CtaTimbres moves to the 15-character limit used by most accounts, so a
                // 15-character code fits and a 16-character one exceeds it.
                if (this.ctaTimbres != value)
                {
                    this.ctaTimbres = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaTimbres");
                }
            }
        }
        /// <Summary>
        /// Description: CtaVtaPtosLibres
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaVtaPtosLibres
        {
            get
            {
                return ctaVtaPtosLibres;
            }
            set
            {
                // CtaVtaPtosLibres is the account of the PLIB group; its three codes follow.
                if (this.ctaVtaPtosLibres != value)
                {
                    this.ctaVtaPtosLibres = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaVtaPtosLibres");
                }
            }
        }
        /// <Summary>
        /// Description: CVPREPLIB
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CVPREPLIB
        {
            get
            {
                return cVPREPLIB;
            }
            set
            {
                // CVPREPLIB is the first code of the PLIB group and is limited to 10 characters.
                if (this.cVPREPLIB != value)
                {
                    this.cVPREPLIB = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CVPREPLIB");
                }
            }
        }
        /// <Summary>
        /// Description: CVPARPLIB
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CVPARPLIB
        {
            get
            {
                return cVPARPLIB;
            }
            set
            {
                // CVPARPLIB is the second code of the group, also limited to 10 characters.
                if (this.cVPARPLIB != value)
                {
                    this.cVPARPLIB = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CVPARPLIB");
                }
            }
        }
        /// <Summary>
        /// Description: CVSUBPLIB
        /// </Summary>
        [DataMember, ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CVSUBPLIB
        {
            get
            {
                return cVSUBPLIB;
            }
            set
            {
                // CVSUBPLIB is the third code and the shortest, at 5 characters; "123456" would
                // exceed it.
                if (this.cVSUBPLIB != value)
                {
                    this.cVSUBPLIB = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CVSUBPLIB");
                }
            }
        }
        /// <Summary>
        /// Description: CtaVentasPtosVpo
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaVentasPtosVpo
        {
            get
            {
                return ctaVentasPtosVpo;
            }
            set
            {
                // CtaVentasPtosVpo opens the PVPO group with the 15-character limit.
                if (this.ctaVentasPtosVpo != value)
                {
                    this.ctaVentasPtosVpo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaVentasPtosVpo");
                }
            }
        }
        /// <Summary>
        /// Description: CVPREPVPO
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CVPREPVPO
        {
            get
            {
                return cVPREPVPO;
            }
            set
            {
                // CVPREPVPO is limited to 10 characters, like the other PRE codes except CVPREIND.
                if (this.cVPREPVPO != value)
                {
                    this.cVPREPVPO = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CVPREPVPO");
                }
            }
        }
        /// <Summary>
        /// Description: CVPARPVPO
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CVPARPVPO
        {
            get
            {
                return cVPARPVPO;
            }
            set
            {
                // CVPARPVPO is limited to 10 characters.
                if (this.cVPARPVPO != value)
                {
                    this.cVPARPVPO = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CVPARPVPO");
                }
            }
        }
        /// <Summary>
        /// Description: CVSUBPVPO
        /// </Summary>
        [DataMember, ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CVSUBPVPO
        {
            get
            {
                return cVSUBPVPO;
            }
            set
            {
                // CVSUBPVPO is limited to 5 characters and closes the PVPO group.
                if (this.cVSUBPVPO != value)
                {
                    this.cVSUBPVPO = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CVSUBPVPO");
                }
            }
        }
        /// <Summary>
        /// Description: CtaVtasOtroProducto
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaVtasOtroProducto
        {
            get
            {
                return ctaVtasOtroProducto;
            }
            set
            {
                // CtaVtasOtroProducto opens the OTRP group with a 15-character limit.
                if (this.ctaVtasOtroProducto != value)
                {
                    this.ctaVtasOtroProducto = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaVtasOtroProducto");
                }
            }
        }
        /// <Summary>
        /// Description: CVPREOTRP
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CVPREOTRP
        {
            get
            {
                return cVPREOTRP;
            }
            set
            {
                // CVPREOTRP is limited to 10 characters.
                if (this.cVPREOTRP != value)
                {
                    this.cVPREOTRP = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CVPREOTRP");
                }
            }
        }
        /// <Summary>
        /// Description: CVPAROTRP
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CVPAROTRP
        {
            get
            {
                return cVPAROTRP;
            }
            set
            {
                // CVPAROTRP is limited to 10 characters.
                if (this.cVPAROTRP != value)
                {
                    this.cVPAROTRP = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CVPAROTRP");
                }
            }
        }
        /// <Summary>
        /// Description: CVSUBOTRP
        /// </Summary>
        [DataMember, ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CVSUBOTRP
        {
            get
            {
                return cVSUBOTRP;
            }
            set
            {
                // CVSUBOTRP is limited to 5 characters.
                if (this.cVSUBOTRP != value)
                {
                    this.cVSUBOTRP = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CVSUBOTRP");
                }
            }
        }
        /// <Summary>
        /// Description: CtaRegularizacionEx
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaRegularizacionEx
        {
            get
            {
                return ctaRegularizacionEx;
            }
            set
            {
                // CtaRegularizacionEx opens the REXIS group, whose codes have a five-letter suffix
                // but keep the same 10, 10, 5 limits.
                if (this.ctaRegularizacionEx != value)
                {
                    this.ctaRegularizacionEx = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaRegularizacionEx");
                }
            }
        }
        /// <Summary>
        /// Description: CVPREREXIS
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CVPREREXIS
        {
            get
            {
                return cVPREREXIS;
            }
            set
            {
                // CVPREREXIS is limited to 10 characters.
                if (this.cVPREREXIS != value)
                {
                    this.cVPREREXIS = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CVPREREXIS");
                }
            }
        }
        /// <Summary>
        /// Description: CVPARREXIS
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CVPARREXIS
        {
            get
            {
                return cVPARREXIS;
            }
            set
            {
                // CVPARREXIS is limited to 10 characters.
                if (this.cVPARREXIS != value)
                {
                    this.cVPARREXIS = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CVPARREXIS");
                }
            }
        }
        /// <Summary>
        /// Description: CVSUBREXIS
        /// </Summary>
        [DataMember, ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CVSUBREXIS
        {
            get
            {
                return cVSUBREXIS;
            }
            set
            {
                // CVSUBREXIS is limited to 5 characters.
                if (this.cVSUBREXIS != value)
                {
                    this.cVSUBREXIS = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CVSUBREXIS");
                }
            }
        }
        /// <Summary>
        /// Description: CtaExistencias
        /// </Summary>
        [DataMember, ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string CtaExistencias
        {
            get
            {
                return ctaExistencias;
            }
            set
            {
                // CtaExistencias returns to the 4-character limit and has no companion codes.
                if (this.ctaExistencias != value)
                {
                    this.ctaExistencias = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaExistencias");
                }
            }
        }
        /// <Summary>
        /// Description: CtaProvisiones
        /// </Summary>
        [DataMember, ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string CtaProvisiones
        {
            get
            {
                return ctaProvisiones;
            }
            set
            {
                // CtaProvisiones is likewise a lone 4-character account.
                if (this.ctaProvisiones != value)
                {
                    this.ctaProvisiones = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaProvisiones");
                }
            }
        }
        /// <Summary>
        /// Description: CtaIngresoProvicion
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaIngresoProvicion
        {
            get
            {
                return ctaIngresoProvicion;
            }
            set
            {
                // CtaIngresoProvicion opens the INGPR group with a 15-character limit. Its name is
                // reported exactly as spelled, so code that matches on the reported name must use
                // the same spelling.
                if (this.ctaIngresoProvicion != value)
                {
                    this.ctaIngresoProvicion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaIngresoProvicion");
                }
            }
        }
        /// <Summary>
        /// Description: CVPREINGPR
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CVPREINGPR
        {
            get
            {
                return cVPREINGPR;
            }
            set
            {
                // CVPREINGPR is limited to 10 characters.
                if (this.cVPREINGPR != value)
                {
                    this.cVPREINGPR = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CVPREINGPR");
                }
            }
        }
        /// <Summary>
        /// Description: CVPARINGPR
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CVPARINGPR
        {
            get
            {
                return cVPARINGPR;
            }
            set
            {
                // CVPARINGPR is limited to 10 characters.
                if (this.cVPARINGPR != value)
                {
                    this.cVPARINGPR = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CVPARINGPR");
                }
            }
        }
        /// <Summary>
        /// Description: CVSUBINGPR
        /// </Summary>
        [DataMember, ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CVSUBINGPR
        {
            get
            {
                return cVSUBINGPR;
            }
            set
            {
                // CVSUBINGPR is limited to 5 characters.
                if (this.cVSUBINGPR != value)
                {
                    this.cVSUBINGPR = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CVSUBINGPR");
                }
            }
        }
        /// <Summary>
        /// Description: CtaTraspasoExiAInm
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaTraspasoExiAInm
        {
            get
            {
                return ctaTraspasoExiAInm;
            }
            set
            {
                // CtaTraspasoExiAInm opens the TRAEI group. The TRAIE group below mirrors it with
                // the same limits, so a value meant for one pair can be stored in the other
                // without any type or length difference to catch it.
                if (this.ctaTraspasoExiAInm != value)
                {
                    this.ctaTraspasoExiAInm = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaTraspasoExiAInm");
                }
            }
        }
        /// <Summary>
        /// Description: CVPRETRAEI
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CVPRETRAEI
        {
            get
            {
                return cVPRETRAEI;
            }
            set
            {
                // CVPRETRAEI is limited to 10 characters.
                if (this.cVPRETRAEI != value)
                {
                    this.cVPRETRAEI = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CVPRETRAEI");
                }
            }
        }
        /// <Summary>
        /// Description: CVPARTRAEI
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CVPARTRAEI
        {
            get
            {
                return cVPARTRAEI;
            }
            set
            {
                // CVPARTRAEI is limited to 10 characters.
                if (this.cVPARTRAEI != value)
                {
                    this.cVPARTRAEI = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CVPARTRAEI");
                }
            }
        }
        /// <Summary>
        /// Description: CVSUBTRAEI
        /// </Summary>
        [DataMember, ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CVSUBTRAEI
        {
            get
            {
                return cVSUBTRAEI;
            }
            set
            {
                // CVSUBTRAEI is limited to 5 characters.
                if (this.cVSUBTRAEI != value)
                {
                    this.cVSUBTRAEI = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CVSUBTRAEI");
                }
            }
        }
        /// <Summary>
        /// Description: CtaTraspasoInmAExi
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaTraspasoInmAExi
        {
            get
            {
                return ctaTraspasoInmAExi;
            }
            set
            {
                // CtaTraspasoInmAExi opens the TRAIE group with 15 characters.
                if (this.ctaTraspasoInmAExi != value)
                {
                    this.ctaTraspasoInmAExi = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaTraspasoInmAExi");
                }
            }
        }
        /// <Summary>
        /// Description: CVPRETRAIE
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CVPRETRAIE
        {
            get
            {
                return cVPRETRAIE;
            }
            set
            {
                // CVPRETRAIE is limited to 10 characters; its name differs from CVPRETRAEI only in
                // the order of the last two letters.
                if (this.cVPRETRAIE != value)
                {
                    this.cVPRETRAIE = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CVPRETRAIE");
                }
            }
        }
        /// <Summary>
        /// Description: CVPARTRAIE
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CVPARTRAIE
        {
            get
            {
                return cVPARTRAIE;
            }
            set
            {
                // CVPARTRAIE is limited to 10 characters.
                if (this.cVPARTRAIE != value)
                {
                    this.cVPARTRAIE = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CVPARTRAIE");
                }
            }
        }
        /// <Summary>
        /// Description: CVSUBTRAIE
        /// </Summary>
        [DataMember, ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CVSUBTRAIE
        {
            get
            {
                return cVSUBTRAIE;
            }
            set
            {
                // CVSUBTRAIE is limited to 5 characters.
                if (this.cVSUBTRAIE != value)
                {
                    this.cVSUBTRAIE = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CVSUBTRAIE");
                }
            }
        }
        /// <Summary>
        /// Description: CtaIngresosPorInteres
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaIngresosPorInteres
        {
            get
            {
                return ctaIngresosPorInteres;
            }
            set
            {
                // CtaIngresosPorInteres opens the INGIN group with a 15-character limit.
                if (this.ctaIngresosPorInteres != value)
                {
                    this.ctaIngresosPorInteres = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaIngresosPorInteres");
                }
            }
        }
        /// <Summary>
        /// Description: CVPREINGIN
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CVPREINGIN
        {
            get
            {
                return cVPREINGIN;
            }
            set
            {
                // CVPREINGIN is limited to 10 characters.
                if (this.cVPREINGIN != value)
                {
                    this.cVPREINGIN = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CVPREINGIN");
                }
            }
        }
        /// <Summary>
        /// Description: CVPARINGIN
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CVPARINGIN
        {
            get
            {
                return cVPARINGIN;
            }
            set
            {
                // CVPARINGIN is limited to 10 characters.
                if (this.cVPARINGIN != value)
                {
                    this.cVPARINGIN = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CVPARINGIN");
                }
            }
        }
        /// <Summary>
        /// Description: CVSUBINGIN
        /// </Summary>
        [DataMember, ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CVSUBINGIN
        {
            get
            {
                return cVSUBINGIN;
            }
            set
            {
                // CVSUBINGIN is limited to 5 characters.
                if (this.cVSUBINGIN != value)
                {
                    this.cVSUBINGIN = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CVSUBINGIN");
                }
            }
        }
        /// <Summary>
        /// Description: CVPREIND
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CVPREIND
        {
            get
            {
                return cVPREIND;
            }
            set
            {
                // CVPREIND declares 15 characters, so a 12-character value fits here although it
                // would exceed every other PRE code.
                if (this.cVPREIND != value)
                {
                    this.cVPREIND = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CVPREIND");
                }
            }
        }
        /// <Summary>
        /// Description: ImporteIndemnizacion
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string ImporteIndemnizacion
        {
            get
            {
                return importeIndemnizacion;
            }
            set
            {
                // ImporteIndemnizacion holds its content as text with a 10-character limit. No
                // numeric parsing or range check happens here, so any string of up to 10
                // characters is stored as given.
                if (this.importeIndemnizacion != value)
                {
                    this.importeIndemnizacion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteIndemnizacion");
                }
            }
        }
        /// <Summary>
        /// Description: CVPARIND
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CVPARIND
        {
            get
            {
                return cVPARIND;
            }
            set
            {
                // CVPARIND is limited to 10 characters.
                if (this.cVPARIND != value)
                {
                    this.cVPARIND = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CVPARIND");
                }
            }
        }
        /// <Summary>
        /// Description: CVSUBIND
        /// </Summary>
        [DataMember, ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CVSUBIND
        {
            get
            {
                return cVSUBIND;
            }
            set
            {
                // CVSUBIND is limited to 5 characters.
                if (this.cVSUBIND != value)
                {
                    this.cVSUBIND = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CVSUBIND");
                }
            }
        }
        /// <Summary>
        /// Description: CtaAlquilerPtosLibres
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaAlquilerPtosLibres
        {
            get
            {
                return ctaAlquilerPtosLibres;
            }
            set
            {
                // CtaAlquilerPtosLibres opens the first cAL group with a 15-character limit.
                if (this.ctaAlquilerPtosLibres != value)
                {
                    this.ctaAlquilerPtosLibres = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaAlquilerPtosLibres");
                }
            }
        }
        /// <Summary>
        /// Description: CALPREPTOL
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CALPREPTOL
        {
            get
            {
                return cALPREPTOL;
            }
            set
            {
                // CALPREPTOL is limited to 10 characters.
                if (this.cALPREPTOL != value)
                {
                    this.cALPREPTOL = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CALPREPTOL");
                }
            }
        }
        /// <Summary>
        /// Description: CALPARPTOL
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CALPARPTOL
        {
            get
            {
                return cALPARPTOL;
            }
            set
            {
                // CALPARPTOL is limited to 10 characters.
                if (this.cALPARPTOL != value)
                {
                    this.cALPARPTOL = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CALPARPTOL");
                }
            }
        }
        /// <Summary>
        /// Description: CALSUBPTOL
        /// </Summary>
        [DataMember, ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CALSUBPTOL
        {
            get
            {
                return cALSUBPTOL;
            }
            set
            {
                // CALSUBPTOL is limited to 5 characters.
                if (this.cALSUBPTOL != value)
                {
                    this.cALSUBPTOL = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CALSUBPTOL");
                }
            }
        }
        /// <Summary>
        /// Description: CtaAlquilerPtosVop
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaAlquilerPtosVop
        {
            get
            {
                return ctaAlquilerPtosVop;
            }
            set
            {
                // CtaAlquilerPtosVop opens the PTOV group with a 15-character limit.
                if (this.ctaAlquilerPtosVop != value)
                {
                    this.ctaAlquilerPtosVop = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaAlquilerPtosVop");
                }
            }
        }
        /// <Summary>
        /// Description: CALPREPTOV
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CALPREPTOV
        {
            get
            {
                return cALPREPTOV;
            }
            set
            {
                // CALPREPTOV is limited to 10 characters.
                if (this.cALPREPTOV != value)
                {
                    this.cALPREPTOV = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CALPREPTOV");
                }
            }
        }
        /// <Summary>
        /// Description: CALPARPTOV
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CALPARPTOV
        {
            get
            {
                return cALPARPTOV;
            }
            set
            {
                // CALPARPTOV is limited to 10 characters.
                if (this.cALPARPTOV != value)
                {
                    this.cALPARPTOV = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CALPARPTOV");
                }
            }
        }
        /// <Summary>
        /// Description: CALSUBPTOV
        /// </Summary>
        [DataMember, ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CALSUBPTOV
        {
            get
            {
                return cALSUBPTOV;
            }
            set
            {
                // CALSUBPTOV is limited to 5 characters.
                if (this.cALSUBPTOV != value)
                {
                    this.cALSUBPTOV = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CALSUBPTOV");
                }
            }
        }
        /// <Summary>
        /// Description: CtaAlquilerOtrosProducto
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaAlquilerOtrosProducto
        {
            get
            {
                return ctaAlquilerOtrosProducto;
            }
            set
            {
                // CtaAlquilerOtrosProducto opens the otrprod group with a 15-character limit.
                if (this.ctaAlquilerOtrosProducto != value)
                {
                    this.ctaAlquilerOtrosProducto = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaAlquilerOtrosProducto");
                }
            }
        }
        /// <Summary>
        /// Description: CALPreotrprod
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CALPreotrprod
        {
            get
            {
                return cALPreotrprod;
            }
            set
            {
                // CALPreotrprod mixes case in its name; the reported literal keeps that exact
                // case.
                if (this.cALPreotrprod != value)
                {
                    this.cALPreotrprod = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CALPreotrprod");
                }
            }
        }
        /// <Summary>
        /// Description: CALParotrprod
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CALParotrprod
        {
            get
            {
                return cALParotrprod;
            }
            set
            {
                // CALParotrprod is limited to 10 characters.
                if (this.cALParotrprod != value)
                {
                    this.cALParotrprod = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CALParotrprod");
                }
            }
        }
        /// <Summary>
        /// Description: CALSubotrprod
        /// </Summary>
        [DataMember, ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CALSubotrprod
        {
            get
            {
                return cALSubotrprod;
            }
            set
            {
                // CALSubotrprod is limited to 5 characters.
                if (this.cALSubotrprod != value)
                {
                    this.cALSubotrprod = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CALSubotrprod");
                }
            }
        }
        /// <Summary>
        /// Description: CtaSubvencionesInquilinos
        /// </Summary>
        [DataMember, ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string CtaSubvencionesInquilinos
        {
            get
            {
                return ctaSubvencionesInquilinos;
            }
            set
            {
                // CtaSubvencionesInquilinos is a lone 4-character account among the 15-character
                // rental accounts.
                if (this.ctaSubvencionesInquilinos != value)
                {
                    this.ctaSubvencionesInquilinos = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaSubvencionesInquilinos");
                }
            }
        }
        /// <Summary>
        /// Description: CtaImpuestoSinBienesInm
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaImpuestoSinBienesInm
        {
            get
            {
                return ctaImpuestoSinBienesInm;
            }
            set
            {
                // CtaImpuestoSinBienesInm opens the Impbi group with 15 characters.
                if (this.ctaImpuestoSinBienesInm != value)
                {
                    this.ctaImpuestoSinBienesInm = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaImpuestoSinBienesInm");
                }
            }
        }
        /// <Summary>
        /// Description: CAlPreImpbi
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CAlPreImpbi
        {
            get
            {
                return cAlPreImpbi;
            }
            set
            {
                // CAlPreImpbi uses a lowercase l in the cAl prefix, unlike the CAL properties
                // above. The reported name keeps that spelling.
                if (this.cAlPreImpbi != value)
                {
                    this.cAlPreImpbi = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CAlPreImpbi");
                }
            }
        }
        /// <Summary>
        /// Description: CAlParImpbi
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CAlParImpbi
        {
            get
            {
                return cAlParImpbi;
            }
            set
            {
                // CAlParImpbi is limited to 10 characters.
                if (this.cAlParImpbi != value)
                {
                    this.cAlParImpbi = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CAlParImpbi");
                }
            }
        }
        /// <Summary>
        /// Description: CAlSubImpbi
        /// </Summary>
        [DataMember, ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CAlSubImpbi
        {
            get
            {
                return cAlSubImpbi;
            }
            set
            {
                // CAlSubImpbi is limited to 5 characters.
                if (this.cAlSubImpbi != value)
                {
                    this.cAlSubImpbi = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CAlSubImpbi");
                }
            }
        }
        /// <Summary>
        /// Description: CtaGastosComunidad
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaGastosComunidad
        {
            get
            {
                return ctaGastosComunidad;
            }
            set
            {
                // CtaGastosComunidad opens the GaCo group with a 15-character limit.
                if (this.ctaGastosComunidad != value)
                {
                    this.ctaGastosComunidad = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaGastosComunidad");
                }
            }
        }
        /// <Summary>
        /// Description: CAlPreGaCo
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CAlPreGaCo
        {
            get
            {
                return cAlPreGaCo;
            }
            set
            {
                // CAlPreGaCo is limited to 10 characters.
                if (this.cAlPreGaCo != value)
                {
                    this.cAlPreGaCo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CAlPreGaCo");
                }
            }
        }
        /// <Summary>
        /// Description: CAlParGaCo
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CAlParGaCo
        {
            get
            {
                return cAlParGaCo;
            }
            set
            {
                // CAlParGaCo is limited to 10 characters.
                if (this.cAlParGaCo != value)
                {
                    this.cAlParGaCo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CAlParGaCo");
                }
            }
        }
        /// <Summary>
        /// Description: CAlSubGaCo
        /// </Summary>
        [DataMember, ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CAlSubGaCo
        {
            get
            {
                return cAlSubGaCo;
            }
            set
            {
                // CAlSubGaCo is limited to 5 characters.
                if (this.cAlSubGaCo != value)
                {
                    this.cAlSubGaCo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CAlSubGaCo");
                }
            }
        }
        /// <Summary>
        /// Description: CtaAlquilerOtrosGastos
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaAlquilerOtrosGastos
        {
            get
            {
                return ctaAlquilerOtrosGastos;
            }
            set
            {
                // CtaAlquilerOtrosGastos opens the last code group, otrGas, with 15 characters.
                if (this.ctaAlquilerOtrosGastos != value)
                {
                    this.ctaAlquilerOtrosGastos = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaAlquilerOtrosGastos");
                }
            }
        }
        /// <Summary>
        /// Description: CAlPreotrGas
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CAlPreotrGas
        {
            get
            {
                return cAlPreotrGas;
            }
            set
            {
                // CAlPreotrGas is limited to 10 characters.
                if (this.cAlPreotrGas != value)
                {
                    this.cAlPreotrGas = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CAlPreotrGas");
                }
            }
        }
        /// <Summary>
        /// Description: CAlParotrGas
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CAlParotrGas
        {
            get
            {
                return cAlParotrGas;
            }
            set
            {
                // CAlParotrGas is limited to 10 characters.
                if (this.cAlParotrGas != value)
                {
                    this.cAlParotrGas = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CAlParotrGas");
                }
            }
        }
        /// <Summary>
        /// Description: CAlSubotrGas
        /// </Summary>
        [DataMember, ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CAlSubotrGas
        {
            get
            {
                return cAlSubotrGas;
            }
            set
            {
                // CAlSubotrGas is limited to 5 characters and is the last companion code in the
                // class.
                if (this.cAlSubotrGas != value)
                {
                    this.cAlSubotrGas = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CAlSubotrGas");
                }
            }
        }
        /// <Summary>
        /// Description: CtaAlquilerFianzasLarPl
        /// </Summary>
        [DataMember, ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string CtaAlquilerFianzasLarPl
        {
            get
            {
                return ctaAlquilerFianzasLarPl;
            }
            set
            {
                // CtaAlquilerFianzasLarPl is limited to 4 characters.
                if (this.ctaAlquilerFianzasLarPl != value)
                {
                    this.ctaAlquilerFianzasLarPl = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaAlquilerFianzasLarPl");
                }
            }
        }
        /// <Summary>
        /// Description: CtaAlquilerFianzasCortP
        /// </Summary>
        [DataMember, ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string CtaAlquilerFianzasCortP
        {
            get
            {
                return ctaAlquilerFianzasCortP;
            }
            set
            {
                // CtaAlquilerFianzasCortP is limited to 4 characters. It is the last field the
                // parameterised constructor sets before the inherited members are reassigned.
                if (this.ctaAlquilerFianzasCortP != value)
                {
                    this.ctaAlquilerFianzasCortP = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaAlquilerFianzasCortP");
                }
            }
        }

        /// <Summary>
        /// Description: CtaDescuentoPapel
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaDescuentoPapel
        {
            get
            {
                return ctaDescuentoPapel;
            }
            set
            {
                // CtaDescuentoPapel starts the run of eight 15-character accounts with no
                // companion codes.
                if (this.ctaDescuentoPapel != value)
                {
                    this.ctaDescuentoPapel = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaDescuentoPapel");
                }
            }
        }
        /// <Summary>
        /// Description: GastosCesionEftosCobro
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string GastosCesionEftosCobro
        {
            get
            {
                return gastosCesionEftosCobro;
            }
            set
            {
                // GastosCesionEftosCobro reports under its own name without the Cta prefix, so
                // code matching on reported names must not assume that prefix.
                if (this.gastosCesionEftosCobro != value)
                {
                    this.gastosCesionEftosCobro = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "GastosCesionEftosCobro");
                }
            }
        }
        /// <Summary>
        /// Description: CtaDiferenciasCartera
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaDiferenciasCartera
        {
            get
            {
                return ctaDiferenciasCartera;
            }
            set
            {
                // CtaDiferenciasCartera is limited to 15 characters.
                if (this.ctaDiferenciasCartera != value)
                {
                    this.ctaDiferenciasCartera = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaDiferenciasCartera");
                }
            }
        }
        /// <Summary>
        /// Description: CtaGastosReclamacion
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaGastosReclamacion
        {
            get
            {
                return ctaGastosReclamacion;
            }
            set
            {
                // CtaGastosReclamacion is limited to 15 characters.
                if (this.ctaGastosReclamacion != value)
                {
                    this.ctaGastosReclamacion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaGastosReclamacion");
                }
            }
        }
        /// <Summary>
        /// Description: CtaGastosImpagados
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaGastosImpagados
        {
            get
            {
                return ctaGastosImpagados;
            }
            set
            {
                // CtaGastosImpagados is limited to 15 characters.
                if (this.ctaGastosImpagados != value)
                {
                    this.ctaGastosImpagados = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaGastosImpagados");
                }
            }
        }
        /// <Summary>
        /// Description: CtaIngresosFinancieros
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaIngresosFinancieros
        {
            get
            {
                return ctaIngresosFinancieros;
            }
            set
            {
                // CtaIngresosFinancieros is limited to 15 characters.
                if (this.ctaIngresosFinancieros != value)
                {
                    this.ctaIngresosFinancieros = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaIngresosFinancieros");
                }
            }
        }
        /// <Summary>
        /// Description: CtaPignoracionesDebe
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaPignoracionesDebe
        {
            get
            {
                return ctaPignoracionesDebe;
            }
            set
            {
                // CtaPignoracionesDebe pairs by name with CtaPignoracionesHaber. Both allow 15
                // characters, and they are independent, so setting one never changes the other.
                if (this.ctaPignoracionesDebe != value)
                {
                    this.ctaPignoracionesDebe = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaPignoracionesDebe");
                }
            }
        }
        /// <Summary>
        /// Description: CtaPignoracionesHaber
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaPignoracionesHaber
        {
            get
            {
                return ctaPignoracionesHaber;
            }
            set
            {
                // CtaPignoracionesHaber is limited to 15 characters.
                if (this.ctaPignoracionesHaber != value)
                {
                    this.ctaPignoracionesHaber = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaPignoracionesHaber");
                }
            }
        }

        /// <Summary>
        /// Description: bloqueo
        /// </Summary>
        [DataMember, ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string Bloqueo
        {
            get
            {
                return bloqueo;
            }
            set
            {
                // Bloqueo holds at most one character. Whichever values the rest of the program
                // gives meaning to, this setter accepts any string and only reports a change.
                if (this.bloqueo != value)
                {
                    this.bloqueo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Bloqueo");
                }
            }
        }
        /// <Summary>
        /// Description: ProveedoresVarios
        /// </Summary>
        [DataMember, ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int ProveedoresVarios
        {
            get
            {
                return proveedoresVarios;
            }
            set
            {
                // ProveedoresVarios is an int with a 5-digit limit. Negative numbers and values
                // over 99999 still pass through this setter unchanged.
                if (this.proveedoresVarios != value)
                {
                    this.proveedoresVarios = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ProveedoresVarios");
                }
            }
        }
        /// <Summary>
        /// Description: VariosClientes
        /// </Summary>
        [DataMember, ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int VariosClientes
        {
            get
            {
                return variosClientes;
            }
            set
            {
                // VariosClientes follows the same 5-digit rule as ProveedoresVarios.
                if (this.variosClientes != value)
                {
                    this.variosClientes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "VariosClientes");
                }
            }
        }
        /// <Summary>
        /// Description: numeradorAutomatico
        /// </Summary>
        [DataMember, ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string NumeradorAutomatico
        {
            get
            {
                return numeradorAutomatico;
            }
            set
            {
                // NumeradorAutomatico is a one-character string.
                if (this.numeradorAutomatico != value)
                {
                    this.numeradorAutomatico = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumeradorAutomatico");
                }
            }
        }

        /// <Summary>
        /// Description: ContCarteraPagos
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long ContCarteraPagos
        {
            get
            {
                return contCarteraPagos;
            }
            set
            {
                // ContCarteraPagos is a long with a 10-digit limit, like ContCarteraCobros. The
                // setter does no incrementing, so callers supply the full next value.
                if (this.contCarteraPagos != value)
                {
                    this.contCarteraPagos = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ContCarteraPagos");
                }
            }
        }
        /// <Summary>
        /// Description: ContPagareTalon
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long ContPagareTalon
        {
            get
            {
                return contPagareTalon;
            }
            set
            {
                // ContPagareTalon is a long with a 10-digit limit.
                if (this.contPagareTalon != value)
                {
                    this.contPagareTalon = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ContPagareTalon");
                }
            }
        }
        /// <Summary>
        /// Description: ContTalonPagareCP
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long ContTalonPagareCP
        {
            get
            {
                return contTalonPagareCP;
            }
            set
            {
                // ContTalonPagareCP is a long with a 10-digit limit.
                if (this.contTalonPagareCP != value)
                {
                    this.contTalonPagareCP = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ContTalonPagareCP");
                }
            }
        }
        /// <Summary>
        /// Description: ContClientes
        /// </Summary>
        [DataMember, ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string ContClientes
        {
            get
            {
                return contClientes;
            }
            set
            {
                // ContClientes is a one-character string despite the counter-like name.
                if (this.contClientes != value)
                {
                    this.contClientes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ContClientes");
                }
            }
        }
        /// <Summary>
        /// Description: TipoDeclaracionIva
        /// </Summary>
        [DataMember, ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string TipoDeclaracionIva
        {
            get
            {
                return tipoDeclaracionIva;
            }
            set
            {
                // TipoDeclaracionIva is a one-character string.
                if (this.tipoDeclaracionIva != value)
                {
                    this.tipoDeclaracionIva = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoDeclaracionIva");
                }
            }
        }
        /// <Summary>
        /// Description: emEuro
        /// </Summary>
        [DataMember]
        public int EmEuro
        {
            get
            {
                return emEuro;
            }
            set
            {
                // EmEuro has no declared limit, so any int, including 0 from the constructors, is
                // stored and reported only on change.
                if (this.emEuro != value)
                {
                    this.emEuro = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "EmEuro");
                }
            }
        }
        /// <Summary>
        /// Description: EmpresaAnulacionPorTrasp
        /// </Summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string EmpresaAnulacionPorTrasp
        {
            get
            {
                return empresaAnulacionPorTrasp;
            }
            set
            {
                // EmpresaAnulacionPorTrasp is a string limited to 10 characters.
                if (this.empresaAnulacionPorTrasp != value)
                {
                    this.empresaAnulacionPorTrasp = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "EmpresaAnulacionPorTrasp");
                }
            }
        }
        /// <Summary>
        /// Description: LogotipoCuadrado
        /// </Summary>
        [DataMember, ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string LogotipoCuadrado
        {
            get
            {
                return logotipoCuadrado;
            }
            set
            {
                // LogotipoCuadrado allows 60 characters. The value is stored as text and nothing
                // here opens or checks it.
                if (this.logotipoCuadrado != value)
                {
                    this.logotipoCuadrado = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "LogotipoCuadrado");
                }
            }
        }
        /// <Summary>
        /// Description: CtaPortesVentas
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaPortesVentas
        {
            get
            {
                return ctaPortesVentas;
            }
            set
            {
                // CtaPortesVentas is limited to 15 characters.
                if (this.ctaPortesVentas != value)
                {
                    this.ctaPortesVentas = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaPortesVentas");
                }
            }
        }
        /// <Summary>
        /// Description: ArticuloPortesCompra
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string ArticuloPortesCompra
        {
            get
            {
                return articuloPortesCompra;
            }
            set
            {
                // ArticuloPortesCompra is limited to 15 characters.
                if (this.articuloPortesCompra != value)
                {
                    this.articuloPortesCompra = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ArticuloPortesCompra");
                }
            }
        }
        /// <Summary>
        /// Description: DescrArticuloPortes
        /// </Summary>
        [DataMember, ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string DescrArticuloPortes
        {
            get
            {
                return descrArticuloPortes;
            }
            set
            {
                // DescrArticuloPortes allows 60 characters.
                if (this.descrArticuloPortes != value)
                {
                    this.descrArticuloPortes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescrArticuloPortes");
                }
            }
        }
        /// <Summary>
        /// Description: CtaDtoFinancieroCompras
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaDtoFinancieroCompras
        {
            get
            {
                return ctaDtoFinancieroCompras;
            }
            set
            {
                // CtaDtoFinancieroCompras mirrors CtaDtoFinancieroVentas below; both allow 15
                // characters.
                if (this.ctaDtoFinancieroCompras != value)
                {
                    this.ctaDtoFinancieroCompras = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaDtoFinancieroCompras");
                }
            }
        }
        /// <Summary>
        /// Description: CtaDtoFinancieroVentas
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaDtoFinancieroVentas
        {
            get
            {
                return ctaDtoFinancieroVentas;
            }
            set
            {
                // CtaDtoFinancieroVentas is limited to 15 characters.
                if (this.ctaDtoFinancieroVentas != value)
                {
                    this.ctaDtoFinancieroVentas = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaDtoFinancieroVentas");
                }
            }
        }
        /// <Summary>
        /// Description: TituloDesglose
        /// </Summary>
        [DataMember, ValidateMaxLength(20, "El largo no puede superar 20 caracteres.")]
        public string TituloDesglose1
        {
            get
            {
                return tituloDesglose1;
            }
            set
            {
                // TituloDesglose1 allows 20 characters.
                if (this.tituloDesglose1 != value)
                {
                    this.tituloDesglose1 = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TituloDesglose1");
                }
            }
        }
        /// <Summary>
        /// Description: TituloDesglose
        /// </Summary>
        [DataMember, ValidateMaxLength(20, "El largo no puede superar 20 caracteres.")]
        public string TituloDesglose2
        {
            get
            {
                return tituloDesglose2;
            }
            set
            {
                // TituloDesglose2 allows 20 characters and reports under its own name, not that of
                // TituloDesglose1, even though both share one summary text.
                if (this.tituloDesglose2 != value)
                {
                    this.tituloDesglose2 = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TituloDesglose2");
                }
            }
        }
        /// <Summary>
        /// Description: CtGtosFinancieros
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtGtosFinancieros
        {
            get
            {
                return ctGtosFinancieros;
            }
            set
            {
                // CtGtosFinancieros is limited to 15 characters.
                if (this.ctGtosFinancieros != value)
                {
                    this.ctGtosFinancieros = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtGtosFinancieros");
                }
            }
        }
        /// <Summary>
        /// Description: LogotipoVertical
        /// </Summary>
        [DataMember, ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string LogotipoVertical
        {
            get
            {
                return logotipoVertical;
            }
            set
            {
                // LogotipoVertical allows 60 characters.
                if (this.logotipoVertical != value)
                {
                    this.logotipoVertical = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "LogotipoVertical");
                }
            }
        }
        /// <Summary>
        /// Description: LogotipoHorizontal
        /// </Summary>
        [DataMember, ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string LogotipoHorizontal
        {
            get
            {
                return logotipoHorizontal;
            }
            set
            {
                // LogotipoHorizontal allows 60 characters.
                if (this.logotipoHorizontal != value)
                {
                    this.logotipoHorizontal = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "LogotipoHorizontal");
                }
            }
        }
        /// <Summary>
        /// Description: LogotipoDeCabecera
        /// </Summary>
        [DataMember, ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string LogotipoDeCabecera
        {
            get
            {
                return logotipoDeCabecera;
            }
            set
            {
                // LogotipoDeCabecera allows 60 characters and is the last of the four logo texts.
                if (this.logotipoDeCabecera != value)
                {
                    this.logotipoDeCabecera = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "LogotipoDeCabecera");
                }
            }
        }
        /// <Summary>
        /// Description: ctaSubvencionesPendientes
        /// </Summary>
        [DataMember, ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string CtaSubvencionesPendientes
        {
            get
            {
                return ctaSubvencionesPendientes;
            }
            set
            {
                // CtaSubvencionesPendientes accepts one character, so a 15-character account code
                // like those of its neighbours would exceed its limit.
                if (this.ctaSubvencionesPendientes != value)
                {
                    this.ctaSubvencionesPendientes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaSubvencionesPendientes");
                }
            }
        }
        /// <Summary>
        /// Description: CtaDiferenciasEnNegativo
        /// </Summary>
        [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaDiferenciasEnNegativo
        {
            get
            {
                return ctaDiferenciasEnNegativo;
            }
            set
            {
                // CtaDiferenciasEnNegativo is limited to 15 characters.
                if (this.ctaDiferenciasEnNegativo != value)
                {
                    this.ctaDiferenciasEnNegativo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaDiferenciasEnNegativo");
                }
            }
        }
		    /// <Summary>
             /// Description: DCtaIngresosCertTramite
             /// </Summary>
            [DataMember, ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
            public string DCtaIngresosCertTramite
            {
                get
                {
                     return dCtaIngresosCertTramite;
                }
                set
                {
                    // DCtaIngresosCertTramite allows 60 characters, four times the limit of the
                    // account it pairs with.
                    if (this.dCtaIngresosCertTramite != value)
                        {
                        this.dCtaIngresosCertTramite = value; 
                               // The closing brace on this line still ends the if block, so the
                               // call runs only after a real change, as in the other setters.
                               this.ChangePersistenceState(PersistenceStateEnum.Modified,"DCtaIngresosCertTramite");}
                }
            }
    		 /// <Summary>
             /// Description: CtaIngresosCertEnTramite
             /// </Summary>
            [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
            public string CtaIngresosCertEnTramite
            {
                get
                {
                     return ctaIngresosCertEnTramite;
                }
                set
                {
                    // CtaIngresosCertEnTramite is limited to 15 characters.
                    if (this.ctaIngresosCertEnTramite != value)
                        {
                        this.ctaIngresosCertEnTramite = value; 
                               this.ChangePersistenceState(PersistenceStateEnum.Modified,"CtaIngresosCertEnTramite");}
                }
            }
    		 /// <Summary>
             /// Description: DCtaClientesCertTramite
             /// </Summary>
            [DataMember, ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
            public string DCtaClientesCertTramite
            {
                get
                {
                     return dCtaClientesCertTramite;
                }
                set
                {
                    // DCtaClientesCertTramite allows 60 characters.
                    if (this.dCtaClientesCertTramite != value)
                        {
                        this.dCtaClientesCertTramite = value; 
                               this.ChangePersistenceState(PersistenceStateEnum.Modified,"DCtaClientesCertTramite");}
                }
            }
    		 /// <Summary>
             /// Description: CtaClientesCertEnTrámite
             /// </Summary>
            [DataMember, ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
            public string CtaClientesCertEnTrámite
            {
                get
                {
                     return ctaClientesCertEnTrámite;
                }
                set
                {
                    // CtaClientesCertEnTrámite is limited to 15 characters. The reported literal
                    // keeps the accented letter, so a comparison against the unaccented spelling
                    // will not match.
                    if (this.ctaClientesCertEnTrámite != value)
                        {
                        this.ctaClientesCertEnTrámite = value; 
                               this.ChangePersistenceState(PersistenceStateEnum.Modified,"CtaClientesCertEnTrámite");}
                }
            }
        /// <Summary>
        /// Description: FrasPtesRecibir80Porciento
        /// </Summary>
        [DataMember, ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        public string FrasPtesRecibir80Porciento
        {
            get
            {
                return frasPtesRecibir80Porciento;
            }
            set
            {
                // FrasPtesRecibir80Porciento is a string with a declared limit of 4. No conversion
                // happens here, so "80" and "0080" are different values and switching between them
                // is reported.
                if (this.frasPtesRecibir80Porciento != value)
                {
                    this.frasPtesRecibir80Porciento = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FrasPtesRecibir80Porciento");
                }
            }
        }
		  	   	   	  	   	  	    /// <Summary>
    		 /// Description: TrabajaConCliExternos
    		 /// </Summary>
    		[DataMember, ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
    		public string TrabajaConCliExternos
    		{
    			get
    			{
    				 return trabajaConCliExternos;
    			}
    			set
    			{
    				// TrabajaConCliExternos is a one-character string.
    				if (this.trabajaConCliExternos != value)
    					{
    					this.trabajaConCliExternos = value; 
    						   this.ChangePersistenceState(PersistenceStateEnum.Modified,"TrabajaConCliExternos");}
    			}
    		}
    		 /// <Summary>
    		 /// Description: FacturarTodoAlFinal
    		 /// </Summary>
    		[DataMember, ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
    		public string FacturarTodoAlFinal
    		{
    			get
    			{
    				 return facturarTodoAlFinal;
    			}
    			set
    			{
    				// FacturarTodoAlFinal is a one-character string.
    				if (this.facturarTodoAlFinal != value)
    					{
    					this.facturarTodoAlFinal = value; 
    						   this.ChangePersistenceState(PersistenceStateEnum.Modified,"FacturarTodoAlFinal");}
    			}
    		}
    		 /// <Summary>
    		 /// Description: RenumerarFacturas
    		 /// </Summary>
    		[DataMember, ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
    		public string RenumerarFacturas
    		{
    			get
    			{
    				 return renumerarFacturas;
    			}
    			set
    			{
    				// RenumerarFacturas is a one-character string.
    				if (this.renumerarFacturas != value)
    					{
    					this.renumerarFacturas = value; 
    						   this.ChangePersistenceState(PersistenceStateEnum.Modified,"RenumerarFacturas");}
    			}
    		}
    		 /// <Summary>
    		 /// Description: MacuCod
    		 /// </Summary>
    		[DataMember, ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
    		public string MacuCod
    		{
    			get
    			{
    				 return macuCod;
    			}
    			set
    			{
    				// MacuCod allows 2 characters.
    				if (this.macuCod != value)
    					{
    					this.macuCod = value; 
    						   this.ChangePersistenceState(PersistenceStateEnum.Modified,"MacuCod");}
    			}
    		}
    		 /// <Summary>
    		 /// Description: ActualizaEjercicio
    		 /// </Summary>
    		[DataMember, ValidateMaxLength(21, "El largo no puede superar 21 caracteres.")]
    		public string ActualizaEjercicio
    		{
    			get
    			{
    				 return actualizaEjercicio;
    			}
    			set
    			{
    				// ActualizaEjercicio allows 21 characters and is the last property that Copy
    				// transfers.
    				if (this.actualizaEjercicio != value)
    					{
    					this.actualizaEjercicio = value; 
    						   this.ChangePersistenceState(PersistenceStateEnum.Modified,"ActualizaEjercicio");}
    			}
    		}
    		  	   	  	   	  	   	  	    #endregion
        public override bool IsValid()
        {
            // Adds no checks of its own: the result is whatever Empresa.IsValid returns. None of
            // the length limits declared in this class is tested in this body.
            return base.IsValid();
        }
        public override bool Equals(object obj)
        {
            // The is test also accepts subclasses of EmpresaOrathor, and a null argument fails it,
            // so Equals(null) returns false instead of throwing.
            if (obj is EmpresaOrathor)
            {
                // This side reads the codEmpresa field and the other side reads its CodEmpresa
                // property. Every other value is ignored, so two records with code "01" are equal
                // even when all their accounts differ.
                return this.codEmpresa.Equals(((EmpresaOrathor)obj).CodEmpresa);
            }
            else
            {
                // Any object that is not an EmpresaOrathor, including an Empresa of the base type
                // with the same code, is unequal.
                return false;
            }
        }
        public override int GetHashCode()
        {
            // The hash comes from codEmpresa alone, matching Equals, so equal records hash alike.
            // Changing codEmpresa while the record is a key in a hashed collection leaves it filed
            // under the old hash.
            return this.codEmpresa.GetHashCode();
        }
        public EmpresaOrathor Clone()
        {
            // The cast throws InvalidCastException if GetClone returns an object that is not an
            // EmpresaOrathor.
            return (EmpresaOrathor)this.GetClone();
        }

        /// <summary>
        /// Overwrites this record with another record's values: the base part first, then each
        /// property declared in this class, in declaration order.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            // The cast comes before anything is copied. If the argument is not an EmpresaOrathor,
            // it throws an InvalidCastException and this record is left unchanged. A null argument
            // passes the cast and only fails later, when its members are read.
            EmpresaOrathor c = (EmpresaOrathor)objBO;
            // base.Copy runs before any of this class's members, so the inherited values are
            // already replaced when the setters below run.
            base.Copy(objBO);

            // Values go through the properties rather than the fields, so each one that differs is
            // reported to ChangePersistenceState under its name. Copying a record that differs
            // only in CtaTimbres produces, from this class's part, a single report for
            // "CtaTimbres".
            this.NroOrdenFactSoportadas = c.NroOrdenFactSoportadas;
            this.ContCarteraCobros = c.ContCarteraCobros;
            this.CtaEntregaACuentas = c.CtaEntregaACuentas;
            this.CtaClienteSdoPteDe = c.CtaClienteSdoPteDe;
            this.CtaCompromisosVtas = c.CtaCompromisosVtas;
            this.CtaIvaPteDevengo = c.CtaIvaPteDevengo;
            this.CtaTimbres = c.CtaTimbres;
            this.CtaVtaPtosLibres = c.CtaVtaPtosLibres;
            // The code groups are copied in the same order as they are declared, each account
            // followed by its three codes.
            this.CVPREPLIB = c.CVPREPLIB;
            this.CVPARPLIB = c.CVPARPLIB;
            this.CVSUBPLIB = c.CVSUBPLIB;
            this.CtaVentasPtosVpo = c.CtaVentasPtosVpo;
            this.CVPREPVPO = c.CVPREPVPO;
            this.CVPARPVPO = c.CVPARPVPO;
            this.CVSUBPVPO = c.CVSUBPVPO;
            this.CtaVtasOtroProducto = c.CtaVtasOtroProducto;
            this.CVPREOTRP = c.CVPREOTRP;
            this.CVPAROTRP = c.CVPAROTRP;
            this.CVSUBOTRP = c.CVSUBOTRP;
            this.CtaRegularizacionEx = c.CtaRegularizacionEx;
            this.CVPREREXIS = c.CVPREREXIS;
            this.CVPARREXIS = c.CVPARREXIS;
            this.CVSUBREXIS = c.CVSUBREXIS;
            this.CtaExistencias = c.CtaExistencias;
            this.CtaProvisiones = c.CtaProvisiones;
            this.CtaIngresoProvicion = c.CtaIngresoProvicion;
            this.CVPREINGPR = c.CVPREINGPR;
            this.CVPARINGPR = c.CVPARINGPR;
            this.CVSUBINGPR = c.CVSUBINGPR;
            this.CtaTraspasoExiAInm = c.CtaTraspasoExiAInm;
            this.CVPRETRAEI = c.CVPRETRAEI;
            this.CVPARTRAEI = c.CVPARTRAEI;
            this.CVSUBTRAEI = c.CVSUBTRAEI;
            this.CtaTraspasoInmAExi = c.CtaTraspasoInmAExi;
            this.CVPRETRAIE = c.CVPRETRAIE;
            this.CVPARTRAIE = c.CVPARTRAIE;
            this.CVSUBTRAIE = c.CVSUBTRAIE;
            this.CtaIngresosPorInteres = c.CtaIngresosPorInteres;
            this.CVPREINGIN = c.CVPREINGIN;
            this.CVPARINGIN = c.CVPARINGIN;
            this.CVSUBINGIN = c.CVSUBINGIN;
            this.CVPREIND = c.CVPREIND;
            // ImporteIndemnizacion is copied as text, with no conversion.
            this.ImporteIndemnizacion = c.ImporteIndemnizacion;
            this.CVPARIND = c.CVPARIND;
            this.CVSUBIND = c.CVSUBIND;
            this.CtaAlquilerPtosLibres = c.CtaAlquilerPtosLibres;
            this.CALPREPTOL = c.CALPREPTOL;
            this.CALPARPTOL = c.CALPARPTOL;
            this.CALSUBPTOL = c.CALSUBPTOL;
            this.CtaAlquilerPtosVop = c.CtaAlquilerPtosVop;
            this.CALPREPTOV = c.CALPREPTOV;
            this.CALPARPTOV = c.CALPARPTOV;
            this.CALSUBPTOV = c.CALSUBPTOV;
            this.CtaAlquilerOtrosProducto = c.CtaAlquilerOtrosProducto;
            this.CALPreotrprod = c.CALPreotrprod;
            this.CALParotrprod = c.CALParotrprod;
            this.CALSubotrprod = c.CALSubotrprod;
            this.CtaSubvencionesInquilinos = c.CtaSubvencionesInquilinos;
            this.CtaImpuestoSinBienesInm = c.CtaImpuestoSinBienesInm;
            this.CAlPreImpbi = c.CAlPreImpbi;
            this.CAlParImpbi = c.CAlParImpbi;
            this.CAlSubImpbi = c.CAlSubImpbi;
            this.CtaGastosComunidad = c.CtaGastosComunidad;
            this.CAlPreGaCo = c.CAlPreGaCo;
            this.CAlParGaCo = c.CAlParGaCo;
            this.CAlSubGaCo = c.CAlSubGaCo;
            this.CtaAlquilerOtrosGastos = c.CtaAlquilerOtrosGastos;
            this.CAlPreotrGas = c.CAlPreotrGas;
            this.CAlParotrGas = c.CAlParotrGas;
            this.CAlSubotrGas = c.CAlSubotrGas;
            this.CtaAlquilerFianzasLarPl = c.CtaAlquilerFianzasLarPl;
            // The first part of the copy ends with the last rental account; the run from
            // CtaDescuentoPapel onwards follows.
            this.CtaAlquilerFianzasCortP = c.CtaAlquilerFianzasCortP;

            this.CtaDescuentoPapel = c.CtaDescuentoPapel;
            this.GastosCesionEftosCobro = c.GastosCesionEftosCobro;
            this.CtaDiferenciasCartera = c.CtaDiferenciasCartera;
            this.CtaGastosReclamacion = c.CtaGastosReclamacion;
            this.CtaGastosImpagados = c.CtaGastosImpagados;
            this.CtaIngresosFinancieros = c.CtaIngresosFinancieros;
            this.CtaPignoracionesDebe = c.CtaPignoracionesDebe;
            this.CtaPignoracionesHaber = c.CtaPignoracionesHaber;
            // One-character options and int settings are copied like the strings, and each reports
            // only when the source value differs.
            this.Bloqueo = c.Bloqueo;
            this.ProveedoresVarios = c.ProveedoresVarios;
            this.VariosClientes = c.VariosClientes;
            this.NumeradorAutomatico = c.NumeradorAutomatico;
            this.ContCarteraPagos = c.ContCarteraPagos;
            this.ContPagareTalon = c.ContPagareTalon;
            this.ContTalonPagareCP = c.ContTalonPagareCP;
            this.ContClientes = c.ContClientes;
            this.TipoDeclaracionIva = c.TipoDeclaracionIva;
            // EmEuro is copied even though it has no declared limit, so any int in the source is
            // taken as is.
            this.EmEuro = c.EmEuro;
            this.EmpresaAnulacionPorTrasp = c.EmpresaAnulacionPorTrasp;
            this.LogotipoCuadrado = c.LogotipoCuadrado;
            this.CtaPortesVentas = c.CtaPortesVentas;
            this.ArticuloPortesCompra = c.ArticuloPortesCompra;
            this.DescrArticuloPortes = c.DescrArticuloPortes;
            this.CtaDtoFinancieroCompras = c.CtaDtoFinancieroCompras;
            this.CtaDtoFinancieroVentas = c.CtaDtoFinancieroVentas;
            this.TituloDesglose1 = c.TituloDesglose1;
            this.TituloDesglose2 = c.TituloDesglose2;
            this.CtGtosFinancieros = c.CtGtosFinancieros;
            this.LogotipoVertical = c.LogotipoVertical;
            this.LogotipoHorizontal = c.LogotipoHorizontal;
            this.LogotipoDeCabecera = c.LogotipoDeCabecera;
            this.CtaSubvencionesPendientes = c.CtaSubvencionesPendientes;
            this.CtaDiferenciasEnNegativo = c.CtaDiferenciasEnNegativo;
            // The description fields and their paired accounts are copied one after the other, in
            // the same order as in the constructors.
            this.DCtaIngresosCertTramite = c.DCtaIngresosCertTramite;
            this.CtaIngresosCertEnTramite = c.CtaIngresosCertEnTramite;
            this.DCtaClientesCertTramite = c.DCtaClientesCertTramite;
            this.CtaClientesCertEnTrámite = c.CtaClientesCertEnTrámite;
            this.FrasPtesRecibir80Porciento = c.FrasPtesRecibir80Porciento;
            this.TrabajaConCliExternos = c.TrabajaConCliExternos;
            this.FacturarTodoAlFinal = c.FacturarTodoAlFinal;
            this.RenumerarFacturas = c.RenumerarFacturas;
            this.MacuCod = c.MacuCod;
            // After the last setter this record holds the source's values in every property of
            // this class. Copying a record onto itself reports nothing from this part, since every
            // comparison finds equal values.
            this.ActualizaEjercicio = c.ActualizaEjercicio;
        }
    }
}
