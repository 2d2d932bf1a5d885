/*
 * Loads sets of subscription history rows into a collection, one WebSuscripcionesHistoricoDataBase
 * per row, and deletes such rows in bulk. Each read variant builds a SELECT with its own filter
 * and hands it to the inherited read helper. load is the step that turns a reader into elements.
 * readSuscrNueva and readSuscrAnt split a subscription's rows by whether SusProductoFechaHasta is
 * open, and readByDesc runs a text search that ignores case and accents.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.WebVentas
{
	public class WebSuscripcionesHistoricoDataBaseContainer: GenericDataBaseContainer
	{
		public WebSuscripcionesHistoricoDataBaseContainer(DataBaseAccess dataBaseAccess):
			base(dataBaseAccess)
		{
		}

		public override void read()
		{
			string strSql = "select * from websuscripcioneshistorico";
			this.read(strSql);
		}

		/// <summary>
		/// Searches twelve text columns for searchText as a substring. Numeric and date columns are
		/// not searched.
		/// </summary>
		public void readByDesc(string searchText, int rows)
		{
			string strSql = "select * from websuscripcioneshistorico";
			// An empty searchText skips the filter and selects every row. A null searchText throws
			// on Length.
			if (searchText.Length > 0)
			{
				// Both sides are uppercased and then translate maps Á, É, Í, Ó, Ú, Ü and Ñ to A,
				// E, I, O, U, U and N. For example, a search for "niño" becomes "%NINO%" and
				// matches a stored "NIÑOS". Because the conditions are joined with OR, a match in
				// any one column selects the row.
				strSql = strSql + " where translate(upper(SusProductoCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSql = strSql + " or translate(upper(SusEdicionCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSql = strSql + " or translate(upper(SusProductoTipoMovimiento),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSql = strSql + " or translate(upper(SusProductoEstadoMovimiento),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSql = strSql + " or translate(upper(SusProductoPagoUsuario),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSql = strSql + " or translate(upper(SusProductoPagoMedio),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSql = strSql + " or translate(upper(SusProductoPagoTransaccionId),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSql = strSql + " or translate(upper(SusProductoPagoTransaccionTipo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSql = strSql + " or translate(upper(SusProductoPagoPagadorId),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSql = strSql + " or translate(upper(SusProductoPagoPagadorEstado),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSql = strSql + " or translate(upper(SusProductoFacturaEmpresa),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				strSql = strSql + " or translate(upper(SusProductoFacturaSerie),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			// A rows value of zero or less means no limit. Otherwise DBFormatter.selectTopRows
			// wraps the query to cap the number of rows.
			if (rows > 0) strSql = DBFormatter.selectTopRows(strSql, rows);
			this.read(strSql);
		}

		public void readByRegId(long regId)
		{
			string strSql = "select * from websuscripcioneshistorico where RegId = " + NumberUtil.toString(regId);
			this.read(strSql);
		}

		/// <summary>
		/// Selects every movement of one subscription, in no set order.
		/// </summary>
		public void readBySuscripcion(long regId, long susId)
		{
			string strSql = "select * from websuscripcioneshistorico where RegId = " + NumberUtil.toString(regId) +
				" and SusId = " + NumberUtil.toString(susId);
			this.read(strSql);
		}

		/// <summary>
		/// Open-ended means FechaHasta is null or no later than DateUtil.MinValue. No state or
		/// start-date filter is applied, so more than one row can match.
		/// </summary>
		public void readSuscrNueva(long regId, long susId)
		{
			// Devuelve la suscripción nueva actual del suscriptor
			string strSql = "select * from websuscripcioneshistorico" +
				" where RegId = " + NumberUtil.toString(regId) +
				" and SusId = " + NumberUtil.toString(susId) +
				" and (SusProductoFechaHasta is null or SusProductoFechaHasta <= " + DateUtil.getCompleteDateRepresentation(DateUtil.MinValue) + ")";
			this.read(strSql);
		}

		/// <summary>
		/// Uses the negation of readSuscrNueva's test. A null FechaHasta makes the inner OR true,
		/// so NOT excludes that row, and the two methods together split a subscription's rows with
		/// no overlap and no gap. Closed rows come back with the latest end date first.
		/// </summary>
		public void readSuscrAnt(long regId, long susId)
		{
			// Devuelve las suscripciones anteriores del suscriptor
			string strSql = "select * from websuscripcioneshistorico" +
				" where RegId = " + NumberUtil.toString(regId) +
				" and SusId = " + NumberUtil.toString(susId) +
				" and not (SusProductoFechaHasta is null or SusProductoFechaHasta <= " + DateUtil.getCompleteDateRepresentation(DateUtil.MinValue) + ")" +
				" order by SusProductoFechaHasta desc";
			this.read(strSql);
		}

		/// <summary>
		/// Advances the reader row by row and builds a new element for each row, sharing this
		/// container's dataBaseAccess. An empty result adds nothing.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			while (reader.Read())
			{
				WebSuscripcionesHistoricoDataBase objElement = new WebSuscripcionesHistoricoDataBase(this.dataBaseAccess);
				objElement.load(reader);
				this.Add(objElement);
			}
		}

		/// <summary>
		/// Removes every row of the table, not just the rows held in this container.
		/// </summary>
		public override void truncate()
		{
			string strSql = "truncate table websuscripcioneshistorico";
			this.truncate(strSql);
		}

		/// <summary>
		/// Removes every history row of the registration, whatever its SusId.
		/// </summary>
		public void deleteByRegId(long regId)
		{
			string strSql = "delete from WEBSUSCRIPCIONESHISTORICO where RegId = " + NumberUtil.toString(regId);
			this.delete(strSql, false);
		}

		/// <summary>
		/// Removes every movement of one subscription.
		/// </summary>
		public void deleteBySuscripcion(long regId, long susId)
		{
			string strSql = "delete from WEBSUSCRIPCIONESHISTORICO where RegId = " + NumberUtil.toString(regId) +
				" and SusId = " + NumberUtil.toString(susId);
			this.delete(strSql, false);
		}
	}
}
