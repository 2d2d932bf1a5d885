/*
 * Removes every row tied to one database code from nine tables, one DELETE per table filtered on
 * MaeUniBDat, all run through the caller's BBDD object. Nothing commits or rolls back here, so
 * that stays the caller's job.
 */
using System;
using Zalvovex.BasesDatos;
using GarlaVan;
using BrariTor;

namespace VelvoRia.SQLOrathor.EstructuraLogica
{
    public class BasesDatos
    {
        /*-----------------------------------------------------------------------
          Destruye una base de datos
        -----------------------------------------------------------------------*/
        public static void DestruirBDD(string sCodBDD, BBDD objTransaccion)
        {
            // Codes longer than 15 characters throw before any DELETE runs, so nothing is removed.
            // For example, a 16-character code fails while a 15-character one proceeds.
            if (sCodBDD.Length > 15)
            {
                throw new Exception("Longitud del código de BD demasiado larga");
            }

           // The tables are cleared in a fixed order. If one statement throws, the later ones
           // never run, and the earlier deletions stand unless the caller's transaction undoes
           // them.
           string sSQL = "DELETE FROM MDESCOM WHERE MaeUniBDat = " + objTransaccion.SQL.TratarCadena(sCodBDD);
            objTransaccion.ExecuteNonQuery(sSQL);

            sSQL = "DELETE FROM MDESDES WHERE MaeUniBDat = " + objTransaccion.SQL.TratarCadena(sCodBDD);
            objTransaccion.ExecuteNonQuery(sSQL);

            sSQL = "DELETE FROM MUNIDES WHERE MaeUniBDat = " + objTransaccion.SQL.TratarCadena(sCodBDD);
            objTransaccion.ExecuteNonQuery(sSQL);

            sSQL = "DELETE FROM MAESDESC WHERE MaeUniBDat = " + objTransaccion.SQL.TratarCadena(sCodBDD);
            objTransaccion.ExecuteNonQuery(sSQL);

            sSQL = "DELETE FROM MAUXILIA WHERE MaeUniBDat = " + objTransaccion.SQL.TratarCadena(sCodBDD);
            objTransaccion.ExecuteNonQuery(sSQL);

            sSQL = "DELETE FROM MDESAUXI WHERE MaeUniBDat = " + objTransaccion.SQL.TratarCadena(sCodBDD);
            objTransaccion.ExecuteNonQuery(sSQL);

            sSQL = "DELETE FROM MUNIAUX WHERE MaeUniBDat = " + objTransaccion.SQL.TratarCadena(sCodBDD);
            objTransaccion.ExecuteNonQuery(sSQL);

            sSQL = "DELETE FROM MUNITARI WHERE MaeUniBDat = " + objTransaccion.SQL.TratarCadena(sCodBDD);
            objTransaccion.ExecuteNonQuery(sSQL);

            // MDESUNI is cleared last.
            sSQL = "DELETE FROM MDESUNI WHERE MaeUniBDat = " + objTransaccion.SQL.TratarCadena(sCodBDD);
            objTransaccion.ExecuteNonQuery(sSQL);
        }
    }
}
