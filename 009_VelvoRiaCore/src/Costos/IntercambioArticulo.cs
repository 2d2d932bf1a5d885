/*
 * Holds one IntercambioArticulo record as a change-tracked business object: every private field
 * has a matching public property, and each setter compares the incoming value with the stored one
 * and, only when they differ, stores it and reports the property name to ChangePersistenceState
 * with the Modified state. Contador and CodArticulo form the identity: their setters are the only
 * ones that also raise IsKeyChanged, and Equals and GetHashCode read nothing else. Both
 * constructors write the fields directly, so building an instance records no modification here,
 * while Copy goes through the setters and therefore marks exactly the properties whose values
 * differ. Length and required rules sit in attributes on the properties; the setters never check
 * them.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.Costos
{
    /// <summary>
    /// IsReference = true makes the DataContractSerializer write object identity, so one instance
    /// reached twice in a serialized graph is written once and referred to afterwards instead of
    /// being duplicated.
    /// </summary>
    [DataContract(IsReference = true)]
    public class IntercambioArticulo : BusinessObject
    {
        /// <summary>
        /// Default placed in many string fields by the parameterless constructor: a single space,
        /// not an empty string. A test such as value == string.Empty is false for a field still
        /// holding it, and a value of length 1 fits every length limit declared below.
        /// </summary>
        const string NULO_GX = " ";
        /// <summary>
        /// First half of the identity: Equals compares it and GetHashCode hashes its decimal text,
        /// and its setter raises IsKeyChanged. Starts at 0 in the parameterless constructor.
        /// </summary>
        private long contador;
        /// <summary>
        /// Second half of the identity, compared ordinally in Equals and hashed in GetHashCode.
        /// Both methods call members on it, so it has to be non-null before either runs; the
        /// parameterless constructor sets it to an empty string, while the full constructor takes
        /// whatever is passed, null included.
        /// </summary>
        private string codArticulo;
        /// <summary>
        /// Decimal amounts start at 0. Their setters use decimal equality, which compares numeric
        /// value and ignores scale, so the stored scale can outlive a later assignment of the same
        /// value written differently.
        /// </summary>
        private decimal uniArticulo;
        private decimal precCostoIntercambio;
        /// <summary>
        /// The invoice-reference fields on the origin side (company, series, number) and their
        /// destination twins below start as NULO_GX for the strings and 0 for the numbers, unlike
        /// codEmpresa, which starts empty.
        /// </summary>
        private string empresaOrigenFac;
        private string serieOrigenFac;
        private long numOrigenFac;
        private string empDestinoFac;
        private string serieDestinoFac;
        private long numDestinoFac;
        /// <summary>
        /// Two long codes, each limited to 5 digits by the attribute on its property; the long type
        /// itself allows up to 19 digits, and the setter stores any value it is given.
        /// </summary>
        private long codIntercambioOri;
        private long codIntercambioDes;
        /// <summary>
        /// Starts as string.Empty, not NULO_GX, even though EmpresaOrigenFac and EmpDestinoFac have
        /// the same 10-character limit; code testing for an unset company must use the default that
        /// belongs to each field.
        /// </summary>
        private string codEmpresa;
        /// <summary>
        /// Its default comes from DateUtil.MinValue, while fechaCon and fechaCD default to new
        /// DateTime(1,1,1); code that checks for an unset date should compare each field against
        /// its own default.
        /// </summary>
        private DateTime fechaIntercambio;
        /// <summary>
        /// From here to descompuestoDestino, the origin fields and their destination twins share
        /// types, string.Empty or 0 defaults and length limits, so a change to one side's limit
        /// usually has a twin to update.
        /// </summary>
        private string obraOrigen;
        private string presupuestoOrigen;
        private string capituloOrigen;
        /// <summary>
        /// Int fields limited by the attribute to 4 digits, defaulting to 0; a value like 12345
        /// would still be stored by the setter.
        /// </summary>
        private int contratoOrigen;
        private string descompuestoOrigen;
        private string obraDestino;
        private string presupuestoDestino;
        private string capituloDestino;
        private int contratoDestino;
        private string descompuestoDestino;
        /// <summary>
        /// The only field whose default is a real character: "N". Its property allows one
        /// character, so any replacement value must stay a single character to meet the declared
        /// rule.
        /// </summary>
        private string precioMedioCompra;
        /// <summary>
        /// Four origin strings with limits 5, 10, 15 and 6 characters in that order; the four
        /// destination strings below repeat the same limits in the same order. All eight default to
        /// an empty string.
        /// </summary>
        private string cCostos1Origen;
        private string cCostos2Origen;
        private string cCostos3Origen;
        private string cCostos4Origen;
        private string cCostos1Destino;
        private string cCostos2Destino;
        private string cCostos3Destino;
        private string cCostos4Destino;
        /// <summary>
        /// Two-character fields with empty defaults, one per side.
        /// </summary>
        private string centroOrigen;
        private string centroDestino;
        /// <summary>
        /// Strings from here on mostly default to NULO_GX instead of an empty string;
        /// descCCostosOri, descCCostosDes, denEmpresa and the codUnitario pair are the exceptions
        /// that start empty.
        /// </summary>
        private string obraZon1Ori;
        private string obraZon1Des;
        private string ctaLineaOrigen;
        private string ctaLineaDestino;
        private string inmoviOrigen;
        private string inmoviDestino;
        private string repConsumoOri;
        private string repConsumoDes;
        /// <summary>
        /// presupuestoOri and presupuestoDes are separate from presupuestoOrigen and
        /// presupuestoDestino above: same 10-character limit, but these default to NULO_GX while
        /// the others default to an empty string, so they are not interchangeable.
        /// </summary>
        private string promocionOri;
        private string presupuestoOri;
        private string partidaOri;
        private string subPartidaOri;
        private string promocionDes;
        private string presupuestoDes;
        private string partidaDes;
        private string subPartidaDes;
        private string codProductoOri;
        private string codProductoDes;
        /// <summary>
        /// Thirty-character limit on each side; both start empty, unlike the NULO_GX neighbours
        /// around them.
        /// </summary>
        private string descCCostosOri;
        private string descCCostosDes;
        private string obraZon2Ori;
        private string obraZon3Ori;
        private string obraZon4Ori;
        private string obraZon2Des;
        private string obraZon3Des;
        /// <summary>
        /// One-character flags per side, defaulting to NULO_GX, which already fills the whole
        /// allowed length.
        /// </summary>
        private string ctaPropInquilOri;
        private string ctaPropInquilDes;
        private string obraZon4Des;
        /// <summary>
        /// Thirty-character limit, empty by default; it is a plain field, not part of the identity.
        /// </summary>
        private string denEmpresa;
        /// <summary>
        /// Three quantity and price pairs: the unsided one plus Ori and Des versions. The
        /// quantities carry a 9-digit limit and the prices a 17-digit limit; all start at 0.
        /// </summary>
        private decimal uniVendidas;
        private decimal precioVenta;
        private decimal uniVendidasOri;
        private decimal precioVentaOri;
        private decimal uniVendidasDes;
        private decimal precioVentaDes;
        /// <summary>
        /// Int fields limited to 3 digits, so the declared range is up to 999; both start at 0.
        /// </summary>
        private int numLineaImfraOri;
        private int numLineaImfraDes;
        private string codUnitarioOri;
        private string codUnitarioDes;
        /// <summary>
        /// Five origin strings with limits 6, 10, 10, 10 and 10, mirrored by five destination
        /// strings with the same limits; all ten start as NULO_GX.
        /// </summary>
        private string n1GEstructuraOri;
        private string n2GEstructuraOri;
        private string n3GEstructuraOri;
        private string n4GEstructuraOri;
        private string n5GEstructuraOri;
        private string n1GEstructuraDes;
        private string n2GEstructuraDes;
        private string n3GEstructuraDes;
        private string n4GEstructuraDes;
        private string n5GEstructuraDes;
        private string gPCategoriaOri;
        private string gPCategoriaDes;
        /// <summary>
        /// Code strings limited to 6 characters and description strings limited to 40, one pair per
        /// side, all starting as NULO_GX.
        /// </summary>
        private string codGastoOrigen;
        private string descripGastoOri;
        private string codGastoDestino;
        private string descripGastoDestino;
        /// <summary>
        /// Int fields limited to 5 digits and defaulting to 0, one per side.
        /// </summary>
        private int gPTrabajadorOri;
        private int gPTrabajadorDes;
        private string codAlmacenObra;
        /// <summary>
        /// Defaults to new DateTime(1,1,1), the same instant as DateTime.MinValue (tick count 0).
        /// </summary>
        private DateTime fechaCon;
        /// <summary>
        /// Company, number and two-character code on each side: strings default to NULO_GX and the
        /// longs to 0, with 10, 10 and 2 as the respective limits.
        /// </summary>
        private string oriEmp;
        private string desEmp;
        private long oriAsiNum;
        private long desAsiNum;
        private string oriEje;
        private string desEje;
        private DateTime fechaCD;


        /// <summary>
        /// Builds a blank instance by writing fields directly rather than through the properties,
        /// so no ChangePersistenceState call or IsKeyChanged flag comes from this class during
        /// construction.
        /// </summary>
        public IntercambioArticulo()
            : base() {
            // Identity starts as 0 with an empty code; two fresh instances are therefore equal
            // under Equals until one of the key properties is set.
            this.contador=0;
            this.codArticulo=string.Empty;
            this.uniArticulo=0;
            this.precCostoIntercambio=0;
            // A single space rather than empty, so the field is non-empty from the start and
            // comparing it with string.Empty gives false.
            this.empresaOrigenFac=NULO_GX;
            this.serieOrigenFac=NULO_GX;
            this.numOrigenFac=0;
            this.empDestinoFac=NULO_GX;
            this.serieDestinoFac=NULO_GX;
            this.numDestinoFac=0;
            this.codIntercambioOri=0;
            this.codIntercambioDes=0;
            this.codEmpresa=string.Empty;
            // Default taken from a helper rather than a literal; its exact value lives in
            // DateUtil.
            this.fechaIntercambio=DateUtil.MinValue;
            this.obraOrigen=string.Empty;
            this.presupuestoOrigen=string.Empty;
            this.capituloOrigen=string.Empty;
            this.contratoOrigen=0;
            this.descompuestoOrigen=string.Empty;
            this.obraDestino=string.Empty;
            this.presupuestoDestino=string.Empty;
            this.capituloDestino=string.Empty;
            this.contratoDestino=0;
            this.descompuestoDestino=string.Empty;
            // The one string default that is neither empty nor NULO_GX.
            this.precioMedioCompra="N";
            this.cCostos1Origen=string.Empty;
            this.cCostos2Origen=string.Empty;
            this.cCostos3Origen=string.Empty;
            this.cCostos4Origen=string.Empty;
            this.cCostos1Destino=string.Empty;
            this.cCostos2Destino=string.Empty;
            this.cCostos3Destino=string.Empty;
            this.cCostos4Destino=string.Empty;
            this.centroOrigen=string.Empty;
            this.centroDestino=string.Empty;
            this.obraZon1Ori=NULO_GX;
            this.obraZon1Des=NULO_GX;
            this.ctaLineaOrigen=NULO_GX;
            this.ctaLineaDestino=NULO_GX;
            this.inmoviOrigen=NULO_GX;
            this.inmoviDestino=NULO_GX;
            this.repConsumoOri=NULO_GX;
            this.repConsumoDes=NULO_GX;
            this.promocionOri=NULO_GX;
            this.presupuestoOri=NULO_GX;
            this.partidaOri=NULO_GX;
            this.subPartidaOri=NULO_GX;
            this.promocionDes=NULO_GX;
            this.presupuestoDes=NULO_GX;
            this.partidaDes=NULO_GX;
            this.subPartidaDes=NULO_GX;
            this.codProductoOri=NULO_GX;
            this.codProductoDes=NULO_GX;
            this.descCCostosOri=string.Empty;
            this.descCCostosDes=string.Empty;
            this.obraZon2Ori=NULO_GX;
            this.obraZon3Ori=NULO_GX;
            this.obraZon4Ori=NULO_GX;
            this.obraZon2Des=NULO_GX;
            this.obraZon3Des=NULO_GX;
            this.ctaPropInquilOri=NULO_GX;
            this.ctaPropInquilDes=NULO_GX;
            this.obraZon4Des=NULO_GX;
            this.denEmpresa=string.Empty;
            this.uniVendidas=0;
            this.precioVenta=0;
            this.uniVendidasOri=0;
            this.precioVentaOri=0;
            this.uniVendidasDes=0;
            this.precioVentaDes=0;
            this.numLineaImfraOri=0;
            this.numLineaImfraDes=0;
            this.codUnitarioOri=string.Empty;
            this.codUnitarioDes=string.Empty;
            this.n1GEstructuraOri=NULO_GX;
            this.n2GEstructuraOri=NULO_GX;
            this.n3GEstructuraOri=NULO_GX;
            this.n4GEstructuraOri=NULO_GX;
            this.n5GEstructuraOri=NULO_GX;
            this.n1GEstructuraDes=NULO_GX;
            this.n2GEstructuraDes=NULO_GX;
            this.n3GEstructuraDes=NULO_GX;
            this.n4GEstructuraDes=NULO_GX;
            this.n5GEstructuraDes=NULO_GX;
            this.gPCategoriaOri=NULO_GX;
            this.gPCategoriaDes=NULO_GX;
            this.codGastoOrigen=NULO_GX;
            this.descripGastoOri=NULO_GX;
            this.codGastoDestino=NULO_GX;
            this.descripGastoDestino=NULO_GX;
            this.gPTrabajadorOri=0;
            this.gPTrabajadorDes=0;
            this.codAlmacenObra=NULO_GX;
            // new DateTime(1,1,1) is midnight on 1 January of year 1, equal to DateTime.MinValue.
            this.fechaCon=new DateTime(1,1,1);
            this.oriEmp=NULO_GX;
            this.desEmp=NULO_GX;
            this.oriAsiNum=0;
            this.desAsiNum=0;
            this.oriEje=NULO_GX;
            this.desEje=NULO_GX;
            this.fechaCD=new DateTime(1,1,1);

        }

        /// <summary>
        /// Fills every field from the matching parameter without validation or defaulting: a null
        /// string stays null, and a value over a declared length is stored as is. Like the
        /// parameterless constructor it bypasses the setters, so loading a record this way records
        /// no modification in this class. The base constructor still runs first, implicitly.
        /// </summary>
        public IntercambioArticulo(long contador
                , string codArticulo
                , decimal uniArticulo
                , decimal precCostoIntercambio
                , string empresaOrigenFac
                , string serieOrigenFac
                , long numOrigenFac
                , string empDestinoFac
                , string serieDestinoFac
                , long numDestinoFac
                , long codIntercambioOri
                , long codIntercambioDes
                , string codEmpresa
                , DateTime fechaIntercambio
                , string obraOrigen
                , string presupuestoOrigen
                , string capituloOrigen
                , int contratoOrigen
                , string descompuestoOrigen
                , string obraDestino
                , string presupuestoDestino
                , string capituloDestino
                , int contratoDestino
                , string descompuestoDestino
                , string precioMedioCompra
                , string cCostos1Origen
                , string cCostos2Origen
                , string cCostos3Origen
                , string cCostos4Origen
                , string cCostos1Destino
                , string cCostos2Destino
                , string cCostos3Destino
                , string cCostos4Destino
                , string centroOrigen
                , string centroDestino
                , string obraZon1Ori
                , string obraZon1Des
                , string ctaLineaOrigen
                , string ctaLineaDestino
                , string inmoviOrigen
                , string inmoviDestino
                , string repConsumoOri
                , string repConsumoDes
                , string promocionOri
                , string presupuestoOri
                , string partidaOri
                , string subPartidaOri
                , string promocionDes
                , string presupuestoDes
                , string partidaDes
                , string subPartidaDes
                , string codProductoOri
                , string codProductoDes
                , string descCCostosOri
                , string descCCostosDes
                , string obraZon2Ori
                , string obraZon3Ori
                , string obraZon4Ori
                , string obraZon2Des
                , string obraZon3Des
                , string ctaPropInquilOri
                , string ctaPropInquilDes
                , string obraZon4Des
                , string denEmpresa
                , decimal uniVendidas
                , decimal precioVenta
                , decimal uniVendidasOri
                , decimal precioVentaOri
                , decimal uniVendidasDes
                , decimal precioVentaDes
                , int numLineaImfraOri
                , int numLineaImfraDes
                , string codUnitarioOri
                , string codUnitarioDes
                , string n1GEstructuraOri
                , string n2GEstructuraOri
                , string n3GEstructuraOri
                , string n4GEstructuraOri
                , string n5GEstructuraOri
                , string n1GEstructuraDes
                , string n2GEstructuraDes
                , string n3GEstructuraDes
                , string n4GEstructuraDes
                , string n5GEstructuraDes
                , string gPCategoriaOri
                , string gPCategoriaDes
                , string codGastoOrigen
                , string descripGastoOri
                , string codGastoDestino
                , string descripGastoDestino
                , int gPTrabajadorOri
                , int gPTrabajadorDes
                , string codAlmacenObra
                , DateTime fechaCon
                , string oriEmp
                , string desEmp
                , long oriAsiNum
                , long desAsiNum
                , string oriEje
                , string desEje
                , DateTime fechaCD
) {
            // Each parameter has the same name as its field and hides it, so the this. qualifier
            // is what makes the assignment reach the field; without it the parameter would be
            // assigned to itself.
            this.contador = contador;
            this.codArticulo = codArticulo;
            this.uniArticulo = uniArticulo;
            this.precCostoIntercambio = precCostoIntercambio;
            this.empresaOrigenFac = empresaOrigenFac;
            this.serieOrigenFac = serieOrigenFac;
            this.numOrigenFac = numOrigenFac;
            this.empDestinoFac = empDestinoFac;
            this.serieDestinoFac = serieDestinoFac;
            this.numDestinoFac = numDestinoFac;
            this.codIntercambioOri = codIntercambioOri;
            this.codIntercambioDes = codIntercambioDes;
            this.codEmpresa = codEmpresa;
            this.fechaIntercambio = fechaIntercambio;
            this.obraOrigen = obraOrigen;
            this.presupuestoOrigen = presupuestoOrigen;
            this.capituloOrigen = capituloOrigen;
            this.contratoOrigen = contratoOrigen;
            this.descompuestoOrigen = descompuestoOrigen;
            this.obraDestino = obraDestino;
            this.presupuestoDestino = presupuestoDestino;
            this.capituloDestino = capituloDestino;
            this.contratoDestino = contratoDestino;
            this.descompuestoDestino = descompuestoDestino;
            this.precioMedioCompra = precioMedioCompra;
            this.cCostos1Origen = cCostos1Origen;
            this.cCostos2Origen = cCostos2Origen;
            this.cCostos3Origen = cCostos3Origen;
            this.cCostos4Origen = cCostos4Origen;
            this.cCostos1Destino = cCostos1Destino;
            this.cCostos2Destino = cCostos2Destino;
            this.cCostos3Destino = cCostos3Destino;
            this.cCostos4Destino = cCostos4Destino;
            this.centroOrigen = centroOrigen;
            this.centroDestino = centroDestino;
            this.obraZon1Ori = obraZon1Ori;
            this.obraZon1Des = obraZon1Des;
            this.ctaLineaOrigen = ctaLineaOrigen;
            this.ctaLineaDestino = ctaLineaDestino;
            this.inmoviOrigen = inmoviOrigen;
            this.inmoviDestino = inmoviDestino;
            this.repConsumoOri = repConsumoOri;
            this.repConsumoDes = repConsumoDes;
            this.promocionOri = promocionOri;
            this.presupuestoOri = presupuestoOri;
            this.partidaOri = partidaOri;
            this.subPartidaOri = subPartidaOri;
            this.promocionDes = promocionDes;
            this.presupuestoDes = presupuestoDes;
            this.partidaDes = partidaDes;
            this.subPartidaDes = subPartidaDes;
            this.codProductoOri = codProductoOri;
            this.codProductoDes = codProductoDes;
            this.descCCostosOri = descCCostosOri;
            this.descCCostosDes = descCCostosDes;
            this.obraZon2Ori = obraZon2Ori;
            this.obraZon3Ori = obraZon3Ori;
            this.obraZon4Ori = obraZon4Ori;
            this.obraZon2Des = obraZon2Des;
            this.obraZon3Des = obraZon3Des;
            this.ctaPropInquilOri = ctaPropInquilOri;
            this.ctaPropInquilDes = ctaPropInquilDes;
            this.obraZon4Des = obraZon4Des;
            this.denEmpresa = denEmpresa;
            this.uniVendidas = uniVendidas;
            this.precioVenta = precioVenta;
            this.uniVendidasOri = uniVendidasOri;
            this.precioVentaOri = precioVentaOri;
            this.uniVendidasDes = uniVendidasDes;
            this.precioVentaDes = precioVentaDes;
            this.numLineaImfraOri = numLineaImfraOri;
            this.numLineaImfraDes = numLineaImfraDes;
            this.codUnitarioOri = codUnitarioOri;
            this.codUnitarioDes = codUnitarioDes;
            this.n1GEstructuraOri = n1GEstructuraOri;
            this.n2GEstructuraOri = n2GEstructuraOri;
            this.n3GEstructuraOri = n3GEstructuraOri;
            this.n4GEstructuraOri = n4GEstructuraOri;
            this.n5GEstructuraOri = n5GEstructuraOri;
            this.n1GEstructuraDes = n1GEstructuraDes;
            this.n2GEstructuraDes = n2GEstructuraDes;
            this.n3GEstructuraDes = n3GEstructuraDes;
            this.n4GEstructuraDes = n4GEstructuraDes;
            this.n5GEstructuraDes = n5GEstructuraDes;
            this.gPCategoriaOri = gPCategoriaOri;
            this.gPCategoriaDes = gPCategoriaDes;
            this.codGastoOrigen = codGastoOrigen;
            this.descripGastoOri = descripGastoOri;
            this.codGastoDestino = codGastoDestino;
            this.descripGastoDestino = descripGastoDestino;
            this.gPTrabajadorOri = gPTrabajadorOri;
            this.gPTrabajadorDes = gPTrabajadorDes;
            this.codAlmacenObra = codAlmacenObra;
            this.fechaCon = fechaCon;
            this.oriEmp = oriEmp;
            this.desEmp = desEmp;
            this.oriAsiNum = oriAsiNum;
            this.desAsiNum = desAsiNum;
            this.oriEje = oriEje;
            this.desEje = desEje;
            this.fechaCD = fechaCD;
}
        /// <summary>
        /// Key property. Besides the usual modified notification its setter raises IsKeyChanged,
        /// and Equals and GetHashCode depend on it, so changing it while the object sits in a
        /// hash-based collection puts it in the wrong bucket.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")
            , ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public long Contador
        {
            get { return this.contador; }
            set {
                // long equality is exact, so only a numerically different value, for example 7 to
                // 8, passes this test; reassigning 7 does nothing.
                if (!this.contador.Equals(value))
                {
                    this.contador = value;
                    // Marks the identity change separately from the general modified state; only
                    // this setter and CodArticulo's raise it.
                    this.IsKeyChanged = true;
                    // The property name goes in as a string literal, so renaming the property
                    // leaves this text unchanged unless it is edited by hand; every setter in the
                    // class follows the same pattern.
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Contador");
                }
            }
        }
        /// <summary>
        /// Key property carrying the not-blank, required and 15-character rules. A fresh instance
        /// from the parameterless constructor holds an empty code, so it must be assigned before
        /// the object can meet these rules.
        /// </summary>
        [ValidateNotBlankString("El Código no puede quedar en blanco.")
            , ValidateRequired("Campo obligatorio.")
            , ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CodArticulo
        {
            get { return this.codArticulo; }
            set {
                // String != is an ordinal, case-sensitive value comparison: "a1" against "A1"
                // counts as a change, and so does null against "".
                if (this.codArticulo != value)
                {
                    this.codArticulo = value;
                    // Same identity flag as in Contador; after it is raised, Equals and
                    // GetHashCode give different results for this object than before.
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodArticulo");
                }
            }
        }
        /// <summary>
        /// A decimal with an 11-digit limit declared on it; the setter itself never counts digits.
        /// </summary>
        [ValidateMaxLength(11, "El largo no puede superar 11 dígitos.")]
        public decimal UniArticulo
        {
            get { return this.uniArticulo; }
            set {
                // decimal equality compares value, not scale: with 1.0 stored, assigning 1.00
                // finds them equal, nothing is marked and the field keeps 1.0.
                if (!this.uniArticulo.Equals(value))
                {
                    this.uniArticulo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "UniArticulo");
                }
            }
        }
        /// <summary>
        /// Seventeen-digit limit declared for this price; starts at 0.
        /// </summary>
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal PrecCostoIntercambio
        {
            get { return this.precCostoIntercambio; }
            set {
                if (!this.precCostoIntercambio.Equals(value))
                {
                    this.precCostoIntercambio = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PrecCostoIntercambio");
                }
            }
        }
        /// <summary>
        /// Ten-character limit; the default NULO_GX is one character and so already within the
        /// limit.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string EmpresaOrigenFac
        {
            get { return this.empresaOrigenFac; }
            set {
                if (this.empresaOrigenFac != value)
                {
                    this.empresaOrigenFac = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "EmpresaOrigenFac");
                }
            }
        }
        /// <summary>
        /// Five-character limit on the origin series; default NULO_GX.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string SerieOrigenFac
        {
            get { return this.serieOrigenFac; }
            set {
                if (this.serieOrigenFac != value)
                {
                    this.serieOrigenFac = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SerieOrigenFac");
                }
            }
        }
        /// <summary>
        /// Fifteen-digit limit declared on a long; a long holds up to 19 digits, so values between
        /// 16 and 19 digits are stored by the setter and can only be caught by whatever reads the
        /// attribute.
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        public long NumOrigenFac
        {
            get { return this.numOrigenFac; }
            set {
                if (!this.numOrigenFac.Equals(value))
                {
                    this.numOrigenFac = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumOrigenFac");
                }
            }
        }
        /// <summary>
        /// Destination twin of EmpresaOrigenFac with the same 10-character limit and NULO_GX
        /// default.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string EmpDestinoFac
        {
            get { return this.empDestinoFac; }
            set {
                if (this.empDestinoFac != value)
                {
                    this.empDestinoFac = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "EmpDestinoFac");
                }
            }
        }
        /// <summary>
        /// Destination series, same 5-character limit as its origin twin.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string SerieDestinoFac
        {
            get { return this.serieDestinoFac; }
            set {
                if (this.serieDestinoFac != value)
                {
                    this.serieDestinoFac = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SerieDestinoFac");
                }
            }
        }
        /// <summary>
        /// Destination number, same 15-digit limit as NumOrigenFac.
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        public long NumDestinoFac
        {
            get { return this.numDestinoFac; }
            set {
                if (!this.numDestinoFac.Equals(value))
                {
                    this.numDestinoFac = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumDestinoFac");
                }
            }
        }
        /// <summary>
        /// Five-digit limit; the declared range is up to 99999, yet the long setter accepts any
        /// value.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public long CodIntercambioOri
        {
            get { return this.codIntercambioOri; }
            set {
                if (!this.codIntercambioOri.Equals(value))
                {
                    this.codIntercambioOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodIntercambioOri");
                }
            }
        }
        /// <summary>
        /// Destination twin of CodIntercambioOri with the same limit and a default of 0.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public long CodIntercambioDes
        {
            get { return this.codIntercambioDes; }
            set {
                if (!this.codIntercambioDes.Equals(value))
                {
                    this.codIntercambioDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodIntercambioDes");
                }
            }
        }
        /// <summary>
        /// Empty by default, unlike the NULO_GX company fields, so a blank check must allow for
        /// both forms across fields.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CodEmpresa
        {
            get { return this.codEmpresa; }
            set {
                if (this.codEmpresa != value)
                {
                    this.codEmpresa = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpresa");
                }
            }
        }
        /// <summary>
        /// No validation attribute here. DateTime equality compares ticks only and ignores Kind, so
        /// assigning the same instant with a different Kind is not treated as a change and the old
        /// Kind stays.
        /// </summary>
        public DateTime FechaIntercambio
        {
            get { return this.fechaIntercambio; }
            set {
                if (!this.fechaIntercambio.Equals(value))
                {
                    this.fechaIntercambio = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaIntercambio");
                }
            }
        }
        /// <summary>
        /// Five-character limit, empty default; ObraDestino mirrors it.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraOrigen
        {
            get { return this.obraOrigen; }
            set {
                if (this.obraOrigen != value)
                {
                    this.obraOrigen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraOrigen");
                }
            }
        }
        /// <summary>
        /// Ten-character limit, empty default; distinct from PresupuestoOri, which starts as
        /// NULO_GX.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PresupuestoOrigen
        {
            get { return this.presupuestoOrigen; }
            set {
                if (this.presupuestoOrigen != value)
                {
                    this.presupuestoOrigen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PresupuestoOrigen");
                }
            }
        }
        /// <summary>
        /// Ten-character limit on each side's chapter string.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CapituloOrigen
        {
            get { return this.capituloOrigen; }
            set {
                if (this.capituloOrigen != value)
                {
                    this.capituloOrigen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CapituloOrigen");
                }
            }
        }
        /// <summary>
        /// Four-digit limit on an int; 0 by default.
        /// </summary>
        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        public int ContratoOrigen
        {
            get { return this.contratoOrigen; }
            set {
                if (!this.contratoOrigen.Equals(value))
                {
                    this.contratoOrigen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ContratoOrigen");
                }
            }
        }
        /// <summary>
        /// Fifteen-character limit, empty by default.
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string DescompuestoOrigen
        {
            get { return this.descompuestoOrigen; }
            set {
                if (this.descompuestoOrigen != value)
                {
                    this.descompuestoOrigen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescompuestoOrigen");
                }
            }
        }
        /// <summary>
        /// Destination block mirrors the origin block above field for field.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraDestino
        {
            get { return this.obraDestino; }
            set {
                if (this.obraDestino != value)
                {
                    this.obraDestino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraDestino");
                }
            }
        }
        /// <summary>
        /// Ten characters, empty default; PresupuestoDes is a separate field.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PresupuestoDestino
        {
            get { return this.presupuestoDestino; }
            set {
                if (this.presupuestoDestino != value)
                {
                    this.presupuestoDestino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PresupuestoDestino");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CapituloDestino
        {
            get { return this.capituloDestino; }
            set {
                if (this.capituloDestino != value)
                {
                    this.capituloDestino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CapituloDestino");
                }
            }
        }
        /// <summary>
        /// Destination twin of ContratoOrigen with the same 4-digit limit.
        /// </summary>
        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        public int ContratoDestino
        {
            get { return this.contratoDestino; }
            set {
                if (!this.contratoDestino.Equals(value))
                {
                    this.contratoDestino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ContratoDestino");
                }
            }
        }
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string DescompuestoDestino
        {
            get { return this.descompuestoDestino; }
            set {
                if (this.descompuestoDestino != value)
                {
                    this.descompuestoDestino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescompuestoDestino");
                }
            }
        }
        /// <summary>
        /// One character allowed; starts as "N", so any assigned value longer than one character
        /// breaks the declared rule even though the setter stores it.
        /// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string PrecioMedioCompra
        {
            get { return this.precioMedioCompra; }
            set {
                if (this.precioMedioCompra != value)
                {
                    this.precioMedioCompra = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioMedioCompra");
                }
            }
        }
        /// <summary>
        /// First of four cost fields on the origin side; the limits 5, 10, 15 and 6 follow the
        /// field order.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CCostos1Origen
        {
            get { return this.cCostos1Origen; }
            set {
                if (this.cCostos1Origen != value)
                {
                    this.cCostos1Origen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CCostos1Origen");
                }
            }
        }
        /// <summary>
        /// Second origin cost field, 10 characters.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CCostos2Origen
        {
            get { return this.cCostos2Origen; }
            set {
                if (this.cCostos2Origen != value)
                {
                    this.cCostos2Origen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CCostos2Origen");
                }
            }
        }
        /// <summary>
        /// Third origin cost field, 15 characters.
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CCostos3Origen
        {
            get { return this.cCostos3Origen; }
            set {
                if (this.cCostos3Origen != value)
                {
                    this.cCostos3Origen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CCostos3Origen");
                }
            }
        }
        /// <summary>
        /// Fourth origin cost field, 6 characters.
        /// </summary>
        [ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
        public string CCostos4Origen
        {
            get { return this.cCostos4Origen; }
            set {
                if (this.cCostos4Origen != value)
                {
                    this.cCostos4Origen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CCostos4Origen");
                }
            }
        }
        /// <summary>
        /// Destination cost fields repeat the origin limits 5, 10, 15 and 6 in the same order.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CCostos1Destino
        {
            get { return this.cCostos1Destino; }
            set {
                if (this.cCostos1Destino != value)
                {
                    this.cCostos1Destino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CCostos1Destino");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CCostos2Destino
        {
            get { return this.cCostos2Destino; }
            set {
                if (this.cCostos2Destino != value)
                {
                    this.cCostos2Destino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CCostos2Destino");
                }
            }
        }
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CCostos3Destino
        {
            get { return this.cCostos3Destino; }
            set {
                if (this.cCostos3Destino != value)
                {
                    this.cCostos3Destino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CCostos3Destino");
                }
            }
        }
        [ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
        public string CCostos4Destino
        {
            get { return this.cCostos4Destino; }
            set {
                if (this.cCostos4Destino != value)
                {
                    this.cCostos4Destino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CCostos4Destino");
                }
            }
        }
        /// <summary>
        /// Two characters, empty default on both sides.
        /// </summary>
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string CentroOrigen
        {
            get { return this.centroOrigen; }
            set {
                if (this.centroOrigen != value)
                {
                    this.centroOrigen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CentroOrigen");
                }
            }
        }
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string CentroDestino
        {
            get { return this.centroDestino; }
            set {
                if (this.centroDestino != value)
                {
                    this.centroDestino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CentroDestino");
                }
            }
        }
        /// <summary>
        /// Five characters with a NULO_GX default; the zone-2 to zone-4 fields further down use the
        /// same limit.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraZon1Ori
        {
            get { return this.obraZon1Ori; }
            set {
                if (this.obraZon1Ori != value)
                {
                    this.obraZon1Ori = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraZon1Ori");
                }
            }
        }
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraZon1Des
        {
            get { return this.obraZon1Des; }
            set {
                if (this.obraZon1Des != value)
                {
                    this.obraZon1Des = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraZon1Des");
                }
            }
        }
        /// <summary>
        /// Fifteen characters per side, NULO_GX default.
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaLineaOrigen
        {
            get { return this.ctaLineaOrigen; }
            set {
                if (this.ctaLineaOrigen != value)
                {
                    this.ctaLineaOrigen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaLineaOrigen");
                }
            }
        }
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CtaLineaDestino
        {
            get { return this.ctaLineaDestino; }
            set {
                if (this.ctaLineaDestino != value)
                {
                    this.ctaLineaDestino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaLineaDestino");
                }
            }
        }
        /// <summary>
        /// Fifteen characters per side, NULO_GX default.
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string InmoviOrigen
        {
            get { return this.inmoviOrigen; }
            set {
                if (this.inmoviOrigen != value)
                {
                    this.inmoviOrigen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "InmoviOrigen");
                }
            }
        }
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string InmoviDestino
        {
            get { return this.inmoviDestino; }
            set {
                if (this.inmoviDestino != value)
                {
                    this.inmoviDestino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "InmoviDestino");
                }
            }
        }
        /// <summary>
        /// A one-character field whose NULO_GX default already uses the full length.
        /// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string RepConsumoOri
        {
            get { return this.repConsumoOri; }
            set {
                if (this.repConsumoOri != value)
                {
                    this.repConsumoOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "RepConsumoOri");
                }
            }
        }
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string RepConsumoDes
        {
            get { return this.repConsumoDes; }
            set {
                if (this.repConsumoDes != value)
                {
                    this.repConsumoDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "RepConsumoDes");
                }
            }
        }
        /// <summary>
        /// Four characters; the origin block continues with 10, 10 and 5 for the next three fields.
        /// </summary>
        [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string PromocionOri
        {
            get { return this.promocionOri; }
            set {
                if (this.promocionOri != value)
                {
                    this.promocionOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PromocionOri");
                }
            }
        }
        /// <summary>
        /// Unlike PresupuestoOrigen this starts as NULO_GX, so the two cannot be compared on their
        /// defaults.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PresupuestoOri
        {
            get { return this.presupuestoOri; }
            set {
                if (this.presupuestoOri != value)
                {
                    this.presupuestoOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PresupuestoOri");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PartidaOri
        {
            get { return this.partidaOri; }
            set {
                if (this.partidaOri != value)
                {
                    this.partidaOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PartidaOri");
                }
            }
        }
        /// <summary>
        /// Five characters, NULO_GX default.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string SubPartidaOri
        {
            get { return this.subPartidaOri; }
            set {
                if (this.subPartidaOri != value)
                {
                    this.subPartidaOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SubPartidaOri");
                }
            }
        }
        /// <summary>
        /// Destination twin of PromocionOri with the same 4-character limit.
        /// </summary>
        [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string PromocionDes
        {
            get { return this.promocionDes; }
            set {
                if (this.promocionDes != value)
                {
                    this.promocionDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PromocionDes");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PresupuestoDes
        {
            get { return this.presupuestoDes; }
            set {
                if (this.presupuestoDes != value)
                {
                    this.presupuestoDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PresupuestoDes");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PartidaDes
        {
            get { return this.partidaDes; }
            set {
                if (this.partidaDes != value)
                {
                    this.partidaDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PartidaDes");
                }
            }
        }
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string SubPartidaDes
        {
            get { return this.subPartidaDes; }
            set {
                if (this.subPartidaDes != value)
                {
                    this.subPartidaDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SubPartidaDes");
                }
            }
        }
        /// <summary>
        /// Ten characters per side, NULO_GX default.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CodProductoOri
        {
            get { return this.codProductoOri; }
            set {
                if (this.codProductoOri != value)
                {
                    this.codProductoOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodProductoOri");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CodProductoDes
        {
            get { return this.codProductoDes; }
            set {
                if (this.codProductoDes != value)
                {
                    this.codProductoDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodProductoDes");
                }
            }
        }
        /// <summary>
        /// Thirty characters, empty default on both sides.
        /// </summary>
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string DescCCostosOri
        {
            get { return this.descCCostosOri; }
            set {
                if (this.descCCostosOri != value)
                {
                    this.descCCostosOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescCCostosOri");
                }
            }
        }
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string DescCCostosDes
        {
            get { return this.descCCostosDes; }
            set {
                if (this.descCCostosDes != value)
                {
                    this.descCCostosDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescCCostosDes");
                }
            }
        }
        /// <summary>
        /// Zones 2 to 4 share the 5-character limit used by zone 1.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraZon2Ori
        {
            get { return this.obraZon2Ori; }
            set {
                if (this.obraZon2Ori != value)
                {
                    this.obraZon2Ori = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraZon2Ori");
                }
            }
        }
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraZon3Ori
        {
            get { return this.obraZon3Ori; }
            set {
                if (this.obraZon3Ori != value)
                {
                    this.obraZon3Ori = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraZon3Ori");
                }
            }
        }
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraZon4Ori
        {
            get { return this.obraZon4Ori; }
            set {
                if (this.obraZon4Ori != value)
                {
                    this.obraZon4Ori = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraZon4Ori");
                }
            }
        }
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraZon2Des
        {
            get { return this.obraZon2Des; }
            set {
                if (this.obraZon2Des != value)
                {
                    this.obraZon2Des = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraZon2Des");
                }
            }
        }
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraZon3Des
        {
            get { return this.obraZon3Des; }
            set {
                if (this.obraZon3Des != value)
                {
                    this.obraZon3Des = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraZon3Des");
                }
            }
        }
        /// <summary>
        /// One-character field per side with a NULO_GX default.
        /// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string CtaPropInquilOri
        {
            get { return this.ctaPropInquilOri; }
            set {
                if (this.ctaPropInquilOri != value)
                {
                    this.ctaPropInquilOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaPropInquilOri");
                }
            }
        }
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string CtaPropInquilDes
        {
            get { return this.ctaPropInquilDes; }
            set {
                if (this.ctaPropInquilDes != value)
                {
                    this.ctaPropInquilDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaPropInquilDes");
                }
            }
        }
        /// <summary>
        /// Declared after the account flags rather than next to the other destination zones, but
        /// with the same 5-character limit and default.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraZon4Des
        {
            get { return this.obraZon4Des; }
            set {
                if (this.obraZon4Des != value)
                {
                    this.obraZon4Des = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraZon4Des");
                }
            }
        }
        /// <summary>
        /// Thirty characters, empty by default.
        /// </summary>
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string DenEmpresa
        {
            get { return this.denEmpresa; }
            set {
                if (this.denEmpresa != value)
                {
                    this.denEmpresa = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DenEmpresa");
                }
            }
        }
        /// <summary>
        /// Nine-digit limit on quantities; the matching price properties allow 17 digits.
        /// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal UniVendidas
        {
            get { return this.uniVendidas; }
            set {
                // Decimal equality again: 5 and 5.000 count as equal, so the stored scale stays as
                // it was.
                if (!this.uniVendidas.Equals(value))
                {
                    this.uniVendidas = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "UniVendidas");
                }
            }
        }
        /// <summary>
        /// Seventeen-digit price limit; 0 by default.
        /// </summary>
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal PrecioVenta
        {
            get { return this.precioVenta; }
            set {
                if (!this.precioVenta.Equals(value))
                {
                    this.precioVenta = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioVenta");
                }
            }
        }
        /// <summary>
        /// Origin quantity, same 9-digit limit as UniVendidas.
        /// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal UniVendidasOri
        {
            get { return this.uniVendidasOri; }
            set {
                if (!this.uniVendidasOri.Equals(value))
                {
                    this.uniVendidasOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "UniVendidasOri");
                }
            }
        }
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal PrecioVentaOri
        {
            get { return this.precioVentaOri; }
            set {
                if (!this.precioVentaOri.Equals(value))
                {
                    this.precioVentaOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioVentaOri");
                }
            }
        }
        /// <summary>
        /// Destination quantity, same 9-digit limit.
        /// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal UniVendidasDes
        {
            get { return this.uniVendidasDes; }
            set {
                if (!this.uniVendidasDes.Equals(value))
                {
                    this.uniVendidasDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "UniVendidasDes");
                }
            }
        }
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal PrecioVentaDes
        {
            get { return this.precioVentaDes; }
            set {
                if (!this.precioVentaDes.Equals(value))
                {
                    this.precioVentaDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioVentaDes");
                }
            }
        }
        /// <summary>
        /// Three-digit limit, so values above 999 fall outside the declared range even though the
        /// int setter stores them.
        /// </summary>
        [ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        public int NumLineaImfraOri
        {
            get { return this.numLineaImfraOri; }
            set {
                if (!this.numLineaImfraOri.Equals(value))
                {
                    this.numLineaImfraOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumLineaImfraOri");
                }
            }
        }
        [ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        public int NumLineaImfraDes
        {
            get { return this.numLineaImfraDes; }
            set {
                if (!this.numLineaImfraDes.Equals(value))
                {
                    this.numLineaImfraDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumLineaImfraDes");
                }
            }
        }
        /// <summary>
        /// Fifteen characters, empty by default on both sides.
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CodUnitarioOri
        {
            get { return this.codUnitarioOri; }
            set {
                if (this.codUnitarioOri != value)
                {
                    this.codUnitarioOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodUnitarioOri");
                }
            }
        }
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CodUnitarioDes
        {
            get { return this.codUnitarioDes; }
            set {
                if (this.codUnitarioDes != value)
                {
                    this.codUnitarioDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodUnitarioDes");
                }
            }
        }
        /// <summary>
        /// First structure level: 6 characters; levels two to five allow 10 each.
        /// </summary>
        [ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
        public string N1GEstructuraOri
        {
            get { return this.n1GEstructuraOri; }
            set {
                if (this.n1GEstructuraOri != value)
                {
                    this.n1GEstructuraOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "N1GEstructuraOri");
                }
            }
        }
        /// <summary>
        /// Levels two to five share the 10-character limit.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string N2GEstructuraOri
        {
            get { return this.n2GEstructuraOri; }
            set {
                if (this.n2GEstructuraOri != value)
                {
                    this.n2GEstructuraOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "N2GEstructuraOri");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string N3GEstructuraOri
        {
            get { return this.n3GEstructuraOri; }
            set {
                if (this.n3GEstructuraOri != value)
                {
                    this.n3GEstructuraOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "N3GEstructuraOri");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string N4GEstructuraOri
        {
            get { return this.n4GEstructuraOri; }
            set {
                if (this.n4GEstructuraOri != value)
                {
                    this.n4GEstructuraOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "N4GEstructuraOri");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string N5GEstructuraOri
        {
            get { return this.n5GEstructuraOri; }
            set {
                if (this.n5GEstructuraOri != value)
                {
                    this.n5GEstructuraOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "N5GEstructuraOri");
                }
            }
        }
        /// <summary>
        /// Destination structure levels use the same 6 then 10 limits as the origin ones.
        /// </summary>
        [ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
        public string N1GEstructuraDes
        {
            get { return this.n1GEstructuraDes; }
            set {
                if (this.n1GEstructuraDes != value)
                {
                    this.n1GEstructuraDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "N1GEstructuraDes");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string N2GEstructuraDes
        {
            get { return this.n2GEstructuraDes; }
            set {
                if (this.n2GEstructuraDes != value)
                {
                    this.n2GEstructuraDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "N2GEstructuraDes");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string N3GEstructuraDes
        {
            get { return this.n3GEstructuraDes; }
            set {
                if (this.n3GEstructuraDes != value)
                {
                    this.n3GEstructuraDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "N3GEstructuraDes");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string N4GEstructuraDes
        {
            get { return this.n4GEstructuraDes; }
            set {
                if (this.n4GEstructuraDes != value)
                {
                    this.n4GEstructuraDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "N4GEstructuraDes");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string N5GEstructuraDes
        {
            get { return this.n5GEstructuraDes; }
            set {
                if (this.n5GEstructuraDes != value)
                {
                    this.n5GEstructuraDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "N5GEstructuraDes");
                }
            }
        }
        /// <summary>
        /// Ten characters per side, NULO_GX default.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string GPCategoriaOri
        {
            get { return this.gPCategoriaOri; }
            set {
                if (this.gPCategoriaOri != value)
                {
                    this.gPCategoriaOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "GPCategoriaOri");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string GPCategoriaDes
        {
            get { return this.gPCategoriaDes; }
            set {
                if (this.gPCategoriaDes != value)
                {
                    this.gPCategoriaDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "GPCategoriaDes");
                }
            }
        }
        /// <summary>
        /// Six-character code; the description below allows 40.
        /// </summary>
        [ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
        public string CodGastoOrigen
        {
            get { return this.codGastoOrigen; }
            set {
                if (this.codGastoOrigen != value)
                {
                    this.codGastoOrigen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodGastoOrigen");
                }
            }
        }
        /// <summary>
        /// Forty characters, the longest limit in the class.
        /// </summary>
        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        public string DescripGastoOri
        {
            get { return this.descripGastoOri; }
            set {
                if (this.descripGastoOri != value)
                {
                    this.descripGastoOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescripGastoOri");
                }
            }
        }
        /// <summary>
        /// Destination code, 6 characters.
        /// </summary>
        [ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
        public string CodGastoDestino
        {
            get { return this.codGastoDestino; }
            set {
                if (this.codGastoDestino != value)
                {
                    this.codGastoDestino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodGastoDestino");
                }
            }
        }
        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        public string DescripGastoDestino
        {
            get { return this.descripGastoDestino; }
            set {
                if (this.descripGastoDestino != value)
                {
                    this.descripGastoDestino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescripGastoDestino");
                }
            }
        }
        /// <summary>
        /// Five-digit limit on an int, 0 by default.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int GPTrabajadorOri
        {
            get { return this.gPTrabajadorOri; }
            set {
                if (!this.gPTrabajadorOri.Equals(value))
                {
                    this.gPTrabajadorOri = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "GPTrabajadorOri");
                }
            }
        }
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int GPTrabajadorDes
        {
            get { return this.gPTrabajadorDes; }
            set {
                if (!this.gPTrabajadorDes.Equals(value))
                {
                    this.gPTrabajadorDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "GPTrabajadorDes");
                }
            }
        }
        /// <summary>
        /// Five characters, NULO_GX default.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CodAlmacenObra
        {
            get { return this.codAlmacenObra; }
            set {
                if (this.codAlmacenObra != value)
                {
                    this.codAlmacenObra = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodAlmacenObra");
                }
            }
        }
        /// <summary>
        /// No validation attribute. Defaults to DateTime.MinValue, and as with every DateTime
        /// setter here only a different tick count counts as a change.
        /// </summary>
        public DateTime FechaCon
        {
            get { return this.fechaCon; }
            set {
                if (!this.fechaCon.Equals(value))
                {
                    this.fechaCon = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaCon");
                }
            }
        }
        /// <summary>
        /// Ten characters per side; defaults to NULO_GX, while CodEmpresa starts empty.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string OriEmp
        {
            get { return this.oriEmp; }
            set {
                if (this.oriEmp != value)
                {
                    this.oriEmp = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "OriEmp");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string DesEmp
        {
            get { return this.desEmp; }
            set {
                if (this.desEmp != value)
                {
                    this.desEmp = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DesEmp");
                }
            }
        }
        /// <summary>
        /// Ten-digit limit per side; starts at 0.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long OriAsiNum
        {
            get { return this.oriAsiNum; }
            set {
                if (!this.oriAsiNum.Equals(value))
                {
                    this.oriAsiNum = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "OriAsiNum");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long DesAsiNum
        {
            get { return this.desAsiNum; }
            set {
                if (!this.desAsiNum.Equals(value))
                {
                    this.desAsiNum = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DesAsiNum");
                }
            }
        }
        /// <summary>
        /// Two characters per side with a NULO_GX default.
        /// </summary>
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string OriEje
        {
            get { return this.oriEje; }
            set {
                if (this.oriEje != value)
                {
                    this.oriEje = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "OriEje");
                }
            }
        }
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string DesEje
        {
            get { return this.desEje; }
            set {
                if (this.desEje != value)
                {
                    this.desEje = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DesEje");
                }
            }
        }
        /// <summary>
        /// No validation attribute; defaults to new DateTime(1,1,1), the same as FechaCon.
        /// </summary>
        public DateTime FechaCD
        {
            get { return this.fechaCD; }
            set {
                if (!this.fechaCD.Equals(value))
                {
                    this.fechaCD = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaCD");
                }
            }
        }

        /// <summary>
        /// Identity equality: two instances are equal when Contador matches and CodArticulo matches
        /// ordinally, whatever their other fields hold. With contador 7 and code "A1" on both, they
        /// are equal even if every other value differs. A null or non-IntercambioArticulo argument
        /// yields false because the is test fails before any cast.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The other object's key is read through its properties, so a subclass overriding them
            // would be compared on its own values.
            return obj is IntercambioArticulo &&
                this.contador.Equals(((IntercambioArticulo)obj).Contador) &&
                this.codArticulo.Equals(((IntercambioArticulo)obj).CodArticulo);
        }
        /// <summary>
        /// Combines the same two key values Equals uses, so equal objects always hash alike.
        /// Example: contador 7 hashes the string "7", and its hash is added to codArticulo's hash.
        /// With default unchecked arithmetic the sum wraps on overflow. String hash codes are not
        /// guaranteed to match across processes or runtime versions, so the result is only useful
        /// in memory.
        /// </summary>
        public override int GetHashCode()
        {
            return this.contador.ToString().GetHashCode()+this.codArticulo.GetHashCode();
        }

        /// <summary>
        /// Hides the base Clone with new instead of overriding it, so only calls made through an
        /// IntercambioArticulo reference reach this method. The cast throws InvalidCastException if
        /// GetClone returns another type.
        /// </summary>
        public new IntercambioArticulo Clone()
        {
            return (IntercambioArticulo)this.GetClone();
        }

        /// <summary>
        /// Copies every value from objBO into this instance through the property setters, in the
        /// field order of the constructors. Only values that differ are assigned and reported as
        /// Modified, so copying from an identical object records nothing. Base-class state is not
        /// copied here.
        /// </summary>
        public override void Copy( BusinessObject objBO)
        {
            // A direct cast: an objBO of any other type throws InvalidCastException here, and a
            // null objBO passes the cast but fails on the first property read below.
            IntercambioArticulo obj = (IntercambioArticulo)objBO;
            // The two key properties come first; when either differs, IsKeyChanged is raised as
            // well as the Modified state.
            this.Contador = obj.Contador;
            this.CodArticulo = obj.CodArticulo;
            // From here on each assignment goes through its setter, with its equality rule:
            // decimal values equal in value but with different scale keep this instance's scale,
            // and strings differing only in case are copied.
            this.UniArticulo = obj.UniArticulo;
            this.PrecCostoIntercambio = obj.PrecCostoIntercambio;
            this.EmpresaOrigenFac = obj.EmpresaOrigenFac;
            this.SerieOrigenFac = obj.SerieOrigenFac;
            this.NumOrigenFac = obj.NumOrigenFac;
            this.EmpDestinoFac = obj.EmpDestinoFac;
            this.SerieDestinoFac = obj.SerieDestinoFac;
            this.NumDestinoFac = obj.NumDestinoFac;
            this.CodIntercambioOri = obj.CodIntercambioOri;
            this.CodIntercambioDes = obj.CodIntercambioDes;
            this.CodEmpresa = obj.CodEmpresa;
            // DateTime values with equal ticks but a different Kind are treated as equal, so this
            // object keeps its own Kind.
            this.FechaIntercambio = obj.FechaIntercambio;
            this.ObraOrigen = obj.ObraOrigen;
            this.PresupuestoOrigen = obj.PresupuestoOrigen;
            this.CapituloOrigen = obj.CapituloOrigen;
            this.ContratoOrigen = obj.ContratoOrigen;
            this.DescompuestoOrigen = obj.DescompuestoOrigen;
            this.ObraDestino = obj.ObraDestino;
            this.PresupuestoDestino = obj.PresupuestoDestino;
            this.CapituloDestino = obj.CapituloDestino;
            this.ContratoDestino = obj.ContratoDestino;
            this.DescompuestoDestino = obj.DescompuestoDestino;
            this.PrecioMedioCompra = obj.PrecioMedioCompra;
            this.CCostos1Origen = obj.CCostos1Origen;
            this.CCostos2Origen = obj.CCostos2Origen;
            this.CCostos3Origen = obj.CCostos3Origen;
            this.CCostos4Origen = obj.CCostos4Origen;
            this.CCostos1Destino = obj.CCostos1Destino;
            this.CCostos2Destino = obj.CCostos2Destino;
            this.CCostos3Destino = obj.CCostos3Destino;
            this.CCostos4Destino = obj.CCostos4Destino;
            this.CentroOrigen = obj.CentroOrigen;
            this.CentroDestino = obj.CentroDestino;
            this.ObraZon1Ori = obj.ObraZon1Ori;
            this.ObraZon1Des = obj.ObraZon1Des;
            this.CtaLineaOrigen = obj.CtaLineaOrigen;
            this.CtaLineaDestino = obj.CtaLineaDestino;
            this.InmoviOrigen = obj.InmoviOrigen;
            this.InmoviDestino = obj.InmoviDestino;
            this.RepConsumoOri = obj.RepConsumoOri;
            this.RepConsumoDes = obj.RepConsumoDes;
            this.PromocionOri = obj.PromocionOri;
            this.PresupuestoOri = obj.PresupuestoOri;
            this.PartidaOri = obj.PartidaOri;
            this.SubPartidaOri = obj.SubPartidaOri;
            this.PromocionDes = obj.PromocionDes;
            this.PresupuestoDes = obj.PresupuestoDes;
            this.PartidaDes = obj.PartidaDes;
            this.SubPartidaDes = obj.SubPartidaDes;
            this.CodProductoOri = obj.CodProductoOri;
            this.CodProductoDes = obj.CodProductoDes;
            this.DescCCostosOri = obj.DescCCostosOri;
            this.DescCCostosDes = obj.DescCCostosDes;
            this.ObraZon2Ori = obj.ObraZon2Ori;
            this.ObraZon3Ori = obj.ObraZon3Ori;
            this.ObraZon4Ori = obj.ObraZon4Ori;
            this.ObraZon2Des = obj.ObraZon2Des;
            this.ObraZon3Des = obj.ObraZon3Des;
            this.CtaPropInquilOri = obj.CtaPropInquilOri;
            this.CtaPropInquilDes = obj.CtaPropInquilDes;
            this.ObraZon4Des = obj.ObraZon4Des;
            this.DenEmpresa = obj.DenEmpresa;
            this.UniVendidas = obj.UniVendidas;
            this.PrecioVenta = obj.PrecioVenta;
            this.UniVendidasOri = obj.UniVendidasOri;
            this.PrecioVentaOri = obj.PrecioVentaOri;
            this.UniVendidasDes = obj.UniVendidasDes;
            this.PrecioVentaDes = obj.PrecioVentaDes;
            this.NumLineaImfraOri = obj.NumLineaImfraOri;
            this.NumLineaImfraDes = obj.NumLineaImfraDes;
            this.CodUnitarioOri = obj.CodUnitarioOri;
            this.CodUnitarioDes = obj.CodUnitarioDes;
            this.N1GEstructuraOri = obj.N1GEstructuraOri;
            this.N2GEstructuraOri = obj.N2GEstructuraOri;
            this.N3GEstructuraOri = obj.N3GEstructuraOri;
            this.N4GEstructuraOri = obj.N4GEstructuraOri;
            this.N5GEstructuraOri = obj.N5GEstructuraOri;
            this.N1GEstructuraDes = obj.N1GEstructuraDes;
            this.N2GEstructuraDes = obj.N2GEstructuraDes;
            this.N3GEstructuraDes = obj.N3GEstructuraDes;
            this.N4GEstructuraDes = obj.N4GEstructuraDes;
            this.N5GEstructuraDes = obj.N5GEstructuraDes;
            this.GPCategoriaOri = obj.GPCategoriaOri;
            this.GPCategoriaDes = obj.GPCategoriaDes;
            this.CodGastoOrigen = obj.CodGastoOrigen;
            this.DescripGastoOri = obj.DescripGastoOri;
            this.CodGastoDestino = obj.CodGastoDestino;
            this.DescripGastoDestino = obj.DescripGastoDestino;
            this.GPTrabajadorOri = obj.GPTrabajadorOri;
            this.GPTrabajadorDes = obj.GPTrabajadorDes;
            this.CodAlmacenObra = obj.CodAlmacenObra;
            this.FechaCon = obj.FechaCon;
            this.OriEmp = obj.OriEmp;
            this.DesEmp = obj.DesEmp;
            this.OriAsiNum = obj.OriAsiNum;
            this.DesAsiNum = obj.DesAsiNum;
            this.OriEje = obj.OriEje;
            this.DesEje = obj.DesEje;
            // Last of the copied fields; it matches the final field declared at the top of the
            // class.
            this.FechaCD = obj.FechaCD;

        }

    }
}
