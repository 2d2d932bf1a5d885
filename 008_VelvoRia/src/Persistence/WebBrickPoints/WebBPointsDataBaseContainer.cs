using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.WebBrickPoints
{
    /// <summary>
    ///  <br>
    /// Clase para manipular elementos de la tabla webbpoints
    /// </br>
    /// </summary>
    public class WebBPointsDataBaseContainer : GenericDataBaseContainer
    {
        public WebBPointsDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }
        
        /// <summary>
        ///
        // <br>
        /// Lee todos elementos de la tabla.
        /// </br>
        /// </summary>
        public override void read()
        {
            string sqlSentence = "select * from webbpoints";
            read(sqlSentence);
        }
        
        /// <summary>
        ///
        // <br>
        /// Lee todos los elementos de la tabla para un criterio dado.
        /// </br>
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            // An empty searchText reads all rows; a null one throws.
            string sqlSentence = "select * from webbpoints";
            if (searchText.Length > 0)
            {
                // Code, description and state are searched with ignore-case, accent-folded
                // substring matches joined by or.
                sqlSentence = sqlSentence + " where translate(upper(BPSCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSentence = sqlSentence + " or translate(upper(BPSDescripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSentence = sqlSentence + " or translate(upper(BPSEstado),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // A positive rows is passed to DBFormatter.selectTopRows to limit the result; zero or
            // negative reads all matches.
            if (rows > 0)
            {
                sqlSentence = DBFormatter.selectTopRows(sqlSentence, rows);
            }
            read(sqlSentence);
        }
        
        /// <summary>
        /// Builds one WebBPointsDataBase per remaining row.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                WebBPointsDataBase element = new WebBPointsDataBase(dataBaseAccess);
                element.load(reader);
                Add(element);
            }
        }
        
        /// <summary>
        ///Borra todos los elementos de la tabla.
        /// </summary>
        public override void truncate()
        {
            // Removes every pack in the table.
            string sqlSentence = "truncate table webbpoints";
            truncate(sqlSentence);
        }
    }
}
