/*
 * Exposes a fixed tree of string keys built from nested static classes: each class's AString
 * property returns the key for that node, and its other properties return the keys of the entries
 * under it. Every getter returns a string literal, so the classes keep no state, need no setup and
 * can be read in any order. A key is reached through its full type path; for example,
 * ModuloCartera.CarteraPagos.Procesos.Pagares.DomPagares yields "DomPagares". ModuloCartera itself
 * has no AString. The tree starts at CarteraCobros and CarteraPagos, and each of them holds its
 * own Procesos and Listados classes.
 */
using System.Windows.Forms;

namespace OpcionesDelMenu
{
    public static class ModuloCartera
    {
        /// <summary>
        /// The values in this branch carry no prefix or suffix, while several nodes of the
        /// CarteraPagos branch do: its Procesos node returns "ProcesosCP" and its Listados node
        /// "ListadosCP". So the same-named classes in the two branches still give different text.
        /// </summary>
        public static class CarteraCobros
        {
            /// <summary>
            /// AString and the other keys are get-only properties rather than const fields, so none
            /// of them is a compile-time constant. They cannot appear as switch case labels or
            /// attribute arguments, and callers read the value at run time instead of having it
            /// copied into their own assembly.
            /// </summary>
            public static string AString { get { return "CarteraCobros"; } }
            
            public static class Procesos
            {
                /// <summary>
                /// ModuloContabilidad.ProcesosDiarios.Procesos.AString also returns "Procesos", so
                /// the value alone does not tell these two nodes apart.
                /// </summary>
                public static string AString { get { return "Procesos"; } }
                public static string ModEfectos { get { return "ModEfectos"; } }
                public static string ModDocumentos { get { return "ModDocumentos"; } }
                public static string AgrupacionEfectos { get { return "AgrupacionEfectos"; } }
                public static string RecEfectosAcep { get { return "RecEfectosAcep"; } }
                public static string RecPagares { get { return "RecPagares"; } }
                /// <summary>
                /// The returned key keeps a slash, "RecTalones/Cheques", which the property name
                /// cannot hold, so a key built with nameof(RecTalonesCheques) would not match this
                /// value.
                /// </summary>
                public static string RecTalonesCheques { get { return "RecTalones/Cheques"; } }
                public static string RecTrans { get { return "RecTrans"; } }
                public static string RecImpagados { get { return "RecImpagados"; } }
                public static string SalidaRiesgos { get { return "SalidaRiesgos"; } }
            }

            public static class Remesas
            {
                public static string AString { get { return "Remesas"; } }
                public static string Descuento { get { return "Descuento"; } }
                public static string Pignoracion { get { return "Pignoracion"; } }
                public static string GestionCobro { get { return "GestionCobro"; } }
                public static string CobroCesionEfectos { get { return "CobroCesionEfectos"; } }
            }

            public static class Reclamaciones
            {
                public static string AString { get { return "Reclamaciones"; } }
                public static string EfectosDesc { get { return "EfectosDesc"; } }
                public static string RecEfecReclamados { get { return "RecEfecReclamados"; } }
                public static string EfecPignorados { get { return "EfecPignorados"; } }
                public static string RecEfecPignorados { get { return "RecEfecPignorados"; } }
            }
            public static class Listados
            {
                /// <summary>
                /// ModuloContabilidad.ConfiguracionContable.Listados.AString and
                /// ModuloFacturacion.Listados.AString return the same "Listados" text.
                /// </summary>
                public static string AString { get { return "Listados"; } }
                public static string SituacionCaja { get { return "SituacionCaja"; } }
                public static string EfecDesDomiciliacion { get { return "EfecDesDomiciliacion"; } }
                public static string EfecPigDomiciliacion { get { return "EfecPigDomiciliacion"; } }
                public static string EfecAcepNoRec { get { return "EfecAcepNoRec"; } }
                public static string DocNoRecibidos { get { return "DocNoRecibidos"; } }
                public static string EfecPtesEnviarCartas { get { return "EfecPtesEnviarCartas"; } }
                public static string EfecPtesRecibir { get { return "EfecPtesRecibir"; } }
                public static string EfecPtesRemesar { get { return "EfecPtesRemesar"; } }
                public static string EfecDescontados { get { return "EfecDescontados"; } }
                public static string EfecDtoReclamados { get { return "EfecDtoReclamados"; } }
                public static string EfecDtoAnulados { get { return "EfecDtoAnulados"; } }
                public static string EfectosPignorados { get { return "EfectosPignorados"; } }
                public static string EfecPigNoRec { get { return "EfecPigNoRec"; } }
                public static string EfecPigRec { get { return "EfecPigRec"; } }
                public static string EfecPigAnu { get { return "EfecPigAnu"; } }
                public static string EfecBloq { get { return "EfecBloq"; } }
                public static string PrevRemMensuales { get { return "PrevRemMensuales"; } }
                public static string HistoricoCli { get { return "HistoricoCli"; } }
                public static string SituacionRiesgosCli { get { return "SituacionRiesgosCli"; } }
                public static string SituacionRiesgosEmp { get { return "SituacionRiesgosEmp"; } }
                public static string DistRiesDomi { get { return "DistRiesDomi"; } }
                public static string DistRiesEmpresa { get { return "DistRiesEmpresa"; } }
                public static string ControlDeImpagados { get { return "ControlDeImpagados"; } }
            }
        }
        public static class CarteraPagos
        {
            /// <summary>
            /// Unlike CarteraCobros, this branch has a third child class, Tesoreria, whose own
            /// children split into Cobros and Pagos.
            /// </summary>
            public static string AString { get { return "CarteraPagos"; } }
            
