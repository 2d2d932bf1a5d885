/*
 * Holds one payable receipt for a supplier invoice as plain fields with get/set method pairs. The
 * public constructor fills every field with empty text, zero or DateUtil.MinValue, and the
 * internal one takes every value in field order. Five fields form the identity used by Equals and
 * GetHashCode: emibcod, codProveedor, facturaProveedor, facturaFecha and nroRecibo.
 * CarPagoContainer.getByKey matches on the same five fields. The payment file lines read only the
 * invoice number, the invoice date and the amount, through getFacturaNro, getFacturaFecha and
 * getImporte.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;

namespace VelvoRia.Core.Cartera.Pagos
{
    /// <summary>
    /// Represents a business object for CarPago Entity.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CarPago : BusinessObject
    {

        #region  Atributes

        /// <summary>
        /// First key field. Equals calls Equals on it directly, so it must not be null on the
        /// instance doing the comparing.
        /// </summary>
        private String emibcod;
        /// <summary>
        /// Supplier code, a key field compared by value.
        /// </summary>
        private int codProveedor;
        /// <summary>
        /// Invoice number and a key field. DetallePago uses it for both the 12-character reference
        /// and the 28-character concept.
        /// </summary>
        private String facturaProveedor;
        /// <summary>
        /// Key field. DetallePago replaces it with today's date when it prints as 01/01/0001.
        /// </summary>
        private DateTime facturaFecha;
        /// <summary>
        /// Receipt number, the fifth key field. CarPagoContainer.getByKey compares it with an int
        /// argument, which widens to Int64.
        /// </summary>
        private Int64 nroRecibo;
        private String tipo;
        private DateTime fechaVencimiento;
        /// <summary>
        /// Signed amount. DetallePago writes its magnitude in cents and sends a negative value as
        /// sign D and any other value as H.
        /// </summary>
        private Decimal importe;
        private DateTime fechaAcept;
        private String codDomicili;
        private String ctaOrigen;
        private String bloqueo;
        private DateTime fechaPago;
        private Int64 reciboAgrupado;
        private String codObra;
        private String retencion;
        private String ejercicio;
        private Int64 nroAsiento;
        private int nroMovimiento;
        private String ejercicioAcept;
        /// <summary>
        /// These fields have no access modifier, so they are private by default. No field from here
        /// onward takes part in Equals or in the payment file lines.
        /// </summary>
        String ctaAcept;
        String bancoAcept;
        String agenciaAcept;
        String dcAceptProv;
        String ctaAceptProv;
        String empresaFactura;
        /// <summary>
        /// Stored as Int64. The internal constructor takes an int that widens implicitly, while
        /// setOrdenFactura accepts the full Int64 range.
        /// </summary>
        Int64 ordenFactura;
        DateTime fechaFactura;
        String nroTalon;
        String claveEmpresaDCP;
        Int64 claveNroFicheroDCP;
        Int64 nroTransferencia;

        #endregion

        #region constructors

        /// <summary>
        /// Create a new instance of <see cref="CarPago"/>.
        /// </summary>
        public CarPago()
        {
            // Text fields start as empty strings rather than null, so Equals on a default instance
            // never dereferences null.
            this.emibcod = "";
            this.codProveedor = 0;
            this.facturaProveedor = "";
            this.facturaFecha = DateUtil.MinValue;
            this.nroRecibo = 0;
            this.tipo = "";
            this.fechaVencimiento = DateUtil.MinValue;
            this.importe = 0;
            this.fechaAcept = DateUtil.MinValue;
            this.codDomicili = "";
            this.ctaOrigen = "";
            this.bloqueo = "";
            this.fechaPago = DateUtil.MinValue;
            this.reciboAgrupado = 0;
            this.codObra = "";
            this.retencion = "";
            this.ejercicio = "";
            this.nroAsiento = 0;
            this.nroMovimiento = 0;
            this.ejercicioAcept = "";
            this.ctaAcept = "";
            this.bancoAcept = "";
            this.agenciaAcept = "";
            this.dcAceptProv = "";
            this.ctaAceptProv = "";
            this.empresaFactura = "";
            this.ordenFactura = 0;
            this.fechaFactura = DateUtil.MinValue;
            this.nroTalon = "";
            this.claveEmpresaDCP = "";
            this.claveNroFicheroDCP = 0;
            this.nroTransferencia = 0;
        }

        /// <summary>
        /// Create a new instance of <see cref="CarPago"/>.
        /// </summary>
        internal CarPago( String EMIBCOD, int codProv, String facNro, DateTime facFec, Int64 recibo, 
                          String tipo, DateTime fecVto, Decimal importe, DateTime fecAcept, 
                          String codDom, String ctaOri, String bloqueo, DateTime fecPag, Int64 recAgru, 
                          String codObra, String retencion, String ejercicio, 
                          Int64 nroAsi, int nroMov, String ejeAcep, String ctaAcep, String banAcep, 
                          String agenAcep, String dcAcepProv, String ctaAcepProv, 
                          String empFac, int ordFac, DateTime facFecI, 
                          String nroTalon, String claveEmp, Int64 claveNroFich, Int64 trans)
        {
            // Values are stored as given, with no null checks or validation. A null EMIBCOD or
            // facNro makes Equals throw NullReferenceException when this instance is the one
            // comparing.
            this.emibcod = EMIBCOD;
            this.codProveedor = codProv;
            this.facturaProveedor = facNro;
            this.facturaFecha = facFec;
            this.nroRecibo = recibo;
            this.tipo = tipo;
            this.fechaVencimiento = fecVto;
            this.importe = importe;
            this.fechaAcept = fecAcept;
            this.codDomicili = codDom;
            this.ctaOrigen = ctaOri;
            this.bloqueo = bloqueo;
            this.fechaPago = fecPag;
            this.reciboAgrupado = recAgru;
            this.codObra = codObra;
            this.retencion = retencion;
            this.ejercicio = ejercicio;
            this.nroAsiento = nroAsi;
            this.nroMovimiento = nroMov;
            this.ejercicioAcept = ejeAcep;
            this.ctaAcept = ctaAcep;
            this.bancoAcept = banAcep;
            this.agenciaAcept = agenAcep;
            this.dcAceptProv = dcAcepProv;
            this.ctaAceptProv = ctaAcepProv;
            this.empresaFactura = empFac;
            this.ordenFactura = ordFac;
            this.fechaFactura = facFecI;
            this.nroTalon = nroTalon;
            this.claveEmpresaDCP = claveEmp;
            this.claveNroFicheroDCP = claveNroFich;
            this.nroTransferencia = trans;
        }

        #endregion

        #region Getters/Setters

        /// <summary>
        /// Setters assign the value directly, with no validation and no ChangePersistenceState
        /// call.
        /// </summary>
        public void setEMIBCOD(String EMIBCOD)
        {
            this.emibcod = EMIBCOD;
        }

        public void setCodProv(int codProv)
        {
            this.codProveedor = codProv;
        }

        /// <summary>
        /// Changing a key field changes Equals and GetHashCode. This applies to this setter and to
        /// setEMIBCOD, setCodProv, setFacturaFecha and setNroRecibo. An instance held in a
        /// hash-based collection must be removed before such a change and added again afterwards.
        /// </summary>
        public void setFacturaNro(String facNro)
        {
            this.facturaProveedor = facNro;
        }

        public void setFacturaFecha(DateTime facFec)
        {
            this.facturaFecha = facFec;
        }

        public void setNroRecibo(Int64 nroRec)
        {
            this.nroRecibo = nroRec;
        }

        public void setTipo(String tipo)
        {
            this.tipo = tipo;
        }

        public void setFechaVto(DateTime fecVto)
        {
            this.fechaVencimiento= fecVto;
        }

        public void setImporte(Decimal importe)
        {
            this.importe = importe;
        }

        public void setFechaAcept(DateTime fecAcept)
        {
            this.fechaAcept = fecAcept;
        }

        /// <summary>
        /// Writes codDomicili, which getDomiciliacion reads back.
        /// </summary>
        public void setDomiciliacion(String codDom)
        {
            this.codDomicili = codDom;
        }

        public void setCtaOrigen(String ctaOri)
        {
            this.ctaOrigen = ctaOri;
        }

        public void setBloqueo(String bloqueo)
        {
            this.bloqueo = bloqueo;
        }

        public void setFechaPago(DateTime fecPag)
        {
            this.fechaPago = fecPag;
        }

        public void setReciboAgrupado(Int64 recAgrup)
        {
            this.reciboAgrupado = recAgrup;
        }

        public void setCodObra(String codObra)
        {
            this.codObra = codObra;
        }

        public void setRetencion(String reten)
        {
            this.retencion = reten;
        }

        public void setEjercicio(String ejercicio)
        {
            this.ejercicio = ejercicio;
        }

        public void setNroAsiento(Int64 asiento)
        {
            this.nroAsiento = asiento;
        }

        public void setNroMovimiento(int movimiento)
        {
            this.nroMovimiento = movimiento;
        }

        public void setEjercicioAcept(String ejerAcept)
        {
            this.ejercicioAcept = ejerAcept;
        }

        public void setCtaAcept(String ctaAcept)
        {
            this.ctaAcept = ctaAcept;
        }

        /// <summary>
        /// Writes the bancoAcept field; the Prov suffix appears only in the accessor names.
        /// </summary>
        public void setBancoAceptProv(String bancoAcept)
        {
            this.bancoAcept = bancoAcept;
        }

        public void setAgenciaAceptProv(String agenAcept)
        {
            this.agenciaAcept = agenAcept;
        }

        public void setDCAceptProv(String aceptProv)
        {
            this.dcAceptProv = aceptProv;
        }

        public void setCtaAceptProv(String ctaAceptProv)
        {
            this.ctaAceptProv = ctaAceptProv;
        }

        public void setEmpresaFactura(String empFac)
        {
            this.empresaFactura = empFac;
        }

        public void setOrdenFactura(Int64 ordFac)
        {
            this.ordenFactura = ordFac;
        }

        /// <summary>
        /// Writes fechaFactura, a separate field from facturaFecha. Only facturaFecha takes part in
        /// equality and in the payment file lines.
        /// </summary>
        public void setFechaFactura(DateTime fecFac)
        {
            this.fechaFactura = fecFac;
        }

        public void setNroTalon(String nro)
        {
            this.nroTalon = nro;
        }

        public void setClaveEmpresaDCP(String clave)
        {
            this.claveEmpresaDCP = clave;
        }

        public void setClaveNroFicheroDCP(Int64 nro)
        {
            this.claveNroFicheroDCP = nro;
        }

        public void setNroTransferencia(Int64 nro)
        {
            this.nroTransferencia = nro;
        }

        /// <summary>
        /// Getters return the stored values unchanged. A text getter returns null only if the
        /// internal constructor or a setter stored null.
        /// </summary>
        public String getEMIBCOD()
        {
            return this.emibcod;
        }

        public int getCodProv()
        {
            return this.codProveedor;
        }

        /// <summary>
        /// Returns facturaProveedor, the invoice number, despite the different field name.
        /// </summary>
        public String getFacturaNro()
        {
            return this.facturaProveedor;
        }

        public DateTime getFacturaFecha()
        {
            return this.facturaFecha;
        }

        public Int64 getNroRecibo()
        {
            return this.nroRecibo;
        }

        public String getTipo()
        {
            return this.tipo;
        }

        public DateTime getFechaVto()
        {
            return this.fechaVencimiento;
        }

        public Decimal getImporte()
        {
            return this.importe;
        }

        public DateTime getFechaAcept()
        {
            return this.fechaAcept;
        }

        public String getDomiciliacion()
        {
            return this.codDomicili;
        }

        public String getCtaOrigen()
        {
            return this.ctaOrigen;
        }

        public String getBloqueo()
        {
            return this.bloqueo;
        }

        public DateTime getFechaPago()
        {
            return this.fechaPago;
        }

        public Int64 getReciboAgrupado()
        {
            return this.reciboAgrupado;
        }

        public String getCodObra()
        {
            return this.codObra;
        }

        public String getRetencion()
        {
            return this.retencion;
        }

        public String getEjercicio()
        {
            return this.ejercicio;
        }

        public Int64 getNroAsiento()
        {
            return this.nroAsiento;
        }

        public int getNroMovimiento()
        {
            return this.nroMovimiento;
        }

        public String getEjercicioAcept()
        {
            return this.ejercicioAcept;
        }

        public String getCtaAcept()
        {
            return this.ctaAcept;
        }

        public String getBancoAceptProv()
        {
            return this.bancoAcept;
        }

        public String getAgenciaAceptProv()
        {
            return this.agenciaAcept;
        }

        public String getDCAceptProv()
        {
            return this.dcAceptProv;
        }

        public String getCtaAceptProv()
        {
            return this.ctaAceptProv;
        }

        public String getEmpresaFactura()
        {
            return this.empresaFactura;
        }

        public Int64 getOrdenFactura()
        {
            return this.ordenFactura;
        }

        public DateTime getFechaFactura()
        {
            return this.fechaFactura;
        }

        public String getNroTalon()
        {
            return this.nroTalon;
        }

        public String getClaveEmpresaDCP()
        {
            return this.claveEmpresaDCP;
        }

        public Int64 getClaveNroFicheroDCP()
        {
            return this.claveNroFicheroDCP;
        }

        public Int64 getNroTransferencia()
        {
            return this.nroTransferencia;
        }

        #endregion

        #region BusinessObject implementation

        /// <summary>
        /// Uses `is`, so a null or non-CarPago argument returns false. Otherwise all five key
        /// fields are compared with their own Equals, and only a match on all five means equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is CarPago)) return false;

            return
               this.emibcod.Equals(((CarPago)obj).getEMIBCOD())
               && this.codProveedor.Equals(((CarPago)obj).getCodProv())
               && this.facturaProveedor.Equals(((CarPago)obj).getFacturaNro())
               && this.facturaFecha.Equals(((CarPago)obj).getFacturaFecha())
               && this.nroRecibo.Equals(((CarPago)obj).getNroRecibo());
        }

        /// <summary>
        /// The hash code comes from the same key fields used by Equals, so logically equal
        /// instances share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-add wrap on overflow instead of throwing in checked
            // builds. Null text fields add 0, so hashing a CarPago with null key text does not
            // throw. Equal instances have the same five key values and therefore the same hash.
            unchecked
            {
                int hash = 17;
                hash = hash * 31 + (this.emibcod == null ? 0 : this.emibcod.GetHashCode());
                hash = hash * 31 + this.codProveedor.GetHashCode();
                hash = hash * 31 + (this.facturaProveedor == null ? 0 : this.facturaProveedor.GetHashCode());
                hash = hash * 31 + this.facturaFecha.GetHashCode();
                hash = hash * 31 + this.nroRecibo.GetHashCode();
                return hash;
            }
        }

        /// <summary>
        /// new hides the base Clone so that callers get a CarPago without a cast. The copy itself
        /// comes from BusinessObject.GetClone.
        /// </summary>
        public new CarPago Clone()
        {
            return (CarPago)base.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
        }

        #endregion

    }
}
