namespace VelvoRia.Core.PresupuestosObra.Informes
{
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;

	using EvilAttributes;

	/// <summary>
	/// Summary description for NodoAnalisisCostos.
	/// </summary>
	[DataContract (IsReference=true)]
	public class NodoAnalisisCostos : BusinessObject
	{		
		#region Variables
		
		string					obra;
		string					obraM;
		string					presupuesto;
		string					capitulo;
		string					descompuesto;
		string					descripcion;
		DateTime				fechaDesde;
		DateTime				fechaHasta;
		/// <summary>
		/// FechaDesdeReal is kept apart from FechaDesde, and both are copied and exposed
		/// separately.
		/// </summary>
		DateTime				fechaDesdeReal;
		/// <summary>
		/// The Per fields and the Ori fields are two parallel sets of cost figures that never feed
		/// each other.
		/// </summary>
		decimal					costoPrevistoPer;
		decimal					costoRealPer;
		decimal					valorVentaPer;
		decimal					desviacionPer;
		decimal					costoPrevistoOri;
		decimal					costoRealOri;
		decimal					valorVentaOri;
		decimal					desviacionOri;
		string					monedaLegal;
		string					monedaDescripcion;
		bool					calcularCP;

		/// <summary>
		/// Per-line detail under this node; the class creates it but nothing in it reads it.
		/// </summary>
		BusinessContainer <NodoAnalisisCostosDetalle>	nodosDetalleAnalisisCostos;

		#endregion
		#region Constructors

		/// <summary>
		/// Creates new instance of NodoAnalisisCostos.
		/// </summary>
		public NodoAnalisisCostos () : base ()
		{
			obra					= String.Empty;
			obraM					= String.Empty;
			presupuesto				= String.Empty;
			capitulo				= String.Empty;
			descompuesto			= String.Empty;
			descripcion				= String.Empty;
			// new DateTime() is DateTime.MinValue, so an unset date prints as the first day of
			// year 1 in the BCtl properties.
			fechaDesde				= new DateTime ();
			fechaHasta				= new DateTime ();
			fechaDesdeReal			= new DateTime ();
			costoPrevistoPer		= 0;
			costoRealPer			= 0;
			desviacionPer			= 0;
			valorVentaPer			= 0;
			costoPrevistoOri		= 0;
			costoRealOri			= 0;
			desviacionOri			= 0;
			valorVentaOri			= 0;
			// CalcularCP starts true on a new node; the full constructor takes it from the caller.
			calcularCP				= true;
			// monedaDescripcion gets no initial value and stays null until assigned.
			monedaLegal				= String.Empty;

			nodosDetalleAnalisisCostos = new BusinessContainer <NodoAnalisisCostosDetalle>();
		}

		/// <summary>
		/// Creates a new instance of NodoAnalisisCostos with given fields.
		/// </summary>
		internal NodoAnalisisCostos (string obra, string obraM, string capitulo, string descompuesto, string descripcion, 
			DateTime fechaDesde, DateTime fechaHasta, DateTime fechaDesdeReal, decimal costoPrevistoPer, decimal costoRealPer, 
			decimal valorVentaPer, decimal desviacionPer, decimal costoPrevistoOri, decimal costoRealOri, 
			decimal valorVentaOri, decimal desviacionOri, string monedaLegal, bool calcularCP) : base ()
		{
			// This constructor leaves presupuesto null, and the Codigo getters only read
			// descompuesto and capitulo, so those two must not be null here.
			this.obra				= obra;
			this.obraM				= obraM;
			this.capitulo			= capitulo;
			this.descompuesto		= descompuesto;
			this.descripcion		= descripcion;
			this.fechaDesde			= fechaDesde;
			this.fechaHasta			= fechaHasta;
			this.fechaDesdeReal		= fechaDesdeReal;
			this.costoPrevistoPer	= costoPrevistoPer;
			this.costoRealPer		= costoRealPer;
			this.valorVentaPer		= valorVentaPer;
			// The deviations are stored as passed, not recomputed, so a caller can hand in a
			// DesviacionPer or DesviacionOri that does not equal real minus planned.
			this.desviacionPer		= desviacionPer;
			this.costoPrevistoOri	= costoPrevistoOri;
			this.costoRealOri		= costoRealOri;
			this.valorVentaOri		= valorVentaOri;
			this.desviacionOri		= desviacionOri;
			this.calcularCP			= calcularCP;
			this.monedaLegal		= monedaLegal;

			nodosDetalleAnalisisCostos = new BusinessContainer<NodoAnalisisCostosDetalle> ();
		}

		#endregion
		#region Properties

