/*
 * Represents a sub-entry belonging to a Clase2 value, keyed by clase2 and subClase2, with a name
 * and an active flag. Each setter stores only differing values and calls ChangePersistenceState;
 * the two key setters alone set IsKeyChanged. Equals and GetHashCode use just the key pair, so
 * entries with the same pair and different names compare equal. Copy sends every value of another
 * instance through the setters, keys first.
 */
using System;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.CRM
{
	/// <summary>Clase que define la entidad de negocios CrmOportunidadesClase2Sub</summary>
	[DataContract(IsReference = true)]
	public class CrmOportunidadesClase2Sub : BusinessObject
	{
		#region private e inicializacion
		/// <summary>
		/// First half of the composite key; Equals always compares it together with subClase2.
		/// </summary>
		private long clase2;
		private long subClase2;
		private string nombre;
		private bool activo;
		
		/// <summary>
		/// Starts active with both keys at 0 and an empty name, written directly so no change is
		/// recorded.
		/// </summary>
		public CrmOportunidadesClase2Sub()
		{
			clase2 = 0;
			subClase2 = 0;
			nombre = string.Empty;
			activo = true;
		}
		#endregion

		#region constructores
		/// <summary>
		/// Writes the fields directly, so no Modified state or key change is recorded.
		/// </summary>
		public CrmOportunidadesClase2Sub(long clase2, long subClase2, string nombre, bool activo)
		{
			
			this.clase2 = clase2;			
			this.subClase2 = subClase2;			
			this.nombre = nombre;			
			this.activo = activo;			
		}		
		#endregion

		#region metodos de propiedad
		[DataMember, ValidateRequired("El campo Clase2 es obligatorio."), ValidateMaxLength(10, "El largo del campo Clase2 no puede superar 10 dígitos.")]
		public long Clase2
		{
			get { return clase2; }
			set 
			{
				if (clase2 != value) 
				{
					clase2 = value;
					// Only the two id setters flag a key change; renaming records a modification
					// alone.
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Clase2");
				}
			}
		}

		[DataMember, ValidateRequired("El campo SubClase2 es obligatorio."), ValidateMaxLength(10, "El largo del campo SubClase2 no puede superar 10 dígitos.")]
		public long SubClase2
		{
			get { return subClase2; }
			set 
			{
				if (subClase2 != value) 
				{
					subClase2 = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "SubClase2");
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
			// Ignores nombre, so a null name cannot make this method throw; null or another type
			// returns false.
			return obj is CrmOportunidadesClase2Sub
				&& (
					clase2.Equals(((CrmOportunidadesClase2Sub)obj).Clase2)
				 && subClase2.Equals(((CrmOportunidadesClase2Sub)obj).SubClase2)
				);
		}

		public override int GetHashCode()
		{
			// With clase2 5 and subClase2 20 the hash is hash("5") + hash("20"), and the swapped
			// pair (20,5) gives the same sum without being Equal.
			return clase2.ToString().GetHashCode() + subClase2.ToString().GetHashCode();
		}
		#endregion

		#region funciones de copiado del objeto
		public new CrmOportunidadesClase2Sub Clone()
		{
			return (CrmOportunidadesClase2Sub)GetClone();
		}

		public override void Copy(BusinessObject objBO)
		{
			// The cast throws InvalidCastException for another BusinessObject type; a null
			// argument fails on the first property read.
			CrmOportunidadesClase2Sub originalCrmOportunidadesClase2Sub = (CrmOportunidadesClase2Sub)((object) objBO);
			
			Clase2 = originalCrmOportunidadesClase2Sub.Clase2;
			SubClase2 = originalCrmOportunidadesClase2Sub.SubClase2;
			Nombre = originalCrmOportunidadesClase2Sub.Nombre;
			Activo = originalCrmOportunidadesClase2Sub.Activo;
		}
		#endregion
	}
}
