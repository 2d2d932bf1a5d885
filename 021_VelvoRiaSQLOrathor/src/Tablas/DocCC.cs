/*
 * Widens DCCCTA to 20 characters and adds three new columns to DOCCC, then sets them to one space
 * in every existing row.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;
using BasesDatos = Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class DocCC
    {
        public static void Construir1(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;
            try
            {
                foreach (string sentencia in new string[]{
    "ALTER TABLE DOCCC MODIFY DCCCTA CHAR(20)",
    "ALTER TABLE DOCCC ADD DCCIBPA CHAR(2)",
    "ALTER TABLE DOCCC ADD DCCIBDC CHAR(2)",
    "ALTER TABLE DOCCC ADD DCCBIC CHAR(11)",
    "UPDATE DOCCC SET DCCIBPA = ' '",
    "UPDATE DOCCC SET DCCIBDC = ' '",
    "UPDATE DOCCC SET DCCBIC = ' '"
   	  })
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                BrariTor.Log.LogException(e, "Error al modificar la Tabla DOCCC");
                throw e;
            }
        }
    }
}
