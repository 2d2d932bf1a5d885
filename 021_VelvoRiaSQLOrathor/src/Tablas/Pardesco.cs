using System;

namespace VelvoRia.SQLOrathor.Tablas
{
	using Zalvovex.BasesDatos;
	using BrariTor;

	
	/// <summary>Clase para el mantenimiento de la tabla Pardesco</summary>
	public class Pardesco
	{
        /// <summary>
        /// Adds ParDesPD and sets it to 0 on existing rows, so they do not stay NULL. A second run
        /// fails on the ADD.
        /// </summary>
        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;

            try
            {
                string[] astrSentencias;
                astrSentencias = new string[] {"ALTER TABLE PARDESCO ADD ParDesPD NUMERIC(11,3)", 
											   "UPDATE PARDESCO SET ParDesPD = 0"};

                foreach (string strSentencia in astrSentencias)
                {
                    objBBDD.ExecuteNonQuery(strSentencia);
                }
            }
            catch (Exception eExcepcion)
            {
                Log.LogException(eExcepcion, "Error al modificar o actualizar la tabla Pardesco");
                throw eExcepcion;
            }
        }

        public static void Construir1(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;

            try
            {
                string[] astrSentencias;
                // Widening to CHAR(200)/CHAR(10) pads stored values with blanks. MODIFY can fail
                // if existing data does not fit a smaller size.
                astrSentencias = new string[] {"ALTER TABLE PARDESCO MODIFY PARDESDES CHAR(200)",
												  "ALTER TABLE PARDESCO MODIFY PARDESTIPU CHAR(10)",
												  "ALTER TABLE PARDESCO ADD DESCRIPCION VARCHAR2(4000)"};

                foreach (string strSentencia in astrSentencias)
                {
                    objBBDD.ExecuteNonQuery(strSentencia);
                }
            }
            catch (Exception eExcepcion)
            {
                Log.LogException(eExcepcion, "Error al modificar o actualizar la tabla Pardesco");
                throw eExcepcion;
            }

		}

        public static void Construir2(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;

            try
            {
                string[] astrSentencias;
                // Reduces ParDesPD from NUMBER(11,3) to at most 8 integer digits but gives it 6
                // decimals. Existing values with more integer digits would make the MODIFY fail.
                astrSentencias = new string[] {"ALTER TABLE PARDESCO MODIFY PARDESPC2 NUMBER(20,6)",
												  "ALTER TABLE PARDESCO MODIFY PARDESPV NUMBER(20,6)",
												  "ALTER TABLE PARDESCO MODIFY PARDESPV2 NUMBER(20,6)",
												  "ALTER TABLE PARDESCO MODIFY PARDESPD NUMBER(14,6)"};

                foreach (string strSentencia in astrSentencias)
                {
                    objBBDD.ExecuteNonQuery(strSentencia);
                }
            }
            catch (Exception eExcepcion)
            {
                Log.LogException(eExcepcion, "Error al modificar o actualizar la tabla Pardesco");
                throw eExcepcion;
            }

		}

        public static void Construir3(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            // A value of ' ' also matches blank-padded CHAR values, because CHAR comparison
            // ignores trailing blanks. Such rows get the default unit 'ud'.
            string strSentencia = "UPDATE PARDESCO SET PARDESTIPU = 'ud' WHERE (PARDESTIPU = ' ' OR PARDESTIPU IS NULL)";

            try
            {
                string[] astrSentencias;
                astrSentencias = new string[] {strSentencia };

                foreach (string strSent in astrSentencias)
                {
                    objBBDD.ExecuteNonQuery(strSent);
                }
            }
            catch (Exception eExcepcion)
            {
                Log.LogException(eExcepcion, "Error al modificar la tabla PARDESCO");
                throw eExcepcion;
            }

		}

		/// <summary>Método para saber si el código de descompuesto ya existe en Pardesco</summary>
		/// <param name="sCodigoDescompuesto">Código del decompuesto a consultar</param>
		/// <param name="objBBDD">Conexion a BBDD</param> 
		/// <returns>Si existe o no el código del descompuesto en Pardesco</returns>
		public static bool Existe(string sCodigoDescompuesto, BBDD objBBDD)
		{
			string sSql = "SELECT COUNT(*) FROM Pardesco WHERE" + objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto);

			// ExecuteInt64 is used because COUNT may come back as a wide numeric. Any count above
			// zero means the code exists.
			long nCount = objBBDD.ExecuteInt64 (sSql);

