/*
 * Queries and updates the worker employment periods in Trabaja1, where TraFeAl is the hire date
 * and TraFeBa the leaving date. Construir adds the TraT* amount columns that SelectTrabajadorLin
 * selects, so it must have run before that query is used. The date fixes write and normalise the
 * leaving date as 01/01/0001. Empresa and ValidaEmpresa resolve which company a worker belongs to,
 * and which companies have active workers.
 */
using System;

using BrariTor;
using Zalvovex.BasesDatos;
using VelvoRia.LogicaNegocio;
using GarlaVan;

namespace VelvoRia.SQLOrathor.Tablas
{
	//Distintas consultas a la Tabla Trabaja1.
	public class Trabaja1
	{
		/// <summary>
		/// Adds four Number(17,2) columns. A failure stops the remaining ADDs and is logged and
		/// rethrown.
		/// </summary>
		public static void Construir(BBDD objBBDD)
		{
			try
			{
				string sQuery1 = "ALTER TABLE TRABAJA1 ADD TraTImpNor  Number(17,2)";
				string sQuery2 = "ALTER TABLE TRABAJA1 ADD TraTImpEx   Number(17,2)";
				string sQuery3 = "ALTER TABLE TRABAJA1 ADD TraTImpNoc  Number(17,2)";
				string sQuery4 = "ALTER TABLE TRABAJA1 ADD TraTImpFes  Number(17,2)";

				string[] sQueries = new string[]	{
				sQuery1,
				sQuery2,
				sQuery3,
				sQuery4
														};
				foreach (string item in sQueries)
				{
					objBBDD.ExecuteNonQuery(item);
				}
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al crear la tabla TRABAJA1: " + e.Message);
				throw e;
			}
		}

		/// <summary>
		/// Rewrites both date columns through Oracle TO_CHAR with a 'dd/mm/yy' pattern, which keeps
		/// only two digits of the year.
		/// </summary>
		public static void Construir1(BBDD objBBDD)
		{
			try
			{
				string sQuery1 = "UPDATE TRABAJA1 SET TRAFEAL = TO_CHAR(TRAFEAL,'dd/mm/yy')";
				string sQuery2 = "UPDATE TRABAJA1 SET TRAFEBA = TO_CHAR(TRAFEBA,'dd/mm/yy')";

				string[] sQueries = new string[]	{
				sQuery1,
				sQuery2
														};
				foreach (string item in sQueries)
				{
					objBBDD.ExecuteNonQuery(item);
				}
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al crear la tabla TRABAJA1: " + e.Message);
				throw e;
			}
		}

		/// <summary>
		/// Tries three lookups and moves to the next only while the result is empty. First it looks
		/// for a period whose hire date equals the date. Then it looks for a period where the date
		/// falls between hire and leaving. Last, it looks for an open period, hired before the
		/// date, whose TraFeBa meets the NuloFecha condition. If none match, the result is empty.
		/// </summary>
		public static string Empresa(long iCodigoTrabajador, DateTime objDateTimeFecha, BBDD objBBDD)
		{
			string sSQL;
			string sCodEmpresa;

			sSQL	=	"SELECT TraEmp FROM Trabaja1 WHERE" + objBBDD.SQL.TratarNumero("TraOrden",iCodigoTrabajador)
						+ "AND" + objBBDD.SQL.TratarFecha("TraFeAl",objDateTimeFecha);
			sCodEmpresa = objBBDD.ExecuteString(sSQL);

			if (sCodEmpresa.Equals(""))
			{
				sSQL	=	"SELECT TraEmp FROM Trabaja1 WHERE"
							+ objBBDD.SQL.TratarNumero("TraOrden",iCodigoTrabajador)
							+ "AND" + objBBDD.SQL.TratarFecha(objDateTimeFecha)
							+ "BETWEEN TraFeAl AND TraFeBa";
				sCodEmpresa = objBBDD.ExecuteString(sSQL);
			}

			if (sCodEmpresa.Equals(""))
			{
				sSQL	=	"SELECT TraEmp FROM Trabaja1 WHERE"
						+ objBBDD.SQL.TratarNumero("TraOrden",iCodigoTrabajador)
						+ "AND TraFeAl <" + objBBDD.SQL.TratarFecha(objDateTimeFecha)
						+ "AND" + objBBDD.SQL.NuloFecha("TraFeBa");
				sCodEmpresa = objBBDD.ExecuteString(sSQL);
			}
			return sCodEmpresa;
		}

