/*
 * Exposes the string keys of a larger tree in the same form: nested static classes whose AString
 * property returns the node's key and whose other get-only properties return the keys of the
 * entries under it. All values are literals, so reading them has no side effects and needs no call
 * order. Many values do not equal their property names. Some add a prefix such as "L." or "R",
 * some lengthen or shorten the name, and some are phrases with spaces and accented letters. A key
 * therefore has to be read from its property rather than rebuilt from the member name.
 */
using System.Windows.Forms;

namespace OpcionesDelMenu
{
    public static class ModuloContabilidad
    {
        /// <summary>
        /// This class is declared without the static modifier, unlike its sibling classes, so the
        /// type itself can be instantiated or derived from. Every member shown is static and is
        /// reached through the type name, as with the others.
        /// </summary>
        public class ConfiguracionContable
        {
            public static string AString { get { return "ConfiguracionContable"; } }
            public static class Ficheros
            {
                public static string AString { get { return "Ficheros"; } }
                public static string Empresas { get { return "Empresas"; } }
                public static string MaestroCuentas { get { return "MaestroCuentas"; } }
                /// <summary>
                /// The Listados class below has a property with the same name, but there it returns
                /// "L.PlanGeneralContable". So ConfiguracionContable.Ficheros.PlanGeneralContable
                /// and ConfiguracionContable.Listados.PlanGeneralContable look alike yet give
                /// different keys.
                /// </summary>
                public static string PlanGeneralContable { get { return "PlanGeneralContable"; } }
                public static string ActualizaDescripcion { get { return "ActualizaDescripcion"; } }
                public static string CopPlanCuentas { get { return "CopPlanCuentas"; } }
                public static string EmpresaSRI { get { return "EmpresaSRI"; } }
                /// <summary>
                /// This key is a phrase with spaces and an accented "ó", not a compact identifier.
                /// Any stored or compared copy must match it exactly, including case, spaces and
                /// that character.
                /// </summary>
                public static string RetencionIrpfSRI { get { return "Porcentaje de Retención de IRPF"; } }
                public static string MaestrosCuentasSectoriales { get { return "MaestrosCuentasSectoriales"; } }
            }

            public static class Listados
            {
                /// <summary>
                /// CarteraCobros.Listados and ModuloFacturacion.Listados also return "Listados", so
                /// this value cannot identify this node by itself.
                /// </summary>
                public static string AString { get { return "Listados"; } }
                /// <summary>
                /// The value carries an "L." prefix that the property name Maestro lacks.
                /// </summary>
                public static string Maestro { get { return "L.Maestro"; } }
                public static string PlanGeneralContable { get { return "L.PlanGeneralContable"; } }
            }
        }

        /// <summary>
        /// ProcesosDiarios has five child classes and no entries of its own besides AString.
        /// </summary>
        public static class ProcesosDiarios
        {
            public static string AString { get { return "ProcesosDiarios"; } }
            
            public static class Asientos
            {
                public static string AString { get { return "Asientos"; } }
                public static string Alta { get { return "Alta"; } }
                /// <summary>
                /// The slash in "Modificacion/Consulta" and the dot in "C.NumAsiento" below are
                /// part of the keys and do not appear in the property names.
                /// </summary>
                public static string ModifConsulta { get { return "Modificacion/Consulta"; } }
                public static string Descuadre { get { return "Descuadre"; } }
                public static string CNumAsiento { get { return "C.NumAsiento"; } }
                public static string BusquedaAsientos { get { return "BusquedaAsientos"; } }
                public static string CopiaAsientos { get { return "CopiaAsientos"; } }
            }

            public static class Procesos
            {
                /// <summary>
                /// ModuloCartera.CarteraCobros.Procesos.AString returns the same "Procesos" text.
                /// </summary>
                public static string AString { get { return "Procesos"; } }
                /// <summary>
                /// Five properties here abbreviate "Contab" in their names yet return the full
                /// "Contabilizacion..." form; for example, ContabReservas gives
                /// "ContabilizacionReservas". ContContratosAlq and ContModContratos return their
                /// names unchanged.
                /// </summary>
                public static string ContabReservas { get { return "ContabilizacionReservas"; } }
                public static string ContabContratos { get { return "ContabilizacionContratos"; } }
                public static string ContContratosAlq { get { return "ContContratosAlq"; } }
                public static string ContModContratos { get { return "ContModContratos"; } }
                public static string ContabEscrituras { get { return "ContabilizacionEscrituras"; } }
                public static string ContabIntercambios { get { return "ContabilizacionIntercambios"; } }
                public static string ContabAlbaranes { get { return "ContabilizacionAlbaranes"; } }
                public static string ReversarEscritura { get { return "ReversarEscritura"; } }
            }

