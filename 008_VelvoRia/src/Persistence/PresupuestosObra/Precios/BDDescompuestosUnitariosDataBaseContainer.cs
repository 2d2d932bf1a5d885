/*
 * Loads many bddescompuestosunitarios rows at once: each read variant builds a select and hands it
 * to the inherited read, and load turns every reader row into a BDDescompuestosUnitariosDataBase
 * added to the container. truncate clears the whole table, while deleteByBaseDatos removes only
 * the rows of one IdBaseDatos.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

/// <summary>
/// This code was generated via xml definition. Please do not modify it
/// </summary>
namespace VelvoRia.Persistence.PresupuestosObra.Precios
{
    public class BDDescompuestosUnitariosDataBaseContainer : GenericDataBaseContainer
    {

        public BDDescompuestosUnitariosDataBaseContainer(DataBaseAccess dataBaseAccess) :
            base(dataBaseAccess) { }

        public override void read()
        {
            string QUERY = "select * from bddescompuestosunitarios";
            read(QUERY);
        }

        public void readByDesc(string searchText, int rows)
        {
            string QUERY = "select * from bddescompuestosunitarios";
            // searchText must not be null, and an empty string skips the filter. A non-empty one
            // matches IdBaseDatos ignoring case and accents, so 'cañ' becomes CAN and matches a
            // stored CAÑO, which is compared as CANO.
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
            // Each row gets a new element that shares this container's dataBaseAccess.
            while (reader.Read())
            {
                BDDescompuestosUnitariosDataBase tmp = new BDDescompuestosUnitariosDataBase(dataBaseAccess);
                tmp.load(reader);
                this.Add(tmp);
            }
        }

        public override void truncate()
        {
            string QUERY = "truncate table bddescompuestosunitarios";
            truncate(QUERY);
        }            

        public void deleteByBaseDatos(string sIdBaseDatos)
        {
            string QUERY = "delete from bddescompuestosunitarios where IdBaseDatos='" + Converter.fixString(sIdBaseDatos) + "'";
            delete(QUERY);
        }
    }
}
