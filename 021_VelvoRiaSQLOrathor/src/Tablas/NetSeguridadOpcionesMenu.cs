using System;
using System.Data;

using Zalvovex.BasesDatos;
using GarlaVan;
using BrariTor;
using Zalvovex.Interfaces;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Gestiona las opciones de menú del Evolution
	/// </summary>
	public class NetSeguridadOpcionesMenu
	{
		/// <summary>
		/// Cached next primary key for inserts; 0 means "not yet read from the table", so the first
		/// insert per process loads MAX(CodigoOpcionMenu) + 1 and later inserts just increment it.
		/// </summary>
		private static int iNumOrden;

		static NetSeguridadOpcionesMenu()
		{
			iNumOrden = 0;
		}

		public static void Construir(BBDD objBBDD)
		{
			// Kept outside the try so the catch can log the exact statement that failed.
			string	sql		= "";

			try
			{
				// Only Access, the Oracle variants and SQL Server get a statement; any other
				// engine leaves sql empty and that empty string is still executed.
				if (objBBDD.IsAccess())
				{
					sql = "CREATE TABLE NetSeguridadOpcionesMenu ("
						+ "CodigoOpcionMenu INTEGER CONSTRAINT PKNetSeguridadOpcionesMenu PRIMARY KEY, "
						+ "DescripcionOpcionMenu VARCHAR(255), "
						+ "Ejecucion INTEGER, "
						+ "CodigoGrupo VARCHAR(10) CONSTRAINT NNCodigoGrupo NOT NULL REFERENCES GrupSG (GrupCod) "
						+ ")";
				}
				else if(objBBDD.IsOracle() ||  objBBDD.IsOracleMS()  || objBBDD.IsOracleOleDB() )
				{	
					sql = "CREATE TABLE NetSeguridadOpcionesMenu ("
						+ "CodigoOpcionMenu NUMBER(15) CONSTRAINT PKNetSeguridadOpcionesMenu PRIMARY KEY, "
						+ "DescripcionOpcionMenu CHAR(255), "
						+ "Ejecucion NUMBER(1), "
						+ "CodigoGrupo CHAR(10) CONSTRAINT NNCodigoGrupo NOT NULL REFERENCES GrupSG (GrupCod) "
						+ ")";
				}
				else if(objBBDD.IsSqlServer() )
				{	
					sql = "CREATE TABLE NetSeguridadOpcionesMenu ("
						+ "CodigoOpcionMenu INT CONSTRAINT PKNetSeguridadOpcionesMenu PRIMARY KEY, "
						+ "DescripcionOpcionMenu CHAR(255), "
						+ "Ejecucion INT, "
						+ "CodigoGrupo CHAR(10) CONSTRAINT NNCodigoGrupo NOT NULL REFERENCES GrupSG (GrupCod) "
						+ ")";
				}

				// GrupSG must already exist, because CodigoGrupo references GrupSG (GrupCod).
				objBBDD.ExecuteNonQuery(sql);
			}
			catch(Exception e)
			{
				Log.LogException(e,"Parámetros extra: Query = "+sql);
				// Rethrowing with "throw e" resets the stack trace to this method.
				throw e;
			}
		}

		/// <summary>
		/// Recreates the table so the group foreign key has ON DELETE CASCADE, making rows go when
		/// their group is deleted. Every row is deleted first and none are restored here.
		/// </summary>
		public static void Construir2(BBDD objBBDD)
		{
			string	sql = "";

			try
			{
				sql = "DELETE FROM NetSeguridadOpcionesMenu";
				objBBDD.ExecuteNonQuery(sql);

				sql = "DROP TABLE NetSeguridadOpcionesMenu";
				objBBDD.ExecuteNonQuery(sql);

				// Every engine other than Access gets the Oracle-style NUMBER/CHAR types in this
				// branch.
				if (objBBDD.IsAccess())
				{
					sql = "CREATE TABLE NetSeguridadOpcionesMenu (CodigoOpcionMenu INTEGER CONSTRAINT PKNetSeguridadOpcionesMenu PRIMARY KEY, DescripcionOpcionMenu VARCHAR(255), Ejecucion INTEGER, "
						+ "CodigoGrupo VARCHAR(10) NOT NULL,"
						+ " CONSTRAINT ClaveCodigoGrupo "
						+ " FOREIGN KEY (CodigoGrupo) "
						+ "REFERENCES GrupSG (GrupCod) "
						+ " ON DELETE CASCADE)" 
						;
				}
				else
				{
					sql = "CREATE TABLE NetSeguridadOpcionesMenu (CodigoOpcionMenu NUMBER(15) CONSTRAINT PKNetSeguridadOpcionesMenu PRIMARY KEY, DescripcionOpcionMenu CHAR(255), Ejecucion NUMBER(1), "
						+ "CodigoGrupo CHAR(10) NOT NULL,"
						+ " CONSTRAINT ClaveCodigoGrupo "
						+ " FOREIGN KEY (CodigoGrupo) "
						+ "REFERENCES GrupSG (GrupCod) "
						+ " ON DELETE CASCADE)"
						;
				}

				objBBDD.ExecuteNonQuery(sql);
			}
			catch(Exception e)
			{
				Log.LogException(e, "Error al actualizar la tabla NetSeguridadOpcionesMenu",
					"SQL lanzado:", sql);

				throw e;
			}
		}

		/// <summary>
		/// Añade los campos necesarios para guardar los datos de diseño y permisos en la aplicación .net
		/// </summary>
		public static void Construir3(BBDD objBBDD)
		{
			
			SQL sql = objBBDD.SQL;

			try
			{
				// These statements use Oracle types (NUMBER, VARCHAR2) whatever engine objBBDD is.
				// If one fails, the earlier columns stay added, so a rerun fails at the first
				// column that already exists.
				string[] sqlsentences ={"ALTER TABLE NETSEGURIDADOPCIONESMENU ADD PERMISOSTOTALES NUMBER(1,0)",
					"ALTER TABLE NETSEGURIDADOPCIONESMENU ADD DISENIOESTANDAR NUMBER(1,0)",
					"ALTER TABLE NETSEGURIDADOPCIONESMENU ADD NHEIGHT NUMBER(6,0)",
					"ALTER TABLE NETSEGURIDADOPCIONESMENU ADD NWIDTH NUMBER(6,0)",
					"ALTER TABLE NETSEGURIDADOPCIONESMENU ADD CODIGOPANTALLA VARCHAR2(30)",
					"ALTER TABLE NETSEGURIDADOPCIONESMENU ADD CODIGOPERMISOPANTALLA NUMBER(6,0)"};
			
				foreach(string s in sqlsentences)
				{
					objBBDD.ExecuteNonQuery(s);
				}
			}
			catch(Exception ex)
			{
				Log.LogException(ex, "Error al modificar la tabla NETSEGURIDADOPCIONESMENU");
				throw ex;
			}
		}

		/// <summary>
		/// Devuelve un DataTable con todos los permisos para un grupo
		/// </summary>
		/// <param name="sCodGrupo">Código del grupo</param>
		/// <param name="objBBDD">BBDD de conexión</param>
		public static DataTable dtObtenerListaPermisos(string sCodGrupo, BBDD objBBDD)
		{
			string sql;

			// The group code goes through TratarCadena so it is quoted as an SQL literal.
			sql = "SELECT * FROM NetSeguridadOpcionesMenu WHERE CodigoGrupo=" + objBBDD.SQL.TratarCadena(sCodGrupo) + " ORDER BY DescripcionOpcionMenu";

			DataTable dt = new DataTable();
			objBBDD.CargarDataTable(dt, sql);

			return dt;
		}

		public static DataTable dtObtenerListaPermisos(BBDD objBBDD)
		{
			string sql;

			sql = "SELECT * FROM NetSeguridadOpcionesMenu ORDER BY CodigoGrupo";

			DataTable dt = new DataTable();
			objBBDD.CargarDataTable(dt, sql);

			return dt;
		}

		public static bool TablaVacia(BBDD objBBDD)
		{
			try
			{
				// Any failure, including a missing table, is reported as a general
				// ZalvovexExceptionOld and the original exception is dropped.
				int iNumero = objBBDD.ExecuteInt("SELECT COUNT(*) FROM NetSeguridadOpcionesMenu");

				if (iNumero == 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			catch(Exception )
			{
				throw new ZalvovexExceptionOld("Error al acceder a la tabla NetSeguridadOpcionesMenu", 
					ZalvovexExceptionOld.TypeException.GENERAL);
			}
		}
		
		/// <summary>
		/// Inserta un registro de código, o actualiza el permiso si ya existía
		/// </summary>
		private static void InsertaRegistroEnBDD( string sCodgrupo, string sDescripcion, int iPermiso, BBDD objBBDD )
		{
			string sql;

			// An empty description is skipped without writing anything.
			if (sDescripcion == "")
				return;
			
			if (iNumOrden == 0)
			{
				// Runs once per process. Example: if the largest code is 41, the next insert uses
				// 42, then 43. Rows added by other processes after this read are not seen, so
				// codes can repeat.
				iNumOrden = Convert.ToInt32(objBBDD.ExecuteInt64("SELECT MAX(CodigoOpcionMenu) FROM NetSeguridadOpcionesMenu")) + 1;
			}

			// A row is identified by its description plus group, not by CodigoOpcionMenu.
			sql = "SELECT CodigoOpcionMenu FROM NetSeguridadOpcionesMenu WHERE " +
				" DescripcionOpcionMenu = " + objBBDD.SQL.TratarCadena(sDescripcion) +
				" AND CodigoGrupo = " + objBBDD.SQL.TratarCadena(sCodgrupo);

			DataTable dt = new DataTable();
			objBBDD.CargarDataTable(dt, sql);

			int iNumero = dt.Rows.Count;

			if (iNumero == 0 )	// Si no existía
			{
				sql = "INSERT INTO NetSeguridadOpcionesMenu " + 
					"(CodigoOpcionMenu,DescripcionOpcionMenu,Ejecucion,CodigoGrupo) " +
					"VALUES(" + objBBDD.SQL.TratarNumeroNonQuery(iNumOrden++) + 
					", " + objBBDD.SQL.TratarCadena(sDescripcion ) +
					", " + objBBDD.SQL.TratarNumeroNonQuery( iPermiso ) + 
					", " + objBBDD.SQL.TratarCadena( sCodgrupo ) + 
					")";
			}
			else	// Existía, pero hay que modificar su permiso
			{
				sql = "UPDATE NetSeguridadOpcionesMenu SET Ejecucion = " +
					objBBDD.SQL.TratarNumeroNonQuery(iPermiso) + 
					" WHERE" +
					objBBDD.SQL.TratarNumero("CodigoOpcionMenu", dt.Rows[0]["CodigoOpcionMenu"]);
			}

			objBBDD.ExecuteNonQuery(sql);
		}

		public static void ConvertirAMayusculas(BBDD objBBDD)
		{
			// Upper-cases every group code in the table so comparisons against upper-case codes
			// match.
			string sql = "UPDATE NetSeguridadOpcionesMenu SET " +
				"CodigoGrupo = " + objBBDD.SQL.Mayusculas("CodigoGrupo");

			objBBDD.ExecuteNonQuery(sql);
		}

		/// <summary>
		/// Reemplaza las descripciones utilizadas en NetSeguridadOpciones de las opciones del menú
		/// por las nuevas descripciones, a raiz de algunas modificaciones en la estructura del menú.
		/// </summary>
		/// <param name="objBBDD">BBDD</param>
		/// <returns>Número de registros que cambiaron su descripción</returns>
		/// <history>
		/// Se hae esta función para atender el cambio de suentenido en las opciones del menú
		/// del Evolution y conservar así los permisos que ya hubieran definido los clientes.
		/// 14/02/2008
		/// </history>
		public static long ActualizarDescripcionesOpciones(BBDD objBBDD)
		{
			// Entries pair up by index with sOpcionNueva, so both arrays must keep the same length
			// and order.
			string[] sOpcionAntigua=new string[]
			{
				"Módulo contabilidad@Regularizacion@Procesos@Apertura Provisional de Apertura@@",
				"Módulo cartera@Cartera Pagos@Procesos@Pagares@Domiciliacin Pagares@@",
				"Módulo contabilidad@Informes Contables@Procesos IVA@Listado Referencias en Facturas@@",
				"Módulo contabilidad@Informes Contables@Procesos IVA@Listado Referencias Antes de IVA@@",
				"Módulo contabilidad@Procesos Diarios@Procesos@Actualizacion Contable@@"
			};

			string[] sOpcionNueva=new string[]
			{
				"Módulo contabilidad@Regularizacion@Procesos@Asiento Provisional de Apertura@@",
				"Módulo cartera@Cartera Pagos@Procesos@Pagares@Domiciliación Pagarés@@",
				"Módulo contabilidad@Informes Contables@Procesos IVA@Listado Retenciones en Facturas@@",
				"Módulo contabilidad@Informes Contables@Procesos IVA@Listado Retenciones Antes de IVA@@",
				"Módulo contabilidad@Procesos Diarios@Procesos@Contabilización Reservas@@"
			};

			int iNumeroCambios=0;

			for(int i=0; i<sOpcionAntigua.Length; i++)
			{
				// The new description is spliced in between raw quotes without TratarCadena, so it
				// must not contain a single quote.
				string sql="UPDATE NetSeguridadOpcionesMenu SET DescripcionOpcionMenu = '" +
					sOpcionNueva[i] + "' WHERE" +
					objBBDD.SQL.TratarCadena("DescripcionOpcionMenu", sOpcionAntigua[i]);

				objBBDD.ExecuteNonQuery(sql);
				// Counts every statement run, not the rows changed, so this always returns 5 even
				// when nothing matched.
				iNumeroCambios++;
			}

			return iNumeroCambios;
		}

		/// <summary>
		/// Elimina todos las opciones del menú asignadas a un grupo
		/// </summary>
		public static void EliminarGrupo(string sCodGrupo, BBDD objBBDD)
		{
			string sql = "DELETE FROM NetSeguridadOpcionesMenu WHERE " +
				objBBDD.SQL.TratarCadena("CodigoGrupo", sCodGrupo);
			objBBDD.ExecuteNonQuery(sql);
		}

		/// <summary>
		/// Consulta el nivel de permisos del usuario (a través del grupo) sobre una opción del menú
		/// </summary>
		public static long GetNivelPermisos(string sCodigoGrupo, string sDescripcionOpcion, 
											BBDD objBBDD)
		{
			string sql = "SELECT Ejecucion FROM NetSeguridadOpcionesMenu WHERE " +
						objBBDD.SQL.TratarCadena("CodigoGrupo", sCodigoGrupo) + " AND " +
						objBBDD.SQL.TratarCadena("DescripcionOpcionMenu", sDescripcionOpcion);
			// What ExecuteInt returns when the group has no row for the option depends on BBDD.
			return objBBDD.ExecuteInt(sql);
			
		}
		
		/// <summary>
		/// Devuelve un datatable con la información de seguridad para una pantalla
		/// </summary>
		/// <param name="sCodPantalla">Descripción de la pantalla</param>
		/// <param name="sCodigoGrupo">Grupo del usuario logado</param>
		/// <param name="objBBDD">BBDD</param>
		/// <returns>DataTable con la información de seguridad</returns>
		public static DataTable LeerDatosSeguridadYDiseño(string sCodPantalla, string sCodigoGrupo , BBDD objBBDD)
		{
			string sql;
            sql = "SELECT * FROM NetSeguridadOpcionesMenu WHERE " + 
			"DescripcionOpcionMenu = "+ objBBDD.SQL.TratarCadena(sCodPantalla) +
			" AND CodigoGrupo = " + objBBDD.SQL.TratarCadena(sCodigoGrupo);

			DataTable dt = new DataTable();
			objBBDD.CargarDataTable(dt, sql);

			return dt;
		}	

		public static DataTable LeerDatosSeguridadYDiseño(long lCodigoOpcionMenu ,BBDD objBBDD)
		{
			string sql;
			sql = "SELECT * FROM NetSeguridadOpcionesMenu WHERE " + 
					"CodigoOpcionMenu = "+  objBBDD.SQL.TratarNumero( lCodigoOpcionMenu ) ;	
			
			DataTable dt = new DataTable();
			objBBDD.CargarDataTable(dt, sql);

			return dt;
		}	

		/// <summary>
		/// Devuelve true o false en caso de que exista el código de la opción del menu en la tabla NetSeguridadOpcionesMenu.
		/// </summary>
		private static bool ExisteOpcionMenu(PermisoPantalla objPermPant, BBDD objBBDD)
		{
			return ExisteOpcionMenu(objPermPant.CodigoOpcionMenu, objBBDD);
		}

		/// <summary>
		/// Devuelve true o false en caso de que exista el código de la opción del menu en la tabla NetSeguridadOpcionesMenu.
		/// </summary>
		private static bool ExisteOpcionMenu(long lCoddigoOpcionMenu, BBDD objBBDD)
		{
			string sql = "Select Count(*) "+
						 "From NetSeguridadOpcionesMenu "+
						 "Where "+ 
						 "CodigoOpcionMenu = " + objBBDD.SQL.TratarNumero( lCoddigoOpcionMenu);

			// Any count above zero counts as existing, since the code is the primary key.
			if (objBBDD.ExecuteInt(sql) > 0) return true;
			else return false;
		}

		/// <summary>
		/// Guarda la información de seguridad y diseño de una pantalla.
		/// </summary>
		public static void GuardarDatosSeguridadYDiseño(PermisoPantalla objPermPant, BBDD objBBDD)
		{
			// Nothing is written when the option code is not in the table; no row is inserted.
			if (ExisteOpcionMenu(objPermPant, objBBDD))
			{
				// Can modify with a single update the rows of more than one permission
				// but we don´t consider the case.
				string sql = "Update NetSeguridadOpcionesMenu Set "+
					"PermisosTotales = "+ objBBDD.SQL.TratarCadena(objPermPant.PermisosTotalesBD) +
					", DisenioEstandar = " + objBBDD.SQL.TratarCadena(objPermPant.DiseñoEstandarBD) +
					",  nHeight = " +  objBBDD.SQL.TratarNumero( objPermPant.Height ) + 
					",  nWidth = " +  objBBDD.SQL.TratarNumero( objPermPant.Width ) + 
					" Where "+
					"CodigoOpcionMenu = " + objBBDD.SQL.TratarNumero( objPermPant.CodigoOpcionMenu );

				objBBDD.ExecuteNonQuery(sql);
			}		
		}

		/// <summary>
		/// Devuelve las opciones del menú del CRM que tienen un determinado grupo
		/// </summary>
		public static string[] GetOpcionesMenuCRM(string[] sGrupos, BBDD objBBDD)
		{
			string sql = "select DescripcionOpcionMenu from " + 
						"NetSeguridadOpcionesMenu where DescripcionOpcionMenu like 'Módulo CRM%'";
			
			// An empty array, or one whose first entry is empty, drops the group filter and the
			// Ejecucion = 1 check, so CRM options of all groups are returned.
			if(sGrupos.Length>0 && !sGrupos[0].Equals(string.Empty))
			{
				
				sql = sql + " and CodigoGrupo in (";
				for(int i=0; i < sGrupos.Length; i++)
				{
					// Codes are trimmed because the Oracle and SQL Server schemas store
					// CodigoGrupo as fixed-width CHAR(10).
					sql = sql + objBBDD.SQL.TratarCadena(sGrupos[i].Trim());

					if (i < sGrupos.Length - 1)
						sql += ",";
					else
						sql += ")";
				}

				sql = sql + " and Ejecucion = 1";
			}

			DataTable dt = new DataTable();
			objBBDD.CargarDataTable(dt, sql);

			// The same option can appear once per group. Trimmed descriptions are the keys, so
			// each is kept once.
			System.Collections.Hashtable htEliminaDuplicados = new System.Collections.Hashtable();

			for(int iFilas = 0; iFilas < dt.Rows.Count; iFilas++)
			{
				DataRow dRow = dt.Rows[iFilas];
				
				if(!htEliminaDuplicados.Contains(dRow["DescripcionOpcionMenu"].ToString().Trim()))
					htEliminaDuplicados.Add(dRow["DescripcionOpcionMenu"].ToString().Trim(), 
											dRow["DescripcionOpcionMenu"].ToString().Trim());
			}

			string[] sDescripcionesOpcionesMenu = new string[htEliminaDuplicados.Count];
			int iCont = 0;

			// The result order follows Hashtable enumeration, not the query order.
			foreach(System.Collections.DictionaryEntry obj in htEliminaDuplicados)
			{
				sDescripcionesOpcionesMenu[iCont] = (string)obj.Value;
				iCont++;
			}

			return sDescripcionesOpcionesMenu;
		}
	}
}
