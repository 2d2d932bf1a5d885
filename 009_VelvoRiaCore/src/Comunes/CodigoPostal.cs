/*
 * Represents a postal code record identified by a numeric Id, the postal code text and a numeric
 * province, with town, region and the Automatico flag. It also carries province and country codes
 * and names as text for display. Each persisted setter stores a value and calls
 * ChangePersistenceState with the property name only when the new value differs from the old one;
 * the CodPos and Provincia setters also set IsKeyChanged. Equals and GetHashCode both use Id,
 * postal code and province. The aggregated province and country properties have no change tracking
 * at all.
 */
namespace VelvoRia.Core.Comunes
{
    using System;
    using System.Runtime.Serialization;
    using EvilAttributes;

    /// <summary>
    /// Entidad Código Postal
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    public class CodigoPostal : BusinessObject
    {
        /// <summary>
        /// ID
        /// </summary>
        private long id;

        /// <summary>
        /// Código postal
        /// </summary>
        private string codigoPostal;

        /// <summary>
        /// Población
        /// </summary>
        private string poblacion;

        /// <summary>
        /// Provincia
        /// </summary>
        private long provincia;

        /// <summary>
        /// Region
        /// </summary>
        private string region;

        /// <summary>
        /// Automatico
        /// </summary>
        private bool automatico;

        /// <summary>
        /// Province and country codes and names kept as display text. Neither constructor assigns
        /// them, so they stay null until set. Their setters store the value without marking the
        /// object modified.
        /// </summary>
        private string codProvincia;
        private string nomProvincia;
        private string codPais;
        private string nomPais;


        /// <summary>
        /// Constructor
        /// </summary>
        public CodigoPostal()
        {
            // Gives zero numeric keys and empty strings, so the string fields read by Equals,
            // GetHashCode and getDescripcionCompleta are not null on a fresh instance.
            this.id = 0;
            this.codigoPostal = string.Empty;
            this.poblacion = string.Empty;
            this.provincia = 0;
            this.region = string.Empty;
            this.automatico = false;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="poblacion">Población</param>
        /// <param name="provincia">Provincia</param>
        /// <param name="region">Región</param>
        /// <param name="codigoPostal">Código postal</param>
        /// <param name="automatico">Automático</param>
        public CodigoPostal(long id, string poblacion, long provincia, string region, string codigoPostal, bool automatico)
        {
            // Assigns the fields directly instead of going through the setters, so building an
            // instance this way neither reports a persistence-state change nor sets IsKeyChanged.
            // The string arguments are stored exactly as given, including null.
            this.id = id;
            this.poblacion = poblacion;
            this.provincia = provincia;
            this.region = region;
            this.codigoPostal = codigoPostal;
            this.automatico = automatico;
        }


        #region Propiedades Públicas


        /// <summary>
        /// Getter/Setter del ID
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [DataMember]
        public long Id
        {
            set
            {
                // Reassigning the same id leaves the persistence state untouched. Unlike CodPos
                // and Provincia, this setter does not set IsKeyChanged.
                if (this.id != value)
                {
                    this.id = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Id");
                }
            }
            get
            {
                return this.id;
            }
        }

        /// <summary>
        /// Getter/Setter del código postal
        /// </summary>
        [ValidateMaxLength(20, "El largo no puede superar 20 caracteres.")]
        [DataMember]
        [ValidateNotBlankString("El campo no puede quedar en blanco")]
        [ValidateRequired("Campo obligatorio.")]
        public string CodPos
        {
            set
            {
                if (this.codigoPostal != value)
                {
                    this.codigoPostal = value;
                    // The postal code text counts as key data, so a real change sets IsKeyChanged
                    // before the Modified state is reported.
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodPos");
                }
            }
            get
            {
                return this.codigoPostal;
            }
        }

        /// <summary>
        /// Getter/Setter de la población
        /// </summary>
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        [DataMember]
        [ValidateRequired("Campo Requerido")]
        [ValidateNotBlankString("El Nombre no puede quedar en blanco")]
        public string Poblacion
        {
            set
            {
                if (this.poblacion != value)
                {
                    this.poblacion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Poblacion");
                }
            }
            get
            {
                return this.poblacion;
            }
        }

        /// <summary>
        /// Getter/Setter de la provincia
        /// </summary>
        [DataMember]
        [ValidateRequired("Campo Requerido")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [ValidatePositiveNumber("El campo no puede ser 0.")]
        public long Provincia
        {
            set
            {
                if (this.provincia != value)
                {
                    this.provincia = value;
                    // The province number is also treated as key data, so changing it sets
                    // IsKeyChanged in the same way as CodPos.
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Provincia");
                }
            }
            get
            {
                return this.provincia;
            }
        }

        /// <summary>
        /// Getter/Setter de la región
        /// </summary>
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        [DataMember]
        public string Region
        {
            set
            {
                if (this.region != value)
                {
                    this.region = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Region");
                }
            }
            get
            {
                return this.region;
            }
        }

        /// <summary>
        /// Getter/Setter de automatico
        /// </summary>
        [DataMember]
        public bool Automatico
        {
            set
            {
                if (this.automatico != value)
                {
                    this.automatico = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Automatico");
                }
            }
            get
            {
                return this.automatico;
            }
        }

        #endregion

        #region Métodos Públicos


        /// <summary>
        /// Sobrecarga del Equals
        /// <remarks>
        /// Dos códigos postales son iguales si su Id, código postal y provincia coinciden.
        /// </remarks>
        /// </summary>
        /// <param name="obj">Objeto</param>
        /// <returns>True: son el mismo objeto, False: son diferentes.</returns>
        public override bool Equals(object obj)
        {
            // Matches only another CodigoPostal whose Id, postal code text and province number are
            // all equal. Town, region, Automatico and the aggregated name fields are ignored. A
            // null or other-typed obj fails the is test and returns false.
            return (
                    obj is CodigoPostal &&
                    (((this.Id == ((CodigoPostal)obj).Id) &&
                    (this.codigoPostal.Equals(((CodigoPostal)obj).CodPos)) &&
                    (this.provincia.Equals(((CodigoPostal)obj).Provincia))))
                    );
            
        }

        /// <summary>
        /// Sobrecarga del GetHashCode
        /// </summary>
        public override int GetHashCode()
        {
            // Builds one string from the Id cast to int, the postal code and the province number,
            // runs it through getSHA1 and returns that result's hash code. With Id 12, postal code
            // "28001" and province 28, the input string is "122800128". It reads the same three
            // fields as Equals, so objects that are equal get equal hashes.
            return getSHA1(((int)this.Id).ToString() + this.codigoPostal + this.provincia).GetHashCode();
        }


        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Instancia de Código postal copia</returns>
        public CodigoPostal Clone()
        {
            // Casts the inherited GetClone result to this type. The cast throws if GetClone
            // returns any other type.
            return (CodigoPostal)this.GetClone();
        }

        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="objBO">Instancia del BO del que se copian los valores</param>
        public override void Copy(BusinessObject objBO)
        {
            CodigoPostal o_CPostal = (CodigoPostal)objBO;
            // Id, CodPos, Poblacion, Provincia and Region go through their setters and mark the
            // object modified. Automatico and the aggregated province and country fields are not
            // copied.
            this.Id = o_CPostal.Id;
            this.Poblacion = o_CPostal.Poblacion;
            this.Provincia = o_CPostal.Provincia;
            this.Region = o_CPostal.Region;
            this.CodPos = o_CPostal.CodPos;

        }

        /// <summary>
        /// getDescripcionCompleta
        /// </summary>
        /// <returns>Descripción completa</returns>
        public string getDescripcionCompleta()
        {
            // The town is added with no separator and every later piece gets a leading ", ", so an
            // empty town leaves the text starting with ", ". The region check needs region to be
            // non-null, which holds after the parameterless constructor.
            string description = string.Empty;
            if (!this.poblacion.Equals(string.Empty))
            {
                description = description + this.poblacion;
            }
            if (!this.provincia.Equals(string.Empty))
            {
                description = description + ", " + this.provincia;
            }
            if (!this.region.Equals(string.Empty))
            {
                description = description + ", " + this.region;
            }
            if (!this.id.Equals(string.Empty))
            {
                description = description + ", " + this.id;
            }
            return description;
        }


        #endregion

        #region Propiedades agregadas

        /// <summary>
        /// These aggregated properties are serialized with the rest, but Equals, GetHashCode, Copy
        /// and persistence tracking do not use them.
        /// </summary>
        [DataMember]
        public string CodProvincia
        {
            set
            {
                codProvincia = value;
            }
            get
            {
                return codProvincia;
            }
        }

        [DataMember]
        public string NomProvincia
        {
            set
            {
                nomProvincia = value;
            }
            get
            {
                return nomProvincia;
            }
        }

        [DataMember]
        public string NomCodProvincia
        {
            // Always formats the name and then the code in brackets: "Madrid" and "M" give "Madrid
            // [M]". Null parts concatenate as empty text, so with both unset the result is " []".
            // The empty setter ignores any value assigned to it, including a value read back
            // during deserialization.
            get { return nomProvincia + " [" + codProvincia + "]"; }
            set { }
        }

        [DataMember]
        public string CodPais
        {
            set
            {
                codPais = value;
            }
            get
            {
                return codPais;
            }
        }

        [DataMember]
        public string NomPais
        {
            set
            {
                nomPais = value;
            }
            get
            {
                return nomPais;
            }
        }
        [DataMember]
        public string NomCodPais
        {
            // Same format as NomCodProvincia, built from the country name and code.
            get { return nomPais + " [" + codPais + "]"; }
            set { }
        }

        #endregion
    }
}