            public static class ConciliacionCuentas
            {
                /// <summary>
                /// This returns the shortened "ConcilCuentas", not the class name
                /// ConciliacionCuentas. DeshacerConcBancos below goes the other way and returns the
                /// longer "DeshacerConciliacionBancos".
                /// </summary>
                public static string AString { get { return "ConcilCuentas"; } }
                public static string ConciliacionBancos { get { return "ConciliacionBancos"; } }
                public static string DeshacerConcBancos { get { return "DeshacerConciliacionBancos"; } }
                public static string ConciliacionBancaria { get { return "ConciliacionBancaria"; } }
                public static string ConciliacionProveedores { get { return "ConciliacionProveedores"; } }
            }

            public static class ProcesosEspeciales
            {
                /// <summary>
                /// This returns "ProcEspeciales", which differs from the "ProcesosEspeciales" value
                /// of ModuloContabilidad.ProcesosEspeciales.AString, so the two nodes have distinct
                /// keys.
                /// </summary>
                public static string AString { get { return "ProcEspeciales"; } }
                public static string BajaIVAPagos { get { return "BajaIVAPagos"; } }
                public static string BajaIVACobros { get { return "BajaIVACobros"; } }
            }
            
            public static class Informes
            {
                public static string AString { get { return "Informes"; } }
                /// <summary>
                /// These two keys have look-alikes under InformesContables.Informes, which returns
                /// "ExtractoCuentasC" and "ICListadoDiario" instead.
                /// </summary>
                public static string ExtractoCuentas { get { return "ExtractoCuentas"; } }
                public static string ListadoDiario { get { return "ListadoDiario"; } }
            }

        }

        /// <summary>
        /// InformesContables has five child classes and no entries of its own besides AString. Its
        /// keys are reached two or three levels down; for example,
        /// ModuloContabilidad.InformesContables.Informes.BalanceSumaSaldos.Multinivel yields
        /// "Multinivel".
        /// </summary>
        public static class InformesContables
        {
            public static string AString { get { return "InformesContables"; } }

            public static class Informes
            {
                /// <summary>
                /// The "C" suffix keeps this node's key, "InformesC", apart from "Informes" in
                /// ProcesosDiarios.
                /// </summary>
                public static string AString { get { return "InformesC"; } }
                public static string ExtractoCuentasC { get { return "ExtractoCuentasC"; } }
                public static string ICListadoDiario { get { return "ICListadoDiario"; } }
                public static string CuentaGastosIngresos { get { return "CuentaGastosIngresos"; } }

                public static class BalanceSumaSaldos
                {
                    /// <summary>
                    /// The value "BalanceSumasSaldos" has one more s than the class name
                    /// BalanceSumaSaldos.
                    /// </summary>
                    public static string AString { get { return "BalanceSumasSaldos"; } }
                    public static string DeUnNivel { get { return "DeUnNivel"; } }
                    public static string Multinivel { get { return "Multinivel"; } }
                }
            }

            public static class ProcesosIVA
            {
                /// <summary>
                /// The key "ProcesosIVA" differs by a single letter from the "ProcesoIVA" entry in
                /// ModuloContabilidad.ProcesosEspeciales.
                /// </summary>
                public static string AString { get { return "ProcesosIVA"; } }
                /// <summary>
                /// Both invoice listing keys here carry the "L." prefix, while
                /// ModuloFacturacion.Listados.ListFactEmit uses a different text, "ListFactEmit".
                /// </summary>
                public static string FacturasEmitidas { get { return "L.FacturasEmitidas"; } }
                public static string FacturasRecibidas { get { return "L.FacturasRecibidas"; } }
                public static string DeclaracionIVA { get { return "DeclaracionIVA"; } }
                public static string ListadoRetenciones { get { return "ListadoRetenciones"; } }
                public static string ListadoRefFacturas { get { return "ListadoRefFacturas"; } }
                public static string ListadoRefIVA { get { return "ListadoRefIVA"; } }
                public static string ListadoIVAPendiente { get { return "ListadoIVAPendiente"; } }
                public static string OperacionesAnualesTerceros { get { return "OperacionesAnualesTerceros"; } }
                public static string InformeDeclaracionesSRI { get { return "InformeDeclaracionesSRI"; } }

            }

