/*
 * Represents a named entry with an active flag identified by idOportunidadClase4 and nombre
 * together. Setters record only real changes through ChangePersistenceState, and the id and name
 * setters also set IsKeyChanged, matching the fields Equals and GetHashCode use. Copy brings
 * values over from another instance through the setters.
 */
using System;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.CRM
{
	/// <summary>Clase que define la entidad de negocios CrmOportunidadesClase4</summary>
	[DataContract(IsReference = true)]
	public class CrmOportunidadesClase4 : BusinessObject
	{
		#region private e inicializacion
		private long idOportunidadClase4;
		private string nombre;
		private bool activo;
		
		/// <summary>
		/// New entries start active with id 0 and an empty name, set directly so no change is
		/// recorded.
		/// </summary>
		public CrmOportunidadesClase4()
		{
			idOportunidadClase4 = 0;
			nombre = string.Empty;
			activo = true;
		}
		#endregion

		#region constructores
		/// <summary>
		/// Skips the setters, so nothing is marked modified and a null name is kept as given.
		/// </summary>
		public CrmOportunidadesClase4(long idOportunidadClase4, string nombre, bool activo)
		{
			
			this.idOportunidadClase4 = idOportunidadClase4;			
			this.nombre = nombre;			
			this.activo = activo;			
		}		
		#endregion

		#region metodos de propiedad
		[DataMember, ValidateRequired("El campo IdOportunidadClase4 es obligatorio."), ValidateMaxLength(10, "El largo del campo IdOportunidadClase4 no puede superar 10 dígitos.")]
		public long IdOportunidadClase4
		{
			get { return idOportunidadClase4; }
			set 
			{
				if (idOportunidadClase4 != value) 
				{
					idOportunidadClase4 = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidadClase4");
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
					// A rename alters the identity, so it flags a key change along with the
					// modification.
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
			// Relies on this instance's nombre being non-null for nombre.Equals; only the
			// parameterless constructor ensures that.
			return obj is CrmOportunidadesClase4
				&& (
					idOportunidadClase4.Equals(((CrmOportunidadesClase4)obj).IdOportunidadClase4)
				 && nombre.Equals(((CrmOportunidadesClase4)obj).Nombre)
				);
		}

		public override int GetHashCode()
		{
			// Adds the id's string hash to the name's hash; id 3 with name "D" gives hash("3") +
			// hash("D").
			return idOportunidadClase4.ToString().GetHashCode() + nombre.GetHashCode();
		}
		#endregion

		#region funciones de copiado del objeto
		public new CrmOportunidadesClase4 Clone()
		{
			return (CrmOportunidadesClase4)GetClone();
		}

		public override void Copy(BusinessObject objBO)
		{
			// Throws InvalidCastException when objBO is another type; a null objBO fails reading
			// its first property.
			CrmOportunidadesClase4 originalCrmOportunidadesClase4 = (CrmOportunidadesClase4)((object) objBO);
			
			IdOportunidadClase4 = originalCrmOportunidadesClase4.IdOportunidadClase4;
			Nombre = originalCrmOportunidadesClase4.Nombre;
			Activo = originalCrmOportunidadesClase4.Activo;
		}
		#endregion
	}
}
