/*
 * Looks up postal-code rows in the CPOSTALE table by either the numeric key CPosCod or the text
 * code CPosACod, returning town names, region codes, country data or row counts through the BBDD
 * object each static method receives. Each query is built as a string, with the SQL helper's
 * TratarNumero or TratarCadena producing the WHERE condition. Country lookups join CPostale to
 * Provinci on RegiCod and Provinci to Pais on PaisCod. ProvinciaDesc chains Provincia with
 * Provinci.Nombre, and Construir changes the table schema rather than reading data.
 */
using System;
using System.Windows.Forms;
using System.Data;

using BrariTor;
using GarlaVan;
using Zalvovex.BasesDatos;
using Zalvovex.TiposDatos;
using System.Runtime.CompilerServices;
using VelvoRia.SQLOrathor.Vistas;

namespace VelvoRia.SQLOrathor.Tablas
{
	//Clase para la tabla:CPOSTALE
	public class CPostale
	{
        /// <summary>
        /// Adds the AUTOMATICO CHAR(1) column to CPOSTALE; the statements in the array run in
        /// order, and any failure is logged with a fixed message and then rethrown, so the caller
        /// still sees the database error.
        /// </summary>
        public static void Construir(BBDD objBBDD) {
            string sql;
            SQL objSQL = objBBDD.SQL;

            try {
                sql = "ALTER TABLE CPOSTALE ADD AUTOMATICO CHAR(1)";

                string[] queryCreaTabla = new string[] {sql};
                foreach (string sqlCreaTabla in queryCreaTabla) {
                    objBBDD.ExecuteNonQuery(sqlCreaTabla);
                }
            } catch (Exception err) {
                Log.LogException(err, new string[]{"Error al modificar la tabla CPostale"});
                throw (err);
            }
        }

        /// <summary>
        /// Returns the town CPosPob for the numeric key, as the single value ExecuteString reads
        /// from the result.
        /// </summary>
        public static string Poblacion(long iCodigoPostal, BBDD objBBDD) {
            string sql = "SELECT CPosPob FROM CPostale" + 
                " WHERE" + objBBDD.SQL.TratarNumero("CPosCod", iCodigoPostal);
            return objBBDD.ExecuteString(sql);
        }

        public static long Provincia(long iCodigoPostal, BBDD objBBDD) {
            string sql = "SELECT RegiCod FROM CPostale" +
                 " WHERE" + objBBDD.SQL.TratarNumero("CPosCod", iCodigoPostal);
            return objBBDD.ExecuteInt(sql);
        }

        /// <summary>
        /// Runs two lookups: the region code from CPostale, then that region's name through
        /// Provinci.Nombre, trimmed of surrounding spaces.
        /// </summary>
        public static string ProvinciaDesc(long iCodigoPostal, BBDD objBBDD)
        {
            long codProv = Provincia(iCodigoPostal, objBBDD);
            return(Provinci.Nombre(codProv, objBBDD).Trim());
        }

        /// <summary>
        /// Loads every code with its town into a new DataTable, sorted by town name rather than by
        /// code.
        /// </summary>
        public static DataTable dtPostal(BBDD objBBDD) {
            DataTable dtPostal = new DataTable();
            String sql = "SELECT CPosCod, CPosPob FROM CPostale ORDER BY CPosPob";
            objBBDD.CargarDataTable(dtPostal, sql);
            return dtPostal;
        }

        /// <summary>
        /// The numeric overload matches on CPosCod and the string overload on CPosACod; both return
        /// true only when the count is above zero.
        /// </summary>
        public static bool ExistePoblacion(long iCodigoPostal, BBDD objBBDD) {
            string sql = "SELECT COUNT(*) FROM CPostale" +
                " WHERE" + objBBDD.SQL.TratarNumero ("CPosCod", iCodigoPostal) ;
            if (objBBDD.ExecuteInt64(sql) > 0) {
                return true;
            } else {
                return false;
            }

        }

