/*
 * Reads, inserts and resolves holders of a reservation in TITULARE. It returns the holders of a
 * reservation as a DataTable, inserts one holder row, and maps the 'P'-type holder of a
 * reservation to the third-party code stored on the matching CLIENTES row.
 */
using System;
using System.Data;

using BrariTor;
using Zalvovex.BasesDatos;
using VelvoRia.LogicaNegocio;
using GarlaVan;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Consultas a la tabla Titulare
	/// </summary>
	public class Titulare
	{
		/// <summary>
		/// Renames the columns to CODTITULAR, TIPOTITULAR, PORCUSUFRUCTO and PORCCOMPRA so callers
		/// read them by those names. The renewal number is fixed at 1.
		/// </summary>
		public static DataTable dtGetDatosTitulare(string sCodigoEmpresa, long iNumReserva, BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;

			string sSQL	=	"SELECT RETCOD as CODTITULAR, RETTIP as TIPOTITULAR, RETPUSU as PORCUSUFRUCTO, RETPCOM as PORCCOMPRA"
								+ " FROM TITULARE WHERE" 
								+ objSQL.TratarCadena("EMIBCOD",sCodigoEmpresa)
								+ "AND" + objSQL.TratarNumero("RENRO",iNumReserva)
								+ "AND" + objSQL.TratarNumero("REREN",1);

			DataTable dt = new DataTable("TITULARE");
			objBBDD.CargarDataTable( dt , sSQL );

			return dt;
		}

		/// <summary>
		/// The eleven values follow the column list in the same order. objFecha goes into ClRFDNI
		/// and sNroCta into NROCTA, so the parameter order must stay aligned with the columns. A
		/// failure is logged with the full query and rethrown.
		/// </summary>
		public static int InsertTitulares(string sCedula, string sApellidos, string sNombres, string sEmpresa,
			long iCPostal, long iCPDni, string sDireccion, string sEstadoCivil, DateTime objFecha,
			string sTipoDoc, string sNroCta, BBDD objTransaccion)
		{
			string sQuery = "";
			int iResultado = 0;
			try
			{
				sQuery = "INSERT INTO TITULARE(ClRDNI, ClRApe1, ClRNom, ClREmpr, ClRCP, ClrCPDni, ClRDir, ClREstC,ClRFDNI, ClrTipDNI, NROCTA) VALUES("
					+ objTransaccion.SQL.TratarCadena(sCedula) + ","
					+ objTransaccion.SQL.TratarCadena(sApellidos) + ","
					+ objTransaccion.SQL.TratarCadena(sNombres) + ","
					+ objTransaccion.SQL.TratarCadena(sEmpresa) + ","
					+ objTransaccion.SQL.TratarNumero(iCPostal) + ","
					+ objTransaccion.SQL.TratarNumero(iCPDni) + ","
					+ objTransaccion.SQL.TratarCadena(sDireccion) + ","
					+ objTransaccion.SQL.TratarCadena(sEstadoCivil) + ","
					+ objTransaccion.SQL.TratarFecha(objFecha) + ","
					+ objTransaccion.SQL.TratarCadena(sTipoDoc) + ","
					+ objTransaccion.SQL.TratarCadena(sNroCta) + ")";
				iResultado = objTransaccion.ExecuteNonQuery(sQuery);
			}
			catch (Exception e)
			{
				Log.LogException(e,"Parámetros extra: Query = " + sQuery);
				throw e;
			}
			return iResultado;
		}

		/// <summary>
		/// The subquery is compared with "=", so it must return at most one RetCod. That means at
		/// most one holder of type 'P' per company, reservation and renewal. The method only needs
		/// an IAccesorSQL, not a full BBDD.
		/// </summary>
		public static long Tercero(string sCodigoEmpresa, long iNumReserva, long iNumRenovacion, IAccesorSQL objIAccesorSQL)
		{
			string sSQL;
			sSQL =	"SELECT CLIENTES.ClrCodTer "
						   + "FROM CLIENTES "
						   + "WHERE CLIENTES.ClrDni = ( "
						   + "SELECT TITULARE.RetCod "
						   + "FROM TITULARE WHERE " + objIAccesorSQL.SQL.TratarCadena("TITULARE.EMIBCOD",sCodigoEmpresa)
						   + "AND" + objIAccesorSQL.SQL.TratarNumero("TITULARE.RENRO",iNumReserva)
						   + "AND" + objIAccesorSQL.SQL.TratarNumero("TITULARE.REREN",iNumRenovacion)
						   + "AND" + objIAccesorSQL.SQL.TratarCadena("TITULARE.RETTIP","P")
						   + ")";
			return objIAccesorSQL.ExecuteInt64(sSQL);
		}
	}
}
