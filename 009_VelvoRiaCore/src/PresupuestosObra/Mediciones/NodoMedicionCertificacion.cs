/*
 * Presents a budget node (NodoPresupuesto) and its optional certification measurement
 * (MedicionCertificacion) as one row with derived and editable values. Most getters switch on the
 * node's TipoNodo and cast Elemento to Capitulo or Descompuesto; any other node type yields empty
 * or zero. The percentage and certified-quantity setters keep each other consistent through
 * MedidasProyectadas and mark the object modified. Descompuesto totals are priced from the node's
 * sale price, while chapter totals are stored values written through their setters. Copy rebuilds
 * the node and the certification as new objects.
 */
using System;
using System.Runtime.Serialization;

using VelvoRia.Core.PresupuestosObra.Presupuestos;

namespace VelvoRia.Core.PresupuestosObra.Mediciones
{
	/// <summary>
	/// The node must not be null, since almost every getter and GetHashCode dereference it; the
	/// certification may be null, and then the measurement getters return zero.
	/// </summary>
	[DataContract(IsReference = true, Name = "NodeProjectCertification", Namespace = "Core")]
	public class NodoMedicionCertificacion : BusinessObject
	{
		/// <summary>The grid column showing Descripcion.</summary>
		public const string COL_DESCRIPCION = "Descripcion";

