/*
 * Pairs an origin and a destination currency code, with a one-character sign that defaults to "/",
 * as a serialisable business object keyed by that pair. The setters for the pair, Signo,
 * DescripcionMoneda, Simbolo and Unidades assign and report Modified to the BusinessObject base
 * only on a change. The two code setters also raise IsKeyChanged. MonedaOrigenDesc and
 * MonedaDestinoDesc are plain values with no tracking. Equals and GetHashCode use the pair, and
 * Copy moves only the pair and Signo.
 */
using System;
using System.Xml.XPath;

#region Validaciones Automaticas
using EvilAttributes;
#endregion

using System.Runtime.Serialization;

namespace VelvoRia.Core.Comunes
{
    [DataContract(IsReference = true)] 
    public class MonedaConfiguracion : BusinessObject
    {
        #region Declaración de variables

        string _monedaOrigen;
        string _monedaDestino;
        string _signo;
        /// <summary>
        /// These two are initialised at declaration, so they are empty after either constructor,
        /// while _unidades starts at 0 and the two Desc fields start as null.
        /// </summary>
        string _descripcionMoneda = string.Empty;
        string _simbolo = string.Empty;
        int _unidades;
        string _monedaOrigenDesc;
        string _monedaDestinoDesc;

        #endregion

        #region Constructores

        /// <summary>
        /// Only the pair and the sign are set here, and "/" is the sign a new object gets.
        /// </summary>
        public MonedaConfiguracion()
        {
            _monedaOrigen = string.Empty;
            _monedaDestino = string.Empty;
            _signo = "/";
        }

        /// <summary>
        /// Direct assignment, so no Modified state or key change is reported.
        /// </summary>
        public MonedaConfiguracion(string monedaOrigen, string monedaDestino, string signo)
        {
            _monedaOrigen = monedaOrigen;
            _monedaDestino = monedaDestino;
            _signo = signo;
        }
        #endregion

        #region Propiedades

        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [DataMember]
        public string MonedaOrigen
        {
            get { return _monedaOrigen; }
            set
            {
                if (_monedaOrigen != value)
                {
                    _monedaOrigen = value;

                    IsKeyChanged = true;                   // cambia la clave
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MonedaOrigen");
                }
            }
        }

        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [DataMember]
        public string MonedaDestino
        {
            get { return _monedaDestino; }
            set
            {
                if (_monedaDestino != value)
                {
                    _monedaDestino = value;

                    IsKeyChanged = true;                   // cambia la clave
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MonedaDestino");
                }
            }
        }

        /// <summary>
        /// The attribute limits the sign to one character, which fits the "/" default.
        /// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        [DataMember]
        public string Signo
        {
            get { return _signo; }
            set
            {
                if (_signo != value)
                {
                    _signo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Signo");
                }
            }
        }

        [DataMember] 
        public string DescripcionMoneda
        {
            get { return _descripcionMoneda; }
            set
            {
                if (_descripcionMoneda != value)
                {
                    _descripcionMoneda = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DescripcionMoneda");
                }
            }
        }

        [DataMember] 
        public string Simbolo
        {
            get { return _simbolo; }
            set
            {
                if (_simbolo != value)
                {
                    _simbolo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Simbolo");
                }
            }
        }

        [DataMember] 
        public int Unidades
        {
            get { return _unidades; }
            set
            {
                if (_unidades != value)
                {
                    _unidades = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Unidades");
                }
            }
        }

        /// <summary>
        /// Unlike the other properties, the two description properties assign without comparing and
        /// report nothing to change tracking.
        /// </summary>
        [DataMember]
        public string MonedaOrigenDesc
        {
            get { return _monedaOrigenDesc; }
            set { _monedaOrigenDesc = value; }
        }

        [DataMember]
        public string MonedaDestinoDesc
        {
            get { return _monedaDestinoDesc; }
            set { _monedaDestinoDesc = value; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Función que devuelve si el objeto actual es igual a otro.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Order matters: ("A","B") and ("B","A") are not equal, because each code is compared
            // ordinally with its counterpart.
            if ((obj is MonedaConfiguracion) && _monedaOrigen.Equals(((MonedaConfiguracion)obj).MonedaOrigen)
                && _monedaDestino.Equals(((MonedaConfiguracion)obj).MonedaDestino))
                return true;
            else
                return false;

        }

        /// <summary>
        /// Función que devuelve el código Hash del objeto.
        /// </summary>
        public override int GetHashCode()
        {
            // Adds the two code hashes, wrapping on overflow in the default unchecked context;
            // because addition ignores order, ("A","B") and ("B","A") get the same hash even
            // though Equals tells them apart.
            return this._monedaOrigen.GetHashCode() + this._monedaDestino.GetHashCode();
        }

        public MonedaConfiguracion Clone()
        {
            return (MonedaConfiguracion)GetClone();
        }

        /// <summary>
        /// Función que copia el objeto que se le pasa por parámetro.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            // Only MonedaOrigen, MonedaDestino and Signo are copied, through their setters;
            // DescripcionMoneda, Simbolo, Unidades and the two Desc values keep whatever this
            // object already had.
            MonedaConfiguracion objCopy = (MonedaConfiguracion)objBO;

            MonedaOrigen = objCopy.MonedaOrigen;
            MonedaDestino = objCopy.MonedaDestino;
            Signo = objCopy.Signo;
        }
        
        #endregion
    }
}
