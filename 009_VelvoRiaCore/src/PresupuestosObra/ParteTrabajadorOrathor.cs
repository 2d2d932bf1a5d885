/*
 * Extends ParteTrabajador with extra coding, cost, invoice and expense fields. Each field is
 * exposed as a serialized property whose setter stores the value and calls ChangePersistenceState
 * with its own tag only when the value actually differs. The constructor seeds every added field
 * directly, so a new instance starts with empty strings, zeros and DateUtil.MinValue without
 * passing through the setters. Copy goes through those same setters after the base copy, so only
 * fields that really change are flagged. Equality and hashing rest only on the inherited fecha and
 * codLinea fields and ignore everything added here.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;
using Validacion = EvilAttributes;


namespace VelvoRia.Core.PresupuestosObra
{
    /// <summary>
    /// AGREGADO CLASE RENRERIX PARA AGREGAR ATRIBUTOS SIN TOCAR LAS LIBRERIAS DE RENRERIX
    /// POR LA EXISTENCIA DE LOS COSTOS INDIRECTOS
    /// </summary>
    [DataContract(IsReference = true)]
    public class ParteTrabajadorOrathor : ParteTrabajador
    {
        #region Campos privados
        /// <summary>
        /// Backing fields for the added properties. Strings start as string.Empty and numbers as
        /// zero in the constructor, and none of these fields is read by Equals or GetHashCode.
        /// </summary>
        private string codPromocion;
        private string presupPromocion;
        private string partida;
        private string subpartida;
        private int codCuadrilla;
        private string ccosto1;
        private string ccosto2;
        private string ccosto3;
        private string ccosto4;
        private string codInmovilizado;
        private int codComponente;
        private string codZona;
        private string facturaEmp;
        private string facturaSerie;
        /// <summary>
        /// Held as long, which leaves room for the 15-digit limit declared on FacturaNro; an int
        /// tops out at 2,147,483,647, only 10 digits.
        /// </summary>
        private long facturaNro;
        private int codIntercambio;
        private decimal unidVendidas;
        private decimal precioVenta;
        private int nroLineaFactura;
        private string gtosEstruct1;
        private string gtosEstruct2;
        private string gtosEstruct3;
        private string gtosEstruct4;
        private string gtosEstruct5;
        private string gpCategoria;
        private string gastoCod;
        private string gastoDes;
        private string codCategoria;
        /// <summary>
        /// A DateTime cannot be null, so the constructor sets this to DateUtil.MinValue instead.
        /// </summary>
        private DateTime liquidado;
        private decimal precioHoraTrab;
        #endregion

        /// <summary>
        /// The base constructor runs first. The fields are then assigned directly rather than
        /// through the properties, so ChangePersistenceState is not called during construction.
        /// </summary>
        public ParteTrabajadorOrathor() : base() 
        {
            // Strings begin empty rather than null. A later assignment of null still counts as a
            // change in the setters, because null != string.Empty is true.
            codPromocion = string.Empty;
            presupPromocion = string.Empty;
            partida = string.Empty;
            subpartida = string.Empty;
            codCuadrilla = 0;
            ccosto1 = string.Empty;
            ccosto2 = string.Empty;
            ccosto3 = string.Empty;
            ccosto4 = string.Empty;
            codInmovilizado = string.Empty;
            codComponente = 0;
            codZona = string.Empty;
            facturaEmp = string.Empty;
            facturaSerie = string.Empty;
            facturaNro = 0L;
            codIntercambio = 0;
            unidVendidas = 0;
            precioVenta = 0;
            nroLineaFactura = 0;
            gtosEstruct1 = string.Empty;
            gtosEstruct2 = string.Empty;
            gtosEstruct3 = string.Empty;
            gtosEstruct4 = string.Empty;
            gtosEstruct5 = string.Empty;
            gpCategoria = string.Empty;
            gastoCod = string.Empty;
            gastoDes = string.Empty;
            codCategoria = string.Empty;
            liquidado = DateUtil.MinValue;
            precioHoraTrab = 0;
        }

        /// <summary>
        /// Every property below follows one pattern. DataMember puts it in the serialized contract,
        /// ValidateMaxLength declares its limit, and the setter stores and flags only on a real
        /// difference, so assigning the current value again leaves the persistence state untouched.
        /// </summary>
        [DataMember]
        [Validacion.ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string CodPromocion
        {
            get
            {
                return codPromocion;
            }
            set
            {
                // String != compares contents ordinally. Assigning "ABCD" over "ABCD" does
                // nothing, while "ABCD" over "abcd" stores the value and flags Modified.
                if (codPromocion != value)
                {
                    this.codPromocion = value;
                    // Each setter in this class passes a different tag string alongside
                    // PersistenceStateEnum.Modified. A new property should follow the same pattern
                    // with a tag not already used here.
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PProm");
                }
            }
        }

        [DataMember]
        [Validacion.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PresupPromocion
        {
            get
            {
                return presupPromocion;
            }
            set
            {
                if (presupPromocion != value)
                {
                    this.presupPromocion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PPre");
                }
            }
        }

        [DataMember]
        [Validacion.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string Partida
        {
            get
            {
                return partida; 
            }
            set
            {
                if (partida != value)
                {
                    this.partida = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PPar");
                }
            }
        }

        [DataMember]
        [Validacion.ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string SubPartida
        {
            get
            {
                return subpartida; 
            }
            set
            {
                if (subpartida != value)
                {
                    this.subpartida = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PSub");
                }
            }
        }

        /// <summary>
        /// On numeric properties the same ValidateMaxLength attribute is used, with the limit given
        /// in digits, here 5.
        /// </summary>
        [DataMember]
        [Validacion.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int CodCuadrilla
        {
            get
            {
                return codCuadrilla; 
            }
            set
            {
                // Integer comparison: setting 0 on a fresh instance is no change, because the
                // constructor already set 0.
                if (codCuadrilla != value)
                {
                    this.codCuadrilla = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PCuaCod");
                }
            }
        }

        /// <summary>
        /// The four CCosto properties carry different limits (5, 10, 15 and 6) and tags PAd1 to
        /// PAd4, so their values are not interchangeable when copied between them.
        /// </summary>
        [DataMember]
        [Validacion.ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CCosto1
        {
            get
            {
                return ccosto1; 
            }
            set
            {
                if (ccosto1 != value)
                {
                    this.ccosto1 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PAd1");
                }
            }
        }

        [DataMember]
        [Validacion.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CCosto2
        {
            get
            { 
                return ccosto2; 
            }
            set
            {
                if (ccosto2 != value)
                {
                    this.ccosto2 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PAd2");
                }
            }
        }

        [DataMember]
        [Validacion.ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CCosto3
        {
            get
            {
                return ccosto3; 
            }
            set
            {
                if (ccosto3 != value)
                {
                    this.ccosto3 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PAd3");
                }
            }
        }

        [DataMember]
        [Validacion.ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
        public string CCosto4
        {
            get
            {
                return ccosto4; 
            }
            set
            {
                if (ccosto4 != value)
                {
                    this.ccosto4 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PAd4");
                }
            }
        }

        [DataMember]
        [Validacion.ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CodInmovilizado
        {
            get
            {
                return codInmovilizado; 
            }
            set
            {
                if (codInmovilizado != value)
                {
                    this.codInmovilizado = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PInmCod");
                }
            }
        }

        /// <summary>
        /// Limit of 3 digits, so a valid value stays within 0 to 999 if the attribute counts plain
        /// digits.
        /// </summary>
        [DataMember]
        [Validacion.ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        public int CodComponente
        {
            get
            { 
                return codComponente; 
            }
            set
            {
                if (codComponente != value)
                {
                    this.codComponente = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PComCod");
                }
            }
        }

        [DataMember]
        [Validacion.ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CodZona
        {
            get
            { 
                return codZona; 
            }
            set
            {
                if (codZona != value)
                {
                    this.codZona = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PZonCod");
                }
            }
        }

        [DataMember]
        [Validacion.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string FacturaEmp
        {
            get
            {
                return facturaEmp;
            }
            set
            {
                if (facturaEmp != value)
                {
                    this.facturaEmp = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PEFim");
                }
            }
        }

        [DataMember]
        [Validacion.ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string FacturaSerie
        {
            get
            {
                return facturaSerie;
            }
            set
            {
                if (facturaSerie != value)
                {
                    this.facturaSerie = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PSFim");
                }
            }
        }

        /// <summary>
        /// A long can hold up to 19 digits (9,223,372,036,854,775,807); the attribute narrows the
        /// accepted size to 15.
        /// </summary>
        [DataMember]
        [Validacion.ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public long FacturaNro
        {
            get
            { 
                return facturaNro; 
            }
            set
            {
                if (facturaNro != value)
                {
                    this.facturaNro = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PNFim");
                }
            }
        }

        [DataMember]
        [Validacion.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int CodIntercambio
        {
            get
            { 
                return codIntercambio; 
            }
            set
            {
                if (codIntercambio != value)
                {
                    this.codIntercambio = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PInt");
                }
            }
        }

        /// <summary>
        /// Decimal != compares numeric value and ignores scale. Changing 1.0m to 1.00m is therefore
        /// not seen as a change, and the stored scale stays as it was.
        /// </summary>
        [DataMember]
        [Validacion.ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal UnidVendidas
        {
            get
            {
                return unidVendidas;
            }
            set
            {
                if (unidVendidas != value)
                {
                    this.unidVendidas = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PVUni");
                }
            }
        }

        /// <summary>
        /// Same decimal comparison as UnidVendidas, with a declared limit of 17 digits.
        /// </summary>
        [DataMember]
        [Validacion.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal PrecioVenta
        {
            get
            {
                return precioVenta;
            }
            set
            {
                if (precioVenta != value)
                {
                    this.precioVenta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PVPre");
                }
            }
        }

        [DataMember]
        [Validacion.ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        public int NroLineaFactura
        {
            get
            {
                return nroLineaFactura;
            }
            set
            {
                if (nroLineaFactura != value)
                {
                    this.nroLineaFactura = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PLFim");
                }
            }
        }

        /// <summary>
        /// The five GtosEstruct properties share the same pattern; the first allows 5 characters
        /// and the other four allow 10, each with its own tag PGe1 to PGe5.
        /// </summary>
        [DataMember]
        [Validacion.ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string GtosEstruct1
        {
            get
            {
                return gtosEstruct1;
            }
            set
            {
                if (gtosEstruct1 != value)
                {
                    this.gtosEstruct1 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PGe1");
                }
            }
        }

        [DataMember]
        [Validacion.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string GtosEstruct2
        {
            get
            {
                return gtosEstruct2;
            }
            set
            {
                if (gtosEstruct2 != value)
                {
                    this.gtosEstruct2 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PGe2");
                }
            }
        }

        [DataMember]
        [Validacion.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string GtosEstruct3
        {
            get
            {
                return gtosEstruct3;
            }
            set
            {
                if (gtosEstruct3 != value)
                {
                    this.gtosEstruct3 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PGe3");
                }
            }
        }

        [DataMember]
        [Validacion.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string GtosEstruct4
        {
            get
            { 
                return gtosEstruct4;
            }
            set
            {
                if (gtosEstruct4 != value)
                {
                    this.gtosEstruct4 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PGe4");
                }
            }
        }

        [DataMember]
        [Validacion.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string GtosEstruct5
        {
            get
            {
                return gtosEstruct5;
            }
            set
            {
                if (gtosEstruct5 != value)
                {
                    this.gtosEstruct5 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PGe5");
                }
            }
        }

        [DataMember]
        [Validacion.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string GPCategoria
        {
            get
            {
                return gpCategoria;
            }
            set
            {
                if (gpCategoria != value)
                {
                    this.gpCategoria = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PGp");
                }
            }
        }

        [DataMember]
        [Validacion.ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
        public string GastoCod
        {
            get
            {
                return gastoCod;
            }
            set
            {
                if (gastoCod != value)
                {
                    this.gastoCod = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PCodg");
                }
            }
        }

        /// <summary>
        /// The longest text limit among the added properties, at 40 characters.
        /// </summary>
        [DataMember]
        [Validacion.ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        public string GastoDes
        {
            get
            {
                return gastoDes;
            }
            set
            {
                if (gastoDes != value)
                {
                    this.gastoDes = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PDesg");
                }
            }
        }

        [DataMember]
        [Validacion.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CodCategoria
        {
            get
            {
                return codCategoria;
            }
            set
            {
                if (codCategoria != value)
                {
                    this.codCategoria = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PTCod");
                }
            }
        }

        /// <summary>
        /// This is the only added property without a ValidateMaxLength attribute.
        /// </summary>
        [DataMember]
        public DateTime Liquidado
        {
            get
            {
                return liquidado;
            }
            set
            {
                // DateTime != compares ticks only. Two dates that differ only in DateTimeKind
                // count as equal, so no change is recorded.
                if (liquidado != value)
                {
                    this.liquidado = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PLiquidado");
                }
            }
        }

        /// <summary>
        /// Decimal compared by value, as in UnidVendidas, with a declared limit of 17 digits.
        /// </summary>
        [DataMember]
        [Validacion.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal PrecioHoraTrab
        {
            get
            {
                return precioHoraTrab;
            }
            set
            {
                if (precioHoraTrab != value)
                {
                    this.precioHoraTrab = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PHorPrecTr");
                }
            }
        }

        #region Overrides

        /// <summary>
        /// Two parts are equal when the argument is a ParteTrabajadorOrathor and its inherited
        /// fecha and codLinea match this one's. None of the fields added in this class take part,
        /// so parts with the same date and line code but different invoice or expense data compare
        /// equal. The is test makes a null argument return false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is ParteTrabajadorOrathor && this.fecha.Equals(((ParteTrabajadorOrathor)obj).fecha) && this.codLinea.Equals(((ParteTrabajadorOrathor)obj).codLinea);

        }

        /// <summary>
        /// Adds the string hash codes of the text forms of fecha and codLinea. Objects equal under
        /// Equals get the same hash as long as equal values format to the same text. Changing
        /// either field while the object sits in a hash-based collection leaves it stored under the
        /// old hash.
        /// </summary>
        public override int GetHashCode()
        {
            return this.fecha.ToString().GetHashCode() + this.codLinea.ToString().GetHashCode();
        }

        #endregion Overrides

        #region Copy

        /// <summary>
        /// Copies the base fields and then every field added here from another
        /// ParteTrabajadorOrathor. The cast throws InvalidCastException for any other
        /// BusinessObject type.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            // The cast runs before base.Copy, so an argument of another type fails before any base
            // field of this object is overwritten.
            ParteTrabajadorOrathor origin = (ParteTrabajadorOrathor)objBO;

            // Inherited fields are copied first, then the fields added in this class below.
            base.Copy(objBO);

            // Assigning through the properties instead of the fields means each value that differs
            // calls ChangePersistenceState with its own tag. Values that already match leave this
            // object's state alone, so copying an identical part flags nothing for these fields.
            this.CodPromocion = origin.CodPromocion;
            this.PresupPromocion = origin.PresupPromocion;
            this.Partida = origin.Partida;
            this.SubPartida = origin.SubPartida;
            this.CodCuadrilla = origin.CodCuadrilla;
            this.CCosto1 = origin.CCosto1;
            this.CCosto2 = origin.CCosto2;
            this.CCosto3 = origin.CCosto3;
            this.CCosto4 = origin.CCosto4;
            this.CodInmovilizado = origin.CodInmovilizado;
            this.CodComponente = origin.CodComponente;
            this.CodZona = origin.CodZona;
            this.FacturaEmp = origin.FacturaEmp;
            this.FacturaSerie = origin.FacturaSerie;
            this.FacturaNro = origin.FacturaNro;
            this.CodIntercambio = origin.CodIntercambio;
            this.UnidVendidas = origin.UnidVendidas;
            this.PrecioVenta = origin.PrecioVenta;
            this.NroLineaFactura = origin.NroLineaFactura;
            this.GtosEstruct1 = origin.GtosEstruct1;
            this.GtosEstruct2 = origin.GtosEstruct2;
            this.GtosEstruct3 = origin.GtosEstruct3;
            this.GtosEstruct4 = origin.GtosEstruct4;
            this.GtosEstruct5 = origin.GtosEstruct5;
            this.GPCategoria = origin.GPCategoria;
            this.GastoCod = origin.GastoCod;
            this.GastoDes = origin.GastoDes;
            this.CodCategoria = origin.CodCategoria;
            // Copied like the rest; a date that differs only in DateTimeKind is not stored, per
            // the setter's tick comparison.
            this.Liquidado = origin.Liquidado;
            this.PrecioHoraTrab = origin.PrecioHoraTrab;
        }

        #endregion Copy
    }
}
