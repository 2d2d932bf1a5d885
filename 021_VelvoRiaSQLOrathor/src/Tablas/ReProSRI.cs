/*
 * Creates ReProSRI, numbered document records per supplier of RePro, and reads the active ones for
 * one supplier and document type. The foreign key means RePro must exist before Construir runs,
 * and the CHECK keeps PrRSRIAct to 'S', 'N' or null.
 */
using System;
using System.Data;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
      public class ReProSRI
      {
		  public static void Construir(BBDD objBBDD)
		  {
			  var objSql = objBBDD.SQL;

			  try
			  {
				  //tabla reprosri
				  string sSql = "Create table ReProSRI " +
								"( PrRCod Number(5) not null, " +
								"PrRSRICod Number(4) not null, " +

								"PrRSRITipDoc Char(2), " +
								"PrRSRISerEst Char(3), " +
								"PrRSRISerPvt Char(3), " +
								"PrRSRIFReg Date, " +
								"PrRSRINAut Char(10), " +
								"PrRSRIFEmi Date, " +
								"PrRSRIFCad Char(7), " +
								"PrRSRIAct Char(1), " +

								// Constraints
								"CONSTRAINT PK_ReProSRI " +
								      "PRIMARY KEY (PrRCod,PrRSRICod), " +

								"CONSTRAINT FK_ReProSRI_RePro " +
									"FOREIGN KEY (PrRCod) REFERENCES RePro (PrRCod), " +

								"CONSTRAINT CK_ReProSRI_PrRSRIAct " +
									"CHECK (PrRSRIAct in ('S','N')) )";

				  // Runs the one CREATE statement; a failure is logged with a fixed message and
				  // rethrown.
				  objBBDD.ExecuteNonQuery(sSql);
			  }
			  catch (Exception ex)
			  {
				  string[] key = { "Error al crear la tabla ReProSRI" };
				  Log.LogException(ex, key);
				  throw ex;
			  }
		  }

      public static DataTable DatosActivosProveedorSRI(long iCodigoProveedor, string sTipoComprobante, BBDD objBBDD)
      {
            DataTable objTable = new DataTable();
            string strSql;

            // Only rows with PrRSRIAct 'S' are returned, so 'N' and null rows are left out; six
            // columns come back, with PrRSRIFCad as seven-character text rather than a date.
            strSql = "SELECT PrRSRISerEst,PrRSRISerPvt,PrRSRINAut,PrRSRIFReg,PrRSRIFEmi,PrRSRIFCad FROM ReProSRI WHERE PrRSRIAct='S' AND " +
                  objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
                  objBBDD.SQL.TratarCadena("PrRSRITipDoc", sTipoComprobante);

            objBBDD.CargarDataTable(objTable, strSql);

            return objTable;
      }
}
}
