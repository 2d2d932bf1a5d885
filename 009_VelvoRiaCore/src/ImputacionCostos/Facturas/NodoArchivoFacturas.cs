/*
 * Holds one node describing an invoice file: document and file type, name, description, origin
 * type, company and supplier with their names, invoice number, date, line and a one-character
 * type, plus an Imagen. Unlike the invoice classes, identity rests on TipoDocumento alone. It is
 * the only required field, the only setter that raises IsKeyChanged, and the sole input of Equals
 * and GetHashCode. Every other setter except Imagen's stores changed values and reports them
 * through ChangePersistenceState. Copy moves those thirteen values from another node through the
 * setters.
 */
using System;
using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.ImputacionCostos.Facturas
{
    /// <summary>
    /// Marked Serializable rather than DataContract, so formatters that honour this attribute pick
    /// up instance fields without the per-member DataMember selection used by the other classes.
    /// </summary>
    [Serializable]
    public class NodoArchivoFacturas : BusinessObject
    {
        #region Fields
        private string tipoDocumento;
        private string tipoArchivo;
        private string nombre;
        private string descripcion;
        private string tipoOrigen;
        private string codEmpresa;
        private string nombreEmpresa;
        private int codProveedor;
        private string nombreProveedor;
        private string numFactura;
        private DateTime fecha;
        private long linea;
        private string tipo;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Sets every string to empty, the numbers to zero and fecha to DateUtil.MinValue; imagen
        /// is left null. The fields are written directly, so no change is reported.
        /// </summary>
        public NodoArchivoFacturas()
        {
            tipoDocumento = string.Empty;
            tipoArchivo = string.Empty;
            nombre = string.Empty;
            descripcion = string.Empty;
            tipoOrigen = string.Empty;
            codEmpresa = string.Empty;
            nombreEmpresa = string.Empty;
            codProveedor = 0;
            nombreProveedor = string.Empty;
            numFactura = string.Empty;
            fecha = DateUtil.MinValue;
            linea = 0;
            tipo = string.Empty;
        }

        /// <summary>
        /// Copies the thirteen arguments straight into the fields. The setters' comparison and
        /// reporting do not run, and imagen stays null.
        /// </summary>
        public NodoArchivoFacturas(string tipoDocumento, string tipoArchivo, string nombre,
            string descripcion, string tipoOrigen, string codEmpresa, string nombreEmpresa,
            int codProveedor, string nombreProveedor, string numFactura, DateTime fecha,
            long linea, string tipo)
        {
            this.tipoDocumento = tipoDocumento;
            this.tipoArchivo = tipoArchivo;
            this.nombre = nombre;
            this.descripcion = descripcion;
            this.tipoOrigen = tipoOrigen;
            this.codEmpresa = codEmpresa;
            this.nombreEmpresa = nombreEmpresa;
            this.codProveedor = codProveedor;
            this.nombreProveedor = nombreProveedor;
            this.numFactura = numFactura;
            this.fecha = fecha;
            this.linea = linea;
            this.tipo = tipo;
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// The key: required, not blank and at most 50 characters. It is the only field whose
        /// change raises IsKeyChanged.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(50, @"El largo no puede superar 50 caracteres.")]
        public string TipoDocumento
        {
            get { return tipoDocumento; }
            set
            {
                // An equal value leaves the key flag and the persistence state alone.
                if (tipoDocumento != value)
                {
                    this.tipoDocumento = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoDocumento");
                }
            }
        }

        [ValidateMaxLength(50, @"El largo no puede superar 50 caracteres.")]
        public string TipoArchivo
        {
            get { return tipoArchivo; }
            set
            {
                if (tipoArchivo != value)
                {
                    this.tipoArchivo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoArchivo");
                }
            }
        }
        
        [ValidateMaxLength(100, @"El largo no puede superar 100 caracteres.")]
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
        
        [ValidateMaxLength(50, @"El largo no puede superar 50 caracteres.")]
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
        
        [ValidateMaxLength(50, @"El largo no puede superar 50 caracteres.")]
        public string TipoOrigen
        {
            get { return tipoOrigen; }
            set
            {
                if (tipoOrigen != value)
                {
                    this.tipoOrigen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoOrigen");
                }
            }
        }
        
        /// <summary>
        /// Unlike in the invoice classes, CodEmpresa is not part of the key here. It is not
        /// required, and its setter does not raise IsKeyChanged.
        /// </summary>
        [ValidateMaxLength(10, @"El largo no puede superar 10 caracteres.")]
        public string CodEmpresa
        {
            get { return codEmpresa; }
            set
            {
                if (codEmpresa != value)
                {
                    this.codEmpresa = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpresa");
                }
            }
        }
        
        [ValidateMaxLength(30, @"El largo no puede superar 30 caracteres.")]
        public string NombreEmpresa
        {
            get { return nombreEmpresa; }
            set
            {
                if (nombreEmpresa != value)
                {
                    this.nombreEmpresa = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NombreEmpresa");
                }
            }
        }
        
        /// <summary>
        /// An int with a 5-digit rule, not required; zero is what the parameterless constructor
        /// leaves.
        /// </summary>
        [ValidateMaxLength(5, @"El largo no puede superar 5 dígitos.")]
        public int CodProveedor
        {
            get { return codProveedor; }
            set
            {
                if (codProveedor != value)
                {
                    this.codProveedor = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodProveedor");
                }
            }
        }
        
        [ValidateMaxLength(100, @"El largo no puede superar 100 caracteres.")]
        public string NombreProveedor
        {
            get { return nombreProveedor; }
            set
            {
                if (nombreProveedor != value)
                {
                    this.nombreProveedor = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NombreProveedor");
                }
            }
        }
        
        [ValidateMaxLength(15, @"El largo no puede superar 15 caracteres.")]
        public string NumFactura
        {
            get { return numFactura; }
            set
            {
                if (numFactura != value)
                {
                    this.numFactura = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumFactura");
                }
            }
        }
        
        /// <summary>
        /// No validation attributes, so any DateTime is accepted and only a differing value is
        /// reported.
        /// </summary>
        public DateTime Fecha
        {
            get { return fecha; }
            set
            {
                if (fecha != value)
                {
                    this.fecha = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
                }
            }
        }
        
        /// <summary>
        /// A long with a 15-digit rule declared by its attribute.
        /// </summary>
        [ValidateMaxLength(15, @"El largo no puede superar 15 dígitos.")]
        public long Linea
        {
            get { return linea; }
            set
            {
                if (linea != value)
                {
                    this.linea = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Linea");
                }
            }
        }
        
        /// <summary>
        /// Limited by its attribute to a single character; empty after the parameterless
        /// constructor.
        /// </summary>
        [ValidateMaxLength(1, @"El largo no puede superar 1 caracteres.")]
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

        /// <summary>
        /// Not among the reported, compared or copied values of this node.
        /// </summary>
        private System.Drawing.Image imagen;

        public System.Drawing.Image Imagen
        {
            get { return imagen; }
            // Assigns unconditionally, with no comparison and no ChangePersistenceState, so a new
            // image never marks the node modified.
            set 
            {
                    imagen = value;
            }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// A null obj or another type yields false. Otherwise only TipoDocumento is compared, so
        /// two nodes with TipoDocumento "A" but different Nombre and NumFactura are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is NodoArchivoFacturas))
            {
                return false;
            }
            else
            {
                return (this.tipoDocumento.Equals(((NodoArchivoFacturas)obj).TipoDocumento));
            }
        }

        /// <summary>
        /// Hashes TipoDocumento alone, matching Equals, so nodes that compare equal hash the same.
        /// </summary>
        public override int GetHashCode()
        {
            return (tipoDocumento.GetHashCode());
        }

        /// <summary>
        /// Typed form of base.GetClone; the cast expects the base to return a NodoArchivoFacturas.
        /// </summary>
        public new NodoArchivoFacturas Clone()
        {
            return (NodoArchivoFacturas)base.GetClone();
        }

        /// <summary>
        /// Throws InvalidCastException for another type. Runs all thirteen setters, reporting only
        /// values that differ. Imagen is not copied, so the target keeps its own image.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            NodoArchivoFacturas source = (NodoArchivoFacturas)objBO;
            this.TipoDocumento = source.TipoDocumento;
            this.TipoArchivo = source.TipoArchivo;
            this.Nombre = source.Nombre;
            this.Descripcion = source.Descripcion;
            this.TipoOrigen = source.TipoOrigen;
            this.CodEmpresa = source.CodEmpresa;
            this.NombreEmpresa = source.NombreEmpresa;
            this.CodProveedor = source.CodProveedor;
            this.NombreProveedor = source.NombreProveedor;
            this.NumFactura = source.NumFactura;
            this.Fecha = source.Fecha;
            this.Linea = source.Linea;
            this.Tipo = source.Tipo;
        }
        #endregion Methods
    }
}
