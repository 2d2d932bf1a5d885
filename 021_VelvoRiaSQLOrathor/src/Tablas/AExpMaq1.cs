/*
 * Creates the AEXPMAQ1 table with its key (aExCod, aEInmCod, aTipMov) and one secondary index, and
 * later widens aEInmCod. Construir must run first. Construir1 alters the existing column, and does
 * so only on the Oracle variants, leaving other engines at CHAR(5). As in the other table
 * builders, Access gets a unique index in place of the PRIMARY KEY clause.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Summary description for AExpMaq1.
    /// </summary>
    public class AExpMaq1
    {
        public static void Construir(BBDD objTransaccion)
        {
			string sSQL ="";
			string sIndice0 ="";
			string sIndice1 ="";


			try
			{
				if(objTransaccion.IsAccess())
				{                                      
					// aExCod is LONG on Access and NUMBER(10), up to 10 digits, on the other
					// engines.
					sSQL="CREATE TABLE AEXPMAQ1 " +
					"(aExCod LONG NOT NULL, " +
					"aEInmCod CHAR(5) NOT NULL, " +
					"aTipMov CHAR(1) NOT NULL, " +
					"aCCost CHAR(2), " +
					"aCCodi CHAR(30), " +
					"aFecInt DATE, " +
					"aUnid DOUBLE, " +
					"aCodTar CHAR(4), " +
					"aTipTar CHAR(3)" +
					")";

					sIndice1 ="CREATE UNIQUE INDEX IAExpMaq1 ON AEXPMAQ1 (aExCod,aEInmCod,aTipMov)";

					sIndice0 = "CREATE INDEX uAExpMaq1 ON AEXPMAQ1 (aCCost,aCCodi,aEInmCod,aFecInt,aTipMov)";
				}
				else
				{
					if(objTransaccion.IsOracle() || objTransaccion.IsOracleMS() || objTransaccion.IsOracleOleDB())
					{
						sSQL="CREATE TABLE AEXPMAQ1 " +
							"(aExCod NUMBER(10) NOT NULL, " +
							"aEInmCod CHAR(5) NOT NULL, " +
							"aTipMov CHAR(1) NOT NULL, " +
							"aCCost CHAR(2), " +
							"aCCodi CHAR(30), " +
							"aFecInt DATE, " +
							"aUnid NUMBER(11,3), " +
							"aCodTar CHAR(4), " +
							"aTipTar CHAR(3), " +
							"PRIMARY KEY (aExCod,aEInmCod,aTipMov)" +
							")";
						sIndice0="CREATE INDEX uAExpMaq1 ON AEXPMAQ1 (aCCost,aCCodi,aEInmCod,aFecInt,aTipMov)";
					}
					else
					{
						if(objTransaccion.IsSqlServer())
						{
							sSQL="CREATE TABLE AEXPMAQ1 " +
								"(aExCod NUMBER(10) NOT NULL, " +
								"aEInmCod CHAR(5) NOT NULL, " +
								"aTipMov CHAR(1) NOT NULL, " +
								"aCCost CHAR(2), " +
								"aCCodi CHAR(30), " +
								"aFecInt DATE, " +
								"aUnid NUMBER(11,3), " +
								"aCodTar CHAR(4), " +
								"aTipTar CHAR(3), " +
								"PRIMARY KEY (aExCod,aEInmCod,aTipMov)" +
								")";
							sIndice0="CREATE INDEX uAExpMaq1 ON AEXPMAQ1 (aCCost,aCCodi,aEInmCod,aFecInt,aTipMov)";
						}
					}
				
				}
			
				objTransaccion.ExecuteNonQuery(sSQL);
				// sIndice1 is filled only in the Access branch, where it stands in for the primary
				// key, so it runs only there.
				if(objTransaccion.IsAccess())
				{
					objTransaccion.ExecuteNonQuery(sIndice1);
				}
				objTransaccion.ExecuteNonQuery(sIndice0);
			}
			catch(Exception e)
			{
				Log.LogException(e, "Error al crear la tabla AEXPMAQ1");
				throw e;
			}
		}

        /// <summary>
        /// Widens aEInmCod from CHAR(5) to CHAR(15), the width of aEInmCodP in AEXPFIFO and
        /// aEInmCodS in AEXPSFIF. On Access and SQL Server no statement runs and the method returns
        /// normally.
        /// </summary>
        public static void Construir1(BBDD objTransaccion)
        {
			string sSQL ="";


			try
			{
				if(objTransaccion.IsOracle() || objTransaccion.IsOracleMS() || objTransaccion.IsOracleOleDB())
				{
					sSQL="ALTER TABLE AEXPMAQ1 MODIFY aEInmCod CHAR(15)";
					objTransaccion.ExecuteNonQuery(sSQL);
				}
			}
			catch(Exception e)
			{
				Log.LogException(e, "Error al modificar la tabla AEXPMAQ1");
				throw e;
			}
		}
    }
}
