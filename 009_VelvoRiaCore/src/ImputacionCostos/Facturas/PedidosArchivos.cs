/*
 * Holds one file attached to an order. Company, order code and file code form the key; the file's
 * type, name, description and a Fichero string of up to 1000 characters are the data. The key
 * setters raise IsKeyChanged as well as reporting the change through ChangePersistenceState, while
 * the data setters only report. Both kinds write only when the value differs. Equals and
 * GetHashCode use the three key fields, and Copy brings in all seven values from another instance
 * through the setters.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.ImputacionCostos.Facturas
{
    /// <summary>
    /// Clase que representa al objeto R_PEDCOM_FIC.
    /// </summary>
    [DataContract(IsReference = true)]
    public class PedidosArchivos : BusinessObject
    {
        #region Constructors
        /// <summary>
        /// Starts with empty strings and zero codes. Equals and GetHashCode call methods on
        /// codEmpresa, so it must not be null after this constructor.
        /// </summary>
        public PedidosArchivos()
            : base()
        {
            this.codEmpresa = String.Empty;
            this.codPedido = 0;
            this.codFichero = 0;
            this.tipoFichero = String.Empty;
            this.nombreFichero = String.Empty;
            this.descripcion = String.Empty;
            this.fichero = String.Empty;
        }

        /// <summary>
        /// Assigns the seven fields directly, bypassing the setters. Nothing is reported as
        /// changed, and null strings are stored as given.
        /// </summary>
        public PedidosArchivos(string codEmpresa, long codPedido, long codFichero, string tipoFichero, string nombreFichero, string descripcion, string fichero)
            : base()
        {
            this.codEmpresa = codEmpresa;
            this.codPedido = codPedido;
            this.codFichero = codFichero;
            this.tipoFichero = tipoFichero;
            this.nombreFichero = nombreFichero;
            this.descripcion = descripcion;
            this.fichero = fichero;
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// First key field. Its attributes declare it required, not blank and at most 10
        /// characters; the setter does not check these rules itself.
        /// </summary>
        private string codEmpresa;
		/// <summary>
        /// Propiedad que contiene una referencia a codEmpresa 
		/// </summary>
        [ValidateRequired(@"Campo obligatorio.")]
        [ValidateNotBlankString(@"El Código no puede quedar en blanco.")]
        [ValidateMaxLength(10, @"El largo no puede superar 10 caracteres.")]
        public string CodEmpresa
        {
            get { return codEmpresa; }
            set
            {
                // The same value means no change: the flag and the state report below run only on
                // a real difference.
                if (codEmpresa != value)
                {
                    this.codEmpresa = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpresa");
                }
            }
        }
        
        
        /// <summary>
        /// Second key field, a long with a 10-digit rule.
        /// </summary>
        private long codPedido;
		/// <summary>
        /// Propiedad que contiene una referencia a codPedido 
		/// </summary>
        [ValidateRequired(@"Campo obligatorio.")]
        [ValidateMaxLength(10, @"El largo no puede superar 10 dígitos.")]
        public long CodPedido
        {
            get { return codPedido; }
            set
            {
                if (codPedido != value)
                {
                    this.codPedido = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodPedido");
                }
            }
        }
        
        
        /// <summary>
        /// Third key field. Together with CodEmpresa and CodPedido it identifies one file, so two
        /// files of the same order differ here.
        /// </summary>
        private long codFichero;
		/// <summary>
        /// Propiedad que contiene una referencia a codFichero 
		/// </summary>
        [ValidateRequired(@"Campo obligatorio.")]
        [ValidateMaxLength(10, @"El largo no puede superar 10 dígitos.")]
        public long CodFichero
        {
            get { return codFichero; }
            set
            {
                if (codFichero != value)
                {
                    this.codFichero = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodFichero");
                }
            }
        }
        
        
        /// <summary>
        /// From here on the fields are data only: they are not required, and their setters never
        /// raise IsKeyChanged.
        /// </summary>
        private string tipoFichero;
		/// <summary>
        /// Propiedad que contiene una referencia a tipoFichero 
		/// </summary>
        [ValidateMaxLength(50, @"El largo no puede superar 50 caracteres.")]
        public string TipoFichero
        {
            get { return tipoFichero; }
            set
            {
                if (tipoFichero != value)
                {
                    this.tipoFichero = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoFichero");
                }
            }
        }
        
        
        private string nombreFichero;
		/// <summary>
        /// Propiedad que contiene una referencia a nombreFichero 
		/// </summary>
        [ValidateMaxLength(255, @"El largo no puede superar 255 caracteres.")]
        public string NombreFichero
        {
            get { return nombreFichero; }
            set
            {
                if (nombreFichero != value)
                {
                    this.nombreFichero = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NombreFichero");
                }
            }
        }
        
        
        private string descripcion;
		/// <summary>
        /// Propiedad que contiene una referencia a descripcion 
		/// </summary>
        [ValidateMaxLength(255, @"El largo no puede superar 255 caracteres.")]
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
        
        
        /// <summary>
        /// The longest field, limited by its attribute to 1000 characters.
        /// </summary>
        private string fichero;
		/// <summary>
        /// Propiedad que contiene una referencia a fichero 
		/// </summary>
        [ValidateMaxLength(1000, @"El largo no puede superar 1000 caracteres.")]
        public string Fichero
        {
            get { return fichero; }
            set
            {
                if (fichero != value)
                {
                    this.fichero = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Fichero");
                }
            }
        }
        
        #endregion Properties

        #region Methods

        /// <summary>
        /// A null obj or another type gives false. Otherwise CodEmpresa, CodPedido and CodFichero
        /// are compared in that order, so two files that differ only in NombreFichero or Fichero
        /// are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is PedidosArchivos))
            {
                return false;
            }
            else
            {
                return (   (this.codEmpresa.Equals(((PedidosArchivos)obj).CodEmpresa)
                        && (this.codPedido.Equals(((PedidosArchivos)obj).CodPedido)
                        && (this.codFichero.Equals(((PedidosArchivos)obj).CodFichero)))));
            }
        }

        /// <summary>
        /// Sums the hashes of the three key fields, the longs via their string form, so equal
        /// objects hash the same.
        /// </summary>
        public override int GetHashCode()
        {
            return ( codEmpresa.GetHashCode() + codPedido.ToString().GetHashCode() + codFichero.ToString().GetHashCode() );
        }
        
        /// <summary>
        /// Typed wrapper over base.GetClone; the cast expects an instance of this class back.
        /// </summary>
        public new PedidosArchivos Clone()
        {
                return (PedidosArchivos)base.GetClone();
        }
         
        /// <summary>
        /// objBO must be a PedidosArchivos, or the cast throws. Values go through the setters, so a
        /// different CodFichero raises IsKeyChanged while a different Descripcion is only reported.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            PedidosArchivos source = (PedidosArchivos)objBO;
            this.CodEmpresa = source.CodEmpresa;
            this.CodPedido = source.CodPedido;
            this.CodFichero = source.CodFichero;
            this.TipoFichero = source.TipoFichero;
            this.NombreFichero = source.NombreFichero;
            this.Descripcion = source.Descripcion;
            this.Fichero = source.Fichero;
        }
        #endregion Methods
    }
}
