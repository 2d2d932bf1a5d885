using System;
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;
using GarlaVan;
using VelvoRia.LogicaNegocio;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Clase que realiza las operaciones sobre la tabla NET14ACCIONES
	/// </summary>
	public class Net14Acciones
	{
		/// <summary>
		/// Creación de la tabla
		/// </summary>
        public static void Construir(BBDD objBBDD)
        {
            SQL oSql = objBBDD.SQL;

            try
            {
                //CodAccion,CodCliente,CodCampanya,Resultado,Fecha,PersonaContacto,Tfno,Email,Comentarios,
                //CodUsuario
                string[] asSentencias = 
				{
                    "CREATE TABLE NET14ACCIONES ( " +
                    "CODACCION NUMBER(10,0) NOT NULL ENABLE, " +
                    "CODCLIENTE NUMBER(10,0) NOT NULL ENABLE, " +
                    "CODCAMPANYA NUMBER(10,0) NOT NULL ENABLE, " +
                    "RESULTADO VARCHAR2(50 BYTE) NOT NULL ENABLE, " +
                    "FECHA DATE NOT NULL ENABLE, " +
                    "PERSONACONTACTO VARCHAR2(50 BYTE), " +
                    "TFNO VARCHAR2(30 BYTE), " +
                    "EMAIL VARCHAR2(30 BYTE), " +
                    "COMENTARIOS VARCHAR2(2000 BYTE), " +
                    "CODUSUARIO NUMBER(5,0), " +
                    "CONSTRAINT PK_NETACCIONES PRIMARY KEY (CODACCION,CODCLIENTE, CODCAMPANYA) ENABLE, " +
                    "CONSTRAINT FK_NET14ACCAM FOREIGN KEY (CODCAMPANYA) REFERENCES NET14CAMPANYA (CODCAMPANYA) ENABLE, " +
                    "CONSTRAINT FK_NET14ACCLI FOREIGN KEY (CODCLIENTE) REFERENCES NET14CLIENTES (CODCLIENTE) ENABLE )" 
				};

                foreach (string sQuery in asSentencias)
                {
                    // The foreign keys point to NET14CAMPANYA and NET14CLIENTES, so both tables
                    // must exist before this statement runs.
                    objBBDD.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception exc)
            {
                Log.LogException(exc, "Error al crear la tabla NET14ACCIONES");
                throw exc;
            }
        }

        /// <summary>
        /// Construir2
        /// </summary>
        public static void Construir2(BBDD objBBDD)
        {
            SQL oSql = objBBDD.SQL;

            try
            {
                //ALTERAR TABLA
                string sQuery1 = "UPDATE NET14ACCIONES SET CODUSUARIO = null";
                // CODUSUARIO is blanked first because Oracle only lets a column change datatype
                // when it is empty, so every stored user code is lost in this upgrade.
                string sQuery2 = "ALTER TABLE NET14ACCIONES MODIFY CODUSUARIO CHAR(10)";
                string[] sArraySentencias = { sQuery1, sQuery2 };

                foreach (string Sentencia in sArraySentencias)
                {
                    objBBDD.ExecuteNonQuery(Sentencia);
                }
            }
            catch (Exception exc)
            {
                Log.LogException(exc, "Error al actualizar o modificar la tabla NET14ACCIONES");
                throw exc;
            }
        }

        /// <summary>
        /// Construir3
        /// </summary>
        public static void Construir3(BBDD objBBDD)
        {
            SQL oSql = objBBDD.SQL;

            try
            {
                //ALTERAR TABLA
                string sQuery1 = "ALTER TABLE NET14ACCIONES MODIFY  PERSONACONTACTO VARCHAR2(130)";
                string[] sArraySentencias = { sQuery1 };

                foreach (string Sentencia in sArraySentencias)
                {
                    objBBDD.ExecuteNonQuery(Sentencia);
                }
            }
            catch (Exception exc)
            {
                Log.LogException(exc, "Error al actualizar o modificar la tabla NET14ACCIONES");
                throw exc;
            }
        }

		/// <summary>
        /// Devuelve una DataTable con una accion concreta
		/// </summary>
        public static DataTable GetDatosAccion(long iCodAccion, long iCodCliente, long iCodCampanya, BBDD objBBDD)
		{
            string sQuery = "SELECT * FROM Net14Acciones WHERE " +
                objBBDD.SQL.TratarNumero("CodAccion", iCodAccion) + " AND " +
                objBBDD.SQL.TratarNumero("CodCliente", iCodCliente) + " AND " +
                objBBDD.SQL.TratarNumero("CodCampanya", iCodCampanya);

			DataTable dt = new DataTable();

            objBBDD.CargarDataTable(dt, sQuery);

			return dt;
		}

        /// <summary>
        /// Sobrecarga del método GetSiguienteAccion que devuelve
        /// un DataTable con la Accion en lugar de un objeto Accion
        /// </summary>
        public static DataTable dtGetSiguienteAccion(long iCodCampanya, BBDD objTransaccion)
        {
            SQL oSql = objTransaccion.SQL;
            string sQuery;
            DataTable dt = new DataTable("Accion");

            try
            {
                sQuery = "SELECT COUNT(*) FROM Net14Acciones WHERE " + oSql.TratarNumero("CodCampanya", iCodCampanya) +
                    " AND " + oSql.TratarCadena("Resultado", Enumerados.ResultadoAccion.Pendiente.ToString());

                // If no action is pending, the campaign moves on to a new client instead of
                // reading existing rows.
                if (objTransaccion.ExecuteInt(sQuery) == 0)
                {
                    dt = Miscelanea.GenerarPrimeraAccionCliente(iCodCampanya, objTransaccion);
                }
                else
                {
                    // Selecionado primero la fecha más temprana que exista para que en el caso de que 
                    // se selecione una acción cuya fecha es posterior a la actual, no bloqueamos la selección de 
                    // un cliente nuevo. Por defecto ponemos 10 minutos, una campaña puede tener de duración de varias
                    // horas, por lo que no bloquea demasiado. 
                    // Hacemos esta triquiñuela porque no nos da resultado el 
                    // comparar en la consulta la fecha del sistema con la de la acción, por problemas de fecha local.
                    sQuery = "SELECT CodAccion,CodCliente,CodCampanya,Resultado,Fecha,PersonaContacto,Tfno,Email,Comentarios " +
                        " FROM Net14Acciones WHERE " +
                        " Fecha= (SELECT MIN(Fecha) FROM Net14Acciones WHERE " + oSql.TratarNumero("CodCampanya", iCodCampanya) +
                        " AND " + oSql.TratarCadena("Resultado", Enumerados.ResultadoAccion.Pendiente.ToString()) + ") AND " +
                        oSql.TratarNumero("CodCampanya", iCodCampanya) +
                        " AND " + oSql.TratarCadena("Resultado", Enumerados.ResultadoAccion.Pendiente.ToString());

                    // This loads every pending row that shares the earliest date, and only row 0
                    // is used, so a tie gives whichever row the database returns first.
                    objTransaccion.CargarDataTable(dt, sQuery);

                    // Si la fecha es posterior a la hora del sistema le ponemos la última accion generada.
                    DateTime dtFecha = Convert.ToDateTime(dt.Rows[0]["Fecha"]);

                    // ts is positive when the action is scheduled later than the local clock. For
                    // example, an action at 10:15 checked at 10:00 gives 15 minutes.
                    TimeSpan ts = dtFecha.Subtract(DateTime.Now);

                    // Actions more than 10 minutes ahead are passed over for a new client. For
                    // example, 15 minutes generates a new one, while 8 minutes keeps the pending
                    // action.
                    if (ts.TotalMinutes > 10)
                        dt = Miscelanea.GenerarPrimeraAccionCliente(iCodCampanya, objTransaccion);
                }
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
                throw exc;
            }

            return dt;
        }


        /// <summary>
        /// Consulta SQL para sacar todos los datos relativos a las acciones
        /// pendientes de una campaña
        /// </summary>
        /// <param name="iCodCampanya">codigo de la campaña</param>
        /// <returns></returns>
        public static string SelectAccionesPendientes(long iCodCampanya, BBDD objBBDD)
        {
            // Si se incluye la tabla Net14Acciones en la búsqueda porque 
            // hab calde de salir todos los codclientes y tenemos columnas con el mismo nombre
            string sQuery = "SELECT Net14Acciones.CodAccion AS CodAccion," +
                    "Net14Acciones.CodCliente AS CodCliente,Net14Clientes.RazonSocial AS RazonSocial," +
                    "Net14Acciones.Fecha AS Fecha,Net14Acciones.PersonaContacto AS PersonaContacto," +
                    "Net14Acciones.Tfno AS Tfno,Net14Acciones.Comentarios AS Comentarios " +
                    "FROM (Net14Acciones " +
                    "INNER JOIN Net14Clientes ON Net14Acciones.CodCliente=Net14Clientes.CodCliente) " +
                    "INNER JOIN Net14ClienteCampanya ON Net14Acciones.CodCampanya=Net14ClienteCampanya.CodCampanya AND " +
                    "Net14Acciones.CodCliente=Net14ClienteCampanya.CodCliente WHERE " +
                    objBBDD.SQL.TratarNumero("Net14Acciones.CodCampanya", iCodCampanya) + " AND " +
                    objBBDD.SQL.TratarCadena("Net14Acciones.Resultado", Enumerados.ResultadoAccion.Pendiente.ToString()) + " AND " +
                    objBBDD.SQL.TratarCadena("Net14Clientes.Estado", Enumerados.EstadoClienteCampanya.Activo.ToString()) +
                    " ORDER BY Net14Acciones.Fecha";

            // The query is only built here. The join to Net14ClienteCampanya keeps only clients
            // linked to the campaign, and the oldest dates come first.
            return sQuery;
        }

        /// <summary>
        /// Devuelve todos los DataRows que sean correspondientes a las 
        /// acciones pendientes de una campaña
        /// </summary>
        public static DataSet dsAccionesPendientes(long iCodCampanya, BBDD objBBDD)
        {
            DataSet objDataSet = new DataSet();

            objDataSet.Tables.Add(dtAccionesPendientes(iCodCampanya, objBBDD));

            return objDataSet;
        }

        /// <summary>
        /// Devuelve todos los DataRows que sean correspondientes a las 
        /// acciones pendientes de una campaña
        /// </summary>
        public static DataTable dtAccionesPendientes(long iCodCampanya, BBDD objBBDD)
        {
            string sQuery = SelectAccionesPendientes(iCodCampanya, objBBDD);
            DataTable objDataTable = new DataTable();

            // The loaded table is named Net14Acciones, so callers can find it under that name in
            // dsAccionesPendientes.
            objBBDD.CargarDataTable(objDataTable, sQuery, "Net14Acciones");

            return objDataTable;
        }

        /// <summary>
        /// Obtiene el registro de la Tabla Net14Acciones que ha ejecutado la acción
        /// siguiente a la dada
        /// </summary>
        public static DataRow GetProxAccion(DataRow objDataRowAccion, BBDD bd)
        {
            SQL oSql = bd.SQL;

            try
            {
                DataTable dt = new DataTable();
                // The "next" action is CodAccion + 1 for the same client and campaign, so for
                // action 7 this looks for 8. A gap in the numbering returns null.
                string sQuery = "SELECT * FROM Net14Acciones WHERE " +
                    oSql.TratarNumero("CodAccion", Convert.ToInt64(objDataRowAccion["CodAccion"]) + 1) + " AND " +
                    oSql.TratarNumero("CodCliente", (objDataRowAccion["CodCliente"])) + " AND " +
                    oSql.TratarNumero("CodCampanya", (objDataRowAccion["CodCampanya"]));

                bd.CargarDataTable(dt, sQuery);

                if (dt.Rows.Count == 0)
                    return null;
                else
                    return dt.Rows[0];
            }
            catch (Exception exc)
            {
               
                Log.LogException(exc);
                throw exc;
            }
        }

        /// <summary>
        /// Guarda una accion del DataRow suministrado en base de datos, en caso
        /// de que no existe en la tabla Net14Acciones, la crea de nuevo, en caso contrario, 
        /// la actualiza
        /// </summary>
        public static void GuardarAccion(DataRow objDataRowAccion, BBDD db)
        {
            // All three key columns must hold values, because Convert.ToInt64 throws on DBNull.
            long iCodAccion = Convert.ToInt64(objDataRowAccion["CodAccion"]);
            long iCodCliente = Convert.ToInt64(objDataRowAccion["CodCliente"]);
            long iCodCampanya = Convert.ToInt64(objDataRowAccion["CodCampanya"]);

            // Insert or update is decided by the three-column primary key; no other column is
            // compared.
            if (GetDatosAccion(iCodAccion, iCodCliente, iCodCampanya, db).Rows.Count == 0)
            {
                //ahora insertamos la accion en bbdd
                db.InsertarDataRow("Net14Acciones", objDataRowAccion);
            }
            else
            {
                string sQuery;
                SQL oSql = db.SQL;


                sQuery = "UPDATE Net14Acciones SET ";
                sQuery += "Resultado=" + oSql.TratarCadena(objDataRowAccion["Resultado"]) + ",";
                sQuery += "Fecha=" + oSql.TratarFecha(objDataRowAccion["Fecha"]) + ",";
                // A DBNull value is written as a literal NULL and never passed to TratarCadena.
                // Email and Comentarios below follow the same rule.
                sQuery += "PersonaContacto=" + (objDataRowAccion["PersonaContacto"] == System.DBNull.Value ? "NULL" : oSql.TratarCadena(objDataRowAccion["PersonaContacto"])) + ",";
                sQuery += "Tfno=" + (objDataRowAccion["Tfno"] == System.DBNull.Value ? "NULL" : oSql.TratarCadena(objDataRowAccion["Tfno"])) + ",";
                sQuery += "Email=" + (objDataRowAccion["Email"] == System.DBNull.Value ? "NULL" : oSql.TratarCadena(objDataRowAccion["Email"])) + ",";
                sQuery += "Comentarios=" + (objDataRowAccion["Comentarios"] == System.DBNull.Value ? "NULL" : oSql.TratarCadena(objDataRowAccion["Comentarios"])) + ",";
                // CodUsuario is taken from DatosUserGeneral.Nombre, so the row's own CodUsuario is
                // never written on update.
                sQuery += "CodUsuario=" + oSql.TratarNumeroNonQuery(DatosUserGeneral.Nombre);

                // The key columns are only used to find the row and are never changed.
                sQuery += " WHERE " +
                    oSql.TratarNumero("CodAccion", iCodAccion) + " AND " +
                    oSql.TratarNumero("CodCliente", iCodCliente) + " AND " +
                    oSql.TratarNumero("CodCampanya", iCodCampanya);


                db.ExecuteNonQuery(sQuery);
            }
        }

        /// <summary>
        /// Devuelve una cadena que contiene todas las acciones atribuídas
        /// a un cliente en una campaña.
        /// </summary>
        public static string GetHistoricoComentarios(long iCodCliente, long iCodCampanya, bool bIncluirUltimaAccion, BBDD bd)
        {
            SQL oSql = bd.SQL;

            // Ordenado en orden descendente por acción para mostrar la última acción primero...
            string sQuery = " SELECT * FROM Net14Acciones " +
                " WHERE " + oSql.TratarNumero("CodCliente", iCodCliente) + " AND " +
                oSql.TratarNumero("CodCampanya", iCodCampanya) +
                " ORDER BY CodAccion DESC";

            string sTexto = "";

            DataTable dt = new DataTable();

            bd.CargarDataTable(dt, sQuery);

            // El bucle comienza en 0 o 1, dependiendo si ha incluido ya el usuario la última acción 
            // en los texbox correspondientes.
            int iStart = (bIncluirUltimaAccion ? 0 : 1);

            // When bIncluirUltimaAccion is false, row 0 (the highest CodAccion) is skipped. With
            // zero or one row the result is an empty string.
            for (int iAccion = iStart; iAccion < dt.Rows.Count; iAccion++)
            {
                DataRow rowAccion = dt.Rows[iAccion];

                // The "f" format gives the long date with short time in the current culture.
                sTexto += ("Fecha: " + Convert.ToDateTime(rowAccion["Fecha"]).ToString("f")) + "\r\n";

                // Resultado is parsed back into the enum, so the stored text must match one of its
                // names.
                sTexto += ("Resultado: " + Enumerados.ToString(Enumerados.ToResultadoAccion(Convert.ToString(rowAccion["Resultado"])))) + "\r\n";

                sTexto += ("Persona contacto: " + Convert.ToString(rowAccion["PersonaContacto"])) + "\r\n";

                sTexto += ("Teléfono: " + Convert.ToString(rowAccion["Tfno"])) + "\r\n";

                sTexto += ("Comentarios:\r\n" + Convert.ToString(rowAccion["Comentarios"])) + "\r\n";

                sTexto += "**************\r\n\r\n";
            }

            return sTexto;
        }

        // ¿Has llamado a este cliente alguna vez?
        public static int NumAcciones(long iCodCliente, long iCodCampanya, BBDD objTransaccion)
        {
            SQL oSql = objTransaccion.SQL;

            string sQuery = "SELECT COUNT(*) FROM Net14Acciones WHERE " + oSql.TratarNumero("CodCampanya", iCodCampanya) +
                " AND " + oSql.TratarNumero("CodCliente", iCodCliente);

            // The cast assumes the count fits in an int.
            return (int)objTransaccion.ExecuteInt(sQuery);
        }

        /// <summary>
        /// ATENCIÓN: Sólo debe ser llamado cuando se produce un error en la aplicación.
        /// Si no el CBO puede estar vendiendo con una acción que se queda bloqueada.
        /// </summary>
        public static void LiberarAccionEnCurso(long iCodAccion, long iCodCliente, long iCodCampanya, BBDD objBBDD)
        {
            SQL oSql = objBBDD.SQL;

            try
            {
                // The update runs in its own transaction, which is rolled back before the
                // exception is rethrown.
                objBBDD.beginTransaction();

                // Only a row still EnCurso reverts to Pendiente. An action already finished is
                // left as it is and no row changes.
                string sQuery = "UPDATE Net14Acciones SET Resultado=" + oSql.TratarCadena(Enumerados.ResultadoAccion.Pendiente.ToString()) +
                    " WHERE " + oSql.TratarCadena("Resultado", Enumerados.ResultadoAccion.EnCurso.ToString()) +
                    " AND " + oSql.TratarNumero("CodAccion", iCodAccion) +
                    " AND " + oSql.TratarNumero("CodCliente", iCodCliente) +
                    " AND " + oSql.TratarNumero("CodCampanya", iCodCampanya);

                objBBDD.ExecuteNonQuery(sQuery);

                objBBDD.commitTransaction();
            }
            catch (Exception exc)
            {
                objBBDD.rollbackTransaction();
                Log.LogException(exc);
                throw exc;
            }
        }

        /// <summary>
        /// El ejecutable VariablesGlobales, al ser lanzado en modo Administración, libera
        /// todas las acciones que se han quedado en curso sin llamar y que pudieran tener
        /// quien trabaje con ellas.
        /// </summary>
        public static int LiberarAccionesEnCurso(string codUsuario, BBDD objBBDD)
        {
            // This returns the number of actions released for that user, and 0 when none were in
            // progress.
            string sQuery = "UPDATE Net14Acciones SET Resultado=" + objBBDD.SQL.TratarCadena(Enumerados.ResultadoAccion.Pendiente.ToString()) +
                " WHERE " + objBBDD.SQL.TratarCadena("Resultado", Enumerados.ResultadoAccion.EnCurso.ToString()) +
                " AND " + objBBDD.SQL.TratarCadena("CodUsuario", codUsuario);

            return (int)objBBDD.ExecuteNonQuery(sQuery);
        }
	}
}
