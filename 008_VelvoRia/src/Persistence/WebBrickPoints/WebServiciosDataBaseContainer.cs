using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.WebBrickPoints
{
    /// <summary>
    ///  <br>
    /// Clase para manipular elementos de la tabla webservicios
    /// </br>
    /// </summary>
    public class WebServiciosDataBaseContainer : GenericDataBaseContainer
    {
        /// <summary>
        /// The container holds one WebServiciosDataBase per row read.
        /// </summary>
        public WebServiciosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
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
            string sqlSentence = "select * from webservicios";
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
            // An empty searchText reads every service; a null one throws.
            string sqlSentence = "select * from webservicios";
            if (searchText.Length > 0)
            {
                // Code, description and state are matched as ignore-case, accent-folded substrings
                // joined by or.
                sqlSentence = sqlSentence + " where translate(upper(SERCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSentence = sqlSentence + " or translate(upper(SERDescripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSentence = sqlSentence + " or translate(upper(SEREstado),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // rows of zero or less means no limit.
            if (rows > 0)
            {
                sqlSentence = DBFormatter.selectTopRows(sqlSentence, rows);
            }
            read(sqlSentence);
        }
        
        /// <summary>
        /// Adds one element per remaining reader row.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                WebServiciosDataBase element = new WebServiciosDataBase(dataBaseAccess);
                element.load(reader);
                Add(element);
            }
        }
        
        /// <summary>
        ///Borra todos los elementos de la tabla.
        /// </summary>
        public override void truncate()
        {
            // Removes every service in the table.
            string sqlSentence = "truncate table webservicios";
            truncate(sqlSentence);
        }
    }
}
