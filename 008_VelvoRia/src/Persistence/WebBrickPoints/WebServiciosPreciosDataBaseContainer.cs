using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.WebBrickPoints
{
    /// <summary>
    ///  <br>
    /// Clase para manipular elementos de la tabla webserviciosprecios
    /// </br>
    /// </summary>
    public class WebServiciosPreciosDataBaseContainer : GenericDataBaseContainer
    {
        /// <summary>
        /// The container holds one WebServiciosPreciosDataBase per row read.
        /// </summary>
        public WebServiciosPreciosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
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
            string sqlSentence = "select * from webserviciosprecios";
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
            string sqlSentence = "select * from webserviciosprecios";
            if (searchText.Length > 0)
            {
                // Only the service code is searched; dates and points are not.
                sqlSentence = sqlSentence + " where translate(upper(SERCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // rows of zero or less reads every match.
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
                WebServiciosPreciosDataBase element = new WebServiciosPreciosDataBase(dataBaseAccess);
                element.load(reader);
                Add(element);
            }
        }
        
        /// <summary>
        ///Borra todos los elementos de la tabla.
        /// </summary>
        public override void truncate()
        {
            // Removes every service cost in the table.
            string sqlSentence = "truncate table webserviciosprecios";
            truncate(sqlSentence);
        }
    }
}
