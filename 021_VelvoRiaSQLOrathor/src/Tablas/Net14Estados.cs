/*
 * Creates the NET14ESTADOS table of numbered descriptions, keyed by CODIGOESTADO, in one
 * statement. A failure, such as the table already existing, is logged with a message and rethrown
 * to the caller.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Net14Estados
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL; //Objeto para Tratar los campos.
            objSQL = objBBDD.SQL;
            try
            {
                string[] sSQL;
                sSQL = new string[]
                {
                    "CREATE TABLE NET14ESTADOS " +
                       "( CODIGOESTADO NUMBER(15,0), DESCRIPCION " +
                       "VARCHAR2(100 BYTE), CONSTRAINT PKCODIGOESTADO PRIMARY KEY (CODIGOESTADO) ENABLE )"
                };
                foreach (string s in sSQL)
                    objBBDD.ExecuteNonQuery(s);
            }
            catch (Exception e)
            {
                Log.LogException(e, new string[] { "Error al crear la tabla NET14ESTADOS" });
                throw e;
            }
        }        
    }
}
