/*
 * Maps one Net03ArticulosDelegacion row, which pairs an article of a company with a client and a
 * delegation and carries PRECIO and DESCUENTO. The key has four parts: EMIBCOD, ARTCOD, CLTCOD and
 * CLTDICOD. getWhereCondition builds that key for read, exists, update, delete and Lock. Text
 * values are quoted after Converter.fixString, and CLTCOD, PRECIO and DESCUENTO are emitted as
 * bare numbers.
 */
using System;

using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;
namespace VelvoRia.Persistence.ImputacionCostos.Ficheros
{
	public class Net03ArticulosDelegacionDataBase : GenericDataBaseElement
	{
		private string EMIBCOD; 
		private string ARTCOD; 
		private int CLTCOD; 
		private string CLTDICOD; 
		/// <summary>
		/// PRECIO and DESCUENTO are the only non-key fields, so they are the only values update can
		/// change without moving the row to a different key.
		/// </summary>
		private decimal PRECIO; 
		private decimal DESCUENTO;

		public Net03ArticulosDelegacionDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public bool read()
		{
			string sql = "select * from net03articulosdelegacion where " + getWhereCondition();
			return read(sql);
		}

		public bool exists()
		{
			string sql = "select * from net03articulosdelegacion where " + getWhereCondition();
			return exists(sql);
		}

		internal override void load(NotNullDataReader reader)
		{
			EMIBCOD = reader.GetString("EMIBCOD");
			ARTCOD = reader.GetString("ARTCOD");
			CLTCOD = reader.GetInt32("CLTCOD");
			CLTDICOD = reader.GetString("CLTDICOD");
			PRECIO = reader.GetDecimal("PRECIO");
			DESCUENTO = reader.GetDecimal("DESCUENTO");
		}

		public override void write()
		{
			// The column list and the values list must stay in the same order, with CLTCOD, PRECIO
			// and DESCUENTO unquoted.
			string sql = "insert into net03articulosdelegacion(" + 
																			"EMIBCOD" + 
																			",ARTCOD" + 
																			",CLTCOD" + 
																			",CLTDICOD" + 
																			",PRECIO" + 
																			",DESCUENTO" + 
 ") values ('" + 
"" + Converter.fixString(EMIBCOD) + "'," + 
"'" + Converter.fixString(ARTCOD) + "'," + 
"" + NumberUtil.toString(CLTCOD) + "," + 
"'" + Converter.fixString(CLTDICOD) + "'," + 
"" + NumberUtil.toString(PRECIO) + "," + 
"" + NumberUtil.toString(DESCUENTO) + "" + 
")";
			write(sql);
		}
		
		public override void update()
		{
			// The where clause uses the current field values, so setting any of the four key
			// fields before update makes it target a different row.
			string sql = "update net03articulosdelegacion set " + 
					"EMIBCOD = '" + Converter.fixString(EMIBCOD) + "'" + 
					", ARTCOD = '" + Converter.fixString(ARTCOD) + "'" + 
					", CLTCOD = " + NumberUtil.toString(CLTCOD) + "" + 
					", CLTDICOD = '" + Converter.fixString(CLTDICOD) + "'" + 
					", PRECIO = " + NumberUtil.toString(PRECIO) + "" + 
					", DESCUENTO = " + NumberUtil.toString(DESCUENTO) + "" + 
				" where " + getWhereCondition();
			update(sql);
		}
		
		public override void delete()
		{
			string sql = "delete from net03articulosdelegacion where " + getWhereCondition();
			delete(sql);
		}

		/// <summary>
		/// Locks the keyed row with FOR UPDATE NOWAIT, so the call fails instead of blocking when
		/// another session already holds it.
		/// </summary>
		public bool Lock()
		{
			string sql = "select * from net03articulosdelegacion where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}

		/// <summary>
		/// CLTCOD is the only numeric key part and is written without quotes. For example, client
		/// 12 gives CLTCOD = 12 within the and-joined condition.
		/// </summary>
		public string getWhereCondition()
		{
			string sqlWhere = "EMIBCOD = '" + Converter.fixString(EMIBCOD) + "' and "; 
			sqlWhere += "ARTCOD = '" + Converter.fixString(ARTCOD) + "' and "; 
			sqlWhere += "CLTCOD = " + NumberUtil.toString(CLTCOD) + " and "; 
			sqlWhere += "CLTDICOD = '" + Converter.fixString(CLTDICOD) + "'"; 
			return sqlWhere;
		}

		public void setEMIBCOD(string EMIBCOD)
		{
			this.EMIBCOD = EMIBCOD;
		}

		public void setARTCOD(string ARTCOD)
		{
			this.ARTCOD = ARTCOD;
		}

		public void setCLTCOD(int CLTCOD)
		{
			this.CLTCOD = CLTCOD;
		}

		public void setCLTDICOD(string CLTDICOD)
		{
			this.CLTDICOD = CLTDICOD;
		}

		public void setPRECIO(decimal PRECIO)
		{
			this.PRECIO = PRECIO;
		}

		public void setDESCUENTO(decimal DESCUENTO)
		{
			this.DESCUENTO = DESCUENTO;
		}

		public string getEMIBCOD() {
			return EMIBCOD;
		}

		public string getARTCOD() {
			return ARTCOD;
		}

		public int getCLTCOD() {
			return CLTCOD;
		}

		public string getCLTDICOD() {
			return CLTDICOD;
		}

		public decimal getPRECIO() {
			return PRECIO;
		}

		public decimal getDESCUENTO() {
			return DESCUENTO;
		}
	}
}
