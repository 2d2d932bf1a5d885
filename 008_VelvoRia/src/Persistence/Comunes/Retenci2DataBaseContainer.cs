/*
 * Loads sets of retenci2 rows into a container of Retenci2DataBase elements, and can empty that
 * table. Each public method builds one SQL string and passes it to the inherited read or truncate.
 * The string can be narrowed by an accent-insensitive text filter and a row limit. load walks a
 * reader and adds one element per row, and each element shares this container's dataBaseAccess.
 */
namespace VelvoRia.Persistence.Comunes
{
    using VelvoRia.Persistence.Access;
    using System;

    public class Retenci2DataBaseContainer : GenericDataBaseContainer
    {
        public Retenci2DataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            string qry = "select * from retenci2";
            this.read(qry);
        }

        public void readByDesc(string searchText, int rows)
        {
            string qry = "select * from retenci2";
            // An empty searchText leaves the query unfiltered, and a null one throws on Length.
            // Both sides of each comparison go through upper and translate. So 'peru' becomes
            // '%PERU%', a stored 'Perú' becomes 'PERU', and the two match.
            if (searchText.Length > 0)
            {
                qry = qry + " where translate(upper(RETECOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                qry = qry + " or translate(upper(RETEMODD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            if (rows > 0)
            {
                qry = VelvoRia.Persistence.Util.DBFormatter.selectTopRows(qry, rows);
            }
            this.read(qry);
        }

        public void readBySearchForm(string sReteCod, string searchText, int rows)
        {
            // The query keeps only rows that join to a Provinci entry, have a RETECOD equal to
            // sReteCod, and have a ReteFeCf that is null or equal to the literal '01/01/0001'.
            // Rows with no matching province drop out of the inner join.
            string qry = "select * from retenci2 INNER JOIN Provinci ON Retenci2.ReteProv = Provinci.RegiCod where Retenci2.RETECOD = '" + VelvoRia.Persistence.Util.Converter.fixString(sReteCod) + "' AND (Retenci2.ReteFeCf = '01/01/0001' or Retenci2.ReteFeCf is null) ";
            if (searchText.Length > 0)
            {
                // The opening parenthesis here and the closing one on the next line group the two
                // ORs. This makes the text filter an extra AND condition instead of a way around
                // the code and ReteFeCf tests.
                qry = qry + " and (translate(upper(Provinci.RegiDen),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                qry = qry + " or translate(upper(Provinci.RegiACod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }
            if (rows > 0)
            {
                qry = VelvoRia.Persistence.Util.DBFormatter.selectTopRows(qry, rows);
            }
            this.read(qry);
        }

        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                Retenci2DataBase item = new Retenci2DataBase(this.dataBaseAccess);
                item.load(reader);
                this.Add(item);
            }
        }

        public override void truncate()
        {
            string qry = "truncate table retenci2";
            this.truncate(qry);
        }
    }
}
