/*
 * Holds one line of a works-budget certification as a persistable business object. Obra,
 * Presupuesto, Codigo and Linea identify the line. The other members carry VAT, withholding,
 * invoice and accounting-entry references for the plain, Exceso and Reformado sets, together with
 * the certified measures. Most setters assign and report the property name to the inherited
 * ChangePersistenceState as Modified only when the value really changes, and the four key setters
 * also raise IsKeyChanged. Both constructors write fields directly and so never mark the object,
 * while Copy goes through the setters and marks the target for each value that differs.
 */
using EvilAttributes;
using System;
using VelvoRia.Utils;
using System.Runtime.Serialization;


namespace VelvoRia.Core.PresupuestosObra.Mediciones
{
	/// <summary>
	/// IsReference = true makes DataContractSerializer keep object identity, so an instance reached
	/// twice in one graph is written once and then referenced, which also lets cycles round-trip.
	/// Name and Namespace fix the contract names apart from the class name, so renaming the class
	/// keeps the wire format but editing these strings breaks it. Properties without DataMember,
	/// such as Retencion, the asiento members and all the Exceso and Reformado members, are left
	/// out of the contract. Such a serializer builds the object without running these constructors
	/// or field initializers and fills each DataMember through its setter, so change tracking runs
	/// while loading.
	/// </summary>
	[DataContract(IsReference = true, Name = "ProjectCertification", Namespace = "Core")]
	public class MedicionCertificacion : BusinessObject
    {
        #region " Propiedades "

        /// <summary>
        /// Backing field for the first key part. It starts as string.Empty both here and in the
        /// default constructor, but the full constructor stores whatever argument it gets, null
        /// included.
        /// </summary>
        private string obra = string.Empty;
        private string presupuesto = string.Empty;
        /// <summary>
        /// Third key part. The four-digit attribute on Codigo means 9999 is the largest value
        /// within the declared limit and 10000 exceeds it.
        /// </summary>
        private int codigo;
        /// <summary>
        /// Serialized under LastLineSubFile with Order 420, so it is written near the end of the
        /// contract, just before Observation.
        /// </summary>
        private int ultimaLineaSubfile;
        private string iVA = string.Empty;
        private decimal porcentajeIVA;
        private int lineaIVA;
        private decimal importeIVABase;
        private decimal iVATotal;
        /// <summary>
        /// The default constructor sets this to DateUtil.MinValue, not default(DateTime). The full
        /// constructor stores the given date unchanged.
        /// </summary>
        private DateTime fecha;
        private int ultimaLineaCert;
        /// <summary>
        /// The retencion, lineaRetencion and importeRetencion fields back properties that have no
        /// DataMember, so they travel only through the constructor, Copy or direct property access.
        /// </summary>
        private string retencion = string.Empty;
        private int lineaRetencion;
        private decimal importeRetencion;
        private int ultimaLinea;
        /// <summary>
        /// The plain accounting entry is a company, fiscal-year and number triple. Its invoice
        /// below is a series and number pair with no company field of its own.
        /// </summary>
        private string empresaAsiento = string.Empty;
        private string ejercicioAsiento = string.Empty;
        private long numeroAsiento;
        private string serieFactura = string.Empty;
        private long numeroFactura;
        /// <summary>
        /// The Exceso and Reformado sets each repeat the pattern with a company, series and number
        /// for the invoice. A company, year and number then follow for the entry.
        /// </summary>
        private string empresaFacturaExceso = string.Empty;
        private string serieFacturaExceso = string.Empty;
        private long numeroFacturaExceso;
        private string empresaFacturaReformado = string.Empty;
        private string serieFacturaReformado = string.Empty;
        /// <summary>
        /// This identifier contains an accented ú, which C# accepts. The same spelling appears in
        /// the property name and in the string passed to ChangePersistenceState, so any code that
        /// looks the property up by name must use the accented form.
        /// </summary>
        private long númeroFacturaReformado;
        private string empresaAsientoExceso = string.Empty;
        private string ejercicioAsientoExceso = string.Empty;
        private long numeroAsientoExceso;
        private string empresaAsientoReformado = string.Empty;
        private string ejercicioAsientoReformado = string.Empty;
        private long numeroAsientoReformado;
        /// <summary>
        /// Amounts for the Reformado and Exceso sets: withholding, taxable base and VAT for each.
        /// None of them is part of the data contract.
        /// </summary>
        private decimal importeRetencionReformado;
        private decimal baseImponibleReformado;
        private decimal importeIVAReformado;
        private decimal importeRetencionExceso;
        private decimal baseImponibleExceso;
        private decimal importeIVAExceso;
        /// <summary>
        /// This field and observacion have no initializer. Only the constructors keep them
        /// non-null: the default one sets string.Empty and the full one stores the argument as
        /// given.
        /// </summary>
        private string ivaCodigo;
        private string observacion;
        /// <summary>
        /// Fourth key part. Neither constructor assigns it, so it stays 0 until Linea is set, for
        /// example through Copy or the serializer.
        /// </summary>
        private int linea;
        /// <summary>
        /// Capitulo, Contrato and Descompuesto are left untouched by both constructors. They rely
        /// on these initializers, string.Empty for the strings and 0 for contrato.
        /// </summary>
        private string capitulo = string.Empty;
        private int contrato;
        private string descompuesto = string.Empty;
        /// <summary>
        /// The measure fields that follow start at 0 and are set only through their properties.
        /// Neither constructor nor Copy touches them.
        /// </summary>
        private decimal medidasPorcentaje;
        private decimal medidasCertificadas;
        private decimal medidasCertificadasAnterior;
        private decimal medidasPorcentajeAnterior;
        private int ultimaLineaUnidades;
        private decimal pCDescompuesto;
        /// <summary>
        /// Backs the MedidasProyectadas property; no property named Unidades reads it.
        /// </summary>
        private decimal unidades;
        private decimal medidasProducidas;
        /// <summary>
        /// Descripcion and UnidadMedida use these fields through plain get and set accessors with
        /// no change tracking.
        /// </summary>
        private string descripcion = string.Empty;
        private string unidadMedida = string.Empty;

