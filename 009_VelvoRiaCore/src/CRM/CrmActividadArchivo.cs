/*
 * Holds one file attached to a CRM activity. The file is keyed by the pair of activity id and file
 * id and carries its descriptive metadata, raw content, uploading user and creation date. Every
 * property setter compares the new value with the stored one. Only on a real change does it store
 * the value and call the base ChangePersistenceState with the property name, and the two key
 * setters also raise IsKeyChanged. Equals and GetHashCode rest on the key pair alone, while Copy
 * routes every value through those setters, so a copy is tracked like a manual edit.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

using VelvoRia.Utils;
using EvilAttributes;

namespace VelvoRia.Core.CRM
{
    /// <summary>
    /// IsReference makes the data contract serializer keep object identity, writing a shared
    /// instance once and referencing it elsewhere in the same graph. Name gives the contract its
    /// serialized name instead of the class name.
    /// </summary>
    [DataContract(IsReference = true, Name = "CRMActivityFile")]
    public class CRMActividadArchivo : BusinessObject
    {
        #region "Control Collections"
        #endregion            
		
		#region "Campos Privados"
		
		private long idActividad;
		private long idArchivo;
		private string tipo;
		private string nombre;
		private string descripcion;
		private int idTipoArchivo;
		private bool porDefecto;
		private int size_KB;
		private byte[] archivo;
		private string usuario;
		private DateTime fechaAlta;
        #endregion
		
        #region "Constructores"
            
		/// <summary>
		/// Constructor del objeto de negocio vacío.
		/// </summary>
		public CRMActividadArchivo()
		{
			// Both constructors write the fields directly rather than through the properties, so
			// building an object raises no change notification. Content starts as null and the
			// creation date as DateUtil.MinValue, so readers of Archivo must handle null until
			// bytes are assigned.
			this.idActividad = 0;
			this.idArchivo = 0;
			this.tipo = string.Empty;
			this.nombre = string.Empty;
			this.descripcion = string.Empty;
			this.idTipoArchivo = 0;
			this.porDefecto = false;
			this.size_KB = 0;
			this.archivo = null;
			this.usuario = string.Empty;
			this.fechaAlta = DateUtil.MinValue;
        }

        /// <summary>
        /// Constructor del objeto de negocio que recibe el estado del mismo.
        /// </summary>
		public CRMActividadArchivo(long idActividad, long idArchivo, string tipo, string nombre, string descripcion, int idTipoArchivo, bool porDefecto, int size_KB, byte[] archivo, string usuario, DateTime fechaAlta)
        {
			// Values are stored exactly as given, with no null checks, and the attribute limits
			// declared on the properties are not checked here.
			this.idActividad = idActividad;
			this.idArchivo = idArchivo;
			this.tipo = tipo;
			this.nombre = nombre;
			this.descripcion = descripcion;
			this.idTipoArchivo = idTipoArchivo;
			this.porDefecto = porDefecto;
			this.size_KB = size_KB;
			this.archivo = archivo;
			this.usuario = usuario;
			this.fechaAlta = fechaAlta;
        }

        #endregion

        #region "Propiedades"

		/// <summary>
		/// Part of the composite key. Assigning the value already held leaves IsKeyChanged and the
		/// persistence state untouched, while a different value sets IsKeyChanged and reports the
		/// change under the name "IdActividad".
		/// </summary>
		[ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		[ValidateRequired( "Campo obligatorio.")]
		[DataMember(Name = "ActivityId", Order = 10)]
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
		[ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		[ValidateRequired( "Campo obligatorio.")]
		[DataMember(Name = "FileId", Order = 20)]
		public long IdArchivo
		{
			get
			{	return this.idArchivo; }
			set
			{
				if(this.idArchivo != value)
				{
					this.idArchivo = value;
					this.IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified,"IdArchivo");
				}
			}
		}
		[ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
		[DataMember(Name = "Type", Order = 30)]
		public string Tipo
		{
			get
			{	return this.tipo; }
			set
			{
				if(this.tipo != value)
				{
					this.tipo = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"Tipo");
				}
			}
		}
		[ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
		[DataMember(Name = "Name", Order = 40)]
		public string Nombre
		{
			get
			{	return this.nombre; }
			set
			{
				if(this.nombre != value)
				{
					this.nombre = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"Nombre");
				}
			}
		}
		[ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
		[DataMember(Name = "Description", Order = 50)]
		public string Descripcion
		{
			get
			{	return this.descripcion; }
			set
			{
				if(this.descripcion != value)
				{
					this.descripcion = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"Descripcion");
				}
			}
		}
		[ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		[DataMember(Name = "FileTypeId", Order = 60)]
		public int IdTipoArchivo
		{
			get
			{	return this.idTipoArchivo; }
			set
			{
				if(this.idTipoArchivo != value)
				{
					this.idTipoArchivo = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"IdTipoArchivo");
				}
			}
		}
		[DataMember(Name = "ByDefault", Order = 70)]
		public bool PorDefecto
		{
			get
			{	return this.porDefecto; }
			set
			{
				if(this.porDefecto != value)
				{
					this.porDefecto = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"PorDefecto");
				}
			}
		}
		/// <summary>
		/// Size_KB is stored on its own; nothing here derives it from Archivo.Length, so the two
		/// are only consistent if callers set both.
		/// </summary>
		[ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		[DataMember(Name = "Size_KB", Order = 80)]
		public int Size_KB
		{
			get
			{	return this.size_KB; }
			set
			{
				if(this.size_KB != value)
				{
					this.size_KB = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"Size_KB");
				}
			}
		}
		/// <summary>
		/// Without a DataMember attribute the content bytes are left out of data contract
		/// serialization, while the metadata and Size_KB are included. The != test compares array
		/// references, so assigning a new array marks the object Modified even when the bytes are
		/// identical, and editing the existing array in place is not noticed.
		/// </summary>
		public byte[] Archivo
		{
			get
			{	return this.archivo; }
			set
			{
				if(this.archivo != value)
				{
					this.archivo = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"Archivo");
				}
			}
		}
		[ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
		[DataMember(Name = "User", Order = 90)]
		public string Usuario
		{
			get
			{	return this.usuario; }
			set
			{
				if(this.usuario != value)
				{
					this.usuario = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"Usuario");
				}
			}
		}
		[DataMember(Name = "CreationDate", Order = 100)]
		public DateTime FechaAlta
		{
			get
			{	return this.fechaAlta; }
			set
			{
				if(this.fechaAlta != value)
				{
					this.fechaAlta = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"FechaAlta");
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
			// The is test is false for null, so Equals(null) returns false. Only the two ids are
			// compared, so instances with the same keys but different names or content are equal.
			if (obj is CRMActividadArchivo) 
				return (idActividad.Equals(((CRMActividadArchivo)obj).IdActividad) && idArchivo.Equals(((CRMActividadArchivo)obj).IdArchivo));

			return false;
		}

		/// <summary>
		/// Método para obtener el hash code.
		/// </summary>
		/// <returns>int con el hash code del objeto de negocio.</returns>
		public override int GetHashCode()
		{
			// Sums the hash codes of both ids written as decimal text, so equal key pairs always
			// give equal hashes as Equals needs. The sum is symmetric, so activity 5 with file 7
			// and activity 7 with file 5 share a hash while Equals still separates them.
			return idActividad.ToString().GetHashCode() + idArchivo.ToString().GetHashCode();
		}

		public CRMActividadArchivo Clone()
		{
			// GetClone comes from the base class; this method only casts its result to this type.
			return (CRMActividadArchivo)GetClone();
		}

		public override void Copy(BusinessObject objBO)
		{
			// The cast throws InvalidCastException for another BusinessObject type. A null
			// argument passes the cast and then fails on the first property read.
			CRMActividadArchivo objOrigen = (CRMActividadArchivo)objBO;

			// Assigning through the properties means each differing value marks this object
			// Modified, and a changed id sets IsKeyChanged.
			this.IdActividad = objOrigen.IdActividad;
			this.IdArchivo = objOrigen.IdArchivo;
			this.Tipo = objOrigen.Tipo;
			this.Nombre = objOrigen.Nombre;
			this.Descripcion = objOrigen.Descripcion;
			this.IdTipoArchivo = objOrigen.IdTipoArchivo;
			this.PorDefecto = objOrigen.PorDefecto;
			this.Size_KB = objOrigen.Size_KB;
			// Only the array reference is copied, so both objects share the same byte array
			// afterwards.
			this.Archivo = objOrigen.Archivo;
			this.Usuario = objOrigen.Usuario;
			this.FechaAlta = objOrigen.FechaAlta;
		}
		#endregion

	}
}
