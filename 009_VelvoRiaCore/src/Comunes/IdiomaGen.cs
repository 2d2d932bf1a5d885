/*
 * Holds one language record as a serialisable business object whose identity is the Idioma code.
 * The record carries a code, name, description, date format, decimal and thousands separators and
 * an active flag. Each setter compares with the stored value and, only when it differs, assigns it
 * and reports the property name as Modified to the BusinessObject base; the Idioma setter also
 * raises IsKeyChanged. Equals and GetHashCode both use only the code, so two records with the same
 * code but different names count as one. Copy pulls every field from another instance through
 * these setters, so the copy is change-tracked.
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
    ///  Se define la estructura de Idioma General
    /// </summary>
    [DataContract(IsReference = true)] 
    public class IdiomaGen : BusinessObject
    {

        #region Declaración de variables

        private string _idioma;
        private string _nombre;
        private string _descripcion;
        private string _formatoFecha;
        private string _puntoDecimal;
        private string _puntoMillar;
        private Boolean _idiomaActivo;
        
        #endregion

        #region Constructores

        /// <summary>
        /// Starts every string as empty and the flag as false, so _idioma is non-null when Equals
        /// or GetHashCode call methods on a freshly built object.
        /// </summary>
        public IdiomaGen()
        {
            _idioma = String.Empty;
            _nombre = String.Empty;
            _descripcion = String.Empty;
            _formatoFecha = String.Empty;
            _puntoDecimal = String.Empty;
            _puntoMillar = String.Empty;
            _idiomaActivo = false;
        }

        /// <summary>
        /// Assigns the fields directly and bypasses the setters, so building an object this way
        /// reports no Modified state and leaves IsKeyChanged untouched.
        /// </summary>
        public IdiomaGen(string idioma, string nombre, string descripcion, string formatoFecha, string puntoDecimal, string puntoMillar, Boolean idiomaActivo)
        {
            _idioma = idioma;
            _nombre = nombre;
            _descripcion = descripcion;
            _formatoFecha = formatoFecha;
            _puntoDecimal = puntoDecimal;
            _puntoMillar = puntoMillar;
            _idiomaActivo = idiomaActivo;
           
        }

        #endregion
                
        #region Propiedades

        /// <summary>
        /// The language code is the key: a differing value sets IsKeyChanged as well as marking the
        /// object Modified, while assigning the same value again does nothing.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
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

        [DataMember]
        [ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                if (_nombre != value)
                {
                    _nombre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
            }
        }

        [ValidateMaxLength(120, "El largo no puede superar 120 caracteres.")] 
        [DataMember] public string Descripcion
        {
            get { return _descripcion; }
            set
            {
                if (_descripcion != value)
                {
                    _descripcion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

        [ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        [DataMember]
        public string FormatoFecha
        {
            get { return _formatoFecha; }
            set
            {
                if (_formatoFecha != value)
                {
                    _formatoFecha = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"FormatoFecha");
                }
            }
        }

        /// <summary>
        /// The attribute limits the decimal separator to one character; the thousands separator
        /// below has the same one-character limit.
        /// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        [DataMember] 
        public string PuntoDecimal
        {
            get { return _puntoDecimal; }
            set
            {
                if (_puntoDecimal != value)
                {
                    _puntoDecimal = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"PuntoDecimal");
                }
            }
        }

        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        [DataMember] 
        public string PuntoMillar
        {
            get { return _puntoMillar; }
            set
            {
                if (_puntoMillar != value)
                {
                    _puntoMillar = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"PuntoMillar");
                }
            }
        }

        [DataMember] 
        public Boolean IdiomaActivo
        {
            get { return _idiomaActivo; }
            set
            {
                // Equals on the Boolean works like a != test, so a repeated assignment of the
                // current value reports nothing.
                if (!_idiomaActivo.Equals(value))
                {
                    _idiomaActivo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"IdiomaActivo");
                }
            }

        }

        #endregion
         
         #region Metodos

        /// <summary>
        /// Compares only the language code, using the ordinal, case-sensitive string Equals, so
        /// "EN" and "en" differ; any argument that is not an IdiomaGen, null included, gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj is IdiomaGen) && _idioma.Equals(((IdiomaGen)obj).Idioma))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Hashes the same single field that Equals compares, so equal objects get equal hashes as
        /// long as the code is not changed while the object sits in a hash-based collection.
        /// </summary>
        public override int GetHashCode()
        {
            return this._idioma.GetHashCode();
        }

        /// <summary>
        /// Returns the base GetClone result typed as IdiomaGen.
        /// </summary>
        public IdiomaGen Clone()
        {
            return (IdiomaGen)GetClone();
        }
     
        /// <summary>
        /// The cast throws InvalidCastException for any other BusinessObject type; assigning
        /// through the properties means only differing values are reported as Modified, and a
        /// different code also sets IsKeyChanged.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            IdiomaGen objCopy = (IdiomaGen)objBO;

            Idioma = objCopy.Idioma;
            Nombre = objCopy.Nombre;
            Descripcion = objCopy.Descripcion;
            FormatoFecha = objCopy.FormatoFecha;
            PuntoDecimal = objCopy.PuntoDecimal;
            PuntoMillar = objCopy.PuntoMillar;
            IdiomaActivo = objCopy.IdiomaActivo;
        }


        #endregion


    }
}