		/// <summary>
		/// Obtiene o establece:
		/// 0 - valor Obra.
		/// 1 - valor Capitulo.
		/// 2 - valor Descompuesto.
		/// </summary>
		[DataMember]
		public string Codigo
		{
			// The most specific non-empty level wins: descompuesto, then capitulo, then obra. With
			// capitulo "C1" and descompuesto "" the result is "C1".
			get 
			{
				if ( !descompuesto.Equals(String.Empty) )
					return descompuesto;

				else if ( !capitulo.Equals(String.Empty) )
					return capitulo;

				else return obra;
			}
			// The empty setter lets the data contract serializer write the value back on
			// deserialization without changing the node.
			set 
			{
			}
		}

		/// <summary>
		/// Gets or sets the Obra
		/// </summary>
		[ValidateRequired   ("Campo obligatorio.")]
		[ValidateMaxLength  (5, "El largo no puede superar 5 caracteres.")]
		[DataMember]
		public string Obra
		{
			get { return obra;  }
			set { obra = value; }
		}

		/// <summary>
		/// Gets or sets the Presupuesto
		/// </summary>
		[ValidateRequired   ("Campo obligatorio.")]
		[ValidateMaxLength  (10, "El largo no puede superar 10 caracteres.")]
		[DataMember]
		public string Presupuesto
		{
			get { return presupuesto;  }
			set { presupuesto = value; }
		}

		/// <summary>
		/// Gets or sets the Capitulo
		/// </summary>
		[ValidateRequired   ("Campo obligatorio.")]
		[ValidateMaxLength  (10, "El largo no puede superar 10 caracteres.")]
		[DataMember]
		public string Capitulo
		{
			get { return capitulo;  }
			// Null becomes empty because the Codigo and CodigoM getters call Equals on this field
			// and would throw on null.
			set { capitulo = value ?? String.Empty; }
		}

		/// <summary>
		/// Gets or sets the Descompuesto
		/// </summary>
		[ValidateRequired   ("Campo obligatorio.")]
		[ValidateMaxLength  (15, "El largo no puede superar 15 caracteres.")]
		[DataMember]
		public string Descompuesto
		{
			get { return descompuesto;  }
			// Null becomes empty for the same reason as Capitulo.
			set { descompuesto = value ?? String.Empty; }
		}

		/// <summary>
		/// Gets or sets the Descripcion
		/// </summary>
		[DataMember]
		public string Descripcion
		{
			get { return descripcion;  }
			set { descripcion = value; }
		}

		/// <summary>
		/// Gets or sets the FechaDesde
		/// </summary>
		[DataMember]
		public DateTime FechaDesde
		{
			get { return fechaDesde;  }
			set { fechaDesde = value; }
		}

		/// <summary>
		/// Gets or sets the FechaHasta
		/// </summary>
		[DataMember]
		public DateTime FechaHasta
		{
			get { return fechaHasta;  }
			set { fechaHasta = value; }
		}

		/// <summary>
		/// Gets or sets the FechaDesdeReal
		/// </summary>
		[DataMember]
		public DateTime FechaDesdeReal
		{
			get { return fechaDesdeReal;  }
			set { fechaDesdeReal = value; }
		}

		/// <summary>
		/// Gets or sets the CostoPrevistoPer
		/// </summary>
		[DataMember]
		public decimal CostoPrevistoPer
		{
			get { return costoPrevistoPer;  }
			set 
			{ 
				costoPrevistoPer	= value; 
				// Deviation is real minus planned, so a positive value means overspend: planned
				// 100, real 120 gives 20.
				desviacionPer		= costoRealPer - costoPrevistoPer;
			}
		}

		/// <summary>
		/// Gets or sets the CostoRealPer
		/// </summary>
		[DataMember]
		public decimal CostoRealPer
		{
			get { return costoRealPer;  }
			set 
			{ 
				costoRealPer	= value;
				// Kept in step so the deviation is right whichever of the two costs is set last.
				desviacionPer	= costoRealPer - costoPrevistoPer;
			}
		}

		/// <summary>
		/// Gets or sets the ValorVentaPer
		/// </summary>
		[DataMember]
		public decimal ValorVentaPer
		{
			get { return valorVentaPer;  }
			set { valorVentaPer = value; }
		}

		/// <summary>
		/// Gets or sets the DesviacionPer
		/// </summary>
		[DataMember]
		public decimal DesviacionPer
		{
			get { return desviacionPer;  }
			// Read-only in practice; it only changes when CostoPrevistoPer or CostoRealPer is set.
			set 
			{  }
		}

		/// <summary>
		/// Gets or sets the CostoPrevistoOri
		/// </summary>
		[DataMember]
		public decimal CostoPrevistoOri
		{
			get { return costoPrevistoOri;  }
			set 
			{ 
				costoPrevistoOri	= value; 
				// Same real-minus-planned rule as the Per figures, on the Ori values.
				desviacionOri		= costoRealOri - costoPrevistoOri;
			}
		}

		/// <summary>
		/// Gets or sets the CostoRealOri
		/// </summary>
		[DataMember]
		public decimal CostoRealOri
		{
			get { return costoRealOri;  }
			set 
			{ 
				costoRealOri	= value; 
				desviacionOri	= costoRealOri - costoPrevistoOri;
			}
		}

