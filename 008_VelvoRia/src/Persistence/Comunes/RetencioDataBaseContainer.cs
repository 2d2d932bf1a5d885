/*
 * Loads retencio rows into a container of RetencioDataBase elements, optionally capped in count.
 * It can load all rows or only those matching a search across all five columns, sorted by RETECOD.
 * load adds one element per reader row, built on this container's dataBaseAccess, and truncate
 * empties the table.
 */
namespace VelvoRia.Persistence.Comunes
{
    using VelvoRia.Persistence.Access;
    using System;

    public class RetencioDataBaseContainer : GenericDataBaseContainer
    {
        public RetencioDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            string qry = "select * from retencio";
            this.read(qry);
        }

        public void readByDesc(string searchText, int rows)
        {
            string qry = "select * from retencio";
            // An empty searchText adds no where clause. Otherwise a row is kept when any of the
            // five columns matches after upper and translate strip the accents.
            if (searchText.Length > 0)
            {
                qry = qry + " where translate(upper(RETECOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                qry = qry + " or translate(upper(RETEDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                qry = qry + " or translate(upper(RETECTACLI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                qry = qry + " or translate(upper(RETECTAPRO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                qry = qry + " or translate(upper(RETECPAIS),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // The order by comes after the filter and before selectTopRows, so the row limit is
            // applied to an already ordered query.
            qry = qry + " order by RETECOD ";
            // A rows value of zero or less means no limit.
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
                RetencioDataBase item = new RetencioDataBase(this.dataBaseAccess);
                item.load(reader);
                this.Add(item);
            }
        }

        public override void truncate()
        {
            string qry = "truncate table retencio";
            this.truncate(qry);
        }
    }
}
