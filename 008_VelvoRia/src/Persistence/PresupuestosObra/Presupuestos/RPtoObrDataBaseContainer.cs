/*
 * Reads rows of the rptoobr table into this container, either every row, the rows matching one
 * full set of codes, or the rows where any of seven code columns contains a search text. Each read
 * method builds a SQL string and passes it to the inherited read. The load override turns each
 * reader row into an RPtoObrDataBase item. truncate empties the table.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    /// <summary>
    /// Representa el asistente de base de datos de recorrido de una obra.
    /// </summary>
    public class RPtoObrDataBaseContainer : GenericDataBaseContainer
    {
        /// <summary>
        /// Crea un asistente de base de datos de recorrido de una obra.
        /// </summary>
        public RPtoObrDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        public override void read()
        {
            string sSql = "select * from rptoobr";
            read(sSql);
        }


        public void readUnidadesObra(string codObra, string tPreCodVta, string codCapVta, string codDesVta, int codConVta)
        {
            // Text values go through Converter.fixString before being quoted. codConVta is also
            // quoted, so it is compared as a text literal; for example, 3 gives RVCCON = '3'.
            string sSql = "select * from rptoobr where ROCOD = '" + Converter.fixString(codObra) + "' and RVPCOD = '" + Converter.fixString(tPreCodVta) + "' and RVCCOD = '" + Converter.fixString(codCapVta) + "' and RVDCOD = '" + Converter.fixString(codDesVta) + "' and RVCCON = '" + NumberUtil.toString(codConVta) + "'";
            read(sSql);
        }


        public void readByDesc(string searchText, int rows)
        {
            string sSql = "select * from rptoobr";
                   
            // An empty searchText adds no where clause, so every row is read. A null searchText
            // throws when Length is read.
            if (searchText.Length > 0)
            {
                // Both sides are upper-cased and accented vowels and Ñ are mapped to plain
                // letters, so 'peña' matches 'PENA'. The surrounding % makes it a contains match,
                // and a row matches if any column matches.
                sSql += " where translate(upper(ROCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSql += " or translate(upper(RCPCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSql += " or translate(upper(RCCCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSql += " or translate(upper(RCDCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSql += " or translate(upper(RVPCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSql += " or translate(upper(RVCCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSql += " or translate(upper(RVDCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";              
            }
            // A rows value of zero or less applies no limit.
            if (rows > 0)
            {
                sSql = DBFormatter.selectTopRows(sSql, rows);
            }
      
            read(sSql);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Each row becomes a new item that shares this container's dataBaseAccess.
            while (reader.Read())
            {
                RPtoObrDataBase item = new RPtoObrDataBase(dataBaseAccess);
                item.load(reader);
                Add(item);
            }
        }

        public override void truncate()
        {
            // This removes every row in rptoobr, not only the rows loaded here.
            string sSql = "truncate table rptoobr";
            truncate(sSql);
        }
    }
}
