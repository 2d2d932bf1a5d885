/*
 * Holds a file attached to a CRM contact, keyed by contact id and file id. It carries the type,
 * name, description, file type id, creation date, default flag, raw bytes, size in KB and user.
 * Persisted values change only through setters that store and notify the base on a real change,
 * with IsKeyChanged raised for the two ids. Two untracked helpers sit beside them:
 * NombreArchivoCompuesto rebuilds a display label from name and size on every read, and TipoObjeto
 * is a free text tag. The DataContract has no Name, so the contract takes the class name and
 * members serialize under their property names in the serializer's default alphabetical order.
 */
using System;
using System.Runtime.Serialization;

using VelvoRia.Utils;
using EvilAttributes;

namespace VelvoRia.Core.CRM
{
	[DataContract(IsReference = true)]
	public class CrmContactosArchivos : BusinessObject
    {
        #region "Control Collections"
        #endregion
        #region "Campos Privados"
        private long idContacto;
        private long idArchivo;
        private string tipo;
        private string nombre;
        private string descripcion;
        private int idTipoArchivo;
        private DateTime fechaAlta;
        private bool porDefecto;
        private byte[] archivo;
        private int size_kb;
        private string usuario;
        /// <summary>
        /// Public backing field for NombreArchivoCompuesto; every read of that property overwrites
        /// it. Neither public field carries DataMember, so the data contract serializer leaves both
        /// out.
        /// </summary>
        public string _NombreArchivoCompuesto = string.Empty;
        public string tipoObjeto = string.Empty;
        #endregion
        #region "Constructores"
        /// <summary>
        /// Constructor del objeto de negocio vacío.
        /// </summary>
        public CrmContactosArchivos()
		{
			this.idContacto = 0;
			this.idArchivo = 0;
			// New instances default to type "Otros" and to an empty byte array rather than null,
			// so Archivo.Length reads 0 on a fresh object.
			this.tipo = "Otros";
			this.nombre = string.Empty;
			this.descripcion = string.Empty;
            this.idTipoArchivo = 0;
            // DateTime.Today carries Local kind here, unlike the UTC-labelled dates used by the
            // note classes.
            this.fechaAlta = DateTime.Today;
			this.porDefecto = false;
            this.archivo = new byte[0];
			this.size_kb = 0;
            this.usuario = string.Empty;
        }

        /// <summary>
        /// Constructor del objeto de negocio que recibe el estado del mismo.
        /// </summary>
        public CrmContactosArchivos(long idContacto, long idArchivo, string tipo, string nombre, string descripcion, int idTipoArchivo, DateTime fechaAlta, bool porDefecto, byte[] archivo, int size_kb, string usuario)
        {
            // Arguments are stored as given, so a null archivo replaces the empty-array default.
            this.idContacto = idContacto;
            this.idArchivo = idArchivo;
			this.tipo = tipo;
			this.nombre = nombre;
			this.descripcion = descripcion;
			this.idTipoArchivo = idTipoArchivo;
			this.fechaAlta = fechaAlta;
			this.porDefecto = porDefecto;
			this.archivo = archivo;
			this.size_kb = size_kb;
			this.usuario = usuario;
        }

