/*
 * Represents a sub-entry under a Clase3 value, keyed by the pair clase3 and subClase3, with a name
 * and an active flag. Setters act only on differing values and call ChangePersistenceState; just
 * the key setters also set IsKeyChanged. Equals and GetHashCode use only the pair, so a different
 * name does not make two entries unequal. Copy routes each value of another instance through the
 * setters, keys first.
 */
using System;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.CRM
{
	/// <summary>Clase que define la entidad de negocios CrmOportunidadesClase3Sub</summary>
	[DataContract(IsReference = true)]
	public class CrmOportunidadesClase3Sub : BusinessObject
	{
		#region private e inicializacion
		/// <summary>
		/// First half of the composite key; Equals always compares it together with subClase3.
		/// </summary>
		private long clase3;
		private long subClase3;
		private string nombre;
		private bool activo;
		
		/// <summary>
		/// Starts active with both keys at 0 and an empty name, set directly so no change is
		/// recorded.
		/// </summary>
		public CrmOportunidadesClase3Sub()
		{
			clase3 = 0;
			subClase3 = 0;
			nombre = string.Empty;
			activo = true;
		}
		#endregion

		#region constructores
		/// <summary>
		/// Writes the fields directly, so no Modified state or key change is recorded.
		/// </summary>
		public CrmOportunidadesClase3Sub(long clase3, long subClase3, string nombre, bool activo)
		{
			
			this.clase3 = clase3;			
			this.subClase3 = subClase3;			
			this.nombre = nombre;			
			this.activo = activo;			
		}		
		#endregion

		#region metodos de propiedad
		[DataMember, ValidateRequired("El campo Clase3 es obligatorio."), ValidateMaxLength(10, "El largo del campo Clase3 no puede superar 10 dígitos.")]
		public long Clase3
		{
			get { return clase3; }
			set 
			{
				if (clase3 != value) 
				{
					clase3 = value;
					// Only the two id setters flag a key change; renaming records a modification
					// alone.
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Clase3");
				}
			}
		}

		[DataMember, ValidateRequired("El campo SubClase3 es obligatorio."), ValidateMaxLength(10, "El largo del campo SubClase3 no puede superar 10 dígitos.")]
		public long SubClase3
		{
			get { return subClase3; }
			set 
			{
				if (subClase3 != value) 
				{
					subClase3 = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "SubClase3");
				}
			}
		}

		[DataMember, ValidateMaxLength(100, "El largo del campo Nombre no puede superar 100 caracteres.")]
		public string Nombre
		{
			get { return nombre; }
			set 
			{
				if (nombre != value) 
				{
					nombre = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
				}
			}
		}

		[DataMember]
		public bool Activo
		{
			get { return activo; }
			set 
			{
				if (activo != value) 
				{
					activo = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Activo");
				}
			}
		}
		#endregion

		#region propiedades de navegación
		#endregion

		#region metodos equals y hash
		public override bool Equals(object obj)
		{
			// The name is not compared, so a null nombre cannot make this method throw; null or
			// another type returns false.
			return obj is CrmOportunidadesClase3Sub
				&& (
					clase3.Equals(((CrmOportunidadesClase3Sub)obj).Clase3)
				 && subClase3.Equals(((CrmOportunidadesClase3Sub)obj).SubClase3)
				);
		}

		public override int GetHashCode()
		{
			// With clase3 2 and subClase3 8 the hash is hash("2") + hash("8"); the swapped pair
			// (8,2) gives the same value without being Equal.
			return clase3.ToString().GetHashCode() + subClase3.ToString().GetHashCode();
		}
		#endregion

		#region funciones de copiado del objeto
		public new CrmOportunidadesClase3Sub Clone()
		{
			return (CrmOportunidadesClase3Sub)GetClone();
		}

		public override void Copy(BusinessObject objBO)
		{
			// The cast throws InvalidCastException for another BusinessObject type; a null
			// argument fails on the first property read.
			CrmOportunidadesClase3Sub originalCrmOportunidadesClase3Sub = (CrmOportunidadesClase3Sub)((object) objBO);
			
			Clase3 = originalCrmOportunidadesClase3Sub.Clase3;
			SubClase3 = originalCrmOportunidadesClase3Sub.SubClase3;
			Nombre = originalCrmOportunidadesClase3Sub.Nombre;
			Activo = originalCrmOportunidadesClase3Sub.Activo;
		}
		#endregion
	}
}
