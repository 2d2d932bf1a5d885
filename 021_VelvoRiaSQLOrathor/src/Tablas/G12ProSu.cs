/*
 * Keeps the G12PROSU table, which ties a work (ObrCod), a provider (PrRCod), a chapter (CapCod), a
 * decomposed item (ParDesCod) and, in the data methods, a TipoSubc value to request and reception
 * dates, payment and retention figures and the Propuest and Autoriza flags. The Construir methods
 * create the table and then alter it. Every other method builds one or more SQL strings with the
 * SQL helper of the BBDD it is given and runs them through ExecuteNonQuery, ExecuteInt64,
 * ExecuteDecimal, ExecuteString or CargarDataTable. The Is* checks read a row's progress from
 * which of FePetici, FeRecepc, Propuest and Autoriza are filled, and several deletes and checks
 * consult G12SubPr first. No state is kept between calls, and methods that run several statements
 * send all of them through the same BBDD object in a fixed order.
 */
using System;
using System.Data;
using System.Collections;
using Zalvovex.BasesDatos;
using BasesDatos = Zalvovex.BasesDatos;
using BrariTor;
using static VelvoRia.LogicaNegocio.Enumerados;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// All members are static and take the BBDD to run on as their last argument. Most overload
	/// groups differ only in which key columns they add to the WHERE clause, and leaving a key out
	/// widens the match to every value of that column. For example, omitting the provider makes a
	/// check cover all providers of the chapter.
	/// </summary>
	public class G12ProSu
	{
		public G12ProSu()
		{
		}

		/// <summary>
		/// Creates G12PROSU with a primary key on the four codes, so at most one row exists per
		/// work, provider, chapter and item. The two foreign keys mean a matching Obras row and a
		/// matching RePro row must exist before any row can be inserted here.
		/// </summary>
		public static void Construir(BasesDatos.BBDD objTransaccion)
		{
			// Stays empty unless one of the engine checks below matches. With no match, the empty
			// text is still passed to ExecuteNonQuery, and what happens then is decided by BBDD.
			string strSQL = "";
			try
			{
				// Access gets its own type names (LONG, DOUBLE, BYTE). The Oracle-family branch
				// and the SQL Server branch send the same NUMBER-based text, with money columns as
				// NUMBER(17,2) and the two flags as NUMBER(1).
				if (objTransaccion.IsAccess())
					strSQL = "CREATE TABLE G12PROSU (ObrCod CHAR(5) NOT NULL, " +
						"PrRCod LONG NOT NULL, " +
						"CapCod CHAR(10) NOT NULL, " +
						"ParDesCod CHAR(15) NOT NULL, " +
						"SubcoCod LONG, " +
						"FePetici DATE, " +
						"FeRecepc DATE, " +
						"FPCod CHAR(5), " +
						"Retencio DOUBLE, " +
						"Anticipo DOUBLE, " +
						"Precio DOUBLE, " +
						"Propuest BYTE, " +
						"Autoriza BYTE, " +
						"Observac CHAR(255), " +
						"PRIMARY KEY (ObrCod,PrRCod,CapCod,ParDesCod), " +
						"FOREIGN KEY (ObrCod) REFERENCES Obras (ObrCod), " +
						"FOREIGN KEY (PrRCod) REFERENCES RePro (PrRCod))";
				else if (objTransaccion.IsOracle() ||
					objTransaccion.IsOracleMS() ||
					objTransaccion.IsOracleOleDB())
					strSQL = "CREATE TABLE G12PROSU (ObrCod CHAR(5) NOT NULL, " +
						"PrRCod NUMBER(5) NOT NULL, " +
						"CapCod CHAR(10) NOT NULL, " +
						"ParDesCod CHAR(15) NOT NULL, " +
						"SubcoCod NUMBER(10), " +
						"FePetici DATE, " +
						"FeRecepc DATE, " +
						"FPCod CHAR(5), " +
						"Retencio NUMBER(17,2), " +
						"Anticipo NUMBER(17,2), " +
						"Precio NUMBER(17,2), " +
						"Propuest NUMBER(1), " +
						"Autoriza NUMBER(1), " +
						"Observac CHAR(255), " +
						"PRIMARY KEY (ObrCod,PrRCod,CapCod,ParDesCod), " +
						"FOREIGN KEY (ObrCod) REFERENCES Obras (ObrCod), " +
						"FOREIGN KEY (PrRCod) REFERENCES RePro (PrRCod))";
				else if (objTransaccion.IsSqlServer())
					strSQL = "CREATE TABLE G12PROSU (ObrCod CHAR(5) NOT NULL, " +
						"PrRCod NUMBER(5) NOT NULL, " +
						"CapCod CHAR(10) NOT NULL, " +
						"ParDesCod CHAR(15) NOT NULL, " +
						"SubcoCod NUMBER(10), " +
						"FePetici DATE, " +
						"FeRecepc DATE, " +
						"FPCod CHAR(5), " +
						"Retencio NUMBER(17,2), " +
						"Anticipo NUMBER(17,2), " +
						"Precio NUMBER(17,2), " +
						"Propuest NUMBER(1), " +
						"Autoriza NUMBER(1), " +
						"Observac CHAR(255), " +
						"PRIMARY KEY (ObrCod,PrRCod,CapCod,ParDesCod), " +
						"FOREIGN KEY (ObrCod) REFERENCES Obras (ObrCod), " +
						"FOREIGN KEY (PrRCod) REFERENCES RePro (PrRCod))";

				// Runs one statement. Any exception from building or running it lands in the catch
				// below.
				objTransaccion.ExecuteNonQuery(strSQL);
			}
			catch (Exception e)
			{
				// Logs with a fixed message and rethrows, so a failed creation still reaches the
				// caller and is not swallowed here.
				Log.LogException(e, "Error al crear la tabla G12PROSU");
				throw e;
			}
		}

		/// <summary>
		/// Adds a Descuento column typed NUMBER(6,2), which holds up to four integer digits and two
		/// decimals, for example 9999.99. Running this again on a table that already has the column
		/// makes the ALTER fail, and that error is logged and rethrown.
		/// </summary>
		public static void Construir1(BasesDatos.BBDD objTransaccion)
		{
			SQL objSQL = objTransaccion.SQL;
			try
			{
				// A one-element array run through the same loop shape as the other Construir
				// steps. Further statements added here would run in array order.
				string[] cp_sEjecutarSQL = (new string[] {
					"ALTER TABLE G12PROSU ADD Descuento Number(6,2)"});

				foreach (string sEjecutarSQL in cp_sEjecutarSQL)
					objTransaccion.ExecuteNonQuery(sEjecutarSQL);
			}
			catch (Exception e)
			{
				// Same logging and rethrow pattern as Construir, with a message for modifying the
				// table.
				Log.LogException(e, "Error al modificar la tabla G12PROSU");
				throw e;
			}
		}

		/// <summary>
		/// Narrows ANTICIPO to NUMBER(6,2); Construir created it as NUMBER(17,2) on the
		/// NUMBER-based engines. Oracle lets a column's precision be reduced only while the column
		/// holds no values, so every existing Anticipo is set to NULL first. After this step all
		/// earlier advance amounts are gone, and new values are limited to 9999.99.
		/// </summary>
		public static void Construir2(BasesDatos.BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;
			try
			{
				// The UPDATE has to stay before the ALTER. Swapped, the MODIFY would meet a column
				// that still holds data and fail.
				string[] cp_sEjecutarSQL = (new string[] {
					"UPDATE G12PROSU SET ANTICIPO = NULL", 
					"ALTER TABLE G12PROSU MODIFY ANTICIPO NUMBER(6,2)"});

				foreach (string sEjecutarSQL in cp_sEjecutarSQL)
					objBBDD.ExecuteNonQuery(sEjecutarSQL);
			}
			catch (Exception e)
			{
				// If either statement fails, the error is logged and rethrown. If the UPDATE
				// already ran, its effect stays unless the caller's BBDD undoes it.
				Log.LogException(e, "Error al modificar la tabla G12PROSU");
				throw e;
			}
		}

		/// <summary>
		/// Adds a PORCRET column (NUMBER(5,2), at most 999.99) and a RETECOD column, then links
		/// RETECOD to RETENCIO. The constraint can only be created after RETECOD exists, which is
		/// why the array keeps this order. Every RETECOD value then has to match a RETENCIO row or
		/// be null.
		/// </summary>
		public static void Construir3(BBDD objBBDD)
		{
			try
			{
				string sSql1 = "ALTER TABLE G12PROSU ADD PORCRET  NUMBER(5,2)";
				string sSql2 = "ALTER TABLE G12PROSU ADD RETECOD CHAR(2)";
				string sSql3 = "ALTER TABLE G12PROSU ADD CONSTRAINT FK_G12PROSU_RETENCIO FOREIGN KEY (RETECOD)   " + 
										"REFERENCES RETENCIO (RETECOD) ";
				
  		  // Runs the three statements in sequence. A failure on the third leaves the two added
  		  // columns in place, unless the caller's BBDD undoes them.
  		  string[] cp_sEjecutarSQL = (new string[] {sSql1, sSql2, sSql3});

				foreach (string sEjecutarSQL in cp_sEjecutarSQL)
					objBBDD.ExecuteNonQuery(sEjecutarSQL);
			}
			catch (  Exception e )
			{
				// Unlike the other Construir steps, this message appends e.Message, so the log
				// line carries the database's own error text.
				Log.LogException( e, "Error al modificar la tabla G12PROSU: " + e.Message  );
				throw e;
			}
		}

		/// <summary>
		/// Inserts one row for a work, provider, chapter, item and TipoSubc. The decUnidades
		/// argument is not stored as passed: it is replaced by the PARDESUNI value that DESCOMP
		/// holds for the same item in the work's production budget. The enum is written as its name
		/// through ToString, and the Propuest and Autoriza flags are written exactly as the caller
		/// passes them. Returns whatever ExecuteNonQuery reports.
		/// </summary>
		public static long Insert(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, DateTime objDateTimePeticion, DateTime objDateTimeRecepcion, string sCodigoFormaPago, decimal decRetencion, decimal decAnticipo, decimal decUnidades, decimal decImporte, decimal decAval, long iAvalAceptado, long iPropuesto, long iAutorizado, string sPreObservaciones, string sPosObservaciones, BBDD objTransaccion)
		{
			SQL objSQL = objTransaccion.SQL;
			string strSQL;

			// The budget code comes from ObraPres.PresuProduccion, so the units are read from the
			// production budget rather than from any other budget of the work. This lookup runs
			// before the insert, through the same BBDD.
			strSQL = "SELECT PARDESUNI FROM DESCOMP WHERE" +
				objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objSQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objTransaccion)) + "AND" +
				objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objSQL.TratarCadena("ParDesCod", sCodigoDescompuesto);

			// Overwrites the parameter. Whatever the caller passed for units is discarded, and the
			// DESCOMP value goes into the Unidades column.
			decUnidades = objTransaccion.ExecuteDecimal(strSQL);

			// The column list and the value list both have eighteen entries, matched by position.
			// Adding or reordering a column means changing both lists the same way.
			strSQL = "INSERT INTO G12ProSu (ObrCod, PrRCod, CapCod, ParDesCod, TipoSubc, FePetici, FeRecepc, FPCod, Retencio, Anticipo, Unidades, Importe, Aval, AvalAcep, Propuest, Autoriza, PreObser, PosObser) VALUES (" +
				objSQL.TratarCadena(sCodigoObra) + "," +
				objSQL.TratarNumeroNonQuery(iCodigoProveedor) + "," +
				objSQL.TratarCadena(sCodigoCapitulo) + "," +
				objSQL.TratarCadena(sCodigoDescompuesto) + "," +
				objSQL.TratarCadena(eTipoUnitario.ToString()) + "," +
				objSQL.TratarFecha(objDateTimePeticion) + "," +
				objSQL.TratarFecha(objDateTimeRecepcion) + "," +
				objSQL.TratarCadena(sCodigoFormaPago) + "," +
				objSQL.TratarNumeroNonQuery(decRetencion) + "," +
				objSQL.TratarNumeroNonQuery(decAnticipo) + "," +
				objSQL.TratarNumeroNonQuery(decUnidades) + "," +
				objSQL.TratarNumeroNonQuery(decImporte) + "," +
				objSQL.TratarNumeroNonQuery(decAval) + "," +
				objSQL.TratarNumeroNonQuery(iAvalAceptado) + "," +
				objSQL.TratarNumeroNonQuery(iPropuesto) + "," +
				objSQL.TratarNumeroNonQuery(iAutorizado) + "," +
				objSQL.TratarCadena(sPreObservaciones) + "," +
				objSQL.TratarCadena(sPosObservaciones) + ")";

			return objTransaccion.ExecuteNonQuery(strSQL);
		}

		/// <summary>
		/// Removes the rows of a work, chapter and TipoSubc for every provider and every item. It
		/// does so only when G12SubPr.Existe reports no G12SubPr rows for the same three keys;
		/// otherwise it returns 0 and the table is left untouched.
		/// </summary>
		public static long Delete(string sCodigoObra, string sCodigoCapitulo, TipoUnitario eTipoUnitario, BBDD objTransaccion)
		{
			if (!G12SubPr.Existe(sCodigoObra, sCodigoCapitulo, eTipoUnitario, objTransaccion))
			{
				SQL objSQL = objTransaccion.SQL;
				string strSQL;

				// No PrRCod or ParDesCod filter appears here, so one call can remove many rows at
				// once.
				strSQL = "DELETE FROM G12ProSu WHERE" +
					objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
					objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
					objSQL.TratarCadena("TipoSubc", eTipoUnitario.ToString());

				return objTransaccion.ExecuteNonQuery(strSQL);
			}

			// Reached only when G12SubPr still has matching rows. Nothing is deleted in that case.
			return 0;
		}

		/// <summary>
		/// Like the three-key delete, but narrowed to one item. The G12SubPr guard is narrowed in
		/// the same way, so rows of other items in the chapter neither block this delete nor are
		/// removed by it.
		/// </summary>
		public static long Delete(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, BBDD objTransaccion)
		{
			if (!G12SubPr.Existe(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, eTipoUnitario, objTransaccion))
			{
				SQL objSQL = objTransaccion.SQL;
				string strSQL;

				strSQL = "DELETE FROM G12ProSu WHERE" +
					objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
					objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
					objSQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
					objSQL.TratarCadena("TipoSubc", eTipoUnitario.ToString());

				return objTransaccion.ExecuteNonQuery(strSQL);
			}

			return 0;
		}

		/// <summary>
		/// Deletes the single row set by all five keys. It does so only when G12SubPr.Existe finds
		/// no row for that same provider and item, and otherwise returns 0.
		/// </summary>
		public static long Delete(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, BBDD objTransaccion)
		{
			if (!G12SubPr.Existe(sCodigoObra, iCodigoProveedor, sCodigoCapitulo, sCodigoDescompuesto, eTipoUnitario, objTransaccion))
			{
				SQL objSQL = objTransaccion.SQL;
				string strSQL;

				strSQL = "DELETE FROM G12ProSu WHERE" +
					objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
					objSQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
					objSQL.TratarCadena("CapCod", sCodigoCapitulo) +  "AND" +
					objSQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
					objSQL.TratarCadena("TipoSubc", eTipoUnitario.ToString());

				return objTransaccion.ExecuteNonQuery(strSQL);
			}

			return 0;
		}

		/// <summary>
		/// Sets FePetici on the row matched by all five keys. Once that date is filled, the row
		/// counts as requested in ExisteProveedorPedidoPrecio and IsPedidoPrecio, and no longer
		/// counts in the *SinPedirPrecio and provider-bound IsNoPedidoPrecio checks.
		/// </summary>
		public static long UpdateFechaPeticion(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, DateTime objDateTimePeticion, BBDD objTransaccion)
		{
			SQL objSQL = objTransaccion.SQL;
			string strSQL;

			// The date text comes from TratarFecha, so its format follows whichever engine the SQL
			// helper was built for.
			strSQL = "UPDATE G12ProSu SET " +
				"FePetici =" + objSQL.TratarFecha(objDateTimePeticion) +
				"WHERE" +
				objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objSQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objSQL.TratarCadena("CapCod", sCodigoCapitulo) +  "AND" +
				objSQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objSQL.TratarCadena("TipoSubc", eTipoUnitario.ToString());

			return objTransaccion.ExecuteNonQuery(strSQL);
		}

		/// <summary>
		/// Writes a new Aval amount on the row matched by all five keys and returns the
		/// ExecuteNonQuery result. Aval reads this value back.
		/// </summary>
		public static long UpdateAval(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, decimal decAval, BBDD objTransaccion)
		{
			SQL objSQL = objTransaccion.SQL;
			string strSQL;

			strSQL = "UPDATE G12ProSu SET " +
				"Aval =" + objSQL.TratarNumeroNonQuery(decAval) +
				"WHERE" +
				objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objSQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objSQL.TratarCadena("CapCod", sCodigoCapitulo) +  "AND" +
				objSQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objSQL.TratarCadena("TipoSubc", eTipoUnitario.ToString());

			return objTransaccion.ExecuteNonQuery(strSQL);
		}

		/// <summary>
		/// Replaces PreObser on the row matched by all five keys. The parameter name is spelled as
		/// it stands in the signature.
		/// </summary>
		public static long UpdatePreObservaciones(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, string sPreObservacioens, BBDD objTransaccion)
		{
			SQL objSQL = objTransaccion.SQL;
			string strSQL;

			strSQL = "UPDATE G12ProSu SET " +
				"PreObser =" + objSQL.TratarCadena(sPreObservacioens) +
				"WHERE" +
				objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objSQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objSQL.TratarCadena("CapCod", sCodigoCapitulo) +  "AND" +
				objSQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objSQL.TratarCadena("TipoSubc", eTipoUnitario.ToString());

			return objTransaccion.ExecuteNonQuery(strSQL);
		}

		/// <summary>
		/// True when the provider has at least one row in the work's chapter, whatever the item or
		/// TipoSubc.
		/// </summary>
		public static bool Existe(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, BBDD objBBDD)
		{
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo);

			return objBBDD.ExecuteInt64(strSQL) > 0;
		}

		/// <summary>
		/// True when the exact five-key row exists. Because COUNT(*) is compared with 0, a
		/// duplicate row would still give true.
		/// </summary>
		public static bool Existe(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString());

			return objBBDD.ExecuteInt64(strSQL) > 0;
		}

		/// <summary>
		/// True when the provider has any item of the given TipoSubc in the chapter.
		/// </summary>
		public static bool Existe(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString());

			return objBBDD.ExecuteInt64(strSQL) > 0;
		}

		/// <summary>
		/// True when the provider has at least one row in the work, in any chapter, whose FePetici
		/// is filled.
		/// </summary>
		public static bool ExisteProveedorPedidoPrecio(string sCodigoObra, long iCodigoProveedor, BBDD objBBDD)
		{
			string strSQL;
			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
					objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + " AND " +
					objBBDD.SQL.TratarNumero("PrrCod", iCodigoProveedor) + " AND " +
					objBBDD.SQL.NoNuloFecha("FePetici");
			return (objBBDD.ExecuteInt64(strSQL) > 0);
		}

		/// <summary>
		/// True when at least one provider's row for this item still has an empty FePetici, that
		/// is, a provider has been added but not yet asked for a price.
		/// </summary>
		public static bool ExisteProveedorSinPedirPrecio(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
		{
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.NuloFecha("FePetici");

			return objBBDD.ExecuteInt64(strSQL) > 0;
		}

		/// <summary>
		/// Same check, limited to one TipoSubc of the item.
		/// </summary>
		public static bool ExisteProveedorSinPedirPrecio(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubC", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NuloFecha("FePetici");

			return objBBDD.ExecuteInt64(strSQL) > 0;
		}

		/// <summary>
		/// Same check over every item of the chapter for one TipoSubc.
		/// </summary>
		public static bool ExisteProveedorSinPedirPrecio(string sCodigoObra, string sCodigoCapitulo, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubC", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NuloFecha("FePetici");

			return objBBDD.ExecuteInt64(strSQL) > 0;
		}

		/// <summary>
		/// Returns a single PrRCod through ExecuteInt64. The query has no ORDER BY and no provider
		/// filter, so when a chapter has rows for several providers, this code does not fix which
		/// one is read.
		/// </summary>
		public static long CodigoProveedor(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
		{
			string strSQL;
			strSQL = "SELECT PrRCod FROM G12ProSu WHERE" +
					objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
					objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo);
			return objBBDD.ExecuteInt64(strSQL);
		}

		/// <summary>
		/// Lists each provider of the item whose FePetici is still empty. DISTINCT keeps each
		/// provider once, even if several TipoSubc rows match. Values are added as long, boxed in
		/// the ArrayList, and the list is empty when nothing matches.
		/// </summary>
		public static ArrayList ProveedoresSinPedirPrecio(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BasesDatos.BBDD objTransaccion)
		{
			ArrayList codigosProveedores = new ArrayList();
			DataTable dtTable = new DataTable();
			SQL objSQL = objTransaccion.SQL;
			string strSQL;

			strSQL = "SELECT DISTINCT PrRCod FROM G12ProSu WHERE" +
				objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objSQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objSQL.NuloFecha("FePetici");

			// Fills a fresh DataTable in one round trip. The loop below then reads PrRCod by
			// column name from each row.
			objTransaccion.CargarDataTable(dtTable, strSQL);
			foreach (DataRow objDataRow in dtTable.Rows)
			{
				codigosProveedores.Add(Convert.ToInt64(objDataRow["PrRCod"]));
			}
			return codigosProveedores;
		}

		/// <summary>
		/// Despite the local variable name, the list holds TipoSubc text values, not provider
		/// codes. It collects the distinct types of the provider's rows in the chapter that have
		/// not been requested yet, across all items. In rows written by Insert these strings are
		/// TipoUnitario names.
		/// </summary>
		public static ArrayList TiposSubcontrataSinPedirPrecio(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, BasesDatos.BBDD objTransaccion)
		{
			ArrayList codigosProveedores = new ArrayList();
			DataTable dtTable = new DataTable();
			SQL objSQL = objTransaccion.SQL;
			string strSQL;

			strSQL = "SELECT DISTINCT TipoSubc FROM G12ProSu WHERE" +
				objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objSQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objSQL.NuloFecha("FePetici");

			objTransaccion.CargarDataTable(dtTable, strSQL);
			foreach (DataRow objDataRow in dtTable.Rows)
			{
				codigosProveedores.Add(Convert.ToString(objDataRow["TipoSubc"]));
			}
			return codigosProveedores;
		}

		/// <summary>
		/// Same as the chapter-wide version, but only rows of one item are considered.
		/// </summary>
		public static ArrayList TiposSubcontrataSinPedirPrecio(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, BasesDatos.BBDD objTransaccion)
		{
			ArrayList codigosProveedores = new ArrayList();
			DataTable dtTable = new DataTable();
			SQL objSQL = objTransaccion.SQL;
			string strSQL;

			strSQL = "SELECT DISTINCT TipoSubc FROM G12ProSu WHERE" +
				objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objSQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objSQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objSQL.NuloFecha("FePetici");

			objTransaccion.CargarDataTable(dtTable, strSQL);
			foreach (DataRow objDataRow in dtTable.Rows)
			{
				codigosProveedores.Add(Convert.ToString(objDataRow["TipoSubc"]));
			}
			return codigosProveedores;
		}

		/// <summary>
		/// Reads the Anticipo of the row matched by all five keys. After Construir2 this column is
		/// at most NUMBER(6,2), and it is null for every row that existed before that step ran.
		/// </summary>
		public static decimal Anticipo(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			string strSQL;
			SQL objSQL = objBBDD.SQL;

			strSQL = "SELECT Anticipo FROM G12ProSu WHERE" +
				objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objSQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objSQL.TratarCadena("CapCod", sCodigoCapitulo) +  "AND" +
				objSQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objSQL.TratarCadena("TipoSubc", eTipoUnitario.ToString());

			return objBBDD.ExecuteDecimal(strSQL);
		}

		/// <summary>
		/// Reads back the Unidades value, which Insert took from DESCOMP rather than from its
		/// caller.
		/// </summary>
		public static decimal Unidades(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			string strSQL;
			SQL objSQL = objBBDD.SQL;

			strSQL = "SELECT Unidades FROM G12ProSu WHERE" +
				objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objSQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objSQL.TratarCadena("CapCod", sCodigoCapitulo) +  "AND" +
				objSQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objSQL.TratarCadena("TipoSubc", eTipoUnitario.ToString());

			return objBBDD.ExecuteDecimal(strSQL);
		}

		/// <summary>
		/// Reads the Aval of the row matched by all five keys, the value written by Insert or
		/// UpdateAval.
		/// </summary>
		public static decimal Aval(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			string strSQL;
			SQL objSQL = objBBDD.SQL;

			strSQL = "SELECT Aval FROM G12ProSu WHERE" +
				objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objSQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objSQL.TratarCadena("CapCod", sCodigoCapitulo) +  "AND" +
				objSQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objSQL.TratarCadena("TipoSubc", eTipoUnitario.ToString());

			return objBBDD.ExecuteDecimal(strSQL);
		}

		/// <summary>
		/// Returns the PreObser text of the row matched by all five keys, through ExecuteString.
		/// </summary>
		public static string PreObservaciones(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			string strSQL;
			SQL objSQL = objBBDD.SQL;

			strSQL = "SELECT PreObser FROM G12ProSu WHERE" +
				objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objSQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objSQL.TratarCadena("CapCod", sCodigoCapitulo) +  "AND" +
				objSQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objSQL.TratarCadena("TipoSubc", eTipoUnitario.ToString());

			return objBBDD.ExecuteString(strSQL);
		}

		/// <summary>
		/// Checks only the chapter's first decomposed item, as returned by
		/// Descomp.PrimerDescompuestoDeUnCapitulo, and delegates to the item overload without a
		/// type. Other items of the chapter do not affect the result.
		/// </summary>
		public static bool IsNoPedidoPrecio(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
		{
			string sCodigoDescompuesto;

			sCodigoDescompuesto = Descomp.PrimerDescompuestoDeUnCapitulo(sCodigoObra, sCodigoCapitulo, objBBDD);
			return IsNoPedidoPrecio(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objBBDD);
		}

		/// <summary>
		/// True when the item has no row of this TipoSubc at all, or has rows but none with
		/// FePetici filled. For example, three rows with empty FePetici give true, and one filled
		/// row among them gives false.
		/// </summary>
		public static bool IsNoPedidoPrecio(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString());

			// The first count catches the case where no provider has been added. Without it, the
			// second query alone would also return true, so the early return only saves a query.
			if (objBBDD.ExecuteInt64(strSQL) == 0)
				return true;
			else
			{
				strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
					objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
					objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
					objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
					objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
					objBBDD.SQL.NoNuloFecha("FePetici");

				return objBBDD.ExecuteInt64(strSQL) == 0;
			}
		}

		/// <summary>
		/// Same two-step rule as the typed item overload, but across every TipoSubc of the item.
		/// </summary>
		public static bool IsNoPedidoPrecio(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
		{
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto);

			if (objBBDD.ExecuteInt64(strSQL) == 0)
				return true;
			else
			{
				strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
					objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
					objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
					objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
					objBBDD.SQL.NoNuloFecha("FePetici");
				return objBBDD.ExecuteInt64(strSQL) == 0;
			}
		}

		/// <summary>
		/// Unlike the overloads without a provider, this returns true as soon as one of the
		/// provider's rows in the chapter has an empty FePetici, even if other rows are filled. It
		/// also returns false when the provider has no rows at all, since the count is then 0.
		/// </summary>
		public static bool IsNoPedidoPrecio(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, BBDD objBBDD)
		{
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) +  "AND" +
				objBBDD.SQL.NuloFecha("FePetici");

			return objBBDD.ExecuteInt64(strSQL) > 0;
		}

		/// <summary>
		/// Provider-bound rule limited to one TipoSubc: true only if at least one of those rows
		/// still has no FePetici.
		/// </summary>
		public static bool IsNoPedidoPrecio(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NuloFecha("FePetici");

			return objBBDD.ExecuteInt64(strSQL) > 0;
		}

		/// <summary>
		/// Provider-bound rule for one item, across every TipoSubc: true if any matching row lacks
		/// FePetici.
		/// </summary>
		public static bool IsNoPedidoPrecio(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
		{
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.NuloFecha("FePetici");

			return objBBDD.ExecuteInt64(strSQL) > 0;
		}

		/// <summary>
		/// Provider-bound rule on the single five-key row. It gives true only when that row exists
		/// and its FePetici is empty.
		/// </summary>
		public static bool IsNoPedidoPrecio(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NuloFecha("FePetici");

			return objBBDD.ExecuteInt64(strSQL) > 0;
		}

		/// <summary>
		/// Chapter-wide version of the no-provider rule for one TipoSubc. It is true when there are
		/// no rows, or when none of them has been requested.
		/// </summary>
		public static bool IsNoPedidoPrecio(string sCodigoObra, string sCodigoCapitulo, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString());

			if (objBBDD.ExecuteInt64(strSQL) == 0)
				return true;
			else
			{
				strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
					objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
					objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
					objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
					objBBDD.SQL.NoNuloFecha("FePetici");

				return objBBDD.ExecuteInt64(strSQL) == 0;
			}
		}

		/// <summary>
		/// Answered with one query: true when at least one row in the chapter has FePetici filled
		/// and FeRecepc empty. Other rows of the chapter that were already received do not change
		/// the answer, unlike the two-count overloads below.
		/// </summary>
		public static bool IsPedidoPrecio(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
		{
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.NoNuloFecha("FePetici") + "AND" +
				objBBDD.SQL.NuloFecha("FeRecepc");

			return objBBDD.ExecuteInt64(strSQL) > 0;
		}

		/// <summary>
		/// Counts rows of the item and type that were requested (iTotal) and rows that were
		/// received (iConPedido). The result is true only while at least one request was sent and
		/// no reply has arrived for any of them.
		/// </summary>
		public static bool IsPedidoPrecio(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			long iTotal;
			long iConPedido;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NoNuloFecha("FePetici");
			iTotal = objBBDD.ExecuteInt64(strSQL);

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NoNuloFecha("FeRecepc");
			iConPedido = objBBDD.ExecuteInt64(strSQL);

			// Example: two providers requested and none received gives 2 and 0, so true. Once one
			// reply arrives, the counts are 2 and 1, so false. With no requests, iTotal is 0, so
			// false.
			return iTotal != 0 && iConPedido == 0;
		}

		/// <summary>
		/// Same requested-but-none-received rule over every TipoSubc of the item.
		/// </summary>
		public static bool IsPedidoPrecio(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
		{
			long iTotal;
			long iConPedido;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.NoNuloFecha("FePetici");
			iTotal = objBBDD.ExecuteInt64(strSQL);

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.NoNuloFecha("FeRecepc");
			iConPedido = objBBDD.ExecuteInt64(strSQL);

			return iTotal != 0 && iConPedido == 0;
		}

		/// <summary>
		/// Same rule over the provider's rows across the whole chapter. A single received row
		/// anywhere in those rows makes the result false.
		/// </summary>
		public static bool IsPedidoPrecio(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, BBDD objBBDD)
		{
			long iTotal;
			long iConPedido;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.NoNuloFecha("FePetici");
			iTotal = objBBDD.ExecuteInt64(strSQL);

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.NoNuloFecha("FeRecepc");
			iConPedido = objBBDD.ExecuteInt64(strSQL);

			return iTotal != 0 && iConPedido == 0;
		}

		/// <summary>
		/// Same rule over the provider's rows of one TipoSubc in the chapter.
		/// </summary>
		public static bool IsPedidoPrecio(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			long iTotal;
			long iConPedido;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NoNuloFecha("FePetici");
			iTotal = objBBDD.ExecuteInt64(strSQL);

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NoNuloFecha("FeRecepc");
			iConPedido = objBBDD.ExecuteInt64(strSQL);

			return iTotal != 0 && iConPedido == 0;
		}

		/// <summary>
		/// Same rule over the provider's rows for one item, across all types.
		/// </summary>
		public static bool IsPedidoPrecio(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
		{
			long iTotal;
			long iConPedido;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.NoNuloFecha("FePetici");
			iTotal = objBBDD.ExecuteInt64(strSQL);

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.NoNuloFecha("FeRecepc");
			iConPedido = objBBDD.ExecuteInt64(strSQL);

			return iTotal != 0 && iConPedido == 0;
		}

		/// <summary>
		/// Same rule on the five-key row. With one row this reduces to FePetici filled and FeRecepc
		/// empty.
		/// </summary>
		public static bool IsPedidoPrecio(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			long iTotal;
			long iConPedido;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NoNuloFecha("FePetici");
			iTotal = objBBDD.ExecuteInt64(strSQL);

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NoNuloFecha("FeRecepc");
			iConPedido = objBBDD.ExecuteInt64(strSQL);

			return iTotal != 0 && iConPedido == 0;
		}

		/// <summary>
		/// Same rule over every provider's rows of one TipoSubc in the chapter.
		/// </summary>
		public static bool IsPedidoPrecio(string sCodigoObra, string sCodigoCapitulo, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			long iTotal;
			long iConPedido;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NoNuloFecha("FePetici");
			iTotal = objBBDD.ExecuteInt64(strSQL);

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NoNuloFecha("FeRecepc");
			iConPedido = objBBDD.ExecuteInt64(strSQL);

			return iTotal != 0 && iConPedido == 0;
		}

		/// <summary>
		/// The next stage after IsPedidoPrecio. It is true when at least one row in the chapter has
		/// FeRecepc filled and no row there has Propuest filled.
		/// </summary>
		public static bool IsRecibidoPrecio(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
		{
			long iTotal;
			long iRecibido;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.NoNuloFecha("FeRecepc");
			iTotal = objBBDD.ExecuteInt64(strSQL);

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Propuest");
			iRecibido = objBBDD.ExecuteInt64(strSQL);

			// Example: one received row and no proposal gives 1 and 0, so true. Filling Propuest
			// on any row of the chapter, received or not, turns it false.
			return iTotal != 0 && iRecibido == 0;
		}

		/// <summary>
		/// Received-but-not-proposed rule limited to one item and TipoSubc.
		/// </summary>
		public static bool IsRecibidoPrecio(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			long iTotal;
			long iRecibido;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NoNuloFecha("FeRecepc");
			iTotal = objBBDD.ExecuteInt64(strSQL);

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Propuest");
			iRecibido = objBBDD.ExecuteInt64(strSQL);

			return iTotal != 0 && iRecibido == 0;
		}

		/// <summary>
		/// Received-but-not-proposed rule for one item across all types.
		/// </summary>
		public static bool IsRecibidoPrecio(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
		{
			long iTotal;
			long iRecibido;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.NoNuloFecha("FeRecepc");
			iTotal = objBBDD.ExecuteInt64(strSQL);

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Propuest");
			iRecibido = objBBDD.ExecuteInt64(strSQL);

			return iTotal != 0 && iRecibido == 0;
		}

		/// <summary>
		/// Received-but-not-proposed rule over one provider's rows in the chapter.
		/// </summary>
		public static bool IsRecibidoPrecio(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, BBDD objBBDD)
		{
			long iTotal;
			long iRecibido;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.NoNuloFecha("FeRecepc");
			iTotal = objBBDD.ExecuteInt64(strSQL);

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Propuest");
			iRecibido = objBBDD.ExecuteInt64(strSQL);

			return iTotal != 0 && iRecibido == 0;
		}

		/// <summary>
		/// Received-but-not-proposed rule over one provider's rows of one TipoSubc.
		/// </summary>
		public static bool IsRecibidoPrecio(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			long iTotal;
			long iRecibido;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NoNuloFecha("FeRecepc");
			iTotal = objBBDD.ExecuteInt64(strSQL);

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Propuest");
			iRecibido = objBBDD.ExecuteInt64(strSQL);

			return iTotal != 0 && iRecibido == 0;
		}

		/// <summary>
		/// Received-but-not-proposed rule over one provider's rows for one item.
		/// </summary>
		public static bool IsRecibidoPrecio(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
		{
			long iTotal;
			long iRecibido;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.NoNuloFecha("FeRecepc");
			iTotal = objBBDD.ExecuteInt64(strSQL);

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Propuest");
			iRecibido = objBBDD.ExecuteInt64(strSQL);

			return iTotal != 0 && iRecibido == 0;
		}

		/// <summary>
		/// Received-but-not-proposed rule on the single five-key row.
		/// </summary>
		public static bool IsRecibidoPrecio(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			long iTotal;
			long iRecibido;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NoNuloFecha("FeRecepc");
			iTotal = objBBDD.ExecuteInt64(strSQL);

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Propuest");
			iRecibido = objBBDD.ExecuteInt64(strSQL);

			return iTotal != 0 && iRecibido == 0;
		}

		/// <summary>
		/// Received-but-not-proposed rule over all providers' rows of one TipoSubc in the chapter.
		/// </summary>
		public static bool IsRecibidoPrecio(string sCodigoObra, string sCodigoCapitulo, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			long iTotal;
			long iRecibido;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NoNuloFecha("FeRecepc");
			iTotal = objBBDD.ExecuteInt64(strSQL);

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Propuest");
			iRecibido = objBBDD.ExecuteInt64(strSQL);

			return iTotal != 0 && iRecibido == 0;
		}

		/// <summary>
		/// The stage after reception. It is true when some row in the chapter has Propuest filled
		/// and no row there has Autoriza filled. The local iPropuesto holds the count of rows with
		/// Autoriza filled.
		/// </summary>
		public static bool IsPropuesto(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
		{
			long iTotal;
			long iPropuesto;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Propuest");
			iTotal = objBBDD.ExecuteInt64(strSQL);

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Autoriza");
			iPropuesto = objBBDD.ExecuteInt64(strSQL);

			// Example: Propuest filled on one row and Autoriza empty everywhere gives 1 and 0, so
			// true. Any filled Autoriza in the scope makes it false.
			return iTotal != 0 && iPropuesto == 0;
		}

		/// <summary>
		/// Proposed-but-not-authorised rule limited to one item and TipoSubc.
		/// </summary>
		public static bool IsPropuesto(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			long iTotal;
			long iPropuesto;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Propuest");
			iTotal = objBBDD.ExecuteInt64(strSQL);

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Autoriza");
			iPropuesto = objBBDD.ExecuteInt64(strSQL);

			return iTotal != 0 && iPropuesto == 0;
		}

		/// <summary>
		/// Proposed-but-not-authorised rule for one item across all types.
		/// </summary>
		public static bool IsPropuesto(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
		{
			long iTotal;
			long iPropuesto;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Propuest");
			iTotal = objBBDD.ExecuteInt64(strSQL);

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Autoriza");
			iPropuesto = objBBDD.ExecuteInt64(strSQL);

			return iTotal != 0 && iPropuesto == 0;
		}

		/// <summary>
		/// Proposed-but-not-authorised rule over one provider's rows in the chapter.
		/// </summary>
		public static bool IsPropuesto(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, BBDD objBBDD)
		{
			long iTotal;
			long iPropuesto;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Propuest");
			iTotal = objBBDD.ExecuteInt64(strSQL);

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Autoriza");
			iPropuesto = objBBDD.ExecuteInt64(strSQL);

			return iTotal != 0 && iPropuesto == 0;
		}

		/// <summary>
		/// Proposed-but-not-authorised rule over one provider's rows of one TipoSubc.
		/// </summary>
		public static bool IsPropuesto(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			long iTotal;
			long iPropuesto;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Propuest");
			iTotal = objBBDD.ExecuteInt64(strSQL);

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Autoriza");
			iPropuesto = objBBDD.ExecuteInt64(strSQL);

			return iTotal != 0 && iPropuesto == 0;
		}

		/// <summary>
		/// Proposed-but-not-authorised rule over one provider's rows for one item.
		/// </summary>
		public static bool IsPropuesto(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
		{
			long iTotal;
			long iPropuesto;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Propuest");
			iTotal = objBBDD.ExecuteInt64(strSQL);

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Autoriza");
			iPropuesto = objBBDD.ExecuteInt64(strSQL);

			return iTotal != 0 && iPropuesto == 0;
		}

		/// <summary>
		/// Proposed-but-not-authorised rule on the single five-key row.
		/// </summary>
		public static bool IsPropuesto(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			long iTotal;
			long iPropuesto;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Propuest");
			iTotal = objBBDD.ExecuteInt64(strSQL);

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Autoriza");
			iPropuesto = objBBDD.ExecuteInt64(strSQL);

			return iTotal != 0 && iPropuesto == 0;
		}

		/// <summary>
		/// Proposed-but-not-authorised rule over all providers' rows of one TipoSubc.
		/// </summary>
		public static bool IsPropuesto(string sCodigoObra, string sCodigoCapitulo, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			long iTotal;
			long iPropuesto;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Propuest");
			iTotal = objBBDD.ExecuteInt64(strSQL);

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Autoriza");
			iPropuesto = objBBDD.ExecuteInt64(strSQL);

			return iTotal != 0 && iPropuesto == 0;
		}

		/// <summary>
		/// True when some row in the chapter has Autoriza filled and G12SubPr has no rows for the
		/// work and chapter. Once G12SubPr rows exist, this check turns false again.
		/// </summary>
		public static bool IsAutorizado(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
		{
			long lAutorizado;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Autoriza");
			lAutorizado = objBBDD.ExecuteInt64(strSQL);

			// The G12SubPr check runs only when the count is not 0, because && stops at the first
			// false operand.
			return lAutorizado != 0 && !G12SubPr.Existe(sCodigoObra, sCodigoCapitulo, objBBDD);
		}

		/// <summary>
		/// Same rule for one item and TipoSubc. The G12SubPr lookup is narrowed to the same four
		/// keys.
		/// </summary>
		public static bool IsAutorizado(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			long lAutorizado;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Autoriza");
			lAutorizado = objBBDD.ExecuteInt64(strSQL);

			return lAutorizado != 0 && !G12SubPr.Existe(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, eTipoUnitario, objBBDD);
		}

		/// <summary>
		/// This overload counts rows whose Autoriza is filled and returns true when at least one
		/// exists and the work item has no contract lines.
		/// </summary>
		public static bool IsAutorizado(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
		{
			long lAutorizado;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Autoriza");
			// The count runs first. G12SubPr is consulted only when at least one authorised row is
			// found.
			lAutorizado = objBBDD.ExecuteInt64(strSQL);

			return lAutorizado != 0 && !G12SubPr.Existe(sCodigoObra, sCodigoCapitulo, sCodigoDescompuesto, objBBDD);
		}

		/// <summary>
		/// The provider overloads invert the test. They count rows whose Autoriza is empty and need
		/// that count to be 0, so a provider with no matching rows at all also passes this part.
		/// Their G12SubPr lookup uses only the work and chapter, so a G12SubPr row for any provider
		/// or item there makes them false.
		/// </summary>
		public static bool IsAutorizado(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, BBDD objBBDD)
		{
			long lAutorizado;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.NuloNumerico("Autoriza");
			lAutorizado = objBBDD.ExecuteInt64(strSQL);

			return lAutorizado == 0 && !G12SubPr.Existe(sCodigoObra, sCodigoCapitulo, objBBDD);
		}

		/// <summary>
		/// Provider rule limited to one TipoSubc. It is true when no such row has an empty Autoriza
		/// and G12SubPr has nothing for the work and chapter.
		/// </summary>
		public static bool IsAutorizado(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			long lAutorizado;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NuloNumerico("Autoriza");
			lAutorizado = objBBDD.ExecuteInt64(strSQL);

			return lAutorizado == 0 && !G12SubPr.Existe(sCodigoObra, sCodigoCapitulo, objBBDD);
		}

		/// <summary>
		/// Provider rule limited to one item. The G12SubPr lookup still covers the whole chapter
		/// rather than the item.
		/// </summary>
		public static bool IsAutorizado(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
		{
			long lAutorizado;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.NuloNumerico("Autoriza");
			lAutorizado = objBBDD.ExecuteInt64(strSQL);

			return lAutorizado == 0 && !G12SubPr.Existe(sCodigoObra, sCodigoCapitulo, objBBDD);
		}

		/// <summary>
		/// Provider rule on the five-key row. It is true if that row is authorised or missing, and
		/// only while G12SubPr has no rows for the work and chapter.
		/// </summary>
		public static bool IsAutorizado(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			long lAutorizado;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NuloNumerico("Autoriza");
			lAutorizado = objBBDD.ExecuteInt64(strSQL);

			return lAutorizado == 0 && !G12SubPr.Existe(sCodigoObra, sCodigoCapitulo, objBBDD);
		}

		/// <summary>
		/// Chapter-wide rule for one TipoSubc without a provider. It needs an authorised row and no
		/// G12SubPr rows of that type in the chapter.
		/// </summary>
		public static bool IsAutorizado(string sCodigoObra, string sCodigoCapitulo, TipoUnitario eTipoUnitario, BBDD objBBDD)
		{
			long lAutorizado;
			string strSQL;

			strSQL = "SELECT COUNT(*) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
				objBBDD.SQL.NoNuloNumerico("Autoriza");
			lAutorizado = objBBDD.ExecuteInt64(strSQL);

			return lAutorizado != 0 && !G12SubPr.Existe(sCodigoObra, sCodigoCapitulo, eTipoUnitario, objBBDD);
		}

		/// <summary>
		/// Returns a DataTable with one TipoSubc column, holding each type in the chapter that has
		/// at least one row both requested (FePetici) and received (FeRecepc). Providers and items
		/// are not distinguished, and the table has no rows when nothing qualifies.
		/// </summary>
		public static System.Data.DataTable dsTiposElementos(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
		{
			System.Data.DataTable dsTiposElementos = new System.Data.DataTable();
			string strSQL;

			strSQL="SELECT DISTINCT(TipoSubc) FROM G12ProSu WHERE" +
				objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objBBDD.SQL.NoNuloFecha("FePetici") + "AND" +
				objBBDD.SQL.NoNuloFecha("FeRecepc");

			objBBDD.CargarDataTable(dsTiposElementos, strSQL);
			return dsTiposElementos;
		}

		/// <summary>
		/// Toggles the proposal for one provider while keeping at most one provider at Propuest 1
		/// in the chapter and type. It reads the provider's current flag, clears every 1 in the
		/// chapter and type, then writes the toggled value on the provider's rows. The result is
		/// the sum of the two ExecuteNonQuery results.
		/// </summary>
		public static long UpdatePropuesto(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoTipo, BBDD objTransaccion)
		{
			long ipropuesto;
			long ipropuesto1;
			BasesDatos.SQL objSQL = objTransaccion.SQL;
			string strSQL;

			strSQL = "SELECT Propuest FROM G12ProSu WHERE" +
				objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objSQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
                objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objSQL.TratarCadena("TipoSubc", sCodigoTipo) + "GROUP BY Propuest";

			// The flag must be read before the reset below. If read afterwards, the provider's own
			// 1 would already be 0, and the toggle would always set 1 again.
			ipropuesto = objTransaccion.ExecuteInt64(strSQL);
			// Example: a provider at 1 reads 1 and becomes 0, which un-proposes it. A provider at
			// 0 reads 0 and becomes 1, while another provider's 1 is cleared by the next
			// statement.
			if (ipropuesto == 0)
				ipropuesto = (long)1;
			else
				ipropuesto = (long)0;

			// No PrRCod filter, so this clears the proposal of every provider in the chapter for
			// this type. That keeps the single-proposal rule.
			strSQL = "UPDATE G12ProSu SET " +
				objSQL.TratarNumero("Propuest", 0) +
				"WHERE" +
				objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objSQL.TratarCadena("TipoSubc", sCodigoTipo) + "AND" +
				objSQL.TratarNumero("Propuest", 1);

			ipropuesto1 = objTransaccion.ExecuteNonQuery(strSQL);

			// Applies the toggled value to all of the provider's rows in the chapter for this
			// type. Its row count is added to the reset's count.
			strSQL = "UPDATE G12ProSu SET " +
				objSQL.TratarNumero("Propuest", ipropuesto) + 
				"WHERE" +
				objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objSQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objSQL.TratarCadena("TipoSubc", sCodigoTipo);

			return ipropuesto1 + objTransaccion.ExecuteNonQuery(strSQL);
		}

		/// <summary>
		/// Same toggle, narrowed to one item. The read, the reset across providers and the write
		/// all include ParDesCod, so other items of the chapter keep their flags.
		/// </summary>
		public static long UpdatePropuesto(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, string sCodigoTipo, BBDD objTransaccion)
		{
			long ipropuesto;
			long ipropuesto1;
			BasesDatos.SQL objSQL = objTransaccion.SQL;
			string strSQL;

			strSQL = "SELECT Propuest FROM G12ProSu WHERE" +
				objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objSQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
                objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
                objSQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objSQL.TratarCadena("TipoSubc", sCodigoTipo) + "GROUP BY Propuest";

			// Read before the item-level reset, for the same reason as in the chapter version.
			ipropuesto = objTransaccion.ExecuteInt64(strSQL);
			if (ipropuesto == 0)
				ipropuesto = (long)1;
			else
				ipropuesto = (long)0;

			strSQL = "UPDATE G12ProSu SET " +
				objSQL.TratarNumero("Propuest", 0) +
				"WHERE" +
				objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
                objSQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objSQL.TratarCadena("TipoSubc", sCodigoTipo) + "AND" +
				objSQL.TratarNumero("Propuest", 1);

			ipropuesto1 = objTransaccion.ExecuteNonQuery(strSQL);

			strSQL = "UPDATE G12ProSu SET " +
				objSQL.TratarNumero("Propuest", ipropuesto) + 
				"WHERE" +
				objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objSQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
                objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
                objSQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objSQL.TratarCadena("TipoSubc", sCodigoTipo);

			return ipropuesto1 + objTransaccion.ExecuteNonQuery(strSQL);
		}

		/// <summary>
		/// Toggles authorisation for one provider, keeping at most one authorised provider per
		/// chapter and type. It reads the provider's Autoriza, clears every Autoriza 1 and every
		/// Propuest 1 in the chapter and type, then sets both flags on the provider to the toggled
		/// value. Authorising therefore also marks the provider as proposed, and un-authorising
		/// clears both flags.
		/// </summary>
		public static long UpdateAutorizado(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoTipo, BBDD objTransaccion)
		{
			long iAutoriza;
			long iAutoriza1;
			SQL objSQL = objTransaccion.SQL;
			string strSQL;

			strSQL = "SELECT Autoriza FROM G12ProSu WHERE" +
				objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objSQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objSQL.TratarCadena("TipoSubc", sCodigoTipo) + "GROUP BY Autoriza";

			// Read first. Once the reset below has run, the provider's own Autoriza would already
			// be 0, and the toggle could never switch it off.
			iAutoriza = objTransaccion.ExecuteInt64(strSQL);
			if (iAutoriza == 0)
				iAutoriza = (long)1;
			else
				iAutoriza = (long)0;

			strSQL = "UPDATE G12ProSu SET " +
				objSQL.TratarNumero("Autoriza", 0) +
				"WHERE" +
				objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objSQL.TratarCadena("TipoSubc", sCodigoTipo) + "AND" +
				objSQL.TratarNumero("Autoriza", 1);

			iAutoriza1 = objTransaccion.ExecuteNonQuery(strSQL);

			// Also clears proposals of other providers, so after authorising no other provider
			// stays proposed in the chapter and type.
			strSQL = "UPDATE G12ProSu SET " +
				objSQL.TratarNumero("Propuest", 0) +
				"WHERE" +
				objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objSQL.TratarCadena("TipoSubc", sCodigoTipo) + "AND" +
				objSQL.TratarNumero("Propuest", 1);

            // The return value counts rows touched by all three updates together. A row changed by
            // both resets is counted twice.
            iAutoriza1 += objTransaccion.ExecuteNonQuery(strSQL);

			// One statement sets Autoriza and Propuest to the same value. Example: an unauthorised
			// provider reads 0, so both flags become 1 on its rows.
			strSQL = "UPDATE G12ProSu SET " +
				objSQL.TratarNumero("Autoriza", iAutoriza) + "," +
				objSQL.TratarNumero("Propuest", iAutoriza) +
				"WHERE" +
				objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objSQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objSQL.TratarCadena("TipoSubc", sCodigoTipo);
			return iAutoriza1 + objTransaccion.ExecuteNonQuery(strSQL);
		}

		/// <summary>
		/// Item-level version of the authorisation toggle. Every step also filters on ParDesCod, so
		/// only that item's rows are read, reset and written.
		/// </summary>
		public static long UpdateAutorizado(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, string sCodigoTipo, BBDD objTransaccion)
		{
			long iAutoriza;
			long iAutoriza1;
			SQL objSQL = objTransaccion.SQL;
			string strSQL;

			strSQL = "SELECT Autoriza FROM G12ProSu WHERE" +
				objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objSQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objSQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objSQL.TratarCadena("TipoSubc", sCodigoTipo) + "GROUP BY Autoriza";

			// Read before the item-level resets, for the same reason as in the chapter version.
			iAutoriza = objTransaccion.ExecuteInt64(strSQL);
			if (iAutoriza == 0)
				iAutoriza = (long)1;
			else
				iAutoriza = (long)0;

			strSQL = "UPDATE G12ProSu SET " +
				objSQL.TratarNumero("Autoriza", 0) +
				"WHERE" +
				objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objSQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objSQL.TratarCadena("TipoSubc", sCodigoTipo) + "AND" +
				objSQL.TratarNumero("Autoriza", 1);

			iAutoriza1 = objTransaccion.ExecuteNonQuery(strSQL);

			strSQL = "UPDATE G12ProSu SET " +
				objSQL.TratarNumero("Propuest", 0) +
				"WHERE" +
				objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
				objSQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objSQL.TratarCadena("TipoSubc", sCodigoTipo) + "AND" +
				objSQL.TratarNumero("Propuest", 1);

			iAutoriza1 += objTransaccion.ExecuteNonQuery(strSQL);

			strSQL = "UPDATE G12ProSu SET " +
				objSQL.TratarNumero("Autoriza", iAutoriza) + "," +
				objSQL.TratarNumero("Propuest", iAutoriza) +
				"WHERE" +
				objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
				objSQL.TratarNumero("PrRCod", iCodigoProveedor) + "AND" +
				objSQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
                objSQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
				objSQL.TratarCadena("TipoSubc", sCodigoTipo);
			return iAutoriza1 + objTransaccion.ExecuteNonQuery(strSQL);
		}

		/// <summary>
		/// Looks up the payment form for a contract. The inner query takes the five keys of the
		/// G12SUBPR rows for the contract, work and provider. The join then finds the matching
		/// G12PROSU rows, and ExecuteString returns the FPCOD it reads. When a contract covers
		/// several rows with different payment forms, this code does not fix which one is returned.
		/// </summary>
		public static string CodigoFormaPago(long iCodContrato, string sCodigoObra, long iCodigoProveedor, BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;
			string strSQL;

			// The join is on all five keys, including TIPOSUBC, so a G12SUBPR line only finds a
			// G12PROSU row of the same type.
			strSQL = "SELECT G12PROSU.FPCOD FROM " +
				"(SELECT OBRCOD, PRRCOD, CAPCOD, PARDESCOD, TIPOSUBC FROM G12SUBPR WHERE " +
				objSQL.TratarNumero("G12SUBPR.SUBCOCOD", iCodContrato) + "AND" +
				objSQL.TratarCadena("G12SUBPR.OBRCod", sCodigoObra) + "AND" +
				objSQL.TratarNumero("G12SUBPR.PRRCod", iCodigoProveedor) + ") TablaTemp INNER JOIN G12PROSU " +
				"ON G12PROSU.OBRCOD = TablaTemp.OBRCOD AND G12PROSU.PRRCOD = TablaTemp.PRRCOD AND " +
				"G12PROSU.CAPCOD = TablaTemp.CAPCOD AND G12PROSU.PARDESCOD = TablaTemp.PARDESCOD AND " +
				"G12PROSU.TIPOSUBC = TablaTemp.TIPOSUBC"; 

			return objBBDD.ExecuteString(strSQL);

		}

		/// <summary>
		/// Uses the same contract-to-row join as CodigoFormaPago but reads the Retencio column. It
		/// returns the value through ExecuteDecimal.
		/// </summary>
		public static decimal PorcRetencion(long iCodContrato, string sCodigoObra, long iCodigoProveedor, BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;
			string strSQL;

			strSQL = "SELECT G12PROSU.Retencio FROM " +
				"(SELECT OBRCOD, PRRCOD, CAPCOD, PARDESCOD, TIPOSUBC FROM G12SUBPR WHERE " +
				objSQL.TratarNumero("G12SUBPR.SUBCOCOD", iCodContrato) + "AND" +
				objSQL.TratarCadena("G12SUBPR.OBRCod", sCodigoObra) + "AND" +
				objSQL.TratarNumero("G12SUBPR.PRRCod", iCodigoProveedor) + ") TablaTemp INNER JOIN G12PROSU " +
				"ON G12PROSU.OBRCOD = TablaTemp.OBRCOD AND G12PROSU.PRRCOD = TablaTemp.PRRCOD AND " +
				"G12PROSU.CAPCOD = TablaTemp.CAPCOD AND G12PROSU.PARDESCOD = TablaTemp.PARDESCOD AND " +
				"G12PROSU.TIPOSUBC = TablaTemp.TIPOSUBC"; 

			return objBBDD.ExecuteDecimal(strSQL);

		}

		/// <summary>
		/// Contract-level advance, found through the same join. NVL turns a null Anticipo into 0,
		/// so rows cleared by Construir2 report 0 rather than null.
		/// </summary>
		public static decimal Anticipo(long iCodContrato, string sCodigoObra, long iCodigoProveedor, BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;
			string strSQL;

			strSQL = "SELECT nvl(G12PROSU.Anticipo,0) FROM " +
				"(SELECT OBRCOD, PRRCOD, CAPCOD, PARDESCOD, TIPOSUBC FROM G12SUBPR WHERE " +
				objSQL.TratarNumero("G12SUBPR.SUBCOCOD", iCodContrato) + "AND" +
				objSQL.TratarCadena("G12SUBPR.OBRCod", sCodigoObra) + "AND" +
				objSQL.TratarNumero("G12SUBPR.PRRCod", iCodigoProveedor) + ") TablaTemp INNER JOIN G12PROSU " +
				"ON G12PROSU.OBRCOD = TablaTemp.OBRCOD AND G12PROSU.PRRCOD = TablaTemp.PRRCOD AND " +
				"G12PROSU.CAPCOD = TablaTemp.CAPCOD AND G12PROSU.PARDESCOD = TablaTemp.PARDESCOD AND " +
				"G12PROSU.TIPOSUBC = TablaTemp.TIPOSUBC"; 

			return objBBDD.ExecuteDecimal(strSQL);
		}

		/// <summary>
		/// True when the five keys have a row here, a matching G12SUBPR line, and a G12SUBCO
		/// contract for the same work and provider that is cancelled or has ended. It returns false
		/// when no such contract exists, including when there is no contract at all.
		/// </summary>
		public static bool Generar(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, BBDD objTransaccion)
		{
			// DateTime.Today has no time part, so a contract whose FeFin is today is not yet
			// treated as ended.
			DateTime dtDate = DateTime.Today;
			string strSQL;
			// Inside the join condition, AND binds tighter than OR, so the test reads as ESTADO =
			// 'Anulada', or FeFin before today with FeFin not null. A cancelled contract matches
			// whatever its end date is.
			strSQL = "SELECT COUNT(*) FROM G12PROSU INNER JOIN G12SUBPR " +
					"ON (G12PROSU.OBRCOD = G12SUBPR.OBRCOD AND G12PROSU.PRRCOD = G12SUBPR.PRRCOD AND " +
					"G12PROSU.CAPCOD = G12SUBPR.CAPCOD AND G12PROSU.PARDESCOD = G12SUBPR.PARDESCOD AND " +
					"G12PROSU.TIPOSUBC = G12SUBPR.TIPOSUBC) INNER JOIN G12SUBCO " +
					"ON G12SUBPR.SUBCOCOD = G12SUBCO.SUBCOCOD AND G12SUBPR.OBRCOD = G12SUBCO.OBRCOD " +
					"AND G12SUBPR.PRRCOD = G12SUBCO.PRRCOD " + 
					"AND (G12SUBCO.ESTADO = 'Anulada' OR " + 
					" G12SUBCO.FeFin < " + objTransaccion.SQL.TratarFecha(dtDate) + " AND " +
					objTransaccion.SQL.NoNuloFecha("G12SUBCO.FeFin") + ")" +
					"WHERE " +
					objTransaccion.SQL.TratarCadena("G12SUBPR.ObrCod", sCodigoObra) + 
					"AND" +
					objTransaccion.SQL.TratarNumero("G12SUBPR.PrrCod", iCodigoProveedor) +
					"AND" +
					objTransaccion.SQL.TratarCadena("G12SUBPR.CapCod", sCodigoCapitulo) +
					"AND" +
					objTransaccion.SQL.TratarCadena("G12SUBPR.ParDesCod", sCodigoDescompuesto) +
					"AND" +
					objTransaccion.SQL.TratarCadena("G12SUBPR.TipoSubc", eTipoUnitario.ToString());

			if (objTransaccion.ExecuteInt64(strSQL) > 0)
				return true;

			return false;
		}

		/// <summary>
		/// Cancels a contract at item level. It first deletes every G12SUBPR line with the contract
		/// code, then the G12PROSU rows of the item and TipoSubc for every provider.
		/// </summary>
		public static void DeleteAnulacionDescomp(long iCodigoContrato, string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, TipoUnitario eTipoUnitario, BBDD objTransaccion)
		{
			SQL objSQL = objTransaccion.SQL;

			try
			{
				// The first statement filters only on SUBCOCOD, so it removes the contract's lines
				// for all works, chapters and items. The second has no PrRCod filter.
				string[] cp_sEjecutarSQL = new string []{"DELETE FROM G12SUBPR WHERE" +
						objSQL.TratarNumero("SUBCOCOD", iCodigoContrato), 
														"DELETE FROM G12PROSU WHERE" + 
														objSQL.TratarCadena("ObrCod", sCodigoObra) + 
														"AND" +
														objSQL.TratarCadena("CapCod", sCodigoCapitulo) + 
														"AND" +
														objSQL.TratarCadena("PardesCod", sCodigoDescompuesto) + 
														"AND" +
														objSQL.TratarCadena("TipoSubc", eTipoUnitario.ToString())};

 					// The statements run in array order, so G12SUBPR is emptied first. If the
 					// second statement fails, the first has already run, and undoing it is left to
 					// the caller's BBDD.
 					foreach  (string sEjecutarSQL in cp_sEjecutarSQL)
						objTransaccion.ExecuteNonQuery(sEjecutarSQL);
			}
			catch (Exception e)
			{
				// Logged and rethrown, so the caller sees the failure of either delete.
				Log.LogException(e, "Error al borrar datos de G12ProSu-G12SubPr");
				throw e;
			}
		}

		/// <summary>
		/// Chapter-level cancellation. It first deletes all G12SUBPR lines of the contract, then
		/// every G12PROSU row of the chapter and TipoSubc, for all providers and items.
		/// </summary>
		public static void DeleteAnulacionCapitulo(long iCodigoContrato, string sCodigoObra, string sCodigoCapitulo, TipoUnitario eTipoUnitario, BBDD objTransaccion)
		{
			SQL objSQL = objTransaccion.SQL;

			try
			{
				string[] cp_sEjecutarSQL = new string []{"DELETE FROM G12SUBPR WHERE" +
						objSQL.TratarNumero("SUBCOCOD", iCodigoContrato), 
														"DELETE FROM G12PROSU WHERE" + 
														objSQL.TratarCadena("ObrCod", sCodigoObra) + 
														"AND" +
														objSQL.TratarCadena("CapCod", sCodigoCapitulo) + 
														"AND" +
														objSQL.TratarCadena("TipoSubc", eTipoUnitario.ToString())};

 					// Same order as the item version: contract lines first, then the rows here. A
 					// failure is logged and rethrown.
 					foreach  (string sEjecutarSQL in cp_sEjecutarSQL)
						objTransaccion.ExecuteNonQuery(sEjecutarSQL);
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al borrar datos de G12ProSu-G12SubPr");
				throw e;
			}
		}
	}
}
