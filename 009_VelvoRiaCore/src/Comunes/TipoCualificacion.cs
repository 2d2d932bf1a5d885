/*
 * Defines a qualification type as a code and a description, with the code alone serving as
 * identity for Equals, GetHashCode and the key-change flag. The private fields are serialized
 * under explicit names that match the property names.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.Comunes
{
	[DataContract(IsReference=true)]
	public class TipoCualificacion : BusinessObject
	{
		#region  Atributos de la Clase 
		/// <summary>
		/// The Name values keep the serialized members as "Codigo" and "Descripcion" instead of the
		/// lowercase field spellings.
		/// </summary>
		[DataMember(Name="Codigo")]
		private string codigo;
		[DataMember(Name="Descripcion")]
		private string descripcion;

		#endregion  Atributos de la Clase

		#region  Constructores 

		public TipoCualificacion() : base()
		{
			codigo = string.Empty;
			descripcion = string.Empty;
		}
	
		public TipoCualificacion(string codigo,string descripcion) : base()
		{
			this.codigo = codigo;
			this.descripcion = descripcion;
		}		

		#endregion  Constructores
		#region  Propiedades 
		
		[ValidateRequired("Campo obligatorio.")]
		[ValidateMaxLength(5,"El largo no puede superar 5 caracteres.")]
		[ValidateNotBlankString("El Código no puede quedar en blanco.")]
		public string Codigo
		{
			get { return codigo;	}
	
			set 
			{		
				if(codigo != value)
				{
					codigo = value;
					// Codigo is the only field Equals compares, so this setter alone flags a key
					// change.
					IsKeyChanged=true;
					ChangePersistenceState(PersistenceStateEnum.Modified,"Codigo");
				}
			}
		}

		[ValidateMaxLength(30,"El largo no puede superar 30 caracteres.")]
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
		#endregion  Propiedades
		#region  Metodos Equals,GetHasCode,Clone
			
		public override bool Equals(object obj)
		{
			// The comparison is ordinal and case-sensitive, so codes "ab" and "AB" are different
			// types.
			return (obj is TipoCualificacion) && 
				(this.codigo.Equals(((TipoCualificacion)obj).Codigo));
		}
	
		public override int GetHashCode()
		{			
			// Uses the code's string hash, so objects that are Equal always hash alike.
			return this.codigo.GetHashCode();
		}
	
		public TipoCualificacion Clone()
		{
			return (TipoCualificacion)this.GetClone();
		}
		#endregion  Methods

		#region  Copies
		/// <summary>
		/// The cast throws for another BusinessObject type. The setters record a change only for
		/// fields that differ.
		/// </summary>
		public override void Copy(BusinessObject objBO)
		{
			TipoCualificacion obj = (TipoCualificacion)objBO;
			Codigo = obj.Codigo;
			Descripcion = obj.Descripcion;
		}
		#endregion
	}
}
