using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    /// <summary>
    /// Representa el asistente de base de datos de Subfamilias.
    /// </summary>
    public class Unitfam1DataBaseContainer : GenericDataBaseContainer
    {
        /// <summary>
        /// Crea una asistente de base de datos de Subfamilias.
        /// </summary>
        /// <param name="dataBaseAccess">Acceso a la base de datos con la que crear la asistente.</param>
        public Unitfam1DataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

         /// <summary>
        /// Realiza una consulta de los datos de la tabla de Subfamilias.
        /// </summary>
        public override void read()
        {
            string sSql = "select * from unitfam1";
            read(sSql);
        }

        /// <summary>
        /// Realiza una consulta de los datos de la tabla de Subfamilias buscando por un código.
        /// </summary>
        /// <param name="searchText">Cadena por la que buscar.</param>
        /// <param name="rows">Maximo numero de filas que devuelve.</param>
        public void readByDesc(string searchText, int rows)
        {
            // Plain prefix match, so case and accents must match as stored. A null searchText
            // throws on Length.
            string sSql = "select * from unitfam1";
            
            if (searchText.Length > 0)
            {
                sSql += " where FamUniCod like '" + Converter.fixString(searchText) + "%'";
                sSql += " or FamSUniCod like '" + Converter.fixString(searchText) + "%'";
                sSql += " or FamSUniDes like '" + Converter.fixString(searchText) + "%'";
            }
            if (rows > 0)
            {
                // A cap only applies when rows is positive.
                sSql = DBFormatter.selectTopRows(sSql, rows);
            }
            read(sSql);
        }

        /// <summary>
        /// Realiza una consulta de las Subfamilias.
        /// </summary>
        /// <param name="sFamCod">Código de la familia.</param>
        /// <param name="searchText">Cadena por la que buscar.</param>
        /// <param name="rows">Maximo numero de filas que devuelve.</param>
        public void readBySearchForm(String sFamCod, string searchText, int rows)
        {
            string sSql = "select * from unitfam1";

            // The family filter always applies, even with an empty searchText, so only that
            // family's subfamilies are returned.
            sSql += " where FamUniCod = '" + Converter.fixString(sFamCod) + "'";

            if (searchText.Length > 0)
            {
                // The parentheses keep the or inside the family filter. Without them, and would
                // bind first, and description matches from other families would be returned.
                sSql += " and ( translate(upper(FamSUniCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSql += " or translate(upper(FamSUniDes),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }
            if (rows > 0)
            {
                sSql = DBFormatter.selectTopRows(sSql, rows);
            }

            read(sSql);
        }

        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                // Each row becomes its own Unitfam1DataBase, appended in reader order.
                Unitfam1DataBase item = new Unitfam1DataBase(dataBaseAccess);
                item.load(reader);
                Add(item);
            }
        }

        public override void truncate()
        {
            string sSql = "truncate table unitfam1";
            truncate(sSql);
        }
    }
}
