/*
 * Represents a named entry with an active flag whose identity is idOportunidadClase3 plus nombre.
 * Setters keep only differing values and report them via ChangePersistenceState, with the id and
 * name setters also raising IsKeyChanged since Equals and GetHashCode depend on those two fields.
 * Copy takes values from another instance through the setters.
 */
using System;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.CRM
{
	/// <summary>Clase que define la entidad de negocios CrmOportunidadesClase3</summary>
	[DataContract(IsReference = true)]
	public class CrmOportunidadesClase3 : BusinessObject
	{
		#region private e inicializacion
		private long idOportunidadClase3;
		private string nombre;
		private bool activo;
		
		/// <summary>
		/// Defaults to active, id 0 and an empty name, assigned directly so no change is recorded.
		/// </summary>
		public CrmOportunidadesClase3()
		{
			idOportunidadClase3 = 0;
			nombre = string.Empty;
			activo = true;
		}
		#endregion

		#region constructores
		/// <summary>
		/// Direct field writes: no Modified state, no key change, and a null name is accepted.
		/// </summary>
		public CrmOportunidadesClase3(long idOportunidadClase3, string nombre, bool activo)
		{
			
			this.idOportunidadClase3 = idOportunidadClase3;			
			this.nombre = nombre;			
			this.activo = activo;			
		}		
		#endregion

		#region metodos de propiedad
		[DataMember, ValidateRequired("El campo IdOportunidadClase3 es obligatorio."), ValidateMaxLength(10, "El largo del campo IdOportunidadClase3 no puede superar 10 dígitos.")]
		public long IdOportunidadClase3
		{
			get { return idOportunidadClase3; }
			set 
			{
				if (idOportunidadClase3 != value) 
				{
					idOportunidadClase3 = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidadClase3");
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
					// The name is part of the identity, so a rename counts as a key change too.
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
			// nombre.Equals requires a non-null name on this instance, which only the
			// parameterless constructor ensures.
			return obj is CrmOportunidadesClase3
				&& (
					idOportunidadClase3.Equals(((CrmOportunidadesClase3)obj).IdOportunidadClase3)
				 && nombre.Equals(((CrmOportunidadesClase3)obj).Nombre)
				);
		}

		public override int GetHashCode()
		{
			// Sums hash("id digits") and the name's hash; id 10 with name "C" gives hash("10") +
			// hash("C").
			return idOportunidadClase3.ToString().GetHashCode() + nombre.GetHashCode();
		}
		#endregion

		#region funciones de copiado del objeto
		public new CrmOportunidadesClase3 Clone()
		{
			return (CrmOportunidadesClase3)GetClone();
		}

		public override void Copy(BusinessObject objBO)
		{
			// Throws InvalidCastException for a different BusinessObject type; null fails at the
			// first property read.
			CrmOportunidadesClase3 originalCrmOportunidadesClase3 = (CrmOportunidadesClase3)((object) objBO);
			
			IdOportunidadClase3 = originalCrmOportunidadesClase3.IdOportunidadClase3;
			Nombre = originalCrmOportunidadesClase3.Nombre;
			Activo = originalCrmOportunidadesClase3.Activo;
		}
		#endregion
	}
}
