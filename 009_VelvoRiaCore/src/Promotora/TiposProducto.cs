/*
 * Holds a product type identified by a two-character Codigo with a Descripcion. Each real change
 * is reported through ChangePersistenceState, and equality, hashing, cloning and copying all rest
 * on Codigo.
 */
using System;
using System.Xml.Serialization;
using VelvoRia.Utils;
using EvilAttributes;

namespace VelvoRia.Core.Promotora
{
	[Serializable()]
	public class TiposProducto : BusinessObject 
	{
        #region Constructores
        public TiposProducto()
		{
			
			codigo = string.Empty;
			
			descripcion = string.Empty;
			
        }

        /// <summary>
        /// Assigns the fields directly and bypasses the setters, so building an object this way
        /// raises no Modified notification.
        /// </summary>
        public TiposProducto(String codigo, String descripcion)
        {
    			this.codigo = codigo;
    			
    			this.descripcion = descripcion;

        }
        #endregion

		#region Members
		private String codigo;
		private String descripcion;
		#endregion

		#region Miembros publicos
		[ValidateRequired("Campo obligatorio."), 
		ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
		public string Codigo 
		{
			get { return codigo; }
			set 
			{ 
				// Only a differing value is stored and reported, so assigning "A1" over "A1" does
				// nothing. Because Codigo is the key, a real change also sets IsKeyChanged.
				if (codigo != value)
				{
					codigo = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
				}
			}
		}
		
		[ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
		public string Descripcion 
		{
			get { return descripcion; }
			set 
			{ 
				if (descripcion != value)
				{
					descripcion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
				}
			}
		}
		
		public override bool Equals(Object obj)
		{
			// Two instances with Codigo "A1" are equal whatever their Descripcion. A null or
			// foreign-typed argument fails the is test and returns false.
			return (obj is TiposProducto && this.codigo.Equals(((TiposProducto)obj).Codigo));
		}

		public override int GetHashCode()
		{	
			return this.codigo.GetHashCode();
		}

		public TiposProducto Clone()
		{
			return (TiposProducto) GetClone(); 
		}

		public override void Copy(BusinessObject objBO)
		{
			TiposProducto source = (TiposProducto) objBO;
			
			this.Codigo = source.Codigo;
			this.Descripcion = source.Descripcion;
		}
		#endregion
    }
}
