/*
 * Fills this container with Net03ClientesZALVOVEXDataBase elements, one per row of
 * net03clientesshm. read takes the whole table, while readByDesc adds an optional prefix search
 * over the text columns and an optional row limit.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.SistemaLicencias
{
    public class Net03ClientesZALVOVEXDataBaseContainer : GenericDataBaseContainer
    {

        public Net03ClientesZALVOVEXDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        { }

        public override void read()
        {
            string sqlString = "select * from net03clientesshm";

            read(sqlString);
        }

        public void readByDesc(string searchText, int rows)
        {
            string sqlString = "select * from net03clientesshm";            
            
            // An empty searchText skips the filter and reads every row, and a null one throws on
            // Length before any SQL is built. Each column is matched as a prefix, so 'ABC' finds
            // 'ABC12' but not 'XABC'. The terms are joined with or, so a match in any one column
            // is enough.
            if (searchText.Length > 0)
            {
                    sqlString += " where TipoBD like '" + Converter.fixString(searchText) + "%'";
                    sqlString += " or VersionBd like '" + Converter.fixString(searchText) + "%'";
                    sqlString += " or TarjetaRed like '" + Converter.fixString(searchText) + "%'";
                    sqlString += " or IPPublica like '" + Converter.fixString(searchText) + "%'";
                    sqlString += " or NombreEquipo like '" + Converter.fixString(searchText) + "%'";
                    sqlString += " or CIFIntroducido like '" + Converter.fixString(searchText) + "%'";
                    sqlString += " or VersionAnterior like '" + Converter.fixString(searchText) + "%'";
                    sqlString += " or VersionActual like '" + Converter.fixString(searchText) + "%'";
            }
            
            // Only a positive count is passed to DBFormatter.selectTopRows, after the where clause
            // is complete; 0 or less leaves the query as it is.
            if (rows > 0)
            {
                sqlString = DBFormatter.selectTopRows(sqlString, rows);
            }
            

            read(sqlString);
        }

        internal override void load(NotNullDataReader reader)
        {
            // A fresh element is built for each row so that no state carries over. Each element
            // shares this container's dataBaseAccess, so it can later write, update or delete
            // itself.
            while (reader.Read())
            {
                Net03ClientesZALVOVEXDataBase net03clientesshm = new Net03ClientesZALVOVEXDataBase(dataBaseAccess);
                net03clientesshm.load(reader);
                this.Add(net03clientesshm);
            }
        }

        public override void truncate()
        {
            string sqlString = "truncate table net03clientesshm";

            truncate(sqlString);
        }
    }
}
