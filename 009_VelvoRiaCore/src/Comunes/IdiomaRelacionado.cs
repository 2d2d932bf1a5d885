/*
 * Links a source language code, with its name, to a related language code as a serialisable
 * business object. Setters report a Modified state to the BusinessObject base only when the value
 * changes, and only IdiomaOrigen raises IsKeyChanged. Equals and GetHashCode look at IdiomaOrigen
 * alone, and Copy moves the three values through the setters so they are tracked.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Linq;
using System.Xml.XPath;

#region Validaciones Automaticas
using EvilAttributes;
#endregion

namespace VelvoRia.Core.Comunes
{
    /// <summary>
    ///  Se define la estructura de Idioma X Idioma
    /// </summary>
    [DataContract(IsReference = true)] 
    public class IdiomaRelacionado : BusinessObject
    {

        #region Declaración de variables

        private string _idiomaOrigen;
        private string _idiomaOrigenNombre;
        private string _idiomaRelacionado;
               
        #endregion

        #region Constructores

        /// <summary>
        /// Empty strings keep _idiomaOrigen non-null for Equals and GetHashCode.
        /// </summary>
        public IdiomaRelacionado()
        {
            _idiomaOrigen = String.Empty;
            _idiomaOrigenNombre = String.Empty;
            _idiomaRelacionado = String.Empty;
        }

        /// <summary>
        /// Direct field assignment, so construction reports nothing to change tracking.
        /// </summary>
        public IdiomaRelacionado(string idiomaOrigen, string idiomaOrigenNombre, string idiomaRelacionado)
        {
            _idiomaOrigen = idiomaOrigen;
            _idiomaOrigenNombre = idiomaOrigenNombre;
            _idiomaRelacionado = idiomaRelacionado;
        }

        #endregion
                
        #region Propiedades

        [ValidateRequired("Campo obligatorio.")] 
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [DataMember]
        public string IdiomaOrigen
        {
            get { return _idiomaOrigen; }
            set
            {
                if (_idiomaOrigen != value)
                {
                    _idiomaOrigen = value;

                    IsKeyChanged = true;                   // cambia la clave
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdiomaOrigen");
                }
            }
        }

        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        [DataMember]
        public string IdiomaOrigenNombre
        {
            get { return _idiomaOrigenNombre; }
            set
            {
                if (_idiomaOrigenNombre != value)
                {
                    _idiomaOrigenNombre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdiomaOrigenNombre");
                }
            }
        }

        /// <summary>
        /// The related code is not part of the key: changing it marks the object Modified but
        /// leaves IsKeyChanged alone, and the change is reported under the name "IdiomaRelacionado"
        /// rather than the property name.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [DataMember]
        public string IdiomaRelacionadoCod
        {
            get { return _idiomaRelacionado; }
            set
            {
                if (_idiomaRelacionado != value)
                {
                    _idiomaRelacionado = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdiomaRelacionado");
                }
            }
        }

        #endregion
         
        #region Metodos

        /// <summary>
        /// Compares IdiomaOrigen only, ordinally; two objects with the same origin but different
        /// related codes are equal, so a hash set keeps just one of them.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj is IdiomaRelacionado) && _idiomaOrigen.Equals(((IdiomaRelacionado)obj).IdiomaOrigen))
                return true;
            else
                return false;
        }
        public override int GetHashCode()
        {
            return this._idiomaOrigen.GetHashCode();
        }

        public IdiomaRelacionado Clone()
        {
            return (IdiomaRelacionado)GetClone();
        }

        /// <summary>
        /// Casts to IdiomaRelacionado, then copies the key first and the name and related code
        /// after it, each through its setter.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            IdiomaRelacionado objCopy = (IdiomaRelacionado)objBO;

            IdiomaOrigen = objCopy.IdiomaOrigen;
            IdiomaOrigenNombre = objCopy.IdiomaOrigenNombre;
            IdiomaRelacionadoCod = objCopy.IdiomaRelacionadoCod;
        }

        #endregion

    }
}
