/*
 * Loads collections of webbpointscomprados rows, each row becoming a WebBPointsCompradosDataBase
 * added to this container. Most readers build a select and pass it to the base read, whose rows
 * reach load, which creates one element per row and lets it copy every column. readByRegIdGrouped
 * instead runs its own aggregate query and fills only the grouped fields, and truncate empties the
 * whole table.
 */
namespace VelvoRia.Persistence.WebBrickPoints
{
	using System;
	using VelvoRia.Persistence.Util;
	using VelvoRia.Persistence.Access;
	using NumberUtil = VelvoRia.Utils.NumberUtil;

	/// <summary>
	/// Contenedor de persistentes de la tabla WebBPointsComprados
	/// </summary>
	public class WebBPointsCompradosDataBaseContainer : GenericDataBaseContainer
	{
		public WebBPointsCompradosDataBaseContainer(DataBaseAccess dataBaseAccess)
		: base(dataBaseAccess){}

		public override void read()
		{
			// No filter and no order: every row of the table is loaded.
			string select = "select * from webbpointscomprados";
			read(select);
		}
				
		public void readByRegId(long regId)
		{
			// Filters on RegId alone, so purchases of every SusId under that RegId are loaded.
			string select = "select * from webbpointscomprados where RegId = " + NumberUtil.toString(regId) + "";

			read(select);
		}

		internal void readByRegIdGrouped(long regId)
		{
			NotNullDataReader reader = null;
			
			try
			{
				// Rows sharing RegId, SusId, transaction, payment date and currency, and invoice
				// series, number, date and company collapse into one result row with their
				// BPSCompraPagoImporte summed; two purchases of 10.00 and 5.50 in the same
				// transaction and invoice give one element with 15.50.
				string select = "select RegId, SusId, BPSCompraPagoTransaccionId, BPSCompraFacturaSerie, BPSCompraFacturaNumero, BPSCompraFacturaFecha, BPSCompraFacturaEmpresa, BPSCompraPagoMoneda, BPSCompraPagoFecha, sum(BPSCompraPagoImporte) as BPSCompraPagoImporteTotal from webbpointscomprados where RegId = " + NumberUtil.toString(regId) + " group by RegId, SusId, BPSCompraPagoTransaccionId, BPSCompraFacturaSerie, BPSCompraFacturaNumero, BPSCompraFacturaFecha, BPSCompraFacturaEmpresa, BPSCompraPagoMoneda, BPSCompraPagoFecha";
				
				reader = dataBaseAccess.executeQuery(select);
				while (reader.Read())
				{
					// Only the grouped columns and the total are set; BPSCompraId, BPSCodigo and
					// the other unselected fields keep their C# defaults, so these elements do not
					// carry the row key used by read, update or delete.
					WebBPointsCompradosDataBase wbPointsCompradosDataBase = new WebBPointsCompradosDataBase(dataBaseAccess);
					wbPointsCompradosDataBase.setRegId(reader.GetInt64("RegId"));
					wbPointsCompradosDataBase.setSusId(reader.GetInt64("SusId"));
					wbPointsCompradosDataBase.setBPSCompraPagoTransaccionId(reader.GetString("BPSCompraPagoTransaccionId"));
					wbPointsCompradosDataBase.setBPSCompraPagoFecha(reader.GetDateTime("BPSCompraPagoFecha"));
					wbPointsCompradosDataBase.setBPSCompraPagoImporte(reader.GetDecimal("BPSCompraPagoImporteTotal"));
					wbPointsCompradosDataBase.setBPSCompraPagoMoneda(reader.GetString("BPSCompraPagoMoneda"));
					wbPointsCompradosDataBase.setBPSCompraFacturaEmpresa(reader.GetString("BPSCompraFacturaEmpresa"));
					wbPointsCompradosDataBase.setBPSCompraFacturaSerie(reader.GetString("BPSCompraFacturaSerie"));
					wbPointsCompradosDataBase.setBPSCompraFacturaNumero(reader.GetInt64("BPSCompraFacturaNumero"));
					wbPointsCompradosDataBase.setBPSCompraFacturaFecha(reader.GetDateTime("BPSCompraFacturaFecha"));
					
					Add(wbPointsCompradosDataBase);
				}
			}
				catch (Exception e)
			{
				throw new PersistenceException("Error in class " + GetType().Name + "<readBySuscripcion> : " + e.Message, e);
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}		
		}		
		
		public void readByDesc(string searchText, int rows)
		{
			string sql = "select * from webbpointscomprados";
			
			// searchText must not be null, since its Length is read; an empty string skips the
			// filter and loads every row.
			if (searchText.Length > 0)
			{ 
				// Both sides are upper-cased and Á, É, Í, Ó, Ú, Ü and Ñ mapped to A, E, I, O, U, U
				// and N, so a search for jose matches José; the text is wrapped in % and matched
				// anywhere within any of the 13 text columns joined by or.
				sql += " where translate(upper(BPSCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(BPSCompraUsuario),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(BPSCompraMoneda),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(BPSCompraIdCupon),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(BPSCompraPagoMedio),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(BPSCompraPagoTransaccionId),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(BPSCompraPagoTransaccionTipo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(BPSCompraPagoEstado),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(BPSCompraPagoMoneda),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(BPSCompraPagoPagadorId),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(BPSCompraPagoPagadorEstado),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(BPSCompraFacturaEmpresa),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(BPSCompraFacturaSerie),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			
			// A positive rows limits the result through DBFormatter.selectTopRows; zero or a
			// negative value loads every match.
			if (rows > 0)
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}
			
			read(sql);
		}

		internal override void load(NotNullDataReader reader)
		{
			// Each Read advances one row, and the new element copies that row before the loop
			// moves on.
			while (reader.Read())
			{
				WebBPointsCompradosDataBase wbPointsCompradosDataBase = new WebBPointsCompradosDataBase(dataBaseAccess);
				wbPointsCompradosDataBase.load(reader);
				Add(wbPointsCompradosDataBase);
			}
		}
		
		public override void truncate()
		{
			// Removes every row of the table, not only those held in this container.
			string sql = "truncate table webbpointscomprados";
			truncate(sql);
		}
	}
}
