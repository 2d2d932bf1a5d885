namespace VelvoRia.Persistence.Gestion
{
    using System;
    using VelvoRia.Persistence.Util;
    using VelvoRia.Persistence.Access;

    /// <summary>Data base container for a data base table</summary>
    public class Net10BasculasDataBaseContainer:GenericDataBaseContainer
    {
        /// <summary>Constructor</summary>
        /// <param name="dataBaseAccess">The data base access in charge of the database connection</param>
        public Net10BasculasDataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
        {
        }

        /// <summary>Reads all the records in the table</summary>
        public override void read()
        {
            String sqlText = "select * from net10basculas";
            read(sqlText);
        }

        /// <summary>
        /// Reads all the records by tipo
        /// </summary>
        /// <param name="tipo">bascull tipo</param>
        public void readByTipo(string tipo)
        {
            // This is an exact match on BASTIPO, without the upper-casing or accent folding used
            // by the search methods, so the type must be given exactly as stored.
            string sqlText = "SELECT * FROM NET10BASCULAS WHERE BASTIPO = '" + Converter.fixString(tipo) + "'";
            read(sqlText);
        }

        /// <summary>
        /// Reads all the records in the table filtering by description
        /// </summary>
        /// <param name="searchText">filter text</param>
        /// <param name="rows">maximum number of rows</param>
        public void readByDesc(String searchText, int rows)
        {
            String sqlText = "select * from net10basculas";
            // An empty search text lists every row, and a null one throws on Length.
            if (searchText.Length > 0)
            {
                sqlText += " where translate(upper(BasCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " or translate(upper(BasNombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

            }
            // Orders by the first column of the select list, which with select * is the first
            // column of the table.
            sqlText += " ORDER BY 1 ";
            
            // A row count of zero or less means no limit. Only a positive value wraps the query
            // through DBFormatter.selectTopRows.
            if (rows > 0)
            {
                sqlText = DBFormatter.selectTopRows(sqlText, rows);
            }

            read(sqlText);
        }

        /// <summary>
        /// Reads all the records in the table filtering by description and manage paginations
        /// </summary>
        /// <param name="searchText">filter text</param>
        /// <param name="begin">record's begin</param>
        /// <param name="end">record's end</param>
        public void readPagination(String searchText, int begin, int end)
        {
            String sqlText = "SELECT * FROM net10basculas";
            if (searchText.Length > 0)
            {
                sqlText += " WHERE (translate(upper(BasCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlText += " OR translate(upper(BasNombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))"; 
            }
            // Ordering by BasNombre keeps page boundaries stable, so the same begin and end return
            // the same rows between calls.
            sqlText += " ORDER BY BasNombre";

            // The base. prefix is required: this method has the same parameter types as the
            // inherited readPagination, so calling it without base would call itself without end.
            base.readPagination(sqlText, begin, end);
        }

        /// <summary>Load all the records</summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                Net10BasculasDataBase net10BasculasDataBase = new Net10BasculasDataBase(dataBaseAccess);
                net10BasculasDataBase.load(reader);
                this.Add(net10BasculasDataBase);
            }
        }

        /// <summary>Delete all the records of the table</summary>
        public override void truncate()
        {
            String sqlText = "truncate table net10basculas";
            truncate(sqlText);
        }
    }
}
