using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using VelvoRia.Utils;
using EvilAttributes;
using VelvoRia.Core.Comunes;

namespace VelvoRia.Core.PresupuestosObra.Informes
{
    #region Proxy
    /// <summary>
    /// Contract name and namespace are fixed, so the client mapping depends on
    /// "NodoDatosGraficosProyecto" in "Core".
    /// </summary>
    [DataContract(Name = "NodoDatosGraficosProyecto", Namespace="Core", IsReference = true)]
    public class NodoDatosGraficosProyecto : BusinessObject
    {
        #region Constructor
        ///<summary>
        ///Constructor por defecto de la Clase Nodo.
        ///</summary>
        public NodoDatosGraficosProyecto()
        {
            this.idProyecto = string.Empty;
            this.codigoProyecto = string.Empty;
            this.codigoPresupuesto = string.Empty;
            this.monedaProyecto = string.Empty;
            // Year 1 stands for an unset cut-off date.
            this.fechaHasta = new DateTime(1, 1, 1, 0, 0, 0);
            this.nodosGraficoVentaCostoResultado = new BusinessContainer<NodoDatosGraficoDosDimensiones>();
            // Default ratio of production to certification is 0 until filled in.
            this.indiceProduccionSobreCertificacion = 0;
            this.nodosGraficoEjecutadoVsPrevisto = new BusinessContainer<NodoDatosGraficoDosDimensiones>();
            this.nodosGraficoComparativoIncidenciaCostoRealNaturaleza = new BusinessContainer<NodoDatosGraficoDosDimensiones>();
            this.nodosGraficoDesviacionesCostoPorNaturaleza = new BusinessContainer<NodoDatosGraficoDosDimensiones>();
        }
        #endregion

        #region Propiedades
        ///<summary>
        ///Gets or sets Name de la Propiedad "IdProyecto"
        ///</summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        public String IdProyecto
        {
            get { return this.idProyecto; }
            // ValidateMaxLength(5) matches the ObrCod limit on the planning objects. The setter
            // does no tracking.
            set { this.idProyecto = value; }
        }

        ///<summary>
        ///Gets or sets Name de la Propiedad "CodigoProyecto"
        ///</summary>
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        public String CodigoProyecto
        {
            get { return this.codigoProyecto; }
            set { this.codigoProyecto = value; }
        }

        ///<summary>
        ///Gets or sets Name de la Propiedad "CodigoPresupeusto"
        ///</summary>
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        public String CodigoPresupuesto
        {
            get { return this.codigoPresupuesto; }
            set { this.codigoPresupuesto = value; }
        }
        
        ///<summary>
        ///Gets or sets descripcion de moneda del proyecto
        ///</summary>
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        public String MonedaProyecto
        {
            get { return this.monedaProyecto; }
            set { this.monedaProyecto = value; }
        }

        ///<summary>
        ///Gets or sets Name de la Propiedad "FechaHasta"
        ///</summary>
        [DataMember]
        public DateTime FechaHasta
        {
            get { return this.fechaHasta; }
            set { this.fechaHasta = value; }
        }
                
        ///<summary>
        ///Gets or sets proxys de nodos de datos de graficos de dos dimensiones de venta costo resultado para un proyecto			
        ///</summary>
        [DataMember]
        public BusinessContainer<NodoDatosGraficoDosDimensiones> NodosGraficoVentaCostoResultado
        {
            get { return this.nodosGraficoVentaCostoResultado; }
            set { this.nodosGraficoVentaCostoResultado = value; }
        }

        ///<summary>
        ///Gets or sets indice de produccion de obra sobre certificacion de venta por avance de obra
        ///</summary>
        [DataMember]
        public decimal IndiceProduccionSobreCertificacion
        {
            get { return this.indiceProduccionSobreCertificacion; }
            set { this.indiceProduccionSobreCertificacion = value; }
        }

        ///<summary>
        ///Gets or sets proxys de nodos de datos de graficos de dos dimensiones de ejecutado vs previsto para un proyecto			
        ///</summary>
        [DataMember]
        public BusinessContainer<NodoDatosGraficoDosDimensiones> NodosGraficoEjecutadoVsPrevisto
        {
            get { return this.nodosGraficoEjecutadoVsPrevisto; }
            set { this.nodosGraficoEjecutadoVsPrevisto = value; }
        }

        ///<summary>
        ///Gets or sets proxys de nodos de datos de graficos de dos dimensiones de comparativo de Incidencia por naturaleza Costo Real para un proyecto			
        ///</summary>
        [DataMember]
        public BusinessContainer<NodoDatosGraficoDosDimensiones> NodosGraficoComparativoIncidenciaCostoRealNaturaleza
        {
            get { return this.nodosGraficoComparativoIncidenciaCostoRealNaturaleza; }
            set { this.nodosGraficoComparativoIncidenciaCostoRealNaturaleza = value; }
        }

        ///<summary>
        ///Gets or sets proxys de nodos de datos de graficos de dos dimensiones de desviaciones de costo por naturaleza Costo Previsto VS Costo Real para un proyecto			
        ///</summary>
        [DataMember]
        public BusinessContainer<NodoDatosGraficoDosDimensiones> NodosGraficoDesviacionesCostoPorNaturaleza
        {
            get { return this.nodosGraficoDesviacionesCostoPorNaturaleza; }
            set { this.nodosGraficoDesviacionesCostoPorNaturaleza = value; }
        }

        #endregion


        #region Methods
        /// <summary>
        /// Chart containers are copied by reference, so both objects then share the same
        /// collections and an edit through one shows in the other.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            NodoDatosGraficosProyecto obj2Copy = (NodoDatosGraficosProyecto)objBO;
            this.idProyecto = obj2Copy.IdProyecto;
            this.codigoProyecto = obj2Copy.CodigoProyecto;
            this.codigoPresupuesto = obj2Copy.CodigoPresupuesto;
            this.monedaProyecto = obj2Copy.MonedaProyecto;
            // Reads the field directly while the other lines read properties. Both give the same
            // value because the getter has no logic.
            this.fechaHasta = obj2Copy.fechaHasta;
            this.nodosGraficoVentaCostoResultado = obj2Copy.NodosGraficoVentaCostoResultado;
            this.indiceProduccionSobreCertificacion = obj2Copy.IndiceProduccionSobreCertificacion;
            this.nodosGraficoEjecutadoVsPrevisto = obj2Copy.NodosGraficoEjecutadoVsPrevisto;
            this.nodosGraficoComparativoIncidenciaCostoRealNaturaleza = obj2Copy.NodosGraficoComparativoIncidenciaCostoRealNaturaleza;
            this.nodosGraficoDesviacionesCostoPorNaturaleza = obj2Copy.NodosGraficoDesviacionesCostoPorNaturaleza;
        }
        #endregion
        #region Variables miembros

        private String idProyecto;
        private String codigoProyecto;
        private String codigoPresupuesto;
        private String monedaProyecto;
        private DateTime fechaHasta;
        private BusinessContainer<NodoDatosGraficoDosDimensiones> nodosGraficoVentaCostoResultado;
        private decimal indiceProduccionSobreCertificacion;
        private BusinessContainer<NodoDatosGraficoDosDimensiones> nodosGraficoEjecutadoVsPrevisto;
        private BusinessContainer<NodoDatosGraficoDosDimensiones> nodosGraficoComparativoIncidenciaCostoRealNaturaleza;
        private BusinessContainer<NodoDatosGraficoDosDimensiones> nodosGraficoDesviacionesCostoPorNaturaleza;


        #endregion
    }
    #endregion


}
