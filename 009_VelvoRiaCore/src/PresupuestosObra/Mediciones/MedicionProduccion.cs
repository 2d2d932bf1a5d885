using System;
using System.Runtime.Serialization;

using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.PresupuestosObra.Mediciones
{
	/// <summary>
	/// Data-contract names are English while members are Spanish; renaming a property is safe,
	/// changing Name or Order breaks the wire format for existing clients.
	/// </summary>
	[DataContract(IsReference = true, Name = "ProjectProgress", Namespace = "Core")]
	public class MedicionProduccion : BusinessObject
	{
		#region Propiedades
		private string obra;
		[ValidateNotBlankString("El Código no puede quedar en blanco.")]
		[ValidateRequired("Campo obligatorio.")]
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		[DataMember(Name = "ProjectId", Order = 10)]
		public string Obra
		{
			get
			{
				return this.obra;
			}
			set
			{
				// Only a real change marks the object modified, so assigning the same value leaves
				// the persistence state untouched.
				if (this.obra != value)
				{
					this.obra = value;
					// Obra, Presupuesto and Fecha form, with LineaNumero, the key used by Equals, so
					// changing any of these three also raises IsKeyChanged.
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Obra");
				}
			}
		}

		private string presupuesto;
		[DataMember(Name = "EstimateId", Order = 20)]
		[ValidateRequired("Campo obligatorio.")]
		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		[ValidateNotBlankString("El Código no puede quedar en blanco.")]
		public string Presupuesto
		{
			get
			{
				return this.presupuesto;
			}
			set
			{
				if (this.presupuesto != value)
				{
					this.presupuesto = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Presupuesto");
				}
			}
		}

		private DateTime fecha;
		[ValidateRequired("Campo obligatorio.")]
		[DataMember(Name = "Date", Order = 30)]
		public DateTime Fecha
		{
			get
			{
				return this.fecha;
			}
			set
			{
				if (this.fecha != value)
				{
					this.fecha = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
				}
			}
		}

		private int ultimaLinea;
		/// <summary>
		/// ValidateMaxLength is applied to an int here; its effect on a number depends on
		/// EvilValidator.
		/// </summary>
		[ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		[DataMember(Name = "LastLine", Order = 40)]
		public int UltimaLinea
		{
			get
			{
				return this.ultimaLinea;
			}
			set
			{
				if (this.ultimaLinea != value)
				{
					this.ultimaLinea = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "UltimaLinea");
				}
			}
		}
		/// <summary>
		/// Código del Capítulo.
		/// </summary>
		private string capitulo = string.Empty;
		[DataMember(Name = "Division", Order = 21)]
		public string Capitulo
		{
			get
			{
				return this.capitulo;
			}
			set
			{
				// These setters skip ChangePersistenceState, so editing them alone does not mark
				// the object modified.
				this.capitulo = value;
			}
		}
		/// <summary>
		/// Código del Descompuesto.
		/// </summary>
		private string descompuesto = string.Empty;
		[DataMember(Name = "Task", Order = 22)]
		public string Descompuesto
		{
			get
			{
				return this.descompuesto;
			}
			set
			{
				this.descompuesto = value;
			}
		}
		private int contrato;
		[DataMember(Name = "Contract", Order = 23)]
		public int Contrato
		{
			get
			{
				return this.contrato;
			}
			set
			{
				this.contrato = value;
			}
		}
		/// <summary>
		/// Porcentaje de medidas del elemento.
		/// </summary>
		private decimal medidasporcentaje;
		[DataMember(Name = "Percentage", Order = 50)]
		public decimal MedidasPorcentaje
		{
			get
			{
				return this.medidasporcentaje;
			}
			set
			{
				if (this.medidasporcentaje != value)
				{
					this.medidasporcentaje = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "MedidasPorcentaje");
				}
			}
		}
		/// <summary>
		/// Las unidades producidas representan el equivalente a 100% de lo ejecutado del descompuesto.
		/// </summary>
		private decimal unidades;
		[DataMember(Name = "PlannedWork", Order = 60)]
		public decimal MedidasProyectadas
		{
			get
			{
				return this.unidades;
			}
			set
			{
				// Unlike MedidasProducidas, this setter never marks the object modified.
				this.unidades = value;
			}
		}
		/// <summary>
		/// Producción Actual
		/// </summary>
		private decimal medidasProducidas;
		[DataMember(Name = "CompletedWork", Order = 70)]
		public decimal MedidasProducidas
		{
			get
			{
				return this.medidasProducidas;
			}
			set
			{
				if (this.medidasProducidas != value)
				{
					this.medidasProducidas = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "MedidasProducidas");
				}
			}
		}
		/// <summary>
		/// Descripción del Elemento
		/// </summary>
		private string descripcion = string.Empty;
		[DataMember(Name = "Description", Order = 24)]
		public string Descripcion
		{
			get
			{
				return this.descripcion;
			}
			set
			{
				this.descripcion = value;
			}
		}
		/// <summary>
		/// Número de Línea.
		/// </summary>
		private int lineaNumero;
		[DataMember(Name = "LineNumber", Order = 25)]
		public int LineaNumero
		{
			get
			{
				return this.lineaNumero;
			}
			set
			{
				this.lineaNumero = value;
			}
		}
		/// <summary>
		/// Unidad de Medida
		/// </summary>
		private string unidadMedida = string.Empty;
		[DataMember(Name = "MeasureUnit", Order = 26)]
		public string UnidadMedida
		{
			get
			{
				return this.unidadMedida;
			}
			set
			{
				this.unidadMedida = value;
			}
		}
		/// <summary>
		/// Porcentaje de medidas de del elemento último.
		/// </summary>
		private decimal medidasporcentajeanterior;
		[DataMember(Name = "PreviousPercentage", Order = 80)]
		public decimal MedidasPorcentajeAnterior
		{
			get
			{
				return this.medidasporcentajeanterior;
			}
			set
			{
				if (this.medidasporcentajeanterior != value)
				{
					this.medidasporcentajeanterior = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "MedidasPorcentajeAnterior");
				}
			}
		}
		#endregion

		#region Constructores
		public MedicionProduccion()
		{
			this.obra = string.Empty;
			this.presupuesto = string.Empty;
			// DateUtil.MinValue keeps Fecha non-null for Equals and GetHashCode on a new object.
			this.fecha = DateUtil.MinValue;
			this.ultimaLinea = 0;
		}
		/// <summary>
		/// Assigns fields directly, so construction never raises IsKeyChanged or a persistence
		/// change.
		/// </summary>
		public MedicionProduccion(string obra, string presupuesto, DateTime fecha, int ultimaLinea)
		{
			this.obra = obra;
			this.presupuesto = presupuesto;
			this.fecha = fecha;
			this.ultimaLinea = ultimaLinea;
		}
		#endregion

		#region Protected Methods
		/// <summary>
		/// Equality uses Obra, Presupuesto, Fecha and LineaNumero, the table's key; a null obra or
		/// presupuesto throws here.
		/// </summary>
		public override bool Equals(object obj)
		{
			return (obj is MedicionProduccion)
				&& this.obra.Equals(((MedicionProduccion)obj).Obra)
				&& this.presupuesto.Equals(((MedicionProduccion)obj).Presupuesto)
				&& this.fecha.Equals(((MedicionProduccion)obj).Fecha)
				&& this.lineaNumero.Equals(((MedicionProduccion)obj).LineaNumero);
		}
		public override int GetHashCode()
		{
			// The hash uses only the key fields that Equals compares.
			return this.obra.GetHashCode()
				+ this.presupuesto.GetHashCode()
				+ this.fecha.ToString().GetHashCode()
				+ this.LineaNumero.GetHashCode();
		}
		#endregion

		#region Public Methods
		public new MedicionProduccion Clone()
		{
			return (MedicionProduccion)this.GetClone();
		}
		/// <summary>
		/// Copies only the key fields and UltimaLinea, through the setters, so each change of Obra,
		/// Presupuesto or Fecha marks this object modified and sets IsKeyChanged.
		/// </summary>
		public override void Copy(BusinessObject objBO)
		{
			MedicionProduccion objetoClonado = (MedicionProduccion)objBO;

			this.Obra = objetoClonado.Obra;
			this.Presupuesto = objetoClonado.Presupuesto;
			this.Fecha = objetoClonado.Fecha;
			this.LineaNumero = objetoClonado.LineaNumero;
			this.UltimaLinea = objetoClonado.UltimaLinea;
		}
		#endregion
	}
}
