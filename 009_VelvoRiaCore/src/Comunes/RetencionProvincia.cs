/*
 * Stores a withholding percentage for a withholding code and a province code, valid between a
 * start and an end date, with a mode string. The three fields that Equals and GetHashCode compare
 * (CodRetencion, CodProvincia, Porcentaje) set IsKeyChanged in their setters and mark the object
 * Modified. The date and mode setters only mark it Modified. Poblacion, Provincia and Pais just
 * hold text and never touch the persistence state. Copy goes through the setters, so copying into
 * an object records each differing field as a change.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;
using VelvoRia.Utils;
namespace VelvoRia.Core.Comunes
{
	[DataContract(IsReference=true)]
	public class RetencionProvincia : BusinessObject
	{
		#region  Atributos de la Clase 

		private string codRetencion;
		private long codProvincia;
		private decimal porcentaje;
		private DateTime fechaInicio;
		private DateTime fechaFin;
		private string modo;
		/// <summary>
		/// Neither constructor sets these three, so they are initialized here to keep them empty
		/// rather than null on both construction paths.
		/// </summary>
		private string poblacion = string.Empty;
		private string provincia = string.Empty;
		private string pais = string.Empty;
		#endregion  Atributos de la Clase

		#region  Constructores 
				
		public RetencionProvincia() : base()
		{
			codRetencion = string.Empty;
			codProvincia = 0;
			porcentaje = 0;
			// Both dates start at DateUtil.MinValue rather than DateTime.MinValue, so any code
			// that checks for an unset date must compare against DateUtil.MinValue.
			fechaInicio = DateUtil.MinValue;
			fechaFin = DateUtil.MinValue;
			modo = string.Empty;
		}
	
		/// <summary>
		/// Assigns the fields directly, bypassing the setters, so building an instance this way
		/// neither sets IsKeyChanged nor changes the persistence state.
		/// </summary>
		internal RetencionProvincia(string codRetencion,long codProvincia,decimal porcentaje,DateTime fechaInicio,DateTime fechaFin,string modo) : base()
		{
			this.codRetencion = codRetencion;
			this.codProvincia = codProvincia;
			this.porcentaje = porcentaje;
			this.fechaInicio = fechaInicio;
			this.fechaFin = fechaFin;
			this.modo = modo;
		}		

		#endregion  Constructors
		#region  Properties
		

		[ValidateRequired("Campo obligatorio.")]
		[ValidateMaxLength(2,"El largo no puede superar 2 caracteres.")]
		[ValidateNotBlankString("El Código no puede quedar en blanco.")]
		public string CodRetencion
		{
			get { return codRetencion;	}
	
			set 
			{		
				// The comparison means assigning the current value again is a no-op, so the object
				// is not marked Modified without a real change.
				if(codRetencion != value)
				{
					codRetencion = value;
					// IsKeyChanged is set by exactly the setters whose fields Equals compares, so
					// any change to identity is flagged.
					IsKeyChanged=true;
					ChangePersistenceState(PersistenceStateEnum.Modified,"CodRetencion");
				}
			}
		}

		[ValidateMaxLength(10,"El largo no puede superar 10 dígitos.")]
		[ValidateRequired("Campo obligatorio.")]
		public long CodProvincia
		{
			get { return codProvincia;	}
	
			set 
			{		
				if(codProvincia != value)
				{
					codProvincia = value;
					IsKeyChanged=true;
					ChangePersistenceState(PersistenceStateEnum.Modified,"CodProvincia");
				}
			}
		}

		[ValidateRequired("Campo obligatorio.")]
		[ValidateMaxLength(5,"El largo no puede superar 5 dígitos.")]
		public decimal Porcentaje
		{
			get { return porcentaje;	}
	
			set 
			{		
				if(porcentaje != value)
				{
					porcentaje = value;
					// Porcentaje is part of this object's identity: it is flagged as a key change
					// here and is compared in Equals and GetHashCode.
					IsKeyChanged=true;
					ChangePersistenceState(PersistenceStateEnum.Modified,"Porcentaje");
				}
			}
		}

		public DateTime FechaInicio
		{
			get { return fechaInicio;	}
	
			set 
			{		
				if(fechaInicio != value)
				{
					fechaInicio = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"FechaInicio");
				}
			}
		}

		public DateTime FechaFin
		{
			get { return fechaFin;	}
	
			set 
			{		
				if(fechaFin != value)
				{
					fechaFin = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"FechaFin");
				}
			}
		}

		[ValidateMaxLength(5,"El largo no puede superar 5 caracteres.")]
		public string Modo
		{
			get { return modo;	}
	
			set 
			{		
				if(modo != value)
				{
					modo = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"Modo");
				}
			}
		}

		/// <summary>
		/// This setter and the next two have no ChangePersistenceState call, so changing these
		/// texts leaves the object's persistence state as it was.
		/// </summary>
		public string Poblacion
		{
			get { return poblacion;	}
	
			set 
			{		
				if(poblacion != value)
				{
					poblacion = value;
				}
			}
		}

		public string Provincia
		{
			get { return provincia;	}
	
			set 
			{		
				if(provincia != value)
				{
					provincia = value;
				}
			}
		}

		public string Pais
		{
			get { return pais;	}
	
			set 
			{		
				if(pais != value)
				{
					pais = value;
				}
			}
		}
		#endregion  Properties
		#region  Methods Equals,GetHasCode,Clone
			
		public override bool Equals(object obj)
		{
			// A null obj fails the is test and yields false. Porcentaje is compared as a decimal
			// value, so 5.0 and 5.00 count as equal.
			return (obj is RetencionProvincia) && 
				(this.codRetencion.Equals(((RetencionProvincia)obj).CodRetencion) && 
				 this.codProvincia.Equals(((RetencionProvincia)obj).CodProvincia) && 
				 this.porcentaje.Equals(((RetencionProvincia)obj).Porcentaje));
		}
	
		public override int GetHashCode()
		{			
			// Porcentaje is hashed with decimal's own hash, which ignores scale, so values that
			// are Equal but print differently (5.0 and 5.00) hash alike.
			return this.codRetencion.GetHashCode() + this.codProvincia.ToString().GetHashCode()
				 + this.porcentaje.GetHashCode();
		}
	
		public RetencionProvincia Clone()
		{
			return (RetencionProvincia)this.GetClone();
		}
		#endregion  Methods

		#region  Copies
		/// <summary>
		/// The cast throws InvalidCastException when given another BusinessObject type. Poblacion,
		/// Provincia and Pais are not copied.
		/// </summary>
		public override void Copy(BusinessObject objBO)
		{
			RetencionProvincia obj = (RetencionProvincia)objBO;
			CodRetencion = obj.CodRetencion;
			CodProvincia = obj.CodProvincia;
			Porcentaje = obj.Porcentaje;
			FechaInicio = obj.FechaInicio;
			FechaFin = obj.FechaFin;
			Modo = obj.Modo;
		}
		#endregion


	}
}
