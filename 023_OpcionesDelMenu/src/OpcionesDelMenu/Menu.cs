/*
 * Defines a fixed tree of string keys as nested static classes, where each class stands for one
 * level and its getter-only static properties return literal text. Every class below the top
 * level, and ModuloImputacionCostos itself, has an AString property that returns the key for that
 * level, while its other properties return the keys of its entries. A caller reaches a value by
 * walking the class path, for example
 * ModuloImputacionCostos.ICostos.Trabajador.Calendario.CalLaboral yields "CalLaboral". No state is
 * held and no call order matters, since every getter only returns its literal.
 */
namespace OpcionesDelMenu
{
    /// <summary>
    /// This is the only top-level class here with its own AString. The other top-level classes
    /// begin directly with nested classes, so those modules have no key for the module level
    /// itself. Its text "ImputCostos" does not match the class name, because names and returned
    /// values are independent: renaming either one leaves the other unchanged.
    /// </summary>
    public static class ModuloImputacionCostos
    {
        /// <summary>
        /// These are getter-only properties rather than const fields. The text cannot be
        /// reassigned, and code in other assemblies reads it at run time instead of having it
        /// copied into its own compiled output. Because they are not constants, these values cannot
        /// be used as switch case labels or as attribute arguments.
        /// </summary>
        public static string AString { get { return "ImputCostos"; } }
        /// <summary>
        /// The level key "Ficheros" is also returned by ModuloPromotora.FMaestros.Ficheros and
        /// ModuloGestionComercial.Ficheros. A comparison on the level key alone cannot tell these
        /// three groups apart, so the enclosing path has to be known as well.
        /// </summary>
        public static class Ficheros
        {
            public static string AString { get { return "Ficheros"; } }
            /// <summary>
            /// The slashes are part of the value. "A/B/C/MArticulos" is matched exactly as written,
            /// so any stored copy or comparison must keep the slashes and the absence of spaces
            /// between the letters.
            /// </summary>
            public static string ABCMArticulos { get { return "A/B/C/MArticulos"; } }
            public static string ABCMFamilias { get { return "A/B/C/MFamilias"; } }
            /// <summary>
            /// AsigProv and AsigProvObra share a prefix. An equality check keeps them apart, but a
            /// prefix test such as StartsWith("AsigProv") is also true for "AsigProvObra".
            /// </summary>
            public static string AsigProv { get { return "AsigProv"; } }
            public static string AsigProvObra { get { return "AsigProvObra"; } }
            public static string CopiaArt { get { return "CopiaArt"; } }
        }
        /// <summary>
        /// ICostos nests ICompras and Trabajador, and Trabajador nests Calendario and
        /// CostosNominas. Its deepest keys therefore sit four class names below the module, and
        /// none of those parent names appears in the returned text.
        /// </summary>
        public static class ICostos
        {
            public static string AString { get { return "ICostos"; } }
            public static string Retenciones { get { return "Retenciones"; } }
            public static string FactGlobales { get { return "FactGlobales"; } }
            public static string FactDetalladas { get { return "FactDetalladas"; } }
            public static string GastosIng { get { return "GastosIng"; } }
            public static string CostosPendRecibir { get { return "CostosPendRecibir"; } }
            public static string ExisFinales { get { return "ExisFinales"; } }
            /// <summary>
            /// Unlike most values in this tree, "A/B/C/M Pedidos" and the following "Consulta
            /// Pedidos" contain a space, while their property names do not. The space belongs to
            /// the key, so trimming, splitting on whitespace or rebuilding the text from the
            /// property name produces a different string.
            /// </summary>
            public static string ABCMPedidos { get { return "A/B/C/M Pedidos"; } }
            public static string ConsultaPedidos { get { return "Consulta Pedidos"; } }
            public static string Albaranes { get { return "Albaranes"; } }
            public static string RecepFact { get { return "RecepFact"; } }
            public static string Intercambios { get { return "Intercambios"; } }
            public static string AnalCostosArt { get { return "AnalCostosArt"; } }
            public static string ContFactCompra { get { return "ContFactCompra"; } }
            public static string CompRetIva { get { return "CompRetIva"; } }
            public static string BorrarFactura { get { return "BorrarFactura"; } }
            /// <summary>
            /// FacturasGlobales2 returns its own text and is a separate key from FactGlobales
            /// above. Neither value is derived from the other.
            /// </summary>
            public static string FacturasGlobales2 { get { return "FacturasGlobales2"; } }
            public static class ICompras
            {
                /// <summary>
                /// The level key "ICostosCompras" differs from the class name ICompras, so a lookup
                /// has to use the returned text and not nameof(ICompras).
                /// </summary>
                public static string AString { get { return "ICostosCompras"; } }
                public static string NecesidadesCompra { get { return "NecesidadesCompra"; } }
                /// <summary>
                /// This returns the long form "IntroduccionCondicionesRecibidas" rather than the
                /// shortened property name. Using nameof(IntroCondicionesRecibidas) would give a
                /// string that does not equal this value. MSubcontratas further down has a
                /// counterpart whose text ends in an extra S.
                /// </summary>
                public static string IntroCondicionesRecibidas { get { return "IntroduccionCondicionesRecibidas"; } }
                public static string AsignacionProveedores { get { return "AsignacionProveedores"; } }
                public static string AutorizacionProveedores { get { return "AutorizacionProveedores"; } }
                public static string GeneracionContratos { get { return "GeneracionContratos"; } }
                public static string ValidacionContratos { get { return "ValidacionContratos"; } }
                public static string MantenimientoContratos { get { return "MantenimientoContratos"; } }
                public static string EmisionPedidos { get { return "EmisionPedidos"; } }
            }
            /// <summary>
            /// Trabajador is nested inside ICostos, not placed directly in the module, so it is
            /// reached as ModuloImputacionCostos.ICostos.Trabajador. Its keys carry no trace of
            /// that parent in their text.
            /// </summary>
            public static class Trabajador
            {
                public static string AString { get { return "Trabajador"; } }
                /// <summary>
                /// DatosGeneralesA and DatosGenerales, like ABCMCatTraA and ABCMCatTra below,
                /// differ only by a trailing A. They are separate keys, and a prefix test on the
                /// shorter one also matches the longer one.
                /// </summary>
                public static string DatosGeneralesA { get { return "DatosGeneralesA"; } }
                public static string DatosGenerales { get { return "DatosGenerales"; } }
                public static string ABCMCatTraA { get { return "A/B/C/MCatTraA"; } }
                public static string ABCMCatTra { get { return "A/B/C/MCatTra"; } }
                public static string ListTra { get { return "ListTra"; } }
                /// <summary>
                /// PartesTra, PartesTraII and PartesTraIII are three distinct values with a shared
                /// prefix. For example, "PartesTraIII" starts with both "PartesTraII" and
                /// "PartesTra", so only an exact comparison picks the intended entry.
                /// </summary>
                public static string PartesTra { get { return "PartesTra"; } }
                public static string PartesTraII { get { return "PartesTraII"; } }
                public static string PartesTraIII { get { return "PartesTraIII"; } }
                public static string CuentaExpPersonal { get { return "CuentaExpPersonal"; } }
                public static string ListPartesTra { get { return "ListPartesTra"; } }
                public static string ListPartesMedProd { get { return "ListPartesMedProd"; } }
                public static string ListIncidencias { get { return "ListIncidencias"; } }
                public static string PartesTraObra { get { return "PartesTraObra"; } }
                public static class Calendario
                {
                    public static string AString { get { return "Calendario"; } }
                    public static string ParamCalendario { get { return "ParamCalendario"; } }
                    public static string CalLaboral { get { return "CalLaboral"; } }
                    public static string CalTrabajador { get { return "CalTrabajador"; } }
                }
                public static class CostosNominas
                {
                    public static string AString { get { return "CostosNominas"; } }
                    /// <summary>
                    /// The property IngCostoNomina returns "IngCostosNomina", with an s that the
                    /// name lacks. nameof(IngCostoNomina) therefore yields a string that does not
                    /// equal the value of this getter.
                    /// </summary>
                    public static string IngCostoNomina { get { return "IngCostosNomina"; } }
                    public static string CostosDelPersonal { get { return "CostosDelPersonal"; } }
                }
            }
        }
        /// <summary>
        /// Its Tarifas entry returns "Tarifas", the same text as
        /// ModuloGestionComercial.Ficheros.Tarifas. The two are distinguishable only by the level
        /// they sit under.
        /// </summary>
        public static class Inmovilizado
        {
            public static string AString { get { return "Inmovilizado"; } }
            public static string Tarifas { get { return "Tarifas"; } }
            public static string AsigTarifas { get { return "AsigTarifas"; } }
            public static string PartesMaq { get { return "PartesMaq"; } }
            public static string PartesMaqObra { get { return "PartesMaqObra"; } }
            public static string ImputCostosInm { get { return "ImputCostosInm"; } }
            public static string MovInmAObra { get { return "MovInmAObra"; } }
            public static string MovInmPorObra { get { return "MovInmPorObra"; } }
            public static string CtaExpPartesMaq { get { return "CtaExpPartesMaq"; } }
            public static string ListInm { get { return "ListInm"; } }
            public static string ListInmUbi { get { return "ListInmUbi"; } }
        }
        /// <summary>
        /// OrdenesTrab has no entries of its own apart from AString. All its keys live in the two
        /// sublevels OrdTra and Informes.
        /// </summary>
        public static class OrdenesTrab
        {
            public static string AString { get { return "OrdenesTrab"; } }
            public static class OrdTra
            {
                public static string AString { get { return "OrdTra"; } }
                public static string GenerarOrdTra { get { return "GenerarOrdTra"; } }
                public static string ConsultarOrdTra { get { return "ConsultarOrdTra"; } }
                public static string ActualizarOrdTra { get { return "ActualizarOrdTra"; } }
            }
            /// <summary>
            /// The level key "Informes" recurs under ModuloPromotora.FMaestros, ModuloGestion and
            /// ModuloPresupuestosObra.InformesObra, so it is not unique across the tree.
            /// </summary>
            public static class Informes
            {
                public static string AString { get { return "Informes"; } }
                public static string ImpresCont { get { return "ImpresCont"; } }
                public static string PrevProdu { get { return "PrevProdu"; } }
                public static string IncidImpCostos { get { return "IncidImpCostos"; } }
            }
        }
        /// <summary>
        /// MovimientosArticulos here returns the same text as
        /// ModuloGestionComercial.ListadosGestionComercial.MovimientosArticulos. This Consulta
        /// level is also distinct from the "Consultas" key under ModuloPresupuestosPromotora, which
        /// differs by one letter.
        /// </summary>
        public static class Consulta
        {
            public static string AString { get { return "Consulta"; } }
            public static string ConsFact { get { return "ConsFact"; } }
            public static string MovimientosArticulos { get { return "MovimientosArticulos"; } }
            public static string StockArticulos { get { return "StockArticulos"; } }
        }
    }
    /// <summary>
    /// This class has no AString, so the module itself has no key. Its keyed levels are FMaestros,
    /// Comercial, Reservas, Contratos and Escrituras, each with its own AString.
    /// </summary>
    public static class ModuloPromotora
    {
        public static class FMaestros
        {
            public static string AString { get { return "FMaestros"; } }
            /// <summary>
            /// Several entries come in variants that each have a separate key: Promociones with
            /// PromocionesAntigua and PromocionesModoAdministrador, and Productos with
            /// ProductosAntigua, ProductosModoSeguro and ProductosModoAdministrador. Each variant
            /// is a standalone value, none is built from another, and a prefix test on "Productos"
            /// matches all four.
            /// </summary>
            public static class Ficheros
            {
                public static string AString { get { return "Ficheros"; } }
                public static string EmpInm { get { return "EmpInm"; } }
                public static string ClavesAcceso { get { return "ClavesAcceso"; } }
                public static string Arquitectos { get { return "Arquitectos"; } }
                public static string Fases { get { return "Fases"; } }
                public static string Zonas { get { return "Zonas"; } }
                public static string GruposVend { get { return "GruposVend"; } }
                public static string Vendedores { get { return "Vendedores"; } }
                public static string PromocionesAntigua { get { return "PromocionesAntigua"; } }
                public static string Promociones { get { return "Promociones"; } }
                public static string PromocionesModoAdministrador { get { return "PromocionesModoAdministrador"; } }
                public static string ProductosAntigua { get { return "ProductosAntigua"; } }
                /// <summary>
                /// "Productos" is also returned by ModuloCRM.CRM.Productos, so this key alone does
                /// not show which of the two it came from.
                /// </summary>
                public static string Productos { get { return "Productos"; } }
                public static string ProductosModoSeguro { get { return "ProductosModoSeguro"; } }
                public static string ProductosModoAdministrador { get { return "ProductosModoAdministrador"; } }
                public static string DuplicarProductos { get { return "DuplicarProductos"; } }
                public static string CambioFechaEnt { get { return "CambioFechaEnt"; } }
                public static string CertDecInq { get { return "CertDecInq"; } }
                public static string CertDecComp { get { return "CertDecComp"; } }
                public static string CertRentaProv { get { return "CertRentaProv"; } }
                public static string PromocionesRazones { get { return "PromocionesRazones"; } }
            }
            /// <summary>
            /// Entries whose property names start with L here return text with a dot after that L,
            /// for example LEmpresa gives "L.Empresa". Later entries such as ListProm or ExcelProm
            /// have no dot, so the dot cannot be added or removed by a fixed rule. The level key
            /// "Listados" also appears under ModuloPresupuestosPromotora.EstructuraPresupuestaria.
            /// </summary>
            public static class Listados
            {
                public static string AString { get { return "Listados"; } }
                public static string LEmpresa { get { return "L.Empresa"; } }
                public static string LArquitectos { get { return "L.Arquitectos"; } }
                public static string LFases { get { return "L.Fases"; } }
                public static string LZonas { get { return "L.Zonas"; } }
                public static string LGruposVend { get { return "L.GruposVend"; } }
                public static string LVendedores { get { return "L.Vendedores"; } }
                public static string LClientes { get { return "L.Clientes"; } }
                /// <summary>
                /// "L.ClientesII" is separate from "L.Clientes" above and from "LC.Clientes" under
                /// Comercial.ListadosC. These three keys differ by only a letter or a suffix.
                /// </summary>
                public static string LClientesII { get { return "L.ClientesII"; } }
                public static string ConsultaResCont { get { return "ConsultaResCont"; } }
                public static string LProdTipoProm { get { return "L.ProdTipoProm"; } }
                public static string LProdTipo { get { return "L.ProdTipo"; } }
                public static string LProdDet { get { return "L.ProdDet"; } }
                public static string FichaNotaria { get { return "FichaNotaria"; } }
                public static string LGarajesTrast { get { return "L.GarajesTrast"; } }
                public static string ExcelProm { get { return "ExcelProm"; } }
                public static string GenerarHojaExcel { get { return "GenerarHojaExcel"; } }
                public static string ExcelInfPlanta { get { return "ExcelInfPlanta"; } }
                public static string ExcelPlanCom { get { return "ExcelPlanCom"; } }
                public static string ExcelInfCom { get { return "ExcelInfCom"; } }
                public static string SolicitudSubv { get { return "SolicitudSubv"; } }
                public static string ListadoIAE { get { return "ListadoIAE"; } }
                public static string ListCifraNeg { get { return "ListCifraNeg"; } }
                public static string ListInventario { get { return "ListInventario"; } }
                public static string ListProm { get { return "ListProm"; } }
                public static string ListInvMedia { get { return "ListInvMedia"; } }
                public static string ListProd { get { return "ListProd"; } }
                public static string ListEvContAlq { get { return "ListEvContAlq"; } }
                public static string ListEstDev { get { return "ListEstDev"; } }
            }
            public static class Informes
            {
                public static string AString { get { return "Informes"; } }
                public static string CaracProd { get { return "CaracProd"; } }
                public static string FichasProd { get { return "FichasProd"; } }
                public static string CaracProm { get { return "CaracProm"; } }
                public static string InfAgrup { get { return "InfAgrup"; } }
            }
        }
        public static class Comercial
        {
            public static string AString { get { return "Comercial"; } }

