/*
 * Single-value lookups and existence checks on the BANCOS table by bank code (BanCod), all run
 * through the BBDD passed in. Construir1 adds the BANPAIS and BANBIC columns and seeds existing
 * rows with defaults. The lookups of those two columns therefore depend on that change being
 * applied.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Bancos
    {
        /// <summary>
        /// Returns BanDen for the given code as read by ExecuteString.
        /// </summary>
        public static string Descripcion(string sCodigoBanco, BBDD objBBDD)
        {
            string sDescripcion;

            sDescripcion = "SELECT BanDen FROM Bancos WHERE " +
                objBBDD.SQL.TratarCadena("BanCod", sCodigoBanco);

            return objBBDD.ExecuteString(sDescripcion);
        }
        /// <summary>
        /// Returns the two-character BanPais column that Construir1 adds. Before Construir1 has
        /// run, the column does not exist.
        /// </summary>
        public static string Pais(string sCodigoBanco, BBDD objBBDD)
        {
            string sPaginaWEB;

            sPaginaWEB = "SELECT BanPais FROM Bancos WHERE " +
                objBBDD.SQL.TratarCadena("BanCod", sCodigoBanco);
            return objBBDD.ExecuteString( sPaginaWEB);
        }
        public static string Bic(string sCodigoBanco, BBDD objBBDD)
        {
            string cSql;
            cSql = "SELECT BanBic FROM Bancos WHERE " +
                objBBDD.SQL.TratarCadena("BanCod", sCodigoBanco);
            return objBBDD.ExecuteString( cSql);
        }
        /// <summary>
        /// True when BANCOS has at least one row, whatever its code.
        /// </summary>
        public static Boolean ExistenRegistros(BBDD objBBDD)
        {
            String cSql;
            cSql = "SELECT COUNT(*) FROM Bancos";
            if (objBBDD.ExecuteInt64( cSql) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// COUNT(*) over the matching code, so duplicates still give true.
        /// </summary>
        public static Boolean ExisteBanco(string sCodigoBanco, BBDD objBBDD)
        {
            string cSql;

            cSql = "SELECT COUNT(*) FROM Bancos WHERE" + objBBDD.SQL.TratarCadena("BANCOD", sCodigoBanco);

            if (objBBDD.ExecuteInt64(cSql) > 0)
            {
                return true;
            }
            return false;
        }


        public static void Construir1(BBDD objBBDD)
        {
            SQL sql = objBBDD.SQL;
            try
            {
                // The order of the array matters: both ALTERs create the columns that the later
                // UPDATEs fill. Every existing bank gets BANPAIS 'ES' and a blank BANBIC. The
                // first failing statement stops the loop, and the exception is logged and
                // rethrown.
                string[] aSql = {
                        "ALTER TABLE BANCOS ADD BANPAIS CHAR(2)",
                        "ALTER TABLE BANCOS ADD BANBIC CHAR(11)",

                        "UPDATE BANCOS SET BANPAIS = 'ES'",
                        "UPDATE BANCOS SET BANBIC = ' '",
                        };

                foreach (string cSql in aSql)
                {
                    objBBDD.ExecuteNonQuery(cSql);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar la Tabla BANCOS");
                throw ex;
            }
        }

    }
}
