/*
 * Holds one subcontractor invoice line charged to a works item as a serializable business object
 * whose property setters report each real change to the base class by property name. Seven fields,
 * from the supplier code through the document type, form its identity: their setters also raise
 * IsKeyChanged, and Equals and GetHashCode read only those seven. The remaining fields carry site,
 * contract, quantity, price, discount and tax data, and their setters only mark the object
 * Modified. Copy overwrites every field directly from another instance without passing through the
 * setters, while Clone relies on the base class's GetClone.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.PresupuestosObra
{
    /// <summary>
    /// Línea de factura de subcontrata imputada a una partida de obra (tabla SUBCOFAL).
    /// </summary>
    [DataContract(IsReference = true)]
    public class SubcontrataDet : BusinessObject
    {
        private int codProveedor;
        private String nroFactura;
        private DateTime fecha;
        private String codCapitulo;
        private String codDescompuesto;
        private String tipoSubc;
        private String tipoDoc;
        /// <summary>
        /// From codObra onward no field takes part in equality or hashing, so two lines that differ
        /// only in site, contract, amounts or tax still compare equal.
        /// </summary>
        private String codObra;
        private long codContrato;
        private decimal unidades;
        private decimal descuento;
        private String codIva;
        private DateTime fechaCPare;
        private decimal precio;
        private long asiento;
        private int movimiento;
        private decimal iva;
        private decimal baseImponible;

        /// <summary>
        /// Every string starts as string.Empty and every number at zero, so the string Equals calls
        /// in Equals work on a freshly constructed object; both dates start at today's date with no
        /// time part.
        /// </summary>
        public SubcontrataDet()
        {
            // DataContractSerializer does not run constructors, so an instance it creates starts
            // from the language defaults instead (null strings, DateTime.MinValue, zeros) until
            // its data members are assigned.
            this.codProveedor = 0;
            this.nroFactura = string.Empty;
            this.fecha = DateTime.Today;
            this.codCapitulo = string.Empty;
            this.codDescompuesto = string.Empty;
            this.tipoSubc = string.Empty;
            this.tipoDoc = string.Empty;
            this.codObra = string.Empty;
            this.codContrato = 0;
            this.unidades = 0;
            this.descuento = 0;
            this.codIva = string.Empty;
            this.fechaCPare = DateTime.Today;
            this.precio = 0;
            this.asiento = 0;
            this.movimiento = 0;
            this.iva = 0;
            this.baseImponible = 0;
        }

        [DataMember]
        public int CodProveedor
        {
            get { return this.codProveedor; }
            set
            {
                // The guard skips equal values, so reassigning the current supplier code neither
                // sets IsKeyChanged nor calls ChangePersistenceState; a real change does both,
                // setting the flag before the state change.
                if (this.codProveedor != value)
                {
                    this.codProveedor = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodProveedor");
                }
            }
        }

        /// <summary>
        /// Only this key property and CodObra carry validation attributes in this class; the other
        /// key properties have none.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El campo no puede quedar en blanco.")]
        [DataMember]
        public String NroFactura
        {
            get { return this.nroFactura; }
            set
            {
                // String != compares text by value, so assigning another string with the same
                // characters is not treated as a change, while "a1" over "A1" is.
                if (this.nroFactura != value)
                {
                    this.nroFactura = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NroFactura");
                }
            }
        }

        [DataMember]
        public DateTime Fecha
        {
            get { return this.fecha; }
            set
            {
                // DateTime != compares ticks and ignores Kind, so a value differing only in Kind
                // is skipped, while any difference in time of day counts both as a change and as a
                // key change.
                if (this.fecha != value)
                {
                    this.fecha = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
                }
            }
        }

        [DataMember]
        public String CodCapitulo
        {
            get { return this.codCapitulo; }
            set
            {
                if (this.codCapitulo != value)
                {
                    this.codCapitulo = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodCapitulo");
                }
            }
        }

        [DataMember]
        public String CodDescompuesto
        {
            get { return this.codDescompuesto; }
            set
            {
                if (this.codDescompuesto != value)
                {
                    this.codDescompuesto = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodDescompuesto");
                }
            }
        }

        [DataMember]
        public String TipoSubc
        {
            get { return this.tipoSubc; }
            set
            {
                if (this.tipoSubc != value)
                {
                    this.tipoSubc = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoSubc");
                }
            }
        }

        [DataMember]
        public String TipoDoc
        {
            get { return this.tipoDoc; }
            set
            {
                if (this.tipoDoc != value)
                {
                    this.tipoDoc = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoDoc");
                }
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El campo no puede quedar en blanco.")]
        [DataMember]
        public String CodObra
        {
            get { return this.codObra; }
            set
            {
                // Unlike the seven key setters, this one leaves IsKeyChanged untouched even though
                // the field is validated as required.
                if (this.codObra != value)
                {
                    this.codObra = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodObra");
                }
            }
        }

        [DataMember]
        public long CodContrato
        {
            get { return this.codContrato; }
            set
            {
                if (this.codContrato != value)
                {
                    this.codContrato = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodContrato");
                }
            }
        }

        [DataMember]
        public decimal Unidades
        {
            get { return this.unidades; }
            set
            {
                // Decimal != compares numeric value, not scale: with 2.5 stored, assigning 2.50 is
                // skipped and the stored value keeps its single decimal.
                if (this.unidades != value)
                {
                    this.unidades = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Unidades");
                }
            }
        }

        [DataMember]
        public decimal Descuento
        {
            get { return this.descuento; }
            set
            {
                if (this.descuento != value)
                {
                    this.descuento = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Descuento");
                }
            }
        }

        [DataMember]
        public String CodIva
        {
            get { return this.codIva; }
            set
            {
                if (this.codIva != value)
                {
                    this.codIva = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodIva");
                }
            }
        }

        [DataMember]
        public DateTime FechaCPare
        {
            get { return this.fechaCPare; }
            set
            {
                if (this.fechaCPare != value)
                {
                    this.fechaCPare = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaCPare");
                }
            }
        }

        [DataMember]
        public decimal Precio
        {
            get { return this.precio; }
            set
            {
                if (this.precio != value)
                {
                    this.precio = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Precio");
                }
            }
        }

        [DataMember]
        public long Asiento
        {
            get { return this.asiento; }
            set
            {
                if (this.asiento != value)
                {
                    this.asiento = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Asiento");
                }
            }
        }

        [DataMember]
        public int Movimiento
        {
            get { return this.movimiento; }
            set
            {
                if (this.movimiento != value)
                {
                    this.movimiento = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Movimiento");
                }
            }
        }

        /// <summary>
        /// No member of this class computes Iva or BaseImponible from Unidades, Precio, Descuento
        /// or CodIva; each holds exactly what was last assigned.
        /// </summary>
        [DataMember]
        public decimal Iva
        {
            get { return this.iva; }
            set
            {
                if (this.iva != value)
                {
                    this.iva = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Iva");
                }
            }
        }

        [DataMember]
        public decimal BaseImponible
        {
            get { return this.baseImponible; }
            set
            {
                if (this.baseImponible != value)
                {
                    this.baseImponible = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "BaseImponible");
                }
            }
        }

        public override bool Equals(object obj)
        {
            // The is test returns false for null or any other type before any cast runs, and &&
            // stops at the first differing field; the string comparisons call Equals on this
            // instance's fields, so they depend on those strings being non-null as the constructor
            // leaves them, and they are case-sensitive.
            return obj is SubcontrataDet
                && this.codProveedor.Equals(((SubcontrataDet)obj).codProveedor)
                && this.nroFactura.Equals(((SubcontrataDet)obj).nroFactura)
                && this.fecha.Equals(((SubcontrataDet)obj).fecha)
                && this.codCapitulo.Equals(((SubcontrataDet)obj).codCapitulo)
                && this.codDescompuesto.Equals(((SubcontrataDet)obj).codDescompuesto)
                && this.tipoSubc.Equals(((SubcontrataDet)obj).tipoSubc)
                && this.tipoDoc.Equals(((SubcontrataDet)obj).tipoDoc);
        }

        public override int GetHashCode()
        {
            // Joins the seven key values with "|" and hashes the text: supplier 12 and invoice A1
            // give a string starting "12|A1|", followed by the date as DateTime.ToString formats
            // it in the current culture. Objects equal under Equals build the same text and so
            // share a hash, and the hash changes whenever a key setter changes a field.
            return (this.codProveedor + "|" + this.nroFactura + "|" + this.fecha + "|" + this.codCapitulo + "|" + this.codDescompuesto + "|" + this.tipoSubc + "|" + this.tipoDoc).GetHashCode();
        }

        public SubcontrataDet Clone()
        {
            // Casts whatever the base class's GetClone returns, so the cast throws
            // InvalidCastException if that result is not a SubcontrataDet.
            return (SubcontrataDet)this.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException when objBO is another BusinessObject type, and
            // a null objBO passes the cast but fails with NullReferenceException on the first
            // field read.
            SubcontrataDet other = (SubcontrataDet)objBO;
            // Direct field assignment bypasses the setters, so Copy neither sets IsKeyChanged nor
            // calls ChangePersistenceState, even when key fields take new values.
            this.codProveedor = other.codProveedor;
            this.nroFactura = other.nroFactura;
            this.fecha = other.fecha;
            this.codCapitulo = other.codCapitulo;
            this.codDescompuesto = other.codDescompuesto;
            this.tipoSubc = other.tipoSubc;
            this.tipoDoc = other.tipoDoc;
            this.codObra = other.codObra;
            this.codContrato = other.codContrato;
            this.unidades = other.unidades;
            this.descuento = other.descuento;
            this.codIva = other.codIva;
            this.fechaCPare = other.fechaCPare;
            this.precio = other.precio;
            this.asiento = other.asiento;
            this.movimiento = other.movimiento;
            this.iva = other.iva;
            this.baseImponible = other.baseImponible;
        }
    }
}
