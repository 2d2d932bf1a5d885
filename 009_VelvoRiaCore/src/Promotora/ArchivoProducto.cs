/*
 * Represents a file attached to a product as a serializable business object that keeps the file
 * content as a byte array alongside its type, name and description. IdArchivo and CodProducto
 * together form the identity: their setters raise IsKeyChanged, and Equals and GetHashCode use
 * only those two. Every setter reports a real change to the base class through
 * ChangePersistenceState, and Copy takes all six fields from another instance without going
 * through the setters.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.Promotora
{
    /// <summary>
    /// Archivo adjunto a un producto de una promoción (tabla Net08ProductosArchivos).
    /// </summary>
    [DataContract(IsReference = true)]
    public class ArchivoProducto : BusinessObject
    {
        private long idArchivo;
        private String codProducto;
        private String tipoArchivo;
        private String nombreArchivo;
        private String descripcionArchivo;
        private byte[] archivo;

        public ArchivoProducto()
        {
            this.idArchivo = 0;
            this.codProducto = string.Empty;
            this.tipoArchivo = string.Empty;
            this.nombreArchivo = string.Empty;
            this.descripcionArchivo = string.Empty;
            // The content starts as null rather than an empty array, so Archivo returns null on a
            // new object until content is assigned.
            this.archivo = null;
        }

        [DataMember]
        public long IdArchivo
        {
            get { return this.idArchivo; }
            set
            {
                if (this.idArchivo != value)
                {
                    this.idArchivo = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdArchivo");
                }
            }
        }

        /// <summary>
        /// The product code is both part of the key and validated as required and not blank,
        /// whereas the numeric IdArchivo carries no validation attribute.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El campo no puede quedar en blanco.")]
        [DataMember]
        public String CodProducto
        {
            get { return this.codProducto; }
            set
            {
                if (this.codProducto != value)
                {
                    this.codProducto = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodProducto");
                }
            }
        }

        [DataMember]
        public String TipoArchivo
        {
            get { return this.tipoArchivo; }
            set
            {
                if (this.tipoArchivo != value)
                {
                    this.tipoArchivo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoArchivo");
                }
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El campo no puede quedar en blanco.")]
        [DataMember]
        public String NombreArchivo
        {
            get { return this.nombreArchivo; }
            set
            {
                if (this.nombreArchivo != value)
                {
                    this.nombreArchivo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NombreArchivo");
                }
            }
        }

        [DataMember]
        public String DescripcionArchivo
        {
            get { return this.descripcionArchivo; }
            set
            {
                if (this.descripcionArchivo != value)
                {
                    this.descripcionArchivo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescripcionArchivo");
                }
            }
        }

        [DataMember]
        public byte[] Archivo
        {
            get { return this.archivo; }
            set
            {
                // Arrays compare by reference here, so assigning a new array with identical bytes
                // still counts as a change, while editing the bytes of the stored array in place
                // never reaches ChangePersistenceState.
                if (this.archivo != value)
                {
                    this.archivo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Archivo");
                }
            }
        }

        public override bool Equals(object obj)
        {
            // Returns false for null or another type before casting; comparing codProducto calls
            // Equals on this instance's string, which the constructor sets to string.Empty.
            return obj is ArchivoProducto
                && this.idArchivo.Equals(((ArchivoProducto)obj).idArchivo)
                && this.codProducto.Equals(((ArchivoProducto)obj).codProducto);
        }

        public override int GetHashCode()
        {
            // For id 7 and product P1 the hashed text is "7|P1", so objects equal under Equals
            // produce the same text and the same hash.
            return (this.idArchivo + "|" + this.codProducto).GetHashCode();
        }

        public ArchivoProducto Clone()
        {
            return (ArchivoProducto)this.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            ArchivoProducto other = (ArchivoProducto)objBO;
            this.idArchivo = other.idArchivo;
            this.codProducto = other.codProducto;
            this.tipoArchivo = other.tipoArchivo;
            this.nombreArchivo = other.nombreArchivo;
            this.descripcionArchivo = other.descripcionArchivo;
            // This copies the array reference, so after Copy both objects hold the same byte array
            // and an in-place edit made through one is visible through the other.
            this.archivo = other.archivo;
        }
    }
}