		#region Propiedades
		/// <summary>
		/// Derived members like this one have empty setters, so a write, such as during
		/// deserialization, is accepted and ignored; the value always comes from the node or the
		/// certification.
		/// </summary>
		[DataMember(Name = "Parent", Order = 230)]
		public NodoPresupuesto Padre
		{
			get
			{
				return this.nodoPresupuesto.Padre;
			}
			set { }
		}
		[DataMember(Name = "Code", Order = 10)]
		public string Codigo
		{
			get
			{
				string codigo = string.Empty;
				// Elemento is cast to the type matching TipoNodo; any other node type gives an
				// empty code.
				switch (this.nodoPresupuesto.TipoNodo)
				{
					case TipoNodoPres.Capitulo:
						codigo = ((Capitulo)this.nodoPresupuesto.Elemento).Codigo;
						break;
					case TipoNodoPres.Descompuesto:
						codigo = ((Descompuesto)this.nodoPresupuesto.Elemento).Codigo;
						break;
				}
				return codigo;
			}
			set { }
		}
		[DataMember(Name = "ContractId", Order = 20)]
		public int Contrato
		{
			get
			{
				int contrato = 0;
				// Only Descompuesto nodes carry a contract; chapters report 0.
				switch (this.nodoPresupuesto.TipoNodo)
				{
					case TipoNodoPres.Descompuesto:
						contrato = ((Descompuesto)this.nodoPresupuesto.Elemento).Contrato;
						break;
				}
				return contrato;
			}
			set { }

		}
		[DataMember(Name = "Description", Order = 30)]
		public string Descripcion
		{
			get
			{
				string descripcion = string.Empty;
				switch (this.nodoPresupuesto.TipoNodo)
				{
					case TipoNodoPres.Capitulo:
						descripcion = ((Capitulo)this.nodoPresupuesto.Elemento).Descripcion;
						break;
					case TipoNodoPres.Descompuesto:
						descripcion = ((Descompuesto)this.nodoPresupuesto.Elemento).Descripcion;
						break;
				}
				return descripcion;
			}
			set { }
		}
		[DataMember(Name = "PlannedWork", Order = 90)]
		public decimal MedidasProyectadas
		{
			get
			{
				decimal unidades = 0;
				// Reading this getter also copies the units into the certification's
				// MedidasProyectadas, so every read of it, including those made by the setters
				// below, keeps the certification in step with the node.
				switch (this.nodoPresupuesto.TipoNodo)
				{
					case TipoNodoPres.Descompuesto:
						unidades = ((Descompuesto)this.nodoPresupuesto.Elemento).UnidadesUnidadObra;
						if (this.medicionCertificacion != null)
						{
							ElementoMedicionCertificacion.MedidasProyectadas = unidades;
						}
						break;
				}
				return unidades;
			}
			set { }
		}
		[DataMember(Name = "LineNumber", Order = 40)]
		public int NumeroLinea
		{
			get
			{
				int numerolinea = 0;
				if (this.medicionCertificacion != null)
				{
					numerolinea = this.medicionCertificacion.Linea;
				}
				return numerolinea;
			}
			set { }
		}
		[DataMember(Name = "PercentageWork", Order = 120)]
		public decimal MedidasPorcentaje
		{
			get
			{
				decimal medidasPorcentaje = 0.0m;
				if (this.medicionCertificacion != null)
				{
					// The percentage is shown rounded to 2 decimals, but the setter compares the
					// new value with the unrounded stored one.
					medidasPorcentaje = Math.Round(this.medicionCertificacion.MedidasPorcentaje, 2);
				}
				return medidasPorcentaje;
			}
			set
			{
				if (this.medicionCertificacion != null)
				{
					if (this.medicionCertificacion.MedidasPorcentaje != value)
					{
						// A chapter only stores the percentage. A Descompuesto also recomputes the
						// certified quantity, e.g. projected 200 and value 37.5 gives 200 × 0.375
						// = 75, rounded to DigitosCantidad; with projected 0 the certified
						// quantity is left as it was.
						switch (this.nodoPresupuesto.TipoNodo)
						{
							case TipoNodoPres.Capitulo:
								this.medicionCertificacion.MedidasPorcentaje = value;
								break;
							case TipoNodoPres.Descompuesto:
								// Modificamos las medidas certificadas.
								if (this.MedidasProyectadas != 0)
								{
									this.medicionCertificacion.MedidasCertificadas = Math.Round((this.MedidasProyectadas * (value / 100)), this.nodoPresupuesto.DigitosCantidad);
								}
								this.medicionCertificacion.MedidasPorcentaje = value;
								break;
						}
						// The object is marked modified only when the value actually changed and a
						// certification exists.
						ChangePersistenceState(PersistenceStateEnum.Modified, "MedidasPorcentaje");
					}
				}
			}
		}
		[DataMember(Name = "CompletedWork", Order = 110)]
		public decimal MedidasProducidas
		{
			get
			{
				decimal medidasProducidas = 0.0m;
				if (this.medicionCertificacion != null)
				{
					medidasProducidas = this.medicionCertificacion.MedidasProducidas;
				}
				return medidasProducidas;
			}
			set { }
		}
		[DataMember(Name = "QuantityPrev", Order = 130)]
		public decimal MedidasCertificadasAnterior
		{
			get
			{
				decimal medidasCertificadasAnterior = 0.0m;
				if (this.medicionCertificacion != null)
				{
					medidasCertificadasAnterior = this.medicionCertificacion.MedidasCertificadasAnterior;
				}
				return medidasCertificadasAnterior;
			}
			set { }
		}
		[DataMember(Name = "CertificationWork", Order = 100)]
		public decimal MedidasCertificadas
		{
			get
			{
				decimal medidasCertificadas = 0.0m;
				if (this.medicionCertificacion != null)
				{
					medidasCertificadas = Math.Round(this.medicionCertificacion.MedidasCertificadas, this.nodoPresupuesto.DigitosCantidad);
				}
				return medidasCertificadas;
			}
			set
			{
				if (this.medicionCertificacion != null)
				{
					if (this.medicionCertificacion.MedidasCertificadas != value)
					{
						// Modificamos las medidas certificadas.
						if (this.MedidasProyectadas != 0)
						{
							// Inverse of the percentage setter: certified 75 with projected 200
							// gives 75 × 100 / 200 = 37.5. Chapters have projected 0, so their
							// percentage is left unchanged here.
							this.medicionCertificacion.MedidasPorcentaje = Math.Round((value * 100) / this.MedidasProyectadas, 2);
						}
						this.medicionCertificacion.MedidasCertificadas = value;
						ChangePersistenceState(PersistenceStateEnum.Modified, "MedidasProducidas");
					}
				}
			}
		}
		[DataMember(Name = "UnitOfMeasure", Order = 140)]
		public string UnidadMedida
		{
			get
			{
				string codigo = string.Empty;
				switch (this.nodoPresupuesto.TipoNodo)
				{
					case TipoNodoPres.Descompuesto:
						// The unit of measure is the Descompuesto's TipoDescompuesto; chapters
						// have none.
						codigo = ((Descompuesto)this.nodoPresupuesto.Elemento).TipoDescompuesto;
						break;
				}
				return codigo;
			}
			set { }
		}
		[DataMember(Name = "RemainingWork", Order = 150)]
		public decimal MedidasPorEjecutar
		{
			get
			{
				// Remaining work is projected minus produced, both possibly zero when there is no
				// certification.
				decimal retorno = this.MedidasProyectadas - this.MedidasProducidas;
				return retorno;
			}
			set { }
		}
		[DataMember(Name = "AmountOrigin", Order = 160)]
		public decimal TotalAOrigen
		{
			get
			{
				// Quantity and price are rounded separately, away from zero, before multiplying:
				// certified 75.004 with 2 quantity digits gives 75.00, price 12.345 with 2 price
				// digits gives 12.35, and the total is 926.25 rounded to DigitosTotalVenta.
				decimal medidao = decimal.Round(this.MedidasCertificadas, this.nodoPresupuesto.DigitosCantidad, MidpointRounding.AwayFromZero);
				decimal preciod = decimal.Round(this.nodoPresupuesto.PrecioVenta, this.nodoPresupuesto.DigitosPVenta, MidpointRounding.AwayFromZero);
				decimal resultado = 0;
				switch (this.nodoPresupuesto.TipoNodo)
				{
					case TipoNodoPres.Capitulo:
						resultado = this.totalCostoCap;
						break;
					case TipoNodoPres.Descompuesto:
						resultado = decimal.Round(medidao * preciod, this.nodoPresupuesto.DigitosTotalVenta, MidpointRounding.AwayFromZero);
						break;
				}
				return resultado;
			}
			set
			{
				// Only chapter nodes store a total; writes on other node types are ignored.
				switch (this.nodoPresupuesto.TipoNodo)
				{
					case TipoNodoPres.Capitulo:
						this.totalCostoCap = value;
						break;
				}
			}
		}
		[DataMember(Name = "QuantityOrigin", Order = 170)]
		public decimal MedidasPorCertificar
		{
			get
			{
				// Quantity produced but not yet certified: produced minus certified.
				decimal retorno = this.MedidasProducidas - this.MedidasCertificadas;
				return retorno;
			}
			set { }
		}
		[DataMember(Name = "AmountPrev", Order = 180)]
		public decimal TotalAOrigenAnterior
		{
			get
			{
				// Same pricing as TotalAOrigen, applied to the previously certified quantity.
				decimal medidao = decimal.Round(this.MedidasCertificadasAnterior, this.nodoPresupuesto.DigitosCantidad, MidpointRounding.AwayFromZero);
				decimal preciod = decimal.Round(this.nodoPresupuesto.PrecioVenta, this.nodoPresupuesto.DigitosPVenta, MidpointRounding.AwayFromZero);
				decimal resultado = 0;
				switch (this.nodoPresupuesto.TipoNodo)
				{
					case TipoNodoPres.Capitulo:
						resultado = this.totalCostoCapAnterior;
						break;
					case TipoNodoPres.Descompuesto:
						resultado = decimal.Round(medidao * preciod, this.nodoPresupuesto.DigitosTotalVenta, MidpointRounding.AwayFromZero);
						break;
				}
				return resultado;
			}
			set
			{
				switch (this.nodoPresupuesto.TipoNodo)
				{
					case TipoNodoPres.Capitulo:
						this.totalCostoCapAnterior = value;
						break;
				}
			}
		}
		[DataMember(Name = "QuantityCurrent", Order = 190)]
		public decimal MedidasPorCertificarActual
		{
			get
			{
				// The current period's quantity is the cumulative certified quantity minus the
				// previous one, e.g. 75 − 50 = 25.
				decimal retorno = this.MedidasCertificadas - this.MedidasCertificadasAnterior;
				return retorno;
			}
			set { }
		}
		[DataMember(Name = "AmountCurrent", Order = 200)]
		public decimal TotalAOrigenActual
		{
			get
			{
				// The period quantity is rounded again before pricing, so this total need not
				// equal TotalAOrigen minus TotalAOrigenAnterior.
				decimal medidao = decimal.Round(this.MedidasPorCertificarActual, this.nodoPresupuesto.DigitosCantidad, MidpointRounding.AwayFromZero);
				decimal preciod = decimal.Round(this.nodoPresupuesto.PrecioVenta, this.nodoPresupuesto.DigitosPVenta, MidpointRounding.AwayFromZero);
				decimal resultado = 0;
				switch (this.nodoPresupuesto.TipoNodo)
				{
					case TipoNodoPres.Capitulo:
						resultado = this.totalCostoCapActual;
						break;
					case TipoNodoPres.Descompuesto:
						resultado = decimal.Round(medidao * preciod, this.nodoPresupuesto.DigitosTotalVenta, MidpointRounding.AwayFromZero);
						break;
				}
				return resultado;
			}
			set
			{
				switch (this.nodoPresupuesto.TipoNodo)
				{
					case TipoNodoPres.Capitulo:
						this.totalCostoCapActual = value;
						break;
				}
			}
		}
		/// <summary>
		/// Obra, Presupuesto, Fecha and CodigoCertificacion are plain stored values, not read from
		/// the node or the certification.
		/// </summary>
		[DataMember(Name = "ProjectId", Order = 60)]
		public string Obra
		{
			get { return this.sObra; }
			set { this.sObra = value; }
		}
		[DataMember(Name = "EstimateId", Order = 70)]
		public string Presupuesto
		{
			get { return this.sPresupuesto; }
			set { this.sPresupuesto = value; }
		}
		[DataMember(Name = "Date", Order = 80)]
		public DateTime Fecha
		{
			get { return this.fecha; }
			set { this.fecha = value; }
		}
		[DataMember(Name = "CertificationId", Order = 50)]
		public int CodigoCertificacion
		{
			get { return this.codCert; }
			set { this.codCert = value; }
		}
		[DataMember]
		public NodoPresupuesto ElementoPresupuesto
		{
			get
			{
				return this.nodoPresupuesto;
			}
			set
			{
				this.nodoPresupuesto = value;
			}
		}
		/// <summary>
		/// Replacing the certification changes every measurement getter at once and makes them
		/// non-zero only while it is set.
		/// </summary>
		[DataMember(Name = "CertificationObj", Order = 220)]
		public MedicionCertificacion ElementoMedicionCertificacion
		{
			get
			{
				return this.medicionCertificacion;
			}
			set
			{
				this.medicionCertificacion = value;
			}
		}
		#endregion

