/*
 * Adds a status column to Admon2 and reads its rows by level code. The single-argument
 * IsNivel2EnBBDD matches AdCod2 alone. The other members match the pair AdCod1 and AdCod2, so they
 * find a row only under the given level-one code. Conditions come from TratarCadena and are joined
 * with a bare AND.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Summary description for Admon2.
    /// </summary>
    public class Admon2
    {
        /// <summary>
        /// Adds AdEst2 and fills it with 'A' for every existing row; the ALTER has to run before
        /// the UPDATE that uses the column.
        /// </summary>
        public static void Construir(BBDD objBBDD)
        {
			SQL objSQL = objBBDD.SQL;
            try
			{
	            foreach(string sSQL in  new string[] {
					"ALTER TABLE ADMON2 ADD AdEst2 CHAR(1)",
            		"UPDATE ADMON2 SET AdEst2 = 'A'" } )
            	{
					objBBDD.ExecuteNonQuery(sSQL);
				}
			}
			catch(Exception e)
			{
				Log.LogException(e, "Error al crear la tabla Admon2");
				throw e;
			}
        }


        /// <summary>
        /// Checks AdCod2 only, so a code recorded under any level-one code counts as present.
        /// </summary>
        public static bool IsNivel2EnBBDD(string sCodigoNivel2, BBDD objBBDD)
        {
            string sSQL = "SELECT COUNT(*) FROM Admon2 WHERE" + objBBDD.SQL.TratarCadena("AdCod2", sCodigoNivel2);

            if (objBBDD.ExecuteInt64(sSQL) > 0) return true; else return false;
        }
        
        public static bool IsNivel2EnBBDD(string sCodigoNivel1,string sCodigoNivel2, BBDD objBBDD)
        {
            string sSQL = "SELECT COUNT(*) FROM Admon2 WHERE" + objBBDD.SQL.TratarCadena("AdCod1", sCodigoNivel1)+ "AND" +objBBDD.SQL.TratarCadena("AdCod2", sCodigoNivel2);

            if (objBBDD.ExecuteInt64(sSQL) > 0) return true; else return false;
        }

        public static string Descripcion(string sCodigoNivel1,string sCodigoNivel2, BBDD objBBDD)
        {
            string sSQL = "SELECT AdDes2 FROM Admon2 WHERE" + objBBDD.SQL.TratarCadena("AdCod1", sCodigoNivel1) + "AND" + objBBDD.SQL.TratarCadena("AdCod2", sCodigoNivel2);

            return objBBDD.ExecuteString(sSQL);
        }

        /// <summary>
        /// Reads AdCli2 through ExecuteInt64 and returns it as a long.
        /// </summary>
        public static long CodigoCliente(string sCodigoNivel1, string sCodigoNivel2, BBDD objBBDD)
        {
            string sSQL = "SELECT AdCli2 FROM Admon2 WHERE" + objBBDD.SQL.TratarCadena("AdCod1", sCodigoNivel1) + "AND" + objBBDD.SQL.TratarCadena("AdCod2", sCodigoNivel2);

            return objBBDD.ExecuteInt64(sSQL);
        }
    } //Fin de la clase
}
