/*
 * Adds one row to FecEntRp with the promotion code, the given date and a fixed reason, and returns
 * ExecuteNonQuery's result.
 */
using System;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{

    public class FecEntRp
    {
        #region Métodos

        /// <summary>
        /// Alta en la tabla FECENTRP
        /// </summary>
        public static Int64 Insert(String sCodigoPromocion, DateTime dFecha, BBDD objBBDD)
        {
            // Every row inserted here gets this same reason text, whatever the caller passes.
            String sMotivo = "Inicio de la Promoción";

            String sInstruccion = "INSERT INTO FecEntRp (PromCod, FecEnt, FecMot) VALUES ("
                                  + objBBDD.SQL.TratarCadena(sCodigoPromocion) + ","
                                  + objBBDD.SQL.TratarFecha(dFecha) + "," + objBBDD.SQL.TratarCadena(sMotivo) + ")";

            return objBBDD.ExecuteNonQuery(sInstruccion);
        }

        #endregion Métodos
    }
}
