/*
 * Stores per-control screen security and layout (visibility, enabled state, position, size and
 * grid XML), one row per control name and menu option code. Construir creates the table.
 * BuscarPermiso reads one row into a PermisoControl. GuardarDatosSeguridadYDiseño first asks
 * ExistePermiso whether the key pair already has a row, then updates it or inserts a new one.
 * LeerInformacionSeguridadYDiseño and EliminarPermisos read or delete every control row of one
 * menu option. Each query is a string assembled with the objBBDD.SQL helpers and run on the given
 * connection; the class keeps no state between calls.
 */
using System;
using System.Data;

using Zalvovex.BasesDatos;
using GarlaVan;
using BrariTor;
using Zalvovex.Interfaces;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Descripción breve de NetSeguridadPermisosControles.
	/// </summary>
	public class NetSeguridadPermisosControles
	{
		/// <summary>
		/// Runs the statements in order on the caller's connection. Any failure is logged with the
		/// table name and rethrown, so the caller decides whether to roll back.
		/// </summary>
		public static void Construir(BBDD objTransaccion)
		{
			SQL sql = objTransaccion.SQL;

			try
			{
				//CampoGrid varchar toma como valor la cadena 500
				string[] sqlsentences = {"CREATE TABLE NETSEGURIDADPERMISOSCONTROLES (" +  
											  "NOMBRECONTROL      VARCHAR2(50) NOT NULL, " +
											  "CODIGOOPCIONMENU   VARCHAR2(6) NOT NULL, " +
											  "CODIGOPADRE        VARCHAR2(50), " +
											  "VISIBLE            NUMBER(1,0), " +
											  "HABILITADO         NUMBER(1,0), " +
											  "NTOP               NUMBER(9,0), " +
											  "NLEFT              NUMBER(9,0), " +
											  "NHEIGHT            NUMBER(9,0), " +
											  "NWIDTH             NUMBER(9,0), " +
											  "XMLGRID            VARCHAR2(4000) DEFAULT 500, " +
											  "CONSTRAINT PK_NETSEGURIDADPERMISOSCONT " +
											  "PRIMARY KEY (NOMBRECONTROL,CODIGOOPCIONMENU))"};
				
				// Statements run in array order, and a failing statement stops the loop, so later
				// entries are not executed.
				foreach(string s in sqlsentences)
				{				
					objTransaccion.ExecuteNonQuery(s);
				}
			}
			catch(Exception ex)
			{
				Log.LogException(ex, "Error al crear la tabla NETSEGURIDADPERMISOSCONTROLES");
				throw ex;
			}
		}

		/// <summary>
		/// Devuelve true o false en caso de que exista el codigo de la Opcion Menú para ese control
		/// </summary>
		/// <param name="objPermiso">Datos del control.</param>
		/// <param name="objBBDD">Objeto conexión BBDD</param>
		private static bool ExistePermiso(PermisoControl objPermiso, BBDD objBBDD)
		{
			// Filters on both primary key columns, so the count can only be 0 or 1.
			string sql = "Select Count(*) "+
						 "From NetSeguridadPermisosControles "+
						 "Where "+ 
						 "CodigoOpcionMenu = " + objBBDD.SQL.TratarNumero(objPermiso.CodigoOpcionMenu) + 
						 " AND NombreControl = " + objBBDD.SQL.TratarCadena(objPermiso.NombreControl);

			if (objBBDD.ExecuteInt(sql) > 0) return true;
				else return false;
		}

		/// <summary>
		/// Devuelve los datos de un control
		/// </summary>
		public static PermisoControl BuscarPermiso(long lCodigoOpcionMenu, string sNombreControl, 
													BBDD objBBDD)
		{
			// Used to load one control's saved state. It returns null when the option/control pair
			// has no row, so callers must check for null before use.
			string sql = "Select * "+
						"From NetSeguridadPermisosControles "+
						"Where "+ 
						"CodigoOpcionMenu = " + objBBDD.SQL.TratarNumero(lCodigoOpcionMenu) + 
						" AND NombreControl = " + objBBDD.SQL.TratarCadena(sNombreControl);

			DataTable dt = new DataTable();
			objBBDD.CargarDataTable(dt, sql);

			if(dt.Rows.Count>0)
			{
				PermisoControl objPermiso = new PermisoControl();
				// Only the first row is read, which is enough because the key pair is unique.
				// Convert.ToString turns a null CodigoPadre or XmlGrid into an empty string, and
				// Convert.ToBoolean maps a stored 1 to true and 0 to false.
				objPermiso.CodigoOpcionMenu = Convert.ToInt64(dt.Rows[0]["CodigoOpcionMenu"]);
				objPermiso.NombreControl = Convert.ToString(dt.Rows[0]["NombreControl"]);
				objPermiso.CodigoPadre = Convert.ToString(dt.Rows[0]["CodigoPadre"]);
				objPermiso.EstaHabilitado = Convert.ToBoolean(dt.Rows[0]["Habilitado"]);
				objPermiso.EsVisible = Convert.ToBoolean(dt.Rows[0]["Visible"]);
				objPermiso.Top = Convert.ToInt32(dt.Rows[0]["nTop"]);
				objPermiso.Left = Convert.ToInt32(dt.Rows[0]["nLeft"]);
				objPermiso.Height = Convert.ToInt32(dt.Rows[0]["nHeight"]);
				objPermiso.Width = Convert.ToInt32(dt.Rows[0]["nWidth"]);
				objPermiso.XmlGrid = Convert.ToString(dt.Rows[0]["XmlGrid"]);

				return objPermiso;
			}
			else
				return null;
		}

		/// <summary>
		/// Guarda los datos de un control.
		/// </summary>
		/// <param name="objPermiso">Datos del control.</param>
		/// <param name="objBBDD">Objeto conexión BBDD</param>
		public static void GuardarDatosSeguridadYDiseño(PermisoControl objPermiso, BBDD objBBDD)
		{
			// The flags are written as the text "1" or "0", passed through TratarCadena like the
			// other string values.
			string sqlDBVisible="0";
			if (objPermiso.EsVisible) sqlDBVisible="1";
			string sqlDBEstaHabilitado="0";
			if (objPermiso.EstaHabilitado) sqlDBEstaHabilitado="1";
			string sql;

			// The existence check decides between update and insert, so calling this twice for the
			// same control leaves a single row. The update branch does not set CodigoPadre, which
			// means the parent is only written when the row is first inserted.
			if (ExistePermiso( objPermiso, objBBDD ))
			{
				
				sql = "Update NetSeguridadPermisosControles Set "+ 
					 "Visible = "+ objBBDD.SQL.TratarCadena( sqlDBVisible ) +
					 " ,Habilitado = " + objBBDD.SQL.TratarCadena( sqlDBEstaHabilitado ) +
					 " ,nTop = " + objBBDD.SQL.TratarNumero( objPermiso.Top ) +
					 " ,nLeft = " + objBBDD.SQL.TratarNumero( objPermiso.Left ) +
					 " ,nHeight = " + objBBDD.SQL.TratarNumero( objPermiso.Height ) +
					 " ,nWidth = " + objBBDD.SQL.TratarNumero( objPermiso.Width ) +
					 " ,XmlGrid = " + objBBDD.SQL.TratarCadena( objPermiso.XmlGrid ) +
					 " Where "+
					 "CodigoOpcionMenu = " +objBBDD.SQL.TratarNumero( objPermiso.CodigoOpcionMenu )+
					 " AND  NombreControl = " + objBBDD.SQL.TratarCadena( objPermiso.NombreControl );
			}
			else
			{
					// The values are appended in exactly the order of the column list, with
					// CodigoOpcionMenu last. Any column added or moved here must be changed in
					// both places.
					sql = "Insert into NetSeguridadPermisosControles "+
					"(NombreControl, CodigoPadre, Visible, Habilitado, nTop, nLeft, nHeight, nWidth, XmlGrid, CodigoOpcionMenu) values ("+
					objBBDD.SQL.TratarCadena( objPermiso.NombreControl )+
						",";
					sql += objBBDD.SQL.TratarCadena( objPermiso.CodigoPadre )+
						",";
					sql += objBBDD.SQL.TratarCadena( sqlDBVisible) +
						",";
					sql += objBBDD.SQL.TratarCadena( sqlDBEstaHabilitado) +
						",";
					sql += objBBDD.SQL.TratarNumero( objPermiso.Top )  +
						",";
					sql += objBBDD.SQL.TratarNumero( objPermiso.Left )  +
						",";
					sql += objBBDD.SQL.TratarNumero( objPermiso.Height )  +
						",";
					sql += objBBDD.SQL.TratarNumero( objPermiso.Width )  +
						",";
					sql += objBBDD.SQL.TratarCadena( objPermiso.XmlGrid )  +
						",";
					sql += objBBDD.SQL.TratarNumero( objPermiso.CodigoOpcionMenu ) +
							" )";
			}

			objBBDD.ExecuteNonQuery( sql );
		}

		/// <summary>
		/// Devuelve un dataTable con la información de los Controles.
		/// </summary>
		/// <param name="lCodigoOpcionMenu">Código de la opción del Menú </param>
		/// <param name="objBBDD">Objeto conexión BBDD</param>
		public static DataTable LeerInformacionSeguridadYDiseño(long lCodigoOpcionMenu, BBDD objBBDD )
		{
			string sql;
			// Returns every saved control of one menu option. If the option has none, the
			// DataTable has no rows.
			sql = "Select * "+
					"from NetSeguridadPermisosControles "+
					"Where CodigoOpcionMenu= "+ objBBDD.SQL.TratarNumero(lCodigoOpcionMenu);

			DataTable dt = new DataTable();
			objBBDD.CargarDataTable(dt, sql);
			return dt;
		}

		/// <summary>
		/// Eliminar los permisos de los controles de una opción del Menú.
		/// </summary>
		/// <param name="lCodigoOpcionMenu">Código de la opción del Menú </param>
		/// <param name="objBBDD">Objeto conexión BBDD.</param>
		public static void EliminarPermisos(long lCodigoOpcionMenu, BBDD objBBDD)
		{
			string sql;
			// Removes all control rows of the option in one statement. The option's own row in
			// NetSeguridadOpcionesMenu is left untouched.
			sql = "Delete from NetSeguridadPermisosControles "+
					"Where CodigoOpcionMenu = "+objBBDD.SQL.TratarNumero( lCodigoOpcionMenu );
			
			objBBDD.ExecuteNonQuery(sql);					
		}
	}
}
