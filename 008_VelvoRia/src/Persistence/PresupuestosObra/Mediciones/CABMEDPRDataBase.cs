/*
 * Maps one row of cabmedpr, keyed by ObrCod, TPreCod and MedFecha. It builds keyed read, exists,
 * insert, update, delete and lock statements in the same pattern as the other element classes.
 * Extra queries sort by MedFecha and keep a single row through DBFormatter.selectTopRows. They
 * return the latest row for an ObrCod, or the latest, earliest or latest-up-to-a-date row for an
 * ObrCod and TPreCod pair.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Mediciones
{
	public class CabMedPrDataBase : GenericDataBaseElement
	{
		#region Properties
		private string ObrCod;
		private string TPreCod;
		private DateTime MedFecha;
		private int MedProNumL;
		#endregion
		public CabMedPrDataBase(DataBaseAccess dataBaseAccess)
			: base(dataBaseAccess)
		{
		}

		public bool read()
		{
			string sSQL = "select * from cabmedpr where " + getWhereCondition();
			return read(sSQL);
		}

        public bool readUltima()
        {
            // Filters on ObrCod alone, so the newest row may belong to any TPreCod, and only
            // ObrCod needs setting beforehand.
            string sSQL = "select * from CABMEDPR where ObrCod = '" + Converter.fixString(ObrCod) + "' order by MedFecha desc";
            sSQL = DBFormatter.selectTopRows(sSQL, 1);
            return read(sSQL);
        }

		
		public bool exists()
		{
			string sSQL = "select * from cabmedpr where " + getWhereCondition();
			return exists(sSQL);
		}

		internal override void load(NotNullDataReader reader)
		{
			ObrCod = reader.GetString("ObrCod");
			TPreCod = reader.GetString("TPreCod");
			MedFecha = reader.GetDateTime("MedFecha");
			MedProNumL = reader.GetInt32("MedProNumL");
		}

		public override void write()
		{
			// MedFecha goes in bare, and getWhereCondition uses the same representation, so keyed
			// lookups match on that exact value.
			string sSQL = "insert into cabmedpr(ObrCod,TPreCod,MedFecha,MedProNumL) "
			+ "values ('" + Converter.fixString(ObrCod) + "','" + Converter.fixString(TPreCod) + "'," + DateUtil.getCompleteDateRepresentation(MedFecha) + "," + NumberUtil.toString(MedProNumL) + ")";
			write(sSQL);
		}

		public override void update()
		{
			// All three key columns get the values the where clause uses, so only MedProNumL
			// effectively changes.
			string sSQL = "update cabmedpr set ObrCod = '" + Converter.fixString(ObrCod) + "', TPreCod = '" + Converter.fixString(TPreCod) + "', MedFecha = " + DateUtil.getCompleteDateRepresentation(MedFecha) + ", MedProNumL = " + NumberUtil.toString(MedProNumL) + " where " + getWhereCondition();
			update(sSQL);
		}

		public override void delete()
		{
			string sSQL = "delete from cabmedpr where " + getWhereCondition();
			delete(sSQL);
		}

        #region  consultas especificas
        public void getUltimaMedicionProduccionByFecha(string sObra, string sPresupuesto,DateTime fecha)
        {
            // busca la ultima medicion de produccion de la obra dada.
            string sSQL = "select * from cabmedpr where ObrCod = '" +
                          Converter.fixString( sObra ) + "' AND TpreCod = '" + 
                          Converter.fixString(sPresupuesto) + "' AND MedFecha <= " + DateUtil.getCompleteDateRepresentation(fecha) + " order by MedFecha desc";
            // MedFecha <= fecha is inclusive. Example: with rows at days 3, 10 and 20, a fecha of
            // day 10 picks the day 10 row, and day 9 picks day 3. Unlike readUltima, this method
            // passes on no result from read.
            sSQL = DBFormatter.selectTopRows(sSQL, 1);
            read(sSQL);
        }

        public void getUltimaMedicionProduccion(string sObra, string sPresupuesto)
        {
            // busca la ultima medicion de produccion de la obra dada.
            string sSQL = "select * from cabmedpr where ObrCod = '" +
                          Converter.fixString(sObra) + "' AND TpreCod = '" +
                          Converter.fixString(sPresupuesto) + "'  order by MedFecha desc";
            // Same query without the date bound; with rows at days 3, 10 and 20 it picks day 20.
            sSQL = DBFormatter.selectTopRows(sSQL, 1);
            read(sSQL);
        }

        public void getPrimeraMedicionProduccion(string sObra, string sPresupuesto)
        {
            // busca la primera medicion de produccion de la obra dada.
            string sSQL = "select * from cabmedpr where ObrCod = '" +
                          Converter.fixString(sObra) + "' AND TpreCod = '" +
                          Converter.fixString(sPresupuesto) + "'  order by MedFecha asc";
            // Ascending order makes the one kept row the earliest MedFecha, day 3 in that example.
            sSQL = DBFormatter.selectTopRows(sSQL, 1);
            read(sSQL);
        }
#endregion

		public bool Lock()
		{
			// Locks the keyed row with for update nowait, failing at once instead of waiting if it
			// is already locked.
			string sSQL = "select * from cabmedpr where " + getWhereCondition() + " for update nowait";
			return read(sSQL);
		}

		public string getWhereCondition()
		{
			string sSqlWhereCondition = "ObrCod = '" + Converter.fixString(ObrCod) + "' and TPreCod = '" + Converter.fixString(TPreCod) + "' and MedFecha = " + DateUtil.getCompleteDateRepresentation(MedFecha);
			return sSqlWhereCondition;
		}

		public void setObrCod(string ObrCod)
		{
			this.ObrCod = ObrCod;
		}

		public void setTPreCod(string TPreCod)
		{
			this.TPreCod = TPreCod;
		}

		public void setMedFecha(DateTime MedFecha)
		{
			this.MedFecha = MedFecha;
		}

		public void setMedProNumL(int MedProNumL)
		{
			this.MedProNumL = MedProNumL;
		}


		public string getObrCod()
		{
			return ObrCod;
		}

		public string getTPreCod()
		{
			return TPreCod;
		}

		public DateTime getMedFecha()
		{
			return MedFecha;
		}

		public int getMedProNumL()
		{
			return MedProNumL;
		}
	}

}