        /// <summary>
        /// (PK) Obra a la que pertenece la certificación.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [DataMember(Name = "ProjectId", Order = 10)]
        public string Obra
        {
            get
            { return obra; }
            set
            {
                // Strings are compared with !=, which is ordinal value equality. Assigning an
                // equal string therefore does nothing: IsKeyChanged is not touched and
                // ChangePersistenceState is not called. Assigning null over "" counts as a change.
                if (obra != value)
                {
                    obra = value;
                    // Nothing in this class sets IsKeyChanged back to false. Restoring the
                    // original key value leaves it true.
                    IsKeyChanged = true;
                    // The property name is passed as a literal string, not via nameof, so renaming
                    // the property needs this argument updated by hand to keep them in step.
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Obra");
                }
            }
        }

        /// <summary>
        /// (PK) Presupuesto al que pertenece la certificación.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [DataMember(Name = "EstimateId", Order = 20)]
        public string Presupuesto
        {
            get
            { return presupuesto; }
            set
            {
                // Same pattern as Obra: only a real change sets the key flag and reports Modified.
                // The attributes declare a ten-character limit and a required, non-blank value.
                if (presupuesto != value)
                {
                    presupuesto = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Presupuesto");
                }
            }
        }

        /// <summary>
        /// (PK) Código de la certificación.
        /// </summary>
        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
        [DataMember(Name = "CertificationId", Order = 30)]
        public int Codigo
        {
            get
            { return codigo; }
            set
            {
                // An int comparison, so setting Codigo to the value it already holds leaves both
                // the key flag and the persistence state alone.
                if (codigo != value)
                {
                    codigo = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }

        /// <summary>
        /// [debug]
        /// </summary>
        [ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        [DataMember(Name = "LastLineSubFile", Order = 420)]
        public int UltimaLineaSubfile
        {
            get
            { return ultimaLineaSubfile; }
            set
            {
                // Not a key, so a change here only reports Modified and never raises IsKeyChanged.
                if (ultimaLineaSubfile != value)
                {
                    ultimaLineaSubfile = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "UltimaLineaSubfile");
                }
            }
        }

        /// <summary>
        /// Código del IVA de la certificación.
        /// </summary>
        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        [DataMember(Name = "Taxes", Order = 70)]
        public string IVA
        {
            get
            { return iVA; }
            set
            {
                // This is the 40-character VAT code serialized as Taxes. It is a separate member
                // from IvaCodigo, the two-character value serialized as TaxesId, and this class
                // never keeps them in step.
                if (iVA != value)
                {
                    iVA = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IVA");
                }
            }
        }

        /// <summary>
        /// Porcentaje del IVA de la certificación.
        /// </summary>
        [ValidateMaxLength(6, "El largo no puede superar 6 dígitos.")]
        [DataMember(Name = "TaxesPercentage", Order = 80)]
        public decimal PorcentajeIVA
        {
            get
            { return porcentajeIVA; }
            set
            {
                // Decimal != compares numeric value and ignores scale, so assigning 21.00m when
                // 21m is stored is no change and reports nothing, even though the stored scale
                // stays that of 21m.
                if (porcentajeIVA != value)
                {
                    porcentajeIVA = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PorcentajeIVA");
                }
            }
        }

        /// <summary>
        /// Línea del IVA en la factura.
        /// </summary>
        [ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        [DataMember(Name = "TaxesLineNum", Order = 66)]
        public int LineaIVA
        {
            get
            { return lineaIVA; }
            set
            {
                // Order 66 places TaxesLineNum between TaxesId (65) and Taxes (70) in the
                // serialized output, not next to the other VAT amounts.
                if (lineaIVA != value)
                {
                    lineaIVA = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "LineaIVA");
                }
            }
        }

        /// <summary>
        /// Base imponible del IVA.
        /// </summary>
        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        [DataMember(Name = "TaxesAmountBase", Order = 90)]
        public decimal ImporteIVABase
        {
            get
            { return importeIVABase; }
            set
            {
                // The attribute declares an 18-digit limit. A decimal itself can hold up to 28 or
                // 29 significant digits, so that limit is narrower than the type.
                if (importeIVABase != value)
                {
                    importeIVABase = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteIVABase");
                }
            }
        }

        /// <summary>
        /// Importe total del IVA.
        /// </summary>
        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        [DataMember(Name = "TaxesAmountTotal", Order = 120)]
        public decimal IVATotal
        {
            get
            { return iVATotal; }
            set
            {
                // Same change-tracking pattern as the other VAT amounts. Serialized as
                // TaxesAmountTotal, Order 120.
                if (iVATotal != value)
                {
                    iVATotal = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IVATotal");
                }
            }
        }

        /// <summary>
        /// Fecha de la certificación.
        /// </summary>
        [DataMember(Name = "Date", Order = 60)]
        public DateTime Fecha
        {
            get
            { return fecha; }
            set
            {
                // DateTime != compares ticks only and ignores Kind. A UTC and a local value with
                // the same ticks therefore count as equal, and assigning one over the other
                // reports no change.
                if (fecha != value)
                {
                    fecha = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
                }
            }
        }

        /// <summary>
        /// [debug]
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int UltimaLineaCert
        {
            // No DataMember here, so this value is not serialized. Changes are still reported to
            // ChangePersistenceState like the serialized members.
            get
            { return ultimaLineaCert; }
            set
            {
                if (ultimaLineaCert != value)
                {
                    ultimaLineaCert = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "UltimaLineaCert");
                }
            }
        }

        /// <summary>
        /// Código de la retención.
        /// </summary>
        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        public string Retencion
        {
            get
            { return retencion; }
            set
            {
                // Withholding code of up to 40 characters. Outside the data contract, so it moves
                // only through the constructor or Copy.
                if (retencion != value)
                {
                    retencion = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Retencion");
                }
            }
        }

        /// <summary>
        /// Línea de la retención en la factura.
        /// </summary>
        [ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        public int LineaRetencion
        {
            get
            { return lineaRetencion; }
            set
            {
                // Line number of the withholding on the invoice, with a three-digit limit
                // declared. Not serialized.
                if (lineaRetencion != value)
                {
                    lineaRetencion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "LineaRetencion");
                }
            }
        }

        /// <summary>
        /// Importe total de la retención.
        /// </summary>
        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        public decimal ImporteRetencion
        {
            get
            { return importeRetencion; }
            set
            {
                // Withholding total with the same 18-digit declared limit as the VAT amounts.
                if (importeRetencion != value)
                {
                    importeRetencion = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteRetencion");
                }
            }
        }

        /// <summary>
        /// Última línea.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int UltimaLinea
        {
            get
            { return ultimaLinea; }
            set
            {
                // Five-digit limit declared. Like the other line counters it is an int, so the
                // attribute counts digits, not characters.
                if (ultimaLinea != value)
                {
                    ultimaLinea = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "UltimaLinea");
                }
            }
        }