			return nCount > 0;
		}
			
		/// <summary>Método para saber si el código de descompuesto ya existe en Pardesco</summary>
		/// <param name="sCodigoObra">Código de la obra</param>
		/// <param name="sCodigoDescompuesto">Código del decompuesto a consultar</param>
		/// <param name="objBBDD">Conexion a BBDD</param> 
		/// <returns>Si existe o no el código del descompuesto en Pardesco</returns>
		public static bool Existe(string sCodigoObra, string sCodigoDescompuesto, BBDD objBBDD)
		{
			// Restricts the search to the project's production budget. If there is none,
			// PresuProduccion gives an empty value and the count is probably 0.
			string sSql = "SELECT COUNT(*) FROM Pardesco WHERE" + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) 
				+ "AND" + objBBDD.SQL.TratarCadena("TpreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD))
				+ "AND" + objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto);

			long nCount = objBBDD.ExecuteInt64 (sSql);

			return nCount > 0;
		}

		/// <summary>Método para saber la descripción para el código del descompuesto que nos pasan</summary>
		/// <param name="sCodigoObra">Código de la obra</param>
		/// <param name="sCodigoDescompuesto">Código del decompuesto a consultar</param>
		/// <param name="objBBDD">Conexion a BBDD</param> 
		/// <returns>La descripcion del código del descompuesto en Pardesco</returns>
		public static string Descripcion(string sCodigoObra, string sCodigoDescompuesto, BBDD objBBDD)
		{
            string sSql = "SELECT ParDesDes FROM ParDesCo WHERE"
                + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND"
                + objBBDD.SQL.TratarCadena("TpreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) 
                + "AND" + objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto);

            return objBBDD.ExecuteString(sSql);
		}

		/// <summary>Método para actualizar la descripción en Pardesco</summary>
		/// <param name="sCodigoObra">Código de la obra</param>
		/// <param name="sCodigoDescompuesto">Código del decompuesto a consultar</param>
		/// <param name="sDescripcion">Descripción del decompuesto</param>
		/// <param name="objBBDD">Conexion a BBDD</param> 
		/// <returns>Número de registros actualizados</returns>
		public static long UpdateDescripcion(string sCodigoObra, string sCodigoDescompuesto, 
			string sDescripcion, BBDD objBBDD)
		{
			string sSql;
			long nRegistros;

			// Calls PresuProduccion, which runs another query, so the UPDATE only touches the
			// production budget. The return value is the affected row count; 0 means no match.
			sSql = "UPDATE ParDesCo SET ParDesDes=" + objBBDD.SQL.TratarCadena(sDescripcion)
				+ " WHERE" + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND"
				+ objBBDD.SQL.TratarCadena("TpreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND"
				+ objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto);

			try
			{
				nRegistros = objBBDD.ExecuteNonQuery (sSql);
			}
			catch(Exception eExcepcion)
			{
				// The full query is logged to help reproduce the failure, then rethrown.
				Log.LogException(eExcepcion, "Parámetros extra: Query = " + sSql);

				throw eExcepcion;
			}
						
			return nRegistros;
		}

		/// <summary>Me calcula el precio de venta de un capítulo</summary>
		/// <param name="objBBDD">Conexión a la bbdd de la obra</param>
		/// <param name="sObra">Código de la obra</param>
		/// <param name="sPresupuesto">Código del presupuesto</param>
		/// <param name="sCapitulo">Código del capítulo</param>
		/// <returns>El Total de venta del capítulo</returns>
		public static decimal CalcularPrecioVentaCapitulo (string sObra, string sPresupuesto, 
			string sCapitulo, BBDD objBBDD)
		{
			string strSQLConsulta;

			// Sums ParDesPv2 over the price breakdown items linked to the chapter through DESCOMP.
			// With no rows SUM gives NULL, and the result depends on how ExecuteDecimal handles
			// that. An item that appears twice in DESCOMP is counted twice.
			strSQLConsulta = 
				"SELECT SUM(PARDESCO.ParDesPv2)  " +
				"FROM PARDESCO " +
					"INNER JOIN DESCOMP " +
				"ON PARDESCO.ObrCod=DESCOMP.ObrCod " +
					"AND PARDESCO.TPreCod=DESCOMP.TPreCod " +
					"AND PARDESCO.PARDESCOD=DESCOMP.ParDesCod  " +
				"WHERE DESCOMP.ObrCod=" + objBBDD.SQL.TratarCadena(sObra) + 
					" AND DESCOMP.TPreCod=" + objBBDD.SQL.TratarCadena(sPresupuesto) + 					
					" AND DESCOMP.CapCod=" + objBBDD.SQL.TratarCadena(sCapitulo);

			return objBBDD.ExecuteDecimal (strSQLConsulta);

		}		
		
		/// <summary>
		/// Variant with no budget filter, whose join also ignores TPreCod. It adds up every budget
		/// of the project, and can combine rows across budgets, so it can come out larger than the
		/// per-budget version.
		/// </summary>
		public static decimal CalcularPrecioVentaCapitulo (string sObra, 
			string sCapitulo, BBDD objBBDD)
		{
			string strSQLConsulta;

			strSQLConsulta = 
				"SELECT SUM(PARDESCO.ParDesPv2)  " +
				"FROM PARDESCO " +
					"INNER JOIN DESCOMP " +
				"ON PARDESCO.ObrCod=DESCOMP.ObrCod " +
					"AND PARDESCO.PARDESCOD=DESCOMP.ParDesCod  " +
				"WHERE DESCOMP.ObrCod=" + objBBDD.SQL.TratarCadena(sObra) +
				" AND DESCOMP.CapCod=" + objBBDD.SQL.TratarCadena(sCapitulo);
			
			return objBBDD.ExecuteDecimal (strSQLConsulta);
		}

	}

}
