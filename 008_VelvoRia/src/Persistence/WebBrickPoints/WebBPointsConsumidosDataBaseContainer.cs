using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.WebBrickPoints
{
    /// <summary>
    ///  <br>
    /// Clase para manipular elementos de la tabla webbpointsconsumidos
    /// </br>
    /// </summary>
    public class WebBPointsConsumidosDataBaseContainer : GenericDataBaseContainer
    {
        /// <summary>
        /// The container holds one WebBPointsConsumidosDataBase per row read.
        /// </summary>
        public WebBPointsConsumidosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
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
            string sqlSentence = "select * from webbpointsconsumidos";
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
            // With an empty searchText no where clause is added and every row is read, limited
            // only by rows; a null searchText throws on Length.
            string sqlSentence = "select * from webbpointsconsumidos";
            if (searchText.Length > 0)
            {
                // translate and upper make the match ignore case and the accents listed, so "ñ" in
                // a value matches "N" in the search; the same mapping is applied to both sides.
                sqlSentence = sqlSentence + " where translate(upper(SERCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSentence = sqlSentence + " or translate(upper(BPSConsumoUsuario),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSentence = sqlSentence + " or translate(upper(BPSConsumoEstado),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)+ "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // rows of zero or less means no row limit.
            if (rows > 0)
            {
                sqlSentence = DBFormatter.selectTopRows(sqlSentence, rows);
            }
            read(sqlSentence);
        }
        
        /// <summary>
        /// Reads every remaining row of the reader, adding one element each.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                WebBPointsConsumidosDataBase element = new WebBPointsConsumidosDataBase(dataBaseAccess);
                element.load(reader);
                Add(element);
            }
        }
        
        /// <summary>
        ///Borra todos los elementos de la tabla.
        /// </summary>
        public override void truncate()
        {
            // Removes every row of the table.
            string sqlSentence = "truncate table webbpointsconsumidos";
            truncate(sqlSentence);
        }
    }
}