        /// <summary>
        /// Empresa del asiento contable de la factura.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string EmpresaAsiento
        {
            get
            { return empresaAsiento; }
            set
            {
                // Company of the accounting entry, up to ten characters. Not part of the data
                // contract.
                if (empresaAsiento != value)
                {
                    empresaAsiento = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EmpresaAsiento");
                }
            }
        }

        /// <summary>
        /// Ejercicio del asiento contable de la factura.
        /// </summary>
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string EjercicioAsiento
        {
            get
            { return ejercicioAsiento; }
            set
            {
                // Declares a two-character limit for the fiscal year, so a four-character year
                // would exceed it.
                if (ejercicioAsiento != value)
                {
                    ejercicioAsiento = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EjercicioAsiento");
                }
            }
        }

        /// <summary>
        /// Número de asiento de la factura.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long NumeroAsiento
        {
            get
            { return numeroAsiento; }
            set
            {
                // A long can hold 19 digits, but the attribute declares a ten-digit limit for the
                // entry number.
                if (numeroAsiento != value)
                {
                    numeroAsiento = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroAsiento");
                }
            }
        }

        /// <summary>
        /// Serie de la factura.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string SerieFactura
        {
            get
            { return serieFactura; }
            set
            {
                // Invoice series, up to five characters. It pairs with NumeroFactura below.
                if (serieFactura != value)
                {
                    serieFactura = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "SerieFactura");
                }
            }
        }

        /// <summary>
        /// Número de factura.
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        public long NumeroFactura
        {
            get
            { return numeroFactura; }
            set
            {
                // Invoice number, declared at up to 15 digits, which fits within a long.
                if (numeroFactura != value)
                {
                    numeroFactura = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroFactura");
                }
            }
        }

