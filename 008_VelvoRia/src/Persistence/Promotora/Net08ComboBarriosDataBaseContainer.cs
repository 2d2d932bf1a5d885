/*
 * Reads lists of net08combobarrios rows into Net08ComboBarriosDataBase elements: the whole table,
 * a filtered top-N list, a filtered count, or a filtered page. Each query method only builds SQL
 * and hands it to a base helper, and turning rows into elements happens in load.
 */
using System.Data.SqlClient;
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
namespace VelvoRia.Persistence.Promotora
{
    public class Net08ComboBarriosDataBaseContainer : GenericDataBaseContainer
    {
        public Net08ComboBarriosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        public override void read()
        {
            String selectStatement = "select * from net08combobarrios";
            base.read(selectStatement);
        }

        public void readByDesc(String searchText, int rows)
        {
            String selectStatement = "select * from net08combobarrios";
            if (searchText.Length > 0)
            {
                // Contains match that ignores case and accents: both DESCRIPCION and the %text%
                // pattern are uppercased and Á, É, Í, Ó, Ú, Ü, Ñ mapped to A, E, I, O, U, U, N, so
                // searching "penon" finds "Peñón".
                selectStatement += " where translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            if (rows > 0)
            {
                selectStatement = DBFormatter.selectTopRows(selectStatement, rows);
            }
            base.read(selectStatement);
        }

        public int countByFilter(String searchText)
        {
            String selectStatement = "select count(*) as cantidad from net08combobarrios";
            if (searchText.Length > 0)
            {
                selectStatement += " where translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // The count is read from the cantidad alias; its filter is the same as
            // readByFilterAndPagination's, so the total matches the rows being paged.
            return readInt(selectStatement, "cantidad");
        }

        public void readByFilterAndPagination(String searchText, int begin, int end)
        {
            String selectStatement = "select * from net08combobarrios";
            if (searchText.Length > 0)
            {
                selectStatement += " where translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // An empty searchText pages over the whole table; begin and end go unchanged to
            // readPagination.
            readPagination(selectStatement, begin, end);
        }

        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                Net08ComboBarriosDataBase net08ComboBarriosDataBase = new Net08ComboBarriosDataBase(dataBaseAccess);
                net08ComboBarriosDataBase.load(reader);
                Add(net08ComboBarriosDataBase);
            }
        }

        public override void truncate()
        {
            String deleteTemplate = "truncate table net08combobarrios";
            base.truncate(deleteTemplate);
        }
    } //EOF
} //EON
