/*
 * Loads rows of the net07facturasalbaranesarchivos table into this container, which derives from
 * GenericDataBaseContainer and passes its DataBaseAccess to every row object it creates. Each
 * public query method builds an SQL string and hands it to the inherited read(sql), and the
 * overridden load turns each reader row into a Net07FacturasAlbaranesArchivosDataBase added to the
 * container. The queries differ in filtering: none, a case- and accent-insensitive text search
 * with rownum paging, a text search with an optional row cap, or an exact match on five columns.
 * truncate empties the table itself.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.ImputacionCostos.Facturas;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.ImputacionCostos.Facturas
{
    /// <summary>
    /// Net07FacturasAlbaranesArchivosDataBaseContainer is a container.
    /// </summary>
    public class Net07FacturasAlbaranesArchivosDataBaseContainer : GenericDataBaseContainer
    {
        /// <summary>
        /// Net07FacturasAlbaranesArchivosDataBaseContainer
        /// </summary>
        public Net07FacturasAlbaranesArchivosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess){}

        /// <summary>
        /// read
        /// </summary>
        public override void read()
        {
            string sql;

            // No filter and no order by, so every row comes back in whatever order the database
            // returns.
            sql = "select * from net07facturasalbaranesarchivos";
            read(sql);
        }

        /// <summary>
        /// readPagination
        /// </summary>
        public void readPagination(string searchText, int begin, int end)
        {
            string sql;

            // Three nested selects. The innermost filters and sorts by its first column, EMIBCOD.
            // The middle numbers the sorted rows with rownum as rnum and stops at end. The outer
            // keeps rnum from begin on. Both bounds are inclusive and 1-based, so begin 11 and end
            // 20 returns rows 11 through 20, ten rows.
            sql = " select EMIBCOD, FCALBFAC, PRRCOD, FNRO, FFEC, FALBARCHNRO, TIPOFICHERO, FALBARCHNOM, FALBARCHDES, FALBARCHIVO, IDTIPOARCHIVO, FECHAVENCIMIENTO, PORDEFECTO ";
            sql += " from ";
            sql += " ( ";
            sql +=              "       select rownum rnum, a.* ";
            sql +=              "       from ( ";            
            sql +=              "       select EMIBCOD, FCALBFAC, PRRCOD, FNRO, FFEC, FALBARCHNRO, TIPOFICHERO, FALBARCHNOM, FALBARCHDES, FALBARCHIVO, IDTIPOARCHIVO, FECHAVENCIMIENTO, PORDEFECTO  from Net07FacturasAlbaranesArchivos ";
            // Each of the twelve searched columns is uppercased and has ÁÉÍÓÚÜÑ mapped to AEIOUUN,
            // and so is the pattern, which makes the match case- and accent-insensitive. A row
            // matches if any column contains the text. An empty searchText gives the pattern '%%',
            // which matches any non-null value.
            sql +=              "       where   (translate(upper(EMIBCOD), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sql +=              "       (translate(upper(FCALBFAC), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sql +=              "       (translate(upper(PRRCOD), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sql +=              "       (translate(upper(FNRO), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sql +=              "       (translate(upper(FFEC), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";
            sql +=              "       (translate(upper(FALBARCHNRO), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";         
            sql +=              "       (translate(upper(TIPOFICHERO), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";    
            sql +=              "       (translate(upper(FALBARCHNOM), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";    
            sql +=              "       (translate(upper(FALBARCHDES), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";    
            sql +=              "       (translate(upper(IDTIPOARCHIVO), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";    
            sql +=              "       (translate(upper(FECHAVENCIMIENTO), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or ";    
            sql +=              "       (translate(upper(PORDEFECTO), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))))))))))))) ";            
            sql += "       order by 1 ";
            sql += "       ) a ";
            // If end is below begin, no rnum can satisfy both conditions, so the result is empty.
            sql += " where rownum <= " + end;
            sql += " ) ";
            sql += " where rnum >= " + begin;

            read(sql);
        }

        /// <summary>
        /// readByDesc
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            string sql;

            sql = "select * from net07facturasalbaranesarchivos";

            // searchText must not be null, because Length is read directly. An empty string skips
            // the filter and selects every row.
            if (searchText.Length > 0)
            {
                // Searches seven columns with the same case and accent folding as readPagination.
                // PRRCOD, FFEC, FALBARCHNRO, IDTIPOARCHIVO and FECHAVENCIMIENTO are not searched
                // here.
                sql += " where translate(upper(EMIBCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FCALBFAC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FNRO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(TIPOFICHERO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FALBARCHNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FALBARCHDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PORDEFECTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";  
            }
            // The cap is applied by DBFormatter.selectTopRows to the finished SQL, filter
            // included. Zero or a negative rows leaves the result unlimited. No order by is added,
            // so this query does not fix which rows fall within the cap.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
         }

        /// <summary>
        /// Selects the rows whose EmiBCod, FCALBFAC, PrrCod, FNRO and FFEC all equal the given
        /// values. The proveedor is inserted unquoted through NumberUtil.toString. The fecha is
        /// inserted as DateUtil.getCompleteDateRepresentation returns it, with no quotes added
        /// here.
        /// </summary>
        public void readByAlbaran(string empresa, string tipoFactura, long proveedor, string numFactura, DateTime fecha)
        {
            string sql;

            sql =
            " SELECT * FROM Net07FacturasAlbaranesArchivos " +
            " WHERE EmiBCod = '" + Converter.fixString(empresa) + "' " +
            " AND FCALBFAC = '" + Converter.fixString(tipoFactura) + "' " +
            " AND PrrCod = " + NumberUtil.toString(proveedor) + " " +
            " AND FNRO = '" + Converter.fixString(numFactura) + "' " +
            " AND FFEC = " + DateUtil.getCompleteDateRepresentation(fecha) + " ";

            read(sql);
        }

        /// <summary>
        /// load
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            // Read moves to the next row and returns false after the last, so an empty result adds
            // nothing. Each row gets its own object that shares this container's dataBaseAccess,
            // and objects are appended in reader order.
            while(reader.Read())
            {
                Net07FacturasAlbaranesArchivosDataBase net07FacturasAlbaranesArchivosDataBase = new Net07FacturasAlbaranesArchivosDataBase(this.dataBaseAccess);
                net07FacturasAlbaranesArchivosDataBase.load(reader);
                this.Add(net07FacturasAlbaranesArchivosDataBase);
            }
        }

        /// <summary>
        /// truncate()
        /// </summary>
        public override void truncate()
        {
            // The statement removes every row of the database table, not only the rows loaded into
            // this container.
            string sql = "truncate table net07facturasalbaranesarchivos";
            truncate(sql);
        }
    }
}
