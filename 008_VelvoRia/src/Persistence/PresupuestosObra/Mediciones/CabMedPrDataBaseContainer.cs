/*
 * Loads sets of cabmedpr rows into this container by building SELECT text for different filters
 * and orders and passing it to the inherited read, readPagination or readInt helpers. load is the
 * override that walks a reader and adds one CabMedPrDataBase per row, each sharing this
 * container's dataBaseAccess. Most lookups filter on ObrCod and TPreCod and sort by MedFecha,
 * newest first. readMedicionesByObra filters on ObrCod alone and sorts oldest first, and truncate
 * empties the whole table with no filter.
 */
namespace VelvoRia.Persistence.PresupuestosObra.Mediciones
{
    using VelvoRia.Persistence.Access;
    using VelvoRia.Persistence.Util;

    public class CabMedPrDataBaseContainer : GenericDataBaseContainer
    {
        public CabMedPrDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            string sql = "select * from cabmedpr";
            read(sql);
        }

        public void readByDesc(string searchText, int rows)
        {
            string sql = "select * from cabmedpr";
            // An empty searchText adds no WHERE and no ORDER BY. Otherwise ObrCod or TPreCod must
            // contain the text, compared after upper-casing and mapping accented capitals to plain
            // ones, so a search for peña matches PENA.
            if (searchText.Length > 0)
            {
                sql = sql
                    + " where translate(upper(ObrCod),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " like translate(upper('%"+ Converter.fixString(searchText)  +"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql
                    + " or translate(upper(TPreCod),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " ORDER by CabMedPr.MedFecha desc";
            }
            // A rows value of zero or less skips DBFormatter.selectTopRows and reads every
            // matching row.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        public int countMedicionesByObraPresupuesto(string obrcod, string tprecod)
        {
            string sql = "select count(*) CANTIDAD from CABMEDPR where ";
            sql = sql + "OBRCOD = '" + Converter.fixString(obrcod) + "' ";
            sql = sql + "and TPRECOD = '" + Converter.fixString(tprecod) + "'";
            return readInt(sql, "CANTIDAD", false);
        }

        public void readMedicionesByObraPresupuestoPagination(string sObrCod, string sTPreCod, int begin, int end)
        {
            string sentenciaSql = "select *  from cabmedpr";
            sentenciaSql = sentenciaSql + " where ObrCod  = '" + Converter.fixString(sObrCod) + "'";
            sentenciaSql = sentenciaSql + " and  TPreCod = '" + Converter.fixString(sTPreCod) + "'";
            sentenciaSql += " order by  MedFecha desc ";
            // readPagination receives the ordered query, so begin and end count positions in
            // newest-first MedFecha order.
            readPagination(sentenciaSql, begin, end);
        }

        public void readCabMedPrByCodigo(string obra, string tipoObra)
        {
            string sentenciaSql = "select *  from cabmedpr";
            sentenciaSql = sentenciaSql + " where ObrCod  = '" + Converter.fixString(obra) + "'";
            sentenciaSql = sentenciaSql + " and  TPreCod = '" + Converter.fixString(tipoObra) + "'";
            sentenciaSql += " order by  MedFecha desc ";
            read(sentenciaSql);
        }

        public void getFechaUltimaMedicion(string sObra, string sPresupuesto)
        {
            string sentenciaSql = "select * from cabmedpr " 
                                  + "where ObrCod = '" + Converter.fixString(sObra) + "' " 
                                  + "AND TpreCod = '" + Converter.fixString(sPresupuesto) + "' "
                                  + "order by cabmedpr.MedFecha desc";

            // The query is sorted newest first and then passed with 1 to
            // DBFormatter.selectTopRows, so its first row is the one with the latest MedFecha. The
            // method returns nothing, so the caller reads the result from the container.
            sentenciaSql = DBFormatter.selectTopRows(sentenciaSql, 1);
            read(sentenciaSql);
        }

        public void readByObra(string sObra, string sPresupuesto)
        {
            string sentenciaSql = "select * from cabmedpr " 
            					  + "where ObrCod = '" + Converter.fixString(sObra) + "' " 
                                  + "AND TpreCod = '" + Converter.fixString(sPresupuesto) + "' "
                                  + "ORDER by CabMedPr.MedFecha desc";
            read(sentenciaSql);
        }

        public void readMedicionesByObra(string sObra)
        {
            // Unlike the other lookups, this one matches every TPreCod of the ObrCod and sorts by
            // MedFecha ascending.
            string sSQL = "SELECT * FROM CABMEDPR WHERE OBRCOD = '" + Converter.fixString(sObra) + "' ORDER BY MEDFECHA";
        
            read(sSQL);
        }
        
        internal override void load(NotNullDataReader reader)
        {
            // Each element gets the same dataBaseAccess as the container, and rows are added in
            // reader order, so the SQL ORDER BY decides the container's order.
            while (reader.Read())
            {
                CabMedPrDataBase cabMedPr = new CabMedPrDataBase(dataBaseAccess);
                cabMedPr.load(reader);
                Add(cabMedPr);
            }
        }

        public override void truncate()
        {
            string sql = "truncate table cabmedpr";
            truncate(sql);
        }

    }
}
