/*
 * Models a points price for a service code that starts applying at FechaDesde, with FechaHasta and
 * Puntos as non-key data. The key is the pair of code and start date: both of those setters raise
 * IsKeyChanged, and Equals and GetHashCode use exactly these two fields. Every setter skips an
 * equal value and otherwise reports its property name to ChangePersistenceState as Modified. The
 * full constructor writes fields directly and records no change.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.WebBrickPoints
{
	[DataContract(IsReference=true)]
    public class WebServiciosPrecios : BusinessObject
	{
		private String codigo;
		private DateTime fechaDesde;
		private DateTime fechaHasta;
		private long puntos;
		
		// ---------------------------------------------------------------------
		// Constructor sin parámetros
		// ---------------------------------------------------------------------
		public WebServiciosPrecios()
		{
			codigo = String.Empty;
			// Both dates start from DateUtil.MinValue and the points from zero, so a new instance
			// has a non-null code and defined dates before any setter runs.
			fechaDesde = DateUtil.MinValue;
			fechaHasta = DateUtil.MinValue;
			puntos = 0;
		}
		
		// ---------------------------------------------------------------------
		// Constructor con todos los parámetros
		// ---------------------------------------------------------------------
		public WebServiciosPrecios(String codigo, DateTime fechaDesde, DateTime fechaHasta, long puntos)
		{
			this.codigo = codigo;
			this.fechaDesde = fechaDesde;
			this.fechaHasta = fechaHasta;
			this.puntos = puntos;
		}
		
		// ---------------------------------------------------------------------
		// Public properties
		// ---------------------------------------------------------------------
		[DataMember]
		[ValidateRequired("Campo obligatorio.")]
		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public String Codigo 
		{
			get { return codigo; } 
			set 
			{ 
				if (codigo != value)
				{
					codigo = value;
					IsKeyChanged = true;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
				}
			}
		}
		
		[DataMember]
		[ValidateRequired("Campo obligatorio.")]
        public DateTime FechaDesde 
		{
			get { return fechaDesde; } 
			set 
			{ 
				// FechaDesde is the second key part, so changing it raises IsKeyChanged just as a
				// new code does, while FechaHasta below does not.
				if (fechaDesde != value)
				{
					fechaDesde = value;
					IsKeyChanged = true;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaDesde");
				}
			}
		}
		
		[DataMember]
        public DateTime FechaHasta 
		{
			get { return fechaHasta; } 
			set 
			{ 
				if (fechaHasta != value)
				{
					fechaHasta = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaHasta");
				}
			}
		}
		
		[DataMember]
		[ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long Puntos 
		{
			get { return puntos; } 
			set 
			{ 
				if (puntos != value)
				{
					puntos = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "Puntos");
				}
			}
		}
		
		
		// ---------------------------------------------------------------------
		// Methods
		// ---------------------------------------------------------------------
		public override Boolean Equals(object obj)
		{
			// Both key parts must match; FechaHasta and Puntos are ignored, so two prices for the
			// same code and start date but different points compare equal.
			return ((obj is WebServiciosPrecios) && 
                (this.codigo.Equals(((WebServiciosPrecios)obj).Codigo)) &&
                (this.fechaDesde.Equals(((WebServiciosPrecios)obj).FechaDesde))
             );
		}
		
		public override int GetHashCode()
		{
			// Adds the code's hash to the hash of the date's default string form; the sum wraps on
			// overflow under C#'s default unchecked arithmetic. Equal dates produce the same
			// string, which keeps the hash consistent with Equals.
			return codigo.GetHashCode() + fechaDesde.ToString().GetHashCode(); ;
		}
		
		public WebServiciosPrecios Clone()
		{
			return (WebServiciosPrecios)GetClone();
		}
		
		public override void Copy(BusinessObject objBO)
		{
			// The key properties are copied first, each through its setter, so a differing code or
			// start date sets IsKeyChanged on this object; a BusinessObject of another type fails
			// the cast.
			WebServiciosPrecios objTemp = (WebServiciosPrecios)objBO;
			this.Codigo = objTemp.Codigo;
			this.FechaDesde = objTemp.FechaDesde;
			this.FechaHasta = objTemp.FechaHasta;
			this.Puntos = objTemp.Puntos;
		}
	}
}
