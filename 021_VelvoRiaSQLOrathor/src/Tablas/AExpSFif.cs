/*
 * Creates AEXPSFIF and its index, following the same per-engine pattern as AEXPFIFO: the
 * statements are chosen by engine, then the table is created, then the indexes. Rows are keyed by
 * aEInmCodS, aCCost, aCCodi and the two dates aFecIntE and aFecIntS. Access enforces this key with
 * a unique index, the other engines with a PRIMARY KEY.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Summary description for AExpSFif.
    /// </summary>
    public class AExpSFif
    {
        public static void Construir(BBDD objTransaccion)
        {
			string sSQL ="";
			string sIndice1 ="";
			string sIndice2 ="";


			try
			{
				if(objTransaccion.IsAccess())
				{                                      
					sSQL="CREATE TABLE AEXPSFIF " +
					"(aEInmCodS CHAR(15) NOT NULL, " +
					"aCCost CHAR(2) NOT NULL, " +
					"aCCodi CHAR(30) NOT NULL, " +
					"aFecIntE DATE NOT NULL, " +
					"aFecIntS DATE NOT NULL, " +
					"aFecProS DATE, " +
					"aUnidS DOUBLE, " +
					"aCodTarS CHAR(4), " +
					"aTipTarS CHAR(3), " +
					"aImporteS DOUBLE" +
					")";

					sIndice2 ="CREATE UNIQUE INDEX IaExpSFIFO ON AEXPSFIF " +
						"(aEInmCodS,aCCost,aCCodi,aFecIntE,aFecIntS)";

					// The secondary index leads with both dates, then the key codes and the tariff
					// pair, so queries filtered on aFecIntE and aFecIntS can use it; it is the
					// same on all three engines.
					sIndice1 = "CREATE INDEX uExpSFIF1 ON AEXPSFIF " +
						"(aFEcIntE,aFecIntS,aEInmCodS,aCCost,aCCodi,aTipTarS,aCodTarS)";
				}
				else
				{
					if(objTransaccion.IsOracle() || objTransaccion.IsOracleMS() || objTransaccion.IsOracleOleDB())
					{
						// aUnidS NUMBER(11,3) allows 8 integer and 3 decimal digits; aImporteS
						// NUMBER(17,2) allows 15 and 2. Access stores both as DOUBLE.
						sSQL="CREATE TABLE AEXPSFIF " +
							"(aEInmCodS CHAR(15) NOT NULL, " +
							"aCCost CHAR(2) NOT NULL, " +
							"aCCodi CHAR(30) NOT NULL, " +
							"aFecIntE DATE NOT NULL, " +
							"aFecIntS DATE NOT NULL, " +
							"aFecProS DATE, " +
							"aUnidS NUMBER(11,3), " +
							"aCodTarS CHAR(4), " +
							"aTipTarS CHAR(3), " +
							"aImporteS NUMBER(17,2), " +
							"PRIMARY KEY (aEInmCodS,aCCost,aCCodi,aFecIntE,aFecIntS)" +
							")";

						sIndice1="CREATE INDEX uExpSFIF1 ON AEXPSFIF " +
										"(aFEcIntE,aFecIntS,aEInmCodS,aCCost,aCCodi,aTipTarS,aCodTarS)";

					}
					else
					{
						if(objTransaccion.IsSqlServer())
						{
							sSQL="CREATE TABLE AEXPSFIF " +
								"(aEInmCodS CHAR(15) NOT NULL, " +
								"aCCost CHAR(2) NOT NULL, " +
								"aCCodi CHAR(30) NOT NULL, " +
								"aFecIntE DATE NOT NULL, " +
								"aFecIntS DATE NOT NULL, " +
								"aFecProS DATE, " +
								"aUnidS NUMBER(11,3), " +
								"aCodTarS CHAR(4), " +
								"aTipTarS CHAR(3), " +
								"aImporteS NUMBER(17,2), " +
								"PRIMARY KEY (aEInmCodS,aCCost,aCCodi,aFecIntE,aFecIntS)" +
								")";

							sIndice1="CREATE INDEX uExpSFIF1 ON AEXPSFIF " +
								"(aFEcIntE,aFecIntS,aEInmCodS,aCCost,aCCodi,aTipTarS,aCodTarS)";
						}
					}
				
				}
			
				objTransaccion.ExecuteNonQuery(sSQL);
				// sIndice2 is filled only in the Access branch, so it is executed only there.
				if(objTransaccion.IsAccess())
				{
					objTransaccion.ExecuteNonQuery(sIndice2);
				}

				objTransaccion.ExecuteNonQuery(sIndice1);
			}
			catch(Exception e)
			{
				Log.LogException(e, "Error al crear la tabla AEXPSFIF");
				throw e;
			}
		}
    }
}
