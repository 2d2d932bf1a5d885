/*
 * Loads sisidioma rows into a container of SisIdiomaGenDataBase elements. It can load all rows,
 * the active ones, rows matching a text filter with an optional row cap, or one page of filtered
 * rows. It can also count filtered rows. The same seven-column, accent-insensitive filter is
 * written out in readByDesc, countByFilter and readByFilterAndPagination. A count matches the
 * pages it sizes only while those copies stay identical. load adds one element per reader row, and
 * each element shares this container's dataBaseAccess.
 */
namespace VelvoRia.Persistence.Comunes
{
    using VelvoRia.Persistence.Access;
    using System;
    

    public class SisIdiomaGenDataBaseContainer : GenericDataBaseContainer
    {
        // Methods
        public SisIdiomaGenDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            string qry = "select * from sisidioma";
            this.read(qry);
        }

        public void readByDesc(string searchText, int rows)
        {
            string qry = "select * from sisidioma";
            // An empty searchText skips the where clause, and a null one throws on Length.
            // Otherwise a row is kept if any of the seven columns contains the text once upper and
            // translate map Á É Í Ó Ú Ü Ñ to A E I O U U N.
            if (searchText.Length > 0)
            {
                // For example, searchText 'espanol' becomes '%ESPANOL%', and a stored SI_Nombre of
                // 'Español' becomes 'ESPANOL', so the row matches.
                qry = qry + " where translate(upper(SI_Idioma),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                qry = qry + " or translate(upper(SI_Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                qry = qry + " or translate(upper(SI_Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                qry = qry + " or translate(upper(SI_FormatoFecha),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                qry = qry + " or translate(upper(SI_PuntoDecimal),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                qry = qry + " or translate(upper(SI_PuntoMillar),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                qry = qry + " or translate(upper(SI_IdiomaActivo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // A rows value of zero or less returns every matching row. A positive value hands the
            // query to DBFormatter.selectTopRows.
            if (rows > 0)
            {
                qry = VelvoRia.Persistence.Util.DBFormatter.selectTopRows(qry, rows);
            }
            this.read(qry);
        }

        public int countByFilter(string searchText)
        {
            // The count is aliased cantidad because readInt looks the value up under that column
            // name.
            string qry = "select count(*) as cantidad from sisidioma";
            if (searchText.Length > 0)
            {
                qry = qry + " where translate(upper(SI_Idioma),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                qry = qry + " or translate(upper(SI_Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                qry = qry + " or translate(upper(SI_Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                qry = qry + " or translate(upper(SI_FormatoFecha),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                qry = qry + " or translate(upper(SI_PuntoDecimal),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                qry = qry + " or translate(upper(SI_PuntoMillar),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                qry = qry + " or translate(upper(SI_IdiomaActivo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // With an empty searchText, the count covers the whole table.
            return this.readInt(qry, "cantidad");
        }

        public void readByFilterAndPagination(string searchText, int begin, int end)
        {
            string qry = "select * from sisidioma";
            if (searchText.Length > 0)
            {
                qry = qry + " where translate(upper(SI_Idioma),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                qry = qry + " or translate(upper(SI_Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                qry = qry + " or translate(upper(SI_Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                qry = qry + " or translate(upper(SI_FormatoFecha),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                qry = qry + " or translate(upper(SI_PuntoDecimal),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                qry = qry + " or translate(upper(SI_PuntoMillar),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                qry = qry + " or translate(upper(SI_IdiomaActivo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // begin and end go to readPagination unchanged, along with the filtered query, which
            // has no order by clause.
            this.readPagination(qry, begin, end);
        }

        public void readIdiomasActivos()
        {
            // Only rows whose SI_IdiomaActivo is exactly 'S' are loaded. Any other value,
            // including null, is left out.
            string qry = "select * from sisidioma where SI_IdiomaActivo='S'";
            this.read(qry);
        }


        internal override void load(NotNullDataReader reader)
        {
            // Each call to Read moves to the next row, and a new element copies it. The container
            // ends with one element per row, in reader order.
            while (reader.Read())
            {
                SisIdiomaGenDataBase item = new SisIdiomaGenDataBase(this.dataBaseAccess);
                item.load(reader);
                this.Add(item);
            }
        }

        public override void truncate()
        {
            // truncate table removes every row of sisidioma, not just the elements held here.
            string qry = "truncate table sisidioma";
            this.truncate(qry);
        }
    }
}
