/*
 * Holds one line of a certification progress report as a flat data record, with text fields that
 * identify the line and decimal fields for the contract figures and for the previous, current,
 * origin and to-execute stages. Callers fill it through the 20-argument constructor or the setters
 * and read it back through the properties. Copy overwrites every field from another instance. No
 * method reads one field to compute another, so the class keeps no arithmetic rules between the
 * numbers.
 */
using System.Runtime.Serialization;

namespace VelvoRia.Core.PresupuestosObra
{
	/// <summary>
	/// IsReference = true makes the data contract serializer write each instance once and refer
	/// back to it on repeat, so shared references survive a serialize and deserialize round trip.
	/// </summary>
	[DataContract(IsReference = true)]
	public class EvolucionCertificaciones : BusinessObject
	{
		/// <summary>
		/// There are five text fields and fifteen decimal fields. The decimals run as a contract
		/// triple (quantity, unit price, amount) and then four triples of percentage, quantity and
		/// amount. Changing CantidadActual leaves ImporteVentaActual and PorcentajeActual as they
		/// were, so callers must keep each triple consistent.
		/// </summary>
		private string capitulo;
		private string capDescCont;
		private string item;
		private string descripcion;
		private string uM;
		private decimal cantidad;
		private decimal precioVentaContrato;
		private decimal importeVentaContrato;
		private decimal porcentajeAnterior;
		private decimal cantidadAnterior;
		private decimal importeVentaAnterior;
		private decimal porcentajeActual;
		private decimal cantidadActual;
		private decimal importeVentaActual;
		private decimal porcentajeOrigen;
		private decimal cantidadOrigen;
		private decimal importeVentaOrigen;
		private decimal porcentajeEjecutar;
		private decimal cantidadEjecutar;
		private decimal importeVentaEjecutar;

		#region Propiedades

        /// <summary>
        /// Each property reads or writes its field directly. Nothing validates the value, nothing
        /// raises a change notification, and null is stored as given.
        /// </summary>
        public string CapDescCont
        {
            get { return capDescCont; }
            set { capDescCont = value; }
        }

        public string Capitulo
        {
            get { return capitulo; }
            set { capitulo = value; }
        }

        public string Item
        {
            get { return item; }
            set { item = value; }
        }

        public string Descripcion
        {
            get { return descripcion; }
            set { descripcion = value; }
        }

        public string UM
        {
            get { return uM; }
            set { uM = value; }
        }

        public decimal Cantidad
        {
            get { return cantidad; }
            set { cantidad = value; }
        }

        public decimal PrecioVentaContrato
        {
            get { return precioVentaContrato; }
            set { precioVentaContrato = value; }
        }

        public decimal ImporteVentaContrato
        {
            get { return importeVentaContrato; }
            set { importeVentaContrato = value; }
        }

        public decimal PorcentajeAnterior
        {
            get { return porcentajeAnterior; }
            set { porcentajeAnterior = value; }
        }

        public decimal CantidadAnterior
        {
            get { return cantidadAnterior; }
            set { cantidadAnterior = value; }
        }

        public decimal ImporteVentaAnterior
        {
            get { return importeVentaAnterior; }
            set { importeVentaAnterior = value; }
        }

        public decimal PorcentajeActual
        {
            get { return porcentajeActual; }
            set { porcentajeActual = value; }
        }

        public decimal CantidadActual
        {
            get { return cantidadActual; }
            set { cantidadActual = value; }
        }

        public decimal ImporteVentaActual
        {
            get { return importeVentaActual; }
            set { importeVentaActual = value; }
        }

        public decimal PorcentajeOrigen
        {
            get { return porcentajeOrigen; }
            set { porcentajeOrigen = value; }
        }

        public decimal CantidadOrigen
        {
            get { return cantidadOrigen; }
            set { cantidadOrigen = value; }
        }

        public decimal ImporteVentaOrigen
        {
            get { return importeVentaOrigen; }
            set { importeVentaOrigen = value; }
        }

        public decimal PorcentajeEjecutar
        {
            get { return porcentajeEjecutar; }
            set { porcentajeEjecutar = value; }
        }

        public decimal CantidadEjecutar
        {
            get { return cantidadEjecutar; }
            set { cantidadEjecutar = value; }
        }

        public decimal ImporteVentaEjecutar
        {
            get { return importeVentaEjecutar; }
            set { importeVentaEjecutar = value; }
        }

		#endregion

