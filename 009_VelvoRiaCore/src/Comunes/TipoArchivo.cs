/*
 * Describes a file type by numeric id, with a description and a flag for whether files of the type
 * carry an expiry date. Identity rests only on IdTipoArchivo: its setter alone sets IsKeyChanged,
 * and Equals and GetHashCode use it alone. Serialization is declared on the properties rather than
 * the fields. Each setter reports its change under the lowercase field name, such as
 * "descripcion", rather than the property name.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.Comunes
{
	[DataContract(IsReference=true)]
	public class TipoArchivo		:BusinessObject
	{
		#region  Atributos de la Clase 

		/// <summary>
		/// Descripción.
		/// </summary>
		private string descripcion;
		/// <summary>
		/// Id del tipo de Archivo.
		/// </summary>
		private int idTipoArchivo;
		/// <summary>
		/// Tiene fecha de Vencimiento.
		/// </summary>
		private bool tipoVencimiento;

		#endregion  Atributos de la Clase

		#region  Constructores 

		/// <summary>
		/// Defaults are an empty description, id 0 and no expiry.
		/// </summary>
		public TipoArchivo() : base()
		{
			descripcion = string.Empty;
			idTipoArchivo = 0;
			tipoVencimiento = false;
		}
	
		/// <summary>
		/// Writes the fields directly, bypassing the setters, so no change is recorded.
		/// </summary>
		public TipoArchivo(string descripcion,int idTipoArchivo,bool tipoVencimiento) : base()
		{
			this.descripcion = descripcion;
			this.idTipoArchivo = idTipoArchivo;
			this.tipoVencimiento = tipoVencimiento;
		}		

		#endregion  Constructors
		#region  Properties	

		/// <summary>
		/// Proiedad que representa la Descripción.
		/// </summary>
		[DataMember][ValidateMaxLength(50,"El largo no puede superar 50 caracteres.")]
		[ValidateRequired("Campo obligatorio.")]
		public string Descripcion
		{
			get { return descripcion;	}
	
			set 
			{		
				if(descripcion != value)
				{
					descripcion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"descripcion");
				}
			}
		}

		/// <summary>
		/// Propiedad que representa el Id del tipo de Archivo.
		/// </summary>
		[DataMember][ValidateMaxLength(5,"El largo no puede superar 5 dígitos.")]
		public int IdTipoArchivo
		{
			get { return idTipoArchivo;	}
	
			set 
			{		
				if(idTipoArchivo != value)
				{
					idTipoArchivo = value;
					IsKeyChanged=true;
					ChangePersistenceState(PersistenceStateEnum.Modified,"idTipoArchivo");
				}
			}
		}

		/// <summary>
		/// Propiedad que representa si el archivo tienen una fecha de vencimiento.
		/// </summary>
		[DataMember]
		public bool TipoVencimiento
		{
			get { return tipoVencimiento;	}
	
			set 
			{		
				if(tipoVencimiento != value)
				{
					tipoVencimiento = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"tipoVencimiento");
				}
			}
		}
		#endregion  Properties
		
		#region  Methods Equals,GetHasCode,Clone
			
		public override bool Equals(object obj)
		{
			// Reads the other object's private field directly, which C# allows within the same
			// class; it holds the same value the property returns.
			return (obj is TipoArchivo) && (this.idTipoArchivo.Equals(((TipoArchivo)obj).idTipoArchivo));			
		}
	
		public override int GetHashCode()
		{			
			// Hashes the id's decimal text, so equal ids always hash alike.
			return this.idTipoArchivo.ToString().GetHashCode();
		}
	
		public TipoArchivo Clone()
		{
			return (TipoArchivo)this.GetClone();
		}
		#endregion  Methods

		#region  Copies		
		/// <summary>
		/// Assigning through the setters marks Modified for each differing field, and sets
		/// IsKeyChanged if the id differs.
		/// </summary>
		public override void Copy(BusinessObject objBO)
		{
			TipoArchivo obj = (TipoArchivo)objBO;
			
			Descripcion = obj.Descripcion;
			IdTipoArchivo = obj.IdTipoArchivo;
			TipoVencimiento = obj.TipoVencimiento;
		}



		#endregion
	}
}
