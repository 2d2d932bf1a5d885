using System;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Descripción breve de Fases.
    /// </summary>
    public class Fases
    {
        #region Métodos

        /// <summary>
        /// Obtengo la denominación de un código de fase
        /// </summary>
        /// <param name="sCodigoFase"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static String Denominacion(String sCodigoFase, BBDD objBBDD)
        {
            // Returns whatever ExecuteString gives when the code is missing, so callers cannot
            // tell an unknown code from one with an empty name.
            String sInstruccion = "SELECT FasDen FROM Fases WHERE FasCod = " + objBBDD.SQL.TratarCadena(sCodigoFase);

            return objBBDD.ExecuteString(sInstruccion);
        }

        /// <summary>
        /// Compruebo si existe un determinado código de fase
        /// </summary>
        /// <param name="sCodigoFase"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static Boolean Existe(String sCodigoFase, BBDD objBBDD)
        {
            // The SQL helper is expected to supply the leading space after WHERE.
            String sInstruccion = "SELECT COUNT(*) FROM Fases WHERE" + objBBDD.SQL.TratarCadena("FASCOD", sCodigoFase);

            if (objBBDD.ExecuteInt64(sInstruccion) > 0)
                return true;

            return false;
        }

        #endregion Métodos
    }
}
