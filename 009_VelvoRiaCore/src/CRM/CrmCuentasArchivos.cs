/*
 * Holds one file record tied to an account: the two keys, descriptive fields, the file bytes and a
 * size in KB, exposed to DataContract serialization under English member names. Each property
 * setter stores a new value only when it differs from the current one, then reports the change to
 * the BusinessObject base through ChangePersistenceState. The IdCuenta and IdArchivo setters also
 * raise IsKeyChanged. Equals and GetHashCode rest only on those two ids. Copy moves values through
 * the setters, so change tracking also runs for copied fields.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.CRM
{
    /// <summary>
    /// IsReference = true makes the serializer keep object identity, so an instance reached twice
    /// in one graph is written once and referenced by id. Name and Namespace set the wire name, so
    /// the contract is CRMAccountFile, not the C# class name.
    /// </summary>
    [DataContract(IsReference = true, Namespace = "Core", Name = "CRMAccountFile")] 
    public class CrmCuentasArchivos : BusinessObject
    {
        #region Atributos
        private long idCuenta;
        private long idArchivo;
        private string tipo;
        private string nombre;
        private string descripcion;
        private int idTipoArchivo;
        private DateTime fechaAlta;
        private bool porDefecto;
        /// <summary>
        /// Archivo has no DataMember attribute, so DataContract serialization of this class never
        /// carries the file bytes; only the metadata travels.
        /// </summary>
        private byte[] archivo;
        private int size_kb;
        /// <summary>
        /// The NombreArchivoCompuesto getter rebuilds this public field on every read, so a value
        /// written here directly or through the setter lasts only until the next read.
        /// </summary>
        public string _NombreArchivoCompuesto = string.Empty;
        private string usuario;
        public string tipoObjeto = string.Empty;
        #endregion

        #region Constructores
        public CrmCuentasArchivos()
        {
            idCuenta = 0;
            idArchivo = 0;
            tipo = "Otros";
            nombre = string.Empty;
            descripcion = string.Empty;
            idTipoArchivo = 0;
            // DateTime.Today is the local date with the time part at midnight, so the default
            // creation date has no time of day.
            fechaAlta = DateTime.Today;
            porDefecto = false;
            // An empty array rather than null lets callers read Archivo.Length on a fresh instance
            // without a null check.
            archivo = new byte[0];
            size_kb = 0;
            usuario = string.Empty;
        }

        /// <summary>
        /// Fields are assigned directly, not through the properties, so no setter logic runs:
        /// ChangePersistenceState is not called and IsKeyChanged is not touched while building the
        /// object.
        /// </summary>
        public CrmCuentasArchivos(long idCuenta, long idArchivo, string tipo, string nombre, string descripcion,
            int idTipoArchivo, DateTime fechaAlta, bool porDefecto, byte[] archivo, int size_kb, string usuario)
        {
            this.idCuenta = idCuenta;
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
        #region Propiedades
        #region IdCuenta
        /// <summary>
        /// IdCuenta.
        /// </summary>
        [DataMember(Name = "AccountCode", Order = 10)]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long IdCuenta
        {
            get { return idCuenta; }
            set
            {
                // The guard means that assigning the current value again leaves the persistence
                // state and IsKeyChanged as they were.
                if (idCuenta != value)
                {
                    this.idCuenta = value;
                    // IdCuenta is part of the key used by Equals and GetHashCode, so changing it
                    // is flagged separately from an ordinary field change.
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdCuenta");
                }
            }
        }
        #endregion

        #region IdArchivo
        /// <summary>
        /// IdArchivo.
        /// </summary>
        [DataMember(Name = "FileCode", Order = 20)]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long IdArchivo
        {
            get { return idArchivo; }
            set
            {
                if (idArchivo != value)
                {
                    this.idArchivo = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdArchivo");
                }
            }
        }
        #endregion

        #region Tipo
        /// <summary>
        /// Tipo.
        /// </summary>
        [DataMember(Name = "Type", Order = 30)]
        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string Tipo
        {
            get { return tipo; }
            set
            {
                if (tipo != value)
                {
                    this.tipo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Tipo");
                }
            }
        }
        #endregion

        #region Nombre
        /// <summary>
        /// Nombre.
        /// </summary>
        [DataMember(Name = "Name", Order = 40)]
        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]

        public string Nombre
        {
            get { return nombre; }
            set
            {
                if (nombre != value)
                {
                    this.nombre = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
            }
        }
        #endregion

        #region Descripcion
        /// <summary>
        /// Descripcion.
        /// </summary>
        [DataMember(Name = "Description", Order = 50)]
        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        public string Descripcion
        {
            get { return descripcion; }
            set
            {
                if (descripcion != value)
                {
                    this.descripcion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }
        #endregion

        #region IdTipoArchivo
        /// <summary>
        /// IdTipoArchivo.
        /// </summary>
        [DataMember(Name = "FileTypeCode", Order = 60)]
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int IdTipoArchivo
        {
            get { return idTipoArchivo; }
            set
            {
                if (idTipoArchivo != value)
                {
                    this.idTipoArchivo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdTipoArchivo");
                }
            }
        }
        #endregion

        #region Usuario
        /// <summary>
        /// Usuario.
        /// </summary>
        [DataMember(Name = "User", Order = 70)]
        [ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]

        public string Usuario
        {
            get { return usuario; }
            set
            {
                if (usuario != value)
                {
                    this.usuario = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Usuario");
                }
            }
        }
        #endregion

        #region FechaAlta
        /// <summary>
        /// FechaAlta.
        /// </summary>
        [DataMember(Name = "CreationDate", Order = 80)]
        public DateTime FechaAlta
        {
            get { return fechaAlta; }
            set
            {
                if (fechaAlta != value)
                {
                    this.fechaAlta = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaAlta");
                }
            }
        }
        #endregion

        #region PorDefecto
        /// <summary>
        /// PorDefecto.
        /// </summary>
        [DataMember(Name = "ByDefault", Order = 90)]
        public bool PorDefecto
        {
            get { return porDefecto; }
            set
            {
                if (porDefecto != value)
                {
                    this.porDefecto = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PorDefecto");
                }
            }
        }
        #endregion

        #region Archivo
        /// <summary>
        /// Archivo.
        /// </summary>
        public byte[] Archivo
        {
            get { return archivo; }
            set
            {
                // For byte[], != compares references, not contents. A new array with identical
                // bytes still counts as a change. Editing the existing array in place does not
                // count, because the reference stays the same.
                if (archivo != value)
                {
                    this.archivo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Archivo");
                }
            }
        }
        #endregion

        #region Size_KB
        /// <summary>
        /// Size_KB.
        /// </summary>
        [DataMember(Name = "Size_KB", Order = 10)]
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public int Size_KB
        {
            // Its DataMember Order of 10 equals IdCuenta's. Members with equal Order are sorted by
            // Name, so "Size_KB" is written after "AccountCode" but before "FileCode" (Order 20).
            get { return size_kb; }
            set
            {
                if (size_kb != value)
                {
                    this.size_kb = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Size_KB");
                }
            }
        }
        #endregion

        public string NombreArchivoCompuesto
        {
            // Example: with Nombre "contrato.pdf" and Size_KB 120 the result is "contrato.pdf (120
            // KB)". The value is recomputed from Nombre and Size_KB on every read.
            get { _NombreArchivoCompuesto = this.Nombre + " (" + this.Size_KB + " KB)"; return _NombreArchivoCompuesto; }
            set { _NombreArchivoCompuesto = value; }
        }

        /// <summary>
        /// Neither this property nor NombreArchivoCompuesto has a DataMember attribute or calls
        /// ChangePersistenceState, so setting them is neither serialized nor tracked as a change.
        /// </summary>
        public string TipoObjeto
        {
            get { return tipoObjeto; }
            set { tipoObjeto = value; }
        }
        #endregion

        #region Métodos
        public override bool Equals(object obj)
        {
            // Two records are equal when both IdCuenta and IdArchivo match, whatever their names,
            // bytes or dates. Any object of another type, including null, gives false.
            if (obj is CrmCuentasArchivos)
                return this.IdCuenta.Equals(((CrmCuentasArchivos)obj).IdCuenta) && this.IdArchivo.Equals(((CrmCuentasArchivos)obj).IdArchivo);

            return false;
        }
        /// <summary>
        /// Devuelve el código de hash de los registros.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Each id is hashed through its string form and the two hashes are added. Since only
            // the same two ids feed both Equals and this hash, equal records always produce equal
            // hash codes.
            return ((this.IdCuenta.ToString().GetHashCode()) + (this.IdArchivo.ToString().GetHashCode()));
        }

        public CrmCuentasArchivos Clone()
        {
            // The object returned by GetClone is cast to this type, so the result is typed as
            // CrmCuentasArchivos for callers.
            return (CrmCuentasArchivos)base.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException if objBO is another BusinessObject type. If
            // objBO is null, the cast succeeds and the first property read below throws
            // NullReferenceException.
            CrmCuentasArchivos objTemp = (CrmCuentasArchivos)objBO;

            // Going through the setters means each field that differs marks the object Modified,
            // and differing keys also raise IsKeyChanged. Fields that already match change
            // nothing.
            this.IdCuenta = objTemp.IdCuenta;
            this.IdArchivo = objTemp.IdArchivo;
            this.Tipo = objTemp.Tipo;
            this.Nombre = objTemp.Nombre;
            this.Descripcion = objTemp.Descripcion;
            this.IdTipoArchivo = objTemp.IdTipoArchivo;
            this.FechaAlta = objTemp.FechaAlta;
            this.PorDefecto = objTemp.PorDefecto;
            // Only the reference is assigned, so afterwards this object and objBO share one byte
            // array, and in-place edits through either are seen by both.
            this.Archivo = objTemp.Archivo;
            this.Size_KB = objTemp.Size_KB;
            this.Usuario = objTemp.Usuario;
        }
        #endregion
    }
}
