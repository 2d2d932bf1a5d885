/*
 * Holds the cost indicators of one naturaleza code within a project: planned, actual, deviation
 * and incidencia values for Origen and for Periodo, plus the total planned cost and its
 * incidencia. Every figure is a plain stored value, and no field is derived from another, so the
 * code that fills the node sets each one. Copy takes the ten amounts from another node but not its
 * naturaleza code.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

using EvilAttributes;

namespace VelvoRia.Core.PresupuestosObra.Informes
{
    /// <summary>
    /// Uses the same contract settings as NodoIndicadoresProyecto, so both types serialize under
    /// the "Core" namespace when this one is nested in that one's container.
    /// </summary>
    [DataContractAttribute(IsReference = true, Namespace = "Core")]
    public class NodoIndicadoresProyectoNaturaleza : BusinessObject 
    {
        #region Campos

        /// <summary>
        /// A three-character code that its attributes mark as required with a length limit of 3;
        /// the setter stores any string.
        /// </summary>
        private string naturaleza;
        
        private decimal costePrevistoOrigen;
        private decimal costeRealOrigen;
        private decimal desviacionCosteOrigen;
        /// <summary>
        /// Each incidencia value sits beside the figure it belongs to, but nothing here computes it
        /// from the totals.
        /// </summary>
        private decimal incidenciaCosteRealOrigen;

        private decimal costePrevistoPeriodo;
        private decimal costeRealPeriodo;
        private decimal desviacionCostePeriodo;
        private decimal incidenciaCosteRealPeriodo;

        /// <summary>
        /// The project-level planned total for this naturaleza and its incidencia, stored apart
        /// from the Origen and Periodo groups.
        /// </summary>
        private decimal totalCostePrevisto;
        private decimal incidenciaTotalCostePrevisto;

       
     
        #endregion

        #region Constructores

        /// <summary>
        /// Starts with an empty code and all ten amounts at zero.
        /// </summary>
        public NodoIndicadoresProyectoNaturaleza()
        {
            naturaleza = string.Empty;

            costePrevistoOrigen = (decimal)0.0;
            costeRealOrigen = (decimal)0.0;
            desviacionCosteOrigen = (decimal)0.0;
            incidenciaCosteRealOrigen = (decimal)0.0;

            costePrevistoPeriodo = (decimal)0.0;
            costeRealPeriodo = (decimal)0.0;
            desviacionCostePeriodo = (decimal)0.0;
            incidenciaCosteRealPeriodo = (decimal)0.0;

            totalCostePrevisto = (decimal)0.0;
            incidenciaTotalCostePrevisto = (decimal)0.0;
   
        }

       
        #endregion

        #region Propiedades

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        [DataMember]
        public string Naturaleza
        {
            get { return naturaleza; }
            set { naturaleza = value; }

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

        [DataMember]
        public decimal DesviacionCosteOrigen
        {
            get { return desviacionCosteOrigen; }
            set { desviacionCosteOrigen = value; }
        }

        [DataMember]
        public decimal IncidenciaCosteRealOrigen
        {
            get { return incidenciaCosteRealOrigen; }
            set { incidenciaCosteRealOrigen = value; }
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

        [DataMember]
        public decimal DesviacionCostePeriodo
        {
            get { return desviacionCostePeriodo; }
            set { desviacionCostePeriodo = value; }
        }

        [DataMember]
        public decimal IncidenciaCosteRealPeriodo
        {
            get { return incidenciaCosteRealPeriodo; }
            set { incidenciaCosteRealPeriodo = value; }
        }

        [DataMember]
        public decimal TotalCostePrevisto
        {
            get { return totalCostePrevisto; }
            set { totalCostePrevisto = value; }
        }

        [DataMember]
        public decimal IncidenciaTotalCostePrevisto
        {
            get { return incidenciaTotalCostePrevisto; }
            set { incidenciaTotalCostePrevisto = value; }
        }

        #endregion

        #region Metodos Protegidos

        /// <summary>
        /// Casts objBO to this type, so another type throws InvalidCastException. Because
        /// naturaleza is not assigned, the receiving node keeps its own code while taking the
        /// source's amounts.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            NodoIndicadoresProyectoNaturaleza o = (NodoIndicadoresProyectoNaturaleza)objBO;

            this.costePrevistoOrigen = o.CostePrevistoOrigen;
            this.costeRealOrigen = o.CosteRealOrigen;
            this.desviacionCosteOrigen = o.DesviacionCosteOrigen;
            this.incidenciaCosteRealOrigen = o.IncidenciaCosteRealOrigen;

            this.costePrevistoPeriodo = o.CostePrevistoPeriodo;
            this.costeRealPeriodo = o.CosteRealPeriodo;
            this.desviacionCostePeriodo = o.DesviacionCostePeriodo;
            this.incidenciaCosteRealPeriodo = o.IncidenciaCosteRealPeriodo;

            this.totalCostePrevisto = o.TotalCostePrevisto;
            this.incidenciaTotalCostePrevisto = o.IncidenciaTotalCostePrevisto;

        }
       

        #endregion
    }  
   
}
