/*
 * Holds one expense or income line as a business object: a three-part key of company code, counter
 * and line number, plus dates, amounts, and budget, work, cost-centre and invoice coding. Each
 * property setter other than Periodo and ValoresReales compares the new value with the stored one.
 * Only when the value differs does it store it and report the property through
 * ChangePersistenceState as Modified; the three key setters also raise IsKeyChanged. Equals and
 * GetHashCode read only the key. Copy pushes another instance's values through the same setters,
 * so copying marks this object modified for each value that actually changes.
 */
namespace VelvoRia.Core.PresupuestosObra
{
    using System;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using EvilAttributes;
    using VelvoRia.Utils;

    /// <summary>
    /// IsReference = true makes DataContractSerializer write each instance once and refer back to
    /// it by id on later occurrences, so shared or circular references to the same line survive a
    /// round trip.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    public class GastoIngreso : BusinessObject
    {
        #region PROPIEDADES

        /// <summary>
        /// Unlike the other fields, this one is initialised here rather than in a constructor, so
        /// both constructors leave it as an empty string. Its setter never reports changes to the
        /// base class.
        /// </summary>
        private string periodo = string.Empty;

        /// <summary>
        /// First of the three key fields, with contador and nroLinea, that Equals and GetHashCode
        /// read. Both methods call instance methods on this string, so it must be non-null whenever
        /// the object is compared or hashed.
        /// </summary>
        private string codEmpresa;
        private int    contador;
        private int    nroLinea;
        private DateTime fechaContabilizacion;
        private DateTime fechaGastoIngreso;
        private string promocion;
        private string presupuesto;
        private string partida;
        private string subpartida;
        private string cuenta;
        private string empresaLinea;
        private string ejercicio;
        private string concepto;
        /// <summary>
        /// Importe, unidadesVend and precioVenta are decimal, so values such as 0.1 are held
        /// exactly in base ten and sums of them do not drift the way double sums would.
        /// </summary>
        private decimal    importe;
        private string tipo;
        private string obra;
        private string capitulo;
        private int contrato;
        private string descompuesto;
        private string centroCosto;
        private string descCCosto;
        private string obraZona1;
        private string obraZona2;
        private string obraZona3;
        private string obraZona4;
        private string inmovilizado;
        private string reparConsumo;
        private string cCosto1;
        private string cCosto2;
        private string cCosto3;
        private string cCosto4;
        private string alquilerProp;
        private string empresaFactura;
        private string serieFactura;
        /// <summary>
        /// numeroFactura and nroAsiento are long because their declared limits go past int. A
        /// 10-digit entry number such as 9,999,999,999 is larger than int.MaxValue (2,147,483,647).
        /// </summary>
        private long   numeroFactura;
        private int    codIntercambio;
        private decimal    unidadesVend;
        private decimal    precioVenta;
        private int    nroLineaImfra;
        private long   nroAsiento;
        private int    nroMovimiento;
        private string gtoEstruct1;
        private string gtoEstruct2;
        private string gtoEstruct3;
        private string gtoEstruct4;
        private string gtoEstruct5;
        private string categoriaGP;
        private string codGasto;
        private string desGasto;
        private int    gPTrabajador;
        private string unitario;
        private string propInquilino;

        /// <summary>
        /// Backing list for ValoresReales, created empty at construction so the getter does not
        /// return null unless a caller assigns null. Copy does not transfer it, and changes to it
        /// are never reported to the base class.
        /// </summary>
        private List<string> valores = new List<string>();
        #endregion PROPIEDADES

        #region CONSTRUCTORS

        /// <summary>
        /// Gives every field an empty string, zero or minimum date, so an instance built this way
        /// can be compared and hashed at once. Fields are assigned directly, so no modification is
        /// reported and IsKeyChanged stays as the base class leaves it.
        /// </summary>
        public GastoIngreso()
        {
            codEmpresa          = string.Empty;
            contador            = 0;
            nroLinea            = 0;
            // Both dates start at DateUtil.MinValue, so code testing whether a date has been set
            // should compare against that value rather than assume default(DateTime).
            fechaContabilizacion= DateUtil.MinValue;
            fechaGastoIngreso   = DateUtil.MinValue;
            promocion           = string.Empty;
            presupuesto         = string.Empty ;
            partida             = string.Empty ;
            subpartida          = string.Empty ;
            cuenta              = string.Empty ;
            empresaLinea        = string.Empty ;
            ejercicio           = string.Empty ;
            concepto            = string.Empty ;
            importe             = 0;
            tipo                = string.Empty ;
            obra                = string.Empty ;
            capitulo            = string.Empty ;
            contrato            = 0 ;
            descompuesto        = string.Empty ;
            centroCosto         = string.Empty ;
            descCCosto          = string.Empty ;
            obraZona1           = string.Empty ;
            obraZona2           = string.Empty ;
            obraZona3           = string.Empty ;
            obraZona4           = string.Empty ;
            inmovilizado        = string.Empty ;
            reparConsumo        = string.Empty ;
            cCosto1             = string.Empty ;
            cCosto2             = string.Empty ;
            cCosto3             = string.Empty ;
            cCosto4             = string.Empty ;
            alquilerProp        = string.Empty ;
            empresaFactura      = string.Empty ;
            serieFactura        = string.Empty ;
            numeroFactura       = 0 ;
            codIntercambio      = 0 ;
            unidadesVend        = 0;
            precioVenta         = 0;
            nroLineaImfra       = 0 ;
            nroAsiento          = 0 ;
            nroMovimiento       = 0 ;
            gtoEstruct1         = string.Empty ;
            gtoEstruct2         = string.Empty ;
            gtoEstruct3         = string.Empty ;
            gtoEstruct4         = string.Empty ;
            gtoEstruct5         = string.Empty ;
            categoriaGP         = string.Empty ;
            codGasto            = string.Empty ;
            desGasto            = string.Empty ;
            gPTrabajador        = 0 ;
            unitario            = string.Empty ;
            propInquilino       = string.Empty ;
        }

        /// <summary>
        /// Assigns each argument straight to its field instead of going through the setters.
        /// Building an object this way neither reports modifications nor sets IsKeyChanged, and the
        /// validation attributes on the properties are not consulted. Strings are stored exactly as
        /// passed, including null, so codEmpresa must be non-null if the object will be compared or
        /// hashed. periodo and valores are not parameters and keep their field initialisers.
        /// </summary>
        public GastoIngreso(string codEmpresa, int contador, int nroLinea, DateTime fechaContabilizacion, DateTime fechaGastoIngreso, string promocion, string presupuesto, string partida, string subpartida, string cuenta, string empresaLinea, string ejercicio, string concepto, decimal importe, string tipo, string obra, string capitulo, int contrato, string descompuesto, string centroCosto, string descCCosto, string obraZona1, string obraZona2, string obraZona3, string obraZona4, string inmovilizado, string reparConsumo, string cCosto1, string cCosto2, string cCosto3, string cCosto4, string alquilerProp, string empresaFactura, string serieFactura, long numeroFactura, int codIntercambio, decimal unidadesVend, decimal precioVenta, int nroLineaImfra, long nroAsiento, int nroMovimiento, string gtoEstruct1, string gtoEstruct2, string gtoEstruct3, string gtoEstruct4, string gtoEstruct5, string categoriaGP, string codGasto, string desGasto, int gPTrabajador, string unitario, string propInquilino)
        {
            this.codEmpresa = codEmpresa;
            this.contador = contador;
            this.nroLinea = nroLinea;
            this.fechaContabilizacion = fechaContabilizacion;
            this.fechaGastoIngreso = fechaGastoIngreso;
            this.promocion = promocion;
            this.presupuesto = presupuesto;
            this.partida = partida;
            this.subpartida = subpartida;
            this.cuenta = cuenta;
            this.empresaLinea = empresaLinea;
            this.ejercicio = ejercicio;
            this.concepto = concepto;
            this.importe = importe;
            this.tipo = tipo;
            this.obra = obra;
            this.capitulo = capitulo;
            this.contrato = contrato;
            this.descompuesto = descompuesto;
            this.centroCosto = centroCosto;
            this.descCCosto = descCCosto;
            this.obraZona1 = obraZona1;
            this.obraZona2 = obraZona2;
            this.obraZona3 = obraZona3;
            this.obraZona4 = obraZona4;
            this.inmovilizado = inmovilizado;
            this.reparConsumo = reparConsumo;
            this.cCosto1 = cCosto1;
            this.cCosto2 = cCosto2;
            this.cCosto3 = cCosto3;
            this.cCosto4 = cCosto4;
            this.alquilerProp = alquilerProp;
            this.empresaFactura = empresaFactura;
            this.serieFactura = serieFactura;
            this.numeroFactura = numeroFactura;
            this.codIntercambio = codIntercambio;
            this.unidadesVend = unidadesVend;
            this.precioVenta = precioVenta;
            this.nroLineaImfra = nroLineaImfra;
            this.nroAsiento = nroAsiento;
            this.nroMovimiento = nroMovimiento;
            this.gtoEstruct1 = gtoEstruct1;
            this.gtoEstruct2 = gtoEstruct2;
            this.gtoEstruct3 = gtoEstruct3;
            this.gtoEstruct4 = gtoEstruct4;
            this.gtoEstruct5 = gtoEstruct5;
            this.categoriaGP = categoriaGP;
            this.codGasto = codGasto;
            this.desGasto = desGasto;
            this.gPTrabajador = gPTrabajador;
            this.unitario = unitario;
            this.propInquilino = propInquilino;
        }

        #endregion CONSTRUCTORS

        #region ACCESSORS MUTATORS  //Geters and Seters

        /// <summary>
        /// Key property. Its attributes declare it required, non-blank and at most 10 characters. A
        /// different value sets IsKeyChanged and reports Empresa as modified. Because Equals and
        /// GetHashCode read it, changing it moves the object's identity.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string Empresa
        {
            get { return this.codEmpresa; }
            set {
                // The inequality test turns a repeat assignment of the same value into a no-op, so
                // reloading identical data does not flag the record or its key. String != is
                // ordinal and case-sensitive, so "a" to "A" counts as a change.
                if (this.codEmpresa != value)
                {
                    this.codEmpresa = value;
                    // IsKeyChanged is raised before the modification is reported. Only the three
                    // key setters raise it.
                    this.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Empresa");
                }
            }
        }
        /// <summary>
        /// Second key part, handled like Empresa. A changed counter flags both the key and the
        /// object, and it changes the result of Equals and GetHashCode.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
        public int Contador
        {
            get { return this.contador; }
            set
            {
                if (this.contador != value)
                {
                    this.contador = value;
                    this.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Contador");
                }
            }
        }
        /// <summary>
        /// Third key part, handled like Empresa. Changing any key property while the object sits in
        /// a Dictionary or HashSet gives it a new hash code, so lookups no longer find it under its
        /// old bucket.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
        public int NroLinea
        {
            get { return this.nroLinea; }
            set
            {
                if (this.nroLinea != value)
                {
                    this.nroLinea = value;
                    this.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "NroLinea");
                }
            }
        }
        /// <summary>
        /// DateTime != compares ticks only and ignores Kind. Assigning the same instant with a
        /// different Kind is treated as no change: it is neither stored nor reported, and the old
        /// Kind stays.
        /// </summary>
        public DateTime FechaContabilizacion
        {
            get { return this.fechaContabilizacion; }
            set
            {
                if (this.fechaContabilizacion != value)
                {
                    this.fechaContabilizacion = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaContabilizacion");
                }
            }
        }
        public DateTime FechaGastoIngreso
        {
            get { return this.fechaGastoIngreso; }
            set
            {
                if (this.fechaGastoIngreso != value)
                {
                    this.fechaGastoIngreso = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaGastoIngreso");
                }
            }
        }
        /// <summary>
        /// From here on, setters report Modified under their own property name but leave
        /// IsKeyChanged untouched, so edits to these fields never signal a key change.
        /// </summary>
        [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string Promocion
        {
            get { return this.promocion; }
            set
            {
                if (this.promocion != value)
                {
                    this.promocion = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Promocion");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string Presupuesto
        {
            get { return this.presupuesto; }
            set
            {
                if (this.presupuesto != value)
                {
                    this.presupuesto = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Presupuesto");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string Partida
        {
            get { return this.partida; }
            set
            {
                if (this.partida != value)
                {
                    this.partida = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Partida");
                }
            }
        }
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string Subpartida
        {
            get { return this.subpartida; }
            set
            {
                if (this.subpartida != value)
                {
                    this.subpartida = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Subpartida");
                }
            }
        }
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string Cuenta
        {
            get { return this.cuenta; }
            set
            {
                if (this.cuenta != value)
                {
                    this.cuenta = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Cuenta");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string EmpresaLinea
        {
            get { return this.empresaLinea; }
            set
            {
                if (this.empresaLinea != value)
                {
                    this.empresaLinea = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "EmpresaLinea");
                }
            }
        }
        /// <summary>
        /// Ejercicio is a string limited to 2 characters, not a numeric year. Comparisons on it are
        /// textual, so "5" and "05" differ and each assignment between them is reported.
        /// </summary>
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string Ejercicio
        {
            get { return this.ejercicio; }
            set
            {
                if (this.ejercicio != value)
                {
                    this.ejercicio = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Ejercicio");
                }
            }
        }
        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        public string Concepto
        {
            get { return this.concepto; }
            set
            {
                if (this.concepto != value)
                {
                    this.concepto = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Concepto");
                }
            }
        }
        /// <summary>
        /// Decimal != compares numeric value and ignores scale. Assigning 1.00m over 1.0m counts as
        /// no change: nothing is reported and the stored scale stays as it was.
        /// </summary>
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal Importe
        {
            get { return this.importe; }
            set
            {
                if (this.importe != value)
                {
                    this.importe = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Importe");
                }
            }
        }
        /// <summary>
        /// Tipo, ReparConsumo and PropInquilino each declare a one-character limit. Nothing in this
        /// class restricts which character is stored.
        /// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string Tipo
        {
            get { return this.tipo; }
            set
            {
                if (this.tipo != value)
                {
                    this.tipo = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Tipo");
                }
            }
        }
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string Obra
        {
            get { return this.obra; }
            set
            {
                if (this.obra != value)
                {
                    this.obra = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Obra");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string Capitulo
        {
            get { return this.capitulo; }
            set
            {
                if (this.capitulo != value)
                {
                    this.capitulo = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Capitulo");
                }
            }
        }
        /// <summary>
        /// Unlike the other setters, which pass their own property name, this one passes "GiLCon"
        /// to ChangePersistenceState. Anything that reads the reported names sees that string for
        /// this property.
        /// </summary>
        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        public int Contrato
        {
            get { return this.contrato; }
            set {
                if (this.contrato != value)
                {
                    this.contrato = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "GiLCon");
                }
            }
        }
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string Descompuesto
        {
            get { return this.descompuesto; }
            set
            {
                if (this.descompuesto != value)
                {
                    this.descompuesto = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Descompuesto");
                }
            }
        }
        /// <summary>
        /// CentroCosto is a 2-character code, while DescCCosto allows 30 characters. No code here
        /// keeps the two consistent; callers set them independently.
        /// </summary>
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string CentroCosto
        {
            get { return this.centroCosto; }
            set
            {
                if (this.centroCosto != value)
                {
                    this.centroCosto = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CentroCosto");
                }
            }
        }
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string DescCCosto
        {
            get { return this.descCCosto; }
            set
            {
                if (this.descCCosto != value)
                {
                    this.descCCosto = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "DescCCosto");
                }
            }
        }
        /// <summary>
        /// ObraZona1 to ObraZona4 share the same 5-character limit and change handling. They are
        /// independent fields, and nothing here keeps them in step or checks their order.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraZona1
        {
            get { return this.obraZona1; }
            set
            {
                if (this.obraZona1 != value)
                {
                    this.obraZona1 = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraZona1");
                }
            }
        }
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraZona2
        {
            get { return this.obraZona2; }
            set
            {
                if (this.obraZona2 != value)
                {
                    this.obraZona2 = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraZona2");
                }
            }
        }
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraZona3
        {
            get { return this.obraZona3; }
            set
            {
                if (this.obraZona3 != value)
                {
                    this.obraZona3 = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraZona3");
                }
            }
        }
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string ObraZona4
        {
            get { return this.obraZona4; }
            set
            {
                if (this.obraZona4 != value)
                {
                    this.obraZona4 = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraZona4");
                }
            }
        }
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string Inmovilizado
        {
            get { return this.inmovilizado; }
            set
            {
                if (this.inmovilizado != value)
                {
                    this.inmovilizado = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Inmovilizado");
                }
            }
        }
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string ReparConsumo
        {
            get { return this.reparConsumo; }
            set
            {
                if (this.reparConsumo != value)
                {
                    this.reparConsumo = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "ReparConsumo");
                }
            }
        }
        /// <summary>
        /// CCosto1 to CCosto4 look parallel but declare different limits: 5, 10, 15 and 6
        /// characters. Check each attribute rather than copying one when changing this group.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CCosto1
        {
            get { return this.cCosto1; }
            set
            {
                if (this.cCosto1 != value)
                {
                    this.cCosto1 = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CCosto1");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CCosto2
        {
            get { return this.cCosto2; }
            set
            {
                if (this.cCosto2 != value)
                {
                    this.cCosto2 = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CCosto2");
                }
            }
        }
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CCosto3
        {
            get { return this.cCosto3; }
            set
            {
                if (this.cCosto3 != value)
                {
                    this.cCosto3 = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CCosto3");
                }
            }
        }
        [ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
        public string CCosto4
        {
            get { return this.cCosto4; }
            set
            {
                if (this.cCosto4 != value)
                {
                    this.cCosto4 = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CCosto4");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string AlquilerProp
        {
            get { return this.alquilerProp; }
            set
            {
                if (this.alquilerProp != value)
                {
                    this.alquilerProp = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "AlquilerProp");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string EmpresaFactura
        {
            get { return this.empresaFactura; }
            set
            {
                if (this.empresaFactura != value)
                {
                    this.empresaFactura = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "EmpresaFactura");
                }
            }
        }
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string SerieFactura
        {
            get { return this.serieFactura; }
            set
            {
                if (this.serieFactura != value)
                {
                    this.serieFactura = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "SerieFactura");
                }
            }
        }
        /// <summary>
        /// long reaches 9,223,372,036,854,775,807, which is 19 digits, so the declared 15-digit
        /// limit always fits the type.
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        public long NumeroFactura
        {
            get { return this.numeroFactura; }
            set
            {
                if (this.numeroFactura != value)
                {
                    this.numeroFactura = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroFactura");
                }
            }
        }
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int CodIntercambio
        {
            get { return this.codIntercambio; }
            set
            {
                if (this.codIntercambio != value)
                {
                    this.codIntercambio = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CodIntercambio");
                }
            }
        }
        /// <summary>
        /// UnidadesVend is decimal, so fractional quantities such as 2.5 are kept exactly. The
        /// attribute declares a 9-digit limit.
        /// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal UnidadesVend
        {
            get { return this.unidadesVend; }
            set
            {
                if (this.unidadesVend != value)
                {
                    this.unidadesVend = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadesVend");
                }
            }
        }
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal PrecioVenta
        {
            get { return this.precioVenta; }
            set
            {
                if (this.precioVenta != value)
                {
                    this.precioVenta = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioVenta");
                }
            }
        }
        [ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        public int NroLineaImfra
        {
            get { return this.nroLineaImfra; }
            set
            {
                if (this.nroLineaImfra != value)
                {
                    this.nroLineaImfra = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "NroLineaImfra");
                }
            }
        }
        /// <summary>
        /// The entry number is a long with a declared 10-digit limit. It sits alongside
        /// NroMovimiento, an int, and neither value is checked against the other here.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long NroAsiento
        {
            get { return this.nroAsiento; }
            set
            {
                if (this.nroAsiento != value)
                {
                    this.nroAsiento = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "NroAsiento");
                }
            }
        }
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int NroMovimiento
        {
            get { return this.nroMovimiento; }
            set
            {
                if (this.nroMovimiento != value)
                {
                    this.nroMovimiento = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "NroMovimiento");
                }
            }
        }
        /// <summary>
        /// GtoEstruct1 declares a 5-character limit, while GtoEstruct2 to GtoEstruct5 declare 10.
        /// Each reports changes under its own name.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string GtoEstruct1
        {
            get { return this.gtoEstruct1; }
            set
            {
                if (this.gtoEstruct1 != value)
                {
                    this.gtoEstruct1 = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "GtoEstruct1");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string GtoEstruct2
        {
            get { return this.gtoEstruct2; }
            set
            {
                if (this.gtoEstruct2 != value)
                {
                    this.gtoEstruct2 = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "GtoEstruct2");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string GtoEstruct3
        {
            get { return this.gtoEstruct3; }
            set
            {
                if (this.gtoEstruct3 != value)
                {
                    this.gtoEstruct3 = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "GtoEstruct3");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string GtoEstruct4
        {
            get { return this.gtoEstruct4; }
            set
            {
                if (this.gtoEstruct4 != value)
                {
                    this.gtoEstruct4 = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "GtoEstruct4");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string GtoEstruct5
        {
            get { return this.gtoEstruct5; }
            set
            {
                if (this.gtoEstruct5 != value)
                {
                    this.gtoEstruct5 = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "GtoEstruct5");
                }
            }
        }
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CategoriaGP
        {
            get { return this.categoriaGP; }
            set
            {
                if (this.categoriaGP != value)
                {
                    this.categoriaGP = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CategoriaGP");
                }
            }
        }
        /// <summary>
        /// CodGasto (6 characters) and DesGasto (40 characters) are set separately. Nothing here
        /// derives one from the other.
        /// </summary>
        [ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
        public string CodGasto
        {
            get { return this.codGasto; }
            set
            {
                if (this.codGasto != value)
                {
                    this.codGasto = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CodGasto");
                }
            }
        }
        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        public string DesGasto
        {
            get { return this.desGasto; }
            set
            {
                if (this.desGasto != value)
                {
                    this.desGasto = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "DesGasto");
                }
            }
        }
        /// <summary>
        /// GPTrabajador is an int with a declared 5-digit limit. It is reported under its own name
        /// when it changes.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int GPTrabajador
        {
            get { return this.gPTrabajador; }
            set
            {
                if (this.gPTrabajador != value)
                {
                    this.gPTrabajador = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "GPTrabajador");
                }
            }
        }
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string Unitario
        {
            get { return this.unitario; }
            set
            {
                if (this.unitario != value)
                {
                    this.unitario = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Unitario");
                }
            }
        }
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string PropInquilino
        {
            get { return this.propInquilino; }
            set
            {
                if (this.propInquilino != value)
                {
                    this.propInquilino = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "PropInquilino");
                }
            }
        }

        /// <summary>
        /// Período a la que corresponde este gasto ingreso
        /// </summary>
        public string Periodo
        {
            get { return periodo; }
            set
            {
                // Unlike the coded properties, this setter only stores the value. It neither calls
                // ChangePersistenceState nor sets IsKeyChanged, so changing the period alone
                // leaves the persistence state as it was.
                if (periodo != value)
                {
                    periodo = value;
                }
            }
        }

        /// <summary>
        /// Returns the list itself, not a copy, so callers that add or remove items change this
        /// object's list directly. The setter replaces the reference only when a different list
        /// instance is given (a reference comparison), accepts null, and reports nothing to the
        /// base class.
        /// </summary>
        public List<string> ValoresReales
        {
            get { return valores; }
            set { if (valores != value) { valores = value; } }
        }
        #endregion ACCESSORS MUTATORS

        #region METHODS

        public override bool Equals(object obj)
        {
            return obj is GastoIngreso &&
                   codEmpresa.Equals(((GastoIngreso)obj).Empresa) &&
                   contador.Equals(((GastoIngreso)obj).Contador) &&
                   nroLinea.Equals(((GastoIngreso)obj).NroLinea);
        }

        public override int GetHashCode()
        {
            return   codEmpresa.GetHashCode() +
                     contador.ToString().GetHashCode() +
                     nroLinea.ToString().GetHashCode();
        }

        /// <summary>
        /// Returns the base class's GetClone result cast to GastoIngreso. The cast throws
        /// InvalidCastException if that result is of another type.
        /// </summary>
        public GastoIngreso Clone()
        {
            return (GastoIngreso)GetClone();
        }

        /// <summary>
        /// Casts the argument to GastoIngreso, so another BusinessObject type throws
        /// InvalidCastException, and null throws NullReferenceException at the first property read.
        /// Values go through this object's public setters, not its fields. Each value that differs
        /// reports Modified, and a differing Empresa, Contador or NroLinea also sets IsKeyChanged.
        /// Identical values leave the state alone.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            GastoIngreso inGI = (GastoIngreso)objBO;
            // The key is copied first. Once these three assignments finish, this object's Equals
            // and GetHashCode agree with the source's, even before the remaining fields are
            // copied.
            this.Empresa = inGI.Empresa;
            this.Contador = inGI.Contador;
            this.NroLinea = inGI.NroLinea;
            this.FechaContabilizacion = inGI.FechaContabilizacion;
            this.FechaGastoIngreso = inGI.FechaGastoIngreso;
            this.Promocion = inGI.Promocion;
            this.Presupuesto = inGI.Presupuesto;
            this.Partida = inGI.Partida;
            this.Subpartida = inGI.Subpartida;
            this.Cuenta = inGI.Cuenta;
            this.EmpresaLinea = inGI.EmpresaLinea;
            this.Ejercicio = inGI.Ejercicio;
            this.Concepto = inGI.Concepto;
            this.Importe = inGI.Importe;
            this.Tipo = inGI.Tipo;
            this.Obra = inGI.Obra;
            this.Capitulo = inGI.Capitulo;
            // Contrato is copied through its setter, so a difference here is reported under
            // "GiLCon" like any direct assignment.
            this.Contrato = inGI.Contrato;
            this.Descompuesto = inGI.Descompuesto;
            this.CentroCosto = inGI.CentroCosto;
            this.DescCCosto = inGI.DescCCosto;
            this.ObraZona1 = inGI.ObraZona1;
            this.ObraZona2 = inGI.ObraZona2;
            this.ObraZona3 = inGI.ObraZona3;
            this.ObraZona4 = inGI.ObraZona4;
            this.Inmovilizado = inGI.Inmovilizado;
            this.ReparConsumo = inGI.ReparConsumo;
            this.CCosto1 = inGI.CCosto1;
            this.CCosto2 = inGI.CCosto2;
            this.CCosto3 = inGI.CCosto3;
            this.CCosto4 = inGI.CCosto4;
            this.AlquilerProp = inGI.AlquilerProp;
            this.EmpresaFactura = inGI.EmpresaFactura;
            this.SerieFactura = inGI.SerieFactura;
            this.NumeroFactura = inGI.NumeroFactura;
            this.CodIntercambio = inGI.CodIntercambio;
            this.UnidadesVend = inGI.UnidadesVend;
            this.PrecioVenta = inGI.PrecioVenta;
            this.NroLineaImfra = inGI.NroLineaImfra;
            this.NroAsiento = inGI.NroAsiento;
            this.NroMovimiento = inGI.NroMovimiento;
            this.GtoEstruct1 = inGI.GtoEstruct1;
            this.GtoEstruct2 = inGI.GtoEstruct2;
            this.GtoEstruct3 = inGI.GtoEstruct3;
            this.GtoEstruct4 = inGI.GtoEstruct4;
            this.GtoEstruct5 = inGI.GtoEstruct5;
            this.CategoriaGP = inGI.CategoriaGP;
            this.CodGasto = inGI.CodGasto;
            this.DesGasto = inGI.DesGasto;
            this.GPTrabajador = inGI.GPTrabajador;
            this.Unitario = inGI.Unitario;
            this.PropInquilino = inGI.PropInquilino;
            // Periodo is copied as well, but through its setter it never affects the persistence
            // state. ValoresReales is not copied, so this object keeps its own list.
            this.Periodo = inGI.Periodo;
        }
        #endregion METHODS
    }
}
