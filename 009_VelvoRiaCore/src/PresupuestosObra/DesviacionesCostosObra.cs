/*
 * Carries one row of a cost-deviation view for a works project: a budget item's measured quantity,
 * its planned and actual unit and total costs, executed and pending units, the deviation as an
 * amount and as a percentage, and chapter text. Every property is a plain value with no validation
 * attributes, no change tracking and no Equals or GetHashCode of its own. No figure is computed
 * here; whoever builds the row supplies the deviation, the percentages and the pending units
 * already calculated.
 */
using System.Runtime.Serialization;

namespace VelvoRia.Core.PresupuestosObra
    {
    [DataContract(IsReference = true)]
    public class DesviacionesCostosObra : BusinessObject
        {
		#region Member Variables

        private string capDescCont;
		private string numeroPartida;
		private string epigrafePartida;
		private string uM;
		private decimal medicionProyecto;
		private decimal costoUnitarioPrevisto;
		private decimal totalCostoPrevisto;
        private decimal unidadesEjecutadas;
      	private decimal costoUnitarioReal;
		private decimal totalCostoReal;
		private decimal desviacion;
        private decimal desviacionPorcentaje;
        private decimal unidadEjecutadasPorcentaje;
        private decimal unidadesPendEjecutar;
        private string capitulo;
		
		#endregion

		#region Constructors

        /// <summary>
        /// Blank row: every string is empty and every amount zero.
        /// </summary>
        public DesviacionesCostosObra()
		{
            capDescCont = string.Empty;
		    numeroPartida = string.Empty;
		    epigrafePartida = string.Empty;
		    uM = string.Empty;
		    medicionProyecto = 0;
		    costoUnitarioPrevisto = 0;
		    totalCostoPrevisto = 0;
		    costoUnitarioReal = 0;
		    totalCostoReal = 0;
            unidadesEjecutadas = 0;
            desviacion = 0;
            desviacionPorcentaje = 0;
            unidadEjecutadasPorcentaje = 0;
            unidadesPendEjecutar = 0;
            capitulo = string.Empty;
		}

		/// <summary>
		/// The parameter order differs from the field declaration order, because the real unit and
		/// total costs come before unidadesEjecutadas. A call such as new DesviacionesCostosObra(c,
		/// n, e, u, 10m, 5m, 50m, 6m, 60m, 8m, ...) sets CostoUnitarioReal to 6, TotalCostoReal to
		/// 60 and UnidadesEjecutadas to 8.
		/// </summary>
		public DesviacionesCostosObra(string capDescCont, string numeroPartida, string epigrafePartida, string uM, decimal medicionProyecto, decimal costoUnitarioPrevisto, decimal totalCostoPrevisto, decimal costoUnitarioReal, decimal totalCostoReal, decimal unidadesEjecutadas, decimal desviacion, decimal desviacionPorcentaje, decimal unidadEjecutadasPorcentaje, decimal unidadesPendEjecutar, string capitulo)
		{
            this.capDescCont = capDescCont;
            this.numeroPartida = numeroPartida;
			this.epigrafePartida = epigrafePartida;
			this.uM = uM;
			this.medicionProyecto = medicionProyecto;
			this.costoUnitarioPrevisto = costoUnitarioPrevisto;
			this.totalCostoPrevisto = totalCostoPrevisto;
			this.costoUnitarioReal = costoUnitarioReal;
			this.totalCostoReal = totalCostoReal;
			this.unidadesEjecutadas = unidadesEjecutadas;
			this.desviacion = desviacion;
            this.desviacionPorcentaje = desviacionPorcentaje;
            this.unidadEjecutadasPorcentaje = unidadEjecutadasPorcentaje;
            this.unidadesPendEjecutar = unidadesPendEjecutar;
            this.capitulo = capitulo;
		}

		#endregion

		#region Properties
        /// <summary>
        /// Plain property; like the rest of this class it records no persistence state on change.
        /// </summary>
        public string CapDescCont
        {
            get { return this.capDescCont; }
            set { this.capDescCont = value; }
        }

		public  string NumeroPartida
		{
			get { return this.numeroPartida; }
			set { this.numeroPartida = value; }
		}
		public  string EpigrafePartida
		{
			get { return this.epigrafePartida; }
			set { this.epigrafePartida = value; }
		}
		public  string UM
		{
			get { return this.uM; }
			set { this.uM = value; }
		}
		public  decimal MedicionProyecto
		{
			get { return this.medicionProyecto; }
			set { this.medicionProyecto = value; }
		}
		public  decimal CostoUnitarioPrevisto
		{
			get { return this.costoUnitarioPrevisto; }
			set { this.costoUnitarioPrevisto = value; }
		}
		public  decimal TotalCostoPrevisto
		{
			get { return this.totalCostoPrevisto; }
			set { this.totalCostoPrevisto = value; }
		}
		public  decimal UnidadesEjecutadas
		{
			get { return this.unidadesEjecutadas; }
			set { this.unidadesEjecutadas = value; }
		}
		public  decimal CostoUnitarioReal
		{
			get { return this.costoUnitarioReal; }
			set { this.costoUnitarioReal = value; }
		}
		public  decimal TotalCostoReal
		{
			get { return this.totalCostoReal; }
			set { this.totalCostoReal = value; }
		}
        /// <summary>
        /// Stored as given; nothing here ties it to TotalCostoPrevisto or TotalCostoReal.
        /// </summary>
        public decimal Desviacion
		{
            get { return this.desviacion; }
            set { this.desviacion = value; }
		}
        /// <summary>
        /// Stored as given; the class fixes no scale for the percentage, so 12 and 0.12 are both
        /// accepted unchanged.
        /// </summary>
        public decimal DesviacionPorcentaje
        {
            get { return this.desviacionPorcentaje; }
            set { this.desviacionPorcentaje = value; }
        }
        /// <summary>
        /// Not derived from MedicionProyecto or UnidadesEjecutadas here; the caller's value is kept
        /// as is.
        /// </summary>
        public decimal UnidadesPendEjecutar
        {
            get { return this.unidadesPendEjecutar; }
            set { this.unidadesPendEjecutar = value; }
        }
        public decimal UnidadEjecutadasPorcentaje
        {
            get { return this.unidadEjecutadasPorcentaje; }
            set { this.unidadEjecutadasPorcentaje = value; }
        }
        public string Capitulo
        {
            get { return this.capitulo; }
            set { this.capitulo = value; }
        }		
		#endregion

		#region Methods


		#endregion

        #region Copy

        /// <summary>
        /// Copies through the public properties, which here are plain assignments, so the effect
        /// matches copying the fields; throws InvalidCastException if objBO is another type.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            DesviacionesCostosObra cefdo = (DesviacionesCostosObra)objBO;
            this.NumeroPartida = cefdo.NumeroPartida;
            this.EpigrafePartida = cefdo.EpigrafePartida;
            this.UM = cefdo.UM;
            this.MedicionProyecto = cefdo.MedicionProyecto;
            this.CostoUnitarioPrevisto = cefdo.CostoUnitarioPrevisto;
            this.TotalCostoPrevisto = cefdo.TotalCostoPrevisto;
            this.CostoUnitarioReal = cefdo.CostoUnitarioReal;
            this.TotalCostoReal = cefdo.TotalCostoReal;
            this.UnidadesEjecutadas = cefdo.UnidadesEjecutadas;
            this.Desviacion = cefdo.Desviacion;
            this.DesviacionPorcentaje = cefdo.DesviacionPorcentaje;
            this.UnidadEjecutadasPorcentaje = cefdo.UnidadEjecutadasPorcentaje;
            this.UnidadesPendEjecutar = cefdo.UnidadesPendEjecutar;
            this.Capitulo = cefdo.Capitulo;

        }

        #endregion
    }
}
