/*
 * Models a service catalog entry keyed by its code, with a description and a one-character state
 * as plain attributes. A setter ignores an assignment equal to the current value; otherwise it
 * stores the value and reports the property name to the base class's ChangePersistenceState as
 * Modified. Only the code setter also raises IsKeyChanged. Equality and hashing both rest on the
 * code alone, so two instances with code "A1" and different descriptions are equal and hash alike.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.WebBrickPoints
{
	/// <summary>
	/// IsReference=true makes the data contract serializer keep object identity, so an instance
	/// reached twice in one graph is written once and then referenced; only the [DataMember]
	/// properties are serialized.
	/// </summary>
	[DataContract(IsReference=true)]
    public class WebServicios : BusinessObject
	{
		private String codigo;
		private String descripcion;
		private String estado;
		
		// ---------------------------------------------------------------------
		// Constructor sin parámetros
		// ---------------------------------------------------------------------
		public WebServicios()
		{
			// Empty strings give Equals and GetHashCode, which call methods on codigo, a value to
			// work with on a freshly built instance.
			codigo = String.Empty;
			descripcion = String.Empty;
			estado = String.Empty;
		}
		
		// ---------------------------------------------------------------------
		// Constructor con todos los parámetros
		// ---------------------------------------------------------------------
        public WebServicios(String codigo, String descripcion, String estado)
		{
			// Fields are assigned directly, bypassing the setters, so this constructor records
			// neither a persistence change nor a key change.
			this.codigo = codigo;
			this.descripcion = descripcion;
			this.estado = estado;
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
        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        public String Descripcion 
		{
			get { return descripcion; } 
			set 
			{ 
				if (descripcion != value)
				{
					descripcion = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
				}
			}
		}
		
		[DataMember]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public String Estado 
		{
			get { return estado; } 
			set 
			{ 
				if (estado != value)
				{
					estado = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "Estado");
				}
			}
		}
		
		
		// ---------------------------------------------------------------------
		// Methods
		// ---------------------------------------------------------------------
		public override Boolean Equals(object obj)
		{
			// Compares the field with the other object's Codigo using ordinal, case-sensitive
			// string equality; an object of any other type is unequal.
			return ((obj is WebServicios) && (this.codigo.Equals(((WebServicios)obj).Codigo)));
		}
		
		public override int GetHashCode()
		{
			return codigo.GetHashCode(); ;
		}
		
		public WebServicios Clone()
		{
			return (WebServicios)GetClone();
		}
		
		public override void Copy(BusinessObject objBO)
		{
			// Copy goes through the setters, so only fields that differ mark this object Modified,
			// and a different code also sets IsKeyChanged; a BusinessObject of another type fails
			// the cast with InvalidCastException.
			WebServicios objTemp = (WebServicios)objBO;
			this.Codigo = objTemp.Codigo;
			this.Descripcion = objTemp.Descripcion;
			this.Estado = objTemp.Estado;
		}
	}
}
