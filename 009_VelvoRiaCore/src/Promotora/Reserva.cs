/*
 * Reserva holds one record's company code, reservation number, cancellation amount and payment
 * details, invoice and observation fields, with change tracking for persistence. Each property
 * setter acts only when the new value differs: it stores the value and reports Modified with the
 * property's name through ChangePersistenceState. CodigoEmpresa and NumeroReserva form the
 * identity: changing either also sets IsKeyChanged, and Equals and GetHashCode use only these two.
 * Copy assigns through the setters, so copying is tracked like any other edit, while the
 * constructors write fields directly and report nothing.
 */
using System;
using EvilAttributes;

namespace VelvoRia.Core.Promotora 
{	
	/// <summary>
	/// Marked serializable so instances can be serialized as a whole, including every private field
	/// below.
	/// </summary>
	[Serializable]
	public class Reserva : BusinessObject
	{
		/// <summary>
		/// Backing fields; only the setters below raise change notifications, so code inside the
		/// class that writes these directly bypasses tracking.
		/// </summary>
		private string  	codigoEmpresa;
		private long   	numeroReserva;
		private int   	ultimaRenovacion;
		private string  	tipoAnulacionCancelacion;
		private decimal 	importeCanceladoAnulado;
		private string  	formaPagoCancelación;
		private string  	domiciliacion;
		private long   	numeroAsto;
		private string  	serieFactura;
		private long   	numerroFacturaAnulacion;
		private int   	numeroUltimaObservacion;
		private string  	observacion;

		/// <summary>
		/// Starts strings as empty and numbers as zero, so CodigoEmpresa is non-null when Equals or
		/// GetHashCode run on a fresh instance.
		/// </summary>
		public Reserva()
		{
			codigoEmpresa = string.Empty;
			numeroReserva = 0;
			ultimaRenovacion = 0;
			tipoAnulacionCancelacion = string.Empty;
			importeCanceladoAnulado = 0;
			formaPagoCancelación = string.Empty;
			domiciliacion = string.Empty;
			numeroAsto = 0;
			serieFactura = string.Empty;
			numerroFacturaAnulacion = 0;
			numeroUltimaObservacion = 0;
			observacion = string.Empty;
		}

		/// <summary>
		/// Assigns the fields directly rather than through the setters, so building an object this
		/// way marks nothing as Modified and leaves IsKeyChanged untouched.
		/// </summary>
		public Reserva(	string codigoEmpresa, long numeroReserva, int ultimaRenovacion, string tipoAnulacionCancelacion, decimal importeCanceladoAnulado, string formaPagoCancelación, string domiciliacion, long numeroAsto, string serieFactura, long numerroFacturaAnulacion, int numeroUltimaObservacion, string observacion )
		{
			this.codigoEmpresa = codigoEmpresa;	
			this.numeroReserva = numeroReserva;	
			this.ultimaRenovacion = ultimaRenovacion;	
			this.tipoAnulacionCancelacion = tipoAnulacionCancelacion;	
			this.importeCanceladoAnulado = importeCanceladoAnulado;	
			this.formaPagoCancelación = formaPagoCancelación;	
			this.domiciliacion = domiciliacion;	
			this.numeroAsto = numeroAsto;	
			this.serieFactura = serieFactura;	
			this.numerroFacturaAnulacion = numerroFacturaAnulacion;	
			this.numeroUltimaObservacion = numeroUltimaObservacion;	
			this.observacion = observacion;	
		}

		/// <summary>
		/// The validation attributes only declare limits; the setter itself enforces none of them
		/// and stores any value.
		/// </summary>
		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		[ValidateRequired("Campo obligatorio.")]
		[ValidateNotBlankString("El Código no puede quedar en blanco.")]
		public string CodigoEmpresa
		{
			get { return this.codigoEmpresa; }
			set 
			{
			  	// Setting the same value again is a no-op, so an unchanged assignment neither
			  	// marks the object Modified nor flags a key change.
			  	if ( this.codigoEmpresa != value )
				{
			  		this.codigoEmpresa = value; 
			  		// Flagged because this field is part of the identity used by Equals and
			  		// GetHashCode.
			  		this.IsKeyChanged = true;
			  		this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoEmpresa");
				}
			}
		}
		
