/*
 * Adds a status column to Admon3 and looks up level-three rows. Apart from the one-argument
 * IsNivel3EnBBDD, which tests AdCod3 alone, each lookup filters on the full path AdCod1, AdCod2
 * and AdCod3, so a level-three code matches only together with its parent codes. Each query is a
 * SELECT built from TratarCadena fragments joined by AND and run once.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Summary description for Admon3.
    /// </summary>
    public class Admon3
    {
        /// <summary>
        /// Adds AdEst3, then marks all existing rows 'A'. Reversing the two statements would make
        /// the UPDATE refer to a column that does not exist yet.
        /// </summary>
        public static void Construir(BBDD objBBDD)
        {
			SQL objSQL = objBBDD.SQL;
            try
			{
	            foreach(string sSQL in  new string[] {
					"ALTER TABLE ADMON3 ADD AdEst3 CHAR(1)",
            		"UPDATE ADMON3 SET AdEst3 = 'A'" } )
            	{
					objBBDD.ExecuteNonQuery(sSQL);
				}
			}
			catch(Exception e)
			{
				Log.LogException(e, "Error al crear la tabla Admon3");
				throw e;
			}
        }

        /// <summary>
        /// Checks AdCod3 only, so it returns true if the code exists under any AdCod1 and AdCod2
        /// pair.
        /// </summary>
        public static  bool IsNivel3EnBBDD(string sCodigoNivel3, BBDD  objBBDD)
        {
            string sSQL = "SELECT COUNT(*) FROM Admon3 WHERE" + objBBDD.SQL.TratarCadena("AdCod3", sCodigoNivel3);

            if (objBBDD.ExecuteInt64(sSQL) > 0) return true; else return false;
        }

        public static  bool IsNivel3EnBBDD(string sCodigoNivel1, string sCodigoNivel2, string sCodigoNivel3, BBDD  objBBDD)
        {
            string sSQL = "SELECT COUNT(*) FROM Admon3 WHERE" + 
							objBBDD.SQL.TratarCadena("AdCod1", sCodigoNivel1) + "AND" + 
							objBBDD.SQL.TratarCadena("AdCod2", sCodigoNivel2)  + "AND" + 
							objBBDD.SQL.TratarCadena("AdCod3", sCodigoNivel3);

            if (objBBDD.ExecuteInt64(sSQL) > 0) return true; else return false;
        }

        public static  string Descripcion(string sCodigoNivel1, string sCodigoNivel2, string sCodigoNivel3, BBDD  objBBDD)
        {
	        string sSQL = "SELECT AdDes3 FROM Admon3 WHERE" + 
							objBBDD.SQL.TratarCadena("AdCod1", sCodigoNivel1) + "AND" + 
							objBBDD.SQL.TratarCadena("AdCod2", sCodigoNivel2)  + "AND" + 
							objBBDD.SQL.TratarCadena("AdCod3", sCodigoNivel3);

            return objBBDD.ExecuteString(sSQL);
        }


        /// <summary>
        /// Reads AdCli3 for the full three-code path through ExecuteInt64.
        /// </summary>
        public static  long CodigoCliente(string sCodigoNivel1, string sCodigoNivel2, string sCodigoNivel3, BBDD  objBBDD)
        {
	        string sSQL = "SELECT AdCli3 FROM Admon3 WHERE" + 
							objBBDD.SQL.TratarCadena("AdCod1", sCodigoNivel1) + "AND" + 
							objBBDD.SQL.TratarCadena("AdCod2", sCodigoNivel2)  + "AND" + 
							objBBDD.SQL.TratarCadena("AdCod3", sCodigoNivel3);


			return objBBDD.ExecuteInt64(sSQL);
        }
    } //Fin de la clase
}
