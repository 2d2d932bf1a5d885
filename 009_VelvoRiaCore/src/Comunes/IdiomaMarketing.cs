/*
 * Holds one text value identified by the four fields Idioma, Perfil, Tipo and Secuencia, together
 * with a Proveedor and a Valor of up to 255 characters. Each setter assigns and reports Modified
 * to the BusinessObject base only when the value differs, and the four key setters also raise
 * IsKeyChanged. Equals and GetHashCode use exactly those four key fields, and Copy moves all six
 * values across through the setters so the changes are tracked. The nested enums give names for
 * configuration types, providers and field sequences; nothing in this class reads them.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.XPath;

#region Validaciones Automaticas
using EvilAttributes;
#endregion

namespace VelvoRia.Core.Comunes
{
    /// <summary>
    ///  Se define la estructura de IdiomaMarketing
    /// </summary>
    [DataContract(IsReference = true)] 
    public class IdiomaMarketing: BusinessObject
    {
        public enum TiposConfig
        {
            PlantillaMail,
            CampañaMail,
            CONFIG_GENERAL,
            ConfigGetResponse
        };

        /// <summary>
        /// Secuencia of each field of a CONFIG_GENERAL row; sequences start at 1.
        /// </summary>
        public enum EnumCamposLista
        {
            Ruta = 1
        };

        public enum TiposProveedores
        {
            GoogleMail,
            GetResponse
        };

        #region Declaración de variables
            private string _idioma;
            private int _perfil;       
            private string _tipo;
            private int _secuencia;
            private string _proveedor;
            private string _valor;
        #endregion

        #region Constructores

        /// <summary>
        /// All strings start empty and both integers at 0, so Equals and GetHashCode can call
        /// methods on _idioma and _tipo of a new object.
        /// </summary>
        public IdiomaMarketing()
        {
            _idioma = String.Empty;
            _perfil = 0;
            _tipo = String.Empty;
            _secuencia = 0;
            _proveedor = String.Empty;
            _valor = String.Empty;
        }

        /// <summary>
        /// Assigns the fields directly, so construction reports no Modified state and does not set
        /// IsKeyChanged.
        /// </summary>
        public IdiomaMarketing(string idioma, int perfil, string tipo, int secuencia, string proveedor, string valor)
        {
            _idioma = idioma;
            _perfil = perfil;
            _tipo = tipo;
            _secuencia = secuencia;
            _proveedor = proveedor;
            _valor = valor; 
        }


        #endregion

        #region Propiedades

        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [DataMember] public string Idioma
        {
            get { return this._idioma; }
            set
            {
                if (_idioma != value)
                {
                    _idioma = value;
                    IsKeyChanged = true;                   // cambia la clave
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Idioma");
                }
            }
        }

        /// <summary>
        /// Perfil is the second key field; it is compared with Equals, so setting it to the value
        /// it already holds does nothing.
        /// </summary>
        [DataMember] 
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        public int Perfil
        {
            get { return _perfil; }
            set
            {
                if (!_perfil.Equals(value))
                {
                    _perfil = value;
                    IsKeyChanged = true;                   // cambia la clave
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Perfil");
                }
            }
        }

        [DataMember] 
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string Tipo
        {
            get { return _tipo; }
            set
            {
                if (_tipo != value)
                {
                    _tipo = value;
                    IsKeyChanged = true;                   // cambia la clave
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Tipo");
                }
            }
        }
               
        /// <summary>
        /// Secuencia completes the four-part key; a new object starts it at 0.
        /// </summary>
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        public int Secuencia
        {
            get { return _secuencia; }
            set
            {
                if (!_secuencia.Equals(value))
                {
                    _secuencia = value;
                    IsKeyChanged = true;                   // cambia la clave
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Secuencia");
                }
            }
        }

        /// <summary>
        /// Proveedor is not part of the key and has no validation attribute, so changing it only
        /// marks the object Modified.
        /// </summary>
        [DataMember] 
        public string Proveedor
        {
            get { return _proveedor; }
            set
            {
                if (_proveedor != value)
                {
                    _proveedor = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Proveedor");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")] 
        public string Valor
        {
            get { return _valor; }
            set
            {
                if (_valor != value)
                {
                    _valor = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"Valor");
                }
            }
        }

        #endregion

        #region Metodos

        /// <summary>
        /// True only when the argument is an IdiomaMarketing and all four key fields match, with
        /// strings compared ordinally; Proveedor and Valor are ignored, so rows that differ only in
        /// value compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj is IdiomaMarketing) && 
                    _idioma.Equals(((IdiomaMarketing)obj).Idioma) &&
                    _perfil.Equals(((IdiomaMarketing)obj).Perfil) &&
                    _tipo.Equals(((IdiomaMarketing)obj).Tipo) &&
                    _secuencia.Equals(((IdiomaMarketing)obj).Secuencia))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Adds the string hashes of the four key fields, turning the integers into text first; the
        /// sum wraps on overflow in the default unchecked context. Equal keys give equal sums, but
        /// swapping values also collides: Idioma "A" with Tipo "B" and Idioma "B" with Tipo "A"
        /// hash alike while Equals tells them apart.
        /// </summary>
        public override int GetHashCode()
        {
            return this._idioma.GetHashCode() + this._perfil.ToString().GetHashCode() + this._tipo.GetHashCode() + this._secuencia.ToString().GetHashCode();
        }

        /// <summary>
        /// Returns the base GetClone result typed as IdiomaMarketing.
        /// </summary>
        public IdiomaMarketing Clone()
        {
            return (IdiomaMarketing)GetClone();
        }

        /// <summary>
        /// The cast throws InvalidCastException for other types; the four key fields are assigned
        /// first, each through its setter, so any difference among them sets IsKeyChanged.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            IdiomaMarketing objCopy = (IdiomaMarketing)objBO;

            Idioma = objCopy.Idioma;
            Perfil = objCopy.Perfil;
            Tipo = objCopy.Tipo;
            Secuencia = objCopy.Secuencia;
            Proveedor = objCopy.Proveedor;
            Valor = objCopy.Valor;
         }



        #endregion

    }
}
