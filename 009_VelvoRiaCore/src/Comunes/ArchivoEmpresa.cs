/*
 * Holds one file attached to a company as a change-tracked business object: the bytes in Archivo,
 * plus name, type, description, type id, due date, default flag and size in KB. Each mapped setter
 * writes only when the new value differs, then passes the property name to ChangePersistenceState
 * as Modified. The two identity setters, CodEmpresa and IdArchivo, also raise IsKeyChanged. Equals
 * and GetHashCode use only those two fields, so two instances with the same company code and file
 * id are equal whatever their content. Copy moves values through the setters, so only fields that
 * actually differ change the state.
 */
using System;
using EvilAttributes;
using System.Runtime.Serialization;

namespace VelvoRia.Core.Comunes
{
    /// <summary>
    /// Descripción breve de Archivo.
    /// </summary>
    [DataContract(IsReference = true, Namespace = "Core", Name = "CompanyFiles")]
    public class ArchivoEmpresa : BusinessObject
    {
        #region Variables miembro
        private string codEmpresa;

        private long idArchivo;

        private string tipo;

        private string nombre;

        private string descripcion;

        private int idTipoArchivo;

        private DateTime fechaVencimiento;

        private bool porDefecto;

/// <summary>
/// Raw file content; it has no DataMember, so DataContractSerializer leaves it out of the
/// serialized form, unlike the fields exposed through DataMember properties.
/// </summary>
private byte[] archivo;

        private int size_kb;

        #endregion


        #region Variables No Mapeadas

        /// <summary>
        /// Public backing value for NombreArchivoCompuesto; it is not serialized and is overwritten
        /// on every read of that property.
        /// </summary>
        public string _NombreArchivoCompuesto = String.Empty;

        #endregion


        #region Constructores
        /// <summary>
        /// Defaults give a fully non-null object: empty strings, zero ids, type "Otros", due date
        /// today at midnight and an empty byte array, so Archivo.Length can be read without a null
        /// test.
        /// </summary>
        public ArchivoEmpresa()
            : base()
        {
            this.codEmpresa = string.Empty;
            this.idArchivo = 0;
            this.tipo = "Otros";
            this.nombre = string.Empty;
            this.descripcion = string.Empty;
            this.idTipoArchivo = 0;
            this.fechaVencimiento = DateTime.Today;
            this.porDefecto = false;
            this.archivo = new byte[0];
            this.size_kb = 0;
        }
        /// <summary>
        /// Assigns fields directly instead of through the setters, so an object built here is
        /// neither marked Modified nor flagged with IsKeyChanged; a null codEmpresa passed here
        /// later makes Equals and GetHashCode throw.
        /// </summary>
        public ArchivoEmpresa(string codEmpresa, long idArchivo, string tipo, string nombre, string descripcion, int idTipoArchivo,
            DateTime fechaVencimiento, bool porDefecto, byte[] archivo, int size_kb)
            : base()
        {
            this.codEmpresa = codEmpresa;
            this.idArchivo = idArchivo;
            this.tipo = tipo;
            this.nombre = nombre;
            this.descripcion = descripcion;
            this.idTipoArchivo = idTipoArchivo;
            this.fechaVencimiento = fechaVencimiento;
            this.porDefecto = porDefecto;
            this.archivo = archivo;
            this.size_kb = size_kb;
        }
        #endregion



