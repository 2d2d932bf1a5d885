/*
 * Reads net08combotiposproducto rows into Net08ComboTiposProductoDataBase elements: all of them,
 * the first N matching a text, a count of matches, or one page of matches. Query methods only
 * build SQL and hand it to the base container, which calls load to create one element per row.
 */
using System.Data.SqlClient;
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
namespace VelvoRia.Persistence.Promotora
{
    public class Net08ComboTiposProductoDataBaseContainer : GenericDataBaseContainer
    {
        public Net08ComboTiposProductoDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        public override void read()
        {
            String selectStatement = "select * from net08combotiposproducto";
            base.read(selectStatement);
        }

        public void readByDesc(String searchText, int rows)
        {
            String selectStatement = "select * from net08combotiposproducto";
            if (searchText.Length > 0)
            {
                // Matches anywhere in DESCRIPCION regardless of case or accents: both sides go
                // through upper and translate, which maps Á É Í Ó Ú Ü Ñ to A E I O U U N.
                selectStatement += " where translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            if (rows > 0)
            {
                selectStatement = DBFormatter.selectTopRows(selectStatement, rows);
            }
            base.read(selectStatement);
        }

        /// <summary>
        /// Returns how many rows the same filter selects, read from the cantidad alias; an empty
        /// searchText counts the whole table.
        /// </summary>
        public int countByFilter(String searchText)
        {
            String selectStatement = "select count(*) as cantidad from net08combotiposproducto";
            if (searchText.Length > 0)
            {
                selectStatement += " where translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            return readInt(selectStatement, "cantidad");
        }

        public void readByFilterAndPagination(String searchText, int begin, int end)
        {
            String selectStatement = "select * from net08combotiposproducto";
            if (searchText.Length > 0)
            {
                selectStatement += " where translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // The filter is the same as countByFilter's, so a count and its pages describe the
            // same rows.
            readPagination(selectStatement, begin, end);
        }

        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                Net08ComboTiposProductoDataBase net08ComboTiposProductoDataBase = new Net08ComboTiposProductoDataBase(dataBaseAccess);
                net08ComboTiposProductoDataBase.load(reader);
                Add(net08ComboTiposProductoDataBase);
            }
        }

        public override void truncate()
        {
            String deleteTemplate = "truncate table net08combotiposproducto";
            base.truncate(deleteTemplate);
        }
    } //EOF
} //EON
