/*
 * Carries one row that compares a new account with a current account, each with its description,
 * plus a result code. The class derives from nothing and tracks no changes. Values are read and
 * written only through the get and set methods, and both constructors start the result code at
 * COD_RESULTADO_OK.
 */
using System.Runtime.Serialization;

namespace VelvoRia.Core.Contabilidad {
    /// <summary>
    /// clase para mostrar las filas del grid de revisión de relación de cuentas.
    /// </summary>
    [DataContract(IsReference = true)]
    public class RelacionCuentas{
        /// <summary>
        /// Both constructors assign this value, so a row reads as OK until setCodResultado replaces
        /// it.
        /// </summary>
        public const string COD_RESULTADO_OK = "OK"; //proceso concluído sin errores
        string cuentaNueva, cuentaNuevaDescr, cuentaActual, cuentaActualDescr, codResultado;

        public RelacionCuentas(){
            cuentaNueva = string.Empty;
            cuentaNuevaDescr = string.Empty;
            cuentaActual = string.Empty;
            cuentaActualDescr = string.Empty;
            codResultado = RelacionCuentas.COD_RESULTADO_OK;
        }

        /// <summary>
        /// Codes and descriptions are stored as given, null included; only the result code is fixed
        /// by the constructor.
        /// </summary>
        public RelacionCuentas(string cuentaNueva, string cuentaNuevaDescr, string cuentaActual, string cuentaActualDescr){
            this.cuentaNueva = cuentaNueva;
            this.cuentaNuevaDescr = cuentaNuevaDescr;
            this.cuentaActual = cuentaActual;
            this.cuentaActualDescr = cuentaActualDescr;
            this.codResultado = RelacionCuentas.COD_RESULTADO_OK;
        }

        #region GetMet
        public string getCuentaNueva(){
            return cuentaNueva;
        }
        public string getCuentaNuevaDescr(){
            return cuentaNuevaDescr;
        }
        public string getCuentaActual(){
            return cuentaActual;
        }
        public string getCuentaActualDescr(){
            return cuentaActualDescr;
        }
        public string getCodResultado(){
            return codResultado;
        }
        #endregion

        #region SetMet
        public void setCuentaNueva(string cuentaNueva){
            this.cuentaNueva = cuentaNueva;
        }
        public void setCuentaNuevaDescr(string cuentaNuevaDescr){
            this.cuentaNuevaDescr = cuentaNuevaDescr;
        }
        public void setCuentaActual(string cuentaActual){
            this.cuentaActual = cuentaActual;
        }
        public void setCuentaActualDescr(string cuentaActualDescr){
            this.cuentaActualDescr = cuentaActualDescr;
        }
        /// <summary>
        /// Any string is accepted, so a row can hold codes other than COD_RESULTADO_OK; nothing
        /// here checks the value.
        /// </summary>
        public void setCodResultado(string codResultado){
            this.codResultado = codResultado;
        }
        #endregion
    }
}
