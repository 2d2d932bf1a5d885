/*
 * Builds SQL queries over the SUBCOFAL table and either fills this container with rows or returns
 * a summed cost directly. The read methods build a select string and pass it to the inherited read
 * overloads; load then turns each row into a SubcofalDatabase added to the collection. The
 * filtered queries keep only rows tied to chapters and decompositions of one budget type within
 * the same obra, or rows whose codes are a single space.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System.Data;

namespace VelvoRia.Persistence.PresupuestosObra
{
    public class SubcofalDataBaseContainer: GenericDataBaseContainer
    {
        public SubcofalDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {

        }
        /// <summary>
        /// Loads every SUBCOFAL row with no filter or row limit.
        /// </summary>
        public override void read()
        {
            string sql = "select * from SUBCOFAL";
            read(sql);
        }

        /// <summary>
        /// searchText must not be null, since its Length is read; an empty string skips the where
        /// clause, and rows of zero or less means no row limit.
        /// </summary>
        public void readByDesc(String searchText, int rows)
        {
            string sql = "select * from SUBCOFAL";

            if (searchText.Length > 0)
            {
                // Both sides are uppercased and accented letters mapped to plain ones, so a search
                // for "camion" matches "CAMIÓN"; a row matches if any of the seven columns
                // contains the text.
                sql += " where translate(upper(FSGNRO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FSCAPCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FSPARDESCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FSTIPOSUBC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FSGTIP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(OBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FSGLIVAC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            if (rows > 0)
            {
                // The finished query, where clause included, is wrapped by
                // DBFormatter.selectTopRows to limit how many rows come back.
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        /// <summary>
        /// The date range is inclusive through BETWEEN; an empty sCapCod or sDesCod drops that
        /// filter.
        /// </summary>
        public void readSubcofal(string sObrCod, string sTPreCod, string sCapCod, string sDesCod, DateTime fechaIni, DateTime fechaFin)
        {
            string sql = "SELECT * FROM SUBCOFAL " +
                         " WHERE OBRCOD ='" + Converter.fixString(sObrCod) + "'" +
                         " AND FSGFEC BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) +
                         " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);
                         // The chapter code is matched as a prefix, so "01" also keeps "0101".
                         if (sCapCod != string.Empty)
                            sql += " AND FSCAPCOD LIKE '" + Converter.fixString(sCapCod) + "%'" ;
                         if (sDesCod != string.Empty)
                            sql += " AND FSPARDESCOD ='" + Converter.fixString(sDesCod) + "'"  ;
                            
                         // A row stays when its code is a single space or names a chapter, or a
                         // decomposition under the row's own chapter, that exists for this obra
                         // and budget type.
                         sql += " AND (FSCAPCOD = ' ' OR FSCAPCOD in "
                              + " (Select distinct CAPCOD FROM CAPITULO WHERE CAPITULO.OBRCOD = SUBCOFAL.OBRCOD "                              
                              + " AND CAPITULO.TPRECOD = '" + Converter.fixString(sTPreCod) + "'))" 
                              + " AND (FSPARDESCOD = ' ' OR FSPARDESCOD in "
                              + " (Select distinct PARDESCOD FROM DESCOMP WHERE DESCOMP.OBRCOD = SUBCOFAL.OBRCOD "
                              + " AND DESCOMP.CAPCOD = SUBCOFAL.FSCAPCOD "
                              + " AND DESCOMP.TPRECOD = '" + Converter.fixString(sTPreCod) + "'))" ;
                           

            read(sql,false);         
        }

        /// <summary>
        /// Sums FSGLBASI over the same obra, date and budget-type filters as the six-argument
        /// overload, without the chapter and decomposition filters; returns 0 when the query yields
        /// no row.
        /// </summary>
        public decimal readSubcofal(string sObrCod, string sTPreCod, DateTime fechaIni, DateTime fechaFin)
        {
            NotNullDataReader reader = null;            
            decimal dResultado = 0;
            string sql = "SELECT SUM(FSGLBASI) AS COSTO FROM SUBCOFAL " +
                         " WHERE OBRCOD ='" + Converter.fixString(sObrCod) + "'" +
                         " AND FSGFEC BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) +
                         " AND " + DateUtil.getCompleteDateRepresentation(fechaFin) +
                         " AND (FSCAPCOD = ' ' OR FSCAPCOD in "
                              + " (Select distinct CAPCOD FROM CAPITULO WHERE CAPITULO.OBRCOD = SUBCOFAL.OBRCOD "
                              + " AND CAPITULO.TPRECOD = '" + Converter.fixString(sTPreCod) + "'))" 
                              + " AND (FSPARDESCOD = ' ' OR FSPARDESCOD in "
                              + " (Select distinct PARDESCOD FROM DESCOMP WHERE DESCOMP.OBRCOD = SUBCOFAL.OBRCOD "
                              + " AND DESCOMP.CAPCOD = SUBCOFAL.FSCAPCOD "
                              + " AND DESCOMP.TPRECOD = '" + Converter.fixString(sTPreCod) + "'))" ;
            
       

            reader=dataBaseAccess.executeQuery(sql,false);
            if (reader.Read()){
                dResultado = reader.GetDecimal("COSTO");
            }

            // The reader is closed here, after the value has been read from it.
            if (reader != null)
            {
                reader.Close();
            }

            return dResultado;
        }

        /// <summary>
        /// Each SubcofalDatabase reads its own fields from the reader's current row, so it must be
        /// loaded before the next Read moves on.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            SubcofalDatabase subcofalDatabase = null;
            while (reader.Read())
            {
                subcofalDatabase = new SubcofalDatabase(dataBaseAccess);
                subcofalDatabase.load(reader);
                Add(subcofalDatabase);
            }
        }

        /// <summary>
        /// Removes every row from SUBCOFAL, not only those held in this container.
        /// </summary>
        public override void truncate()
        {
            string sql = "truncate table SUBCOFAL";
            truncate(sql);
        }
    }



}
