/*
 * Loads bdnivelesdescompuestos rows as BDNivelesDescompuestosDataBase elements: read takes the
 * whole table, readByDesc filters by IdBaseDatos text and can cap the row count, and load wraps
 * each reader row. truncate clears every link, while deleteByBaseDatos removes only the links of
 * one base.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

/// <summary>
/// This code was generated via xml definition. Please do not modify it
/// </summary>
namespace VelvoRia.Persistence.PresupuestosObra.Precios
{
    public class BDNivelesDescompuestosDataBaseContainer : GenericDataBaseContainer
    {

        public BDNivelesDescompuestosDataBaseContainer(DataBaseAccess dataBaseAccess) :
            base(dataBaseAccess) { }

        public override void read()
        {
            string QUERY = "select * from bdnivelesdescompuestos";
            read(QUERY);
        }

        public void readByDesc(string searchText, int rows)
        {
            string QUERY = "select * from bdnivelesdescompuestos";
            // Only IdBaseDatos is searched, after upper-casing and mapping accented vowels and Ñ
            // to plain letters; empty text returns every row, and null text throws.
            if (searchText.Length > 0)
            {
                QUERY += " where translate(upper(IdBaseDatos),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // Seleccionar solo el número de filas indicado
            if (rows > 0)
            {
                QUERY = DBFormatter.selectTopRows(QUERY, rows);
            }

            read(QUERY);
        }


        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                BDNivelesDescompuestosDataBase tmp = new BDNivelesDescompuestosDataBase(dataBaseAccess);
                tmp.load(reader);
                this.Add(tmp);
            }
        }

        public override void truncate()
        {
            string QUERY = "truncate table bdnivelesdescompuestos";
            truncate(QUERY);
        }            

        /// <summary>
        /// Removes only link rows; the levels of that base stay in bdniveles until
        /// BDNivelesDataBaseContainer.deleteByBaseDatos is called.
        /// </summary>
        public void deleteByBaseDatos(string sIdBaseDatos)
        {
            string QUERY = "delete from bdnivelesdescompuestos where IdBaseDatos='" + Converter.fixString(sIdBaseDatos) + "'";
            delete(QUERY);
        }
    }
}
