/*
 * Loads lists of bdmaestro rows. readByDesc and readByDescPagination share one filter over
 * IdBaseDatos and Descripcion and sort by IdBaseDatos, and countByDesc applies the same filter to
 * report how many rows match. load turns each reader row into a BDMaestroDataBase added to the
 * container, and truncate empties the whole table.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

/// <summary>
/// This code was generated via xml definition. Please do not modify it
/// </summary>
namespace VelvoRia.Persistence.PresupuestosObra.Precios
{
    public class BDMaestroDataBaseContainer : GenericDataBaseContainer
    {

        public BDMaestroDataBaseContainer(DataBaseAccess dataBaseAccess) :
            base(dataBaseAccess) { }

        public override void read()
        {
            string QUERY = "select * from bdmaestro";
            read(QUERY);
        }

        public void readByDesc(string searchText, int rows)
        {
            string QUERY = "select * from bdmaestro";
            // A non-empty searchText matches either IdBaseDatos or Descripcion after upper-casing
            // and replacing Á, É, Í, Ó, Ú, Ü and Ñ with plain letters, so 'cimentación' finds
            // CIMENTACION. An empty one lists every row, and a null one throws.
            if (searchText.Length > 0)
            {
                QUERY += " where translate(upper(IdBaseDatos),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                QUERY += " or translate(upper(Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // Appended before selectTopRows, so the order by is already part of the text that
            // method receives.
            QUERY += " order by IdBaseDatos ";
            // Seleccionar solo el número de filas indicado
            if (rows > 0)
            {
                QUERY = DBFormatter.selectTopRows(QUERY, rows);
            }

            read(QUERY);
        }
        public int countByDesc(string searchText)
        {
            string QUERY = "select count(*) as cantidad from bdmaestro";
            // This filter must match the one in readByDesc and readByDescPagination, or the total
            // will not match the rows those methods return.
            if (searchText.Length > 0)
            {
                QUERY += " where translate(upper(IdBaseDatos),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                QUERY += " or translate(upper(Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            return readInt(QUERY, "cantidad");
        }        
        public void readByDescPagination(string searchText, int begin, int end)
        {
            string QUERY = "select * from bdmaestro";
            if (searchText.Length > 0)
            {
                QUERY += " where translate(upper(IdBaseDatos),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                QUERY += " or translate(upper(Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            QUERY += " order by IdBaseDatos ";
            // Paging happens only when end exceeds begin; begin 0 with end 0, or any end not above
            // begin, reads every matching row instead.
            if (end > begin)
            {
                readPagination(QUERY, begin, end);
            }
            else 
            {
                read(QUERY);
            }
        }
        


        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                BDMaestroDataBase tmp = new BDMaestroDataBase(dataBaseAccess);
                tmp.load(reader);
                this.Add(tmp);
            }
        }

        public override void truncate()
        {
            string QUERY = "truncate table bdmaestro";
            truncate(QUERY);
        }            


    }
}
