/*
 * Schema step, visible only inside this assembly, that runs its CREATE TABLE statement on the
 * caller's transaction connection. Any failure is logged and then rethrown.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    internal class EmpGCue
    {
        public static void Construir ( BBDD objTransaccion )
        {
            SQL sql=objTransaccion.SQL;
            try
            {
                // The composite primary key allows one row per company for each single-character
                // group code EmGruCod.
                string[] sSQL= 	{					
                    "CREATE TABLE EMPGCCUE "
                    +"(EMIBCOD    CHAR(10) NOT null, EmGruCod   CHAR(1) NOT null, EmGruDsc   CHAR(30), EmGruTip   CHAR(1), "
                    +"CONSTRAINT PK_EMPGCUE PRIMARY KEY (EMIBCOD, EmGruCod))"
                                };

                foreach(string s in sSQL)
                {
                    objTransaccion.ExecuteNonQuery(s);
                }
            }
            catch(Exception objException)
            {
                Log.LogException(objException,"Error al crear la tabla EMPGCUE");
                throw(objException);
            }
        }
    }
}
