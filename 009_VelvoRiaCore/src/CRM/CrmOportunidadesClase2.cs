/*
 * Represents a named entry with an active flag identified by idOportunidadClase2 together with
 * nombre. Setters store a value only when it differs and then call ChangePersistenceState; the id
 * and name setters also set IsKeyChanged because Equals and GetHashCode compare exactly those two
 * fields. Copy transfers values from another instance through the setters.
 */
using System;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.CRM
{
	/// <summary>Clase que define la entidad de negocios CrmOportunidadesClase2</summary>
	[DataContract(IsReference = true)]
	public class CrmOportunidadesClase2 : BusinessObject
	{
		#region private e inicializacion
		private long idOportunidadClase2;
		private string nombre;
		private bool activo;
		
		/// <summary>
		/// A fresh entry is active, with id 0 and an empty name, and these direct writes record no
		/// change.
		/// </summary>
		public CrmOportunidadesClase2()
		{
			idOportunidadClase2 = 0;
			nombre = string.Empty;
			activo = true;
		}
		#endregion

		#region constructores
		/// <summary>
		/// Bypasses the setters, so nothing is marked modified and a null name is stored unchecked.
		/// </summary>
		public CrmOportunidadesClase2(long idOportunidadClase2, string nombre, bool activo)
		{
			
			this.idOportunidadClase2 = idOportunidadClase2;			
			this.nombre = nombre;			
			this.activo = activo;			
		}		
		#endregion

		#region metodos de propiedad
		[DataMember, ValidateRequired("El campo IdOportunidadClase2 es obligatorio."), ValidateMaxLength(10, "El largo del campo IdOportunidadClase2 no puede superar 10 dígitos.")]
		public long IdOportunidadClase2
		{
			get { return idOportunidadClase2; }
			set 
			{
				if (idOportunidadClase2 != value) 
				{
					idOportunidadClase2 = value;
					IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidadClase2");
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
					// Renaming changes this entity's identity, hence the key flag alongside the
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
			// Calls nombre.Equals, so this instance's name must be non-null; only the
			// parameterless constructor ensures that.
			return obj is CrmOportunidadesClase2
				&& (
					idOportunidadClase2.Equals(((CrmOportunidadesClase2)obj).IdOportunidadClase2)
				 && nombre.Equals(((CrmOportunidadesClase2)obj).Nombre)
				);
		}

		public override int GetHashCode()
		{
			// The id's string hash plus the name's hash; id 4 with name "B" yields hash("4") +
			// hash("B"), the same fields Equals uses.
			return idOportunidadClase2.ToString().GetHashCode() + nombre.GetHashCode();
		}
		#endregion

		#region funciones de copiado del objeto
		public new CrmOportunidadesClase2 Clone()
		{
			return (CrmOportunidadesClase2)GetClone();
		}

		public override void Copy(BusinessObject objBO)
		{
			// Throws InvalidCastException when objBO is not this type; a null objBO fails on
			// reading its first property.
			CrmOportunidadesClase2 originalCrmOportunidadesClase2 = (CrmOportunidadesClase2)((object) objBO);
			
			IdOportunidadClase2 = originalCrmOportunidadesClase2.IdOportunidadClase2;
			Nombre = originalCrmOportunidadesClase2.Nombre;
			Activo = originalCrmOportunidadesClase2.Activo;
		}
		#endregion
	}
}