        [DataMember(Order = 10, Name = "CompanyCode")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public string CodEmpresa
        {
            get { return this.codEmpresa; }
            set
            {
                // Writes and flags only on an actual change; codEmpresa is part of the identity
                // used by Equals and GetHashCode, so a change also sets IsKeyChanged.
                if (this.codEmpresa != value)
                {
                    this.codEmpresa = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpresa");
                }
            }
        }

        [DataMember(Order = 20, Name = "FileId")]
        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        public long IdArchivo
        {
            get { return this.idArchivo; }
            set
            {
                // Same pattern as CodEmpresa: the file id is the second identity field, so
                // changing it sets IsKeyChanged too.
                if (this.idArchivo != value)
                {
                    this.idArchivo = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdArchivo");
                }
            }
        }

        [DataMember(Order = 30, Name = "Type")]
        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string Tipo
        {
            get { return this.tipo; }
            set
            {
                if (this.tipo != value)
                {
                    this.tipo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Tipo");
                }
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        [DataMember(Order = 40, Name = "Name")]
        public string Nombre
        {
            get { return this.nombre; }
            set
            {
                if (this.nombre != value)
                {
                    this.nombre = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
            }
        }

        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        [DataMember(Order = 50, Name = "Description")]
        public string Descripcion
        {
            get { return this.descripcion; }
            set
            {
                if (this.descripcion != value)
                {
                    this.descripcion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        [DataMember(Order = 60, Name = "TypeFileId")]
        public int IdTipoArchivo
        {
            get { return this.idTipoArchivo; }
            set
            {
                if (this.idTipoArchivo != value)
                {
                    this.idTipoArchivo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdTipoArchivo");
                }
            }
        }

        [DataMember(Order = 70, Name = "DueDate")]
        public DateTime FechaVencimiento
        {
            get { return this.fechaVencimiento; }
            set
            {
                // DateTime.Equals compares ticks only, so a value that differs just in Kind counts
                // as unchanged and does not mark the object Modified.
                if (!this.fechaVencimiento.Equals(value))
                {
                    this.fechaVencimiento = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaVencimiento");
                }
            }
        }

        [DataMember(Order = 80, Name = "ByDefault")]
        public bool PorDefecto
        {
            get { return this.porDefecto; }
            set
            {
                if (this.porDefecto != value)
                {
                    this.porDefecto = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PorDefecto");
                }
            }
        }

        public byte[] Archivo
        {
            get { return this.archivo; }
            set
            {
                // Compares array references, not contents: assigning a new array with identical
                // bytes still marks Modified, while editing the current array in place is not
                // detected here.
                if (this.archivo != value)
                {
                    this.archivo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Archivo");
                }
            }
        }

        
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        [DataMember(Order = 90, Name = "Size_KB")]
        public int Size_KB
        {
            get { return this.size_kb; }
            set
            {
                if (this.size_kb != value)
                {
                    this.size_kb = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Size_KB");
                }
            }
        }

        //Nombre de archivo con tamaño en KB.
        public string NombreArchivoCompuesto {
            get {
                // Rebuilt from Nombre and Size_KB on every read, e.g. Nombre "plan.pdf" with
                // Size_KB 120 gives "plan.pdf (120 KB)", so a value given to the setter lasts only
                // until the next get.
                this._NombreArchivoCompuesto = this.Nombre + " (" + this.Size_KB + " KB)";
                return this._NombreArchivoCompuesto;
            }
            set { this._NombreArchivoCompuesto = value; }
        }


        #region Metodos públicos
        public override bool Equals(object obj)
        {
            // Identity is company code plus file id; a null or non-ArchivoEmpresa obj returns
            // false, while a null codEmpresa on this instance throws NullReferenceException.
            return ((obj is ArchivoEmpresa) &&
                (this.codEmpresa.Equals(((ArchivoEmpresa)obj).codEmpresa) && this.idArchivo.Equals(((ArchivoEmpresa)obj).idArchivo)));
        }
        public override int GetHashCode()
        {
            // Adds the hash codes of the string forms of both identity fields, consistent with
            // Equals; the sum wraps on overflow in C#'s default unchecked context.
            return (this.codEmpresa.ToString().GetHashCode() + this.idArchivo.ToString().GetHashCode());
        }
        /// <summary>
        /// Clona el objeto actual.
        /// </summary>
        /// <returns>Objeto Clone</returns>
        public ArchivoEmpresa Clone()
        {
            // Casts whatever the base GetClone returns, so it throws InvalidCastException if that
            // is not an ArchivoEmpresa.
            return (ArchivoEmpresa)this.GetClone();
        }
        #endregion
        #region Metodos protegidos
        /// <summary>
        /// Copia un objeto BO en otro.
        /// </summary>
        /// <param name="objBO">Objeto a copiar, 
        /// debe ser del mismo tipo del objeto sobre el que se llama al método.</param>
        public override void Copy(BusinessObject objBO)
        {
            // Throws InvalidCastException when objBO is another BusinessObject type, and
            // NullReferenceException on the next line when it is null.
            ArchivoEmpresa aux = (ArchivoEmpresa)objBO;
            // Going through the properties means only differing values are written and flagged,
            // and the two key assignments set IsKeyChanged when they change.
            this.CodEmpresa = aux.CodEmpresa;
            this.IdArchivo = aux.IdArchivo;
            this.Tipo = aux.Tipo;
            this.Nombre = aux.Nombre;
            this.Descripcion = aux.Descripcion;
            this.IdTipoArchivo = aux.IdTipoArchivo;
            this.FechaVencimiento = aux.FechaVencimiento;
            this.PorDefecto = aux.PorDefecto;
            // Copies the array reference, so both objects then share one byte array and in-place
            // edits show in both.
            this.Archivo = aux.Archivo;
            this.Size_KB = aux.Size_KB;
        }
        #endregion
    }
}
