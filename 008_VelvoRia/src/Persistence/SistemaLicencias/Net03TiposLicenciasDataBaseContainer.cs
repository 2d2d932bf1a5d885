/*
 * Fills this container with Net03TiposLicenciasDataBase elements, one per row of
 * net03tiposlicencias, either from the whole table or from readByDesc with its optional
 * description search and row limit.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.SistemaLicencias
{
    public class Net03TiposLicenciasDataBaseContainer : GenericDataBaseContainer
    {

        public Net03TiposLicenciasDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        { }

        public override void read()
        {
            string sqlString = "select * from net03tiposlicencias";

            read(sqlString);
        }

        public void readByDesc(string searchText, int rows)
        {
            string sqlString = "select * from net03tiposlicencias";
            
            // Empty text skips the filter. Otherwise DescripcionTipoLicencia must start with the
            // text, so 'Bas' matches 'Basic' but not 'A Basic'. A null searchText throws on
            // Length.
            if (searchText.Length > 0)
            {
                    sqlString += " where DescripcionTipoLicencia like '" + Converter.fixString(searchText) + "%'";
            }
            
            // Only a positive rows value is handed to DBFormatter.selectTopRows, after the where
            // clause is added.
            if (rows > 0)
            {
                sqlString = DBFormatter.selectTopRows(sqlString, rows);
            }
            

            read(sqlString);
        }

        internal override void load(NotNullDataReader reader)
        {
            // One new element per row, sharing this container's dataBaseAccess.
            while (reader.Read())
            {
                Net03TiposLicenciasDataBase net03tiposlicencias = new Net03TiposLicenciasDataBase(dataBaseAccess);
                net03tiposlicencias.load(reader);
                this.Add(net03tiposlicencias);
            }
        }

        public override void truncate()
        {
            string sqlString = "truncate table net03tiposlicencias";

            truncate(sqlString);
        }
    }
}