        /// <summary>
        /// Start of the Exceso invoice reference: company, then series and number, with the same
        /// limits as the plain invoice.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string EmpresaFacturaExceso
        {
            get
            { return empresaFacturaExceso; }
            set
            {
                if (empresaFacturaExceso != value)
                {
                    empresaFacturaExceso = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EmpresaFacturaExceso");
                }
            }
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string SerieFacturaExceso
        {
            get
            { return serieFacturaExceso; }
            set
            {
                if (serieFacturaExceso != value)
                {
                    serieFacturaExceso = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "SerieFacturaExceso");
                }
            }
        }

        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        public long NumeroFacturaExceso
        {
            get
            { return numeroFacturaExceso; }
            set
            {
                if (numeroFacturaExceso != value)
                {
                    numeroFacturaExceso = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroFacturaExceso");
                }
            }
        }

        /// <summary>
        /// Start of the Reformado invoice reference, declared with the same ten, five and 15 limits
        /// as the Exceso set.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string EmpresaFacturaReformado
        {
            get
            { return empresaFacturaReformado; }
            set
            {
                if (empresaFacturaReformado != value)
                {
                    empresaFacturaReformado = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EmpresaFacturaReformado");
                }
            }
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string SerieFacturaReformado
        {
            get
            { return serieFacturaReformado; }
            set
            {
                if (serieFacturaReformado != value)
                {
                    serieFacturaReformado = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "SerieFacturaReformado");
                }
            }
        }

        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        public long NúmeroFacturaReformado
        {
            get
            { return númeroFacturaReformado; }
            set
            {
                // The setter compares with the accented field and reports the accented name
                // "NúmeroFacturaReformado".
                if (númeroFacturaReformado != value)
                {
                    númeroFacturaReformado = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NúmeroFacturaReformado");
                }
            }
        }