            /// <summary>
            /// Potenciales is declared without the static modifier, unlike its siblings. Its
            /// members are all static, so it is still reached through the class name, as
            /// Comercial.Potenciales.ClientesPotenciales. That value equals
            /// ModuloCRM.CallCenter.ClientesPotenciales.
            /// </summary>
            public class Potenciales
            {
                public static string AString { get { return "Potenciales"; } }
                public static string ClientesPotenciales { get { return "ClientesPotenciales"; } }
            }

            public static class ListadosC
            {
                public static string AString { get { return "ListadosC"; } }
                /// <summary>
                /// "LC.Clientes" differs from FMaestros.Listados "L.Clientes" by a single C, so an
                /// exact comparison is needed to keep them apart.
                /// </summary>
                public static string LCClientes { get { return "LC.Clientes"; } }
                public static string RealizMail { get { return "RealizMail"; } }
                public static string SelecPotZona { get { return "SelecPotZona"; } }
                public static string SelecPotHab { get { return "SelecPotHab"; } }
            }
        }
        public static class Reservas
        {
            public static string AString { get { return "Reservas"; } }
            /// <summary>
            /// RClientes returns "AltasMod", while Reser below returns "AltaMod" and
            /// Contratos.ClientesCon returns "CAltasMod". These are three distinct values that
            /// differ by one letter each.
            /// </summary>
            public static class RClientes
            {
                public static string AString { get { return "RClientes"; } }
                public static string AltasMod { get { return "AltasMod"; } }
                /// <summary>
                /// "Listado" is singular and does not equal any of the "Listados" level keys
                /// elsewhere in the tree.
                /// </summary>
                public static string Listado { get { return "Listado"; } }
            }
            public static class Reser
            {
                public static string AString { get { return "Reser"; } }
                public static string AltaMod { get { return "AltaMod"; } }
                public static string RenovAnu { get { return "RenovAnu"; } }
                public static string ModContAlq { get { return "ModContAlq"; } }
                public static string ListSitu { get { return "ListSitu"; } }
                public static string CuadroSeg { get { return "CuadroSeg"; } }
                public static string InfReservas { get { return "InfReservas"; } }
                public static string Disponibilidades { get { return "Disponibilidades"; } }
                public static string ModReservas { get { return "ModReservas"; } }
            }
            public static class SubAlq
            {
                public static string AString { get { return "SubAlq"; } }
                public static string AltaConsMod { get { return "AltaConsMod"; } }
            }
        }
        public static class Contratos
        {
            public static string AString { get { return "Contratos"; } }
            /// <summary>
            /// The values here carry a leading C ("CAltasMod", "CListado"), which makes them
            /// different strings from RClientes' "AltasMod" and "Listado" even though the two
            /// groups hold parallel entries.
            /// </summary>
            public static class ClientesCon
            {
                public static string AString { get { return "ClientesCon"; } }
                public static string CAltasMod { get { return "CAltasMod"; } }
                public static string CListado { get { return "CListado"; } }
            }
            public static class Cont
            {
                public static string AString { get { return "Cont"; } }
                public static string Modificacion { get { return "Modificacion"; } }
                public static string LetrasFinan { get { return "LetrasFinan"; } }
                public static string ModAlq { get { return "ModAlq"; } }
                public static string CambioIVA { get { return "CambioIVA"; } }
                public static string CobroSubv { get { return "CobroSubv"; } }
                public static string Liq80 { get { return "Liq80"; } }
            }
            public static class ListadosCont
            {
                public static string AString { get { return "ListadosCont"; } }
                public static string ControlFin { get { return "ControlFin"; } }
                public static string ControlRen { get { return "ControlRen"; } }
            }
        }
        /// <summary>
        /// The level key is "MEscrituras", not the class name. The nested Procesos.Escrituras
        /// returns plain "Escrituras", so the level key and that entry are different strings.
        /// </summary>
        public static class Escrituras
        {
            public static string AString { get { return "MEscrituras"; } }
            public static class Procesos
            {
                public static string AString { get { return "Procesos"; } }
                public static string Escrituras { get { return "Escrituras"; } }
                /// <summary>
                /// "CitaFirmaEsc" here and "CitaAFirmaEsc" in ListadosEsc differ by one letter and
                /// are separate keys, so copying one for the other silently selects a different
                /// entry.
                /// </summary>
                public static string CitaFirmaEsc { get { return "CitaFirmaEsc"; } }
            }
            public static class ListadosEsc
            {
                public static string AString { get { return "ListadosEsc"; } }
                public static string ListSitCont { get { return "ListSitCont"; } }
                public static string GestionPresHip { get { return "GestionPresHip"; } }
                public static string CitaAFirmaEsc { get { return "CitaAFirmaEsc"; } }
                public static string SituDeudaCli { get { return "SituDeudaCli"; } }
            }
        }
    }
    /// <summary>
    /// This class has no AString. Its single level, EstructuraPresupuestaria, returns the shortened
    /// key "EstPresu", and its Procesos and Listados keys repeat texts used under ModuloPromotora.
    /// </summary>
    public static class ModuloPresupuestosPromotora
    {
        public static class EstructuraPresupuestaria
        {
            public static string AString { get { return "EstPresu"; } }
            public static class Procesos
            {
                public static string AString { get { return "Procesos"; } }
                public static string ABCMPresuPromotora { get { return "A/B/C/MPresuPromotora"; } }
                public static string CopiaPresu { get { return "CopiaPresu"; } }
                public static string VisuDevPartidas { get { return "VisuDevPartidas"; } }
                public static string VisuVencPartidas { get { return "VisuVencPartidas"; } }
                public static string ActDevSubP { get { return "ActDevSubP"; } }
                public static string ConfigAnalisisVia { get { return "ConfigAnalisisVia"; } }
                public static string AnalisisViabilidad { get { return "AnalisisViabilidad"; } }
            }
            /// <summary>
            /// This level holds plain entries plus two nested levels, ListPresProm and
            /// ListPresNivelSubP, so its keys sit at two different depths. For example, ModuloP1 is
            /// reached through Listados.ListPresProm.ModuloP1.
            /// </summary>
            public static class Listados
            {
                public static string AString { get { return "Listados"; } }
                public static string ConfPresuProm { get { return "ConfPresuProm"; } }
                public static string AnaGICentroCoste { get { return "AnaGICentroCoste"; } }
                public static string AnaGICentroCosteRes { get { return "AnaGICentroCosteRes"; } }
                public static string AnaGICentCosteEmp { get { return "AnaGICentCosteEmp"; } }
                public static string AnaGICentCosteProm { get { return "AnaGICentCosteProm"; } }
                public static string PlanGenGI { get { return "PlanGenGI"; } }
                public static string AnaGIdeProm { get { return "AnaGIdeProm"; } }
                public static string PlaGenGIProm { get { return "PlaGenGIProm"; } }
                public static string AnaGIporProm { get { return "AnaGIporProm"; } }
                public static string EstEconProm { get { return "EstEconProm"; } }
                public static string ControlPres { get { return "ControlPres"; } }
                public static class ListPresProm
                {
                    public static string AString { get { return "ListPresProm"; } }
                    /// <summary>
                    /// ModuloP1 and ModuloP2 here, and ModuloS1 and ModuloS2 in the next level, are
                    /// four distinct values that differ only in their last two characters.
                    /// </summary>
                    public static string ModuloP1 { get { return "ModuloP1"; } }
                    public static string ModuloP2 { get { return "ModuloP2"; } }
                }
                public static class ListPresNivelSubP
                {
                    public static string AString { get { return "ListPresNivelSubP"; } }
                    public static string ModuloS1 { get { return "ModuloS1"; } }
                    public static string ModuloS2 { get { return "ModuloS2"; } }
                }
            }
            public static class Consultas
            {
                public static string AString { get { return "Consultas"; } }
                public static string ListDif { get { return "ListDif"; } }
                public static string ListCostos { get { return "ListCostos"; } }
            }
        }
    }
    /// <summary>
    /// This class has no AString, so the module itself has no key. Its CentrosCostos, Recibos,
    /// Costos and Informes levels each supply their own.
    /// </summary>
    public static class ModuloGestion
    {
        public static class CentrosCostos
        {
            public static string AString { get { return "CentrosCostos"; } }
            public static string ConfiguracionCC { get { return "ConfiguracionCC"; } }
            public static string Facturacion { get { return "Facturacion"; } }
            public static string ImpFact { get { return "ImpFact"; } }
            public static string ABCMFact { get { return "A/B/C/MFact"; } }
            public static string PrecVenta { get { return "PrecVenta"; } }
            /// <summary>
            /// "Contabilizacion" is also returned by
            /// ModuloGestionComercial.ProcDiarios.Contabilizacion, so this entry is identified only
            /// together with its level.
            /// </summary>
            public static string Contabilizacion { get { return "Contabilizacion"; } }
        }
        public static class Recibos
        {
            public static string AString { get { return "Recibos"; } }
            public static string Impresion { get { return "Impresion"; } }
            /// <summary>
            /// This returns "Reimpresion" with a lowercase i, while
            /// ModuloGestionComercial.Recibos.ReImpresion returns "ReImpresion". An ordinal
            /// comparison treats the two as different, and a case-insensitive one treats them as
            /// equal.
            /// </summary>
            public static string ReImpresion { get { return "Reimpresion"; } }
        }
        public static class Costos
        {
            /// <summary>
            /// The level key "Costos" also appears under
            /// ModuloPresupuestosObra.InformesObra.Costos.
            /// </summary>
            public static string AString { get { return "Costos"; } }
            public static string AnalCostos { get { return "AnalCostos"; } }
        }
        public static class Informes
        {
            public static string AString { get { return "Informes"; } }
            public static string ParteDiario { get { return "ParteDiario"; } }
        }
    }
    /// <summary>
    /// This class has no AString, so the module itself has no key. It repeats the level keys
    /// "Recibos" and "Ficheros" used in other modules, and "Impresion" has the same text as the
    /// entry under ModuloGestion.
    /// </summary>
    public static class ModuloGestionComercial
    {
        public static class ProcDiarios
        {
            public static string AString { get { return "ProcDiarios"; } }
            public static string AlbVenta { get { return "AlbVenta"; } }
            public static string FactVenta { get { return "FactVenta"; } }
            public static string Contabilizacion { get { return "Contabilizacion"; } }
            public static string ConsFactVta { get { return "ConsFactVta"; } }
        }
        public static class Recibos
        {
            public static string AString { get { return "Recibos"; } }
            public static string Impresion { get { return "Impresion"; } }
            public static string ReImpresion { get { return "ReImpresion"; } }
        }
        public static class Inventario
        {
            public static string AString { get { return "Inventario"; } }
            public static string ABCMInv { get { return "A/B/C/MInv"; } }
            public static string ListInv { get { return "ListInv"; } }
        }
        public static class Ficheros
        {
            public static string AString { get { return "Ficheros"; } }
            public static string Articulos { get { return "Articulos"; } }
            public static string ArtProv { get { return "ArtProv"; } }
            public static string ArtProvObra { get { return "ArtProvObra"; } }
            public static string Familias { get { return "Familias"; } }
            public static string Tarifas { get { return "Tarifas"; } }
            public static string Delegaciones { get { return "Delegaciones"; } }
            public static string Representantes { get { return "Representantes"; } }
            public static string Monedas { get { return "Monedas"; } }
        }
        public static class ListadosGestionComercial
        {
            public static string AString { get { return "ListadosGestionComercial"; } }
            public static string LTarifas { get { return "LTarifas"; } }
            public static string LArticulos { get { return "LArticulos"; } }
            public static string LDelegaciones { get { return "LDelegaciones"; } }
            public static string LRepresentantes { get { return "LRepresentantes"; } }
            public static string LMonedas { get { return "LMonedas"; } }
            public static string LFacturasVenta { get { return "LFacturasVenta"; } }
            public static string LAlbaranesVtaPtes { get { return "LAlbaranesVtaPtes"; } }
            public static string MovimientosArticulos { get { return "MovimientosArticulos"; } }
        }
        /// <summary>
        /// GestionCantera sits beside the other levels of this module. Its three entries do not
        /// occur elsewhere in the tree.
        /// </summary>
        public static class GestionCantera
        {
            public static string AString { get { return "GestionCantera"; } }
            public static string Conductores { get { return "Conductores"; } }
            public static string Matriculas { get { return "Matriculas"; } }
            public static string EmisionAlbaranes { get { return "EmisionAlbaranes"; } }
        }
    }
    /// <summary>
    /// This class has no AString. PresuObra holds only the ArbolMaestro sublevel, while Presu,
    /// Mediciones, InformesObra, MPlanificacion, MSubcontratas and MPresupuestos sit directly in
    /// the module beside it.
    /// </summary>
    public static class ModuloPresupuestosObra
    {
        public static class PresuObra
        {
            public static string AString { get { return "PresuObra"; } }
            public static class ArbolMaestro
            {
                public static string AString { get { return "ArbolMaestro"; } }
                /// <summary>
                /// ABCMBD returns "ABCMBD" with no slashes, unlike its siblings such as
                /// "A/B/C/MUnit". The format is therefore not uniform, and a key cannot be rebuilt
                /// from a property name by inserting slashes after A, B and C.
                /// </summary>
                public static string ABCMBD { get { return "ABCMBD"; } }
                public static string ABCMUnit { get { return "A/B/C/MUnit"; } }
                public static string ABCMAux { get { return "A/B/C/MAux"; } }
                public static string ABCMDesc { get { return "A/B/C/MDesc"; } }
                public static string CopiaBDArbMaes { get { return "CopiaBDArbMaes"; } }
                public static string CopiaPartMaes { get { return "CopiaPartMaes"; } }
                public static string CopiaDesc { get { return "CopiaDesc"; } }
            }
        }
        public static class Presu
        {
            public static string AString { get { return "Presu"; }  }
            public static string ABCMObra { get { return "A/B/C/MObra"; } }
            public static string EliminarObra { get { return "EliminarObra"; } }
            public static string ABCMPresu { get { return "A/B/C/MPresu"; } }
            /// <summary>
            /// "A/B/C/MUnit2" is a different key from ArbolMaestro's "A/B/C/MUnit". A prefix test
            /// on the latter also matches this one.
            /// </summary>
            public static string ABCMUnit2 { get { return "A/B/C/MUnit2"; } }
            public static string ABCMRel { get { return "A/B/C/MRel"; } }
            public static string ActPrecUnit { get { return "ActPrecUnit"; } }
            public static string Porcentajes { get { return "Porcentajes"; } }
            public static string CopiarPresuAPresu { get { return "CopiarPresuAPresu"; } }
            public static string CopiarCapAPresu { get { return "CopiarCapAPresu"; } }
            public static string CopiarPartACap { get { return "CopiarPartACap"; } }
            /// <summary>
            /// ImpPresu here and MPresupuestos.ImpPresu_nuevo further down are separate values. The
            /// underscore is part of the latter's text.
            /// </summary>
            public static string ImpPresu { get { return "ImpPresu"; } }
            public static string PresuAWord { get { return "PresuAWord"; } }
            public static string BorrarPresupuesto { get { return "BorrarPresupuesto"; } }
        }
        public static class Mediciones
        {
            public static string AString { get { return "Mediciones"; } }
            public static string MedicionesPro { get { return "MedicionesPro"; } }
            public static string MedicionesCert { get { return "MedicionesCert"; } }
            public static string FactCert { get { return "FactCert"; } }
            public static string BorrarMedPro { get { return "BorrarMedPro"; } }
            public static string BorrarMedCert { get { return "BorrarMedCert"; } }
        }
        /// <summary>
        /// InformesObra has three sublevels, and its Informes level nests a fourth class,
        /// InfCostosDes. The deepest key is reached as
        /// ModuloPresupuestosObra.InformesObra.Informes.InfCostosDes.CtaExpDes.
        /// </summary>
        public static class InformesObra
        {
            public static string AString { get { return "InformesObra"; } }
            public static class Informes
            {
                public static string AString { get { return "Informes"; } }
                public static string InfObra { get { return "InfObra"; } }
                public static string InfObraII { get { return "InfObraII"; } }
                public static string InfArbMaes { get { return "InfArbMaes"; } }
                public static string InfObraPres { get { return "InfObraPres"; } }
                public static string Acopio { get { return "Acopio"; } }
                public static string ObrasAdj { get { return "ObrasAdj"; } }
                public static string DescPtes { get { return "DescPtes"; } }
                public static string CierreMed { get { return "CierreMed"; } }
                public static string FechaEnt { get { return "FechaEnt"; } }
                public static class InfCostosDes
                {
                    public static string AString { get { return "InfCostosDes"; } }
                    public static string DesCostosDes { get { return "DesCostosDes"; } }
                    public static string AcuCostosDes { get { return "AcuCostosDes"; } }
                    public static string CtaExpDes { get { return "CtaExpDes"; } }
                }
            }
            public static class OtrosInformes
            {
                public static string AString { get { return "OtrosInformes"; } }
                public static string ListComp { get { return "ListComp"; } }
                public static string RendTrab { get { return "RendTrab"; } }
            }
            public static class Costos
            {
                public static string AString { get { return "Costos"; } }
                public static string AnaCostos { get { return "AnaCostos"; } }
                public static string InformeProdHoraInm { get { return "InformeProdHoraInm"; } }
            }
        }
        public static class MPlanificacion
        {
            public static string AString { get { return "MPlanificacion"; } }
            public static class Planificacion
            {
                public static string AString { get { return "Planificacion"; } }
                public static string ABCMEst { get { return "A/B/C/MEst"; } }
                public static string ABCMPlanObra { get { return "A/B/C/MPlanObra"; } }
                public static string ABCMPlanEmp { get { return "A/B/C/MPlanEmp"; } }
                /// <summary>
                /// Both the property name and the returned text contain the accented ó. Under
                /// ordinal comparison, the single precomposed character and the pair o plus
                /// combining accent are different, so stored text must use the same form to match
                /// this value.
                /// </summary>
                public static string InformePlanificaciónNecesidades { get { return "InformePlanificaciónNecesidades"; } }
            }
        }
        /// <summary>
        /// Four entries repeat ICostos.ICompras keys with a trailing S, for example
        /// "NecesidadesCompraS" against "NecesidadesCompra". The S is what keeps the two sets
        /// apart, and a prefix test on the unsuffixed text matches both.
        /// </summary>
        public static class MSubcontratas
        {
            public static string AString { get { return "MSubcontratas"; } }
            public static string NecesidadesCompraS { get { return "NecesidadesCompraS"; } }
            public static string IntroduccionCondicionesRecibidasS { get { return "IntroduccionCondicionesRecibidasS"; } }
            public static string AsignacionProveedoresS { get { return "AsignacionProveedoresS"; } }
            public static string AutorizacionProveedoresS { get { return "AutorizacionProveedoresS"; } }
            public static string GeneracionSubcontratas { get { return "GeneracionSubcontratas"; } }
            public static string MantenimientoSubcontratas { get { return "MantenimientoSubcontratas"; } }
            public static string IntroduccionFacturasSubcontratas { get { return "IntroduccionFacturasSubcontratas"; } }
        }
        public static class MPresupuestos
        {
            public static string AString { get { return "MPresupuestos"; } }
            public static string ExploradorPresupuestos { get { return "ExploradorPresupuestos"; } }
            public static string ImpPresu_nuevo { get { return "ImpPresu_nuevo"; } }
        }
    }
    /// <summary>
    /// This class has no AString. Its CRM and CallCenter levels each have one, and CRM.Productos
    /// and CallCenter.ClientesPotenciales repeat text returned under ModuloPromotora.
    /// </summary>
    public static class ModuloCRM
    {
        public static class CRM
        {
            public static string AString { get { return "CRM"; } }
            public static string Clientes { get { return "Clientes"; } }
            public static string ClientesPendientes { get { return "ClientesPendientes"; } }
            public static string Tareas { get { return "Tareas"; } }
            public static string Productos { get { return "Productos"; } }
            public static string Reglas { get { return "Reglas"; } }
        }
        public static class CallCenter
        {
            public static string AString { get { return "CallCenter"; } }
            /// <summary>
            /// The text is "Campanyas", spelled with ny, and it is compared exactly as written.
            /// </summary>
            public static string Campanyas { get { return "Campanyas"; } }
            public static string ClientesPotenciales { get { return "ClientesPotenciales"; } }
            public static string TareasPendientes { get { return "TareasPendientes"; } }
            public static string TiposDeContactos { get { return "TiposDeContactos"; } }
        }
    }
}
