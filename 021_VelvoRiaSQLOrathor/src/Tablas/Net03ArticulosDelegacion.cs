/*
 * Manages Net03ArticulosDelegacion, which holds one Precio for each combination of EmIBCod,
 * ArtCod, CltCod and CltDiCod. Construir creates the table for Access, Oracle or SQL Server with
 * foreign keys to GArticul and TeCliDir, so those tables must exist first. Construir1 later adds a
 * DESCUENTO column. The query methods test for rows and read a single price.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Descripción breve de Net03ArticulosDelegacion.
    /// </summary>
    public class Net03ArticulosDelegacion
    {
        public static void Construir(BBDD objBBDD)
	    {
          string psSQL = "";

          try
          {
            // Picks the column types for the provider; the key and the references are the same in
            // all three branches.
            if (objBBDD.IsAccess())
            {
              psSQL = "CREATE TABLE Net03ArticulosDelegacion (EmIBCod VARCHAR(10), ArtCod VARCHAR(15), CltCod INTEGER, CltDiCod VARCHAR(10), Precio DOUBLE CONSTRAINT NNNet03ArticulosDelegacionPrec NOT NULL, PRIMARY KEY (EmIBCod, ArtCod, CltCod, CltDiCod), FOREIGN KEY (EmIBCod, ArtCod) REFERENCES GArticul(EmIBCod, ArtCod), FOREIGN KEY (CltCod, CltDiCod) REFERENCES TeCliDir(CltCod, CltDiCod))";
            }
            else if (objBBDD.IsOracle() ||
                objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
            {    
              psSQL = "CREATE TABLE Net03ArticulosDelegacion (EmIBCod CHAR(10), ArtCod CHAR(15), CltCod NUMBER(5), CltDiCod CHAR(10), Precio NUMBER(17,2) CONSTRAINT NNNet03ArticulosDelegacionPrec NOT NULL, PRIMARY KEY (EmIBCod, ArtCod, CltCod, CltDiCod), FOREIGN KEY (EmIBCod, ArtCod) REFERENCES GArticul(EmIBCod, ArtCod), FOREIGN KEY (CltCod, CltDiCod) REFERENCES TeCliDir(CltCod, CltDiCod))";
            }
            else if (objBBDD.IsSqlServer())
            {
              psSQL = "CREATE TABLE Net03ArticulosDelegacion (EmIBCod CHAR(10), ArtCod CHAR(15), CltCod INT, CltDiCod CHAR(10), Precio DOUBLE CONSTRAINT NNNet03ArticulosDelegacionPrec NOT NULL, PRIMARY KEY (EmIBCod, ArtCod, CltCod, CltDiCod), FOREIGN KEY (EmIBCod, ArtCod) REFERENCES GArticul(EmIBCod, ArtCod), FOREIGN KEY (CltCod, CltDiCod) REFERENCES TeCliDir(CltCod, CltDiCod))";
            }

            objBBDD.ExecuteNonQuery(psSQL);
            
          }
          catch (Exception theException)
          {
              Log.LogException(theException, "Parámetros extra: Query = " + psSQL);
              throw theException;
          }   
        }

        /// <summary>
        /// Must run after Construir. The ALTER runs first because the UPDATE sets the new column to
        /// 0 on every existing row. If the ALTER fails, the loop stops and the UPDATE is not
        /// attempted.
        /// </summary>
        public static void Construir1(BBDD objBBDD)
	    {
          SQL psSQL = objBBDD.SQL;

          string psQuery1 = "ALTER TABLE NET03ARTICULOSDELEGACION ADD DESCUENTO NUMBER(5,2)";
          
          string psQuery2 = "UPDATE NET03ARTICULOSDELEGACION SET DESCUENTO = 0";
          
          try
          {
            string[] ps = {psQuery1, psQuery2};

            foreach (string psQuery in ps)
            {
              objBBDD.ExecuteNonQuery(psQuery);
            }
          }
          catch (Exception theException)
          {
              Log.LogException(theException, "Error al modificar la tabla Net03ArticulosDelegacion");
              throw theException;
          }
        }
        
        /// <summary>
        /// Returns true when the table holds at least one row of any company or client.
        /// </summary>
        public static bool ExistenRegistros(BBDD objBBDD)
        {
          string psSQL = "SELECT COUNT(*) FROM Net03ArticulosDelegacion";
          
          if (objBBDD.ExecuteInt64(psSQL) > 0)
            return true;
          else
            return false;
        }

        /// <summary>
        /// Matches on the article code alone, so one price for that article under any company,
        /// client or CltDiCod makes it true.
        /// </summary>
        public static bool Existe(string sCodigoArticulo, BBDD objBBDD)
        {
          SQL Sql = objBBDD.SQL;
          
          string psSQL = "SELECT COUNT(*) FROM Net03ArticulosDelegacion WHERE" + Sql.TratarCadena("ArtCod", sCodigoArticulo);

          if (objBBDD.ExecuteInt64(psSQL) > 0)
            return true;
          else
            return false;
        }

        /// <summary>
        /// The four conditions cover the whole primary key, so at most one row can match.
        /// </summary>
        public static decimal Precio(string sCodigoEmpresa,
                                     string sCodigoArticulo,
                                     long iCodigoCliente,
                                     string sCodigoDelegacion,
                                     BBDD objBBDD)
        {
          SQL Sql = objBBDD.SQL;
          string psSQL = "SELECT Precio FROM Net03ArticulosDelegacion WHERE" +
                         Sql.TratarCadena("EmIBCod", sCodigoEmpresa) +
                         "AND" +
                         Sql.TratarCadena("ArtCod", sCodigoArticulo) +
                         "AND" +
                         Sql.TratarNumero("CltCod", iCodigoCliente) +
                         "AND" +
                         Sql.TratarCadena("CltDiCod", sCodigoDelegacion);

          return objBBDD.ExecuteDecimal(psSQL);
        }
    }
}
