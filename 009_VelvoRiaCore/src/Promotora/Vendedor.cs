/*
 * Models a Vendedor record keyed by a three-character Codigo, with contact strings, a numeric
 * CodPostal, a decimal Comision, a CodUsuario and an Email. Setters keep only changed values and
 * report them to ChangePersistenceState, and a Codigo change also sets IsKeyChanged. Equals and
 * GetHashCode use Codigo alone, and Copy pushes another instance's values through the setters.
 */
using System;
using System.Xml.Serialization;
using VelvoRia.Utils;
using EvilAttributes;

namespace VelvoRia.Core.Promotora
{
	[Serializable()]
	public class Vendedor : BusinessObject 
	{
        #region Constructores
        /// <summary>
        /// Strings start empty and CodPostal and Comision start at zero, which keeps codigo
        /// non-null for Equals and GetHashCode.
        /// </summary>
        public Vendedor()
		{
			
			codigo = string.Empty;
			
			denominacion = string.Empty;
			
			direccion = string.Empty;
			
			codPostal = 0;
			
			telefono = string.Empty;
			
			comision = 0;
			
			codUsuario = string.Empty;
			
			email = string.Empty;
			
        }

        /// <summary>
        /// Fields are assigned directly, so construction triggers no ChangePersistenceState call
        /// and no key change.
        /// </summary>
        public Vendedor(String codigo, String denominacion, String direccion, long codPostal, String telefono, decimal comision, String codUsuario, String email)
        {
    			this.codigo = codigo;
    			
    			this.denominacion = denominacion;
    			
    			this.direccion = direccion;
    			
    			this.codPostal = codPostal;
    			
    			this.telefono = telefono;
    			
    			this.comision = comision;
    			
    			this.codUsuario = codUsuario;
    			
    			this.email = email;

        
        }
        #endregion

		#region Members
		private String codigo;
		private String denominacion;
		private String direccion;
		private long codPostal;
		private String telefono;
		private decimal comision;
		private String codUsuario;
		private String email;
		#endregion

		#region Miembros publicos
		[ValidateRequired("Campo obligatorio."), 
		ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
		[ValidateNotBlankString("El Código no puede quedar en blanco.")]
		public string Codigo 
		{
			get { return codigo; }
			set 
			{ 
				// A new code such as "V01" replacing "V02" sets IsKeyChanged before reporting
				// Modified; reassigning "V01" does nothing.
				if (codigo != value)
				{
					codigo = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
				}
			}
		}
		
		[ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
		public string Denominacion 
		{
			get { return denominacion; }
			set 
			{ 
				if (denominacion != value)
				{
					denominacion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Denominacion");
				}
			}
		}
		
		[ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
		public string Direccion 
		{
			get { return direccion; }
			set 
			{ 
				if (direccion != value)
				{
					direccion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Direccion");
				}
			}
		}
		
		/// <summary>
		/// CodPostal is a long, so a code entered with leading zeros, such as 08001, is stored as
		/// 8001.
		/// </summary>
		[ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		public long CodPostal 
		{
			get { return codPostal; }
			set 
			{ 
				if (codPostal != value)
				{
					codPostal = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodPostal");
				}
			}
		}
		
		[ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		public string Telefono 
		{
			get { return telefono; }
			set 
			{ 
				if (telefono != value)
				{
					telefono = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Telefono");
				}
			}
		}
		
		[ValidateMaxLength(6, "El largo no puede superar 6 dígitos.")]
		public decimal Comision 
		{
			get { return comision; }
			set 
			{ 
				// Decimal comparison is by value, so re-setting a Comision of 5.0 to 5.00 is not
				// reported.
				if (comision != value)
				{
					comision = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Comision");
				}
			}
		}
		
		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string CodUsuario 
		{
			get { return codUsuario; }
			set 
			{ 
				if (codUsuario != value)
				{
					codUsuario = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "CodUsuario");
				}
			}
		}
		
		[ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
		public string Email 
		{
			get { return email; }
			set 
			{ 
				if (email != value)
				{
					email = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Email");
				}
			}
		}
		

		/// <summary>
		/// The is test makes a null or non-Vendedor argument return false. Otherwise only Codigo
		/// decides, so "V01" matches "V01" even if every other field differs.
		/// </summary>
		public override bool Equals(Object obj)
		{
			return (obj is Vendedor && this.codigo.Equals(((Vendedor)obj).Codigo));
		}

		public override int GetHashCode()
		{	
			return this.codigo.GetHashCode();
		}

		public Vendedor Clone()
		{
			return (Vendedor) GetClone(); 
		}

		public override void Copy(BusinessObject objBO)
		{
			// The cast throws InvalidCastException unless objBO is a Vendedor. The eight
			// properties are then copied in declaration order through their setters.
			Vendedor source = (Vendedor) objBO;
			
			this.Codigo = source.Codigo;
			this.Denominacion = source.Denominacion;
			this.Direccion = source.Direccion;
			this.CodPostal = source.CodPostal;
			this.Telefono = source.Telefono;
			this.Comision = source.Comision;
			// This line goes through the CodUsuario setter like the other lines, so a differing
			// value marks the object Modified for CodUsuario.
			this.CodUsuario = source.CodUsuario;
			this.Email = source.Email;
		}
		#endregion

    }
}
