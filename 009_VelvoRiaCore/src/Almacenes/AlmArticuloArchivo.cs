/*
 * Holds one file attached to a warehouse item, keyed by the pair of item id and file id, with its
 * name, type, size, content bytes and a default flag. Mapped setters ignore an equal value;
 * otherwise they report Modified through ChangePersistenceState, and either key setter also sets
 * IsKeyChanged. Equality and hashing use both ids together, and Copy moves every field through the
 * setters. AlmArticulo keeps instances of this type in its Imagenes and Documentos containers.
 */
using System;
using EvilAttributes;
using System.Runtime.Serialization;
using System.Windows;
using VelvoRia.Core;
using VelvoRia.Utils;

namespace VelvoRia.Core.Almacenes
{
    /// <summary>
    /// IsReference = true keeps shared instances shared when serialized; the contract name, not the
    /// class name, is what goes on the wire.
    /// </summary>
    [DataContract(IsReference = true, Name = "WarehouseItemFile")]
    public class AlmArticuloArchivo : BusinessObject
    {
        #region Atributos

        #region campos mapeados

        private long idArticulo;
        private long idArchivo;
        private string tipo;
        private string nombre;
        private string descripcion;
        private int idTipoArchivo;
        private bool porDefecto;
        private int size_KB;
        /// <summary>
        /// The file content. Its property carries no DataMember, so the bytes are left out of the
        /// serialized contract while Size_KB is included.
        /// </summary>
        private byte[] archivo;
        private string usuario;
        private DateTime fechaAlta;

        #endregion

        #region campos no mapeados


        #endregion

        #endregion

        #region Constructores

        /// <summary>
        /// Defaults: both ids 0, no content, not the default file, and a creation date of
        /// DateUtil.MinValue rather than the current time used by AlmArticulo.
        /// </summary>
        public AlmArticuloArchivo()
            : base()
        {
            this.idArticulo = 0;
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
        /// Stores every argument as given, with no change reporting. Size_KB is taken as passed and
        /// is not checked against the length of archivo.
        /// </summary>
        public AlmArticuloArchivo(
            long idArticulo,
            long idArchivo,
            string tipo,
            string nombre,
            string descripcion,
            int idTipoArchivo,
            bool porDefecto,
            int size_KB,
            byte[] archivo,
            string usuario,
            DateTime fechaAlta
        )
        {

            this.idArticulo = idArticulo;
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

        #region Propiedades

        #region Campos Mapeados

        /// <summary>
        /// First half of the composite key. A different value sets IsKeyChanged as well as
        /// reporting Modified.
        /// </summary>
        [DataMember(Name = "ItemId", Order = 10)]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long IdArticulo
        {
            get
            {
                return this.idArticulo;
            }
            set
            {
                if (idArticulo != value)
                {
                    this.idArticulo = value;
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdArticulo");
                }
            }
        }

        /// <summary>
        /// Second half of the composite key, with the same IsKeyChanged behaviour as IdArticulo.
        /// </summary>
        [DataMember(Name = "FileId", Order = 20)]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long IdArchivo
        {
            get
            {
                return this.idArchivo;
            }
            set
            {
                if (idArchivo != value)
                {
                    this.idArchivo = value;
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdArchivo");
                }
            }
        }

        [DataMember(Name = "Type", Order = 30)]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string Tipo
        {
            get
            {
                return this.tipo;
            }
            set
            {
                if (tipo != value)
                {
                    this.tipo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Tipo");
                }
            }
        }

        [DataMember(Name = "Name", Order = 40)]
        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        public string Nombre
        {
            get
            {
                return this.nombre;
            }
            set
            {
                if (nombre != value)
                {
                    this.nombre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
            }
        }

        [DataMember(Name = "Description", Order = 50)]
        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        public string Descripcion
        {
            get
            {
                return this.descripcion;
            }
            set
            {
                if (descripcion != value)
                {
                    this.descripcion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

        [DataMember(Name = "FileTypeId", Order = 60)]
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int IdTipoArchivo
        {
            get
            {
                return this.idTipoArchivo;
            }
            set
            {
                if (idTipoArchivo != value)
                {
                    this.idTipoArchivo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdTipoArchivo");
                }
            }
        }

        /// <summary>
        /// Setting this flag affects only this file; the other files of the same item are not
        /// touched by this class.
        /// </summary>
        [DataMember(Name = "ByDefault", Order = 70)]
        public bool PorDefecto
        {
            get
            {
                return this.porDefecto;
            }
            set
            {
                if (porDefecto != value)
                {
                    this.porDefecto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PorDefecto");
                }
            }
        }

        /// <summary>
        /// Stored as given; nothing here derives it from the length of Archivo.
        /// </summary>
        [DataMember(Name = "Size_KB", Order = 80)]
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public int Size_KB
        {
            get
            {
                return this.size_KB;
            }
            set
            {
                if (size_KB != value)
                {
                    this.size_KB = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Size_KB");
                }
            }
        }

        /// <summary>
        /// Reference comparison on the array: a new array with equal bytes is reported as Modified,
        /// while editing the held array in place is not.
        /// </summary>
        public byte[] Archivo
        {
            get
            {
                return this.archivo;
            }
            set
            {
                if (archivo != value)
                {
                    this.archivo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Archivo");
                }
            }
        }

        [DataMember(Name = "User", Order = 90)]
        [ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        public string Usuario
        {
            get
            {
                return this.usuario;
            }
            set
            {
                if (usuario != value)
                {
                    this.usuario = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Usuario");
                }
            }
        }

        [DataMember(Name = "CreationDate", Order = 100)]
        public DateTime FechaAlta
        {
            get
            {
                return this.fechaAlta;
            }
            set
            {
                if (fechaAlta != value)
                {
                    this.fechaAlta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaAlta");
                }
            }
        }

        #endregion

        #region Campos No Mapeados
        #endregion

        #endregion

        #region Métodos

        /// <summary>
        /// Both ids must match. Example: item 5 with file 1 equals another item 5 with file 1, but
        /// not item 5 with file 2.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return (obj is AlmArticuloArchivo && (this.idArticulo.Equals(((AlmArticuloArchivo)obj).IdArticulo) && this.idArchivo.Equals(((AlmArticuloArchivo)obj).IdArchivo)));
        }

        /// <summary>
        /// Sums the string hashes of both ids, so equal pairs always hash alike. Swapped pairs such
        /// as (1,5) and (5,1) share a hash without being equal.
        /// </summary>
        public override int GetHashCode()
        {
            return this.idArticulo.ToString().GetHashCode() + this.idArchivo.ToString().GetHashCode();
        }

        public AlmArticuloArchivo Clone()
        {
            return (AlmArticuloArchivo)base.GetClone();
        }

        /// <summary>
        /// Copies all eleven fields through the setters, so differing ids set IsKeyChanged. Archivo
        /// is assigned by reference, so both objects then hold the same byte array.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            AlmArticuloArchivo obj = (AlmArticuloArchivo)objBO;
            this.IdArticulo = obj.IdArticulo;
            this.IdArchivo = obj.IdArchivo;
            this.Tipo = obj.Tipo;
            this.Nombre = obj.Nombre;
            this.Descripcion = obj.Descripcion;
            this.IdTipoArchivo = obj.IdTipoArchivo;
            this.PorDefecto = obj.PorDefecto;
            this.Size_KB = obj.Size_KB;
            this.Archivo = obj.Archivo;
            this.Usuario = obj.Usuario;
            this.FechaAlta = obj.FechaAlta;
        }

        #endregion
    }
}
