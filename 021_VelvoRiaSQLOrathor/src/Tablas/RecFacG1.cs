/*
 * Adds the FCGIPorRi and FCGIImpRi columns to RECFACG1, with the column types chosen by the
 * database engine detected on objBBDD. It then sets both columns to 0 on existing rows.
 */
using System;

using BrariTor;
using Zalvovex.BasesDatos;


namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Descripción breve de RecFacG1.
	/// </summary>
	public class RecFacG1
	{
		public static void Construir1(BBDD objBBDD)
		{
      string sSql0 = "";
      string sSql1 = "";
      string sSql2 = "";
      string sSql3 = "";      
      try
			{
        // Access gets BYTE and DOUBLE columns. The Oracle variants and SQL Server both get
        // NUMBER(5,2) for FCGIPorRi and NUMBER(17,2) for FCGIImpRi.
        if(objBBDD.IsAccess())
        {
          sSql0 = "ALTER TABLE RECFACG1 ADD FCGIPorRi BYTE";
          sSql1 = "ALTER TABLE RECFACG1 ADD FCGIImpRi DOUBLE";
          sSql2 = "UPDATE RECFACG1 SET FCGIImpRi = 0";
          sSql3 = "UPDATE RECFACG1 SET FCGIPorRi = 0";
        }
        else if(objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
        {
          sSql0 = "ALTER TABLE RECFACG1 ADD FCGIPorRi NUMBER(5,2)";
          sSql1 = "ALTER TABLE RECFACG1 ADD FCGIImpRi NUMBER(17,2)";
          sSql2 = "UPDATE RECFACG1 SET FCGIImpRi = 0";
          sSql3 = "UPDATE RECFACG1 SET FCGIPorRi = 0";
        }
        else if(objBBDD.IsSqlServer())
        {
          sSql0 = "ALTER TABLE RECFACG1 ADD FCGIPorRi NUMBER(5,2)";
          sSql1 = "ALTER TABLE RECFACG1 ADD FCGIImpRi NUMBER(17,2)";
          sSql2 = "UPDATE RECFACG1 SET FCGIImpRi = 0";
          sSql3 = "UPDATE RECFACG1 SET FCGIPorRi = 0";
        }
        // The columns must be added before the two UPDATEs can set them. A failure at any step
        // skips the remaining statements, is logged and is rethrown.
        objBBDD.ExecuteNonQuery(sSql0);
        objBBDD.ExecuteNonQuery(sSql1);
        objBBDD.ExecuteNonQuery(sSql2);
        objBBDD.ExecuteNonQuery(sSql3);
			}
			catch(Exception oEx)
			{
				Log.LogException (oEx, "Error al modificar la tabla RECFACG1");
				throw oEx;
			}
		}
	}
}
