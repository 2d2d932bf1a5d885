/*
 * Reads net08productosarchivos rows into Net08ProductosArchivosDataBase elements: all at once,
 * limited to the first N matches, counted, or one page at a time. The search text is tested
 * against four text columns. Each query method passes its SQL to a base container helper that
 * feeds the rows to load.
 */
using System.Data.SqlClient;
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
namespace VelvoRia.Persistence.Promotora
{
    public class Net08ProductosArchivosDataBaseContainer : GenericDataBaseContainer
    {
        public Net08ProductosArchivosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        public override void read()
        {
            String selectStatement = "select * from net08productosarchivos";
            base.read(selectStatement);
        }

        public void readByDesc(String searchText, int rows)
        {
            String selectStatement = "select * from net08productosarchivos";
            // A row matches if searchText occurs anywhere in PRODCOD, TIPOFICHERO, NOMBREFICHERO
            // or DESCRIPCION; the four tests are joined only by or, so one hit is enough. Each
            // side is uppercased and Á É Í Ó Ú Ü Ñ mapped to A E I O U U N, so "ano" matches
            // "Año".
            if (searchText.Length > 0)
            {
                selectStatement += " where translate(upper(PRODCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                selectStatement += " or translate(upper(TIPOFICHERO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                selectStatement += " or translate(upper(NOMBREFICHERO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                selectStatement += " or translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // A null searchText throws at Length above, and rows of 0 or less returns every match.
            if (rows > 0)
            {
                selectStatement = DBFormatter.selectTopRows(selectStatement, rows);
            }
            base.read(selectStatement);
        }

        public int countByFilter(String searchText)
        {
            // Uses the same four-column filter as readByDesc and counts the result through the
            // cantidad alias.
            String selectStatement = "select count(*) as cantidad from net08productosarchivos";
            if (searchText.Length > 0)
            {
                selectStatement += " where translate(upper(PRODCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                selectStatement += " or translate(upper(TIPOFICHERO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                selectStatement += " or translate(upper(NOMBREFICHERO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                selectStatement += " or translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            return readInt(selectStatement, "cantidad");
        }

        public void readByFilterAndPagination(String searchText, int begin, int end)
        {
            String selectStatement = "select * from net08productosarchivos";
            if (searchText.Length > 0)
            {
                selectStatement += " where translate(upper(PRODCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                selectStatement += " or translate(upper(TIPOFICHERO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                selectStatement += " or translate(upper(NOMBREFICHERO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                selectStatement += " or translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // begin and end go unchanged to readPagination; the filter has to stay identical to
            // countByFilter's for counts and pages to agree.
            readPagination(selectStatement, begin, end);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Each row becomes one element; since "select *" includes FICHERO, each element's load
            // also tries to read the bytes.
            while (reader.Read())
            {
                Net08ProductosArchivosDataBase net08ProductosArchivosDataBase = new Net08ProductosArchivosDataBase(dataBaseAccess);
                net08ProductosArchivosDataBase.load(reader);
                Add(net08ProductosArchivosDataBase);
            }
        }

        /// <summary>
        /// Removes every row, file bytes included.
        /// </summary>
        public override void truncate()
        {
            String deleteTemplate = "truncate table net08productosarchivos";
            base.truncate(deleteTemplate);
        }
    } //EOF
} //EON
