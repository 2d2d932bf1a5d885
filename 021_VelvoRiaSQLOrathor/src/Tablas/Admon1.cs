/*
 * Reads single values from the Admon1 table by its level-one code AdCod1, and adds a status column
 * to it. Every lookup builds a SELECT whose WHERE condition comes from objBBDD.SQL.TratarCadena,
 * appended directly after WHERE with no added space, and runs it through one ExecuteString or
 * ExecuteInt64 call. Construir alters an existing table rather than creating one.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Summary description for Admon1.
    /// </summary>
    public class Admon1
    {
        /// <summary>
        /// Adds AdEst1, then sets it to 'A' on every existing row. The UPDATE must follow the ALTER
        /// because it refers to the new column.
        /// </summary>
        public static void Construir(BBDD objBBDD)
        {
			SQL objSQL = objBBDD.SQL;

            try
			{
	            foreach(string sSQL in  new string[] {
					"ALTER TABLE ADMON1 ADD AdEst1 CHAR(1)",
            		"UPDATE ADMON1 SET AdEst1 = 'A'" } )
            	{
					objBBDD.ExecuteNonQuery(sSQL);
				}
			}
			catch(Exception e)
			{
				Log.LogException(e, "Error al crear la tabla Admon1");
				throw e;
			}
        }


        /// <summary>
        /// Returns true when COUNT(*) for the code is at least 1. It runs the same query as Existe,
        /// so the two give the same answer for the same code.
        /// </summary>
        public static  bool IsNivel1EnBBDD(string sCodigoNivel1, BBDD  objBBDD)
        {
            string sSQL = "SELECT COUNT(*) FROM Admon1 WHERE" + objBBDD.SQL.TratarCadena("AdCod1", sCodigoNivel1);

            if (objBBDD.ExecuteInt64(sSQL) > 0) return true; else return false;
        }


        public static  bool Existe(string sCodAdmon1, BBDD  objBBDD)
        {
            string sSQL = "SELECT COUNT(*) FROM Admon1 WHERE" + objBBDD.SQL.TratarCadena("AdCod1", sCodAdmon1);

            if (objBBDD.ExecuteInt64(sSQL) > 0) return true; else return false;
        }

        public static  string Descripcion(string sCodigoNivel1, BBDD  objBBDD)
        {
            string sSQL = "SELECT AdDes1 FROM Admon1 WHERE"+objBBDD.SQL.TratarCadena("AdCod1",sCodigoNivel1);

            return objBBDD.ExecuteString(sSQL);
        }

        public static string Empresa(string sCodigoNivel1, BBDD  objBBDD)
        {
            string sSQL = "SELECT AdEmp FROM Admon1 WHERE"+objBBDD.SQL.TratarCadena("AdCod1",sCodigoNivel1);

            return objBBDD.ExecuteString(sSQL);
        }

        /// <summary>
        /// AdNNiv is read through ExecuteInt64 and returned as a long.
        /// </summary>
        public static long NumeroNiveles(string sCodigoNivel1, BBDD  objBBDD)
        {
            string sSQL = "SELECT AdNNiv FROM Admon1 WHERE"+objBBDD.SQL.TratarCadena("AdCod1",sCodigoNivel1);

            return objBBDD.ExecuteInt64(sSQL);
        }
		
		/// <summary>
		/// Recupera el codigo de administración de compras para el nivel 1 dado.
		/// </summary>
		/// <param name="sCodigoNivel1">Código del nivel 1.</param>
		/// <param name="objBBDD">Objeto de transaccion con la BBDD.</param>
        public static  string CuentaCompras(string sCodigoNivel1, BBDD  objBBDD)
        {
            string sSQL = "SELECT AdCCod FROM Admon1 WHERE"+objBBDD.SQL.TratarCadena("AdCod1",sCodigoNivel1);
            return objBBDD.ExecuteString(sSQL);
        }

    } //Fin de la clase
}
