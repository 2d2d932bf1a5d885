/*
 * Creates the PromRaz table, keyed by promotion code plus a one-character PromRaz value. Its
 * foreign key requires every PromCod to exist in Promocio, and any failure is logged and then
 * rethrown to the caller.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    internal class PromRaz
    {
        public static void Construir(BBDD objTransaccion)
        {
            SQL objSQL = objTransaccion.SQL;

            try
            {
                // Promocio must already exist for the foreign key to be created, and a second run
                // fails because the table is already there.
                string[] aSentencias = { "CREATE TABLE PromRaz (PromCod    CHAR(4), " +
		                            "PromRaz    CHAR(1), " +
		                            "PromRazCod NUMBER(4), " +
		                            "CONSTRAINT PK_PromRaz PRIMARY KEY (PromCod,PromRaz), " +
		                            "CONSTRAINT FK_PromRaz_Promocio FOREIGN KEY (PromCod) REFERENCES Promocio (PromCod))" };

                foreach (string sTransaccion in aSentencias)
                {
                    objTransaccion.ExecuteNonQuery(sTransaccion);
                }

            }
            catch (Exception excep)
            {
                Log.LogException(excep, "Error al crear la tabla PROMRAZ");
                throw (excep);
            }
        }
    }
}
