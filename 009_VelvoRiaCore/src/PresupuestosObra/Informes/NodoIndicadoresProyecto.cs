/*
 * Carries the headline indicators of one project for a date range: identifying codes, currency,
 * total planned cost and sale, and planned, actual and deviation values for cost and for
 * certification, each given for Origen and for Periodo. Unlike the cost analysis node, every
 * deviation here is a plain stored value, so whoever fills the node must compute and set it. A
 * container of NodoIndicadoresProyectoNaturaleza nodes holds the cost figures broken down per
 * naturaleza code. Copy transfers every field from another instance, and it assigns the source's
 * container to this node.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

using EvilAttributes;

namespace VelvoRia.Core.PresupuestosObra.Informes
{
    /// <summary>
    /// IsReference keeps object identity when serialized. Namespace fixes the contract namespace to
    /// "Core", and a receiving side must use the same namespace for the members to bind.
    /// </summary>
    [DataContractAttribute(IsReference = true, Namespace = "Core")]
    public class NodoIndicadoresProyecto : BusinessObject
    {
        #region Campos

        /// <summary>
        /// idProyecto is limited to 5 characters by its validation attribute, while the other codes
        /// carry only a required rule.
        /// </summary>
        private string idProyecto;
        private string codigoProyecto;
        private string descripcionProyecto;
        private string codigoPresupuestoACosto;
        private string codigoPresupuestoAVenta;
        private string monedaProyecto;
        private DateTime fechaDesde;
        private DateTime fechaHasta;       

        /// <summary>
        /// Whole-project totals, kept apart from the Origen and Periodo groups below.
        /// </summary>
        private decimal totalCostePrevisto;
        private decimal totalVentaPrevista;

        /// <summary>
        /// Four groups of three values: planned, actual and deviation, for cost and for
        /// certification, each for Origen and for Periodo. Nothing in this class derives a
        /// deviation from the other two values in its group.
        /// </summary>
        private decimal costePrevistoOrigen;
        private decimal costeRealOrigen;
        private decimal desviacionCosteOrigen;

        private decimal costePrevistoPeriodo;
        private decimal costeRealPeriodo;
        private decimal desviacionCostePeriodo;

        private decimal certificacionPrevistaOrigen;
        private decimal certificacionRealOrigen;
        private decimal desviacionCertificacionOrigen;

        private decimal certificacionPrevistaPeriodo;
        private decimal certificacionRealPeriodo;
        private decimal desviacionCertificacionPeriodo;

        /// <summary>
        /// Per-naturaleza breakdown, created empty in the constructor so a new node already has a
        /// container to add to.
        /// </summary>
        private BusinessContainer<NodoIndicadoresProyectoNaturaleza> nodosIndicadoresNaturaleza;
      
        #endregion

        #region Constructores

        /// <summary>
        /// Every string starts empty, every amount at zero and both dates at DateTime.MinValue. The
        /// data contract serializer does not run this constructor, so a deserialized node gets its
        /// values from its members alone.
        /// </summary>
        public NodoIndicadoresProyecto()
        {
            idProyecto = string.Empty;
            codigoProyecto = string.Empty;
            descripcionProyecto = string.Empty;
            codigoPresupuestoACosto = string.Empty;
            codigoPresupuestoAVenta = string.Empty;
            monedaProyecto = string.Empty;
            fechaDesde = new DateTime();
            fechaHasta = new DateTime();

            totalCostePrevisto = (decimal)0.0;
            totalVentaPrevista = (decimal)0.0;

            costePrevistoOrigen = (decimal)0.0;
            costeRealOrigen = (decimal)0.0;
            desviacionCosteOrigen = (decimal)0.0;

            costePrevistoPeriodo = (decimal)0.0;
            costeRealPeriodo = (decimal)0.0;
            desviacionCostePeriodo = (decimal)0.0;

            certificacionPrevistaOrigen = (decimal)0.0;
            certificacionRealOrigen = (decimal)0.0;
            desviacionCertificacionOrigen = (decimal)0.0;

            certificacionPrevistaPeriodo = (decimal)0.0;
            certificacionRealPeriodo = (decimal)0.0;
            desviacionCertificacionPeriodo = (decimal)0.0;
            
            nodosIndicadoresNaturaleza = new BusinessContainer<NodoIndicadoresProyectoNaturaleza>();
        }

       

        #endregion

        #region Propiedades

        /// <summary>
        /// The attributes attach rules with their messages, but the setter itself stores any value,
        /// including null or a longer string. The rules take effect only where something reads
        /// these attributes.
        /// </summary>
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string IdProyecto
        {
            get { return idProyecto; }
            set{ idProyecto = value;}
        }

        /// <summary>
        /// Required but with no length limit, unlike IdProyecto.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [DataMember]
        public string CodigoProyecto
        {
            get { return codigoProyecto; }
            set { codigoProyecto = value; }

        }

        [ValidateRequired("Campo obligatorio.")]
        [DataMember]
        public string DescripcionProyecto
        {
            get { return descripcionProyecto; }
            set { descripcionProyecto = value; }

        }

        /// <summary>
        /// The cost-side and sale-side budget codes are both required, and the node holds them only
        /// as text.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [DataMember]
        public string CodigoPresupuestoACosto
        {
            get { return codigoPresupuestoACosto; }
            set { codigoPresupuestoACosto = value; }

        }

        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        public string CodigoPresupuestoAVenta
        {
            get { return codigoPresupuestoAVenta; }
            set { codigoPresupuestoAVenta = value; }

        }

        [ValidateRequired("Campo obligatorio.")]
        [DataMember]
        public string MonedaProyecto
        {
            get { return monedaProyecto; }
            set { monedaProyecto = value; }

        }

        /// <summary>
        /// The range is stored as given; nothing checks that FechaDesde comes before FechaHasta.
        /// </summary>
        [DataMember]
        public DateTime FechaDesde
        {
            get { return fechaDesde; }
            set { fechaDesde = value; }
        }

        [DataMember]
        public DateTime FechaHasta
        {
            get { return fechaHasta; }
            set { fechaHasta = value; }
        }

        [DataMember]
        public decimal TotalCostePrevisto
        {
            get { return totalCostePrevisto; }
            set { totalCostePrevisto = value; }

        }
        
        [DataMember]
        public decimal TotalVentaPrevista
        {
            get { return totalVentaPrevista; }
            set { totalVentaPrevista = value; }

        }

        [DataMember]
        public decimal CostePrevistoOrigen
        {
            get { return costePrevistoOrigen; }
            set { costePrevistoOrigen = value; }
        }

        [DataMember]
        public decimal CosteRealOrigen
        {
            get { return costeRealOrigen; }
            set { costeRealOrigen = value; }
        }

        /// <summary>
        /// Stored independently: setting CostePrevistoOrigen or CosteRealOrigen does not update it,
        /// so with 1000 planned and 1100 actual the caller must store the difference here.
        /// </summary>
        [DataMember]
        public decimal DesviacionCosteOrigen
        {
            get { return desviacionCosteOrigen; }
            set { desviacionCosteOrigen = value; }
        }

        [DataMember]
        public decimal CostePrevistoPeriodo
        {
            get { return costePrevistoPeriodo; }
            set { costePrevistoPeriodo = value; }
        }

        [DataMember]
        public decimal CosteRealPeriodo
        {
            get { return costeRealPeriodo; }
            set { costeRealPeriodo = value; }
        }

        /// <summary>
        /// Like the Origen deviation, only the caller writes this value.
        /// </summary>
        [DataMember]
        public decimal DesviacionCostePeriodo
        {
            get { return desviacionCostePeriodo; }
            set { desviacionCostePeriodo = value; }
        }

        [DataMember]
        public decimal CertificacionPrevistaOrigen
        {
            get { return certificacionPrevistaOrigen; }
            set { certificacionPrevistaOrigen = value; }
        }

        [DataMember]
        public decimal CertificacionRealOrigen
        {
            get { return certificacionRealOrigen; }
            set { certificacionRealOrigen = value; }
        }

        /// <summary>
        /// The certification deviation is also a plain stored value that no other setter updates.
        /// </summary>
        [DataMember]
        public decimal DesviacionCertificacionOrigen
        {
            get { return desviacionCertificacionOrigen; }
            set { desviacionCertificacionOrigen = value; }
        }

        [DataMember]
        public decimal CertificacionPrevistaPeriodo
        {
            get { return certificacionPrevistaPeriodo; }
            set { certificacionPrevistaPeriodo = value; }
        }

        [DataMember]
        public decimal CertificacionRealPeriodo
        {
            get { return certificacionRealPeriodo; }
            set { certificacionRealPeriodo = value; }
        }

        [DataMember]
        public decimal DesviacionCertificacionPeriodo
        {
            get { return desviacionCertificacionPeriodo; }
            set { desviacionCertificacionPeriodo = value; }
        }

        /// <summary>
        /// The setter replaces the whole container and keeps any reference passed in, including
        /// null.
        /// </summary>
        [DataMember]
        public BusinessContainer<NodoIndicadoresProyectoNaturaleza> NodosIndicadoresNaturaleza
        {
            get { return nodosIndicadoresNaturaleza; }
            set { nodosIndicadoresNaturaleza= value; }
        }

        #endregion

        #region Metodos Protegidos

        /// <summary>
        /// Casts objBO, so a different BusinessObject type throws InvalidCastException and null
        /// throws NullReferenceException on the first read. Values are read through the getters,
        /// which return the fields unchanged, so the result is the same as copying field by field.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            NodoIndicadoresProyecto o = (NodoIndicadoresProyecto)objBO;
            this.idProyecto = o.IdProyecto;
            this.codigoProyecto = o.CodigoProyecto;
            this.descripcionProyecto = o.DescripcionProyecto;
            this.codigoPresupuestoACosto = o.CodigoPresupuestoACosto;
            this.codigoPresupuestoAVenta = o.CodigoPresupuestoAVenta;
            this.monedaProyecto = o.MonedaProyecto;
            this.fechaDesde = o.FechaDesde;
            // Reads the field rather than the getter, which gives the same value.
            this.fechaHasta = o.fechaHasta;

            this.totalCostePrevisto = o.TotalCostePrevisto;
            this.totalVentaPrevista = o.TotalVentaPrevista;

            this.costePrevistoOrigen = o.CostePrevistoOrigen;
            this.costeRealOrigen = o.CosteRealOrigen;
            this.desviacionCosteOrigen = o.DesviacionCosteOrigen;

            this.costePrevistoPeriodo = o.CostePrevistoPeriodo;
            this.costeRealPeriodo = o.CosteRealPeriodo;
            this.desviacionCostePeriodo = o.DesviacionCostePeriodo;
            
            this.certificacionPrevistaOrigen = o.CertificacionPrevistaOrigen;
            this.certificacionRealOrigen = o.CertificacionRealOrigen ;
            this.desviacionCertificacionOrigen = o.DesviacionCertificacionOrigen;

            this.certificacionPrevistaPeriodo = o.CertificacionPrevistaPeriodo;
            this.certificacionRealPeriodo = o.CertificacionRealPeriodo;
            this.desviacionCertificacionPeriodo = o.DesviacionCertificacionPeriodo;
            
            // Assigns the source's container object rather than building a new one or copying its
            // nodes one by one.
            this.nodosIndicadoresNaturaleza = o.NodosIndicadoresNaturaleza;
        }
       

        #endregion
    }
}