            public static class CuentasAnuales
            {
                public static string AString { get { return "CuentasAnuales"; } }
                public static string ConfInformes { get { return "ConfInformes"; } }
                public static string AsignacionCuentas { get { return "AsignacionCuentas"; } }
                public static string ListadoConf { get { return "ListadoConf"; } }
                public static string ImpresionInformes { get { return "ImpresionInformes"; } }
            }

            public static class Consolidacion
            {
                public static string AString { get { return "Consolidacion"; } }
                /// <summary>
                /// The key "CopiadoAsientos" is distinct from "CopiaAsientos" in
                /// ProcesosDiarios.Asientos. Likewise, "BorradoAsientos" is distinct from
                /// "RBorradoAsientos" in Regularizacion.Procesos and from "BorradoAsientosMasivo"
                /// in ProcesosEspeciales.
                /// </summary>
                public static string CopiadoAsientos { get { return "CopiadoAsientos"; } }
                public static string BorradoAsientos { get { return "BorradoAsientos"; } }
            }
            
            public static class SaldosDeGestion
            {
                public static string AString { get { return "SaldosDeGestion"; } }
                /// <summary>
                /// This value ends in "Form", unlike the node key "SaldosDeGestion" above it, so
                /// the node and its single entry have different keys.
                /// </summary>
                public static string SaldosDeGestionForm { get { return "SaldosDeGestionForm"; } }
            }
        }

        public static class Regularizacion
        {
            public static string AString { get { return "Regularizacion"; } }
            public static class Procesos
            {
                /// <summary>
                /// The "R" prefix on "RProcesos" and "RBorradoAsientos" keeps these keys apart from
                /// "Procesos" elsewhere and from "BorradoAsientos" in Consolidacion.
                /// </summary>
                public static string AString { get { return "RProcesos"; } }
                public static string RegularizacionCuentas { get { return "RegularizacionCuentas"; } }
                public static string AsientoCierreApertura { get { return "AsientoCierreApertura"; } }
                public static string AperturaProvisional { get { return "AperturaProvisional"; } }
                public static string RBorradoAsientos { get { return "RBorradoAsientos"; } }
                /// <summary>
                /// Like RetencionIrpfSRI in Ficheros, this returns a phrase with spaces.
                /// </summary>
                public static string ProcesoFinEjercicioContable { get { return "Proceso de Fin de Ejercicio Contable"; } }
            }
        }

        public static class GastosEstructuras
        {
            public static string AString { get { return "GastosEstructuras"; } }

            public static class Gastos
            {
                public static string AString { get { return "Gastos"; } }
                /// <summary>
                /// The value "A/B/C/MGastos" keeps slashes that the property name drops. The
                /// A/B/C/M values under Inmovilizado and ProcesosEspeciales follow the same form.
                /// </summary>
                public static string ABMCGastos { get { return "A/B/C/MGastos"; } }
                public static string ImputacionPresupuestaria { get { return "ImputacionPresupuestaria"; } }
                public static string CtaExplotGastos { get { return "CtaExplotGastos"; } }
            }


            public static class Listados
            {
                /// <summary>
                /// This returns "GListados", and Inmovilizado.Listados returns "IListados", so
                /// neither collides with the plain "Listados" value.
                /// </summary>
                public static string AString { get { return "GListados"; } }
                public static string ConfPresuGastos { get { return "ConfPresuGastos"; } }
                public static string PlanificacionGeneral { get { return "PlanificacionGeneral"; } }
                public static string AnalisisGI { get { return "AnalisisG/I"; } }
            }
        }
        public static class Inmovilizado
        {
            /// <summary>
            /// The outer class returns "MInmovilizado", and its child CarpetaInmovilizado returns
            /// "Inmovilizado". So the key that matches this class's name belongs to the child.
            /// </summary>
            public static string AString { get { return "MInmovilizado"; } }