		/// <summary>
		/// Gets or sets the ValorVentaOri
		/// </summary>
		[DataMember]
		public decimal ValorVentaOri
		{
			get { return valorVentaOri;  }
			set { valorVentaOri = value; }
		}

		/// <summary>
		/// Gets or sets the DesviacionOri
		/// </summary>
		[DataMember]
		public decimal DesviacionOri
		{
			get { return desviacionOri;  }
			// Ignored on write; only the Ori cost setters update it.
			set 
			{  }
		}

		/// <summary>
		/// Gets or sets the CalcularCP
		/// </summary>
		[DataMember]
		public bool CalcularCP
		{
			get { return calcularCP;  }
			set { calcularCP = value; }
		}

		/// <summary>
		/// Gets or sets the MonedaLegal
		/// </summary>
		[DataMember]
		public string MonedaLegal
		{
			get { return monedaLegal;  }
			set { monedaLegal = value; }
		}

		/// <summary>
		/// Gets or sets the MonedaDescripcion
		/// </summary>
		[DataMember]
		public string MonedaDescripcion
		{
			get { return monedaDescripcion;  }
			set { monedaDescripcion = value; }
		}

		/// <summary>
		/// Gets or sets the ObraM
		/// </summary>
		[DataMember]
		public string ObraM
		{
			get { return obraM;  }
			set { obraM = value; }
		}

		/// <summary>
		/// Codigo Mayusculas
		/// </summary>
		[DataMember]
		public string CodigoM
		{
			get 
			{
				// Same order as Codigo, but the last fallback is obraM instead of obra.
				if ( !descompuesto.Equals(String.Empty) )
					return descompuesto;

				else if ( !capitulo.Equals(String.Empty) )
					return capitulo;

				else return obraM;
			}
			set 
			{
			}
		}

		/// <summary>
		/// Gets or sets the NodosDetalleAnalisisCostos
		/// </summary>
		[DataMember]
		public BusinessContainer<NodoAnalisisCostosDetalle> NodosDetalleAnalisisCostos
		{
			get { return nodosDetalleAnalisisCostos;  }
			set { nodosDetalleAnalisisCostos = value; }
		}

		#endregion
		#region Additional BCtls

		/// <summary>
		/// Representacion en texto de FechaDesde segun CurrentCulture.
		/// </summary>
		public string FechaDesdeBCtl
		{
			// The text depends on the current culture of the running thread, so the same date can
			// print differently on different machines.
			get { return fechaDesde.ToShortDateString (); }
		}

		/// <summary>
		/// Representacion en texto de FechaHasta segun CurrentCulture.
		/// </summary>
		public string FechaHastaBCtl
		{
			get { return fechaHasta.ToShortDateString (); }
		}

		/// <summary>
		/// Representacion en texto de FechaDesdeReal segun CurrentCulture.
		/// </summary>
		public string FechaDesdeRealBCtl
		{
			get { return fechaDesdeReal.ToShortDateString (); }
		}

		/// <summary>
		/// Va siempre el codigo en mayusculas (CodigoM).
		/// </summary>
		public string CodigoDescripcion
		{
			// With Descripcion "Muros" and CodigoM "C1" this gives "Muros [C1] ", with a trailing
			// space.
			get { return Descripcion + " [" + CodigoM + "] "; }
		}

		#endregion
		#region Methods

		public override void Copy (BusinessObject objBO)
		{
			// Throws InvalidCastException if objBO is not a NodoAnalisisCostos.
			NodoAnalisisCostos objData = (NodoAnalisisCostos) objBO;

			// The fields are copied directly, not through the setters, so the source's deviations
			// come over as stored and are not recomputed.
			obra				= objData.obra;
			obraM				= objData.obraM;
			presupuesto			= objData.presupuesto;
			capitulo			= objData.capitulo;
			descompuesto		= objData.descompuesto;
			descripcion			= objData.descripcion;
			fechaDesde			= objData.fechaDesde;
			fechaHasta			= objData.fechaHasta;
			fechaDesdeReal		= objData.fechaDesdeReal;
			costoPrevistoPer	= objData.costoPrevistoPer;
			costoRealPer		= objData.costoRealPer;
			valorVentaPer		= objData.valorVentaPer;
			desviacionPer		= objData.desviacionPer;
			costoPrevistoOri	= objData.costoPrevistoOri;
			costoRealOri		= objData.costoRealOri;
			valorVentaOri		= objData.valorVentaOri;
			desviacionOri		= objData.desviacionOri;
			calcularCP			= objData.calcularCP;
			monedaLegal			= objData.monedaLegal;
			// The detail container is not copied here, so the target keeps its own.
			monedaDescripcion	= objData.monedaDescripcion;
		}

		#endregion
	}
}
