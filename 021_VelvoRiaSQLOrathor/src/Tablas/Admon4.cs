/*
 * Adds a status column to Admon4 and looks up level-four rows by code. The full-path members
 * filter on AdCod1 through AdCod4, four TratarCadena conditions joined with AND, while the short
 * IsNivel4EnBBDD filters on AdCod4 alone. Each result comes from one scalar call: COUNT(*)
 * compared with zero, AdDes4 as a string, and AdCli4 as a long.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Summary description for Admon4.
    /// </summary>
    public class Admon4
    {
        /// <summary>
        /// ALTER first, then UPDATE, because the UPDATE sets the new AdEst4 column to 'A' on every
        /// row already in the table.
        /// </summary>
        public static void Construir(BBDD objBBDD)
        {
			SQL objSQL = objBBDD.SQL;
            try
			{
	            foreach(string sSQL in  new string[] {
					"ALTER TABLE ADMON4 ADD AdEst4 CHAR(1)",
            		"UPDATE ADMON4 SET AdEst4 = 'A'" } )
            	{
					objBBDD.ExecuteNonQuery(sSQL);
				}
			}
			catch(Exception e)
			{
				Log.LogException(e, "Error al crear la tabla Admon4");
				throw e;
			}
        }


        /// <summary>
        /// True for any row with this AdCod4, whatever its parent codes; use the four-code overload
        /// to test one specific branch.
        /// </summary>
        public static bool IsNivel4EnBBDD(string sCodigoNivel4, BBDD objBBDD)
        {
            string sSQL = "SELECT COUNT(*) FROM Admon4 WHERE" + objBBDD.SQL.TratarCadena("AdCod4", sCodigoNivel4);

            if (objBBDD.ExecuteInt64(sSQL) > 0) return true; else return false;
        }
		
		
		/// <summary>
		/// Example: codes 01, 02, 03 and 04 match only a row holding all four values, so 04 stored
		/// under a different level-three code gives false.
		/// </summary>
		public static bool IsNivel4EnBBDD(string sCodigoNivel1, string sCodigoNivel2, string sCodigoNivel3, string sCodigoNivel4, BBDD objBBDD)
        {
            string sSQL = "SELECT COUNT(*) FROM Admon4 WHERE" + 
							objBBDD.SQL.TratarCadena("AdCod1", sCodigoNivel1) + "AND" + 
							objBBDD.SQL.TratarCadena("AdCod2", sCodigoNivel2) + "AND" + 
							objBBDD.SQL.TratarCadena("AdCod3", sCodigoNivel3) + "AND" + 
							objBBDD.SQL.TratarCadena("AdCod4", sCodigoNivel4);

            if (objBBDD.ExecuteInt64(sSQL) > 0) return true; else return false;
        }
        
        public static  string Descripcion(string sCodigoNivel1, string sCodigoNivel2, string sCodigoNivel3, string sCodigoNivel4, BBDD  objBBDD)
        {
            string sSQL = "SELECT AdDes4 FROM Admon4 WHERE" + 
							objBBDD.SQL.TratarCadena("AdCod1", sCodigoNivel1) + "AND" + 
							objBBDD.SQL.TratarCadena("AdCod2", sCodigoNivel2) + "AND" + 
							objBBDD.SQL.TratarCadena("AdCod3", sCodigoNivel3) + "AND" + 
							objBBDD.SQL.TratarCadena("AdCod4", sCodigoNivel4);

            return objBBDD.ExecuteString(sSQL);
        }

        public static long CodigoCliente(string sCodigoNivel1, string sCodigoNivel2, string sCodigoNivel3, string sCodigoNivel4, BBDD objBBDD)
        {
   	        string sSQL = "SELECT AdCli4 FROM Admon4 WHERE" + 
							objBBDD.SQL.TratarCadena("AdCod1", sCodigoNivel1) + "AND" + 
							objBBDD.SQL.TratarCadena("AdCod2", sCodigoNivel2) + "AND" + 
							objBBDD.SQL.TratarCadena("AdCod3", sCodigoNivel3) + "AND" + 
							objBBDD.SQL.TratarCadena("AdCod4", sCodigoNivel4);


			return objBBDD.ExecuteInt64(sSQL);
        }
    } //Fin de la clase
}