            public static class Procesos
            {
                public static string AString { get { return "ProcesosCP"; } }
                /// <summary>
                /// The CP suffix keeps this value apart from "ModEfectos" in
                /// CarteraCobros.Procesos.
                /// </summary>
                public static string ModEfectosCP { get { return "ModEfectosCP"; } }
                public static string AcepEfectos { get { return "AcepEfectos"; } }
                public static string PagoEfectos { get { return "PagoEfectos"; } }
                public static string DomEfectos { get { return "DomEfectos"; } }
                public static string AgrupEfectos { get { return "AgrupEfectos"; } }
                public static string DesAgrupEfectos { get { return "DesAgrupEfectos"; } }
                public static string LiqRetenciones { get { return "LiqRetenciones"; } }
                public static string ConfFacturas { get { return "ConfFacturas"; } }

                /// <summary>
                /// Pagares and Transferencias sit one level deeper than the other entries of
                /// Procesos. Their keys are reached through
                /// ModuloCartera.CarteraPagos.Procesos.Pagares and
                /// ModuloCartera.CarteraPagos.Procesos.Transferencias.
                /// </summary>
                public static class Pagares
                {
                    public static string AString { get { return "Pagares"; } }
                    public static string PagaresManuales { get { return "PagaresManuales"; } }
                    public static string DomPagares { get { return "DomPagares"; } }
                    public static string GenImpPagares { get { return "GenImpPagares"; } }
                    /// <summary>
                    /// The property name is close to GenImpPagares above, but the value is not.
                    /// GenImpPagares returns "GenImpPagares", while this one returns
                    /// "GeneracionEimpresionDePagares", so swapping the two changes the key.
                    /// </summary>
                    public static string GenEImpPagares { get { return "GeneracionEimpresionDePagares"; } }
                    public static string ReimpresionPagares { get { return "ReimpresionPagares"; } }
                    public static string ContPagares { get { return "ContPagares"; } }
                    public static string AnulacionPagareEmi { get { return "AnulacionPagareEmi"; } }
                    /// <summary>
                    /// Like RecTalonesCheques, this value holds a slash that the property name
                    /// leaves out.
                    /// </summary>
                    public static string Cuaderno68Confirming { get { return "Cuaderno68/Confirming"; } }
                }
                public static class Transferencias
                {
                    public static string AString { get { return "Transferencias"; } }
                    public static string DomTrans { get { return "DomTrans"; } }
                    public static string RecTransEmi { get { return "RecTransEmi"; } }
                }
            }

            public static class Listados
            {
                public static string AString { get { return "ListadosCP"; } }
                public static string EfecPtesPago { get { return "EfecPtesPago"; } }
                public static string EfecPtesPagoDomi { get { return "EfecPtesPagoDomi"; } }
                public static string EfecPtesPagoProv { get { return "EfecPtesPagoProv"; } }
                public static string EfecPtesDomiProv { get { return "EfecPtesDomiProv"; } }
                public static string EfecBloqueados { get { return "EfecBloqueados"; } }
                public static string ListProvObra { get { return "ListProvObra"; } }
                public static string ListTransGene { get { return "ListTransGene"; } }
                public static string ListTransPend { get { return "ListTransPend"; } }
                public static string PrevPagoSoc { get { return "PrevPagoSoc"; } }
                /// <summary>
                /// This value and the one from LPrevPagoPend both start with "L.", while the
                /// property names have no dot, so the names cannot be used to rebuild the keys.
                /// </summary>
                public static string LPrevPagoPendRec { get { return "L.PrevPagoPendRec"; } }
                public static string LPrevPagoPend { get { return "L.PrevPagoPend"; } }
                public static string RecFacAbonoProv { get { return "RecFacAbonoProv"; } }
            }
            public static class Tesoreria
            {
                /// <summary>
                /// Tesoreria's AString names the node. Its Cobros and Pagos children each return
                /// their own AString plus one or two entry keys.
                /// </summary>
                public static string AString { get { return "Tesoreria"; } }
                public static class Cobros
                {
                    public static string AString { get { return "Cobros"; } }
                    public static string PrevCobros { get { return "PrevCobros"; } }
                    public static string RiesTerc { get { return "RiesTerc"; } }
                }
                public static class Pagos
                {
                    public static string AString { get { return "Pagos"; } }
                    public static string PrevPagos { get { return "PrevPagos"; } }
                }
            }
        }
    }
}
