using System;
using System.Data;
using System.Windows.Forms;
using BrariTor;
using Zalvovex.BasesDatos;
using VelvoRia.LogicaNegocio;
using TipoPlantilla = VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Holds the SQL for the NetPlantillasWord table, which stores Word templates. Each row has a
    /// numeric Codigo, a Tipo name, a description, the document bytes and a file name.
    /// </summary>
    public class NetPlantillasWord
	{
		#region Metodos
		#region Metodos para el mantenimiento de las Plantillas Word

		/// <summary>
		/// Método que confecciona la tabla NertPlantillasWord
		/// </summary>
		/// <param name="objTransaccion"></param>
		public static void Construir(BBDD objTransaccion)
		{
			string sQuery="";
			if(objTransaccion.IsAccess())
			{
				// Access stores the document as OLEOBJECT and Oracle stores it as BLOB. Codigo is
				// NUMBER(3) in Oracle, so Oracle holds at most 999 codes until Construir1 widens
				// the column.
				sQuery	=	"CREATE TABLE NetPlantillasWord(" +
							"Codigo			INTEGER			CONSTRAINT PKNetPlantillasWordCodigo PRIMARY KEY, " +
							"Tipo			VARCHAR(100)	CONSTRAINT NNNetPlantillasWordTipo NOT NULL," +
							"Descripcion	VARCHAR(255)	CONSTRAINT NNNetPlantillasWordDescripcion NOT NULL," +
							"Documento		OLEOBJECT, NombreDocumento VARCHAR(255) )";
			}
			else if(objTransaccion.IsOracle() || objTransaccion.IsOracleMS()||objTransaccion.IsOracleOleDB())
			{
				sQuery	=	"CREATE TABLE NetPlantillasWord(" +
							"Codigo			NUMBER(3)			CONSTRAINT PKNetPlantillasWordCodigo PRIMARY KEY, " +
							"Tipo			VARCHAR2(100)		CONSTRAINT NNNetPlantillasWordTipo NOT NULL," +
							"Descripcion	VARCHAR2(255)		CONSTRAINT NNNetPlantillasWordDescripcion NOT NULL," +
							"Documento		BLOB, NombreDocumento VARCHAR2(255) )";
			}
			else if(objTransaccion.IsSqlServer())
			{
				sQuery	=	"CREATE TABLE NetPlantillasWord(" +
							"Codigo			INT					CONSTRAINT PKNetPlantillasWordCodigo PRIMARY KEY, " +
							"Tipo			VARCHAR(100)		CONSTRAINT NNNetPlantillasWordTipo NOT NULL," +
							"Descripcion	VARCHAR(255)		CONSTRAINT NNNetPlantillasWordDescripcion NOT NULL," +
							"Documento		IMAGE," +
							"NombreDocumento VARCHAR(255) )";
			}

			// If no engine branch matches, an empty statement is executed.
			objTransaccion.ExecuteNonQuery(sQuery);
		}

		/// <summary>
		/// Actualiza la tabla de las plantillas de Word, cambiando el tamaño del campo codigo y añadiendo un campo nuevo, idioma
		/// </summary>
		/// <param name="objBBDD"></param>
		public static void Construir1(BBDD objBBDD)
		{
			string[] sSqls=
				{"ALTER TABLE NETPLANTILLASWORD MODIFY CODIGO NUMBER(5)"
				 ,"ALTER TABLE NETPLANTILLASWORD ADD IDIOMA VARCHAR2(10)"
				 ,"ALTER TABLE NETPLANTILLASWORD ADD CONSTRAINT CK_IDIOMA CHECK (IDIOMA IN  ('es','ar','en','zh','fr','de','ko','pt','ro','ru','it','ja'))"
				};
			try
			{
				foreach(string sSql in sSqls)
					objBBDD.ExecuteNonQuery(sSql);
			}
			catch(Exception ex)
			{
				// The log message names NetConfiguraciones even though the statements change
				// NETPLANTILLASWORD.
				BrariTor.Log.LogException(ex,"Error al crear la tabla NetConfiguraciones");
				throw ex;
			}
		}

		/// <summary>
		/// Adds only the IDIOMA column, using Oracle syntax. If the column already exists, for
		/// example after Construir1, the statement fails.
		/// </summary>
		public static void Construir2(BBDD objBBDD)
		{
			SQL sSQL=objBBDD.SQL;
			string sql="ALTER TABLE NETPLANTILLASWORD ADD IDIOMA VARCHAR2(10)";
			try
			{
				string[] sSqls={sql
								};

				foreach(string sSql in sSqls)
					objBBDD.ExecuteNonQuery(sSql);
			}
			catch(Exception ex)
			{
				BrariTor.Log.LogException(ex,"Error al modificar la tabla NETPLANTILLASWORD");
				throw ex;
			}
		}

		/// <summary>
		/// Método que destruye la tabla NertPlantillasWord
		/// </summary>
		/// <param name="objBBDD"></param>
		public static void Destruir(BBDD objBBDD)
		{
			if(objBBDD.ExisteTabla("NetPlantillasWord"))
				objBBDD.ExecuteNonQuery("DROP TABLE NetPlantillasWord");
		}

		/// <summary>
		/// Método estático que devuelve el Query necesario para recuperar Codigo, Tipo, Descripcion, Documento y NombreDocumento de las plantillas
		/// </summary>
		public static string SelectGetPlantillas(BBDD objBBDD)
		{
			return	"SELECT Codigo,Tipo,Descripcion,Documento,NombreDocumento FROM NetPlantillasWord";
		}

		/// <summary>
		/// Método que devuelve codigo y descripción
		/// </summary>
		/// <param name="objBBDD"></param>
		/// <returns></returns>
		public static string SelectGetDescripcionPlantillas(BBDD objBBDD)
		{
			return	"SELECT Codigo,Descripcion FROM NetPlantillasWord";

		}

		/// <summary>
		/// Busca si existe la plantilla para la pk, solo en codigo a secas
		/// </summary>
		/// <param name="iCodigoPlantilla"></param>
		/// <param name="objBBDD"></param>
		/// <returns>true si la encuentra</returns>
		public static bool Existe(long iCodigoPlantilla, BBDD objBBDD)
		{
			SQL objSQL=objBBDD.SQL;
			// No space is added after WHERE, so this relies on TratarNumero returning text that
			// begins with a separator.
			string sQuery	=	"SELECT COUNT(*) FROM NetPlantillasWord WHERE" +
				objSQL.TratarNumero("Codigo",iCodigoPlantilla);

			return (objBBDD.ExecuteInt64(sQuery) > 0);
		}


		/// <summary>
		/// Busca si existe la plantilla para la pk, codigo + tipo
		/// </summary>
		/// <param name="iCodigoPlantilla"></param>
		/// <param name="eTipoPlantilla"></param>
		/// <param name="objBBDD"></param>
		/// <returns></returns>
		public static bool Existe(long iCodigoPlantilla, TipoPlantilla eTipoPlantilla, BBDD objBBDD)
		{
			SQL objSQL=objBBDD.SQL;
			string sQuery	=	"SELECT COUNT(*) FROM NetPlantillasWord WHERE" +
				objSQL.TratarNumero("Codigo",iCodigoPlantilla)+
				"AND" +
				objSQL.TratarCadena("Tipo",eTipoPlantilla.ToString());

			return (objBBDD.ExecuteInt64(sQuery) > 0);
		}


		/// <summary>
		/// Método que devuelve el fichero de word asociado
		/// </summary>
		public static byte[] GetFichero(long iCodPlantilla, BBDD objBBDD)
		{
			string sQuery	=	"SELECT Documento FROM NetPlantillasWord" +
				" WHERE " + objBBDD.SQL.TratarNumero("Codigo", iCodPlantilla);

			DataTable dtPlantilla = new DataTable();
			objBBDD.CargarDataTable(dtPlantilla, sQuery);

			// Returns null when the code does not exist or Documento is DBNull, as in a row
			// created by InsertaNuevaPlantilla that has no document yet.
			if(dtPlantilla.Rows.Count == 0 || dtPlantilla.Rows[0]["Documento"] == DBNull.Value)
				return null;

			return (byte[])dtPlantilla.Rows[0]["Documento"];
		}


		/// <summary>
		/// Obtiene la descripción de una plantilla por su código
		/// </summary>
		/// <param name="iCodigoPlantilla"></param>
		/// <param name="objBBDD"></param>
		/// <returns></returns>
		public static string Descripcion(long iCodigoPlantilla,BBDD objBBDD)
		{
			SQL objSQL=objBBDD.SQL;
			string sQuery	=	"SELECT Descripcion FROM NetPlantillasWord WHERE" +
				objSQL.TratarNumero("Codigo", iCodigoPlantilla);

			return objBBDD.ExecuteString(sQuery);
		}


		/// <summary>
		/// Obtiene la descripción de una plantilla con codigo y tipo como pks
		/// </summary>
		/// <param name="iCodigoPlantilla"></param>
		/// <param name="eTipoPlantilla"></param>
		/// <param name="objBBDD"></param>
		/// <returns></returns>
		public static string Descripcion(long iCodigoPlantilla, TipoPlantilla eTipoPlantilla, BBDD objBBDD)
		{
			SQL objSQL=objBBDD.SQL;
			string sQuery	=	"SELECT Descripcion FROM NetPlantillasWord WHERE" +
								objSQL.TratarNumero("Codigo", iCodigoPlantilla)+
								"AND"+
								objSQL.TratarCadena("Tipo",eTipoPlantilla.ToString());

			return objBBDD.ExecuteString(sQuery);
		}


		/// <summary>
		/// Método que dado un Código de la plantilla, devuelve su nombre de documento
		/// </summary>
		/// <param name="iCodPlantilla"></param>
		/// <param name="objBBDD"></param>
		/// <returns>string</returns>
		public static string GetNombreDocumento(long iCodPlantilla, BBDD objBBDD)
		{
			return objBBDD.ExecuteString("SELECT NombreDocumento FROM NetPlantillasWord" +
				" WHERE " + objBBDD.SQL.TratarNumero("Codigo", iCodPlantilla));
		}

		/// <summary>
		/// Método que dado un Código de la plantilla, devuelve su Tipo
		/// </summary>
		/// <param name="iCodPlantilla"></param>
		/// <param name="objBBDD"></param>
		/// <returns>string</returns>
		public static TipoPlantilla GetTipo(long iCodPlantilla, BBDD objBBDD)
		{
			string sTipo = objBBDD.ExecuteString("SELECT Tipo FROM NetPlantillasWord" +
				" WHERE " + objBBDD.SQL.TratarNumero("Codigo", iCodPlantilla));

			// Tipo is stored as the enum's name, as written by eTipoPlantilla.ToString() on
			// insert, and Enumerados.ToTipoPlantilla converts it back.
			return Enumerados.ToTipoPlantilla(sTipo);
		}

		/// <summary>
		/// Método que devuelve el código de las plantillas predeterminadas de presupuestos, pedidos y facturas
		/// </summary>
		/// <param name="eTipoPlantilla"></param>
		/// <param name="objBBDD"></param>
		/// <returns></returns>
		public static long Codigo (TipoPlantilla eTipoPlantilla, BBDD objBBDD)
		{
			string sQuery =	"SELECT Codigo FROM NetPlantillasWord" +
				" WHERE " + objBBDD.SQL.TratarCadena("Tipo", eTipoPlantilla.ToString());

			// If several templates share a Tipo, which row's code comes back depends on
			// ExecuteInt64 and the database's row order.
			return objBBDD.ExecuteInt64(sQuery);
		}



		/// <summary>
		/// Método que dado un tipo busca plantillas
		/// </summary>
		/// <param name="eTipoPlantilla"></param>
		/// <param name="objBBDD"></param>
		/// <returns></returns>
		public static DataSet dsGetPlantillasTipo(TipoPlantilla eTipoPlantilla, BBDD objBBDD)
		{
			DataTable dtrPlantillas = new DataTable("Plantillas");

			string sQuery = "SELECT Codigo,Descripcion,Documento,NombreDocumento FROM NetPlantillasWord" +
				" WHERE " + objBBDD.SQL.TratarCadena("Tipo",eTipoPlantilla.ToString());

			objBBDD.CargarDataTable(dtrPlantillas, sQuery);

			DataSet dsPlantillas = new DataSet();
			dsPlantillas.Tables.Add(dtrPlantillas);
			return dsPlantillas;
		}



		/// <summary>
		/// Método que busca las plantillas de promocion por promocion y grupo de venta
		/// </summary>
		/// <param name="sPromocion"></param>
		/// <param name="sGrupo"></param>
		/// <param name="objBBDD"></param>
		/// <returns></returns>
		public static DataSet dsGetPlantillasPromocion(string sPromocion, string sGrupo, BBDD objBBDD)
		{
			DataTable dtrPlantillas = new DataTable("Plantillas");

			// Links templates to a promotion and sales group through PROMPLANT.CODPLANT. Columns
			// are aliased so the result matches the shape returned by dsGetPlantillasTipo.
			string sQuery = "SELECT NetPlantillasWord.Codigo AS Codigo, NetPlantillasWord.Descripcion AS Descripcion, NetPlantillasWord.Documento AS Documento, NetPlantillasWord.NombreDocumento AS NombreDocumento FROM PROMPLANT" +
							" INNER JOIN NetPlantillasWord" +
							" ON PROMPLANT.CODPLANT = NetPlantillasWord.CODIGO" +
							" WHERE " + objBBDD.SQL.TratarCadena("PROMPLANT.PROMCOD",sPromocion) +
							" AND " + objBBDD.SQL.TratarCadena("PROMPLANT.PROMGRUVEN",sGrupo);

			objBBDD.CargarDataTable(dtrPlantillas, sQuery);

			DataSet dsPlantillas = new DataSet();
			dsPlantillas.Tables.Add(dtrPlantillas);
			return dsPlantillas;
		}


		/// <summary>
		/// Método que dada la plantilla, Busca en la bd su descripcion
		/// </summary>
		/// <param name="iCodPlantilla"></param>
		/// <param name="objBBDD"></param>
		/// <returns></returns>
		public static string GetDescripcion(int iCodPlantilla,BBDD objBBDD)
		{
			return (objBBDD.ExecuteString("SELECT Descripcion FROM NetPlantillasWord WHERE " + objBBDD.SQL.TratarNumero("Codigo",iCodPlantilla)));
		}

		#endregion Metodos para el mantenimiento de las Plantillas Word		
		

		/// <summary>
		/// Método que inserta una nueva plantilla vacía, para que luego se edite el documento sobre la copia en local de la plantilla.
		/// Retorna el Codigo de la nueva plantilla, que sirve para saber el archivo de  la otra plantilla a actualizar
		/// </summary>
		/// <param name="eTipoPlantilla"></param>
		/// <param name="sDescripcion"></param>
		/// <param name="objTransaccion"></param>
		/// <param name="sNombreDoc"></param>
		/// <returns></returns>
		public static long InsertaNuevaPlantilla(TipoPlantilla eTipoPlantilla, string sDescripcion, string sNombreDoc, BBDD objTransaccion)
		{
			// The new code is MAX(Codigo)+1 and nothing locks the table, so concurrent inserts
			// outside the caller's transaction can collide on the primary key.
			string sSQL	=	"SELECT MAX(Codigo) FROM NetPlantillasWord";
			SQL objSQL=objTransaccion.SQL;
			long iCodigoPlantilla=objTransaccion.ExecuteInt64(sSQL)+1;
			
			sSQL	=	"INSERT INTO	NetPlantillasWord (Codigo,Tipo,Descripcion,NombreDocumento) VALUES (";
			sSQL	+=	objSQL.TratarNumeroNonQuery(iCodigoPlantilla);
			sSQL	+=	","+objSQL.TratarCadena(eTipoPlantilla.ToString());
			// Description and file name are passed to TratarCadena with 255, matching the
			// VARCHAR(255) column width.
			sSQL	+=	","+objSQL.TratarCadena(sDescripcion,255);
			sSQL	+=	","+objSQL.TratarCadena(sNombreDoc,255);
			sSQL	+=	")";

			objTransaccion.ExecuteNonQuery(sSQL);
			return iCodigoPlantilla;
		}

		/// <summary>
		/// Borra todos los registros de la tabla
		/// </summary>
		/// <param name="objBBDD"></param>
		public static void Delete(BBDD objBBDD)
		{
			// Deletes every template but keeps the table, unlike Destruir, which drops it.
			objBBDD.ExecuteNonQuery("DELETE FROM NETPLANTILLASWORD");
		}
		#endregion Metodos


	}
}
