/*
 * Holds one price line for an item: supplier, document date, number and type, company, units, unit
 * price, discount, amount, currency and line number, plus the supplier and company descriptions.
 * Unlike the other warehouse entities, its setters raise OnPropertyChanged instead of
 * ChangePersistenceState, and no setter touches IsKeyChanged. It overrides neither Equals nor
 * GetHashCode, so equality comes from the base class. The serialized members use the property
 * names in alphabetical order, because no Name or Order is given.
 */
using System;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Almacenes 
{
    /// <summary>
    /// With no Name, the contract name is the class name. IsReference = true keeps shared instances
    /// as references.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AlmArticuloPrecio : BusinessObject
    {
        private long idArticulo;
        private int idProveedor;
        private DateTime fecha;
        private string numero;
        private string tipo;
        private string codEmpresa;
        private decimal unidades;
        private decimal precio;
        private decimal descuento;
        private decimal importe;
        private string moneda;
        private int linea;
        private string descProveedor;
        private string descEmpresa;

        /// <summary>
        /// All strings start empty and all numbers at zero, so a default instance holds no nulls.
        /// </summary>
        public AlmArticuloPrecio()
        {
            this.idArticulo = 0;
            this.idProveedor = 0;
            // DateTime.Now keeps the current local time of day with Kind Local, not just the date.
            this.fecha = DateTime.Now;
            this.numero = String.Empty;
            this.tipo = String.Empty;
            this.codEmpresa = String.Empty;
            this.unidades = 0;
            this.precio = 0;
            this.descuento = 0;
            this.importe = 0;
            this.moneda = String.Empty;
            this.linea = 0;
            this.descProveedor = String.Empty;
            this.descEmpresa = String.Empty;
        }

        [DataMember]
        public long IdArticulo
        {
            get { return idArticulo; }
            set
            {
                // Each notifying setter raises OnPropertyChanged only when the value actually
                // differs. Assigning the current value raises nothing.
                if (this.idArticulo != value)
                {
                    this.idArticulo = value;
                    this.OnPropertyChanged("IdArticulo");
                }
            }
        }

        [DataMember]
        public int IdProveedor
        {
            get { return idProveedor; }
            set
            {
                if (this.idProveedor != value)
                {
                    this.idProveedor = value;
                    this.OnPropertyChanged("IdProveedor");
                }
            }
        }

        [DataMember]
        public DateTime Fecha
        {
            get { return fecha; }
            set
            {
                if (this.fecha != value)
                {
                    this.fecha = value;
                    this.OnPropertyChanged("Fecha");
                }
            }
        }

        [DataMember]
        public string Numero
        {
            get { return numero; }
            set
            {
                if (this.numero != value)
                {
                    this.numero = value;
                    this.OnPropertyChanged("Numero");
                }
            }
        }

        [DataMember]
        public string Tipo
        {
            get { return tipo; }
            set
            {
                if (this.tipo != value)
                {
                    this.tipo = value;
                    this.OnPropertyChanged("Tipo");
                }
            }
        }

        [DataMember]
        public string CodEmpresa
        {
            get { return codEmpresa; }
            set
            {
                if (this.codEmpresa != value)
                {
                    this.codEmpresa = value;
                    this.OnPropertyChanged("CodEmpresa");
                }
            }
        }

        [DataMember]
        public decimal Unidades
        {
            get { return unidades; }
            set
            {
                // Decimal comparison is by numeric value, so 1.0m and 1.00m count as equal and
                // raise no notification, even though their scale differs.
                if (this.unidades != value)
                {
                    this.unidades = value;
                    this.OnPropertyChanged("Unidades");
                }
            }
        }

        [DataMember]
        public decimal Precio
        {
            get { return precio; }
            set
            {
                if (this.precio != value)
                {
                    this.precio = value;
                    this.OnPropertyChanged("Precio");
                }
            }
        }

        [DataMember]
        public decimal Descuento
        {
            get { return descuento; }
            set
            {
                if (this.descuento != value)
                {
                    this.descuento = value;
                    this.OnPropertyChanged("Descuento");
                }
            }
        }

        [DataMember]
        public decimal Importe
        {
            get { return importe; }
            set
            {
                if (this.importe != value)
                {
                    this.importe = value;
                    this.OnPropertyChanged("Importe");
                }
            }
        }

        [DataMember]
        public string Moneda
        {
            get { return moneda; }
            set
            {
                if (this.moneda != value)
                {
                    this.moneda = value;
                    this.OnPropertyChanged("Moneda");
                }
            }
        }

        [DataMember]
        public int Linea
        {
            get { return linea; }
            set
            {
                if (this.linea != value)
                {
                    this.linea = value;
                    this.OnPropertyChanged("Linea");
                }
            }
        }

        /// <summary>
        /// This property has no DataMember attribute. DataContractSerializer only writes members
        /// that opt in, so its value does not travel with the object.
        /// </summary>
        public string ImgTipoDocumento { get; set; }

        /// <summary>
        /// This setter assigns directly and raises no property-change notification, unlike the
        /// properties above.
        /// </summary>
        [DataMember]
        public string DescProveedor
        {
            get { return this.descProveedor; }
            set { this.descProveedor = value; }
        }

        /// <summary>
        /// This setter also assigns without notifying; changes to this property reach no
        /// PropertyChanged listener.
        /// </summary>
        [DataMember]
        public string DescEmpresa
        {
            get { return this.descEmpresa; }
            set { this.descEmpresa = value; }
        }

        /// <summary>
        /// Copies the twelve notifying properties through their setters, so listeners hear about
        /// each value that differs. A source of another type throws InvalidCastException.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            AlmArticuloPrecio objOrigenBO = (AlmArticuloPrecio)objBO;
            this.IdArticulo = objOrigenBO.IdArticulo;
            this.IdProveedor = objOrigenBO.IdProveedor;
            this.Fecha = objOrigenBO.Fecha;
            this.Numero = objOrigenBO.Numero;
            this.Tipo = objOrigenBO.Tipo;
            // Reads the private field of the source directly, which is allowed within the same
            // class. Its value is the same as the CodEmpresa getter's.
            this.CodEmpresa = objOrigenBO.codEmpresa;
            this.Unidades = objOrigenBO.Unidades;
            this.Precio = objOrigenBO.Precio;
            this.Descuento = objOrigenBO.Descuento;
            this.Importe = objOrigenBO.Importe;
            this.Moneda = objOrigenBO.Moneda;
            this.Linea = objOrigenBO.Linea;
        }
    }
}
