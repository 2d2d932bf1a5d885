/*
 * Creates the NET14ORIGENCONTACTO lookup table, with a CODIGO of up to 20 characters as primary
 * key and an optional DESCRIPCION of up to 60. Construir runs the statement on the given BBDD.
 * Running it again fails because the table already exists, and that failure is logged and
 * rethrown.
 */
using Zalvovex.BasesDatos;
using BrariTor;
using System;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Resumen descriptivo de Net14OrigenContacto.
    /// </summary>
    public class Net14OrigenContacto
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                string[] vQuery = new string[]	{
                    "CREATE TABLE NET14ORIGENCONTACTO " +
                    "( CODIGO VARCHAR2(20) NOT NULL, " +
                    "DESCRIPCION VARCHAR2(60), " +
                    "CONSTRAINT PK_NET14ORIGENCONTACTO PRIMARY KEY (CODIGO) " +
                    ")" };
                foreach (string sQuery in vQuery)
                {
                    objBBDD.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla NET14ORIGENCONTACTO");
                throw ex;
            }
        }
    }
}
