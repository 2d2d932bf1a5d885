/*
 * Represents a named entry with an active flag whose identity is the pair idOportunidadClase1 and
 * nombre. Setters store only differing values and report them through ChangePersistenceState; both
 * the id and the name setter set IsKeyChanged, matching Equals and GetHashCode, which use exactly
 * those two fields. Copy moves values from another instance through the setters.
 */
using System;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.CRM
{
	/// <summary>Clase que define la entidad de negocios CrmOportunidadesClase1</summary>
	[DataContract(IsReference = true)]
	public class CrmOportunidadesClase1 : BusinessObject
	{
		#region private e inicializacion
		private long idOportunidadClase1;
		private string nombre;
		private bool activo;
		
		/// <summary>
		/// New entries start active, with id 0 and an empty name written directly, so no change is
		/// recorded.
		/// </summary>
		public CrmOportunidadesClase1()
		{
			idOportunidadClase1 = 0;
			nombre = string.Empty;
			activo = true;
		}
		#endregion

		#region constructores
		/// <summary>
		/// Assigns the fields without the setters, so no Modified state or key change is recorded
		/// and a null name is stored as given.
		/// </summary>
		public CrmOportunidadesClase1(long idOportunidadClase1, string nombre, bool activo)
		{
			
			this.idOportunidadClase1 = idOportunidadClase1;			
			this.nombre = nombre;			
			this.activo = activo;			
		}		
		#endregion

		#region metodos de propiedad
		[DataMember, ValidateRequired("El campo IdOportunidadClase1 es obligatorio."), ValidateMaxLength(10, "El largo del campo IdOportunidadClase1 no puede superar 10 dígitos.")]
		public long IdOportunidadClase1
		{
			get { return idOportunidadClase1; }
			set 
			{
				if (idOportunidadClase1 != value) 
				{
					idOportunidadClase1 = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidadClase1");
				}
			}
		}

		[DataMember, ValidateRequired("El campo Nombre es obligatorio."), ValidateMaxLength(100, "El largo del campo Nombre no puede superar 100 caracteres."), ValidateNotBlankString("El Nombre no puede quedar en blanco.")]
		public string Nombre
		{
			get { return nombre; }
			set 
			{
				if (nombre != value) 
				{
					nombre = value;
					// The name belongs to this entity's identity, so renaming flags a key change
					// as well as a modification.
					IsKeyChanged = true;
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
			// nombre.Equals needs this instance's name to be non-null; the parameterless
			// constructor ensures that, the three-argument constructor does not check it.
			return obj is CrmOportunidadesClase1
				&& (
					idOportunidadClase1.Equals(((CrmOportunidadesClase1)obj).IdOportunidadClase1)
				 && nombre.Equals(((CrmOportunidadesClase1)obj).Nombre)
				);
		}

		public override int GetHashCode()
		{
			// Adds the hash of the id's decimal string to the name's hash; with id 7 and name "A"
			// the result is the sum of the hashes of "7" and "A".
			return idOportunidadClase1.ToString().GetHashCode() + nombre.GetHashCode();
		}
		#endregion

		#region funciones de copiado del objeto
		public new CrmOportunidadesClase1 Clone()
		{
			return (CrmOportunidadesClase1)GetClone();
		}

		public override void Copy(BusinessObject objBO)
		{
			// Throws InvalidCastException for any other BusinessObject type; a null argument fails
			// at the first property read, before anything is copied.
			CrmOportunidadesClase1 originalCrmOportunidadesClase1 = (CrmOportunidadesClase1)((object) objBO);
			
			IdOportunidadClase1 = originalCrmOportunidadesClase1.IdOportunidadClase1;
			Nombre = originalCrmOportunidadesClase1.Nombre;
			Activo = originalCrmOportunidadesClase1.Activo;
		}
		#endregion
	}
}