        /// <summary>
        /// No length attribute is declared on this member, whereas EmpresaAsientoReformado declares
        /// ten characters.
        /// </summary>
        public string EmpresaAsientoExceso
        {
            get
            { return empresaAsientoExceso; }
            set
            {
                if (empresaAsientoExceso != value)
                {
                    empresaAsientoExceso = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EmpresaAsientoExceso");
                }
            }
        }

        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string EjercicioAsientoExceso
        {
            get
            { return ejercicioAsientoExceso; }
            set
            {
                // Two-character year of the Exceso accounting entry. It pairs with
                // EmpresaAsientoExceso and NumeroAsientoExceso.
                if (ejercicioAsientoExceso != value)
                {
                    ejercicioAsientoExceso = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EjercicioAsientoExceso");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long NumeroAsientoExceso
        {
            get
            { return numeroAsientoExceso; }
            set
            {
                if (numeroAsientoExceso != value)
                {
                    numeroAsientoExceso = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroAsientoExceso");
                }
            }
        }

        /// <summary>
        /// Start of the Reformado accounting-entry triple: company (ten characters), year (two),
        /// number (ten digits).
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string EmpresaAsientoReformado
        {
            get
            { return empresaAsientoReformado; }
            set
            {
                if (empresaAsientoReformado != value)
                {
                    empresaAsientoReformado = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EmpresaAsientoReformado");
                }
            }
        }

        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string EjercicioAsientoReformado
        {
            get
            { return ejercicioAsientoReformado; }
            set
            {
                if (ejercicioAsientoReformado != value)
                {
                    ejercicioAsientoReformado = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "EjercicioAsientoReformado");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long NumeroAsientoReformado
        {
            get
            { return numeroAsientoReformado; }
            set
            {
                if (numeroAsientoReformado != value)
                {
                    numeroAsientoReformado = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroAsientoReformado");
                }
            }
        }

        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        public decimal ImporteRetencionReformado
        {
            get
            { return importeRetencionReformado; }
            set
            {
                // The Reformado and Exceso amounts all declare 18 digits and follow the same
                // compare-then-report setter pattern.
                if (importeRetencionReformado != value)
                {
                    importeRetencionReformado = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteRetencionReformado");
                }
            }
        }

        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        public decimal BaseImponibleReformado
        {
            get
            { return baseImponibleReformado; }
            set
            {
                if (baseImponibleReformado != value)
                {
                    baseImponibleReformado = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "BaseImponibleReformado");
                }
            }
        }

        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        public decimal ImporteIVAReformado
        {
            get
            { return importeIVAReformado; }
            set
            {
                if (importeIVAReformado != value)
                {
                    importeIVAReformado = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteIVAReformado");
                }
            }
        }

        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        public decimal ImporteRetencionExceso
        {
            get
            { return importeRetencionExceso; }
            set
            {
                if (importeRetencionExceso != value)
                {
                    importeRetencionExceso = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteRetencionExceso");
                }
            }
        }

        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        public decimal BaseImponibleExceso
        {
            get
            { return baseImponibleExceso; }
            set
            {
                if (baseImponibleExceso != value)
                {
                    baseImponibleExceso = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "BaseImponibleExceso");
                }
            }
        }

        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        public decimal ImporteIVAExceso
        {
            get
            { return importeIVAExceso; }
            set
            {
                if (importeIVAExceso != value)
                {
                    importeIVAExceso = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteIVAExceso");
                }
            }
        }

        /// <summary>
        /// Two-character VAT code carried in the contract as TaxesId, Order 65. It has no
        /// initializer, so its starting value comes from the constructor that ran.
        /// </summary>
        [DataMember(Name = "TaxesId", Order = 65)]
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string IvaCodigo
        {
            get
            { return ivaCodigo; }
            set
            {
                if (ivaCodigo != value)
                {
                    ivaCodigo = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IvaCodigo");
                }
            }
        }

        [DataMember(Name = "Observation", Order = 440)]
        [ValidateMaxLength(4000, "El largo no puede superar 4000 caracteres.")]
        public string Observacion
        {
            get
            { return observacion; }
            set
            {
                // A null stored by the full constructor compares unequal to any string, so the
                // first non-null assignment always reports a change.
                if (observacion != value)
                {
                    observacion = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Observacion");
                }
            }
        }

        /// <summary>
        /// (PK) Línea de la certificación.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        [DataMember(Name = "LineNum", Order = 61)]
        public int Linea
        {
            // The doc comment above carries (PK). The setter below raises IsKeyChanged just like
            // the three header keys.
            get
            { return linea; }
            set
            {
                if (linea != value)
                {
                    linea = value;
                    // Linea is flagged as a key change here as well, and it takes part in Equals
                    // and GetHashCode.
                    IsKeyChanged = true;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Linea");
                }
            }
        }

        /// <summary>
        /// Capítulo del presupuesto.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [DataMember(Name = "DivisionId", Order = 45)]
        public string Capitulo
        {
            get
            { return capitulo; }
            set
            {
                if (capitulo != value)
                {
                    capitulo = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Capitulo");
                }
            }
        }

        /// <summary>
        /// Número de contrato.
        /// </summary>
        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        [DataMember(Name = "ContractId", Order = 40)]
        public int Contrato
        {
            get
            { return contrato; }
            set
            {
                // Not a key and not copied by Copy, so a Copy leaves the target's contract number
                // as it was.
                if (contrato != value)
                {
                    contrato = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Contrato");
                }
            }
        }

        /// <summary>
        /// Descompuesto del presupuesto de obra.
        /// </summary>
        [DataMember(Name = "TaskId", Order = 46)]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string Descompuesto
        {
            get
            { return descompuesto; }
            set
            {
                if (descompuesto != value)
                {
                    descompuesto = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Descompuesto");
                }
            }
        }

        /// <summary>
        /// "% de medidas" en la certificación.
        /// Puede corresponder al porcentaje de avance físico ó, incluir además el porcentaje
        /// sobre el presupuesto de obra si entre las condiciones de contratación se ha acordado
        /// que debe actualizarse de acuerdo a algún índice.
        /// </summary>
        [DataMember(Name = "MeasuresPercentage", Order = 280)]
        public decimal MedidasPorcentaje
        {
            get
            { return medidasPorcentaje; }
            set
            {
                // No validation attribute is declared here, so the percentage has no declared
                // digit limit, unlike PorcentajeIVA.
                if (medidasPorcentaje != value)
                {
                    medidasPorcentaje = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MedidasPorcentaje");
                }
            }
        }

        /// <summary>
        /// "Medidas Certificadas" en la certificación.
        /// Depende del campo "Porcentaje de actualización".
        /// Si el mismo vale 0% entonces refleja el avance de obra certificado en unidades
        /// de medida pero del presupuesto "original". Si el campo "Porcentaje de actualización"
        /// tiene un valor, entonces refleja la parte del avance de obra certificado que
        /// se corresponde con el % de actualización proporcional.
        /// Ej:
        /// Certificado 2: Medidas certificadas == 2, Porcentaje de actualización da 50%
        /// Significa que se han ejecutado 2 unidades de obra de las cuales 1 se corresponde
        /// con el presupuesto original y 1 con la actualización por índice.
        /// </summary>
        [DataMember(Name = "CertifiedMeasures", Order = 260)]
        public decimal MedidasCertificadas
        {
            get
            { return medidasCertificadas; }
            set
            {
                // Stored exactly as assigned. This class derives nothing from it and does not
                // combine it with PCDescompuesto.
                if (medidasCertificadas != value)
                {
                    medidasCertificadas = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MedidasCertificadas");
                }
            }
        }

        /// <summary>
        /// [debug]
        /// </summary>
        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        public int UltimaLineaUnidades
        {
            get
            { return ultimaLineaUnidades; }
            set
            {
                // Four-digit declared limit. Not serialized.
                if (ultimaLineaUnidades != value)
                {
                    ultimaLineaUnidades = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "UltimaLineaUnidades");
                }
            }
        }

        /// <summary>
        /// Porcentaje de actualización por índice económico.
        /// </summary>
        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        public decimal PCDescompuesto
        {
            get
            { return pCDescompuesto; }
            set
            {
                // Holds the update percentage on its own. No property in this class reads it into
                // a calculation, and it is not serialized.
                if (pCDescompuesto != value)
                {
                    pCDescompuesto = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PCDescompuesto");
                }
            }
        }

        /// <summary>
        /// "Medidas Certificadas Anterior" en la certificación.
        /// </summary>
        [DataMember(Name = "CertifiedMeasuresPrev", Order = 270)]
        public decimal MedidasCertificadasAnterior
        {
            get
            { return medidasCertificadasAnterior; }
            set
            {
                // This setter assigns only. Changing the previous certified measures therefore
                // does not call ChangePersistenceState and leaves the persistence state as it was.
                if (medidasCertificadasAnterior != value)
                {
                    medidasCertificadasAnterior = value;
                }
            }
        }

        [DataMember(Name = "MeasuresPlanned", Order = 310)]
        public decimal MedidasProyectadas
        {
            // Reads and writes the unidades field. The setter has no comparison and no change
            // tracking, so assigning it never marks the object modified.
            get
            { return unidades; }
            set
            {
                unidades = value;
            }
        }

        /// <summary>
        /// Agregado para poder mostrar los datos en la grilla de forma más "manejable".
        /// </summary>
        [DataMember(Name = "MeasuresProduced", Order = 300)]
        public decimal MedidasProducidas
        {
            get
            { return medidasProducidas; }
            set
            {
                // There is no equality check here. Every assignment, even of the stored value,
                // reports MedidasProducidas as Modified, and a serializer filling this member does
                // so too.
                medidasProducidas = value;                
                ChangePersistenceState(PersistenceStateEnum.Modified, "MedidasProducidas");
            }
        }

        /// <summary>
        /// "Porcentaje anterior" en la certificación.
        /// </summary>
        [DataMember(Name = "MeasuresPercentagePrev", Order = 290)]
        public decimal MedidasPorcentajeAnterior
        {
            get
            { return medidasPorcentajeAnterior; }
            set
            {
                // Unlike MedidasCertificadasAnterior, a change to this previous value is reported
                // to ChangePersistenceState.
                if (medidasPorcentajeAnterior != value)
                {
                    medidasPorcentajeAnterior = value;                    
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MedidasPorcentajeAnterior");
                }
            }
        }

        /// <summary>
        /// Descripción del descompuesto.
        /// </summary>
        [DataMember(Name = "Description", Order = 50)]
        public string Descripcion
        {
            // Plain accessors: any value, null included, is stored and nothing is reported, so
            // setting the description never marks the object modified.
            get { return descripcion; }
            set { descripcion = value; }
        }

        /// <summary>
        /// Unidad de medida del descompuesto.
        /// </summary>
        [DataMember(Name = "UnitOfMeasure", Order = 62)]
        public string UnidadMedida
        {
            // Same plain pattern as Descripcion: stored as given with no change tracking.
            get { return unidadMedida; }
            set { unidadMedida = value; }
        }

		#endregion

		/// <summary>
		/// Fields are written directly rather than through the setters. A newly built object
		/// therefore reports no change and does not raise IsKeyChanged. Linea, the measure fields
		/// and the members with initializers keep their defaults.
		/// </summary>
		public MedicionCertificacion()
		{

            this.obra = string.Empty;
            this.presupuesto = string.Empty;
            this.codigo = 0;
            this.ultimaLineaSubfile = 0;
            this.iVA = string.Empty;
            this.porcentajeIVA = 0;
            this.lineaIVA= 0;
            this.importeIVABase= 0;
            this.iVATotal= 0;
            // Code that tests for an unset certification date should compare against
            // DateUtil.MinValue, since that is the starting value here and not default(DateTime).
            this.fecha = DateUtil.MinValue;
            this.ultimaLineaCert= 0;
            this.retencion = string.Empty;
            this.lineaRetencion= 0;
            this.importeRetencion= 0;
            this.ultimaLinea= 0;
            this.empresaAsiento = string.Empty;
            this.ejercicioAsiento = string.Empty;
            this.numeroAsiento= 0;
            this.serieFactura = string.Empty;
            this.numeroFactura= 0;
            this.empresaFacturaExceso = string.Empty;
            this.serieFacturaExceso = string.Empty;
            this.numeroFacturaExceso= 0;
            this.empresaFacturaReformado = string.Empty;
            this.serieFacturaReformado = string.Empty;
            this.númeroFacturaReformado= 0;
            this.empresaAsientoExceso = string.Empty;
            this.ejercicioAsientoExceso = string.Empty;
            this.numeroAsientoExceso= 0;
            this.empresaAsientoReformado = string.Empty;
            this.ejercicioAsientoReformado = string.Empty;
            this.numeroAsientoReformado= 0;
            this.importeRetencionReformado= 0;
            this.baseImponibleReformado= 0;
            this.importeIVAReformado= 0;
            this.importeRetencionExceso= 0;
            this.baseImponibleExceso= 0;
            this.importeIVAExceso= 0;
            // ivaCodigo and observacion have no initializer, so these two assignments are what
            // keep them non-null on this path.
            this.ivaCodigo = string.Empty;
            this.observacion = string.Empty;
        }

        /// <summary>
        /// The parameters follow the field order, and several same-typed ones sit side by side,
        /// such as the string series and company pairs. Swapping two of them therefore still
        /// compiles. Values are stored exactly as passed, nulls included. Linea, Capitulo,
        /// Contrato, Descompuesto and the measure fields are not parameters and keep their
        /// defaults.
        /// </summary>
        public MedicionCertificacion(string obra
                                                    , string presupuesto
                                                    ,int codigo
                                                    ,int ultimaLineaSubfile
                                                    ,string iVA
                                                    ,decimal porcentajeIVA
                                                    ,int lineaIVA
                                                    ,decimal importeIVABase
                                                    ,decimal iVATotal
                                                    ,DateTime fecha
                                                    ,int ultimaLineaCert
                                                    ,string retencion
                                                    ,int lineaRetencion
                                                    ,decimal importeRetencion
                                                    ,int ultimaLinea
                                                    ,string empresaAsiento
                                                    ,string ejercicioAsiento
                                                    ,long numeroAsiento
                                                    ,string serieFactura
                                                    ,long numeroFactura
                                                    ,string empresaFacturaExceso
                                                    ,string serieFacturaExceso
                                                    ,long numeroFacturaExceso
                                                    ,string empresaFacturaReformado
                                                    ,string serieFacturaReformado
                                                    ,long númeroFacturaReformado
                                                    ,string empresaAsientoExceso
                                                    ,string ejercicioAsientoExceso
                                                    ,long numeroAsientoExceso
                                                    ,string empresaAsientoReformado
                                                    ,string ejercicioAsientoReformado
                                                    ,long numeroAsientoReformado
                                                    ,decimal importeRetencionReformado
                                                    ,decimal baseImponibleReformado
                                                    ,decimal importeIVAReformado
                                                    ,decimal importeRetencionExceso
                                                    ,decimal baseImponibleExceso
                                                    ,decimal importeIVAExceso
                                                    ,string ivaCodigo
                                                    ,string observacion
)
		{

			// Direct field writes again, so a fully populated object starts without any change
			// recorded and without IsKeyChanged set.
			this.obra = obra;
            this.presupuesto = presupuesto;
            this.codigo = codigo;
            this.ultimaLineaSubfile = ultimaLineaSubfile;
            this.iVA = iVA;
            this.porcentajeIVA = porcentajeIVA;
            this.lineaIVA= lineaIVA;
            this.importeIVABase= importeIVABase;
            this.iVATotal= iVATotal;
            this.fecha = fecha;
            this.ultimaLineaCert= ultimaLineaCert;
            this.retencion = retencion;
            this.lineaRetencion= lineaRetencion;
            this.importeRetencion= importeRetencion;
            this.ultimaLinea= ultimaLinea;
            this.empresaAsiento = empresaAsiento;
            this.ejercicioAsiento = ejercicioAsiento;
            this.numeroAsiento= numeroAsiento;
            this.serieFactura = serieFactura;
            this.numeroFactura= numeroFactura;
            this.empresaFacturaExceso = empresaFacturaExceso;
            this.serieFacturaExceso = serieFacturaExceso;
            this.numeroFacturaExceso= numeroFacturaExceso;
            this.empresaFacturaReformado = empresaFacturaReformado;
            this.serieFacturaReformado = serieFacturaReformado;
            this.númeroFacturaReformado= númeroFacturaReformado;
            this.empresaAsientoExceso = empresaAsientoExceso;
            this.ejercicioAsientoExceso = ejercicioAsientoExceso;
            this.numeroAsientoExceso= numeroAsientoExceso;
            this.empresaAsientoReformado = empresaAsientoReformado;
            this.ejercicioAsientoReformado = ejercicioAsientoReformado;
            this.numeroAsientoReformado= numeroAsientoReformado;
            this.importeRetencionReformado= importeRetencionReformado;
            this.baseImponibleReformado= baseImponibleReformado;
            this.importeIVAReformado= importeIVAReformado;
            this.importeRetencionExceso= importeRetencionExceso;
            this.baseImponibleExceso= baseImponibleExceso;
            this.importeIVAExceso= importeIVAExceso;
            this.ivaCodigo = ivaCodigo;
            this.observacion = observacion;
		}


        /// <summary>
        /// Determina si los objetos son iguales.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Equality uses the header keys Obra, Presupuesto and Codigo together with Linea, so
            // two lines of the same certificate compare unequal and a set or dictionary keyed on
            // this type keeps each of them. Obra must not be null or this call throws
            // NullReferenceException. A null Presupuesto on this side throws the same way.
            return (obj is MedicionCertificacion) && (this.obra.Equals(((MedicionCertificacion)obj).Obra))
                && (this.presupuesto.Equals(((MedicionCertificacion)obj).Presupuesto))
                && (this.codigo.Equals(((MedicionCertificacion)obj).Codigo))
                && (this.linea.Equals(((MedicionCertificacion)obj).Linea));
        }

        /// <summary>
        /// String hash codes are not guaranteed stable across processes or runtime versions, so
        /// this value should be used only for in-memory sets and dictionaries and never persisted.
        /// In the default unchecked context the sum of the four hashes wraps around instead of
        /// throwing.
        /// </summary>
        public override int GetHashCode()
        {
            // Must stay consistent with Equals: it hashes the same four keys and nothing else, so
            // objects that are equal always share a hash. The four hashes are summed, so the
            // order of the keys does not matter. Codigo and Linea go through their string forms.
            // Obra and Presupuesto must be non-null here as well.
            return this.obra.GetHashCode() + this.presupuesto.GetHashCode() + this.codigo.ToString().GetHashCode() + this.linea.ToString().GetHashCode();
        }

        /// <summary>
        /// Devuelve un clon del objeto actual.
        /// </summary>
        /// <returns></returns>
        public MedicionCertificacion Clone()
        {
            // The cast assumes GetClone returns an instance of this class. Any other type makes it
            // throw InvalidCastException.
            return ((MedicionCertificacion)(GetClone()));
        }

        /// <summary>
        /// Copia los valores de {objBO} a la instancia actual.
        /// </summary>
        /// <param name="objBO"></param>
        public override void Copy(BusinessObject objBO)
        {
            // Passing a different BusinessObject type throws InvalidCastException here. Passing
            // null gets through the cast and then throws NullReferenceException on the first
            // property read below.
            MedicionCertificacion medicionCertificacion = ((MedicionCertificacion)(objBO));
            // Values go through the setters, so only those that differ are reported. When the
            // source has a different key, the key setters raise IsKeyChanged on the target.
            this.Obra = medicionCertificacion.Obra;
            this.Presupuesto = medicionCertificacion.Presupuesto;
            // Only the members listed here are copied. Capitulo, Contrato, Descompuesto, the
            // measure fields, PCDescompuesto, UltimaLineaUnidades, Descripcion and UnidadMedida
            // keep whatever the target already held.
            this.Codigo = medicionCertificacion.Codigo;
            // Linea is copied right after the header keys, so the target takes the source's full
            // identity before any other values change.
            this.Linea = medicionCertificacion.Linea;
            this.UltimaLineaSubfile = medicionCertificacion.UltimaLineaSubfile;
            this.IVA = medicionCertificacion.IVA;
            this.PorcentajeIVA = medicionCertificacion.PorcentajeIVA;
            this.LineaIVA = medicionCertificacion.LineaIVA;
            this.ImporteIVABase = medicionCertificacion.ImporteIVABase;
            this.IVATotal = medicionCertificacion.IVATotal;
            // Because DateTime equality ignores Kind, copying a date with the same ticks but a
            // different Kind reports no change and leaves the target's Kind as it was.
            this.Fecha = medicionCertificacion.Fecha;
            this.UltimaLineaCert = medicionCertificacion.UltimaLineaCert;
            this.Retencion = medicionCertificacion.Retencion;
            this.LineaRetencion = medicionCertificacion.LineaRetencion;
            this.ImporteRetencion = medicionCertificacion.ImporteRetencion;
            this.UltimaLinea = medicionCertificacion.UltimaLinea;
            this.EmpresaAsiento = medicionCertificacion.EmpresaAsiento;
            this.EjercicioAsiento = medicionCertificacion.EjercicioAsiento;
            this.NumeroAsiento = medicionCertificacion.NumeroAsiento;
            this.SerieFactura = medicionCertificacion.SerieFactura;
            this.NumeroFactura = medicionCertificacion.NumeroFactura;
            this.EmpresaFacturaExceso = medicionCertificacion.EmpresaFacturaExceso;
            this.SerieFacturaExceso = medicionCertificacion.SerieFacturaExceso;
            this.NumeroFacturaExceso = medicionCertificacion.NumeroFacturaExceso;
            this.EmpresaFacturaReformado = medicionCertificacion.EmpresaFacturaReformado;
            this.SerieFacturaReformado = medicionCertificacion.SerieFacturaReformado;
            this.NúmeroFacturaReformado = medicionCertificacion.NúmeroFacturaReformado;
            this.EmpresaAsientoExceso = medicionCertificacion.EmpresaAsientoExceso;
            this.EjercicioAsientoExceso = medicionCertificacion.EjercicioAsientoExceso;
            this.NumeroAsientoExceso = medicionCertificacion.NumeroAsientoExceso;
            this.EmpresaAsientoReformado = medicionCertificacion.EmpresaAsientoReformado;
            this.EjercicioAsientoReformado = medicionCertificacion.EjercicioAsientoReformado;
            this.NumeroAsientoReformado = medicionCertificacion.NumeroAsientoReformado;
            this.ImporteRetencionReformado = medicionCertificacion.ImporteRetencionReformado;
            this.BaseImponibleReformado = medicionCertificacion.BaseImponibleReformado;
            this.ImporteIVAReformado = medicionCertificacion.ImporteIVAReformado;
            this.ImporteRetencionExceso = medicionCertificacion.ImporteRetencionExceso;
            this.BaseImponibleExceso = medicionCertificacion.BaseImponibleExceso;
            this.ImporteIVAExceso = medicionCertificacion.ImporteIVAExceso;
            // IvaCodigo and Observacion are copied last; a null in the source is carried over as
            // null.
            this.IvaCodigo = medicionCertificacion.IvaCodigo;
            this.Observacion = medicionCertificacion.Observacion;
        }
	}
}