		/// <summary>
		/// Second half of the key: a change here also sets IsKeyChanged, like CodigoEmpresa.
		/// </summary>
		[ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		[ValidateRequired("Campo obligatorio.")]
		public long NumeroReserva
		{
			get { return this.numeroReserva; }
			set 
			{
			  	if ( this.numeroReserva != value )
				{
			  		this.numeroReserva = value; 
			  		this.IsKeyChanged = true;
			  		this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroReserva");
				}
			}
		}
		
		/// <summary>
		/// Non-key properties from here on report Modified but never set IsKeyChanged.
		/// </summary>
		[ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
		public int UltimaRenovacion
		{
			get { return this.ultimaRenovacion; }
			set 
			{
			  	if ( this.ultimaRenovacion != value )
				{
			  		this.ultimaRenovacion = value; 
			  		this.ChangePersistenceState(PersistenceStateEnum.Modified, "UltimaRenovacion");
				}
			}
		}
		
		[ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		public string TipoAnulacionCancelacion
		{
			get { return this.tipoAnulacionCancelacion; }
			set 
			{
			  	if ( this.tipoAnulacionCancelacion != value )
				{
			  		this.tipoAnulacionCancelacion = value; 
			  		this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoAnulacionCancelacion");
				}
			}
		}
		
		[ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		public decimal ImporteCanceladoAnulado
		{
			get { return this.importeCanceladoAnulado; }
			set 
			{
			  	if ( this.importeCanceladoAnulado != value )
				{
			  		this.importeCanceladoAnulado = value; 
			  		this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteCanceladoAnulado");
				}
			}
		}
		
		[ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		public string FormaPagoCancelación
		{
			get { return this.formaPagoCancelación; }
			set 
			{
			  	if ( this.formaPagoCancelación != value )
				{
			  		this.formaPagoCancelación = value; 
			  		this.ChangePersistenceState(PersistenceStateEnum.Modified, "FormaPagoCancelación");
				}
			}
		}
		
		[ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
		public string Domiciliacion
		{
			get { return this.domiciliacion; }
			set 
			{
			  	if ( this.domiciliacion != value )
				{
			  		this.domiciliacion = value; 
			  		this.ChangePersistenceState(PersistenceStateEnum.Modified, "Domiciliacion");
				}
			}
		}
		
		[ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		public long NumeroAsto
		{
			get { return this.numeroAsto; }
			set 
			{
			  	if ( this.numeroAsto != value )
				{
			  		this.numeroAsto = value; 
			  		this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroAsto");
				}
			}
		}
		
		[ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
		public string SerieFactura
		{
			get { return this.serieFactura; }
			set 
			{
			  	if ( this.serieFactura != value )
				{
			  		this.serieFactura = value; 
			  		this.ChangePersistenceState(PersistenceStateEnum.Modified, "SerieFactura");
				}
			}
		}
		
		[ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
		public long NumerroFacturaAnulacion
		{
			get { return this.numerroFacturaAnulacion; }
			set 
			{
			  	if ( this.numerroFacturaAnulacion != value )
				{
			  		this.numerroFacturaAnulacion = value; 
			  		this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumerroFacturaAnulacion");
				}
			}
		}
		
		[ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		public int NumeroUltimaObservacion
		{
			get { return this.numeroUltimaObservacion; }
			set 
			{
			  	if ( this.numeroUltimaObservacion != value )
				{
			  		this.numeroUltimaObservacion = value; 
			  		this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumeroUltimaObservacion");
				}
			}
		}
		
		[ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
		public string Observacion
		{
			get { return this.observacion; }
			set 
			{
			  	if ( this.observacion != value )
				{
			  		this.observacion = value; 
			  		this.ChangePersistenceState(PersistenceStateEnum.Modified, "Observacion");
				}
			}
		}
		
		/// <summary>
		/// Two instances are equal when both key fields match, whatever their other fields hold:
		/// ("E1", 42) equals ("E1", 42) even if Observacion differs; a non-Reserva or null argument
		/// gives false.
		/// </summary>
		public override bool Equals(Object obj)
		{			
			return  obj is Reserva 
				 && this.codigoEmpresa.Equals(((Reserva)obj).CodigoEmpresa)
                 && this.numeroReserva.Equals(((Reserva)obj).NumeroReserva);
		}

		/// <summary>
		/// Combines the same two fields Equals compares, so equal objects give equal hash codes;
		/// the number is hashed through its string form, e.g. 42 as "42".
		/// </summary>
		public override int GetHashCode()
		{
			return  this.codigoEmpresa.GetHashCode()
                  + this.numeroReserva.ToString().GetHashCode() 
                  ;
		}

		/// <summary>
		/// Typed wrapper that casts the result of the base GetClone to Reserva.
		/// </summary>
		public Reserva Clone()
		{
			return (Reserva) this.GetClone();
		}
		
		/// <summary>
		/// The cast throws InvalidCastException if objBO is not a Reserva.
		/// </summary>
		public override void Copy(BusinessObject objBO)
		{
			Reserva auxClone = (Reserva) objBO;
			// Assigning through the properties means only fields that actually differ are marked
			// Modified, and copying a different key sets IsKeyChanged on this object.
			this.CodigoEmpresa = auxClone.CodigoEmpresa; 
			this.NumeroReserva = auxClone.NumeroReserva; 
			this.UltimaRenovacion = auxClone.UltimaRenovacion; 
			this.TipoAnulacionCancelacion = auxClone.TipoAnulacionCancelacion; 
			this.ImporteCanceladoAnulado = auxClone.ImporteCanceladoAnulado; 
			this.FormaPagoCancelación = auxClone.FormaPagoCancelación; 
			this.Domiciliacion = auxClone.Domiciliacion; 
			this.NumeroAsto = auxClone.NumeroAsto; 
			this.SerieFactura = auxClone.SerieFactura; 
			this.NumerroFacturaAnulacion = auxClone.NumerroFacturaAnulacion; 
			this.NumeroUltimaObservacion = auxClone.NumeroUltimaObservacion; 
			this.Observacion = auxClone.Observacion; 
		}

	}

}
