using System;
using System.Data;

using BrariTor;
using GarlaVan;
using Zalvovex.BasesDatos;
using VelvoRia.LogicaNegocio;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Clase que realiza las operaciones sobre la tabla NETCONFIGURACIONES
	/// </summary>
	public class NetConfiguraciones
	{
        public static void Construir( BBDD objBBDD )
		{
            string sQuery = "CREATE TABLE NetConfiguraciones (VersionBDD INTEGER NOT NULL)";

			try
			{
				objBBDD.ExecuteNonQuery(sQuery);
                // A new database starts at version 16, and this table is expected to hold exactly
                // that one row.
                sQuery = "INSERT INTO NetConfiguraciones(VersionBDD) VALUES (" + objBBDD.SQL.TratarNumeroNonQuery(16) + ")";
				objBBDD.ExecuteNonQuery(sQuery);
			}
			catch(Exception exc)
			{
                Log.LogException(exc, "Query: " + sQuery);
				throw exc;
			}
		}

        /// <summary>
        /// Actualizar tabla NetCofiguraciones (10/06/2004)
        /// </summary>
        public static void Construir1( BBDD objBBDD )
        {
            string sQuery = "";

            try
            {
                // Access and Oracle need different ALTER syntax. Any other engine gets no columns
                // and no error.
                if (objBBDD.IsAccess())
                {
                    sQuery = "ALTER TABLE NetConfiguraciones ADD COLUMN CIF" +
                        "\t\t\t\t\t\t\tVARCHAR(255)";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE NetConfiguraciones ADD COLUMN DatosXML" +
                        "\t\t\t\t\t\tVARCHAR(1000)";
                    objBBDD.ExecuteNonQuery(sQuery);

                    sQuery = "ALTER TABLE NetConfiguraciones ADD COLUMN VecesSobrepasadoLicencias" +
                        "\tINTEGER";
                    objBBDD.ExecuteNonQuery(sQuery);
                }
                else if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
                {
                    sQuery = "ALTER TABLE NetConfiguraciones ADD (CIF" +
                        "\t\t\t\t\t\t\tVARCHAR2(255), DatosXML" +
                         "\t\t\t\t\t\tVARCHAR2(1000), VecesSobrepasadoLicencias" +
                         "\t\tNUMBER(5))";

                    objBBDD.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception exc)
            {
                Log.LogException(exc, "Parámetros extra: Query = " + sQuery);
                throw exc;
            }
        }

        /// <summary>
        /// Actualizar tabla NetCofiguraciones. Modificamos DatosXML para que tenga longitud de campo 4000.
        /// </summary>
        public static void Construir2( BBDD objBBDD )
        {
            // The MODIFY and VARCHAR2 syntax here is Oracle-only.
            string sQuery = "ALTER TABLE NETCONFIGURACIONES MODIFY DATOSXML VARCHAR2(4000)";
            
            try
            {
                objBBDD.ExecuteNonQuery(sQuery);
            }
            catch (Exception exc)
            {
                Log.LogException(exc, "Error al modificar la tabla NetConfiguraciones");
                throw exc;
            }
        }

        public static void Construir3( BBDD objBBDD )
        {
            SQL oSql = objBBDD.SQL;

            try
            {
                //ALTERAR TABLA
                string[] asSentencias = { 
                    "ALTER TABLE NETCONFIGURACIONES ADD REGID NUMBER(10)" 
				};

                foreach (string sQuery in asSentencias)
                {
                    objBBDD.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception exc)
            {
                Log.LogException(exc, "Error al crear la tabla NetConfiguraciones");
                throw exc;
            }
        }

        public static void Construir4( BBDD objBBDD )
        {
            SQL oSql = objBBDD.SQL;

            try
            {
                //ALTERAR TABLA
                string[] asSentencias = { 
                    "ALTER TABLE NETCONFIGURACIONES ADD IDSECUENCIA NUMBER(10)" 
				};

                foreach (string sQuery in asSentencias)
                {
                    objBBDD.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception exc)
            {
                Log.LogException(exc, "Error al modificar la tabla NetConfiguraciones");
                throw exc;
            }
        }


        public static void Construir5(BBDD objBBDD)
        {
            SQL oSql = objBBDD.SQL;

            try
            {
                //ALTERAR TABLA
                string[] asSentencias = { 
                    "ALTER TABLE NETCONFIGURACIONES ADD ADMINGOOGLECUENTA VARCHAR2(255)",
                    "ALTER TABLE NETCONFIGURACIONES ADD ADMINGOOGLEPWD VARCHAR2(255)"
				};

                foreach (string sQuery in asSentencias)
                {
                    objBBDD.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception exc)
            {
                Log.LogException(exc, "Error al crear la tabla NetConfiguraciones");
                throw exc;
            }
        }


        /// <summary>
		/// Actualiza el valor que se le paseen a la columna que se le indique
		/// por parámetro
		/// </summary>
        public static void ActualizaColumna(string sNombreColumna, object oValor, BBDD objBBDD)
		{
            DataTable objDataTable = new DataTable();

            // The table's existence is checked first so a missing table gives a clear message
            // instead of a database error.
            if (!objBBDD.ExisteTabla("NetConfiguraciones"))
                throw new ZalvovexExceptionOld("No existe la tabla NetConfiguraciones");

            objBBDD.CargarDataTable(objDataTable, "SELECT * FROM NetConfiguraciones");

            // The column list comes from loading the table itself, so only columns that already
            // exist are accepted.
            if (!objDataTable.Columns.Contains(sNombreColumna))
                throw new ZalvovexExceptionOld("La tabla NetConfiguraciones no contiene la columna " + sNombreColumna);

			DataColumn dc = objDataTable.Columns[sNombreColumna];
            string sQuery = "";

			// Only string, long and DateTime columns are handled; any other mapped type throws.
			if(dc.DataType.Equals(typeof(string)))
			{
				
				// There is no WHERE clause, so every row is updated, which relies on the table
				// holding a single row.
				sQuery = "UPDATE NetConfiguraciones SET " + sNombreColumna +
                    "=" + objBBDD.SQL.TratarCadena(oValor);
			}
			else if(dc.DataType.Equals(typeof(long)))
			{
				
				sQuery = "UPDATE NetConfiguraciones SET " + sNombreColumna +
                    "=" + objBBDD.SQL.TratarNumeroNonQuery(oValor);
			}
			else if(dc.DataType.Equals(Type.GetType("System.DateTime")))
			{
				
				sQuery = "UPDATE NetConfiguraciones SET " + sNombreColumna +
                    "=" + objBBDD.SQL.TratarFecha(oValor);
			}
			else
				throw new ZalvovexExceptionOld("La columna " + sNombreColumna + " no se creó correctamente y " +
				"no pertenece a ningún tipo válido");

            objBBDD.ExecuteNonQuery(sQuery);
		}

		/// <summary>
		/// Devuelve el valor de la tabla VersionBDD
		/// </summary>
        public static int GetVersionBDD(BBDD objBBDD)
		{
            string sQuery = "SELECT VersionBDD FROM NetConfiguraciones";

			try
			{
                // The version is read without a filter, which relies on the table holding a single
                // row.
                return objBBDD.ExecuteInt(sQuery);
			}
			catch(Exception exc)
			{
                Log.LogException(exc, "Parámetros extra: Query = " + sQuery);
				throw exc;
			}
		}


        /// <summary>
        /// Realiza un update en la tabla asignando el nuevo valor a la columna VersionBDD
        /// </summary>
        /// <example>
        /// NetConfiguraciones.SetVersionBDD(4);
        /// </example>
        public static void SetVersionBDD(int iNuevoValor, BBDD objBBDD)
        {
            string sQuery = "";

            try
            {
                sQuery = "UPDATE NetConfiguraciones SET VersionBDD=" + objBBDD.SQL.TratarNumeroNonQuery(iNuevoValor);
                objBBDD.ExecuteNonQuery(sQuery);
            }
            catch (Exception exc)
            {
                Log.LogException(exc, "Parámetros extra: Query = " + sQuery);
                throw exc;
            }
        }


        /// <summary>
        /// Función que devuelve el valor en codificado del CIF de la agenda.
        /// </summary>
        public static string TieneCIF(BBDD objBBDD)
        {
            string sCIF = "";

            string valor = null;

            // Both no row and a NULL CIF come back as an empty string.
            valor = objBBDD.ExecuteString("SELECT CIF FROM NetConfiguraciones");

            if (valor != null) {
                sCIF = valor;
            }

            return sCIF;
        }
        
        
        /// <summary>
        /// Función que actualiza los datos de las licencias de los módulos de Agenda si no está utilizándose aún.
        ///             False = Si no se actualizó o devolvió error.
        ///             True = Si se actualizó correctamente los datos de licencia si son correctos.
        /// </summary>
        public static bool ActualizarDatos(string sCIF, string sDatosZALVOVEX, BBDD objBBDD)
        {
            // Licence data is only written over an existing row. An empty table is never filled
            // here and the method returns false.
            if (ExisteRegistro(objBBDD)) {
                objBBDD.ExecuteNonQuery("Update NetConfiguraciones set CIF=" + objBBDD.SQL.TratarCadena(sCIF)
                    + ",DatosXML=" + objBBDD.SQL.TratarCadena(sDatosZALVOVEX));
                return true;
            }

            return false;
        }
        
        
        /// <summary>
        /// Función que devuelve XML con los Datos de licencia según licencia obtenida de la base de datos.
        /// </summary>
        public static string ObtenerDatosZalvovex(BBDD objBBDD)
        {
            string sDatosXML = "";
            string valor = null;

            valor = objBBDD.ExecuteString("SELECT DatosXML FROM NetConfiguraciones");

            if (valor != null) {
                sDatosXML = valor;
            }

            return sDatosXML;
        }


        
        /// <summary>
        /// Función que devuelve el valor del número de veces que se han sobrepasado el número de licencias.
        /// </summary>
        public static int ObtenerVecesSobrepasadoLicencias(BBDD objBBDD)
        {
            // This reads the counter straight from the table; ExecuteInt decides what a NULL
            // counter returns.
            return Convert.ToInt32( objBBDD.ExecuteInt("SELECT VecesSobrepasadoLicencias FROM NetConfiguraciones") );
        }

        
        
        /// <summary>
        /// Función que incrementa el número de intentos de acceso sin Licencia.
        /// </summary>
        public static void IncrementarIntentosAccesoSinLicencia(BBDD objBBDD)
        {
            if (ExisteRegistro(objBBDD))
            {
                // The counter is read and then written as value + 1, so 3 becomes 4.
                int vecesSobrepasado = ObtenerVecesSobrepasadoLicencias(objBBDD) + 1;
                objBBDD.ExecuteNonQuery("UPDATE NetConfiguraciones SET VecesSobrepasadoLicencias = " + Convert.ToString(vecesSobrepasado));
            }
        }


        

        /// <summary>
        /// Función que informa si existen registros en la tabla.
        /// </summary>
        private static bool ExisteRegistro(BBDD objBBDD)
        {
            if (objBBDD.ExecuteInt("SELECT Count(*) FROM NetConfiguraciones") > 0)
                return true;

            return false;
        }
        
        
        /// <summary>
        /// Función que borra los datos de la tabla relativa a la licencia.
        /// </summary>
        public static void BorrarLicencia(BBDD objBBDD)
        {
            // Nothing happens on an empty table.
            if (ExisteRegistro(objBBDD))
                objBBDD.ExecuteNonQuery("UPDATE NetConfiguraciones SET CIF='', DatosXML=''");
        }


        /// <summary>
        /// Función que carga la fecha de la base de datos
        /// </summary>        
        public static DateTime getDatabaseDate(BBDD objBBDD)
        {
            // SYSDATE FROM DUAL is Oracle syntax and returns the database server's clock, not the
            // local one.
            return objBBDD.ExecuteDateTime("SELECT SYSDATE FROM DUAL");
        }
	}
}