        #endregion
        #region "Propiedades"
        /// <summary>
        /// Part of the composite key; a real change sets IsKeyChanged. Unlike Nombre, neither id
        /// carries a required rule.
        /// </summary>
        [DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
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
        public long IdArchivo
        {
            get
            { return this.idArchivo; }
            set
            {
                if (this.idArchivo != value)
                {
                    this.idArchivo = value;
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdArchivo");
                }
            }
        }
        [DataMember]
		[ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string Tipo
        {
            get
            { return this.tipo; }
            set
            {
                if (this.tipo != value)
                {
                    this.tipo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Tipo");
                }
            }
        }
        /// <summary>
        /// Nombre is the one field declared required here, and it also feeds the composed display
        /// label.
        /// </summary>
        [DataMember]
		[ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
		[ValidateRequired( "Campo obligatorio.")]
        public string Nombre
        {
            get
            { return this.nombre; }
            set
            {
                if (this.nombre != value)
                {
                    this.nombre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
            }
        }
        [DataMember]
		[ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
		public string Descripcion
        {
            get
            { return this.descripcion; }
            set
            {
                if (this.descripcion != value)
                {
                    this.descripcion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }
        [DataMember]
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		public int IdTipoArchivo
        {
            get
            { return this.idTipoArchivo; }
            set
            {
                if (this.idTipoArchivo != value)
                {
                    this.idTipoArchivo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdTipoArchivo");
                }
            }
        }
        /// <summary>
        /// A change to the creation date is tracked like any other field, with no check that it
        /// stays fixed after creation.
        /// </summary>
        [DataMember]
        public DateTime FechaAlta
        {
            get
            { return this.fechaAlta; }
            set
            {
                if (this.fechaAlta != value)
                {
                    this.fechaAlta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaAlta");
                }
            }
        }
        [DataMember]
        public bool PorDefecto
        {
            get
            { return this.porDefecto; }
            set
            {
                if (this.porDefecto != value)
                {
                    this.porDefecto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PorDefecto");
                }
            }
        }
        /// <summary>
        /// Has no DataMember, so the bytes are left out of data contract serialization. The != test
        /// compares array references, so only assigning a different array counts as a change, while
        /// edits made inside the current array go unnoticed.
        /// </summary>
        public byte[] Archivo
        {
            get
            { return this.archivo; }
            set
            {
                if (this.archivo != value)
                {
                    this.archivo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Archivo");
                }
            }
        }
        /// <summary>
        /// Nothing here derives the size from the array length; callers must keep Size_KB and
        /// Archivo in step.
        /// </summary>
        [DataMember]
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public int Size_KB
        {
            get
            { return this.size_kb; }
            set
            {
                if (this.size_kb != value)
                {
                    this.size_kb = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Size_KB");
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
		public string NombreArchivoCompuesto
		{
			// The label is rebuilt from Nombre and Size_KB on every read. For example, Nombre
			// "informe.pdf" with Size_KB 120 reads as "informe.pdf (120 KB)".
			get
			{
				this._NombreArchivoCompuesto = this.Nombre + " (" + this.Size_KB + " KB)";
				return this._NombreArchivoCompuesto;
			}
			set
			{
				// A value set here only lasts until the next read, which replaces it, and setting
				// it raises no change tracking.
				this._NombreArchivoCompuesto = value;
			}
		}
		/// <summary>
		/// Plain wrapper over the public field, with no change tracking and no serialization.
		/// </summary>
		public string TipoObjeto
		{
			get
			{ return this.tipoObjeto; }
			set
			{ this.tipoObjeto = value; }
		}
        #endregion
        #region "Métodos"
        /// <summary>
        /// Sobrecarga del objeto Equals.
        /// </summary>
        public override bool Equals(object obj)
		{
            // Reads the other instance's private fields directly, which hold the same values the
            // properties return. Null or another type gives false.
            if (obj is CrmContactosArchivos)
                return (idContacto.Equals(((CrmContactosArchivos)obj).idContacto) && 
						idArchivo.Equals(((CrmContactosArchivos)obj).idArchivo));

			return false;
		}

		/// <summary>
		/// Método para obtener el hash code.
		/// </summary>
		/// <returns>int con el hash code del objeto de negocio.</returns>
		public override int GetHashCode()
		{
			// Sums the hash codes of both ids as text. Contact 5 with file 7 and contact 7 with
			// file 5 hash alike, yet Equals keeps them apart.
			return idContacto.ToString().GetHashCode() + idArchivo.ToString().GetHashCode();
		}

		public CrmContactosArchivos Clone()
		{
			return (CrmContactosArchivos)GetClone();
		}

		public override void Copy(BusinessObject objBO)
		{
			// A different BusinessObject type throws InvalidCastException, and null fails on the
			// first property read.
			CrmContactosArchivos objOrigen = (CrmContactosArchivos)objBO;

			// Each value goes through its setter, so differences mark this object Modified and a
			// changed id sets IsKeyChanged.
			this.IdContacto = objOrigen.IdContacto;
			this.IdArchivo = objOrigen.IdArchivo;
			this.Tipo = objOrigen.Tipo;
			this.Nombre = objOrigen.Nombre;
			this.Descripcion = objOrigen.Descripcion;
			this.IdTipoArchivo = objOrigen.IdTipoArchivo;
			this.FechaAlta = objOrigen.FechaAlta;
			this.PorDefecto = objOrigen.PorDefecto;
			// The array reference is copied, leaving both objects sharing one byte array.
			this.Archivo = objOrigen.Archivo;
			this.Size_KB = objOrigen.Size_KB;
			this.Usuario = objOrigen.Usuario;
		}
        #endregion
    }
}
