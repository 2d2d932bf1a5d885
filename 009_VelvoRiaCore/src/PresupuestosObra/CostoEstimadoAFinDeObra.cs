/*
 * Holds a cost summary for one works project at a measurement date: planned, actual, pending,
 * contracted, last-purchase and estimated amounts, four further cost columns, and a container of
 * DetalleCostoEstimadoAFinDeObra rows. Unlike the key-tracked objects, its properties are plain
 * get/set pairs that never call ChangePersistenceState or set IsKeyChanged, and it defines no
 * Equals or GetHashCode of its own. Both constructors create an empty detail container, so
 * NodoDetalleCostoEstimadoAFinDeObra is non-null until a caller replaces it.
 */
using System;
using VelvoRia.Utils;
using System.Runtime.Serialization;

namespace VelvoRia.Core.PresupuestosObra
    {

    [DataContract(IsReference = true)]
    public class CostoEstimadoAFinDeObra : BusinessObject
        {
		#region Member Variables

		private string obra;
		private string descripcion;
		private DateTime fechaMedicion;
		private decimal costoPrevisto;
		private decimal costoReal;
		private decimal pendiente;
		private decimal contratado;
		private decimal ultimaCompra;
        private decimal estimado;
        private decimal costoAB;
        private decimal costoAC;
        private decimal costoAD;
        private decimal costoAE;
        /// <summary>
        /// Child rows for this summary; both constructors start it empty.
        /// </summary>
        private BusinessContainer<DetalleCostoEstimadoAFinDeObra> nodoDetalleCostoEstimadoAFinDeObra;		
		#endregion

		#region Constructors


        /// <summary>
        /// The date starts at DateUtil.MinValue and every amount at zero, giving a blank record for
        /// a caller to fill through the setters.
        /// </summary>
        public CostoEstimadoAFinDeObra()
		{
		    obra = string.Empty;
		    descripcion = string.Empty;
		    fechaMedicion = DateUtil.MinValue;
		    costoPrevisto = 0;
		    costoReal = 0;
		    pendiente = 0;
		    contratado = 0;
		    ultimaCompra = 0;
            estimado = 0;
            costoAB = 0;
            costoAC = 0;
            costoAD = 0;
            costoAE = 0;
            nodoDetalleCostoEstimadoAFinDeObra = new BusinessContainer<DetalleCostoEstimadoAFinDeObra>();
		}

		/// <summary>
		/// Internal, so only code in the same assembly can build a fully populated instance; the
		/// detail container still starts empty and has to be filled separately.
		/// </summary>
		internal CostoEstimadoAFinDeObra(string obra, string descripcion, DateTime fechaMedicion, decimal costoPrevisto, decimal costoReal, decimal pendiente, decimal contratado, decimal ultimaCompra, decimal estimado, decimal costoAB, decimal costoAC, decimal costoAD, decimal costoAE)
		{
			this.obra = obra;
			this.descripcion = descripcion;
			this.fechaMedicion = fechaMedicion;
			this.costoPrevisto = costoPrevisto;
			this.costoReal = costoReal;
			this.pendiente = pendiente;
			this.contratado = contratado;
			this.ultimaCompra = ultimaCompra;
			this.estimado = estimado;
			this.costoAB = costoAB;
			this.costoAC = costoAC;
			this.costoAD = costoAD;
			this.costoAE = costoAE;
            this.nodoDetalleCostoEstimadoAFinDeObra = new BusinessContainer<DetalleCostoEstimadoAFinDeObra>();
		}

		#endregion

		#region Properties

		public  string Obra
		{
			get { return this.obra; }
			// Plain assignment with no change tracking: edits to this object are not recorded as
			// Modified.
			set { this.obra = value; }
		}
		public  string Descripcion
		{
			get { return this.descripcion; }
			set { this.descripcion = value; }
		}
		public  DateTime FechaMedicion
		{
			get { return this.fechaMedicion; }
			set { this.fechaMedicion = value; }
		}
		public  decimal CostoPrevisto
		{
			get { return this.costoPrevisto; }
			set { this.costoPrevisto = value; }
		}
		public  decimal CostoReal
		{
			get { return this.costoReal; }
			set { this.costoReal = value; }
		}
		public  decimal Pendiente
		{
			get { return this.pendiente; }
			set { this.pendiente = value; }
		}
		public  decimal Contratado
		{
			get { return this.contratado; }
			set { this.contratado = value; }
		}
		public  decimal UltimaCompra
		{
			get { return this.ultimaCompra; }
			set { this.ultimaCompra = value; }
		}
        public  decimal Estimado
		{
            get { return this.estimado; }
            set { this.estimado = value; }
		}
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
        /// <summary>
        /// The setter swaps the whole container, so a reference a caller kept to the old one no
        /// longer reaches this object's details.
        /// </summary>
        public BusinessContainer<DetalleCostoEstimadoAFinDeObra> NodoDetalleCostoEstimadoAFinDeObra
        {
            get { return this.nodoDetalleCostoEstimadoAFinDeObra; }
            set { this.nodoDetalleCostoEstimadoAFinDeObra = value; }
        }		
		#endregion

		#region Methods


		#endregion

        #region Copy

        /// <summary>
        /// Writes every scalar value straight into the backing fields, bypassing the setters;
        /// throws InvalidCastException if objBO is not a CostoEstimadoAFinDeObra.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            CostoEstimadoAFinDeObra cefdo = (CostoEstimadoAFinDeObra)objBO;
            this.obra = cefdo.obra;
            this.descripcion = cefdo.descripcion;
            this.fechaMedicion = cefdo.fechaMedicion;
            this.costoPrevisto = cefdo.costoPrevisto;
            this.costoReal = cefdo.costoReal;
            this.pendiente = cefdo.pendiente;
            this.contratado = cefdo.contratado;
            this.ultimaCompra = cefdo.ultimaCompra;
            this.estimado= cefdo.estimado;
            this.costoAB = cefdo.costoAB;
            this.costoAC = cefdo.costoAC;
            this.costoAD = cefdo.costoAD;
            this.costoAE = cefdo.costoAE;
        }

        #endregion

    }

}