		/// <summary>
		/// The strings start as string.Empty, so a default instance reads back "" and never null
		/// until a setter or Copy puts null in. The zero assignments repeat the language default
		/// for decimal.
		/// </summary>
		public EvolucionCertificaciones()
		{
			capitulo = string.Empty;
			capDescCont = string.Empty;
			item = string.Empty;
			descripcion = string.Empty;
			uM = string.Empty;
			cantidad = 0;
			precioVentaContrato = 0;
			importeVentaContrato = 0;
			porcentajeAnterior = 0;
			cantidadAnterior = 0;
			importeVentaAnterior = 0;
			porcentajeActual = 0;
			cantidadActual = 0;
			importeVentaActual = 0;
			porcentajeOrigen = 0;
			cantidadOrigen = 0;
			importeVentaOrigen = 0;
			porcentajeEjecutar = 0;
			cantidadEjecutar = 0;
			importeVentaEjecutar = 0;
		}

		/// <summary>
		/// The arguments bind by position, and there are 20 of them, many of them decimals next to
		/// each other. Swapping two of them still compiles and silently stores the values in the
		/// wrong fields. The argument porcentajeanterior goes into porcentajeAnterior. Null strings
		/// are kept as null.
		/// </summary>
		public EvolucionCertificaciones(string capitulo, string capDescCont, string item, string descripcion, string uM, decimal cantidad,
			decimal precioVentaContrato, decimal importeVentaContrato, decimal porcentajeanterior, decimal cantidadAnterior, decimal importeVentaAnterior,
			decimal porcentajeActual, decimal cantidadActual, decimal importeVentaActual, decimal porcentajeOrigen, decimal cantidadOrigen, decimal importeVentaOrigen,
			decimal porcentajeEjecutar, decimal cantidadEjecutar, decimal importeVentaEjecutar
			)
		{
			this.capitulo = capitulo;
			this.capDescCont = capDescCont;
			this.item = item;
			this.descripcion = descripcion;
			this.uM = uM;
			this.cantidad = cantidad;
			this.precioVentaContrato = precioVentaContrato;
			this.importeVentaContrato = importeVentaContrato;
			this.porcentajeAnterior = porcentajeanterior;
			this.cantidadAnterior = cantidadAnterior;
			this.importeVentaAnterior = importeVentaAnterior;
			this.porcentajeActual = porcentajeActual;
			this.cantidadActual = cantidadActual;
			this.importeVentaActual = importeVentaActual;
			this.porcentajeOrigen = porcentajeOrigen;
			this.cantidadOrigen = cantidadOrigen;
			this.importeVentaOrigen = importeVentaOrigen;
			this.porcentajeEjecutar = porcentajeEjecutar;
			this.cantidadEjecutar = cantidadEjecutar;
			this.importeVentaEjecutar = importeVentaEjecutar;
		}
		/// <summary>
		/// The cast throws InvalidCastException when objBO is another BusinessObject type. A null
		/// objBO passes the cast and then throws NullReferenceException at the first field read.
		/// Fields are assigned directly, not through the setters, so any later setter logic would
		/// not run here. The target ends up sharing the source's string references, and since
		/// strings are immutable that has no side effects.
		/// </summary>
		public override void Copy(BusinessObject objBO)
		{
			EvolucionCertificaciones oSource = (EvolucionCertificaciones)objBO;
			capitulo = oSource.capitulo;
			capDescCont = oSource.capDescCont;
			item = oSource.item;
			descripcion = oSource.descripcion;
			uM = oSource.uM;
			cantidad = oSource.cantidad;
			precioVentaContrato = oSource.precioVentaContrato;
			importeVentaContrato = oSource.importeVentaContrato;
			porcentajeAnterior = oSource.porcentajeAnterior;
			cantidadAnterior = oSource.cantidadAnterior;
			importeVentaAnterior = oSource.importeVentaAnterior;
			porcentajeActual = oSource.porcentajeActual;
			cantidadActual = oSource.cantidadActual;
			importeVentaActual = oSource.importeVentaActual;
			porcentajeOrigen = oSource.porcentajeOrigen;
			cantidadOrigen = oSource.cantidadOrigen;
			importeVentaOrigen = oSource.importeVentaOrigen;
			porcentajeEjecutar = oSource.porcentajeEjecutar;
			cantidadEjecutar = oSource.cantidadEjecutar;
			importeVentaEjecutar = oSource.importeVentaEjecutar;
		}
	}
}
