/*
 * Holds one record of nine fields as a serializable business object that tracks its own changes.
 * Each property setter acts only when the new value differs: it stores the value and calls
 * ChangePersistenceState with Modified and the property's name. CodEmpresa and Contador form the
 * record's identity: their setters also raise IsKeyChanged, and Equals and GetHashCode use only
 * these two fields. Copy goes through the setters, so copying into an object records changes,
 * while both constructors assign fields directly and record none.
 */
namespace VelvoRia.Core.PresupuestosObra
{
	using System;
	using System.ServiceModel;
	using System.Runtime.Serialization;
	
	using EvilAttributes;
	
	using VelvoRia.Utils;

	[DataContract(IsReference = true)]
	public class GastoIngresoCabecera:BusinessObject
	{

	#region Ctor's
		
		public GastoIngresoCabecera()
		{
		
			// Defaults keep the strings non-null, which Equals and GetHashCode depend on when they
			// dereference codEmpresa.
			this.codEmpresa = string.Empty;
			this.contador = 0;
			this.fecha = DateUtil.MinValue;
			this.costoA = string.Empty;
			this.ejercicio = string.Empty;
			this.nroAsiento = 0;
			// Whether the string is read day-first or month-first, it gives 1 January of year 1.
			this.fechaContabilizacion = DateTime.Parse("01/01/0001");
			this.ultimoContador = 0;
			this.fechaComunicado = DateUtil.MinValue;
		
		}
	
		/// <summary>
		/// Assigns fields directly, so no persistence state change or IsKeyChanged is recorded, and
		/// null strings are stored as given.
		/// </summary>
		public GastoIngresoCabecera(string codEmpresa, int contador, DateTime fecha, string costoA, string ejercicio, long nroAsiento, DateTime fechaContabilizacion, int ultimoContador, DateTime fechaComunicado)
		{
			
			this.codEmpresa = codEmpresa;
			this.contador = contador;
			this.fecha = fecha;
			this.costoA = costoA;
			this.ejercicio = ejercicio;
			this.nroAsiento = nroAsiento;
			this.fechaContabilizacion = fechaContabilizacion;
			this.ultimoContador = ultimoContador;
			this.fechaComunicado = fechaComunicado;
		
		}
	
	#endregion

	#region Attributes

		/// <summary>
		/// Private fields carry the DataMember attributes, and each Name matches its property so
		/// the serialized names are the Pascal-cased ones.
		/// </summary>
		[DataMember(Name = "CodEmpresa")]
		private string codEmpresa;
		[DataMember(Name = "Contador")]
		private int contador;
		[DataMember(Name = "Fecha")]
		private DateTime fecha;
		[DataMember(Name = "CostoA")]
		private string costoA;
		[DataMember(Name = "Ejercicio")]
		private string ejercicio;
		[DataMember(Name = "NroAsiento")]
		private long nroAsiento;
		[DataMember(Name = "FechaContabilizacion")]
		private DateTime fechaContabilizacion;
		[DataMember(Name = "UltimoContador")]
		private int ultimoContador;
		[DataMember(Name = "FechaComunicado")]
		private DateTime fechaComunicado;

	#endregion

	#region Properties

		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
		public string CodEmpresa
		{
		
			get
			{
				return this.codEmpresa;
			}
		
			set
			{
				// The guard means assigning an equal value leaves the persistence state untouched;
				// string comparison here is by value.
				if (this.codEmpresa != value)
				{
					this.codEmpresa = value;
					// Set only by the two identity properties, since a new value for either
					// changes what Equals treats as the same record.
					this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpresa");
				}
			}
		}
		
		[ValidateRequired("Campo obligatorio.")]
		[ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		public int Contador
		{
		
			get
			{
				return this.contador;
			}
		
			set
			{
				if (this.contador != value)
				{
					this.contador = value;
					this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Contador");
				}
			}
		}
		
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
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
				}
			}
		}
		
		[ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		public string CostoA
		{
		
			get
			{
				return this.costoA;
			}
		
			set
			{
				if (this.costoA != value)
				{
					this.costoA = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CostoA");
				}
			}
		}
		
		[ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
		public string Ejercicio
		{
		
			get
			{
				return this.ejercicio;
			}
		
			set
			{
				if (this.ejercicio != value)
				{
					this.ejercicio = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Ejercicio");
				}
			}
		}
		
		[ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		public long NroAsiento
		{
		
			get
			{
				return this.nroAsiento;
			}
		
			set
			{
				if (this.nroAsiento != value)
				{
					this.nroAsiento = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NroAsiento");
				}
			}
		}
		
		public DateTime FechaContabilizacion
		{
		
			get
			{
				return this.fechaContabilizacion;
			}
		
			set
			{
				if (this.fechaContabilizacion != value)
				{
					this.fechaContabilizacion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaContabilizacion");
				}
			}
		}
		
		/// <summary>
		/// Unlike Contador, this has no required rule and does not raise IsKeyChanged.
		/// </summary>
		[ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		public int UltimoContador
		{
		
			get
			{
				return this.ultimoContador;
			}
		
			set
			{
				if (this.ultimoContador != value)
				{
					this.ultimoContador = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "UltimoContador");
				}
			}
		}
		
		public DateTime FechaComunicado
		{
		
			get
			{
				return this.fechaComunicado;
			}
		
			set
			{
				if (this.fechaComunicado != value)
				{
					this.fechaComunicado = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaComunicado");
				}
			}
		}
		

	#endregion
	
		public override bool Equals(object obj)
		{
			// Identity is CodEmpresa plus Contador only: two objects with CodEmpresa "01" and
			// Contador 5 are equal even if every date differs.
			return (obj is GastoIngresoCabecera && (this.codEmpresa.Equals(((GastoIngresoCabecera)obj).CodEmpresa) && this.contador.Equals(((GastoIngresoCabecera)obj).Contador)));
		}
	
		public override int GetHashCode()
		{
			// Built from the same two fields as Equals, so equal objects always produce equal
			// hashes; equal ints give equal strings.
			return (this.codEmpresa.GetHashCode() + this.contador.ToString().GetHashCode());
		}
	
		public GastoIngresoCabecera Clone()
		{
			// Casts the base result, so it relies on GetClone returning this same type.
			return (GastoIngresoCabecera)GetClone();
		}

	    public override void Copy(BusinessObject objBO)
		{
			// Passing any other BusinessObject type throws InvalidCastException here.
			GastoIngresoCabecera obj = (GastoIngresoCabecera)objBO;
			// Assigning through properties rather than fields means only values that differ mark
			// the object Modified, and a differing key also sets IsKeyChanged.
			this.CodEmpresa = obj.CodEmpresa;
			this.Contador = obj.Contador;
			this.Fecha = obj.Fecha;
			this.CostoA = obj.CostoA;
			this.Ejercicio = obj.Ejercicio;
			this.NroAsiento = obj.NroAsiento;
			this.FechaContabilizacion = obj.FechaContabilizacion;
			this.UltimoContador = obj.UltimoContador;
			this.FechaComunicado = obj.FechaComunicado;
		}
	
	}
	
}
