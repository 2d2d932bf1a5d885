/*
 * Creates the AEXPFIFO table and its indexes in the given database, choosing column types and key
 * handling by engine. Construir first fills every statement in one of three branches, then runs
 * the CREATE TABLE before any index, because each index refers to the table. On Access the
 * seven-column key is enforced by a unique index instead of a PRIMARY KEY clause, while the Oracle
 * variants and SQL Server declare the key inline. Any failure is logged and rethrown, so the error
 * still reaches the caller.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Summary description for AExpFifo.
    /// </summary>
    public class AExpFifo
    {
        public static void Construir(BBDD objTransaccion)
        {
			string sSQL ="";
			string sIndice0 ="";
			string sIndice1 ="";
			string sIndice2 ="";
			string sIndice3 ="";
			string sIndice5 ="";


			try
			{
				if(objTransaccion.IsAccess())
				{                                      
					sSQL="CREATE TABLE AEXPFIFO " +
					"(aEInmCodP CHAR(15) NOT NULL, " +
					"aCCost CHAR(2) NOT NULL, " +
					"aCCodi CHAR(30) NOT NULL, " +
					"aTipMovP CHAR(1) NOT NULL, " +
					"aFecIntP Date NOT NULL, " +
					"aTipTarP CHAR(3) NOT NULL, " +
					"aCodTarP CHAR(4) NOT NULL, " +
					"aFecPro DATE, " +
					"aUnidP DOUBLE, " +
					"aEImporte DOUBLE, " +
					"aUnidSal DOUBLE, " +
					"aUnidPar DOUBLE" +
					")";

					// Access gets no key clause in its CREATE TABLE, so this unique index carries
					// the same seven columns as the PRIMARY KEY on the other engines and rejects
					// duplicate rows.
					sIndice5 ="CREATE UNIQUE INDEX IaExpFIFO ON AEXPFIFO (aEinmCodP,aCCost,aCCodi,aTipMovP,aFecIntP,aTipTarP,aCodTarP)";

					// The four secondary indexes are the same on every engine; uExpFIF4 is
					// uExpFIF3 with aFecIntP added at the end.
					sIndice0 = "CREATE INDEX uExpFIF1 ON AEXPFIFO (aEInmCodP,aCCost,aCCodi,aFecIntP)";
					sIndice1 = "CREATE INDEX uExpFIF2 ON AEXPFIFO (aEInmCodP,aTipTarP,aCodTarP,aCCost,aCCodi)";
					sIndice2 = "CREATE INDEX uExpFIF3 ON AEXPFIFO (aEInmCodP,aCCost,aCCodi,aTipTarP,aCodTarP)";
					sIndice3 = "CREATE INDEX uExpFIF4 ON AEXPFIFO (aEInmCodP,aCCost,aCCodi,aTipTarP,aCodTarP,aFecIntP)";
				}
				else
				{
					if(objTransaccion.IsOracle() || objTransaccion.IsOracleMS() || objTransaccion.IsOracleOleDB())
					{
						// NUMBER(11,3) keeps 11 digits with 3 after the point, so unit columns
						// hold up to 8 integer digits (99999999.999). NUMBER(17,2) gives amounts
						// 15 integer digits and 2 decimals. Access stores the same columns as
						// DOUBLE.
						sSQL="CREATE TABLE AEXPFIFO " +
							"(aEInmCodP CHAR(15) NOT NULL, " +
							"aCCost CHAR(2) NOT NULL, " +
							"aCCodi CHAR(30) NOT NULL, " +
							"aTipMovP CHAR(1) NOT NULL, " +
							"aFecIntP Date NOT NULL, " +
							"aTipTarP CHAR(3) NOT NULL, " +
							"aCodTarP CHAR(4) NOT NULL, " +
							"aFecPro DATE, " +
							"aUnidP NUMBER(11,3), " +
							"aEImporte NUMBER(17,2), " +
							"aUnidSal NUMBER(11,3), " +
							"aUnidPar NUMBER(11,3), " +
							"PRIMARY KEY (aEinmCodP,aCCost,aCCodi,aTipMovP,aFecIntP,aTipTarP,aCodTarP)" +
							")";

						sIndice0="CREATE INDEX uExpFIF1 ON AEXPFIFO (aEInmCodP,aCCost,aCCodi,aFecIntP)";
						sIndice1="CREATE INDEX uExpFIF2 ON AEXPFIFO (aEInmCodP,aTipTarP,aCodTarP,aCCost,aCCodi)";
						sIndice2="CREATE INDEX uExpFIF3 ON AEXPFIFO (aEInmCodP,aCCost,aCCodi,aTipTarP,aCodTarP)";
						sIndice3="CREATE INDEX uExpFIF4 ON AEXPFIFO (aEInmCodP,aCCost,aCCodi,aTipTarP,aCodTarP,aFecIntP)";
					}
					else
					{
						if(objTransaccion.IsSqlServer())
						{
							sSQL="CREATE TABLE AEXPFIFO " +
								"(aEInmCodP CHAR(15) NOT NULL, " +
								"aCCost CHAR(2) NOT NULL, " +
								"aCCodi CHAR(30) NOT NULL, " +
								"aTipMovP CHAR(1) NOT NULL, " +
								"aFecIntP Date NOT NULL, " +
								"aTipTarP CHAR(3) NOT NULL, " +
								"aCodTarP CHAR(4) NOT NULL, " +
								"aFecPro DATE, " +
								"aUnidP NUMBER(11,3), " +
								"aEImporte NUMBER(17,2), " +
								"aUnidSal NUMBER(11,3), " +
								"aUnidPar NUMBER(11,3), " +
								"PRIMARY KEY (aEinmCodP,aCCost,aCCodi,aTipMovP,aFecIntP,aTipTarP,aCodTarP)" +
								")";

							sIndice0="CREATE INDEX uExpFIF1 ON AEXPFIFO (aEInmCodP,aCCost,aCCodi,aFecIntP)";
							sIndice1="CREATE INDEX uExpFIF2 ON AEXPFIFO (aEInmCodP,aTipTarP,aCodTarP,aCCost,aCCodi)";
							sIndice2="CREATE INDEX uExpFIF3 ON AEXPFIFO (aEInmCodP,aCCost,aCCodi,aTipTarP,aCodTarP)";
							sIndice3="CREATE INDEX uExpFIF4 ON AEXPFIFO (aEInmCodP,aCCost,aCCodi,aTipTarP,aCodTarP,aFecIntP)";
						}
					}
				}
			
				objTransaccion.ExecuteNonQuery(sSQL);
				// Only Access needs this extra index, because the other branches already put the
				// key into the CREATE TABLE statement.
				if(objTransaccion.IsAccess())
				{
					objTransaccion.ExecuteNonQuery(sIndice5);
				}

				objTransaccion.ExecuteNonQuery(sIndice0);
				objTransaccion.ExecuteNonQuery(sIndice1);
				objTransaccion.ExecuteNonQuery(sIndice2);
				objTransaccion.ExecuteNonQuery(sIndice3);
			}
			catch(Exception e)
			{
				Log.LogException(e, "Error al crear la tabla AEXPFIFO");
				throw e;
			}
		}
    }
}
