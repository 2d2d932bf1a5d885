/*
 * Holds one flat, data-contract-serialized set of postal code, town, province and country data,
 * where Tipo selects which single piece ToString returns. Every property is a plain field accessor
 * with no change tracking. The constructor starts both ids at -1 and every string at empty.
 * NomCodProvincia and NomCodPais combine a name and its code for display only when both contain a
 * non-space character. Equality and hashing rest on CodigoPostalId alone, and Copy writes the
 * fields directly.
 */
namespace VelvoRia.Core.Comunes
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Entidad informativa con los datos de un Código Postal
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    public class CodigoPostalInfo : BusinessObject
    {
        /// <summary>
        /// The accepted values of Tipo. ToString returns a different piece of data for each one and
        /// empty text for any other value.
        /// </summary>
        public const string TIPO_CPOSTAL = "CodigoPostal";
        public const string TIPO_POBLACION = "Poblacion";
        public const string TIPO_PROVINCIA = "Provincia";
        public const string TIPO_PAIS = "Pais";

        /// <summary>
        /// tipo selects the ToString output. Direccion has no DataMember attribute, so the data
        /// contract serializer does not carry it, and neither does it carry NomCodProvincia or
        /// NomCodPais.
        /// </summary>
        private string tipo;
        private long codigoPostalId;
        private string codigoPostal;
        private string poblacion;
        private long codProvinciaId;
        private string codProvincia;
        private string nomProvincia;
        private string codPais;
        private string nomPais;
        private bool isNew;
        private string direccion;


        /// <summary>
        /// Constructor
        /// </summary>
        public CodigoPostalInfo()
        {
            this.tipo = string.Empty;
            // Both ids start at -1, so any two freshly built instances compare equal until
            // CodigoPostalId is set.
            this.codigoPostalId = -1;
            this.codigoPostal = string.Empty;
            this.poblacion = string.Empty;
            this.codProvinciaId = -1;
            this.codProvincia = string.Empty;
            this.nomProvincia = string.Empty;
            this.codPais = string.Empty;
            this.nomPais = string.Empty;
            this.isNew = false;
            this.direccion = string.Empty;
        }


        #region Propiedades Públicas

        /// <summary>
        /// Tipo
        /// </summary>
        [DataMember]
        public string Tipo
        {
            set
            {
                this.tipo = value;
            }
            get
            {
                return this.tipo;
            }
        }

        /// <summary>
        /// CodigoPostalId
        /// </summary>
        [DataMember]
        public long CodigoPostalId
        {
            set
            {
                this.codigoPostalId = value;
            }
            get
            {
                return this.codigoPostalId;
            }
        }

        /// <summary>
        /// Código postal
        /// </summary>
        [DataMember]
        public string CodigoPostal
        {
            set
            {
                this.codigoPostal = value;
            }
            get
            {
                return this.codigoPostal;
            }
        }

        /// <summary>
        /// Población
        /// </summary>
        [DataMember]
        public string Poblacion
        {
            set
            {
                this.poblacion = value;
            }
            get
            {
                return this.poblacion;
            }
        }

        /// <summary>
        /// CodProvinciaId
        /// </summary>
        [DataMember]
        public long CodProvinciaId
        {
            set
            {
                this.codProvinciaId = value;
            }
            get
            {
                return this.codProvinciaId;
            }
        }


        /// <summary>
        /// Código de la provincia
        /// </summary>
        [DataMember]
        public string CodProvincia
        {
            set
            {
                this.codProvincia = value;
            }
            get
            {
                return this.codProvincia;
            }
        }

        /// <summary>
        /// Provincia
        /// </summary>
        [DataMember]
        public string NomProvincia
        {
            set
            {
                this.nomProvincia = value;
            }
            get
            {
                return this.nomProvincia;
            }
        }

        /// <summary>
        /// Nombre Provincia + código de provincia
        /// </summary>
        public string NomCodProvincia
        {
            get
            {
                // Removing spaces before the empty check makes a value made only of spaces count
                // as blank. A name and a code give "Madrid [M]". A name with a blank code gives
                // just "Madrid". A blank name gives empty text even when a code is present.
                if (!string.IsNullOrEmpty(this.nomProvincia) && !this.nomProvincia.Replace(" ", "").Equals(string.Empty) &&
                    !string.IsNullOrEmpty(this.codProvincia) && !this.codProvincia.Replace(" ", "").Equals(string.Empty))
                {
                    return this.nomProvincia + " [" + this.codProvincia + "]";
                }
                else if (!string.IsNullOrEmpty(this.nomProvincia) && !this.nomProvincia.Replace(" ", "").Equals(string.Empty))
                {
                    return this.nomProvincia;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Código del país
        /// </summary>
        [DataMember]
        public string CodPais
        {
            set
            {
                this.codPais = value;
            }
            get
            {
                return this.codPais;
            }
        }

        /// <summary>
        /// País
        /// </summary>
        [DataMember]
        public string NomPais
        {
            set
            {
                this.nomPais = value;
            }
            get
            {
                return this.nomPais;
            }
        }


        /// <summary>
        /// Nombre País + código de país
        /// </summary>
        public string NomCodPais
        {
            get
            {
                // Follows the same three cases as NomCodProvincia for the country, so "España"
                // with "ES" gives "España [ES]" and "España" with a blank code gives "España".
                if (!string.IsNullOrEmpty(this.nomPais) && !this.nomPais.Replace(" ", "").Equals(string.Empty) &&
                    !string.IsNullOrEmpty(this.codPais) && !this.codPais.Replace(" ", "").Equals(string.Empty))
                {
                    return this.nomPais + " [" + this.codPais + "]";
                }
                else if (!string.IsNullOrEmpty(this.nomPais) && !this.nomPais.Replace(" ", "").Equals(string.Empty))
                {
                    return this.nomPais;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// IsNew
        /// </summary>
        [DataMember]
        public bool IsNew
        {
            set
            {
                this.isNew = value;
            }
            get
            {
                return this.isNew;
            }
        }


        /// <summary>
        /// Dirección (opcional)
        /// </summary>
        public string Direccion
        {
            set
            {
                this.direccion = value;
            }
            get
            {
                return this.direccion;
            }
        }

        #endregion

        #region Métodos Públicos


        /// <summary>
        /// Sobrecarga del Equals
        /// </summary>
        /// <param name="obj">Objeto</param>
        /// <returns>True: son el mismo objeto, False: son diferentes.</returns>
        public override bool Equals(object obj)
        {
            // Only CodigoPostalId is compared. Two instances with different Tipo or different text
            // but the same id are therefore equal.
            return (
                    obj is CodigoPostalInfo &&
                    this.codigoPostalId.Equals(((CodigoPostalInfo)obj).CodigoPostalId) 
                    );
        }

        /// <summary>
        /// Sobrecarga del GetHashCode
        /// </summary>
        public override int GetHashCode()
        {
            // The hash uses only CodigoPostalId, the same field that Equals compares.
            return this.codigoPostalId.GetHashCode();
        }


        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Instancia de código postal copia</returns>
        public CodigoPostalInfo Clone()
        {
            // Casts the inherited GetClone result. The cast throws if the result is not a
            // CodigoPostalInfo.
            return (CodigoPostalInfo)this.GetClone();
        }


        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="objBO">Instancia del BO del que se copian los valores</param>
        public override void Copy(BusinessObject objBO)
        {
            // Throws InvalidCastException for another type. IsNew and Direccion
            // are not copied.
            CodigoPostalInfo o_CPostal = (CodigoPostalInfo)objBO;

            // Fields are written directly, so no property logic runs during the copy.
            this.tipo = o_CPostal.Tipo;
            this.codigoPostalId = o_CPostal.CodigoPostalId;
            this.codigoPostal = o_CPostal.CodigoPostal;
            this.poblacion = o_CPostal.Poblacion;
            this.codProvinciaId = o_CPostal.CodProvinciaId;
            this.codProvincia = o_CPostal.CodProvincia;
            this.nomProvincia = o_CPostal.NomProvincia;
            this.codPais = o_CPostal.CodPais;
            this.nomPais = o_CPostal.NomPais;
            

        }


        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Cadena en función del tipo</returns>
        public override string ToString()
        {
            string val = string.Empty;

            // A null tipo matches no case and, like an unknown value, returns empty text. For
            // TIPO_PROVINCIA the formatted NomCodProvincia is returned, so a province "Lugo" with
            // code "LU" prints "Lugo [LU]".
            switch (this.tipo)
            {
                case CodigoPostalInfo.TIPO_CPOSTAL:
                    val = this.codigoPostal;
                    break;
                case CodigoPostalInfo.TIPO_POBLACION:
                    val = this.poblacion;
                    break;
                case CodigoPostalInfo.TIPO_PROVINCIA:
                    val = this.NomCodProvincia;
                    break;
                case CodigoPostalInfo.TIPO_PAIS:
                    val = this.NomCodPais;
                    break;
            }
            
            return val;

        }

        #endregion
    }
}
