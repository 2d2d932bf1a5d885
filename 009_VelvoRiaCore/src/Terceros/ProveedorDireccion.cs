using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
namespace VelvoRia.Core.Terceros
{
    /// <summary>
    /// Address of a supplier, keyed by supplier code and address code.
    /// </summary>
    [DataContract(IsReference = true, Name = "SupplierLocations", Namespace = "Core")]
    public class ProveedorDireccion : BusinessObject
    {
        #region Private members

        /// <summary>
        /// The lookup-derived fields (alphanumeric postal code, city, province, country) raise
        /// change notifications but never mark the object as modified.
        /// </summary>
        private string codAPostal = string.Empty;
        private string poblacion = string.Empty;
        private string provincia = string.Empty;
        private string pais = string.Empty;
        /// <summary>
        /// Código del proveedor para esa dirección.
        /// </summary>
        private int codProveedor;

        /// <summary>
        /// Código de la dirección.
        /// </summary>
        private string codDireccion;

        /// <summary>
        /// Descripción de la dirección.
        /// </summary>
        private string descripcion;

        /// <summary>
        /// Dirección del proveedor.
        /// </summary>
        private string direccion;

        /// <summary>
        /// Código postal.
        /// </summary>
        private long codPostal;

        /// <summary>
        /// Código postal alfabético.
        /// </summary>
        private string cPostal;

        #endregion

        #region Constructors

        /// <summary>
        /// The default constructor leaves cPostal as null, while the other strings start empty.
        /// </summary>
        public ProveedorDireccion()
        {
            codProveedor = 0;
            codDireccion = string.Empty;
            descripcion = string.Empty;
            direccion = string.Empty;
            codPostal = 0;
        }

        /// <summary>
        /// Constructor simple sin persistencia en la base de datos, de haber valores por defecto, sino se desean asignar por defecto el estado del objeto será nuevo y se aplicarán los valores por defecto indicados en la base de datos.
        /// </summary>
        /// <param name="codProveedor">Código del proveedor para esa dirección.</param>
        /// <param name="codDireccion">Código de la dirección.</param>
        /// <param name="descripcion">Descripción de la dirección.</param>
        /// <param name="direccion">Dirección del proveedor.</param>
        /// <param name="codPostal">Código postal.</param>
        public ProveedorDireccion(int codProveedor, string codDireccion, string descripcion, string direccion, long codPostal)
        {
            this.codProveedor = codProveedor;
            this.codDireccion = codDireccion;
            this.descripcion = descripcion;
            this.direccion = direccion;
            this.codPostal = codPostal;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Código del proveedor para esa dirección.
        /// DB Allows Nulls? False
        /// </summary>
        [DataMember(Name = "ClientId", Order = 10)]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int CodProveedor
        {
            get { return this.codProveedor; }
            set
            {
                if (this.codProveedor != value)
                {
                    this.codProveedor = value;
                    base.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CodProveedor");
                }
            }
        }

        /// <summary>
        /// Código de la dirección.
        /// DB Allows Nulls? False
        /// </summary>
        [DataMember(Name = "LocationId", Order = 20)]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CodDireccion
        {
            get { return this.codDireccion; }
            set
            {
                if (this.codDireccion != value)
                {
                    // CodDireccion is compared numerically by the supplier's getNextDelegacCod, so
                    // non-numeric codes make that call throw.
                    this.codDireccion = value;
                    base.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CodDireccion");
                }
            }
        }

        /// <summary>
        /// Descripción de la dirección.
        /// </summary>
        [DataMember(Name = "Description", Order = 30)]
        [EvilAttributes.ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        public string Descripcion
        {
            get { return this.descripcion; }
            set
            {
                if (this.descripcion != value)
                {
                    this.descripcion = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

        /// <summary>
        /// Dirección del proveedor.
        /// </summary>
        [DataMember(Name = "Address", Order = 40)]
        [EvilAttributes.ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        public string Direccion
        {
            get { return this.direccion; }
            set
            {
                if (this.direccion != value)
                {
                    this.direccion = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Direccion");
                }
            }
        }

        /// <summary>
        /// Código postal.
        /// </summary>
        [DataMember(Name = "PostalCodeId", Order = 50)]
        [EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long CodPostal
        {
            get { return this.codPostal; }
            set
            {
                if (this.codPostal != value)
                {
                    this.codPostal = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CodPostal");
                }
            }
        }
        #endregion

        #region Generated Code

        public string CodAPostal
        {
            get { return this.codAPostal; }
            set
            {
                if (this.codAPostal != value)
                {
                    this.codAPostal = value;
                }
            }
        }

        /// <summary>
        /// Código postal alfabético.
        /// </summary>
        [DataMember(Name = "PostalCode", Order = 60)]
        public string CPostal
        {
            get { return this.cPostal; }
            set
            {
                // The value is assigned and a notification is raised on every set, even when the
                // value has not changed.
                this.cPostal = value;
                OnPropertyChanged("CPostal");
            }
        }

        [DataMember(Name = "City", Order = 70)]
        public string Poblacion
        {
            get { return this.poblacion; }
            set
            {
                this.poblacion = value;
                OnPropertyChanged("Poblacion");
            }
        }

        [DataMember(Name = "State", Order = 80)]
        public string Provincia
        {
            get { return this.provincia; }
            set
            {
                this.provincia = value;
                OnPropertyChanged("Provincia");
            }
        }

        [DataMember(Name = "Country", Order = 90)]
        public string Pais
        {
            get { return this.pais; }
            set
            {
                this.pais = value;
                OnPropertyChanged("Pais");
            }
        }


        #region Overriden methods

        public override bool Equals(object obj)
        {
            // Throws NullReferenceException when this object's address code is null.
            return obj is ProveedorDireccion && this.codProveedor.Equals(((ProveedorDireccion)obj).CodProveedor) && this.codDireccion.Equals(((ProveedorDireccion)obj).CodDireccion);
        }

        public override int GetHashCode()
        {
            return (codProveedor.ToString().GetHashCode() + codDireccion.GetHashCode());
        }

        #region Non-generated Code

        public ProveedorDireccion Clone()
        {
            return (ProveedorDireccion)base.GetClone();
        }


        /// <summary>
        /// Deep Copy
        /// </summary>
        /// <param name="objBO"></param>
        public override void Copy(BusinessObject objBO)
        {
            ProveedorDireccion from = (ProveedorDireccion)objBO;

            // The lookup-derived fields (alphanumeric postal code, city, province, country) are
            // not copied. Only persisted fields are, and through their setters, so differences
            // mark the object as modified.
            this.CodProveedor = from.CodProveedor;
            this.CodDireccion = from.CodDireccion;
            this.Descripcion = from.Descripcion;
            this.Direccion = from.Direccion;
            this.CodPostal = from.CodPostal;
        }

        /// <summary>
        /// Valida si el objeto se encuentra en un estado consistente, integro.
        /// </summary>
        public override bool IsValid()
        {
            CleanExternalErrors();

            return base.IsValid();
        }
        #endregion
        #endregion

        #endregion
    }
}
