/*
 * Loads, searches and empties the webregistrousuarios table as a collection of
 * WebRegistroUsuariosDataBase elements. The SQL it builds is run by the inherited read, which then
 * calls load to add one element per row.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.WebVentas
{
    public class WebRegistroUsuariosDataBaseContainer : GenericDataBaseContainer
    {
        public WebRegistroUsuariosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            string sql = "select * from webregistrousuarios";
            read(sql);
        }

        /// <summary>
        /// Searches only UsrEMail, upper-cased with accented vowels and Ñ folded to plain letters
        /// on both sides. searchText must not be null, an empty one returns all rows, and rows of
        /// zero or less sets no limit.
        /// </summary>
        public void readByDesc(string searchText,int rows)
        {
            string sql = "select * from webregistrousuarios";
            if (searchText.Length > 0)
            {
                sql += " where translate(upper(UsrEMail),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                WebRegistroUsuariosDataBase element = new WebRegistroUsuariosDataBase(dataBaseAccess);
                element.load(reader);
                Add(element);
            }
        }

        public override void truncate()
        {
            string sql = "truncate table webregistrousuarios";
            truncate(sql);
        }
    }
}
