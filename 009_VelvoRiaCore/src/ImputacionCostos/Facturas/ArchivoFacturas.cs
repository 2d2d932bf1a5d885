/*
 * Models a stored invoice file as a business object: the invoice it belongs to (code, company,
 * document type, supplier, invoice number, date and type) plus the file bytes, name, description,
 * file type, due date, default flag and size. Each property setter reports a change only when the
 * new value differs from the current one. The seven invoice properties also set IsKeyChanged, and
 * Equals and GetHashCode use exactly those seven fields. Copy replays another instance through the
 * setters, so copied values go through the same change reporting.
 */
namespace VelvoRia.Core.ImputacionCostos.Facturas
{
	using System;
	using System.Drawing;
	using System.Runtime.Serialization;
    using EvilAttributes;
	
	
	/// <summary>
	/// Objeto que permite generar la entidad Archivo de Facturas
	/// y las operaciones que podemos realizar con la misma.
	/// </summary>
	[DataContract(
         IsReference = true, 
         Name="InvoicesFiles", 
	    Namespace="Core")]
	public class ArchivoFacturas : BusinessObject
	{
        #region Contructoress

        /// <summary>
        /// Starts from empty strings, zeros and an empty array rather than null, so Equals and
        /// GetHashCode, which call methods on the string fields, work on a fresh instance. Fields
        /// are written directly, so construction reports no change.
        /// </summary>
        public ArchivoFacturas()
        {
            codigo = 0;
            empresa = string.Empty;
            tipoDocumento = string.Empty;
            proveedor = 0;
            nroFactura = string.Empty;
            // Fecha takes DateUtil.MinValue while FechaVencimiento takes DateTime.MinValue, so the
            // two defaults come from different sources.
            fecha = VelvoRia.Utils.DateUtil.MinValue;
            tipo = "Otros";
            nombre = string.Empty;
			descripcion = string.Empty;
            // An empty array rather than null, so a fresh object holds a non-null file consistent
            // with Size_KB 0.
            archivo = new byte[] { };
            idTipoArchivo = 0;
            fechaVencimiento = DateTime.MinValue;
            porDefecto = false;
            size_kb = 0;
        }

        /// <summary>
        /// Assigns each argument straight to its field and bypasses the setters, so an instance
        /// built this way reports no modification and never sets IsKeyChanged. Null strings passed
        /// here are kept as given.
        /// </summary>
        public ArchivoFacturas(long codigo, 
            string empresa, 
            string tipoDocumento,
            long proveedor,
            string nroFactura,
            DateTime fecha, 
            string tipo, 
            string nombre,
            string descripcion,
            byte[] archivo,
            int idTipoArchivo,
            DateTime fechaVencimiento,
            bool porDefecto,
            int size_kb)
        {
            this.codigo = codigo;
            this.empresa = empresa;
            this.tipoDocumento = tipoDocumento;
            this.proveedor = proveedor;
            this.nroFactura = nroFactura;
            this.fecha = fecha;
            this.tipo = tipo;
            this.nombre = nombre;
            this.descripcion = descripcion;
            this.archivo = archivo;
            this.idTipoArchivo = idTipoArchivo;
            this.fechaVencimiento = fechaVencimiento;
            this.porDefecto = porDefecto;
            this.size_kb = size_kb;
        }

        #endregion

