/*
 * Represents a file attached to a project: metadata, the raw bytes in Archivo and an optional
 * Image. The data contract renames and orders its members, and leaves out the bytes, the image,
 * TipoDocumento and the composed display name. Tracked setters call ChangePersistenceState only on
 * a real change, and CodObra and IdArchivo also raise IsKeyChanged. Equality and hashing depend on
 * CodObra and IdArchivo only. Copy assigns the first five fields directly and the rest through
 * their setters, so only the latter mark the receiver modified.
 */
using System;
using EvilAttributes;
using System.Xml.Serialization;
using System.Drawing;

namespace VelvoRia.Core.PresupuestosObra.Obras
{
    #region Class ArchivoObra

    /// <summary>
    /// The contract name "FileProject", the namespace "Core" and each member's Name and Order set
    /// the serialized element names and their sequence, independent of the C# property names.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true, Name = "FileProject", Namespace = "Core")]
    public class ArchivoObra : BusinessObject
    {	
		#region Constructors / Destructors

        /// <summary>
        /// The defaults start Tipo at "Otros", FechaVencimiento at DateTime.MinValue and Archivo at
        /// a zero-length array rather than null, so Archivo.Length can be read on a new instance.
        /// </summary>
        public ArchivoObra ()
		{
			codObra = string.Empty;
			idArchivo = 0;
			tipo = "Otros";
			nombre = string.Empty;
			descripcion = string.Empty;
			idTipoArchivo =  0;
			fechaVencimiento = DateTime.MinValue;
			porDefecto = false;
			archivo = new byte[0];
			size_kb = 0;
            idExterno = String.Empty;
		}

        /// <summary>
        /// The byte array is stored by reference, so the caller and this object share it; IdExterno
        /// always starts empty here, since it is not a parameter.
        /// </summary>
        public ArchivoObra(string codObra, long idArchivo, string tipo, string nombre, string descripcion, int idTipoArchivo, DateTime fechaVencimiento, bool porDefecto, byte[] archivo, int size_kb)
		{
			this.codObra = codObra;
			this.idArchivo = idArchivo;
			this.tipo = tipo;
			this.nombre = nombre;
			this.descripcion = descripcion;
			this.idTipoArchivo = idTipoArchivo;
			this.fechaVencimiento = fechaVencimiento;
			this.porDefecto = porDefecto;
			this.archivo = archivo;
			this.size_kb = size_kb;
            this.idExterno = String.Empty;
		}

		#endregion

        #region Properties

        private string codObra;
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Campo obligatorio.")]
        [System.Runtime.Serialization.DataMember(Name = "ProjectId", Order = 10)]
        public string CodObra
		{
			get { return this.codObra; }
			set
			{
				// The name passed to ChangePersistenceState is the field spelling "codObra";
				// IdArchivo, Tipo, Nombre and Descripcion likewise pass their lowercase field
				// names, while the remaining setters pass property names.
				if (this.codObra != value)
				{
                    this.codObra = value;
                    this.IsKeyChanged = true;
                    //Pasa el estado de persistencia a modificado
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "codObra");
				}
			}
		}