		public static bool Existe(long iCodigoTrabajador, BBDD objBBDD)
		{
			string sSQL;

			sSQL	=	"SELECT COUNT(*) FROM Trabaja1 WHERE"
						+ objBBDD.SQL.TratarNumero("TraOrden",iCodigoTrabajador);

			if (objBBDD.ExecuteInt64(sSQL) > 0)
				return true;

			return false;
		}

		/// <summary>
		/// Matches only a period whose hire date equals the given date, not one that merely covers
		/// it.
		/// </summary>
		public static bool Existe(long iCodigoTrabajador, DateTime objDateTimeFecha, BBDD objBBDD)
		{
			string sSQL;

			sSQL	=	"SELECT COUNT(*) FROM Trabaja1 WHERE"
						+ objBBDD.SQL.TratarNumero("TraOrden",iCodigoTrabajador) + "AND" + objBBDD.SQL.TratarFecha("TraFeAl",objDateTimeFecha);

			if (objBBDD.ExecuteInt64(sSQL) > 0)
				return true;

			return false;
		}

		/// <summary>
		/// Uses the server's date and time, not the local clock. Returns true when the company
		/// exists in EMPRESAS and has at least one worker already hired and with TraFeBa meeting
		/// the NuloFecha condition.
		/// </summary>
		public static bool ValidaEmpresa(string sEmpresa, BBDD objBBDD)
		{
			DateTime objDateTimeActual;
			string sSQL;

			objDateTimeActual = FuncionesGenericas.GetFechaHoraServidor ( objBBDD );

			sSQL	=	"SELECT COUNT(*) FROM Trabaja1 INNER JOIN EMPRESAS"
						+ " ON Trabaja1.TraEmp = EMPRESAS.Emibcod WHERE "
						+ objBBDD.SQL.TratarCadena("Trabaja1.TraEmp", sEmpresa)
						+ " AND " + objBBDD.SQL.NuloFecha("Trabaja1.TraFeBa")
						+ " AND Trabaja1.TraFeAl <= " + objBBDD.SQL.TratarFecha(objDateTimeActual);

			if (objBBDD.ExecuteInt64(sSQL) > 0)
				return true;

			return false;
		}


		/// <summary>
		/// Only returns the SELECT text; nothing is executed here.
		/// </summary>
		public static string SelectTrabajadorLin()
		{
			string sSQL = "SELECT TraOrden, TraFeAl, TraFeBa, TraEmp, TraImpNor, TraImpEx, TraImpFes, TraImpNoc, TraTImpNor, TraTImpEx, TraTImpFes, TraTImpNoc FROM TRABAJA1";
			return sSQL;
		}

		/// <summary>
		/// Marks the period that starts at dFechaAlta as having no leaving date by writing
		/// 01/01/0001. That string parses to the same value in either day/month order. The hire
		/// date goes through TratarFecha2, while the leaving date goes through TratarFecha.
		/// </summary>
		public static long UpdateFechas(string sOrden, DateTime dFechaAlta, BBDD objTransaccion)
		{
			DateTime dFechaBaja = DateTime.Parse("01/01/0001");

			string sSQL;
			sSQL	=	"UPDATE Trabaja1 SET TraFeBa = "
						+ objTransaccion.SQL.TratarFecha(dFechaBaja)
						+ " WHERE TraOrden = "
						+ objTransaccion.SQL.TratarCadena(sOrden)
						+ " AND TraFeAl = "
						+ objTransaccion.SQL.TratarFecha2(dFechaAlta);

			return objTransaccion.ExecuteNonQuery(sSQL);
		}

		/// <summary>
		/// After this runs, rows that had 01/01/2001 as the leaving date hold 01/01/0001, the same
		/// value that UpdateFechas writes.
		/// </summary>
		public static void ResolverFechas2001(BBDD objBBDD)
		{
			string sSQL;
			sSQL = "UPDATE TRABAJA1 SET TRAFEBA = '01/01/0001' WHERE TRAFEBA  = '01/01/2001'";

			objBBDD.ExecuteNonQuery(sSQL);
		}

		/// <summary>
		/// Sorting by TRAFEAL descending puts the worker's most recent hire date first.
		/// </summary>
		public static DateTime FechaAlta(long iOrden, BBDD objBBDD)
		{
			string sSQL;

			sSQL	=	"SELECT TraFeAl FROM Trabaja1 WHERE"
						+ objBBDD.SQL.TratarNumero("TraOrden",iOrden) + " order by TRAFEAL DESC";

			return objBBDD.ExecuteDateTime(sSQL);
		}
	}
}
