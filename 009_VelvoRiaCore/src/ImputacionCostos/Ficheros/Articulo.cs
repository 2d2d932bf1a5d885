/*
 * Holds one article of a company, with its formula lines, as a serializable business object. Each
 * property setter stores a value only when it differs from the current one and then reports
 * ChangePersistenceState Modified with the property's name; the company and article key setters
 * also raise IsKeyChanged. Equality and hash code depend only on those two keys. Copy writes every
 * field directly, without going through the setters, and Formula is a plain property with no
 * change tracking.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
    /// <summary>
    /// Artículo de una empresa (tabla GARTICUL), con las líneas de su fórmula (tabla GAFORMUL).
    /// </summary>
    [DataContract(IsReference = true)]
    public class Articulo : BusinessObject
    {
        /// <summary>
        /// Together with codArticulo, the identity used by Equals and GetHashCode.
        /// </summary>
        private string codEmpresa;
        private string codArticulo;
        private string codFamilia;
        private string codSubFamilia;
        private string descripcion;
        private decimal precioVenta;
        private decimal unidadesEnvase;
        private decimal stockInicial;
        private decimal stockMinimo;
        /// <summary>
        /// Stock quantities are kept as decimals; no setter limits their range.
        /// </summary>
        private decimal cantPendServir;
        /// <summary>
        /// The margins are stored as given; nothing in this class computes them.
        /// </summary>
        private decimal margenTeorico;
        private decimal margenReal;
        private int diasVtaStockMin;
        private string tipoIva;
        private string comision;
        private string tipoFactura;
        private string casillero;
        private int nroLineasDto;
        private string cuentaVentas;
        private string cuentaCompras;
        private decimal pesoBruto;
        private decimal pesoNeto;
        private string tipoArticulo;
        private string estado;
        /// <summary>
        /// Starts as an empty container from the constructor until Formula or Copy replaces it.
        /// </summary>
        private BusinessContainer<ArticuloFormula> formula;

        public Articulo()
        {
            // Strings start empty rather than null, so Equals and GetHashCode work on a new object
            // before any key is set.
            this.codEmpresa = string.Empty;
            this.codArticulo = string.Empty;
            this.codFamilia = string.Empty;
            this.codSubFamilia = string.Empty;
            this.descripcion = string.Empty;
            this.tipoIva = string.Empty;
            this.comision = string.Empty;
            this.tipoFactura = string.Empty;
            this.casillero = string.Empty;
            this.cuentaVentas = string.Empty;
            this.cuentaCompras = string.Empty;
            this.tipoArticulo = string.Empty;
            this.estado = string.Empty;
            this.formula = new BusinessContainer<ArticuloFormula>();
        }

        /// <summary>
        /// The attributes declare a required, non-blank value of at most 10 characters; the setter
        /// itself enforces none of them.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El campo no puede quedar en blanco.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [DataMember]
        public string CodEmpresa
        {
            get { return this.codEmpresa; }
            set
            {
                // Assigning the current value leaves the state untouched, so reloading the same
                // value does not mark the object Modified.
                if (this.codEmpresa != value)
                {
                    this.codEmpresa = value;
                    // Only the two key setters raise IsKeyChanged; every other setter marks
                    // Modified alone.
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpresa");
                }
            }
        }

        /// <summary>
        /// At most 15 characters; together with CodEmpresa it forms the identity used by Equals.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El campo no puede quedar en blanco.")]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        [DataMember]
        public string CodArticulo
        {
            get { return this.codArticulo; }
            set
            {
                if (this.codArticulo != value)
                {
                    this.codArticulo = value;
                    // A key change is flagged before the state change is reported, the same order
                    // as in CodEmpresa.
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodArticulo");
                }
            }
        }

        [DataMember]
        public string CodFamilia
        {
            get { return this.codFamilia; }
            set
            {
                // String != compares by value, so null and empty count as different: setting null
                // on a new object marks it Modified.
                if (this.codFamilia != value)
                {
                    this.codFamilia = value;
                    // The text passed names the changed property; keep it equal to the property
                    // name if the property is renamed.
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodFamilia");
                }
            }
        }

        [DataMember]
        public string CodSubFamilia
        {
            get { return this.codSubFamilia; }
            set
            {
                // Stored independently of CodFamilia; setting one does not clear or check the
                // other.
                if (this.codSubFamilia != value)
                {
                    this.codSubFamilia = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodSubFamilia");
                }
            }
        }

        [DataMember]
        public string Descripcion
        {
            get { return this.descripcion; }
            set
            {
                // Unlike the key properties, no length or content rule is declared here.
                if (this.descripcion != value)
                {
                    this.descripcion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

        [DataMember]
        public decimal PrecioVenta
        {
            get { return this.precioVenta; }
            set
            {
                // Decimal != compares numeric value and ignores scale, so changing 1.0 to 1.00
                // does not mark a change.
                if (this.precioVenta != value)
                {
                    this.precioVenta = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioVenta");
                }
            }
        }

        [DataMember]
        public decimal UnidadesEnvase
        {
            get { return this.unidadesEnvase; }
            set
            {
                // Any decimal is accepted, including 0 and negatives.
                if (this.unidadesEnvase != value)
                {
                    this.unidadesEnvase = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "UnidadesEnvase");
                }
            }
        }

        [DataMember]
        public decimal StockInicial
        {
            get { return this.stockInicial; }
            set
            {
                // Changing the initial stock changes only this field; no other quantity is
                // recalculated.
                if (this.stockInicial != value)
                {
                    this.stockInicial = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "StockInicial");
                }
            }
        }

        [DataMember]
        public decimal StockMinimo
        {
            get { return this.stockMinimo; }
            set
            {
                // Kept apart from DiasVtaStockMin; neither setter reads the other.
                if (this.stockMinimo != value)
                {
                    this.stockMinimo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "StockMinimo");
                }
            }
        }

        [DataMember]
        public decimal CantPendServir
        {
            get { return this.cantPendServir; }
            set
            {
                // A plain stored quantity, with no link to the stock fields in this class.
                if (this.cantPendServir != value)
                {
                    this.cantPendServir = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CantPendServir");
                }
            }
        }

        [DataMember]
        public decimal MargenTeorico
        {
            get { return this.margenTeorico; }
            set
            {
                // A theoretical margin equal to the real one is still stored separately; the two
                // are never compared.
                if (this.margenTeorico != value)
                {
                    this.margenTeorico = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "MargenTeorico");
                }
            }
        }

        [DataMember]
        public decimal MargenReal
        {
            get { return this.margenReal; }
            set
            {
                // Same decimal rule as the other amounts: equal values with different scale are
                // not a change.
                if (this.margenReal != value)
                {
                    this.margenReal = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "MargenReal");
                }
            }
        }

        [DataMember]
        public int DiasVtaStockMin
        {
            get { return this.diasVtaStockMin; }
            set
            {
                // Int comparison; 0 is both the default and a value that can be set without
                // marking a change on a new object.
                if (this.diasVtaStockMin != value)
                {
                    this.diasVtaStockMin = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DiasVtaStockMin");
                }
            }
        }

        [DataMember]
        public string TipoIva
        {
            get { return this.tipoIva; }
            set
            {
                // The IVA type is kept as free text; no list of allowed values is checked.
                if (this.tipoIva != value)
                {
                    this.tipoIva = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoIva");
                }
            }
        }

        [DataMember]
        public string Comision
        {
            get { return this.comision; }
            set
            {
                // Stored as text even though the name suggests an amount; no conversion happens
                // here.
                if (this.comision != value)
                {
                    this.comision = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Comision");
                }
            }
        }

        [DataMember]
        public string TipoFactura
        {
            get { return this.tipoFactura; }
            set
            {
                // Free text, with no length rule declared.
                if (this.tipoFactura != value)
                {
                    this.tipoFactura = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoFactura");
                }
            }
        }

        [DataMember]
        public string Casillero
        {
            get { return this.casillero; }
            set
            {
                // Free text; the empty default counts as a value, so setting "" on a new object
                // reports no change.
                if (this.casillero != value)
                {
                    this.casillero = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Casillero");
                }
            }
        }

        [DataMember]
        public int NroLineasDto
        {
            get { return this.nroLineasDto; }
            set
            {
                // A count kept as an int, with no lower bound enforced.
                if (this.nroLineasDto != value)
                {
                    this.nroLineasDto = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NroLineasDto");
                }
            }
        }

        [DataMember]
        public string CuentaVentas
        {
            get { return this.cuentaVentas; }
            set
            {
                // Sales and purchase accounts are independent; setting one never touches the
                // other.
                if (this.cuentaVentas != value)
                {
                    this.cuentaVentas = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CuentaVentas");
                }
            }
        }

        [DataMember]
        public string CuentaCompras
        {
            get { return this.cuentaCompras; }
            set
            {
                // Same change rule as CuentaVentas, reported under its own name.
                if (this.cuentaCompras != value)
                {
                    this.cuentaCompras = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CuentaCompras");
                }
            }
        }

        [DataMember]
        public decimal PesoBruto
        {
            get { return this.pesoBruto; }
            set
            {
                // Gross and net weight are not checked against each other.
                if (this.pesoBruto != value)
                {
                    this.pesoBruto = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PesoBruto");
                }
            }
        }

        [DataMember]
        public decimal PesoNeto
        {
            get { return this.pesoNeto; }
            set
            {
                // Any decimal, including one larger than PesoBruto, is accepted.
                if (this.pesoNeto != value)
                {
                    this.pesoNeto = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PesoNeto");
                }
            }
        }

        [DataMember]
        public string TipoArticulo
        {
            get { return this.tipoArticulo; }
            set
            {
                // Free text with no declared rule; the empty default counts as a value.
                if (this.tipoArticulo != value)
                {
                    this.tipoArticulo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoArticulo");
                }
            }
        }

        [DataMember]
        public string Estado
        {
            get { return this.estado; }
            set
            {
                // The state text is stored as given; nothing here reacts to a particular value.
                if (this.estado != value)
                {
                    this.estado = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Estado");
                }
            }
        }

        [DataMember]
        public BusinessContainer<ArticuloFormula> Formula
        {
            get { return this.formula; }
            // This setter neither checks for a change nor calls ChangePersistenceState, so
            // replacing the container does not mark the article Modified.
            set { this.formula = value; }
        }

        public override bool Equals(object obj)
        {
            // Only the two keys count: articles with the same company and code are equal whatever
            // their other values, and null or another type gives false. A key set to null through
            // its setter makes this side throw NullReferenceException.
            return obj is Articulo
                && this.codEmpresa.Equals(((Articulo)obj).codEmpresa)
                && this.codArticulo.Equals(((Articulo)obj).codArticulo);
        }

        public override int GetHashCode()
        {
            // Joining with '|' keeps pairs apart, so "AB"+"C" and "A"+"BC" give "AB|C" and "A|BC";
            // equal articles always give the same text and so the same hash.
            return (this.codEmpresa + "|" + this.codArticulo).GetHashCode();
        }

        public Articulo Clone()
        {
            return (Articulo)this.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // objBO must be an Articulo; any other type fails here with InvalidCastException.
            Articulo other = (Articulo)objBO;
            // Fields are assigned directly, bypassing the setters, so a copy raises neither
            // Modified nor IsKeyChanged.
            this.codEmpresa = other.codEmpresa;
            this.codArticulo = other.codArticulo;
            this.codFamilia = other.codFamilia;
            this.codSubFamilia = other.codSubFamilia;
            this.descripcion = other.descripcion;
            this.precioVenta = other.precioVenta;
            this.unidadesEnvase = other.unidadesEnvase;
            this.stockInicial = other.stockInicial;
            this.stockMinimo = other.stockMinimo;
            this.cantPendServir = other.cantPendServir;
            this.margenTeorico = other.margenTeorico;
            this.margenReal = other.margenReal;
            this.diasVtaStockMin = other.diasVtaStockMin;
            this.tipoIva = other.tipoIva;
            this.comision = other.comision;
            this.tipoFactura = other.tipoFactura;
            this.casillero = other.casillero;
            this.nroLineasDto = other.nroLineasDto;
            this.cuentaVentas = other.cuentaVentas;
            this.cuentaCompras = other.cuentaCompras;
            this.pesoBruto = other.pesoBruto;
            this.pesoNeto = other.pesoNeto;
            this.tipoArticulo = other.tipoArticulo;
            this.estado = other.estado;
            // Formula is taken as the other article's field holds it, not rebuilt line by line.
            this.formula = other.formula;
        }
    }
}