            public static class CarpetaInmovilizado
            {
                public static string AString { get { return "Inmovilizado"; } }
                public static string ABCMInmovilizado { get { return "A/B/C/MInmovilizado"; } }
                public static string AmortInmovilizado { get { return "AmortInmovilizado"; } }
                public static string VentaInmovilizado { get { return "VentaInmovilizado"; } }
            }

            public static class Familias
            {
                public static string AString { get { return "Familias"; } }
                public static string ABCMFamilias { get { return "A/B/C/MFamilias"; } }
                public static string ABCMSubFamilias { get { return "A/B/C/MSubFamilias"; } }
            }
            
            public static class Listados
            {
                public static string AString { get { return "IListados"; } }
                public static string Inventario { get { return "Inventario"; } }
                public static string ConfContableInm { get { return "ConfContableInm"; } }
                /// <summary>
                /// The property name ListadosSitInm has an s that the value "ListadoSitInm" lacks.
                /// </summary>
                public static string ListadosSitInm { get { return "ListadoSitInm"; } }
            }
        }
        /// <summary>
        /// This class holds a single entry directly, with no nested classes.
        /// </summary>
        public static class Calidad
        {
            public static string AString { get { return "Calidad"; } }
            public static string IndicCal { get { return "IndicCal"; } }
        }

        public static class ProcesosEspeciales
        {
            /// <summary>
            /// Every entry of this class sits directly under its AString, with no nested classes,
            /// as in ProcesosEspecialesII and ProcesosEspecialesIII below.
            /// </summary>
            public static string AString { get { return "ProcesosEspeciales"; } }
            public static string BorrarProvCero { get { return "BorrarProvCero"; } }
            public static string BorrarClienteCero { get { return "BorrarClienteCero"; } }
            public static string TablasBalance { get { return "TablasBalance"; } }
            public static string ActualFechaAsiento { get { return "ActualFechaAsiento"; } }
            public static string AsientoAutomatico { get { return "AsientoAutomatico"; } }
            public static string OrigenPagos { get { return "OrigenPagos"; } }
            public static string CarteraCobrosAcep { get { return "CarteraCobrosAcep"; } }
            public static string CarteraCobrosF { get { return "CarteraCobrosF"; } }
            public static string VerificoCtaCartera { get { return "VerificoCtaCartera"; } }
            public static string ListadoAsientosEr { get { return "ListadoAsientosEr"; } }
            public static string BorradoAsientosMasivo { get { return "BorradoAsientosMasivo"; } }
            /// <summary>
            /// Several values in this class differ from their property names: "ListMovL.Cuenta",
            /// "PlanCuentas-Rel", "ActPlanta/Piso/Portal", "TraspasoContableSedes" and
            /// "A/B/C/MRet".
            /// </summary>
            public static string ListadoMovLCuenta { get { return "ListMovL.Cuenta"; } }
            public static string ActCliFactura { get { return "ActCliFactura"; } }
            public static string PlanCtasRelCtas { get { return "PlanCuentas-Rel"; } }
            public static string ListadoCuentasEr { get { return "ListadoCuentasEr"; } }
            public static string ActFactCli { get { return "ActFactCli"; } }
            public static string ActFactProv { get { return "ActFactProv"; } }
            public static string ListFactRep { get { return "ListFactRep"; } }
            public static string ContratosNexus { get { return "ContratosNexus"; } }
            public static string AltaCarteraPagos { get { return "AltaCarteraPagos"; } }
            public static string ProcesoIVA { get { return "ProcesoIVA"; } }
            public static string ActDocPagares { get { return "ActDocPagares"; } }
            public static string ActPlantaPisoPortal { get { return "ActPlanta/Piso/Portal"; } }
            public static string TraspContSedes { get { return "TraspasoContableSedes"; } }
            public static string TraspasoCostosEdisa { get { return "TraspasoCostosEdisa"; } }
            public static string ContContratosAntiguos { get { return "ContContratosAntiguos"; } }
            public static string AmpliacionAsientos { get { return "AmpliacionAsientos"; } }
            public static string CambioCtaAsientos { get { return "CambioCtaAsientos"; } }
            public static string TraspasoRetenciones { get { return "TraspasoRetenciones"; } }
            public static string CopiaCliTerACliRes { get { return "CopiaCliTerACliRes"; } }
            public static string GeneracionCtaTerc { get { return "GeneracionCtaTerc"; } }
            public static string ABCMRetencAntesIVA { get { return "A/B/C/MRet"; } }
            public static string ContEspecialLizar { get { return "ContEspecialLizar"; } }
            public static string DesbloqueoIva { get { return "DesbloqueoIva"; } }
        }

