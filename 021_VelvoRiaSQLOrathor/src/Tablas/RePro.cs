/*
 * Reads, deletes and alters rows of the RePro table, each row identified by its PrRCod code; the
 * class holds no state, and every method works only through the BBDD object it is given. SQL text
 * is built by string concatenation, with WHERE conditions and literals produced by the SQL helper
 * that BBDD exposes (TratarNumero, TratarCadena, TratarFecha), and is run with ExecuteString,
 * ExecuteInt64, ExecuteNonQuery or CargarDataTable. The Construir1 to Construir6 methods change
 * the table's schema step by step; none checks whether a column already exists before adding it.
 * The location lookups all start from CodigoPostal and pass its result on to CPostale and then to
 * Provinci. BorrarProveedor deletes a provider only when none of the tables it checks refers to
 * it.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Every member is static; the empty constructor is the only instance member.
	/// </summary>
	public class RePro
	{
		public RePro()
		{
		}
		/// <summary>
		/// Adds the PrRCua and PrRCuaCod columns, fills both for rows already in the table, and
		/// indexes PrRCuaCod as IREPRO6. The Access, Oracle and SQL Server branches produce
		/// identical statements, so the provider check only decides whether the strings are filled
		/// at all.
		/// </summary>
		public static void Construir1(BBDD objBBDD)
		{
			// If no provider check matches, all five strings stay empty and are still passed to
			// ExecuteNonQuery below.
			string sSQLPrRCuaCod="";
			string sSQLPrRCua="";
			string sSQLPrRCuaUpdate="";
			string sSQLPrRCuaCodUpdate="";
			string sSQLPrRCuaCodIndex="";
            SQL objSQL = objBBDD.SQL;
			try
			{
				if (objBBDD.IsAccess())
				{
					sSQLPrRCuaCod="ALTER TABLE REPRO ADD PrRCuaCod CHAR(5)";
					sSQLPrRCua="ALTER TABLE REPRO ADD PrRCua CHAR(1)";
					sSQLPrRCuaUpdate="UPDATE REPRO SET PrRCua = 'N'";
					// The (string) cast selects the single-argument TratarCadena overload, and
					// whatever SQL value it produces for null becomes the new value of PrRCuaCod.
					sSQLPrRCuaCodUpdate="UPDATE REPRO SET PrRCuaCod=" + objSQL.TratarCadena((string)null) ;
					sSQLPrRCuaCodIndex = "CREATE INDEX IREPRO6 ON REPRO (PrRCuaCod)";
				}
                else if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
				{
					sSQLPrRCuaCod = "ALTER TABLE REPRO ADD PrRCuaCod CHAR(5)";
					sSQLPrRCua = "ALTER TABLE REPRO ADD PrRCua CHAR(1)";
					sSQLPrRCuaUpdate = "UPDATE REPRO SET PrRCua = 'N'";
                    sSQLPrRCuaCodUpdate = "UPDATE REPRO SET PrRCuaCod=" + objSQL.TratarCadena((string)null);
					sSQLPrRCuaCodIndex = "CREATE INDEX IREPRO6 ON REPRO (PrRCuaCod)";
				}
                else if (objBBDD.IsSqlServer())
				{
					sSQLPrRCuaCod = "ALTER TABLE REPRO ADD PrRCuaCod CHAR(5)";
					sSQLPrRCua = "ALTER TABLE REPRO ADD PrRCua CHAR(1)";
					sSQLPrRCuaUpdate = "UPDATE REPRO SET PrRCua = 'N'";
                    sSQLPrRCuaCodUpdate = "UPDATE REPRO SET PrRCuaCod=" + objSQL.TratarCadena((string)null);
					sSQLPrRCuaCodIndex = "CREATE INDEX IREPRO6 ON REPRO (PrRCuaCod)";
				}
				// Each ALTER must run before the UPDATE and the index that use its column. No
				// transaction is opened, so statements that already ran stay applied when a later
				// one throws.
				objBBDD.ExecuteNonQuery(sSQLPrRCuaCod);
				objBBDD.ExecuteNonQuery(sSQLPrRCua);
				objBBDD.ExecuteNonQuery(sSQLPrRCuaUpdate);
				objBBDD.ExecuteNonQuery(sSQLPrRCuaCodUpdate);
				objBBDD.ExecuteNonQuery(sSQLPrRCuaCodIndex);
			}
			catch(Exception e)
			{
				// The exception is logged and then rethrown, so the caller's schema update sees
				// the failure as well.
				Log.LogException(e,"Error al modificar la tabla REPRO");
				throw e;
			}
		}
		/// <summary>
		/// Adds the Observaciones and FechaAlta columns. The foreach runs inside the try, so the
		/// first failing statement ends the loop and the remaining statements do not run.
		/// </summary>
		public static void Construir2(BBDD objBBDD)
		{
            SQL objSQL = objBBDD.SQL;
			string sSQLObservaciones="Alter Table RePro Add Observaciones VarChar2(4000)";
			string sSQLFechaAlta="Alter Table RePro Add FechaAlta Date";

			string[] vSQL = new string[]{sSQLObservaciones,sSQLFechaAlta};

			try
			{
				foreach(string sSQL in vSQL)
				{
					objBBDD.ExecuteNonQuery(sSQL);
				}
			}
			catch(Exception e)
			{
				Log.LogException(e,"Error al modificar la tabla RePro");
				throw e;
			}
		}
		/// <summary>
		/// Adds the PrRMonCod column. The one-element array keeps the same loop-and-log shape as
		/// the other Construir methods.
		/// </summary>
		public static void Construir3(BBDD objBBDD)
		{
            SQL objSQL = objBBDD.SQL;
			string sSQLPrRMonCod="Alter Table RePro Add PrRMonCod Char(5)";
			string[] vSQL = new string[]{sSQLPrRMonCod};

			try
			{
				foreach(string sSQL in vSQL)
				{
					objBBDD.ExecuteNonQuery(sSQL);
				}
			}
			catch(Exception e)
			{
				Log.LogException(e,"Error al modificar la tabla RePro");
				throw e;
			}
		}
		/// <summary>
		/// Adds the PRRGEN and PRRNOMCOM columns, then uses MODIFY to change PRRDIR to CHAR(80).
		/// They run in array order, so the resize happens only if both additions succeed.
		/// </summary>
		public static void Construir4(BBDD objBBDD)
		{
            SQL objSQL = objBBDD.SQL;
			string sSQLPRRGEN="ALTER TABLE REPRO ADD PRRGEN CHAR(1)";
			string sSQLPRRNOMCOM="ALTER TABLE REPRO ADD PRRNOMCOM CHAR(50)";
			string sSQLPRRDIR="ALTER TABLE REPRO MODIFY PRRDIR CHAR(80)";
			string[] vSQL = new string[]{sSQLPRRGEN,sSQLPRRNOMCOM,sSQLPRRDIR};

			try
			{
				foreach(string sSQL in vSQL)
				{
					objBBDD.ExecuteNonQuery(sSQL);
				}
			}
			catch(Exception e)
			{
				Log.LogException(e,"Error al modificar la tabla REPRO");
				throw e;
			}
		}
		/// <summary>
		/// Adds the PRRCODM, ACTIVO and CODIGOEXTERNO columns in that order, stopping at the first
		/// statement that fails.
		/// </summary>
		public static void Construir5(BBDD objBBDD)
		{
            SQL objSQL = objBBDD.SQL;
			string sSQLPRRCODM="ALTER TABLE REPRO ADD PRRCODM CHAR(50)";
			string sSQLACTIVO="ALTER TABLE REPRO ADD ACTIVO CHAR(1)";
			string sSQLCODIGOEXTERNO="ALTER TABLE REPRO ADD CODIGOEXTERNO VARCHAR2(50)";
			string[] vSQL = new string[]{sSQLPRRCODM,sSQLACTIVO,sSQLCODIGOEXTERNO};

			try
			{
				foreach(string sSQL in vSQL)
				{
					objBBDD.ExecuteNonQuery(sSQL);
				}
			}
			catch(Exception e)
			{
				Log.LogException(e,"Error al modificar la Tabla REPRO");
				throw e;
			}
		}
		/// <summary>
		/// Adds the PRRDOCTI column and then sets it to 1 on every existing row. The variable
		/// sSQLCODIGOEXTERNO holds that UPDATE, and the UPDATE has to stay after the ALTER in the
		/// array.
		/// </summary>
		public static void Construir6(BBDD objBBDD)
		{
            SQL objSQL = objBBDD.SQL;
			string sSQLPRRDOCTI="ALTER TABLE REPRO ADD PRRDOCTI NUMBER(1)";
			string sSQLCODIGOEXTERNO="UPDATE REPRO SET PRRDOCTI = 1";
			string[] vSQL = new string[]{sSQLPRRDOCTI,sSQLCODIGOEXTERNO};

			try
			{
				foreach(string sSQL in vSQL)
				{
					objBBDD.ExecuteNonQuery(sSQL);
				}
			}
			catch(Exception e)
			{
				Log.LogException(e,"Error al modificar la Tabla REPRO");
				throw e;
			}
		}

		/// <summary>
		/// Counts the rows with this PrRCod and returns true for any count above zero.
		/// </summary>
		public static bool Existe(Int64 iCodigoProveedor, BBDD objBBDD)
		{
            string sSQL = "SELECT COUNT(*) FROM RePro WHERE" + objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor);
            if (objBBDD.ExecuteInt64(sSQL) > 0)
                return true;
            else
                return false;
		}
		/// <summary>
		/// Returns true when a provider with a different PrRCod already has the same PrRDni.
		/// Example: if providers 7 and 12 both store "X", then ("X", 7) counts provider 12 and
		/// returns true, while if only provider 7 has "X" the count is 0 and the result is false.
		/// </summary>
		public static bool ExisteDniNif(string sNifDni, Int64 iCodigoProveedor, BBDD objBBDD)
		{
            string sSQL = "SELECT COUNT(*) FROM RePro WHERE" + objBBDD.SQL.TratarCadena("PrRDni", sNifDni) + "AND PrRCod <> " + objBBDD.SQL.TratarNumero(iCodigoProveedor);
            if (objBBDD.ExecuteInt64(sSQL) > 0)
                return true;
            else
                return false;
		}

		/// <summary>
		/// Loads every column of the rows matching the code into a new DataTable and returns the
		/// table.
		/// </summary>
		public static DataTable GetDatosProveedor(Int64 iCodigoProveedor, BBDD objBBDD)
		{
			string sSQL = "SELECT * FROM RePro WHERE " + objBBDD.SQL.TratarNumero("PrRCod",iCodigoProveedor);
			DataTable dt = new DataTable();
			objBBDD.CargarDataTable(dt,sSQL);
			return dt;
		}

		/// <summary>
		/// Returns the trimmed PrREmpr when it is not null. Otherwise it builds "Ape1 Ape2, Nom" in
		/// SQL from the surname and name columns.
		/// </summary>
		public static string NombreCompleto(Int64 iCodigoProveedor,BBDD objBBDD)
		{
            SQL objSQL = objBBDD.SQL;
			// Persona Física
            string sSQL = "SELECT RTRIM(PrREmpr) FROM RePro WHERE" + objSQL.TratarNumero("PrRCod", iCodigoProveedor);
			// The result is kept as an object so that IsNulo can test it as a string value before
			// any conversion.
			object nulo = objBBDD.ExecuteString(sSQL);
			if(objBBDD.IsNulo(nulo,typeof(string)))
            {
                // ConvertirNuloA turns a NULL part into an empty string, so on providers where
                // concatenating NULL yields NULL one missing surname does not null the whole
                // result. Example: Ape1 "A  ", Ape2 NULL and Nom "C" give "A , C".
                sSQL = "SELECT RTRIM(" + objSQL.ConvertirNuloA("PrRApe1", "") + ")"
                    + objSQL.SimboloConcat() + "' '" + objSQL.SimboloConcat()
                    + "RTRIM(" + objSQL.ConvertirNuloA("PrRApe2", "") + ")"
                    + objSQL.SimboloConcat() + "', '" + objSQL.SimboloConcat()
                    + "RTRIM(" + objSQL.ConvertirNuloA("PrRNom", "") + ") FROM RePro WHERE" + objSQL.TratarNumero("PrRCod", iCodigoProveedor);
                return objBBDD.ExecuteString(sSQL);
            }
            else
                return Convert.ToString(nulo);
		}
		/// <summary>
		/// Runs the same PrREmpr query as NombreCompleto and returns true exactly when that method
		/// would return the company name instead of building a personal name.
		/// </summary>
		public static bool PersonaJuridica(Int64 iCodigoProveedor,BBDD objBBDD)
		{
            SQL objSQL = objBBDD.SQL;
            string sSQL = "SELECT RTRIM(PrREmpr) FROM RePro WHERE" + objSQL.TratarNumero("PrRCod", iCodigoProveedor);
			object nulo = objBBDD.ExecuteString(sSQL);
			if(objBBDD.IsNulo(nulo,typeof(string)))
				return false;
			else
				return true;
		}
		/// <summary>
		/// Returns PrRnom with trailing blanks removed in SQL.
		/// </summary>
		public static string Nombre(Int64 iCodigoProveedor,BBDD objBBDD)
		{
			string sql = "select rtrim(PrRnom) from repro where " + objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor);

			return objBBDD.ExecuteString(sql);
		}

		/// <summary>
		/// Reads PrRCP as an Int64. Pais, DireccionComplemento, Provincia and Ciudad all start from
		/// this value.
		/// </summary>
		public static Int64 CodigoPostal(Int64 iCodigoProveedor,BBDD objBBDD)
		{
            SQL objSQL = objBBDD.SQL;
            string sSQL = "SELECT PrRCP FROM RePro WHERE" + objSQL.TratarNumero("PrRCod", iCodigoProveedor);
			return objBBDD.ExecuteInt64(sSQL);
		}
		
		/// <summary>
		/// Reads the postal code first, then passes it to CPostale.Pais.
		/// </summary>
		public static string Pais(Int64 iCodigoProveedor,BBDD objBBDD)
		{
			return CPostale.Pais(CodigoPostal(iCodigoProveedor,objBBDD),objBBDD);
		}
		/// <summary>
		/// Returns PrRDir as stored, without trimming.
		/// </summary>
		public static string Direccion(Int64 iCodigoProveedor,BBDD objBBDD)
		{
            SQL objSQL = objBBDD.SQL;
            string sSQL = "SELECT PrRDir FROM RePro WHERE" + objSQL.TratarNumero("PrRCod", iCodigoProveedor);
			return objBBDD.ExecuteString(sSQL);
		}
		/// <summary>
		/// Builds "CP Poblacion (Provincia)" and leaves out each part that comes back empty.
		/// Example: postal code 28001 with town "T" and province "P" gives "28001 T (P)", and with
		/// an empty town gives "28001 (P)".
		/// </summary>
		public static string DireccionComplemento(Int64 iCodigoProveedor,BBDD objBBDD)
		{
			string sDireccion = "";
			Int64 iCP = CodigoPostal(iCodigoProveedor,objBBDD);
			// A postal code of 0 returns "" without querying CPostale or Provinci.
			if(iCP != 0)
			{
				string sCP = CPostale.Poblacion(iCP,objBBDD);
				// Two lookups are chained here: the postal code gives a province code through
				// CPostale, and Provinci.Nombre turns that code into a name.
				string sProvincia = Provinci.Nombre(CPostale.Provincia(iCP,objBBDD),objBBDD);

				sDireccion += Convert.ToString(iCP);
				if(!sCP.Equals(""))
					sDireccion += " " + sCP;
				if(!sProvincia.Equals(""))
					sDireccion += " (" + sProvincia + ")";
			}
			return sDireccion;
		}
		/// <summary>
		/// Chains three lookups: the provider code gives a postal code, which gives a province
		/// code, which gives the province name.
		/// </summary>
		public static string Provincia(Int64 iCodigoProveedor,BBDD objBBDD)
		{
			return Provinci.Nombre(CPostale.Provincia(CodigoPostal(iCodigoProveedor,objBBDD),objBBDD),objBBDD);
		}
		/// <summary>
		/// Returns the town for the provider's postal code through CPostale.Poblacion.
		/// </summary>
		public static string Ciudad(Int64 iCodigoProveedor,BBDD objBBDD)
		{
			return CPostale.Poblacion(CodigoPostal(iCodigoProveedor,objBBDD),objBBDD);
		}

		/// <summary>
		/// Returns PrRDNI untrimmed. Telefono, Fax and Email below follow the same single-column
		/// pattern.
		/// </summary>
		public static string DNI(Int64 iCodigoProveedor,BBDD objBBDD)
		{

			SQL objSQL = objBBDD.SQL;
			string sSQL = "SELECT PrRDNI FROM RePro WHERE" + objSQL.TratarNumero("PrRCod", iCodigoProveedor);

			return objBBDD.ExecuteString(sSQL);
		}
		
		/// <summary>
		/// Returns PrRTel as stored.
		/// </summary>
		public static string Telefono(Int64 iCodigoProveedor,BBDD objBBDD)
		{

			SQL objSQL = objBBDD.SQL;
			string sSQL = "SELECT PrRTel FROM RePro WHERE" + objSQL.TratarNumero("PrRCod", iCodigoProveedor);

			return objBBDD.ExecuteString(sSQL);
		}
		/// <summary>
		/// Returns PrRFax as stored.
		/// </summary>
		public static string Fax(Int64 iCodigoProveedor,BBDD objBBDD)
		{

			SQL objSQL = objBBDD.SQL;
			string sSQL = "SELECT PrRFax FROM RePro WHERE" + objSQL.TratarNumero("PrRCod", iCodigoProveedor);

			return objBBDD.ExecuteString(sSQL);
		}
		/// <summary>
		/// Returns PrRMail as stored.
		/// </summary>
		public static string Email(Int64 iCodigoProveedor,BBDD objBBDD)
		{

			SQL objSQL = objBBDD.SQL;
			string sSQL = "SELECT PrRMail FROM RePro WHERE" + objSQL.TratarNumero("PrRCod", iCodigoProveedor);

			return objBBDD.ExecuteString(sSQL);
		}

		/// <summary>
		/// Reads the three columns in one query and joins them, each trimmed, with single spaces.
		/// Convert.ToString turns a DBNull into "", so first name "A", surname "B" and a NULL
		/// second surname give "A B " with a trailing space.
		/// </summary>
		public static string NombreApoderado(Int64 iCodigoProveedor,BBDD objBBDD)
		{
			DataTable dtDatos = new DataTable();
			string sSQL = "SELECT PrRANo,PrRAA1,PrRAA2 FROM Repro WHERE " + objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor);
			objBBDD.CargarDataTable(dtDatos,sSQL);
			// Rows[0] below would throw on an empty table, so a missing provider returns ""
			// instead.
			if(dtDatos.Rows.Count == 0)
				return "";

			return Convert.ToString(dtDatos.Rows[0]["PrRANo"]).Trim() + " " + Convert.ToString(dtDatos.Rows[0]["PrRAA1"]).Trim() + " " + Convert.ToString(dtDatos.Rows[0]["PrRAA2"]).Trim();
		}
		/// <summary>
		/// Unlike most lookups here, this one trims the result in C#, after ExecuteString returns
		/// it.
		/// </summary>
		public static string CargoApoderado(Int64 iCodigoProveedor,BBDD objBBDD)
		{
			string sSQL = "SELECT PrRAca FROM RePro WHERE " + objBBDD.SQL.TratarNumero("PrRCod",iCodigoProveedor);
			return objBBDD.ExecuteString(sSQL).Trim();
		}

		/// <summary>
		/// Returns PrRANot trimmed in C#, like CargoApoderado.
		/// </summary>
		public static string NotarioApoderado(Int64 iCodigoProveedor,BBDD objBBDD)
		{
			string sSQL = "SELECT PrRANot FROM RePro WHERE " + objBBDD.SQL.TratarNumero("PrRCod",iCodigoProveedor);
			
			return objBBDD.ExecuteString(sSQL).Trim();
		}


		/// <summary>
		/// Returns PrRApe1 untrimmed, unlike the RTRIM applied to it in NombreCompleto.
		/// </summary>
		public static string Apellido1(Int64 iCodigoProveedor,BBDD objBBDD)
		{
            SQL objSQL = objBBDD.SQL;
            string sSQL = "SELECT PrRApe1 FROM RePro WHERE" + objSQL.TratarNumero("PrRCod", iCodigoProveedor);
			return objBBDD.ExecuteString(sSQL);
		}

		/// <summary>
		/// Returns PrRApe2 as stored.
		/// </summary>
		public static string Apellido2(Int64 iCodigoProveedor,BBDD objBBDD)
		{

			SQL objSQL = objBBDD.SQL;
			string sSQL = "SELECT PrRApe2 FROM RePro WHERE" + objSQL.TratarNumero("PrRCod", iCodigoProveedor);

			return objBBDD.ExecuteString(sSQL);
		}
		/// <summary>
		/// Returns PrREmpr untrimmed. NombreCompleto returns the same column with RTRIM applied.
		/// </summary>
		public static string NombreEmpresa(Int64 iCodigoProveedor,BBDD objBBDD)
		{

			SQL objSQL = objBBDD.SQL;
			string sSQL = "SELECT PrREmpr FROM RePro WHERE" + objSQL.TratarNumero("PrRCod", iCodigoProveedor);

			return objBBDD.ExecuteString(sSQL);
		}
		/// <summary>
		/// Returns PrReteCod as a string.
		/// </summary>
		public static string CodigoRetencion(Int64 iCodigoProveedor,BBDD objBBDD)
		{
            SQL objSQL = objBBDD.SQL;
            string sSQL = "SELECT PrReteCod FROM RePro WHERE" + objSQL.TratarNumero("PrRCod", iCodigoProveedor);
			return objBBDD.ExecuteString(sSQL);
		}
		/// <summary>
		/// Returns PrRIIVAC as a string.
		/// </summary>
		public static string IvaProveedor(Int64 iCodigoProveedor,BBDD objBBDD)
		{
            SQL objSQL = objBBDD.SQL;
            string sSQL = "SELECT PrRIIVAC FROM RePro WHERE" + objSQL.TratarNumero("PrRCod", iCodigoProveedor);
			return objBBDD.ExecuteString(sSQL);
		}

		/// <summary>
		/// Returns PRRTIPIVA. UpdateNulosGX writes 'S ' into this column.
		/// </summary>
		public static string TipoIvaProveedor(Int64 iCodigoProveedor,BBDD objBBDD)
		{

			SQL objSQL = objBBDD.SQL;
			string sSQL = "SELECT PRRTIPIVA FROM RePro WHERE" + objSQL.TratarNumero("PrRCod", iCodigoProveedor);

			return objBBDD.ExecuteString(sSQL);
		}

        /// <summary>
        /// Reads PrRIRet through ExecuteInt64, so the caller gets an Int64 value.
        /// </summary>
        public static Int64 PorcRetencion(Int64 iCodigoProveedor, BBDD objBBDD)
		{
            SQL objSQL = objBBDD.SQL;
            string sSQL = "SELECT PrRIRet FROM RePro WHERE" + objSQL.TratarNumero("PrRCod", iCodigoProveedor);
			return objBBDD.ExecuteInt64(sSQL);
		}
		
		/// <summary>
		/// Reads PrRIRetF the same way as PorcRetencion.
		/// </summary>
		public static Int64 PorcRetencionFact(Int64 iCodigoProveedor,BBDD objBBDD)
		{

			SQL objSQL = objBBDD.SQL;
			string sSQL = "SELECT PrRIRetF FROM RePro WHERE" + objSQL.TratarNumero("PrRCod", iCodigoProveedor);

			return objBBDD.ExecuteInt64(sSQL);
		}
		/// <summary>
		/// Joins RePro to G12SUBCO on PrRCod and returns true when at least one joined row for this
		/// provider has Estado equal to "Firmada".
		/// </summary>
		public static bool ProveedorFactura(Int64 iCodigoProveedor,BBDD objBBDD)
		{

            string sSQL = "SELECT COUNT(*) FROM RePro INNER JOIN G12SUBCO ON RePro.PrRCod = G12SUBCO.PrRCod WHERE " + objBBDD.SQL.TratarNumero("RePro.PrRCod", iCodigoProveedor) + "AND" + objBBDD.SQL.TratarCadena("G12SUBCO.Estado", "Firmada");
			
            if (objBBDD.ExecuteInt64(sSQL) > 0)
                return true;
            else
                return false;
		}
		/// <summary>
		/// Deletes the provider and its rows in five related tables, but only after 22 count
		/// queries, each on a different table, all find no reference to the code. Otherwise it
		/// throws without deleting anything.
		/// </summary>
		public static void BorrarProveedor(Int64 iCodigoProveedor, BBDD objBBDD)
		{
            string sSQLProConta;
            string sSQLTeProCta;
            string sSQLTeProFi;
            string sSQLTeProDir;
			string sSQLRePro;
			string sSQLReProsRI;
			// Comprobamos que no este en ninguna factura
			string sSQLFactura = "SELECT COUNT(*) FROM COSFAOC WHERE" + objBBDD.SQL.TratarNumero("PRRCOD",iCodigoProveedor);
			string sSQLFacturaL = "SELECT COUNT(*) FROM COSFAOL WHERE" + objBBDD.SQL.TratarNumero("PRRCOD",iCodigoProveedor);
			string sSQLFactura1 = "SELECT COUNT(*) FROM RECFACG1 WHERE" + objBBDD.SQL.TratarNumero("PRRCOD",iCodigoProveedor);
			string sSQLFactura2 = "SELECT COUNT(*) FROM RECFACG2 WHERE" + objBBDD.SQL.TratarNumero("PRRCOD",iCodigoProveedor);
			string sSQLFacturaG1 = "SELECT COUNT(*) FROM FACALB WHERE" + objBBDD.SQL.TratarNumero("PRRCOD",iCodigoProveedor);
			string sSQLFacturaG11 = "SELECT COUNT(*) FROM FACALB1 WHERE" + objBBDD.SQL.TratarNumero("PRRCOD",iCodigoProveedor);
			string sSQLAuxAsInt = "SELECT COUNT(*) FROM AUXLASI WHERE" + objBBDD.SQL.TratarNumero("PRRCOD",iCodigoProveedor);
			string sSQLPa = "SELECT COUNT(*) FROM ARTPR1 WHERE" + objBBDD.SQL.TratarNumero("PRRCOD",iCodigoProveedor);
			string sSQLAl = "SELECT COUNT(*) FROM FACRETAI WHERE" + objBBDD.SQL.TratarNumero("PRRCOD",iCodigoProveedor);
			string sSQLR = "SELECT COUNT(*) FROM RETFRAS WHERE" + objBBDD.SQL.TratarNumero("PRRCOD",iCodigoProveedor);
			string sSQLCP = "SELECT COUNT(*) FROM CONTRAPR WHERE" + objBBDD.SQL.TratarNumero("PRRCOD",iCodigoProveedor);
			string sSQLPP = "SELECT COUNT(*) FROM AXPREPAG WHERE" + objBBDD.SQL.TratarNumero("ACPPRO",iCodigoProveedor);
			string sSQLPED = "SELECT COUNT(*) FROM PEDICAB WHERE" + objBBDD.SQL.TratarNumero("PEPRRCOD",iCodigoProveedor);
			string sSQLGAPRO = "SELECT COUNT(*) FROM GAPRO WHERE" + objBBDD.SQL.TratarNumero("ARTPRCOD",iCodigoProveedor);
			string sSQLGACCAB = "SELECT COUNT(*) FROM GACCAB WHERE" + objBBDD.SQL.TratarNumero("GACPROC",iCodigoProveedor);
			string sSQLART = "SELECT COUNT(*) FROM ARTPROB WHERE" + objBBDD.SQL.TratarNumero("POPRRCOD",iCodigoProveedor);
			string sSQLINC = "SELECT COUNT(*) FROM INCIDENC WHERE" + objBBDD.SQL.TratarNumero("PVPROV",iCodigoProveedor);
			string sSQLFACSOP = "SELECT COUNT(*) FROM FACSOP WHERE" + objBBDD.SQL.TratarNumero("FSPRO",iCodigoProveedor);
			string sSQLPLANCTAS = "SELECT COUNT(*) FROM PLANCTAS WHERE" + objBBDD.SQL.TratarNumero("CTATPRO",iCodigoProveedor);
			string sSQLDOCCP = "SELECT COUNT(*) FROM DOCCP WHERE" + objBBDD.SQL.TratarNumero("DCPPRO",iCodigoProveedor);
			string sSQLRETAIVA = "SELECT COUNT(*) FROM RETAIVA WHERE" + objBBDD.SQL.TratarNumero("PRRCOD",iCodigoProveedor);
			string sSQLCARPAGO = "SELECT COUNT(*) FROM CARPAGO WHERE" + objBBDD.SQL.TratarNumero("CPPRO",iCodigoProveedor);
			// The && operator short-circuits, so the queries run in the order written and stop at
			// the first nonzero count. The tables after that one are never queried.
			if (objBBDD.ExecuteInt64(sSQLFactura) == 0 
				&& objBBDD.ExecuteInt64(sSQLFacturaL) == 0 
				&& objBBDD.ExecuteInt64(sSQLFactura1) == 0 
				&& objBBDD.ExecuteInt64(sSQLFactura2) == 0 
				&& objBBDD.ExecuteInt64(sSQLFacturaG1) == 0 
				&& objBBDD.ExecuteInt64(sSQLFacturaG11) == 0 
				&& objBBDD.ExecuteInt64(sSQLAuxAsInt) == 0
				&& objBBDD.ExecuteInt64(sSQLPa) == 0 
				&& objBBDD.ExecuteInt64(sSQLAl) == 0 
				&& objBBDD.ExecuteInt64(sSQLR) == 0 
				&& objBBDD.ExecuteInt64(sSQLCP) == 0 
				&& objBBDD.ExecuteInt64(sSQLPP) == 0 
				&& objBBDD.ExecuteInt64(sSQLPED) == 0
				&& objBBDD.ExecuteInt64(sSQLGAPRO) == 0 
				&& objBBDD.ExecuteInt64(sSQLGACCAB) == 0 
				&& objBBDD.ExecuteInt64(sSQLART) == 0
				&& objBBDD.ExecuteInt64(sSQLINC) == 0
				&& objBBDD.ExecuteInt64(sSQLFACSOP) == 0 
				&& objBBDD.ExecuteInt64(sSQLPLANCTAS) == 0
				&& objBBDD.ExecuteInt64(sSQLDOCCP) == 0
				&& objBBDD.ExecuteInt64(sSQLRETAIVA) == 0
				&& objBBDD.ExecuteInt64(sSQLCARPAGO) == 0
				)
			{
                // All six deletes use the same PRRCOD column and are only built after the checks
                // pass.
                sSQLRePro = "DELETE FROM REPRO WHERE" + objBBDD.SQL.TratarNumero("PRRCOD", iCodigoProveedor);
                sSQLProConta = "DELETE FROM PROCONTA WHERE" + objBBDD.SQL.TratarNumero("PRRCOD", iCodigoProveedor);
                sSQLTeProCta = "DELETE FROM TEPROCTA WHERE" + objBBDD.SQL.TratarNumero("PRRCOD", iCodigoProveedor);
                sSQLTeProFi = "DELETE FROM TEPROFI WHERE" + objBBDD.SQL.TratarNumero("PRRCOD", iCodigoProveedor);
                sSQLTeProDir = "DELETE FROM TEPRODIR WHERE" + objBBDD.SQL.TratarNumero("PRRCOD", iCodigoProveedor);
                sSQLReProsRI = "DELETE FROM REPROSRI WHERE" + objBBDD.SQL.TratarNumero("PRRCOD", iCodigoProveedor);

				try
				{
					// The five related tables are emptied first, and the REPRO row is deleted
					// last, all inside one transaction.
					objBBDD.beginTransaction();
                    objBBDD.ExecuteNonQuery(sSQLProConta);
                    objBBDD.ExecuteNonQuery(sSQLTeProCta);
                    objBBDD.ExecuteNonQuery(sSQLTeProFi);
                    objBBDD.ExecuteNonQuery(sSQLTeProDir);
                    objBBDD.ExecuteNonQuery(sSQLReProsRI);                    
					objBBDD.ExecuteNonQuery(sSQLRePro);					
					objBBDD.commitTransaction();
				}
				catch(Exception e)
				{
					// Rolls back any deletes that already ran, so either all six take effect or
					// none does, and then rethrows.
					objBBDD.rollbackTransaction();
					throw e;
				}
			}
			else
			{
				// The same message is thrown whichever of the 22 tables had a reference, so
				// callers cannot tell which table blocked the delete.
				throw new Exception("PLAN_CUENTAS");
			}
		}
		/// <summary>
		/// Resets several columns of one provider row. It opens no transaction and catches nothing,
		/// so any error goes straight to the caller's own handling of objTransaccion.
		/// </summary>
		public static void UpdateNulosGX(Int64 iCodProveedor, BBDD objTransaccion)
		{
            SQL objSQL = objTransaccion.SQL;
            // DateTime(1,1,1) is the earliest DateTime value. TratarFecha writes it into both
            // PREFECH and PRRAFPOD.
            DateTime FechaNula = new DateTime(1, 1, 1);
			// The literal pieces join into PRRTIPIVA = 'S ', PRRACTCOD = ' ' and PRRACTDSC = ' ',
			// so each of these columns gets a string ending in a space rather than an empty
			// string.
			string[] vSQL = {"UPDATE REPRO SET PREFECH = " + objSQL.TratarFecha(FechaNula)
							   + ", PRRCON = " + objSQL.TratarNumero(0) 
							   + ", PRRTIPIVA = 'S "+ "', PRRACTCOD = ' "+ "', PRRACTDSC = ' "+ "', PRRAFPOD = " +objSQL.TratarFecha(FechaNula)
							   + " WHERE " + objSQL.TratarNumero("PRRCOD", iCodProveedor)};

			// The array holds one statement, and it runs here on the connection that was passed
			// in.
			foreach(string sSQL in vSQL)
			{
				objTransaccion.ExecuteNonQuery(sSQL);
			}
		}
	}
}
