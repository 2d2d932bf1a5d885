/*
 * Loads, deletes and truncates sets of imfra2 rows, turning each result row into an Imfra2DataBase
 * added to this container. Queries go through the inherited read or readPagination, which call
 * load to fill the container. The filtered query accepts comma-separated lists for its IN clauses,
 * and checkInList rejects any list not made only of quoted strings and plain numbers before it is
 * added to the SQL.
 */
using System;
using System.Text.RegularExpressions;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Facturacion
{
	/// <summary>
	/// Esta es un clase generada que encapsula el acceso a la base de datos para lo
	/// que tiene que ver con IMFRA2 en el rol de Contenedor, es decir, colección de
	/// elementos de este tipo.
	/// </summary>
	public class Imfra2DataBaseContainer : GenericDataBaseContainer
	{

		/// <summary>
		/// Matches one SQL literal: a single-quoted string in which a quote appears only doubled,
		/// as in 'ab''c', or an optionally signed integer or decimal such as -12 or 3.50.
		/// </summary>
		private const string LiteralSql = @"(?:'(?:[^']|'')*'|[+-]?\d+(?:\.\d+)?)";

		/// <summary>
		/// Must match the whole string: one or more literals separated by commas with optional
		/// spaces, so '01', '02' and 5,7 pass while an empty string, a trailing comma or any bare
		/// word fails.
		/// </summary>
		private static readonly Regex ListaLiterales = new Regex(@"\A\s*" + LiteralSql + @"(?:\s*,\s*" + LiteralSql + @")*\s*\z");

		private static string checkInList(string values, string paramName)
		{
			if (!ListaLiterales.IsMatch(values))
			{
				throw new ArgumentException("La lista de valores no tiene un formato válido.", paramName);
			}
			return values;
		}

		/// <summary>
		/// Constructor que inicializa la clase
		/// </summary>
		/// <param name="dataBaseAccess"></param>
		public Imfra2DataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}
		
		public override void read()
		{
			string sqlStatement = "select * from imfra2";
			read(sqlStatement);
		}

		public void readVencimientosByFactura(string empresa, string serie, long nrofactura)
		{
			string sqlStatement = "select * from imfra2 " 
					+ " where EMIBCOD = '" + Converter.fixString(empresa) + "' and SERFIM = '" + Converter.fixString(serie) + "' and NROFIM = " + NumberUtil.toString(nrofactura);
			read(sqlStatement);
		}

		public void readVencimientosByFiltros(DateTime fechaD, DateTime fechaH, string empresas, string clientes, string monedas, string fpago, int estado, int begin, int end)
		{
			string sqlStatement = "SELECT IMFRA2.*  FROM IMFRA2, IMFRA, EMPRESAS  WHERE IMFRA.EMIBCOD = IMFRA2.EMIBCOD AND IMFRA.SERFIM = IMFRA2.SERFIM AND IMFRA.NROFIM = IMFRA2.NROFIM AND EMPRESAS.EMIBCOD = IMFRA2.EMIBCOD ";

			// Each filter is added only when given: dates later than DateUtil.NullValueGenexus and
			// list strings that are not empty; the list strings must not be null, since Equals is
			// called on them.
			if (fechaD > DateUtil.NullValueGenexus)
			{
				sqlStatement += " AND IMFRA2.FVTORIM >= " + DateUtil.getDateRepresentation(fechaD);
			}
			if (fechaH > DateUtil.NullValueGenexus)
			{
				sqlStatement += " AND IMFRA2.FVTORIM <= " + DateUtil.getDateRepresentation(fechaH);
			}
			if (!empresas.Equals(""))
			{
				sqlStatement += " AND IMFRA2.EMIBCOD IN (" + checkInList(empresas, "empresas") + ") ";
			}
			if (!clientes.Equals(""))
			{
				sqlStatement += " AND IMFRA.CLIFIM IN (" + checkInList(clientes, "clientes") + ") ";
			}
			if (!monedas.Equals(""))
			{
				sqlStatement += " AND IMFRA.MONFIM IN (" + checkInList(monedas, "monedas") + ") ";
			}
			if (!fpago.Equals(""))
			{
				sqlStatement += " AND IMFRA2.IDTIPODOCUMENTO IN (" + checkInList(fpago, "fpago") + ") ";
			}
			// estado 1 keeps rows whose FECCOBRO is null or equal to NullValueGenexus, estado 2
			// keeps the rest, and any other value adds no FECCOBRO filter.
			if (estado == 1)
			{
				sqlStatement += " AND (IMFRA2.FECCOBRO IS NULL OR IMFRA2.FECCOBRO = " + DateUtil.getCompleteDateRepresentation(DateUtil.NullValueGenexus) + ")";
			}
			if (estado == 2)
			{
				sqlStatement += " AND IMFRA2.FECCOBRO IS NOT NULL AND IMFRA2.FECCOBRO != " + DateUtil.getCompleteDateRepresentation(DateUtil.NullValueGenexus) + " ";
			}
			sqlStatement += " ORDER BY IMFRA2.EMIBCOD, IMFRA2.FVTORIM ASC ";

			// Only both bounds at -1 read every match; any other pair, even with just one bound at
			// -1, goes to readPagination.
			if (begin == -1 && end == -1)
			{
				read(sqlStatement);
			}
			else
			{
				readPagination(sqlStatement, begin, end);
			}
		}	
		
		/// <summary>
		/// Removes every row of the given EMIBCOD, SERFIM and NROFIM, whatever its NLINRIM.
		/// </summary>
		public void deleteVencimientosByFactura(string empresa, string serie, long nrofactura)
		{
			string sqlStatement = "delete from imfra2 " 
					+ " where EMIBCOD = '" + Converter.fixString(empresa) + "' and SERFIM = '" + Converter.fixString(serie) + "' and NROFIM = " + NumberUtil.toString(nrofactura);
			
			delete(sqlStatement);
		}

		/// <summary>
		/// Este método se llama internamente para cargar el container con sus
		/// correspondientes datos, a partir de un select previamente realizado.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			// Each row gets its own Imfra2DataBase sharing this container's dataBaseAccess, loaded
			// while the reader sits on that row, so items keep the query's order.
			while (reader.Read())
			{
				Imfra2DataBase data = new Imfra2DataBase(dataBaseAccess);
				data.load(reader);
				Add(data);
			}
		}

		public override void truncate()
		{
			string sqlStatement = "truncate table imfra2";
			truncate(sqlStatement);
		}
	}
}
