/*
 * Fills this container with NumeradorDataBase elements, one per row of numerador, either from the
 * whole table or through readByDesc with its optional prefix search and row limit.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.SysConfiguration.Numerador
{
    public class NumeradorDataBaseContainer : GenericDataBaseContainer
    {

        public NumeradorDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        { }

        public override void read()
        {
            string sqlString = "select * from numerador";

            read(sqlString);
        }

        public void readByDesc(string searchText, int rows)
        {
            string sqlString = "select * from numerador";
            
            // An empty searchText skips the filter. Otherwise a row matches when Num_Empresa or
            // Num_Codigo starts with the text, so 'E1' matches 'E10' in either column. A null
            // searchText throws on Length.
            if (searchText.Length > 0)
            {
                    sqlString += " where Num_Empresa like '" + Converter.fixString(searchText) + "%'";
                    sqlString += " or Num_Codigo like '" + Converter.fixString(searchText) + "%'";
            }
            
            // Only a positive rows value reaches DBFormatter.selectTopRows, after any where
            // clause.
            if (rows > 0)
            {
                sqlString = DBFormatter.selectTopRows(sqlString, rows);
            }
            

            read(sqlString);
        }

        internal override void load(NotNullDataReader reader)
        {
            // One new element per row, each bound to this container's dataBaseAccess.
            while (reader.Read())
            {
                NumeradorDataBase numerador = new NumeradorDataBase(dataBaseAccess);
                numerador.load(reader);
                this.Add(numerador);
            }
        }

        public override void truncate()
        {
            string sqlString = "truncate table numerador";

            truncate(sqlString);
        }
    }
}
