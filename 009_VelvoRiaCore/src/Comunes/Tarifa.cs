/*
 * Describes a rate identified by a company string and an integer code, together with a description
 * and an integer UltimaLinea. The Empresa and Codigo setters set IsKeyChanged and mark the object
 * Modified, and Equals and GetHashCode compare only those two fields. Descripcion and UltimaLinea
 * only mark Modified when they change.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.Comunes
{
	[DataContract(IsReference=true)]
	public class Tarifa : BusinessObject
	{
		#region  Atributos de la Clase 

		private string empresa;
		private int codigo;
		private string descripcion;
		/// <summary>
		/// Not part of identity; its validation allows at most three digits.
		/// </summary>
		private int ultimaLinea;

		#endregion  Atributos de la Clase

		#region  Constructores 

		public Tarifa() : base()
		{
			empresa = string.Empty;
			codigo = 0;
			descripcion = string.Empty;
			ultimaLinea = 0;
		}
	
		/// <summary>
		/// Stores the arguments directly, so a freshly built instance carries no recorded changes.
		/// </summary>
		public Tarifa(string empresa,int codigo,string descripcion,int ultimaLinea) : base()
		{
			this.empresa = empresa;
			this.codigo = codigo;
			this.descripcion = descripcion;
			this.ultimaLinea = ultimaLinea;
		}		

		#endregion  Constructors
		#region  Properties
		

		[ValidateNotBlankString("El Código no puede quedar en blanco.")]
		[ValidateMaxLength(10,"El largo no puede superar 10 caracteres.")]
		[ValidateRequired("Campo obligatorio.")]
		public string Empresa
		{
			get { return empresa;	}
	
			set 
			{		
				if(empresa != value)
				{
					empresa = value;
					// Empresa is one of the two fields that Equals compares, hence the key-change
					// flag.
					IsKeyChanged=true;
					ChangePersistenceState(PersistenceStateEnum.Modified,"Empresa");
				}
			}
		}

		[ValidateRequired("Campo obligatorio.")]
		[ValidateMaxLength(5,"El largo no puede superar 5 dígitos.")]
		public int Codigo
		{
			get { return codigo;	}
	
			set 
			{		
				if(codigo != value)
				{
					codigo = value;
					IsKeyChanged=true;
					ChangePersistenceState(PersistenceStateEnum.Modified,"Codigo");
				}
			}
		}

		[ValidateMaxLength(60,"El largo no puede superar 60 caracteres.")]
		public string Descripcion
		{
			get { return descripcion;	}
	
			set 
			{		
				if(descripcion != value)
				{
					descripcion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"Descripcion");
				}
			}
		}

		[ValidateMaxLength(3,"El largo no puede superar 3 dígitos.")]
		public int UltimaLinea
		{
			get { return ultimaLinea;	}
	
			set 
			{		
				if(ultimaLinea != value)
				{
					ultimaLinea = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"UltimaLinea");
				}
			}
		}
		#endregion  Properties
		#region  Methods Equals,GetHasCode,Clone
			
		public override bool Equals(object obj)
		{
			// The string comparison is ordinal and case-sensitive, so Empresa "A" and "a" with the
			// same Codigo are different rates.
			return (obj is Tarifa) && 
				(this.empresa.Equals(((Tarifa)obj).Empresa) && 
				 this.codigo.Equals(((Tarifa)obj).Codigo));
		}
	
		public override int GetHashCode()
		{			
			// Combines the Empresa hash with the hash of Codigo's decimal text. Equal objects have
			// equal parts, so they hash alike.
			return this.empresa.GetHashCode() + this.codigo.ToString().GetHashCode();
		}
	
		public Tarifa Clone()
		{
			return (Tarifa)this.GetClone();
		}
		#endregion  Methods

		#region  Copies		
		/// <summary>
		/// Goes through the setters, so Empresa and Codigo set IsKeyChanged whenever they differ
		/// from the source.
		/// </summary>
		public override void Copy(BusinessObject objBO)
		{
			Tarifa obj = (Tarifa)objBO;
			
			Empresa = obj.Empresa;
			Codigo = obj.Codigo;
			Descripcion = obj.Descripcion;
			UltimaLinea = obj.UltimaLinea;
		}
		#endregion
	}
}
