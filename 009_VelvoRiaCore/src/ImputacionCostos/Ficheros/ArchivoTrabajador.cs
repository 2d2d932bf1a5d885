/*
 * Holds a file attached to an employee: the raw bytes plus name, type, description, size in
 * kilobytes, expiry date and a default flag, identified by employee code and file code. Persisted
 * properties follow one pattern: the setter writes only on a change and reports a Modified state
 * with the property name, and the two code properties also raise IsKeyChanged. Nombre and
 * Descripcion are aliases that route through NombreArchivo and DescripcionArchivo, so they share
 * that tracking. A display name and a preview image sit beside the data without being data
 * members. Copy replays another instance through the tracking setters.
 */
using System;
using System.Runtime.Serialization;
using System.Windows;
using EvilAttributes;

using System.Drawing;

namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
    [Serializable()]
    [DataContract (IsReference=true, Name="EmployeeFile", Namespace="Core")]
    public class ArchivoTrabajador : BusinessObject
    {
        #region Fields
        /// <summary>
        /// With codArchivo this is the identity used by Equals and GetHashCode.
        /// </summary>
        private int codTrabajador;
        private long codArchivo;
        private string tipoArchivo;
        private string nombreArchivo;
        private string descripcionArchivo;
        /// <summary>
        /// Defaults to an empty array rather than null.
        /// </summary>
        private byte[] archivo;
        private int idTipoArchivo;
        private DateTime fechaVencimiento;
        private bool porDefecto;
        
        //No persistidos
        private Image imagen;
        /// <summary>
        /// Public cache for the display name; NombreArchivoCompuesto overwrites it on every read.
        /// </summary>
        public string _NombreArchivoCompuesto=string.Empty;
        /// <summary>
        /// Kilobyte size; exposed through Size_KB, which is a data member (SizeKB) and feeds the
        /// display name.
        /// </summary>
        private int size_kb;
        #endregion
        #region Constructors

	    /// <summary>
	    /// Defaults are zero codes, empty strings, an empty byte array, DateTime.MinValue as the
	    /// expiry date, not default, and size zero.
	    /// </summary>
	    public ArchivoTrabajador()
	    {
            codTrabajador = 0;
            codArchivo = 0;
            tipoArchivo = string.Empty;
            nombreArchivo = string.Empty;
            descripcionArchivo = string.Empty;
            archivo = new byte[0];
            idTipoArchivo = 0;
            fechaVencimiento = DateTime.MinValue;
            porDefecto = false;
            size_kb = 0;
        }

	    /// <summary>
	    /// The nroOrden argument is stored as the employee code. Fields are set directly and bypass
	    /// the setters, so nothing is reported as changed, and the array reference passed in is
	    /// kept, not copied.
	    /// </summary>
	    public ArchivoTrabajador(int nroOrden, long codArchivo, string tipoArchivo, string nombreArchivo, string descripcionArchivo,
                                byte[] archivo, int idTipoArchivo, DateTime fechaVencimiento, bool porDefecto, int size_kb)
        {
            this.codTrabajador = nroOrden;
            this.codArchivo = codArchivo;
            this.tipoArchivo = tipoArchivo;
            this.nombreArchivo = nombreArchivo;
            this.descripcionArchivo = descripcionArchivo;
            this.archivo = archivo;
            this.idTipoArchivo = idTipoArchivo;
            this.fechaVencimiento = fechaVencimiento;
            this.porDefecto = porDefecto;
            this.size_kb = size_kb;
        }

        #endregion //Constructors

        
        #region Propiedades

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        [DataMember(Name="EmployeeId",Order=10)]
        public int CodTrabajador
        {
            get
            {
                return codTrabajador;
            }
            set
            {
                if (codTrabajador != value)
                {
                    codTrabajador = value;

                    // The employee code is part of the identity, hence the key flag.
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodTrabajador");
                }
            }
        }


        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [DataMember(Name="FileId",Order=20)]
        [ValidateRequired("Campo obligatorio.")]
        public long CodArchivo
        {
            get
            {
                return codArchivo;
            }
            set
            {
                if (codArchivo != value)
                {
                    codArchivo = value;

                    this.IsKeyChanged = true;
                    // The file code is the other half of the identity; as a long it holds values
                    // beyond int range.
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodArchivo");
                }
            }
        }


        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        [DataMember(Name="FileType",Order=30)]
        public string TipoArchivo
        {
            get
            {
                return tipoArchivo;
            }
            set
            {
                if (tipoArchivo != value)
                {
                    tipoArchivo = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoArchivo");
                }
            }
        }


        /// <summary>
        /// Alias with no tracking of its own; it delegates to NombreArchivo, whose setter records
        /// the change.
        /// </summary>
        public string Nombre
        {
            get 
            { 
                return NombreArchivo; 
            }
            set 
            { 
                this.NombreArchivo = value; 
            }
        }
        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        [DataMember(Name="FileName",Order=50)]
        public string NombreArchivo
        {
            get
            {
                return nombreArchivo;
            }
            set
            {
                if (nombreArchivo != value)
                {
                    nombreArchivo = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "NombreArchivo");
                }
            }
        }


        public string Descripcion
        {
            get 
            { 
                return DescripcionArchivo; 
            }
            set 
            { 
                this.DescripcionArchivo = value; 
            }
        }

        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        [DataMember(Name="FileDescription",Order=70)]
        public string DescripcionArchivo
        {
            get
            {
                return descripcionArchivo;
            }
            set
            {
                if (descripcionArchivo != value)
                {
                    descripcionArchivo = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "DescripcionArchivo");
                }
            }
        }


        /// <summary>
        /// Without a DataMember attribute, the file bytes are left out when the object is
        /// serialized through its data contract.
        /// </summary>
        [ValidateMaxLength(4000, "El largo no puede superar 4000 caracteres.")]
        public byte[] Archivo
        {
            get
            {
                return archivo;
            }
            set
            {
                // Arrays compare by reference here: assigning a new array with identical bytes
                // still records a change, while editing the current array in place records
                // nothing.
                if (archivo != value)
                {
                    archivo = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "Archivo");
                }
            }
        }


        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        [DataMember(Name="FileTypeId",Order=90)]
        public int IdTipoArchivo
        {
            get
            {
                return idTipoArchivo;
            }
            set
            {
                if (idTipoArchivo != value)
                {
                    idTipoArchivo = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdTipoArchivo");
                }
            }
        }


        [DataMember(Name="DueDate",Order=100)]
        public DateTime FechaVencimiento
        {
            get
            {
                return fechaVencimiento;
            }
            set
            {
                // DateTime comparison uses ticks only, so a change of Kind alone is not recorded.
                if (fechaVencimiento != value)
                {
                    fechaVencimiento = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaVencimiento");
                }
            }
        }


        [DataMember(Name="ByDefault",Order=110)]
        public bool PorDefecto
        {
            get
            {
                return porDefecto;
            }
            set
            {
                if (porDefecto != value)
                {
                    porDefecto = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "PorDefecto");
                }
            }
        }


        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        [DataMember(Name="SizeKB",Order=120)]
        public int Size_KB
        {
            get
            {
                return size_kb;
            }
            set
            {
                if (size_kb != value)
                {
                    size_kb = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "Size_KB");
                }
            }
        }

        //No persistidos
        public string NombreArchivoCompuesto
        {
            get
            {
                // Rebuilt on every read from Nombre and Size_KB: a file named contrato.pdf of 250
                // KB yields "contrato.pdf (250 KB)".
                _NombreArchivoCompuesto = Nombre + " (" + Size_KB.ToString() + " KB)";
                return _NombreArchivoCompuesto;
            }
            // A value stored here is replaced by the next read of the getter.
            set { _NombreArchivoCompuesto = value; }
        }

        /// <summary>
        /// Esta propiedad contiene la imagen el mostrar una vista previa de la imagen.
        /// </summary>
        public Image Imagen
        {
            get
            {
                return imagen;
            }
            set
            {
                // Plain assignment with no change tracking and no data member, so setting a
                // preview never marks the object modified.
                imagen = value;
            }
        }
        #endregion //Propiedades
        #region Metodos

        public override bool Equals(object obj)
        {
            if (!(obj is ArchivoTrabajador))
                return false;
            
            // Reads the other object's properties, which return the same fields. File 5 of
            // employee 12 equals any other file 5 of employee 12, regardless of name or content.
            return (this.codTrabajador.Equals(((ArchivoTrabajador)obj).CodTrabajador)
                    && this.codArchivo.Equals(((ArchivoTrabajador)obj).CodArchivo));
        }

        public override int GetHashCode()
        {
            // Sums the hash codes of both codes' decimal strings, matching what Equals compares.
            return this.codTrabajador.ToString().GetHashCode()
                 + this.codArchivo.ToString().GetHashCode();
        }

        /// <summary>
        /// Devuelve una copia del BusinessObject que llama al método.
        /// </summary>
        public ArchivoTrabajador Clone()
        {
            // Throws InvalidCastException if GetClone returns an object of another type.
            return (ArchivoTrabajador)this.GetClone();
        }

        
        public override void Copy(BusinessObject objBO)
        {
            // A wrong type throws InvalidCastException; null passes the cast and fails on the
            // first property read.
            ArchivoTrabajador instanciaBO = (ArchivoTrabajador)objBO;

            // Keys are copied first, so IsKeyChanged is raised before the other fields change.
            this.CodTrabajador = instanciaBO.CodTrabajador;

            this.CodArchivo = instanciaBO.CodArchivo;

            this.TipoArchivo = instanciaBO.TipoArchivo;

            this.NombreArchivo = instanciaBO.NombreArchivo;

            this.DescripcionArchivo = instanciaBO.DescripcionArchivo;

            // Copies the array reference, so both objects then share one byte array and in-place
            // edits show in both.
            this.Archivo = instanciaBO.Archivo;

            this.IdTipoArchivo = instanciaBO.IdTipoArchivo;

            this.FechaVencimiento = instanciaBO.FechaVencimiento;

            this.PorDefecto = instanciaBO.PorDefecto;

            // Imagen is not copied, so the target keeps its own preview.
            this.Size_KB = instanciaBO.Size_KB;
        }

        #endregion //Metodos
    }
}
