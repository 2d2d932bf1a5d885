/*
 * Holds one customer delivery address as a business object, identified by customer code plus
 * address code and serialized under the ClientLocations contract. Persistent properties report
 * real changes to the base class through ChangePersistenceState. The two key properties also set
 * IsKeyChanged. Display-only derived properties just store values, and the four location
 * properties raise property-changed notifications. Equals and GetHashCode rely on the same two key
 * fields. Copy goes through the setters, so copying into an existing object marks it modified
 * field by field.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using EvilAttributes;


namespace VelvoRia.Core.Terceros
{
    /// <summary>
    /// IsReference makes the serializer keep object identity when the same instance appears twice.
    /// Name and Namespace fix the contract name, so renaming the class leaves the serialized form
    /// unchanged.
    /// </summary>
    [DataContract(IsReference = true, Name = "ClientLocations", Namespace = "Core")]
    public class ClienteDireccionEntrega : BusinessObject
    {
        /// <summary>
        /// Paired codes and labels for the two office kinds; the secondary code is a single space,
        /// not an empty string.
        /// </summary>
        public const string DELEGACION_PRINCIPAL = "D";
        public const string DELEGACION_PRINCIPAL_DESC = "Principal";
        public const string DELEGACION_SECUNDARIA = " ";
        public const string DELEGACION_SECUNDARIA_DESC = "Secundaria";

        /// <summary>
        /// Constructor
        /// </summary>
        public ClienteDireccionEntrega()
        {
            // Fields are set directly rather than through the properties, so a new object starts
            // without a modified state or a key-change flag.
            codigo = 0;
            codDireccion = string.Empty;
            descripcion = string.Empty;
            direccion = string.Empty;
            codPostal = 0;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ClienteDireccionEntrega(int codigo, string codDireccion, string descripcion, string direccion, long codPostal)
        {
            // Direct field assignment here too: building from stored values leaves persistence
            // state untouched, unlike later property sets.
            this.codigo = codigo;
            this.codDireccion = codDireccion;
            this.descripcion = descripcion;
            this.direccion = direccion;
            this.codPostal = codPostal;
        }

        #region Atributos persistentes
        private int codigo = 0;
        [DataMember(Name="ClientId",Order=10)]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int Codigo
        {
            get { return this.codigo; }
            set
            {
                // Only a real change counts: setting the same code again neither marks the object
                // modified nor flags the key.
                if (codigo != value)
                {
                    codigo = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }

        private string codDireccion = string.Empty;
        [DataMember(Name = "LocationId", Order = 20)]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CodDireccion
        {
            get { return this.codDireccion; }
            set
            {
                // Part of the identity compared by Equals, so a change flags the key as well as
                // marking the object modified.
                if (codDireccion != value)
                {
                    codDireccion = value;
                    IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodDireccion");
                }
            }
        }

        private string descripcion = string.Empty;
        [DataMember(Name = "Description", Order = 30)]
        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        public string Descripcion
        {
            get { return this.descripcion; }
            set
            {
                // Non-key field: a change marks the object modified but leaves IsKeyChanged as it
                // was.
                if (descripcion != value)
                {
                    descripcion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

        private string direccion = string.Empty;
        [DataMember(Name = "Address", Order = 40)]
        [ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        public string Direccion
        {
            get { return direccion; }
            set
            {
                if (direccion != value)
                {
                    direccion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Direccion");
                }
            }
        }

        private long codPostal = 0;
        [DataMember(Name = "PostalCodeId", Order = 50)]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long CodPostal
        {
            get { return codPostal; }
            set
            {
                if (codPostal != value)
                {
                    codPostal = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodPostal");
                }
            }
        }
        #endregion

        #region Atributos derivados
        /// <summary>
        /// Derived values carry no DataMember and never call ChangePersistenceState, so filling
        /// them in for display does not mark the record modified.
        /// </summary>
        private string descPoblacion = string.Empty;
        public string DescPoblacion
        {
            get { return this.descPoblacion; }
            set
            {
                if (descPoblacion != value)
                {
                    descPoblacion = value;
                }
            }
        }

        private string codigoPostal = string.Empty;
        public string CodigoPostal
        {
            get { return codigoPostal; }
            set
            {
                if (codigoPostal != value)
                {
                    codigoPostal = value;
                }
            }
        }
        #endregion

        public override bool Equals(object obj)
        {
            // Two entries are equal when customer code and address code match, whatever their
            // description or postal data; e.g. (12, "A1", "Main St") equals (12, "A1", "Other
            // St").
            return (obj is ClienteDireccionEntrega
                    && this.codigo.Equals(((ClienteDireccionEntrega)obj).Codigo)
                    && this.codDireccion.Equals(((ClienteDireccionEntrega)obj).CodDireccion));
        }
        
        public override int GetHashCode()
        {
            // The hash combines the same two fields Equals compares, so equal objects hash alike;
            // the customer code is hashed through its string form, e.g. 12 becomes "12".
            return (this.codigo.ToString().GetHashCode()
                    + this.codDireccion.GetHashCode());
        }

        public ClienteDireccionEntrega Clone()
        {
            return (ClienteDireccionEntrega)GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // Passing a BusinessObject of another type makes this cast throw InvalidCastException.
            ClienteDireccionEntrega clienteDirEntrega = (ClienteDireccionEntrega)objBO;
            // Copying through the setters marks each differing field modified and flags key
            // changes; only the five persistent fields are copied, not derived or location values.
            this.Codigo = clienteDirEntrega.Codigo;
            this.CodDireccion = clienteDirEntrega.CodDireccion;
            this.Descripcion = clienteDirEntrega.Descripcion;
            this.Direccion = clienteDirEntrega.Direccion;
            this.CodPostal = clienteDirEntrega.CodPostal;
        }

        public override bool IsValid()
        {
            // External errors are cleared first, then the base validation of the current values
            // decides the result.
            this.CleanExternalErrors();
            return base.IsValid();
        }

        private string cPostal;
        /// <summary>
        /// Serialized after the persistent members (orders 60 to 90) but outside persistence
        /// tracking: every set raises PropertyChanged, even for an equal value, and never marks the
        /// object modified.
        /// </summary>
        [DataMember(Name = "PostalCode", Order = 60)]
        public string CPostal
        {
            get { return cPostal; }
            set
            {
                cPostal = value;
                OnPropertyChanged("CPostal");
            }
        }

        private string poblacion;
        [DataMember(Name = "City", Order = 70)]
        public string Poblacion
        {
            get { return poblacion; }
            set
            {
                poblacion = value;
                OnPropertyChanged("Poblacion");
            }
        }

        private string provincia;
        [DataMember(Name = "State", Order = 80)]
        public string Provincia
        {
            get { return provincia; }
            set
            {
                provincia = value;
                OnPropertyChanged("Provincia");
            }
        }

        private string pais;
        [DataMember(Name = "Country", Order = 90)]
        public string Pais
        {
            get { return pais; }
            set
            {
                pais = value;
                OnPropertyChanged("Pais");
            }
        }
    }
}
