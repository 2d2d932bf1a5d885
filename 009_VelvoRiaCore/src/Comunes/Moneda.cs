/*
 * Holds a currency record as a serialisable business object keyed by Codigo. The record carries a
 * code, description, units, symbol, rate, decimals, quote interval, fraction text and an
 * inverse-rate flag. Setters assign and report Modified to the BusinessObject base only when the
 * value differs, and Codigo also raises IsKeyChanged. The inverse-rate flag is stored as the text
 * "S" or "N" and exposed both raw through CambiosInversos and as a bool through IsCambiosInversos.
 * NombreCompuesto is rebuilt from Descripcion and Codigo on every read, and Equals and GetHashCode
 * use Codigo alone.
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
    public class Moneda : BusinessObject
    {
        #region Declaración de variables

        String _Codigo;
        string _Descripcion;
        int _Unidades;
        string _Simbolo;
        Decimal _Cambio;
        string _CambioDiario;
        int _Decimales;
        int _IntervaloCotizacion;
        string _FraccionDecimal;
        string _CambiosInversos;
        /// <summary>
        /// Holds only the last text built by the NombreCompuesto getter or passed to its setter;
        /// the constructors never touch it, so it keeps this empty start until first read or set.
        /// </summary>
        private string _NombreCompuesto = String.Empty;

        #endregion

        #region Constructores

        /// <summary>
        /// Defaults are one unit, 2 decimals (inside the 0 to 3 range declared on Decimales), a
        /// quote interval of 365 (the top of its declared 1 to 365 range), a rate of 0 and inverse
        /// rates on as "S".
        /// </summary>
        public Moneda()
        {
            _Codigo = String.Empty;
            _Descripcion = String.Empty;
            _Unidades = 1;
            _Simbolo = String.Empty;
            _Cambio = 0;
            _CambioDiario = String.Empty;
            _Decimales = 2;
            _IntervaloCotizacion = 365;
            _FraccionDecimal = String.Empty;
            _CambiosInversos = "S";
        }

        /// <summary>
        /// Fields are assigned directly, so neither Modified nor IsKeyChanged is reported.
        /// </summary>
        public Moneda(string codigo, string descripcion, int unidades, string simbolo, Decimal cambio, string cambioDiario,
                       int decimales, int intervaloCotizacion, string fraccionDecimal, string cambiosInversos)
        {
            _Codigo = codigo;
            _Descripcion = descripcion;
            _Unidades = unidades;
            _Simbolo = simbolo;
            _Cambio = cambio;
            _CambioDiario = cambioDiario;
            _Decimales = decimales;
            _IntervaloCotizacion = intervaloCotizacion;
            _FraccionDecimal = fraccionDecimal;
            _CambiosInversos = cambiosInversos;
        }
        #endregion

        #region Propiedades

        /// <summary>
        /// Codigo is the key: a differing value also sets IsKeyChanged, while an equal value does
        /// nothing.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [DataMember]
        public String Codigo
        {
            get { return _Codigo; }
            set
            {
                if (_Codigo != value)
                {
                    _Codigo = value;
                    IsKeyChanged = true;                   // cambia la clave
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }

        [ValidateRequired("Campo Requerido")]
        [ValidateNotBlankString("La Descripcion no puede quedar en blanco")]
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        [DataMember]
        public string Descripcion
        {
            get { return _Descripcion; }
            set
            {
                if (_Descripcion != value)
                {
                    _Descripcion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }

        /// <summary>
        /// Unidades carries a minimum of 0 and a positive-number check, and a new object starts at
        /// 1.
        /// </summary>
        [ValidateMinValue(0, "Las Unidades asignadas están fuera del rango permitido")]
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        [ValidatePositiveNumber(true, "Unidades no pueden ser negativo")]
        [DataMember] 
        public int Unidades
        {
            get { return _Unidades; }
            set
            {
                if (_Unidades != value)
                {
                    _Unidades = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Unidades");
                }
            }
        }

        [ValidateRequired("Campo Requerido")]
        [ValidateNotBlankString("El Simbolo de Moneda no puede quedar en blanco")]
        [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        [DataMember]
        public string Simbolo
        {
            get { return _Simbolo; }
            set
            {
                if (_Simbolo != value)
                {
                    _Simbolo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Simbolo");
                }
            }
        }

        [ValidateMaxLength(7, "El largo no puede superar 7 dígitos.")]
        [DataMember]
        public Decimal Cambio
        {
            get { return _Cambio; }
            set
            {
                if (_Cambio != value)
                {
                    _Cambio = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Cambio");
                }
            }
        }

        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        [DataMember]
        public string CambioDiario
        {
            get { return _CambioDiario; }
            set
            {
                if (_CambioDiario != value)
                {
                    _CambioDiario = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CambioDiario");
                }
            }
        }

        /// <summary>
        /// The two value attributes bound the count of decimals to 0 through 3.
        /// </summary>
        [ValidateMinValue(0, "El número de decimales asignado está fuera del rango permitido (0 y 3)"),
        ValidateMaxValue(3, "El número de decimales asignado está fuera del rango permitido (0 y 3)")]
        [ValidateMaxLength(1, "El largo no puede superar 1 dígito.")]
        [DataMember]
        public int Decimales
        {
            get { return _Decimales; }
            set
            {
                if (_Decimales != value)
                {
                    _Decimales = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Decimales");
                }
            }
        }

        /// <summary>
        /// The value attributes bound the interval to 1 through 365.
        /// </summary>
        [ValidateMinValue(1, "El Intervalo de Cotizaciones asignado está fuera del rango permitido (1 y 365)"),
        ValidateMaxValue(365, "El Intervalo de Cotizaciones asignado está fuera del rango permitido (1 y 365)")]
        [ValidateMaxLength(3, "El largo no puede superar 2 dígitos.")]
        [DataMember]
        public int IntervaloCotizacion
        {
            get { return _IntervaloCotizacion; }
            set
            {
                if (_IntervaloCotizacion != value)
                {
                    _IntervaloCotizacion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IntervaloCotizacion");
                }
            }
        }

        [ValidateMaxLength(20, "El largo no puede superar 20 caracteres.")]
        [DataMember]
        public string FraccionDecimal
        {
            get { return _FraccionDecimal; }
            set
            {
                if (_FraccionDecimal != value)
                {
                    _FraccionDecimal = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FraccionDecimal");
                }
            }
        }

        /// <summary>
        /// Raw flag text; IsCambiosInversos reads and writes this same field, so both properties
        /// always show the same state.
        /// </summary>
        [DataMember]
        public string CambiosInversos
        {
            get { return _CambiosInversos; }
            set
            {
                if (_CambiosInversos != value)
                {
                    _CambiosInversos = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CambiosInversos");
                }
            }
        }

        /// <summary>
        /// Reads true only for exactly "S", so "N", empty or any other text reads false. The setter
        /// writes "S" or "N" straight to the field without comparing, so every assignment, even of
        /// the current value, reports Modified, named "IsCambiosInversos" rather than
        /// "CambiosInversos".
        /// </summary>
        [DataMember]
        public bool IsCambiosInversos
        {
            get { if (_CambiosInversos.Equals("S")) return true; else return false; }
            set { if (value == true) _CambiosInversos = "S"; else _CambiosInversos = "N"; 
            ChangePersistenceState(PersistenceStateEnum.Modified, "IsCambiosInversos"); }
        }

        /// <summary>
        /// The getter overwrites the stored text with Descripcion + " [" + Codigo + "]" on each
        /// read, so a value given to the setter is never returned; for example Descripcion "Dollar"
        /// and Codigo "USD" read as "Dollar [USD]". Setting it records no Modified state.
        /// </summary>
        [DataMember] 
        public String NombreCompuesto
        {
            get
            {
                _NombreCompuesto = Descripcion + " [" + Codigo + "]";
                return _NombreCompuesto;
                
            }
            set { _NombreCompuesto = value; }
        }

        #endregion

        #region Metodos

        /// <summary>
        /// True only for another Moneda whose Codigo matches ordinally; every other field, Cambio
        /// included, is ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool equal = (obj is Moneda);
            equal = equal && _Codigo.Equals(((Moneda)obj).Codigo);

            return equal;
        }

        /// <summary>
        /// Hashes the same single field that Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            return this._Codigo.GetHashCode();
        }

        public Moneda Clone()
        {
            return (Moneda)GetClone();
        }

        /// <summary>
        /// The cast throws InvalidCastException for other types; the ten stored values go through
        /// their setters so each difference is tracked. NombreCompuesto needs no copy because its
        /// getter rebuilds it from the copied Descripcion and Codigo, and IsCambiosInversos follows
        /// from CambiosInversos.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            Moneda objCopy = (Moneda)objBO;

            Codigo = objCopy.Codigo;
            Descripcion = objCopy.Descripcion;
            Unidades = objCopy.Unidades;
            Simbolo = objCopy.Simbolo;
            Cambio = objCopy.Cambio;
            CambioDiario = objCopy.CambioDiario;
            Decimales = objCopy.Decimales;
            IntervaloCotizacion = objCopy.IntervaloCotizacion;
            FraccionDecimal = objCopy.FraccionDecimal;
            CambiosInversos = objCopy.CambiosInversos;
        }

        #endregion
    }
}
