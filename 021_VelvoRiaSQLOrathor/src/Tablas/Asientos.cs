/*
 * Inserts, copies and counts ASIENTOS rows keyed by company (AsiEmp), exercise (AsiEje) and entry
 * number (AsiNro), running each statement on the BBDD the caller passes. Insert writes a new entry
 * with a given date and fixed defaults for the other columns. InsertFromSelect duplicates an
 * existing entry under a new key. AsientoDuplicado reports whether a key is already present, so
 * callers can test it before inserting.
 */
using System;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Asientos
    {
        /// <summary>
        /// AsiAut and the three AsiDI columns are written as a single space and AsiNroAux as 0. The
        /// method returns true when the INSERT affected at least one row.
        /// </summary>
        public static bool Insert(string sEmpresa, string sEjercicio, Int64 iNroAsi, DateTime dFechaAsi, BBDD  objTransaccion)
        {
            string cSql;

            cSql = "INSERT INTO ASIENTOS " +
                               "(AsiEmp, AsiEje, AsiNro, AsiFec, AsiAut, AsiNroAux, " +
                               "AsiDIPer, AsiDITip, AsiDIEje) VALUES (" +
                               objTransaccion.SQL.TratarCadena(sEmpresa) + ", " +
                               objTransaccion.SQL.TratarCadena(sEjercicio) + ", " +
                               objTransaccion.SQL.TratarNumero(iNroAsi) + ", " +
                               objTransaccion.SQL.TratarFecha(dFechaAsi) + ", " +
                               "' ', 0, ' ', ' ', ' ' )";

            if (objTransaccion.ExecuteNonQuery( cSql) > 0)
            {
                return true;
            }
            return false;
        }

        public static bool InsertFromSelect(string sEmpDest, string sEjeDest, Int64 iNroAsiDest, 
                                            string sEmpOrig, string sEjeOrig, Int64 iNroAsiOrig,
                                            Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            string cSql;

            // An INSERT ... SELECT that copies AsiFec and AsiAut from the origin entry, puts the
            // destination key in place of the origin key, and resets AsiNroAux to 0 and the AsiDI
            // columns to a space. If no row matches the origin key, nothing is inserted and the
            // method returns false.
            cSql = "INSERT INTO ASIENTOS " + 
                                  "(AsiEmp, AsiEje, AsiNro, AsiFec, AsiAut, AsiNroAux, AsiDIPer, AsiDITip, AsiDIEje) " +
                                  "SELECT " + objTransaccion.SQL.TratarCadena(sEmpDest) + ", " +
                                  objTransaccion.SQL.TratarCadena(sEjeDest) + ", " +
                                  objTransaccion.SQL.TratarNumero(iNroAsiDest) + ", AsiFec, AsiAut, 0, " +
                                  "' ', ' ', ' ' FROM ASIENTOS " +
                                  "WHERE " +
                                  objTransaccion.SQL.TratarCadena("AsiEmp", sEmpOrig) + " AND " +
                                  objTransaccion.SQL.TratarCadena("AsiEje", sEjeOrig) + " AND " +
                                  objTransaccion.SQL.TratarNumero("AsiNro", iNroAsiOrig);

            if (objTransaccion.ExecuteNonQuery(cSql) > 0)
            {
                return true;
            }
            return false;
        }

        public static bool AsientoDuplicado(string sEmpresa, string sEjercicio, Int64 iNroAsi, 
                                                                  BBDD objTransaccion )
        {
            string cSql;

            // Counts the rows with this key. The result is true for one or more, so any existing
            // entry counts as a duplicate.
            cSql = "SELECT COUNT(*) FROM Asientos WHERE" +
                objTransaccion.SQL.TratarCadena("ASIEMP", sEmpresa) + " AND " +
                objTransaccion.SQL.TratarCadena("ASIEJE",sEjercicio) + " AND " +
                objTransaccion.SQL.TratarNumero("ASINRO",iNroAsi );

            if (objTransaccion.ExecuteInt64(cSql) > 0)
            {
                return true;
            }
            return false;
        }
    }
}