		#region Atributos
		private NodoPresupuesto nodoPresupuesto;

		private MedicionCertificacion medicionCertificacion;

		private string sObra;

		private string sPresupuesto;

		private DateTime fecha;

		private int codCert;
		/// <summary>
		/// These totals back the chapter branches of the three total properties and are never
		/// computed here.
		/// </summary>
		private decimal totalCostoCap;
		private decimal totalCostoCapAnterior;
		private decimal totalCostoCapActual;
		#endregion
		#region Constructores
		/// <summary>
		/// Neither argument is checked; pass null for the certification when the node has none.
		/// </summary>
		public NodoMedicionCertificacion(NodoPresupuesto nodoPresupuesto, MedicionCertificacion medicionCertificacion)
		{
			this.medicionCertificacion = medicionCertificacion;
			this.nodoPresupuesto = nodoPresupuesto;
		}
		#endregion

		#region Protected Methods
		public override bool Equals(object obj)
		{
			// Equality is decided by hash codes alone, so two nodes are equal whenever the sums in
			// GetHashCode match.
			return (obj is NodoMedicionCertificacion) && (this.GetHashCode() == obj.GetHashCode());
		}
		public override int GetHashCode()
		{
			// int.MaxValue stands in for a missing certification; adding the node's hash then
			// wraps around in an unchecked context.
			int retorno = this.medicionCertificacion != null ? this.medicionCertificacion.GetHashCode() : int.MaxValue;
			retorno += this.nodoPresupuesto.GetHashCode();
			return retorno;
		}
		#endregion        
		#region Public Methods
		public new NodoMedicionCertificacion Clone()
		{
			return (NodoMedicionCertificacion)this.GetClone();
		}
		public override void Copy(BusinessObject objBO)
		{
			// Convertimos el BusinessObject a NodoMedicionCertificacion.
			NodoMedicionCertificacion objetoClonado = (NodoMedicionCertificacion)objBO;

			// Clonamos el NodoPresupuesto.
			switch (objetoClonado.ElementoPresupuesto.TipoNodo)
			{
				// A node of any other type is not recreated, so the current ElementoPresupuesto,
				// which must then be non-null, receives the copy.
				case TipoNodoPres.Capitulo:
					this.ElementoPresupuesto = new NodoPresupuesto(TipoNodoPres.Capitulo);
					break;
				case TipoNodoPres.Descompuesto:
					this.ElementoPresupuesto = new NodoPresupuesto(TipoNodoPres.Descompuesto);
					break;
			}
			this.ElementoPresupuesto.Copy(objetoClonado.ElementoPresupuesto);

			#region Medición Certificación
			// The certification is copied only when the source has one.
			if (objetoClonado.medicionCertificacion != null)
			{
				// When the source has no certification, this object keeps whatever certification
				// it already had. Obra, Presupuesto, Fecha, CodigoCertificacion and the chapter
				// totals are not copied.
				this.ElementoMedicionCertificacion = new MedicionCertificacion();
				this.ElementoMedicionCertificacion.Copy(objetoClonado.ElementoMedicionCertificacion);
			}
			#endregion
		}
		#endregion
	}
}
