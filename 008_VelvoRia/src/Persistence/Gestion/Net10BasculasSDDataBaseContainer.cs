/*
 * Loads rows of the net10basculassd table into this container as Net10BasculasSDDataBase elements,
 * and can also count or empty that table. Each public method only builds an SQL string and passes
 * it to a base-class executor: read, readPagination, readInt or truncate. load turns a reader into
 * elements, one per row. readByDesc, countByFilter and readByFilterAndPagination share the same
 * nine-column free-text filter. For a given search text, the count therefore describes the same
 * row set those readers select.
 */
#region

using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

#endregion

namespace VelvoRia.Persistence.Gestion {
    public class Net10BasculasSDDataBaseContainer : GenericDataBaseContainer {

        public Net10BasculasSDDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        /// <summary>
        /// Takes every row with no filter and no ordering, so row order is whatever the database
        /// returns.
        /// </summary>
        public override void read() {
            string sql = "select * from net10basculassd";
            read(sql);
        }
        /// <summary>
        /// An empty searchText adds no WHERE clause. A null searchText throws at .Length before any
        /// SQL is built. Each of the nine columns is matched with LIKE '%text%' after upper and
        /// translate on both sides, so case and the listed accents are ignored. For example, "peña"
        /// becomes 'PEÑA' and then 'PENA', which matches a stored 'Peña' or 'PENA'.
        /// </summary>
        public void readByDesc(string searchText, int rows) {
            string sql = "select * from net10basculassd";
            if (searchText.Length > 0) {
                // The nine comparisons are joined only by OR. A row matches when any one of the
                // columns contains the text.
                sql += " where translate(upper(BASCODIGO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(BASSDCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(BASSDDESC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(BASSDTIPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(BASSDCC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(BASSDFACB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(BASCODIGOORIGEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(BASSDCODORIGEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(BASSDEMPB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // Only a positive rows value passes the query through DBFormatter.selectTopRows. Zero
            // or a negative value sends the query without a row limit from this method.
            if (rows > 0)
                sql = DBFormatter.selectTopRows(sql, rows);
            read(sql);
        }

        /// <summary>
        /// Matches BASCODIGO by substring after upper and translate, not by equality. So "B1" also
        /// returns rows for "B10" or "AB1". Results are ordered by BASSDCOD.
        /// </summary>
        public void readByBascula(string codBascula) {
            string sql = "select * from net10basculassd";
            sql += " where translate(upper(BASCODIGO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(codBascula) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            sql += " order by BASSDCOD";
            read(sql);
        }

        /// <summary>
        /// Both values are compared with plain equality and no upper or translate. A row must have
        /// exactly this BASCODIGO and this BASSDTIPO as stored.
        /// </summary>
        public void readByBasculaTipoSubD(string codBascula, string tipoSubD) {
            string sql = "select * from net10basculassd";
            sql += " where BASCODIGO = '" + Converter.fixString(codBascula) + "' ";
            sql += " and BASSDTIPO = '" + Converter.fixString(tipoSubD) + "' ";
            read(sql);
        }

        /// <summary>
        /// Selects by the exact pair BASCODIGO and BASSDCOD. Both values go through
        /// Converter.fixString before being placed inside the quotes.
        /// </summary>
        public void readByBasculaSubD(string codBasculaOri, string codSubDOri) {
            string sql = "select * from net10basculassd";
            sql += " where BASCODIGO = '" + Converter.fixString(codBasculaOri) + "' ";
            sql += " and BASSDCOD = '" + Converter.fixString(codSubDOri) + "' ";
            read(sql);
        }

        /// <summary>
        /// Uses the same WHERE text as readByDesc. It returns the single count column through its
        /// alias "cantidad", which must match the name passed to readInt.
        /// </summary>
        public int countByFilter(string searchText) {
            string sql = "select count(*) as cantidad from net10basculassd";
            if (searchText.Length > 0) {
                sql += " where translate(upper(BASCODIGO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(BASSDCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(BASSDDESC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(BASSDTIPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(BASSDCC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(BASSDFACB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(BASCODIGOORIGEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(BASSDCODORIGEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(BASSDEMPB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            return readInt(sql, "cantidad");
        }

        /// <summary>
        /// Builds the same filter as readByDesc. It passes begin and end unchanged to the base
        /// readPagination, which applies the paging.
        /// </summary>
        public void readByFilterAndPagination(string searchText, int begin, int end) {
            string sql = "select * from net10basculassd";
            if (searchText.Length > 0) {
                sql += " where translate(upper(BASCODIGO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(BASSDCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(BASSDDESC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(BASSDTIPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(BASSDCC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(BASSDFACB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(BASCODIGOORIGEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(BASSDCODORIGEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(BASSDEMPB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            readPagination(sql, begin, end);
        }

        /// <summary>
        /// The loop advances the reader itself. Each element's load only copies the current row, so
        /// one element is created and added per row until Read returns false.
        /// </summary>
        internal override void load(NotNullDataReader reader) {
            while (reader.Read()) {
                Net10BasculasSDDataBase net10BasculasSDDataBase = new Net10BasculasSDDataBase(dataBaseAccess);
                net10BasculasSDDataBase.load(reader);
                Add(net10BasculasSDDataBase);
            }
        }

        /// <summary>
        /// Empties the whole net10basculassd table. No condition can be applied.
        /// </summary>
        public override void truncate() {
            string sql = "truncate table net10basculassd";
            truncate(sql);
        }
    }
}
