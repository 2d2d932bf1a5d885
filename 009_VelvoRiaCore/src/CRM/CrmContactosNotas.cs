/*
 * Represents a note on a CRM contact, keyed by contact id and note id. It carries a date, a user,
 * a required note text of up to 30000 characters and a user display name. Setters store and report
 * a value to the base only when it differs, and the two id setters also raise IsKeyChanged.
 * Equality and hashing use the key pair alone, and Copy passes values through the tracked setters.
 * IsValid clears external errors before deferring to the base validation.
 */
using System;
using System.Runtime.Serialization;

using VelvoRia.Utils;
using EvilAttributes;

namespace VelvoRia.Core.CRM
{
	[DataContract(IsReference = true)]
	public class CrmContactosNotas : BusinessObject
    {
        #region "Control Collections"
        #endregion  
		#region "Campos Privados"
        private long idContacto;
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
        public CrmContactosNotas()
		{
			this.idContacto = 0;
			this.idNota = 0;
			// Today's local midnight is relabelled as UTC without shifting its clock value, so the
			// stored date is the local calendar day marked as UTC.
			this.fecha = DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Utc);
			this.usuario = string.Empty;
			this.nota = string.Empty;
			this.usuarioNombre = string.Empty;
        }
        #endregion
        #region "Propiedades"
        /// <summary>
        /// Part of the composite key. A real change sets IsKeyChanged and reports "IdContacto",
        /// while reassigning the same value does nothing.
        /// </summary>
        [DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		[ValidateRequired( "Campo obligatorio.")]
		public long IdContacto
        {
            get
            { return this.idContacto; }
            set
            {
                if (this.idContacto != value)
                {
                    this.idContacto = value;
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdContacto");
                }
            }
        }
        [DataMember]
		[ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		[ValidateRequired( "Campo obligatorio.")]
		public long IdNota
        {
            get
            { return this.idNota; }
            set
            {
                if (this.idNota != value)
                {
                    this.idNota = value;
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdNota");
                }
            }
        }
        [DataMember]
        public DateTime Fecha
        {
            get
            { return this.fecha; }
            set
            {
                if (this.fecha != value)
                {
                    this.fecha = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
                }
            }
        }
        [DataMember]
		[ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
		public string Usuario
        {
            get
            { return this.usuario; }
            set
            {
                if (this.usuario != value)
                {
                    this.usuario = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Usuario");
                }
            }
        }
        /// <summary>
        /// Unlike the activity note, the text here is declared both required and limited to 30000
        /// characters.
        /// </summary>
        [DataMember]
		[ValidateMaxLength(30000, "El largo no puede superar 30000 caracteres.")]
		[ValidateRequired("Campo obligatorio.")]
		public string Nota
        {
            get
            { return this.nota; }
            set
            {
                if (this.nota != value)
                {
                    this.nota = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Nota");
                }
            }
        }
        [DataMember]
        public string UsuarioNombre
        {
            get
            { return this.usuarioNombre; }
            set
            {
                if (this.usuarioNombre != value)
                {
                    this.usuarioNombre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "UsuarioNombre");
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
            // Only contact id and note id are compared, so notes with the same keys are equal
            // regardless of date or text. Null gives false.
            if (obj is CrmContactosNotas)
                return (idContacto.Equals(((CrmContactosNotas)obj).IdContacto) && 
						idNota.Equals(((CrmContactosNotas)obj).IdNota));

			return false;
		}

		/// <summary>
		/// Método para obtener el hash code.
		/// </summary>
		/// <returns>int con el hash code del objeto de negocio.</returns>
		public override int GetHashCode()
		{
			// Sums the text hashes of both ids. Contact 3 with note 8 and contact 8 with note 3
			// hash alike, yet Equals tells them apart.
			return idContacto.ToString().GetHashCode() + idNota.ToString().GetHashCode();
		}

        /// <summary>
        /// Clona el objeto y devuelve una copia del mismo
        /// </summary>
		public CrmContactosNotas Clone()
		{
			return (CrmContactosNotas)GetClone();
		}

		public override void Copy(BusinessObject objBO)
		{
			// The cast throws InvalidCastException for another BusinessObject type, and null fails
			// on the first property read.
			CrmContactosNotas objOrigen = (CrmContactosNotas)objBO;

			// Assigning through the setters makes each differing value mark this object Modified,
			// and a changed id sets IsKeyChanged.
			this.IdContacto = objOrigen.IdContacto;
			this.IdNota = objOrigen.IdNota;
			this.Fecha = objOrigen.Fecha;
			this.Usuario = objOrigen.Usuario;
			this.Nota = objOrigen.Nota;
		}

        /// <summary>
        /// Controla que el objeto cumpla con todas las validaciones antes de persistirlo a la BD
        /// </summary>
        public override bool IsValid()
        {
            // External errors are cleared first, so each validation call starts without them
            // before the base checks run on the current values.
            CleanExternalErrors();

            return base.IsValid();
        }
		#endregion
    }
}
