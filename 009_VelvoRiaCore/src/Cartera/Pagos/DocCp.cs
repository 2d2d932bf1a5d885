/*
 * Holds one payment document record as plain fields with get/set pairs, laid out like CarPago. The
 * public constructor sets empty, zero or DateUtil.MinValue defaults, and the internal one takes
 * every value in field order. Only empresa and contadorDoc decide equality, and
 * DocCpContainer.getByKey searches on that same pair. Setters store values directly with no
 * validation or change tracking. Several accessors use names that differ from the fields they read
 * and write.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;

namespace VelvoRia.Core.Cartera.Pagos
{
    /// <summary>
    /// Represents a business object for DocCp Entity.
    /// </summary>
    [DataContract( IsReference = true )]
    public class DocCp : BusinessObject
    {

        #region  Atributes

        /// <summary>
        /// First key field. Equals calls Equals on it, so a null value on the instance doing the
        /// comparing throws NullReferenceException.
        /// </summary>
        private String empresa;
        /// <summary>
        /// Second key field, an int compared by value.
        /// </summary>
        private int contadorDoc;
        private String nroPagare;
        /// <summary>
        /// The supplier as a numeric code, not as a supplier object.
        /// </summary>
        private int proveedor;
        private String tipo;
        private DateTime fechaVto;
        private Decimal importe;
        private DateTime fechaPago;
        private String codDomiciliacion;
        private DateTime fechaEmision;
        private String ctaOrigen;
        private String ctaRecepcion;
        private String codObra;

        #endregion

        #region constructors

        /// <summary>
        /// Create a new instance of <see cref="DocCp"/>.
        /// </summary>
        public DocCp() 
        {
            // Empty strings rather than null keep Equals from dereferencing null on a default
            // instance.
            this.empresa = "";
            this.contadorDoc = 0;
            this.nroPagare = "";
            this.proveedor = 0;
            this.tipo = "";
            this.fechaVto = DateUtil.MinValue;
            this.importe = 0;
            this.fechaPago = DateUtil.MinValue;
            this.codDomiciliacion = "";
            this.fechaEmision = DateUtil.MinValue;
            this.ctaOrigen = "";
            this.ctaRecepcion = "";
            this.codObra = "";
        }

        /// <summary>
        /// Create a new instance of <see cref="DocCp"/>.
        /// </summary>
        internal DocCp( 
         String empresa
        ,int contadorDoc
        ,String nroPagare
        ,int proveedor
        ,String tipo
        ,DateTime fecVto
        ,Decimal importe
        ,DateTime fecPago
        ,String codDomiciliacion
        ,DateTime fecEmision
        ,String ctaOrigen
        ,String ctaRecepcion
        ,String codObra
           )
        {
            // Assigned as given, with no null checks. The parameters fecVto, fecPago and
            // fecEmision fill fechaVto, fechaPago and fechaEmision.
            this.empresa = empresa;
            this.contadorDoc = contadorDoc;
            this.nroPagare = nroPagare;
            this.proveedor = proveedor;
            this.tipo = tipo;
            this.fechaVto = fecVto;
            this.importe = importe;
            this.fechaPago = fecPago;
            this.codDomiciliacion = codDomiciliacion;
            this.fechaEmision = fecEmision;
            this.ctaOrigen = ctaOrigen;
            this.ctaRecepcion = ctaRecepcion;
            this.codObra = codObra;
        }

        #endregion

        #region Getters/Setters

        /// <summary>
        /// Changing empresa or contadorDoc changes equality. An instance stored under its old pair
        /// will then no longer match getByKey or Equals for that pair.
        /// </summary>
        public void setEmpresa(String empresa)
        {
            this.empresa = empresa;
        }

        public void setContadorDoc(int contadorDoc)
        {
            this.contadorDoc = contadorDoc;
        }

        public void setNroPagare(String nroPagare)
        {
            this.nroPagare = nroPagare;
        }

        public void setProveedor(int proveedor)
        {
            this.proveedor = proveedor;
        }

        public void setTipo(String tipo)
        {
            this.tipo = tipo;
        }

        public void setFechaVto(DateTime fechaVto)
        {
            this.fechaVto = fechaVto;
        }

        public void setImporte(Decimal importe)
        {
            this.importe = importe;
        }

        public void setFechaPago(DateTime fechaPago)
        {
            this.fechaPago = fechaPago;
        }

        /// <summary>
        /// Writes codDomiciliacion; the accessor pair is setDomiciliacion/getDomiciliacion.
        /// </summary>
        public void setDomiciliacion(String domicliacion)
        {
            this.codDomiciliacion = domicliacion;
        }

        public void setFechaEmision(DateTime fechaEmision)
        {
            this.fechaEmision = fechaEmision;
        }

        /// <summary>
        /// Writes ctaOrigen. The accessors say Cuenta where the fields say cta, and ctaRecepcion
        /// follows the same pattern.
        /// </summary>
        public void setCuentaOrigen(String cuentaOrigen)
        {
            this.ctaOrigen = cuentaOrigen;
        }

        public void setCuentaRecepcion(String cuentaRecepcion)
        {
            this.ctaRecepcion = cuentaRecepcion;
        }

        /// <summary>
        /// Writes codObra, under the longer name setCodigoObra.
        /// </summary>
        public void setCodigoObra(String codigoObra)
        {
            this.codObra = codigoObra;
        }

        /// <summary>
        /// Getters return the stored values unchanged. A text getter returns null only when null
        /// was stored.
        /// </summary>
        public String getEmpresa()
        {
            return this.empresa;
        }

        public int getContadorDoc()
        {
            return this.contadorDoc;
        }

        public String getNroPagare()
        {
            return this.nroPagare;
        }

        public int getProveedor()
        {
            return this.proveedor;
        }

        public String getTipo()
        {
            return this.tipo;
        }

        public DateTime getFechaVto()
        {
            return this.fechaVto;
        }

        public Decimal getImporte()
        {
            return this.importe;
        }

        public DateTime getFechaPago()
        {
            return this.fechaPago;
        }

        public String getDomiciliacion()
        {
            return this.codDomiciliacion;
        }

        public DateTime getFechaEmision()
        {
            return this.fechaEmision;
        }

        public String getCuentaOrigen()
        {
            return this.ctaOrigen;
        }

        public String getCuentaRecepcion()
        {
            return this.ctaRecepcion;
        }

        public String getCodigoObra()
        {
            return this.codObra;
        }

        #endregion

        #region BusinessObject implementation

        /// <summary>
        /// A null or non-DocCp argument returns false through `is`. Otherwise empresa and
        /// contadorDoc must both match, and the other eleven fields are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is DocCp)) return false;

            return
               this.empresa.Equals(((DocCp)obj).getEmpresa())
               && this.contadorDoc.Equals(((DocCp)obj).getContadorDoc())
               ;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Hides the base Clone with a typed result. The copy is whatever BusinessObject.GetClone
        /// produces.
        /// </summary>
        public new DocCp Clone()
        {
            return (DocCp)base.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
        }

        #endregion

    }
}