        /// <summary>
        /// This is another flat list, and its values match their property names except for
        /// ActGIDeAmort.
        /// </summary>
        public static class ProcesosEspecialesII
        {
            public static string AString { get { return "ProcesosEspecialesII"; } }
            public static string GenAlqCurso { get { return "GenAlqCurso"; } }
            public static string RegBal { get { return "RegBal"; } }
            public static string RegenCarCobros { get { return "RegenCarCobros"; } }
            public static string ActNIFFact { get { return "ActNIFFact"; } }
            public static string ActFechaAsFact { get { return "ActFechaAsFact"; } }
            public static string ActPromRetaiva { get { return "ActPromRetaiva"; } }
            public static string CoorProdInm { get { return "CoorProdInm"; } }
            /// <summary>
            /// The key "ModDocumen" is distinct from "ModDocumentos" in
            /// ModuloCartera.CarteraCobros.Procesos and from the ModDocumentosCCIII and
            /// ModDocumentosCPIII keys in ProcesosEspecialesIII.
            /// </summary>
            public static string ModDocumen { get { return "ModDocumen"; } }
            public static string ActPPrPar { get { return "ActPPrPar"; } }
            public static string ActTeTabNoz { get { return "ActTeTabNoz"; } }
            public static string PartesTraCatUni { get { return "PartesTraCatUni"; } }
            public static string PartesInmUni { get { return "PartesInmUni"; } }
            public static string ActCCostoFact { get { return "ActCCostoFact"; } }
            public static string ActCompInm { get { return "ActCompInm"; } }
            public static string ActPromPlur { get { return "ActPromPlur"; } }
            public static string ActFrasCompra { get { return "ActFrasCompra"; } }
            /// <summary>
            /// The value contains a slash, "ActG/IDeAmort", which the property name ActGIDeAmort
            /// does not have.
            /// </summary>
            public static string ActGIDeAmort { get { return "ActG/IDeAmort"; } }
            public static string GenCodAutObras { get { return "GenCodAutObras"; } }
        }
        public static class ProcesosEspecialesIII
        {
            /// <summary>
            /// Most values in this class end in "III". ActLargoCuentaContable,
            /// ActValorHoraPorCategoria and ActConfigInmobilizado do not, and the last of them is a
            /// phrase with spaces and accented letters.
            /// </summary>
            public static string AString { get { return "ProcesosEspecialesIII"; } }
            /// <summary>
            /// The value is "ActNumAsientoG/IIII", with a slash before the four I's that the
            /// property name does not show.
            /// </summary>
            public static string ActNumAsientoGIIII { get { return "ActNumAsientoG/IIII"; } }
            public static string ActCliFacVentaIII { get { return "ActCliFacVentaIII"; } }
            public static string ActFacCentroCostosIII { get { return "ActFacCentroCostosIII"; } }
            public static string InicPlanificacionIII { get { return "InicPlanificacionIII"; } }
            public static string ActConfObrasIII { get { return "ActConfObrasIII"; } }
            public static string ActCapitulosIII { get { return "ActCapitulosIII"; } }
            public static string ActTipoInfObrasIII { get { return "ActTipoInfObrasIII"; } }
            public static string ActPreciosMedProdIII { get { return "ActPreciosMedProdIII"; } }
            /// <summary>
            /// The CC and CP entries differ only in those two letters, so a slip between them still
            /// yields a valid but different key.
            /// </summary>
            public static string ModDocumentosCCIII { get { return "ModDocumentosCCIII"; } }
            public static string ModDocumentosCPIII { get { return "ModDocumentosCPIII"; } }
            public static string ActRelObrasIII { get { return "ActRelObrasIII"; } }
            public static string ActUnidYPrecioIII { get { return "ActUnidYPrecioIII"; } }
            public static string ActPartesMaqIII { get { return "ActPartesMaqIII"; } }
            public static string ActLargoCuentaContable { get { return "ActLargoCuentaContable"; } }
            public static string ActValorHoraPorCategoria { get { return "ActValorHoraPorCategoria"; } }
            public static string ActConfigInmobilizado { get { return "Actualización de Configuración de Inmovilizados"; } }
        }


    }
}