        public static bool ExistePoblacion(string sCodigoPostal, BBDD objBBDD)
        {
            string sql = "SELECT COUNT(*) FROM CPostale" +
                " WHERE" + objBBDD.SQL.TratarCadena("CPosACod", sCodigoPostal); 
            if (objBBDD.ExecuteInt64(sql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Maps the text code CPosACod to the numeric key CPosCod; the two CodigoPostal overloads
        /// convert in opposite directions.
        /// </summary>
        public static long CodigoPostal(string sCodigoPostal, BBDD objBBDD)
        {
            string sql = "SELECT CPosCod FROM CPostale" +
                " WHERE" + objBBDD.SQL.TratarCadena("CPosACod", sCodigoPostal);
            return objBBDD.ExecuteInt64 (sql);
        }

        public static string CodigoPostal(long iCodigoPostal, BBDD objBBDD) {

            string sql = "SELECT CPosACod FROM CPostale" +
                " WHERE" + objBBDD.SQL.TratarNumero("CPosCod", iCodigoPostal);
            return objBBDD.ExecuteString(sql);
        }

        /// <summary>
        /// Because both joins are inner joins, a postal code whose region has no Provinci row, or
        /// whose province has no Pais row, yields no country.
        /// </summary>
        public static string Pais(long iCodigoPostal,BBDD objBBDD) {

            string sql = "SELECT Pais.PaisNom FROM CPostale" +
            " INNER JOIN Provinci ON Cpostale.RegiCod = Provinci.RegiCod" +
            " INNER JOIN Pais ON Provinci.PaisCod = Pais.PaisCod" +
            " WHERE" + objBBDD.SQL.TratarNumero("CPosCod", iCodigoPostal);
            return objBBDD.ExecuteString(sql);
        }

        /// <summary>
        /// Same join as Pais, but returns the country code PaisCod, read as a string.
        /// </summary>
        public static string CodPais(long iCodigoPostal, BBDD objBBDD)
        {
            string sql = "SELECT Pais.PaisCod FROM CPostale" +
            " INNER JOIN Provinci ON Cpostale.RegiCod = Provinci.RegiCod" +
            " INNER JOIN Pais ON Provinci.PaisCod = Pais.PaisCod" +
            " WHERE" + objBBDD.SQL.TratarNumero("CPosCod", iCodigoPostal);
            return objBBDD.ExecuteString(sql);
        }

        /// <summary>
        /// Returns one row with PaisCod, PaisNom and PaisConneg, or an empty table when the code or
        /// its joins find nothing.
        /// </summary>
        public static DataTable PaisDatosCompletos(long iCodigoPostal, BBDD objBBDD)
        {
            string sql = "SELECT Pais.PaisCod, Pais.PaisNom, Pais.PaisConneg FROM CPostale" +
            " INNER JOIN Provinci ON Cpostale.RegiCod = Provinci.RegiCod" +
            " INNER JOIN Pais ON Provinci.PaisCod = Pais.PaisCod" +
            " WHERE" + objBBDD.SQL.TratarNumero("CPosCod", iCodigoPostal);

            DataTable dtPais = new DataTable();
            objBBDD.CargarDataTable(dtPais, sql);
            return dtPais;
        }


        /// <summary>
        /// The value returned is the number of rows whose text code equals sCodigoPostal, zero
        /// included.
        /// </summary>
        public static long VerificaRegistros(string sCodigoPostal, BBDD objBBDD)
        {
            string sql = "SELECT COUNT(*) FROM CPostale" +
                " WHERE" + objBBDD.SQL.TratarCadena("CPosACod", sCodigoPostal);
            if (objBBDD.ExecuteInt64(sql) > 0)
            {
                return objBBDD.ExecuteInt64(sql);
            }
            else
            {
                return objBBDD.ExecuteInt64(sql);
            }
        }

        /// <summary>
        /// The comma-separated tables with join conditions in WHERE act as inner joins; this
        /// overload returns country, region name and town for a text code.
        /// </summary>
        public static DataTable GetPaisProvPob(string sCodigoPostal, BBDD objBBDD)
        {
            string sql = "select Pais.PaisNom, Provinci.RegiDen, CPostale.CPosPob from Pais, Provinci, CPostale where " + objBBDD.SQL.TratarCadena("CPosACod", sCodigoPostal) + " and CPostale.RegiCod = Provinci.RegiCod and Provinci.PaisCod = Pais.PaisCod";
            DataTable dtPaisProvPob = new DataTable();
            objBBDD.CargarDataTable(dtPaisProvPob, sql);
            return dtPaisProvPob;
        }

        /// <summary>
        /// Same lookup keyed on the numeric CPosCod with an int argument, and it also returns the
        /// text code CPosACod as a fourth column.
        /// </summary>
        public static DataTable GetPaisProvPob(int iCodigoPostal, BBDD objBBDD)
        {
            string sql = "select Pais.PaisNom, Provinci.RegiDen, CPostale.CPosPob, CPostale.CPosACod from Pais, Provinci, CPostale where " + objBBDD.SQL.TratarNumero("CPosCod", iCodigoPostal) + " and CPostale.RegiCod = Provinci.RegiCod and Provinci.PaisCod = Pais.PaisCod";
            DataTable dtPaisProvPob = new DataTable();
            objBBDD.CargarDataTable(dtPaisProvPob, sql);
            return dtPaisProvPob;
        }

	}
}