        #region Propiedades

        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
        [DataMember(Name = "FileId", Order = 10)]
        public long Codigo
        {
            get { return codigo; }
            set
            {
                if (codigo != value)
                {
                    codigo = value;
                    // Codigo is one of the seven values Equals compares, so a change here flags
                    // the key as changed as well as marking the object modified; the next six
                    // properties follow the same pattern.
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }

            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [DataMember(Name = "Company", Order = 20)]
        public string Empresa
        {
            get { return empresa; }
            set
            {
                if (empresa != value)
                {
                    empresa = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Empresa");
                }

            }
        }

        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [DataMember(Name = "DocumentType", Order = 30)]
        public string TipoDocumento
        {
            get { return tipoDocumento; }
            set
            {
                if (tipoDocumento != value)
                {
                    tipoDocumento = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoFactura");
                }

            }
        }

        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
        [DataMember(Name = "Supplier", Order = 40)]
        public long Proveedor
        {
            get { return proveedor; }
            set
            {
                if (proveedor != value)
                {
                    proveedor = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Proveedor");
                }

            }
        }

        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [DataMember(Name = "InvoiceNumber", Order = 50)]
        public string NroFactura
        {
            get { return nroFactura; }
            set
            {
                if (nroFactura != value)
                {
                    nroFactura = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NroFactura");
                }

            }
        }
        
        [ValidateRequired("Campo obligatorio.")]
        [DataMember(Name = "InvoiceDate", Order = 60)]
        public DateTime Fecha
        {
            get { return fecha; }
            set
            {
                // DateTime inequality compares ticks only, so assigning the same instant with a
                // different Kind counts as no change.
                if (fecha != value)
                {
                    fecha = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
                }

            }
        }

        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [DataMember(Name="Type", Order=70)]
        public string Tipo
        {
            get { return tipo; }
            set
            {
                if (tipo != value)
                {
                    tipo = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Tipo");
                }

            }
        }

        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        [ValidateNotBlankString("El nombre no puede quedar en blanco.")]
        [DataMember(Name = "Name", Order = 80)]
        public string Nombre
        {
            get { return nombre; }
            set
            {
                // From Nombre on, setters no longer set IsKeyChanged, and none of these values
                // take part in Equals or GetHashCode.
                if (nombre != value)
                {
                    nombre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }

            }
        }
		
		[ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        [DataMember(Name = "Description", Order = 90)]
		public string Descripcion
        {
	        get { return descripcion; }
	        set 
            { 
                if (descripcion != value)
                {
                    descripcion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion"); 
                }
            }
        }

        /// <summary>
        /// Has no DataMember attribute, so the file bytes are never part of the serialized
        /// contract.
        /// </summary>
        public byte[] Archivo
        {
            get { return archivo; }
            set
            {
                // Arrays compare by reference here. Assigning a new array with identical bytes
                // still marks the object modified, while changing bytes inside the current array
                // reports nothing.
                if (archivo != value)
                {
                    archivo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Archivo");
                }
            }
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        [DataMember(Name = "FileTypeId", Order = 100)]
        public Int32 IdTipoArchivo
        {
            get { return idTipoArchivo; }
            set 
            {
                if (idTipoArchivo != value)
                {
                    idTipoArchivo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdTipoArchivo");
                }
            }
        }

        [DataMember(Name = "DueDate", Order = 110)]
        public DateTime FechaVencimiento
        {
            get { return fechaVencimiento; }
            set
            {
                if (fechaVencimiento != value)
                {
                    fechaVencimiento = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaVencimiento");
                }
            }
        }

        [DataMember(Name = "ByDefault", Order = 120)]
        public bool PorDefecto
        {
            get { return porDefecto; }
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
        [DataMember(Name = "Size_KB", Order = 130)]
        public int Size_KB
        {
            get { return size_kb; }
            set
            {
                if (size_kb != value)
                {
                    size_kb = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Size_KB");
                }
            }
        }

        /// <summary>
        /// A plain holder with no change reporting and no serialization; Copy does not carry it
        /// over either.
        /// </summary>
        public Image Imagen
        {
            get { return imagen; }
            set { imagen = value; }
        }

        public string NombreArchivoCompuesto
        {
            get
            {
                // Rebuilds the text from Nombre and Size_KB on every read and overwrites the
                // backing field, so a value given to the setter is lost at the next read. For
                // example, Nombre "factura.pdf" with Size_KB 120 gives "factura.pdf (120 KB)".
                _NombreArchivoCompuesto = Nombre + " (" + Size_KB + " KB)";
                return _NombreArchivoCompuesto;
            }
            set
            {
                _NombreArchivoCompuesto = value;
            }
        }

        #endregion

        #region Metodos.

        ///<summary>
        /// Método que dice si un objeto Archivo es igual a otro.
        ///</summary>
		public override bool Equals(object obj)
		{
            // Two instances are equal when all seven invoice fields match, using ordinal string
            // comparison and DateTime tick comparison. Name, description, bytes and the other
            // fields are ignored, so two different files with the same invoice values compare
            // equal.
            return obj is ArchivoFacturas &&
                   codigo.Equals(((ArchivoFacturas)obj).Codigo) &&
                   empresa.Equals(((ArchivoFacturas)obj).Empresa) &&
                   tipoDocumento.Equals(((ArchivoFacturas)obj).TipoDocumento) &&
                   proveedor.Equals(((ArchivoFacturas)obj).Proveedor) &&
                   nroFactura.Equals(((ArchivoFacturas)obj).NroFactura) &&
                   fecha.Equals(((ArchivoFacturas)obj).Fecha) &&
                   tipo.Equals(((ArchivoFacturas)obj).Tipo);
		}

        ///<summary>
        /// Aplica un func hash al objeto Archivo.
        ///</summary>
        public override int GetHashCode()
		{
            // Sums the hash codes of the same seven fields Equals compares, so equal objects hash
            // alike. Numeric and date fields are hashed through their ToString text, and the sum
            // wraps on overflow in the default unchecked context.
            return codigo.ToString().GetHashCode() + 
                   empresa.GetHashCode() + 
                   tipoDocumento.GetHashCode() + 
                   proveedor.ToString().GetHashCode() + 
                   nroFactura.GetHashCode() + 
                   fecha.ToString().GetHashCode() +
                   tipo.GetHashCode();
        }

        /// <summary>
        /// Obtiene una copia del objeto archivo actual
        /// </summary>
        /// <returns>Devuelve una copia del objeto archivo</returns>
        public ArchivoFacturas Clone()
        {
            // Casts whatever the inherited GetClone returns to this type.
            return (ArchivoFacturas)GetClone();
        }

        /// <summary>
        /// Copia los atributos a la instancia
        /// </summary>
        /// <param name="objBO"></param>
        public override void Copy(BusinessObject objBO)
        {
            // Expects an ArchivoFacturas; any other BusinessObject fails here with
            // InvalidCastException.
            ArchivoFacturas archivo = (ArchivoFacturas)objBO;
            // Values go through the setters, so only fields that actually differ are reported, and
            // a differing invoice field sets IsKeyChanged. The byte array reference is shared
            // rather than duplicated.
            this.Codigo = archivo.Codigo;
            this.Empresa = archivo.Empresa;
            this.TipoDocumento = archivo.TipoDocumento;
            this.Proveedor = archivo.Proveedor;
            this.NroFactura = archivo.NroFactura;
            this.Fecha = archivo.Fecha;
            this.Tipo = archivo.Tipo;
            this.Nombre = archivo.Nombre;
            this.Descripcion = archivo.Descripcion;
            this.Archivo = archivo.Archivo;
            this.IdTipoArchivo = archivo.IdTipoArchivo;
            this.FechaVencimiento = archivo.FechaVencimiento;
            this.PorDefecto = archivo.PorDefecto;
            this.Size_KB = archivo.Size_KB;
                        }

        #endregion

        #region Variables Locales

        /// <summary>
        /// Backing fields for the properties above, read directly by Equals and GetHashCode and
        /// written directly by both constructors, which skip the setters' change reporting.
        /// </summary>
        long codigo;
        string empresa;
        string tipoDocumento;
        long proveedor;
        string nroFactura;
        DateTime fecha;
        string tipo;
        string nombre;
		string descripcion;
        byte[] archivo;
        int idTipoArchivo;
        DateTime fechaVencimiento;
        bool porDefecto;
        Image imagen;
        int size_kb;

        #endregion

        #region Extra propiedades

        /// <summary>
        /// Public backing field of NombreArchivoCompuesto; it holds the composed text only after
        /// the getter has run at least once.
        /// </summary>
        public string _NombreArchivoCompuesto = string.Empty;

        #endregion
    }
}
