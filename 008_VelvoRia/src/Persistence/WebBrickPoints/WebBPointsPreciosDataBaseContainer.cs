using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.WebBrickPoints
{
    /// <summary>
    ///  <br>
    /// Clase para manipular elementos de la tabla webbpointsprecios
    /// </br>
    /// </summary>
    public class WebBPointsPreciosDataBaseContainer : GenericDataBaseContainer
    {
        /// <summary>
        /// The container holds one WebBPointsPreciosDataBase per row read.
        /// </summary>
        public WebBPointsPreciosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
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
            string sqlSentence = "select * from webbpointsprecios";
            read(sqlSentence);
        }
        
        /// <summary>
        ///
        // <br>
        /// Lee todos elementos de la tabla para un codigo de BPoint.
        /// </br>
        /// </summary>
        public void readByBPoint(string codigo)
        {
            // Reads every price of one pack, across all currencies and start dates.
            string sqlSentence = "select * from webbpointsprecios where BPSCodigo = '" + Converter.fixString(codigo) + "'";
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
            string sqlSentence = "select * from webbpointsprecios";
            if (searchText.Length > 0)
            {
                // Only code and currency are searched; dates and price are not.
                sqlSentence = sqlSentence + " where translate(upper(BPSCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSentence = sqlSentence + " or translate(upper(BPSMoneda),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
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
                WebBPointsPreciosDataBase element = new WebBPointsPreciosDataBase(dataBaseAccess);
                element.load(reader);
                Add(element);
            }
        }
        
        /// <summary>
        ///Borra todos los elementos de la tabla.
        /// </summary>
        public override void truncate()
        {
            // Removes every price of every pack.
            string sqlSentence = "truncate table webbpointsprecios";
            truncate(sqlSentence);
        }
        
        /// <summary>
        ///Borra los elementos de la tabla para un codigo de BPoint.
        /// </summary>
        public void deleteByBPoint(string codigo)
        {
            // Removes all prices of one pack in a single statement, whatever the currency or date.
            string sqlSentence = "delete from webbpointsprecios where BPSCodigo = '" + Converter.fixString(codigo) + "'";
            delete(sqlSentence);
        }
    }
}
