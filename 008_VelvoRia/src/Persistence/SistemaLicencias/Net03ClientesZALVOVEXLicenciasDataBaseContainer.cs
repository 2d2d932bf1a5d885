/*
 * Fills this container with Net03ClientesZALVOVEXLicenciasDataBase elements, one per row of
 * net03clientesshmlicencias. Rows come from the whole table, from a read capped through
 * DBFormatter.selectTopRows, or from every row of a single CodCli.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.SistemaLicencias
{
    public class Net03ClientesZALVOVEXLicenciasDataBaseContainer : GenericDataBaseContainer
    {

        public Net03ClientesZALVOVEXLicenciasDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        { }

        public override void read()
        {
            string sqlString = "select * from net03clientesshmlicencias";

            read(sqlString);
        }

        public void readByDesc(string searchText, int rows)
        {
            string sqlString = "select * from net03clientesshmlicencias";

            // Only a positive rows value reaches DBFormatter.selectTopRows; otherwise the plain
            // select over the whole table is read.
            if (rows > 0)
            {
                sqlString = DBFormatter.selectTopRows(sqlString, rows);
            }
            read(sqlString);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Each reader row gets its own new element, bound to this container's dataBaseAccess.
            while (reader.Read())
            {
                Net03ClientesZALVOVEXLicenciasDataBase net03clientesshmlicencias = new Net03ClientesZALVOVEXLicenciasDataBase(dataBaseAccess);
                net03clientesshmlicencias.load(reader);
                this.Add(net03clientesshmlicencias);
            }
        }

        public override void truncate()
        {
            string sqlString = "truncate table net03clientesshmlicencias";

            truncate(sqlString);
        }

        public void readByCodCli(int codCli)
        {
            // Filters on CodCli only, so every CodigoTipoLicencia row of that client is returned;
            // none are added when the client has no rows.
            string sqlString = "select * from net03clientesshmlicencias where CodCli = " + NumberUtil.toString(codCli);

            read(sqlString);
        }
    }
}
