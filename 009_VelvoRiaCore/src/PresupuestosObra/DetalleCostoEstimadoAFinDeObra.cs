/*
 * Holds one detail row of the end-of-works cost estimate, the element type of
 * CostoEstimadoAFinDeObra's NodoDetalleCostoEstimadoAFinDeObra container. It repeats the summary's
 * amount columns (contracted, last purchase, estimated and the four extra cost columns) and adds
 * the chapter, the decomposed item, the unit and the quantity figures that the summary does not
 * hold. All properties are plain get/set pairs with no validation or change tracking, and Copy
 * transfers every field directly.
 */
using System;
using VelvoRia.Utils;
using System.Runtime.Serialization;

namespace VelvoRia.Core.PresupuestosObra
    {

    [DataContract(IsReference = true)]
    public class DetalleCostoEstimadoAFinDeObra : BusinessObject
        {
		#region Member Variables

		private string capitulo;
		private string descripcion;
		private string descomp;
		private string descripcionDescomp;
		private DateTime fecha;
		private string uM;
		private decimal cont;
		private decimal previstas;
		private decimal costoPrevisto;
		private decimal unidadesEjecutadas;
		private decimal costoReal;
		private decimal unidadesPorEjecutar;
		private decimal previsto;
		private decimal contratado;
		private decimal ultiCompra;
		private decimal estimado;
        private decimal costoAB;
        private decimal costoAC;
        private decimal costoAD;
        private decimal costoAE;
        #endregion

		#region Constructors


        /// <summary>
        /// Fecha defaults to DateUtil.MinValue and every amount to zero, so a newly created row
        /// holds zero in each amount column.
        /// </summary>
        public DetalleCostoEstimadoAFinDeObra()
		{
            capitulo = string.Empty;
		    descripcion = string.Empty;
		    descomp = string.Empty;
		    descripcionDescomp = string.Empty;
		    uM = string.Empty;
		    fecha = DateUtil.MinValue;
		    cont = 0;
		    previstas = 0;
		    costoPrevisto = 0;
		    unidadesEjecutadas = 0;
		    costoReal= 0;
		    unidadesPorEjecutar = 0;
		    previsto = 0;
		    contratado = 0;
		    ultiCompra = 0;
		    estimado = 0;
            costoAB = 0;
            costoAC = 0;
            costoAD = 0;
            costoAE = 0;
		}

		/// <summary>
		/// Twenty positional arguments, in the same order as the fields are declared. Adjacent
		/// decimals compile in any order, so named arguments make a call easier to check against
		/// this list.
		/// </summary>
		public DetalleCostoEstimadoAFinDeObra(string capitulo, string descripcion, string descomp, string descripcionDescomp, DateTime fecha, string uM, decimal cont, decimal previstas, decimal costoPrevisto, decimal unidadesEjecutadas, decimal costoReal, decimal unidadesPorEjecutar, decimal previsto, decimal contratado, decimal ultiCompra, decimal estimado, decimal costoAB, decimal costoAC, decimal costoAD, decimal costoAE)
		{
            this.capitulo = capitulo;
			this.descripcion = descripcion;
			this.descomp = descomp;
			this.descripcionDescomp = descripcionDescomp;
			this.fecha= fecha;
			this.uM = uM;
			this.cont = cont;
			this.previstas = previstas;
			this.costoPrevisto = costoPrevisto;
			this.unidadesEjecutadas = unidadesEjecutadas;
			this.costoReal = costoReal;
			this.unidadesPorEjecutar = unidadesPorEjecutar;
			this.previsto = previsto;
			this.contratado = contratado;
			this.ultiCompra = ultiCompra;
			this.estimado= estimado;
			this.costoAB = costoAB;
			this.costoAC = costoAC;
			this.costoAD = costoAD;
			this.costoAE = costoAE;
		}

		#endregion

		#region Properties
        public string Capitulo
		{
			get { return this.capitulo; }
			set { this.capitulo = value; }
		}

		public  string Descripcion
		{
			get { return this.descripcion; }
			set { this.descripcion = value; }
		}
		public  string Descomp
		{
			get { return this.descomp; }
			set { this.descomp= value; }
		}
		public string DescripcionDescomp
		{
            get { return this.descripcionDescomp; }
            set { this.descripcionDescomp = value; }
		}
		public  DateTime Fecha
		{
			get { return this.fecha; }
			set { this.fecha = value; }
		}
		public  string UM
		{
			get { return this.uM; }
			set { this.uM = value; }
		}
		public  decimal Cont
		{
			get { return this.cont; }
			set { this.cont= value; }
		}
		/// <summary>
		/// Previstas and Previsto are separate fields, and neither is derived from the other in
		/// this class.
		/// </summary>
		public  decimal Previstas
		{
			get { return this.previstas; }
			set { this.previstas = value; }
		}
		public  decimal CostoPrevisto
		{
			get { return this.costoPrevisto; }
			set { this.costoPrevisto= value; }
		}
		public  decimal UnidadesEjecutadas
		{
			get { return this.unidadesEjecutadas; }
			set { this.unidadesEjecutadas= value; }
		}
		public  decimal CostoReal
		{
			get { return this.costoReal; }
			set { this.costoReal = value; }
		}
        /// <summary>
        /// Kept as supplied; nothing here keeps it equal to Previstas minus UnidadesEjecutadas.
        /// </summary>
        public  decimal UnidadesPorEjecutar
		{
            get { return this.unidadesPorEjecutar; }
            set { this.unidadesPorEjecutar = value; }
		}
        public decimal Previsto
		{
            get { return this.previsto; }
            set { this.previsto= value; }
		}
        public decimal Contratado
		{
            get { return this.contratado; }
            set { this.contratado = value; }
		}
        public decimal UltiCompra
        {
            get { return this.ultiCompra; }
            set { this.ultiCompra = value; }
        }
        /// <summary>
        /// Stored as supplied; this class applies no formula over Contratado, UltiCompra or the
        /// cost columns.
        /// </summary>
        public decimal Estimado
        {
            get { return this.estimado; }
            set { this.estimado = value; }
        }
        /// <summary>
        /// CostoAB through CostoAE match the four same-named columns of the summary object, but
        /// nothing here adds them up or links them.
        /// </summary>
        public decimal CostoAB
        {
            get { return this.costoAB; }
            set { this.costoAB = value; }
        }
        public decimal CostoAC
        {
            get { return this.costoAC; }
            set { this.costoAC = value; }
        }
        public decimal CostoAD
        {
            get { return this.costoAD; }
            set { this.costoAD = value; }
        }
        public decimal CostoAE
        {
            get { return this.costoAE; }
            set { this.costoAE = value; }
        }	
		#endregion

		#region Methods


		#endregion

        #region Copy

        /// <summary>
        /// Copies all twenty values straight into the backing fields, which with plain properties
        /// is equivalent to using the setters. Throws InvalidCastException when objBO is of another
        /// type.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            DetalleCostoEstimadoAFinDeObra cefdo = (DetalleCostoEstimadoAFinDeObra)objBO;
            this.capitulo = cefdo.capitulo;
            this.descripcion = cefdo.descripcion;
            this.descomp = cefdo.descomp;
            this.descripcionDescomp = cefdo.descripcionDescomp;
            this.fecha = cefdo.fecha;
            this.uM = cefdo.uM;
            this.cont = cefdo.cont;
            this.previstas = cefdo.previstas;
            this.costoPrevisto = cefdo.costoPrevisto;
            this.unidadesEjecutadas = cefdo.unidadesEjecutadas;
            this.costoReal = cefdo.costoReal;
            this.unidadesPorEjecutar = cefdo.unidadesPorEjecutar;
            this.previsto = cefdo.previsto;
            this.contratado = cefdo.contratado;
            this.ultiCompra = cefdo.ultiCompra;
            this.estimado= cefdo.estimado;
            this.costoAB = cefdo.costoAB;
            this.costoAC = cefdo.costoAC;
            this.costoAD = cefdo.costoAD;
            this.costoAE = cefdo.costoAE;
        }

        #endregion

    }

}
