/*
 * Applies successive schema changes to the EMPRESAS table and checks company tax codes. Each
 * Construir method builds a fixed list of ALTER TABLE or UPDATE statements and runs them one by
 * one through ExecuteNonQuery in array order. A failing statement stops the rest of that list
 * after the earlier ones have already run. The failure is logged with a short message and rethrown
 * to the caller. Construir6 fills columns that Construir5 adds, so Construir5 must run first.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;


namespace VelvoRia.SQLOrathor.Tablas
{
	public class Empresas
	{
		/// <summary>
		/// Adds two CHAR(15) and two CHAR(60) columns. If the first ALTER fails, none of the later
		/// columns are added.
		/// </summary>
		public static void Construir(BBDD objBBDD)
		{
			try
			{
				//Parametros
				string sQuery = "ALTER TABLE EMPRESAS ADD EmCGPSe  CHAR(15)";
				string sQuery1 = "ALTER TABLE EMPRESAS ADD EmCGPSa   CHAR(15)";
				string sQuery2 = "ALTER TABLE EMPRESAS ADD EmDGPSe   CHAR(60)";
				string sQuery3 = "ALTER TABLE EMPRESAS ADD EmDGPSa    CHAR(60)";
            
				//acciones
				string[] asQueries = {sQuery, sQuery1, sQuery2, sQuery3};
				foreach (string query in asQueries)
				{
					objBBDD.ExecuteNonQuery(query);
				}

			}
			catch (Exception objException)
			{
				//Manejo de excepcion
				string[] asParametros = {"Error al modificar la tabla EMPRESAS: " + objException.Message};
				// This log message includes the database's own error text, while the other
				// Construir methods log only a fixed message.
				Log.LogException(objException, asParametros);
				throw objException;
			}
		}

		public static void Construir2(BBDD objBBDD)
		{
			
			SQL objSQL = objBBDD.SQL;
			try
			{
				//Parametros
				string sQuery1 = "Alter Table Empresas ADD MaCuCod Char(2)";
				// The foreign key can only be created after sQuery1 has added MaCuCod, so these
				// two statements must stay in this order.
				string sQuery2 = "Alter Table Empresas ADD CONSTRAINT FK_Empresas_MaCuSeC FOREIGN KEY (MaCuCod) REFERENCES MaeCuSeC (MaCuCod) ";
				string sQuery3 = "ALTER TABLE Empresas ADD EmActEje Char(21)";
				// Runs after the foreign key exists, so rows with EMIBPAIS = 'ES' can only take
				// '01' if MaeCuSeC has that MaCuCod. Other companies keep the new column unset.
				string sQuery4 = "UPDATE EMPRESAS SET MACUCOD = '01' WHERE EMIBPAIS = 'ES'";
			
				//acciones
				string[] asQueries = {sQuery1, sQuery2, sQuery3, sQuery4};
				foreach (string query in asQueries)
				{
					objBBDD.ExecuteNonQuery(query);
				}

			}
			catch (Exception objException)
			{
				//Manejo de excepcion
				string[] asParametros = {"Error al actualizar la tabla Empresas"};
				Log.LogException(objException, asParametros);
				throw objException;
			}
		}

		public static void Construir3(BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;
			try
			{
				//Parametros
				string sQuery = "ALTER TABLE EMPRESAS ADD CAlEfect CHAR(15)";
				string sQuery1 = "ALTER TABLE EMPRESAS ADD CVEfect  CHAR(15)";
				// Sets every existing row to a single space instead of leaving the newly added
				// columns empty.
				string sQuery2 = "UPDATE EMPRESAS SET CAlEfect = ' '";
				string sQuery3 = "UPDATE EMPRESAS SET CVEfect  = ' '";
			
				//acciones
				string[] asQueries = {sQuery, sQuery1, sQuery2, sQuery3};
				foreach (string query in asQueries)
				{
					objBBDD.ExecuteNonQuery(query);
				}

			}
			catch (Exception objException)
			{
				//Manejo de excepcion
				string[] asParametros = {"Error al actualizar la tabla Empresas"};
				Log.LogException(objException, asParametros);
				throw objException;
			}
		}
        //AÑADIDO PARA NUEVO CAMPO EN TABLA EMPRESAS
        public static void Construir4(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                //Parametros
                string sQuery1 = "ALTER TABLE EMPRESAS ADD EMMONCOD CHAR(5)";
                //acciones
                string[] asQueries = { sQuery1 };
                foreach (string query in asQueries)
                {
                    objBBDD.ExecuteNonQuery(query);
                }
            }
            catch (Exception objException)
            {
                //Manejo de excepcion
                string[] asParametros = { "Error al crear la tabla Empresas" };
                Log.LogException(objException, asParametros);
                throw objException;
            }
        }

		/// <summary>
		/// Construye los campos relació nados con optimización de control de stocks.
		/// </summary>
		/// <param name="objBBDD"></param>
		public static void Construir5(BBDD objBBDD)
		{			
			// Adds the three one-character flag columns that Construir6 later fills with 'N', 'N'
			// and 'O'.
			SQL objSQL = objBBDD.SQL;
			try
			{
				//Parametros
				string sQuery1 =  "ALTER TABLE EMPRESAS ADD EMCONSTOCK CHAR(1)";
				string sQuery2 =  "ALTER TABLE EMPRESAS ADD EmPPP CHAR(1)";
				string sQuery3 =  "ALTER TABLE EMPRESAS ADD EmPPPTip CHAR(1)";

				//busquedas
				string[]asQueries = {sQuery1,sQuery2,sQuery3};
                
				//acciones
				foreach (string query in asQueries)
				{
					objBBDD.ExecuteNonQuery(query);
				}

			}
			catch (Exception objException)
			{
				//Manejo de excepcion
				string[] asParametros = {"Error al modificar la tabla Empresas"};
				Log.LogException(objException, asParametros);
				throw objException;
			}
		}

		/// <summary>
		/// Inicializa los campos relacionados con optimización de control de stocks.
		/// </summary>
		/// <param name="objBBDD"></param>
		public static void Construir6(BBDD objBBDD)
		{			
			// Overwrites every row, not just new ones. Running it again resets EMCONSTOCK and
			// EMPPP to 'N', EMPPPTIP to 'O' and EMCONPTCP to 10000000.
			SQL objSQL = objBBDD.SQL;
			try
			{
				//Parametros
				string sQuery1 =  "UPDATE EMPRESAS SET EMCONSTOCK = 'N'";
				string sQuery2 =  "UPDATE EMPRESAS SET EMCONPTCP = 10000000";
				string sQuery3 =  "UPDATE EMPRESAS SET EMPPP = 'N'";
				string sQuery4 =  "UPDATE EMPRESAS SET EMPPPTIP = 'O'";

				//busquedas
				string []asQueries = {sQuery1,sQuery2,sQuery3,sQuery4};
                
				//acciones
				foreach (string query in asQueries)
				{
					objBBDD.ExecuteNonQuery(query);
				}

			}
			catch (Exception objException)
			{
				//Manejo de excepcion
				string[] asParametros = {"Error al actualizar la tabla Empresas"};
				Log.LogException(objException, asParametros);
				throw objException;
			}
		}
		public static void Construir7(BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;
			

			// The statements are built outside the try, and only their execution is guarded. A
			// failure on EMPFP leaves EMPWWW unadded.
			string sQuery = "ALTER TABLE EMPRESAS ADD EMPFP CHAR(5)";
			string sQuery2 = "ALTER TABLE EMPRESAS ADD EMPWWW CHAR(50)";

			try
			{
				string []asQueries = {sQuery, sQuery2};
				foreach (string query in asQueries)
				{	
					objBBDD.ExecuteNonQuery(query);
				}
			}
			catch(Exception objException)
			{
				string []asParametros = {"Error al modificar la tabla EMPRESAS"};
				Log.LogException(objException,asParametros);      
				throw objException;
			}
		}
        public static void Construir8(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                // MODIFY is Oracle-style syntax for changing a column, here widening EMIBDOM to
                // CHAR(80). The two ADD statements run only if it succeeds.
                string[] asQueries = { "ALTER TABLE EMPRESAS MODIFY EMIBDOM CHAR(80)", "ALTER TABLE EMPRESAS ADD EMPCODM CHAR(50)", "ALTER TABLE EMPRESAS ADD ACTIVO CHAR(1)" };
                foreach (string query in asQueries)
                {
                    objBBDD.ExecuteNonQuery(query);
                }
            }
            catch (Exception objException)
            {
                //Manejo de excepcion
                string[] asParametros = { "Error al modificar la Tabla EMPRESAS" };
                Log.LogException(objException, asParametros);
                throw objException;
            }
        }
        public static bool ExisteCIF(string sCif, BBDD objBBDD)
        {
            // Trim strips spaces from the argument only, so ' B123 ' is searched as 'B123'. A null
            // sCif throws before any query runs.
            string sSQL = "Select count (emibcif) from EMPRESAS WHERE emibcif = " + objBBDD.SQL.TratarCadena(sCif.Trim());

            // Any count of one or more gives true, so duplicate CIFs still return true.
            return objBBDD.ExecuteInt64(sSQL) > 0;
        }
	}
}
