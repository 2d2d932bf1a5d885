/*
 * Reads proxy data from EmApo by company code EmIBCod and, for single values, by DNI as well. Each
 * method builds its WHERE clause with the caller's BBDD.SQL.TratarCadena and runs it on that same
 * BBDD. No state is kept between calls.
 */
using System;
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class EmApo
    {
        /// <summary>
        /// Returns one EmADNI row per proxy of the company. These DNIs are the keys the other three
        /// methods take.
        /// </summary>
        public static DataTable dtDNIsApoderadosEmpresa ( string sEmIBCod, BBDD objBBDD )
        {
            string sSQL = "SELECT EmADNI FROM EmApo WHERE " + objBBDD.SQL.TratarCadena ( "EmIBCod", sEmIBCod );
            DataTable dt = new DataTable ( );
            objBBDD.CargarDataTable ( dt, sSQL );
            return dt;
        }
        public static string NombreCompleto ( string sEmIBCod, string sDNI, BBDD objBBDD )
        {
            string sSQL = "SELECT EmANom,EmAAp1,EmAAp2 FROM EmApo WHERE " + objBBDD.SQL.TratarCadena ( "EmIBCod", sEmIBCod ) + " AND " + objBBDD.SQL.TratarCadena ( "EmADNI", sDNI );
            DataTable dt = new DataTable ( );
            objBBDD.CargarDataTable ( dt, sSQL );
            // No matching proxy gives an empty string rather than an exception.
            if ( dt.Rows.Count == 0 ) return "";
            DataRow dr = dt.Rows [ 0 ];
            // Convert.ToString turns a DBNull column into an empty string, so the single spaces
            // stay in place: name N with only first surname A1 gives "N A1 ".
            return Convert.ToString ( dr [ "EmANom" ] ) + " " + Convert.ToString ( dr [ "EmAAp1" ] ) + " " + Convert.ToString ( dr [ "EmAAp2" ] );
        }
        public static string Cargo ( string sEmIBCod, string sDNI, BBDD objBBDD )
        {
            string sSQL = "SELECT EmACa FROM EmApo WHERE " + objBBDD.SQL.TratarCadena ( "EmIBCod", sEmIBCod ) + " AND " + objBBDD.SQL.TratarCadena ( "EmADNI", sDNI );
            return objBBDD.ExecuteString ( sSQL );
        }
        public static string Notario ( string sEmIBCod, string sDNI, BBDD objBBDD )
        {
            string sSQL = "SELECT EmANot FROM EmApo WHERE " + objBBDD.SQL.TratarCadena ( "EmIBCod", sEmIBCod ) + " AND " + objBBDD.SQL.TratarCadena ( "EmADNI", sDNI );
            return objBBDD.ExecuteString ( sSQL );
        }
    }
}