        private long idArchivo;
        /// <summary>
        /// IdArchivo is the second half of the identity used by Equals and GetHashCode, together
        /// with CodObra.
        /// </summary>
        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
        [System.Runtime.Serialization.DataMember(Name = "FileId", Order = 20)]
        public long IdArchivo
		{
			get { return this.idArchivo; }
			set
			{
				if (this.idArchivo != value)
				{
                    this.idArchivo = value;
                    this.IsKeyChanged = true;
					//Pasa el estado de persistencia a modificado
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "idArchivo");
				}
			}
		}

        private string tipo;
        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        [System.Runtime.Serialization.DataMember(Name = "Type", Order = 30)]
        public string Tipo
		{
			get { return this.tipo; }
			set
			{
				if (this.tipo != value)
				{
                    this.tipo = value;
                    //Pasa el estado de persistencia a modificado
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "tipo");
				}
			}
		}

        private string nombre;
        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        [System.Runtime.Serialization.DataMember(Name = "Name", Order = 40)]
        public string Nombre
		{
			get { return this.nombre; }
			set
			{
				if (this.nombre != value)
				{
                    this.nombre = value;
                    //Pasa el estado de persistencia a modificado
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "nombre");
				}
			}
		}

        private string descripcion;
        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        [System.Runtime.Serialization.DataMember(Name = "Description", Order = 50)]
        public string Descripcion
		{
			get { return this.descripcion; }
			set
			{
				if (this.descripcion != value)
				{
                    this.descripcion = value;
                    //Pasa el estado de persistencia a modificado
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "descripcion");
				}
			}
		}

        private int idTipoArchivo;
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        [System.Runtime.Serialization.DataMember(Name = "FileTYpeId", Order = 60)]
        public int IdTipoArchivo
		{
			get { return this.idTipoArchivo; }
			set
			{
				if (this.idTipoArchivo != value)
				{
                    this.idTipoArchivo = value;
                    //Pasa el estado de persistencia a modificado
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdTipoArchivo");
				}
			}
		}

        /// <summary>
        /// No validation attribute applies here, so any DateTime, including the MinValue default,
        /// is accepted.
        /// </summary>
        private DateTime fechaVencimiento;
        [System.Runtime.Serialization.DataMember(Name = "DueDate", Order = 70)]
        public DateTime FechaVencimiento
		{
			get { return this.fechaVencimiento; }
			set
			{
				if (this.fechaVencimiento != value)
				{
                    this.fechaVencimiento = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaVencimiento");
				}
			}
		}

        private bool porDefecto;
        [System.Runtime.Serialization.DataMember(Name = "IsDefault", Order = 80)]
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

        /// <summary>
        /// Size_KB is serialized as "readonlySizeKB" but is writable here and is tracked like the
        /// other fields; NombreArchivoCompuesto reads it.
        /// </summary>
        private int size_kb;
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        [System.Runtime.Serialization.DataMember(Name = "readonlySizeKB", Order = 90)]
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


        public string _NombreArchivoCompuesto = string.Empty;
        public string NombreArchivoCompuesto
        {
            get
            {
                // The composed name is rebuilt on every read and overwrites the backing field, so
                // a value set earlier is replaced; for example, Nombre "plano.pdf" with Size_KB
                // 120 gives "plano.pdf (120 KB)", and a null Nombre concatenates as empty.
                _NombreArchivoCompuesto = Nombre + " (" + Size_KB + " KB)";

                return _NombreArchivoCompuesto;
            }
            set
            {
                _NombreArchivoCompuesto = value;
            }
           
        }

        private string idExterno;
        [System.Runtime.Serialization.DataMember(Name = "ExternalId", Order = 100)]
        public string IdExterno
        {
            get { return this.idExterno; }
            set
            {
                if (this.idExterno != value)
                {
                    this.idExterno = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdExterno");
                }
            }
        }

        /// <summary>
        /// Image is a System.Drawing type, has no DataMember attribute, and its setter does no
        /// change tracking.
        /// </summary>
        private Image imagen;
        public Image Imagen
        {
            get { return this.imagen; }
            set
            {
                this.imagen = value;
            }
        }

        
        private byte[] archivo;
        public byte[] Archivo
        {
            get { return this.archivo; }
            set
            {
                // Arrays compare by reference, so assigning a different array with identical bytes
                // still marks the object Modified, while changing bytes inside the current array
                // does not.
                if (this.archivo != value)
                {
                    this.archivo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Archivo");
                }
            }
        }


        #endregion

        #region AditionalProperties

        /// <summary>
        /// TipoDocumento is tracked for persistence but sits outside the data contract; Copy does
        /// transfer it.
        /// </summary>
        private string tipoDocumento = string.Empty;
        public string TipoDocumento
        {
            get { return this.tipoDocumento; }
            set
            {
                if (this.tipoDocumento != value)
                {
                    this.tipoDocumento = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoDocumento");
                }
            }
        }
        #endregion

        #region Interface Methods

        public override bool Equals(object obj)
        {
            // Two files are equal when CodObra and IdArchivo match, whatever their names, bytes or
            // dates; reading the other instance's private fields is allowed because both are of
            // this class.
            return obj is ArchivoObra &&
            (
                this.codObra.Equals((obj as ArchivoObra).codObra) &&
                this.idArchivo.Equals((obj as ArchivoObra).idArchivo)
            );
        }

        public override int GetHashCode()
        {
            // Combines the code's hash with the hash of IdArchivo's text, for example 42 as "42",
            // so it stays consistent with Equals.
            return this.codObra.GetHashCode() +
                this.idArchivo.ToString().GetHashCode();
        }

        #endregion

        #region Interface Implementation

        /// <summary>
        /// Devuelve un clon de la instancia que gestiona propiedades de transacción y nivel de aislamiento
        /// </summary>
        public ArchivoObra Clone()
        {
            // Returns the base GetClone result cast to ArchivoObra.
            return (ArchivoObra)this.GetClone();
        }

        /// <summary>
        /// Asignaciones por miembro de una instancia "esclava" a la instancia actual.
        /// </summary>
        /// <param name="objBO">Instancia a clonar.</param>
        /// <remarks>Es necesario asignar por miembro porque ciertas
        /// propiedades no deben clonarse, como por ejemplo el estado de la persistencia
        /// y la propiedad que gestiona la transacción asociada.
        /// </remarks>
        public override void Copy(BusinessObject objBO)
        {
            // A direct cast, so an objBO of any other type throws InvalidCastException.
            ArchivoObra o = (ArchivoObra)objBO; //instancia clonada

			// The first five fields are written directly, bypassing the setters, so a differing
			// code or id neither marks the object Modified nor raises IsKeyChanged.
			codObra = o.codObra;
			idArchivo = o.idArchivo;
			tipo = o.tipo;
			nombre = o.nombre;
			descripcion = o.descripcion;
			// From here on, assignment goes through the setters, so each differing value records a
			// Modified state.
			IdTipoArchivo =  o.idTipoArchivo;
			FechaVencimiento = o.fechaVencimiento;
			PorDefecto = o.porDefecto;
			// Only the array reference is copied, so both objects then share the same byte buffer.
			Archivo = o.archivo;
			Size_KB = o.Size_KB;
			IdExterno = o.idExterno;
			TipoDocumento = o.tipoDocumento;

		}

        #endregion


    }
    #endregion
}
