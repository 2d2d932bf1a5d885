/*
 * Represents a sub-entry tied to a Clase1 value, keyed by the pair clase1 and subClase1, with a
 * name and an active flag. Setters store only differing values and call ChangePersistenceState;
 * only the two key setters also set IsKeyChanged. The name is not part of the identity: Equals and
 * GetHashCode ignore it, so two objects with the same pair but different names compare equal. Copy
 * moves values from another instance through the setters, keys first.
 */
using System;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.CRM
{
	/// <summary>Clase que define la entidad de negocios CrmOportunidadesClase1Sub</summary>
	[DataContract(IsReference = true)]
	public class CrmOportunidadesClase1Sub : BusinessObject
	{
		#region private e inicializacion
		/// <summary>
		/// First half of the composite key; Equals always compares it together with subClase1.
		/// </summary>
		private long clase1;
		private long subClase1;
		private string nombre;
		private bool activo;
		
		/// <summary>
		/// Starts active with both keys at 0 and an empty name, set directly so no change is
		/// recorded.
		/// </summary>
		public CrmOportunidadesClase1Sub()
		{
			clase1 = 0;
			subClase1 = 0;
			nombre = string.Empty;
			activo = true;
		}
		#endregion

		#region constructores
		/// <summary>
		/// Writes the fields directly, so no Modified state or key change is recorded.
		/// </summary>
		public CrmOportunidadesClase1Sub(long clase1, long subClase1, string nombre, bool activo)
		{
			
			this.clase1 = clase1;			
			this.subClase1 = subClase1;			
			this.nombre = nombre;			
			this.activo = activo;			
		}		
		#endregion

		#region metodos de propiedad
		[DataMember, ValidateRequired("El campo Clase1 es obligatorio."), ValidateMaxLength(10, "El largo del campo Clase1 no puede superar 10 dígitos.")]
		public long Clase1
		{
			get { return clase1; }
			set 
			{
				if (clase1 != value) 
				{
					clase1 = value;
					// Only the two id setters flag a key change; renaming records a modification
					// alone.
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Clase1");
				}
			}
		}

		[DataMember, ValidateRequired("El campo SubClase1 es obligatorio."), ValidateMaxLength(10, "El largo del campo SubClase1 no puede superar 10 dígitos.")]
		public long SubClase1
		{
			get { return subClase1; }
			set 
			{
				if (subClase1 != value) 
				{
					subClase1 = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "SubClase1");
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
			// Because the name is not compared, a null nombre cannot make this method throw; null
			// or another type returns false.
			return obj is CrmOportunidadesClase1Sub
				&& (
					clase1.Equals(((CrmOportunidadesClase1Sub)obj).Clase1)
				 && subClase1.Equals(((CrmOportunidadesClase1Sub)obj).SubClase1)
				);
		}

		public override int GetHashCode()
		{
			// With clase1 12 and subClase1 3 the hash is hash("12") + hash("3"); the swapped pair
			// (3,12) sums the same two values without being Equal.
			return clase1.ToString().GetHashCode() + subClase1.ToString().GetHashCode();
		}
		#endregion

		#region funciones de copiado del objeto
		public new CrmOportunidadesClase1Sub Clone()
		{
			return (CrmOportunidadesClase1Sub)GetClone();
		}

		public override void Copy(BusinessObject objBO)
		{
			// The cast throws InvalidCastException for another BusinessObject type; a null
			// argument fails on the first property read.
			CrmOportunidadesClase1Sub originalCrmOportunidadesClase1Sub = (CrmOportunidadesClase1Sub)((object) objBO);
			
			Clase1 = originalCrmOportunidadesClase1Sub.Clase1;
			SubClase1 = originalCrmOportunidadesClase1Sub.SubClase1;
			Nombre = originalCrmOportunidadesClase1Sub.Nombre;
			Activo = originalCrmOportunidadesClase1Sub.Activo;
		}
		#endregion
	}
}
