/*
 * Links a contact to a CRM activity under the key pair of activity id and contact id. It also
 * carries contact details such as name, phones, mail, department, job and language. Setters store
 * the value and notify the base only when it differs, and the two id setters also raise
 * IsKeyChanged. Equality depends only on the key pair, and the hash code is derived through
 * getSHA1 from the two ids joined as text. Copy transfers the key pair through the tracked
 * setters.
 */
using System;
using System.Runtime.Serialization;

using VelvoRia.Utils;
using EvilAttributes;


namespace VelvoRia.Core.CRM
{
    /// <summary>
    /// IsReference keeps object identity during data contract serialization. The contract is
    /// published under the given English name.
    /// </summary>
    [DataContract(IsReference = true, Name = "CRMActivityContact")]
    public class CRMActividadContacto : BusinessObject
    {
        #region "Control Collections"
        #endregion  
		
		#region "Campos Privados"
		
		private long idActividad;
		private long idContacto;
		private string nombreContacto;
		private string telefono;
		private string telMovil;
		private string mail;
		private string departamento;
		private string cargo;
		private string idioma;
        #endregion
		
        #region "Constructores"
            
		/// <summary>
		/// Constructor del objeto de negocio vacío.
		/// </summary>
		public CRMActividadContacto()
		{
			this.idActividad = 0;
			this.idContacto = 0;
			this.telefono = string.Empty;
			this.telMovil = string.Empty;
			this.mail = string.Empty;
			this.departamento = string.Empty;
			this.cargo = string.Empty;
			this.idioma = string.Empty;
        }

        /// <summary>
        /// Constructor del objeto de negocio que recibe el estado del mismo.
        /// </summary>
		public CRMActividadContacto(long idActividad, long idContacto)
        {
			// Only the key pair is set here; every detail string keeps the language default of
			// null until it is assigned.
			this.idActividad = idActividad;
			this.idContacto = idContacto;
        }

        #endregion

        #region "Propiedades"

		/// <summary>
		/// Part of the composite key. A real change sets IsKeyChanged and reports "IdActividad" to
		/// the base, while reassigning the same value does nothing.
		/// </summary>
		[DataMember(Name = "ActivityId", Order = 10)]
		[ValidateRequired( "Campo obligatorio.")]
		[ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		public long IdActividad
		{
			get
			{	return this.idActividad; }
			set
			{
				if(this.idActividad != value)
				{
					this.idActividad = value;
					this.IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified,"IdActividad");
				}
			}
		}
		
		[DataMember(Name = "ContactId", Order = 20)]
		[ValidateRequired( "Campo obligatorio.")]
		[ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		public long IdContacto
		{
			get
			{	return this.idContacto; }
			set
			{
				if(this.idContacto != value)
				{
					this.idContacto = value;
					this.IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified,"IdContacto");
				}
			}
		}
		/// <summary>
		/// The property name differs from its backing field nombreContacto, and the change notice
		/// uses the property name "NombreCompuesto".
		/// </summary>
		[DataMember(Name = "ContactName", Order = 50)]
		public string NombreCompuesto
		{
			get
			{	return this.nombreContacto; }
			set
			{
				if(this.nombreContacto != value)
				{
					this.nombreContacto = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"NombreCompuesto");
				}
			}
		}
		[DataMember(Name = "Telephone", Order = 30)]
		public string Telefono
		{
			get
			{	return this.telefono; }
			set
			{
				if(this.telefono != value)
				{
					this.telefono = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"Telefono");
				}
			}
		}
		[DataMember(Name = "Mobile", Order = 40)]
		public string TelMovil
		{
			get
			{	return this.telMovil; }
			set
			{
				if(this.telMovil != value)
				{
					this.telMovil = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"TelMovil");
				}
			}
		}
		[DataMember(Name = "Email", Order = 50)]
		public string Mail
		{
			get
			{	return this.mail; }
			set
			{
				if(this.mail != value)
				{
					this.mail = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"Mail");
				}
			}
		}
		[DataMember(Name = "Department", Order = 60)]
		public string Departamento
		{
			get
			{	return this.departamento; }
			set
			{
				if(this.departamento != value)
				{
					this.departamento = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"Departamento");
				}
			}
		}
		[DataMember(Name = "Job", Order = 70)]
		public string Cargo
		{
			get
			{	return this.cargo; }
			set
			{
				if(this.cargo != value)
				{
					this.cargo = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"Cargo");
				}
			}
		}
		[DataMember(Name = "Language", Order = 80)]
		public string Idioma
		{
			get
			{	return this.idioma; }
			set
			{
				if(this.idioma != value)
				{
					this.idioma = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"Idioma");
				}
			}
		}
        #endregion

		#region "Métodos"
		/// <summary>
		/// Sobrecarga del objeto Equals.
		/// </summary>
		public override bool Equals(object obj)
		{
			// A null or foreign-typed argument gives false. Contact details play no part, so two
			// links with the same activity and contact are equal whatever their details.
			if (obj is CRMActividadContacto) 
				return (idActividad.Equals(((CRMActividadContacto)obj).IdActividad) && idContacto.Equals(((CRMActividadContacto)obj).IdContacto));

			return false;
		}

		/// <summary>
		/// Método para obtener el hash code.
		/// </summary>
		/// <returns>int con el hash code del objeto de negocio.</returns>
		public override int GetHashCode()
		{
			// The ids are joined without a separator before hashing. Activity 12 with contact 3
			// and activity 1 with contact 23 both yield "123" and so share a hash, while Equals
			// still tells them apart by comparing each id separately.
			return this.getSHA1(idActividad.ToString() + idContacto.ToString()).GetHashCode();
		}

		public CRMActividadContacto Clone()
		{
			return (CRMActividadContacto)GetClone();
		}

		public override void Copy(BusinessObject objBO)
		{
			// A different BusinessObject type throws InvalidCastException here, and null fails on
			// the first property read.
			CRMActividadContacto objOrigen = (CRMActividadContacto)objBO;

			// Going through the setters means a differing id marks this object Modified and sets
			// IsKeyChanged.
			this.IdActividad = objOrigen.IdActividad;
			this.IdContacto = objOrigen.IdContacto;
		}
		#endregion

	}
}
