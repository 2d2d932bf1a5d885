/*
 * Keeps a record of active sessions in NET01UsuariosActivos. Each row stores a machine, a Windows
 * user, an application user, an application, a MAC and a last-action time.
 * RegistrarComoUsuarioActivo adds a row, SetFechaUltimaAccion refreshes it and
 * EliminarUsuarioActivo removes it. EliminarUsuariosAntiguos sweeps the table and removes rows
 * whose last action is older than a tolerance. The times written and compared come from
 * GetFechaHoraServidor rather than the local clock, so every client measures against the server's
 * time.
 */
using System;
using System.Data;

using Zalvovex.BasesDatos;
using BrariTor;
using General = BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Descripción breve de Net01UsuariosActivos.
    /// </summary>
    public class Net01UsuariosActivos
    {
        /// <summary>
        /// Método para generar la tabla
        /// </summary>
        public static void Construir(BBDD objTransaccion)
	    {
          string psSQL = "";

          try
          {
            // Only the Access check and the three Oracle provider checks choose a CREATE
            // statement. The two forms differ in types: INTEGER and DATETIME against NUMBER(15)
            // and DATE, and VARCHAR against VARCHAR2.
            if (objTransaccion.IsAccess())
            {
              psSQL = "CREATE TABLE NET01UsuariosActivos(UsuarioActivoCodigo			INTEGER		CONSTRAINT PKUsuarioActivoCodigo PRIMARY KEY, NombreEquipoWindows			VARCHAR(50), NombreUsuarioWindows			VARCHAR(50), NombreUsuarioAplicacion		VARCHAR(50), Aplicacion						VARCHAR(50), MAC							VARCHAR(50), FechaUltimaAccion				DATETIME )";          
            }
            else if (objTransaccion.IsOracle() ||
                objTransaccion.IsOracleMS() || objTransaccion.IsOracleOleDB())
            {    
              psSQL = "CREATE TABLE NET01UsuariosActivos(UsuarioActivoCodigo			NUMBER(15)		CONSTRAINT PKUsuarioActivoCodigo PRIMARY KEY, NombreEquipoWindows			VARCHAR2(50), NombreUsuarioWindows			VARCHAR2(50), NombreUsuarioAplicacion		VARCHAR2(50), Aplicacion						VARCHAR2(50), MAC							VARCHAR2(50), FechaUltimaAccion				DATE )";
            }

            objTransaccion.ExecuteNonQuery(psSQL);
            
          }
          catch (Exception theException)
          {
              // The logged text is the statement chosen for the current provider.
              Log.LogException(theException, "Parámetros extra: Query = " + psSQL);
              throw theException;
          }   
        }

        public static long CantidadUsuariosActivos(string sNombreAplicacion, 
                                                   BBDD objBBDD)
        {
          // Counts every row whose Aplicacion column equals the given name, whatever machine or
          // user registered it.
          string SQL = "SELECT count(*) FROM Net01UsuariosActivos WHERE aplicacion = " + objBBDD.SQL.TratarCadena(sNombreAplicacion);
          long iCantidadUsuarios = (long)objBBDD.ExecuteInt64(SQL);

          return iCantidadUsuarios;
        }

        /// <summary>
        /// Adds a session row with a new code one higher than the current largest
        /// UsuarioActivoCodigo; for example, a largest code of 41 gives "42". It also stores the
        /// MAC of the machine running this code.
        /// </summary>
        public static void RegistrarComoUsuarioActivo(string sEquipoWin,
                                                      string sUsuarioWin,
                                                      string sUsuarioApp,
                                                      string sAplicacion,
                                                      BBDD objBBDD)
        {
          string SQLInsertUsuarioActivo;

          string MAC = General.General.ObtenerDireccionMAC();

          //Funcion Max() resteada a 1
          string psMaxCodigo = Convert.ToString(objBBDD.ExecuteInt( "select max(UsuarioActivoCodigo) from  NET01UsuariosActivos" ) + 1 ).Trim();

          // The values are positional, so their order must match the column order in Construir:
          // code, machine, Windows user, application user, application, MAC and last-action time.
          SQLInsertUsuarioActivo = "INSERT INTO Net01UsuariosActivos values (" +
            objBBDD.SQL.TratarCadena(psMaxCodigo) + "," + 
            objBBDD.SQL.TratarCadena(sEquipoWin) + "," +
            objBBDD.SQL.TratarCadena(sUsuarioWin) + "," +
            objBBDD.SQL.TratarCadena(sUsuarioApp) + "," +
            objBBDD.SQL.TratarCadena(sAplicacion) + "," +
            objBBDD.SQL.TratarCadena(MAC) + "," +
            objBBDD.SQL.TratarFecha(VelvoRia.LogicaNegocio.FuncionesGenericas.GetFechaHoraServidor(objBBDD)) + ")";

          objBBDD.ExecuteNonQuery(SQLInsertUsuarioActivo);
        }

        /// <summary>
        /// sUsuarioApp is matched against NOMBREUSUARIOWINDOWS, and EliminarUsuariosAntiguos passes
        /// each row's Windows user here. Every row that matches the Windows user, machine and
        /// application is deleted.
        /// </summary>
        public static void EliminarUsuarioActivo(string sUsuarioApp,
                                                 string sAplicacion,
                                                 string sNombreEquipo,
                                                 BBDD objBBDD)
        {
          string psDelete = "Delete from Net01UsuariosActivos Where NOMBREUSUARIOWINDOWS = " + objBBDD.SQL.TratarCadena(sUsuarioApp) + " And NOMBREEQUIPOWINDOWS = " + objBBDD.SQL.TratarCadena(sNombreEquipo) + " And Aplicacion = " + objBBDD.SQL.TratarCadena(sAplicacion);

          objBBDD.ExecuteNonQuery(psDelete);
        }
        
        /// <summary>
        /// Writes the server time to rows that match all four values. If no row matches, nothing is
        /// inserted, so the session must already be registered.
        /// </summary>
        public static void SetFechaUltimaAccion(string sUsuarioApp,
                                                string sAplicacion, 
                                                string sNombreEquipo,
                                                string sUsuarioWin, 
                                                BBDD objBBDD)
        {
          DateTime dFechaHoraServidor = VelvoRia.LogicaNegocio.FuncionesGenericas.GetFechaHoraServidor(objBBDD);

          String qry;

          qry = "Update Net01UsuariosActivos set FechaUltimaAccion = " + objBBDD.SQL.TratarFechaHora(dFechaHoraServidor) + 
                                    " Where NOMBREUSUARIOAPLICACION = " + objBBDD.SQL.TratarCadena(sUsuarioApp) + 
                                    " And  Aplicacion = " + objBBDD.SQL.TratarCadena(sAplicacion) + 
                                    " And  NOMBREUSUARIOWINDOWS = " + objBBDD.SQL.TratarCadena(sUsuarioWin) +
                                    " And  NOMBREEQUIPOWINDOWS = " + objBBDD.SQL.TratarCadena(sNombreEquipo);
          
          objBBDD.ExecuteNonQuery(qry);          
        }

        /// <summary>
        /// Filters only on application user and application, not on machine or Windows user, so
        /// more than one session row can match.
        /// </summary>
        public static DateTime GetFechaUltimaAccion(string sUsuarioApp,
                                                    string sAplicacion, 
                                                    BBDD objBBDD)
        {
          string SQL = "Select fechaultimaaccion from net01usuariosactivos where NOMBREUSUARIOAPLICACION = " + 
                       objBBDD.SQL.TratarCadena(sUsuarioApp) + " And Aplicacion = " + objBBDD.SQL.TratarCadena(sAplicacion);
          
          return objBBDD.ExecuteDateTime(SQL);
        }

        /// <summary>
        /// Checks only the Windows user and machine, so a session of that login in any application
        /// counts as connected.
        /// </summary>
        public static bool UsuarioEstaConectado(string sNomSesion, 
                                                string sNomEquipo,
                                                BBDD objBBDD)
        {
          string SQL = "Select count(*) from Net01usuariosActivos Where NOMBREUSUARIOWINDOWS = " + 
                      objBBDD.SQL.TratarCadena(sNomSesion) + " And NOMBREEQUIPOWINDOWS = " + 
                      objBBDD.SQL.TratarCadena(sNomEquipo);
          
          Int64 bExiste = objBBDD.ExecuteInt64(SQL);
          
          if (bExiste > 0) return true;
          else return false;
        }

        /// <summary>
        /// Removes stale sessions. A row goes when the server time minus its last action is more
        /// than iMinutosTolerancia minutes. With a tolerance of 30, a last action 31 minutes ago is
        /// removed and one exactly 30 minutes ago is kept.
        /// </summary>
        public static void EliminarUsuariosAntiguos(int iMinutosTolerancia, 
                                                    BBDD objBBDD)
        {
          //Obtenemos todos los usuarios
          DataTable dt = new DataTable();
          
          string sSQL = "Select * from net01usuariosactivos";
                    
          objBBDD.CargarDataTable(dt, sSQL);

          System.TimeSpan diferencia;

          // Reads the server time once, before the loop, so every row is measured against the same
          // instant.
          DateTime dFechaHoraServidor = VelvoRia.LogicaNegocio.FuncionesGenericas.GetFechaHoraServidor(objBBDD);

          // Loops over the loaded DataTable, so the deletes inside the loop do not change what is
          // iterated. A DBNull last-action value makes Convert.ToDateTime throw, which stops the
          // sweep.
          foreach (DataRow oRow in dt.Rows)
          {
            //Calculamos la diferencia con la fecha actual
            diferencia = dFechaHoraServidor - Convert.ToDateTime(oRow["FECHAULTIMAACCION"]);

            if (diferencia.TotalMinutes > iMinutosTolerancia)
            {
              //usuario inactivo
              string sUsuarioWin = Convert.ToString(oRow["NOMBREUSUARIOWINDOWS"]);
              string sAplicacion = Convert.ToString(oRow["APLICACION"]);
              string sNombreEquipo = Convert.ToString(oRow["NOMBREEQUIPOWINDOWS"]);

              // Deletes by Windows user, machine and application, so other rows with those same
              // values are removed too, even when their own time is recent.
              EliminarUsuarioActivo(sUsuarioWin, sAplicacion, sNombreEquipo, objBBDD);
            }
          }
        }
    
    }
}
