/*
 * Represents a note recorded on a CRM activity, identified by activity id and note id. It carries
 * a date, a user, the note text and a user display name. Setters store and report a value to the
 * base only when it differs, and the two id setters also raise IsKeyChanged. Equality uses the key
 * pair alone, the hash comes from getSHA1 over the ids joined as text, and Copy moves values
 * through the tracked setters.
 */
using System;
using System.Runtime.Serialization;

using VelvoRia.Utils;
using EvilAttributes;

namespace VelvoRia.Core.CRM
{
    [DataContract(IsReference = true, Name = "CRMActivityNote")]
    public class CRMActividadNota : BusinessObject
    {
        #region "Control Collections"
        #endregion  
		
		#region "Campos Privados"
		
		private long idActividad;
		private long idNota;
		private DateTime fecha;
		private string usuario;
		private string nota;
		private string usuarioNombre;
        #endregion
		
        #region "Constructores"
            
		/// <summary>
		/// Constructor del objeto de negocio vacío.
		/// </summary>
		public CRMActividadNota()
		{
			this.idActividad = 0;
			this.idNota = 0;
			// DateTime.Today is local midnight, and SpecifyKind only relabels it as UTC without
			// shifting the clock value. On a machine several hours behind UTC, the stored value is
			// the local calendar day marked as UTC.
			this.fecha = DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Utc);
			this.usuario = string.Empty;
			this.nota = string.Empty;
			this.usuarioNombre = string.Empty;
        }

        /// <summary>
        /// Constructor del objeto de negocio que recibe el estado del mismo.
        /// </summary>
		public CRMActividadNota(long idActividad, long idNota, DateTime fecha, string usuario, string nota)
        {
			// usuarioNombre is not set by this constructor and keeps null until assigned.
			this.idActividad = idActividad;
			this.idNota = idNota;
			this.fecha = fecha;
			this.usuario = usuario;
			this.nota = nota;
        }

        #endregion

        #region "Propiedades"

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

		/// <summary>
		/// Second half of the composite key. A real change sets IsKeyChanged and reports "IdNota"
		/// to the base.
		/// </summary>
		[ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		[ValidateRequired( "Campo obligatorio.")]
		[DataMember(Name = "NoteId", Order = 20)]
		public long IdNota
		{
			get
			{	return this.idNota; }
			set
			{
				if(this.idNota != value)
				{
					this.idNota = value;
					this.IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified,"IdNota");
				}
			}
		}
		[DataMember(Name = "Date", Order = 30)]
		public DateTime Fecha
		{
			get
			{	return this.fecha; }
			set
			{
				if(this.fecha != value)
				{
					this.fecha = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"Fecha");
				}
			}
			
		}
		[ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
		[DataMember(Name = "User", Order = 40)]
		public string Usuario
		{
			get
			{	return this.usuario; }
			set
			{
				if(this.usuario != value)
				{
					this.usuario = value;
					ChangePersistenceState(PersistenceStateEnum.Modified, "Usuario");
				}
			}
		}
		/// <summary>
		/// The note body may hold up to 30000 characters by its declared limit.
		/// </summary>
		[ValidateMaxLength(30000, "El largo no puede superar 30000 caracteres.")]
		[DataMember(Name = "Note", Order = 50)]
		public string Nota
		{
			get
			{	return this.nota; }
			set
			{
				if(this.nota != value)
				{
					this.nota = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"Nota");
				}
			}
		}
		[DataMember(Name = "UserName", Order = 60)]
		public string UsuarioNombre
		{
			get
			{	return this.usuarioNombre; }
			set
			{
				if(this.usuarioNombre != value)
				{
					this.usuarioNombre = value;
					ChangePersistenceState(PersistenceStateEnum.Modified,"UsuarioNombre");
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
			// Only the two ids are compared; date, user and text do not affect equality, and null
			// gives false.
			if (obj is CRMActividadNota) 
				return (idActividad.Equals(((CRMActividadNota)obj).IdActividad) && idNota.Equals(((CRMActividadNota)obj).IdNota));

			return false;
		}

		/// <summary>
		/// Método para obtener el hash code.
		/// </summary>
		/// <returns>int con el hash code del objeto de negocio.</returns>
		public override int GetHashCode()
		{
			// Ids are joined without a separator before hashing. Activity 4 with note 56 and
			// activity 45 with note 6 both yield "456", giving the same hash while Equals still
			// distinguishes them.
			return this.getSHA1(idActividad.ToString() + idNota.ToString()).GetHashCode();
		}

		public CRMActividadNota Clone()
		{
			return (CRMActividadNota)GetClone();
		}

		public override void Copy(BusinessObject objBO)
		{
			// The cast throws for another BusinessObject type, and null fails on the first
			// property read.
			CRMActividadNota objOrigen = (CRMActividadNota)objBO;

			// Each differing value marks this object Modified through its setter, and a changed id
			// sets IsKeyChanged.
			this.IdActividad = objOrigen.IdActividad;
			this.IdNota = objOrigen.IdNota;
			this.Fecha = objOrigen.Fecha;
			this.Usuario = objOrigen.Usuario;
			this.Nota = objOrigen.Nota;
		}
		#endregion

	}
}
