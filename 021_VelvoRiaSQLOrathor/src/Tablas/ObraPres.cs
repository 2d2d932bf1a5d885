/*
 * Handles the OBRAPRES table, which links each work (ObrCod) to its budget types (TPreCod). The
 * three Construir methods run fixed ALTER and UPDATE statements in order. If one fails, they log
 * the error and throw it again. The query methods find the budget type flagged 'S' for production
 * costs (ObrTPreCos) or for certification (ObrTPreCer). TPreCod loads the TIPOPRES row for
 * whichever flag is asked for. The two Asignar methods set a flag on an existing row, or insert a
 * flagged row and increment Obras.ObrNumL. They use the passed BBDD for both the count check and
 * the writes.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	
	/// <summary>Clase para el mantenimiento de la tabla ObraPres</summary>
	public class ObraPres 
	{
        public static void Construir(BBDD objBBDD)
        {


            // Each ADD comes before the UPDATE on the same column, because the UPDATE needs the
            // column to exist before it can set 3 in every existing row.
            string strSentencia1 = "ALTER TABLE OBRAPRES ADD OBRCERDEC NUMBER(1)";
            string strSentencia2 = "UPDATE OBRAPRES SET OBRCERDEC = 3";
            string strSentencia3 = "ALTER TABLE OBRAPRES ADD OBRCOSDEC NUMBER(1)";
            string strSentencia4 = "UPDATE OBRAPRES SET OBRCOSDEC = 3";
            
            
            
            try
            {
                string[] astrSentencias; 
                astrSentencias = new string[] {strSentencia1,strSentencia2,
                                               strSentencia3,strSentencia4};

                // Statements run in array order and stop at the first exception. Statements that
                // ran before it are not undone here. If a column already exists, its ADD statement
                // fails.
                foreach(string strSentencia in astrSentencias) 
                {
                    objBBDD.ExecuteNonQuery(strSentencia);
                }
            }
            catch(Exception eExcepcion)
            {
                Log.LogException(eExcepcion, "Error al modificar la tabla OBRAPRES");
                // The error is logged with the table name and then passed on, so the caller still
                // sees the failure.
                throw eExcepcion;
            }
        }

        public static void Construir1(BBDD objBBDD)
        {


            string strSentencia1 = "ALTER TABLE OBRAPRES ADD OBRCANDEC NUMBER(1)";
            string strSentencia2 = "UPDATE OBRAPRES SET OBRCANDEC = 3";
            string strSentencia3 = "ALTER TABLE OBRAPRES ADD OBRPCOSDE NUMBER(1)";
            // The two unit-cost columns start at 2 for existing rows, while OBRCANDEC starts at 3.
            string strSentencia4 = "UPDATE OBRAPRES SET OBRPCOSDE = 2";
            string strSentencia5 = "ALTER TABLE OBRAPRES ADD OBRPVENDE NUMBER(1)";
            string strSentencia6 = "UPDATE OBRAPRES SET OBRPVENDE = 2";

            try
            {
                string[] astrSentencias;
                astrSentencias = new string[] {strSentencia1,strSentencia2,
                                               strSentencia3,strSentencia4,
                                               strSentencia5,strSentencia6};

                foreach (string strSentencia in astrSentencias)
                {
                    objBBDD.ExecuteNonQuery(strSentencia);
                }
            }
            catch (Exception eExcepcion)
            {
                Log.LogException(eExcepcion, "Error al modificar la tabla OBRAPRES");
                throw eExcepcion;
            }
        }
        public static void Construir2(BBDD objBBDD)
        {


            string strSentencia1 = "ALTER TABLE OBRAPRES ADD FINIVACOD CHAR(2)";
            // FINIVABI and FINIVATOT are changed to NUMBER(21,6), which allows up to 21 digits, 6
            // of them decimal.
            string strSentencia2 = "ALTER TABLE OBRAPRES MODIFY FINIVABI NUMBER(21,6)";
            string strSentencia3 = "ALTER TABLE OBRAPRES MODIFY FINIVATOT NUMBER(21,6)";
            string strSentencia4 = "ALTER TABLE OBRAPRES ADD OBRMONPC CHAR(5)";

            try
            {
                string[] astrSentencias;
                astrSentencias = new string[] {strSentencia1,strSentencia2,
                                               strSentencia3,strSentencia4};

                foreach (string strSentencia in astrSentencias)
                {
                    objBBDD.ExecuteNonQuery(strSentencia);
                }
            }
            catch (Exception eExcepcion)
            {
                Log.LogException(eExcepcion, "Error al modificar la tabla OBRAPRES");
                throw eExcepcion;
            }
        }

        /// <summary>
        /// Gives the TPreCod of the work's production-cost budget. Pardesco's Existe, Descripcion
        /// and UpdateDescripcion call this to scope their queries to that budget.
        /// </summary>
        public static string PresuProduccion(string sCodigoObra, BBDD objBBDD)
        {
            string sSql = "SELECT TPreCod FROM ObraPres WHERE" 
                + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) 
                + "AND ObrTPreCos = 'S'";

            return objBBDD.ExecuteString (sSql);
        }

        public static string PresuCertifica(string sObraIN, BBDD objBBDD)
        {
            string sSql = "SELECT TPreCod FROM ObraPres WHERE ObrCod = " + objBBDD.SQL.TratarCadena(sObraIN) + " AND ObrTPreCer = 'S'";

            object oPresu = objBBDD.ExecuteScalar (sSql);

            // Convert.ToString turns a null or DBNull result into "", so a work with no
            // certification budget returns an empty string.
            return Convert.ToString(oPresu);
        }


		
		/// <summary>
		/// 'C' reads the ObrTPreCos flag and 'V' reads the ObrTPreCer flag. Any other character
		/// throws before the database is queried.
		/// </summary>
		public static DataTable TPreCod ( String sObrCod , Char cCostosVentas , BBDD objBBDD )
		{
			DataTable dtTPreCod = new DataTable();
			String sTPreCod="";
			String sSql;

			if (cCostosVentas == 'C')
			{
				sSql = "SELECT TPreCod,ObrTPreCos FROM OBRAPRES WHERE ObrCod=" + objBBDD.SQL.TratarCadena(sObrCod);
				objBBDD.CargarDataTable (dtTPreCod , sSql);
			
				foreach (DataRow dRow in dtTPreCod.Rows)
				{
					// Any non-empty flag counts, not only 'S'. DBNull becomes "" and is skipped.
					// For rows (P1, null) and (P2, 'S') with 'C', the loop picks P2 and stops.
					if (Convert.ToString(dRow["ObrTPreCos"]) != "")
					{
						sTPreCod = Convert.ToString(dRow["TPreCod"]);
						break;
					}
				}
			}
			else
			{
				if (cCostosVentas == 'V')
				{
					sSql = "SELECT TPreCod,ObrTPreCer FROM OBRAPRES WHERE ObrCod=" + objBBDD.SQL.TratarCadena(sObrCod);
					objBBDD.CargarDataTable (dtTPreCod , sSql);
			
					foreach (DataRow dRow in dtTPreCod.Rows)
					{
						if (Convert.ToString(dRow["ObrTPreCer"]) != "")
						{
							sTPreCod = Convert.ToString(dRow["TPreCod"]);
							break;
						}
					}
				}
				else
				{
					throw new Exception ("No se ha introducido una opción válida");
				}
			}
			
			// When no row is flagged, the method returns a new DataTable with no columns rather
			// than the loaded OBRAPRES rows.
			if (sTPreCod == "")
			{
				return new DataTable();
			}
			else
			{
				// A fresh table is used so that the OBRAPRES columns already loaded do not mix
				// with the TIPOPRES columns.
				dtTPreCod = new DataTable();
				sSql = "SELECT * FROM TIPOPRES WHERE TPreCod = " + objBBDD.SQL.TratarCadena(sTPreCod);
				objBBDD.CargarDataTable (dtTPreCod , sSql);

				return dtTPreCod;
			}
		}

	


		/// <summary>Método para actualizar el tipo de presupuesto en ObraPres</summary>
		/// <param name="sCodigoObra">Codigo de la obra</param>
		/// <param name="sCodPresu">Tipo de presupuesto</param>
		public static void AsignarPresupuestoProduccion(string sCodigoObra, 
														string sCodPresu,
                                                        BBDD objTransaccion)
		{
            SQL objSQL = objTransaccion.SQL;
		
			string sSql = "SELECT COUNT(*) FROM ObraPres WHERE " + objSQL.TratarCadena("ObrCod", sCodigoObra) 
				+ " AND " + objSQL.TratarCadena("TPreCod", sCodPresu);

			// The count decides between updating the existing work and budget row or inserting a
			// new one.
			int nCount = objTransaccion.ExecuteInt(sSql);
			/*Dep. el tipo de presupuesto sCodPresu todavía no está contabilizado hay que darlo de alta,
			ya que aún no tenemos código de la obra. En caso contrario actualizar*/
			if (nCount > 0)
			{
				// Only this budget's flag is set to 'S'. Any flag already set on another budget
				// type of the same work is left as it is.
				sSql = "UPDATE ObraPres SET ObrTPreCos = " + objSQL.TratarCadena("S") + " WHERE " 
					+ objSQL.TratarCadena("ObrCod", sCodigoObra) + " AND " 
					+ objSQL.TratarCadena("TPreCod", sCodPresu);

				objTransaccion.ExecuteNonQuery (sSql);
			}
			else
			{
				// The new row gets only the work code, the budget code and the 'S' flag. Its other
				// columns get whatever the table gives them.
				sSql = "INSERT INTO ObraPres (ObrCod,TPreCod,ObrTPreCos) VALUES (" 
					+ objSQL.TratarCadena(sCodigoObra, 5) + "," 
					+ objSQL.TratarCadena(sCodPresu, 10) + "," 
					+ objSQL.TratarCadena("S") + ")";

                objTransaccion.ExecuteNonQuery(sSql);


				
				// ObrNumL is raised only when a row is inserted. For example, a first call for
				// work W and budget P1 inserts the row and adds 1. A second call finds a count of
				// 1 and only updates the flag.
				sSql = "UPDATE Obras SET ObrNumL=ObrNumL+1 WHERE " + objSQL.TratarCadena("ObrCod", sCodigoObra);

                objTransaccion.ExecuteNonQuery(sSql);
			}
        }

        /// <summary>Método para actualizar el tipo de presupuesto en ObraPres</summary>
        /// <param name="sCodigoObra">Codigo de la obra</param>
        /// <param name="sCodPresu">Tipo de presupuesto</param>
        public static void AsignarPresupuestoCertificacion(string sCodigoObra,
                                                        string sCodPresu,
                                                        BBDD objTransaccion)
        {
            // Same steps as AsignarPresupuestoProduccion, but it sets ObrTPreCer, the
            // certification flag, instead of ObrTPreCos.
            SQL objSQL = objTransaccion.SQL;

            string sSql = "SELECT COUNT(*) FROM ObraPres WHERE " + objSQL.TratarCadena("ObrCod", sCodigoObra)
                + " AND " + objSQL.TratarCadena("TPreCod", sCodPresu);

            int nCount = objTransaccion.ExecuteInt(sSql);
            /*Dep. el tipo de presupuesto sCodPresu todavía no está contabilizado hay que darlo de alta,
			ya que aún no tenemos código de la obra. En caso contrario actualizar*/
            if (nCount > 0)
            {
                sSql = "UPDATE ObraPres SET ObrTPreCer = " + objSQL.TratarCadena("S") + " WHERE "
                    + objSQL.TratarCadena("ObrCod", sCodigoObra) + " AND "
                    + objSQL.TratarCadena("TPreCod", sCodPresu);

                objTransaccion.ExecuteNonQuery(sSql);
            }
            else
            {
                sSql = "INSERT INTO ObraPres (ObrCod,TPreCod,ObrTPreCer) VALUES ("
                    + objSQL.TratarCadena(sCodigoObra, 5) + ","
                    + objSQL.TratarCadena(sCodPresu, 10) + ","
                    + objSQL.TratarCadena("S") + ")";

                objTransaccion.ExecuteNonQuery(sSql);



                sSql = "UPDATE Obras SET ObrNumL=ObrNumL+1 WHERE " + objSQL.TratarCadena("ObrCod", sCodigoObra);

                objTransaccion.ExecuteNonQuery(sSql);
            }
        }
	}

}
