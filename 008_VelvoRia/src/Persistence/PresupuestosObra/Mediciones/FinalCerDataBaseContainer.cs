/*
 * Loads sets of finalcer rows as FinalCerDataBase objects and deletes or inserts them in bulk.
 * Each query method only builds a select and hands it to the inherited read. load turns the reader
 * into elements that share this container's dataBaseAccess. write inserts the held elements one by
 * one, while deleteByCertificacion and truncate act on the table directly and do not touch the
 * collection.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

/**
 * FinalCerDataBaseContainer.
 */
namespace VelvoRia.Persistence.PresupuestosObra.Mediciones
{
    public class FinalCerDataBaseContainer : GenericDataBaseContainer
    {

        /**
         * This Bean is used to manage a set of final certification lines.
         * @param dataBaseAccess
         */
        public FinalCerDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
   
        }
        
        /**
         * Read all rows.
         */
        public override void read()
        {
            String sqlstmt = "select * from finalcer";
            read(sqlstmt);
        }
        
        /**
         * Read all rows by a searchText.
         */
        public void readByDesc(String searchText, int rows)
        {
            // All fields.
            String sqlstmt = "select * from finalcer";

            // Searches.
            if (searchText.Length > 0)
            {
                // Runs only for a non-empty searchText; a null one throws on Length. Each listed
                // text column and the search text are upper-cased and have accented vowels and Ñ
                // replaced by plain letters. The conditions are joined with or, so a line matches
                // if any column contains the text: for example, pena finds a FinCerLit of Peña.
                sqlstmt += " where translate(upper(ObrCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
                    + "translate(upper('%" + Converter.fixString(searchText)
                    + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlstmt += " or translate(upper(TpreCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
                    + "translate(upper('%" + Converter.fixString(searchText)
                    + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlstmt += " or translate(upper(FinCerLit),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
                    + "translate(upper('%" + Converter.fixString(searchText)
                    + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlstmt += " or translate(upper(FinCerOpe),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
                    + "translate(upper('%" + Converter.fixString(searchText)
                    + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlstmt += " or translate(upper(FinCerLin1),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
                    + "translate(upper('%" + Converter.fixString(searchText)
                    + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlstmt += " or translate(upper(FinCerLin2),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
                    + "translate(upper('%" + Converter.fixString(searchText)
                    + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlstmt += " or translate(upper(FinRetSN),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
                    + "translate(upper('%" + Converter.fixString(searchText)
                    + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlstmt += " or translate(upper(FinCerSN),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
                    + "translate(upper('%" + Converter.fixString(searchText)
                    + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

            }

            // Amount
            if (rows > 0)
            {
                // Only a positive rows value is passed to DBFormatter.selectTopRows with the
                // count. Zero or a negative count leaves the statement unlimited.
                sqlstmt = DBFormatter.selectTopRows(sqlstmt, rows);
            }

            // Performs the query.
            read(sqlstmt);
        }

        /**
         * Carga los datos para imprimir la hoja de final de certificacion
         */
        public void readHojaFinalCertificacion(String sObra, String sPresupuesto, int iCertificacion)
        {
            // Selects every line of one certification, matched on ObrCod, TpreCod and MedCerCod
            // with no line-number filter.
            String sqlstmt = "select * from finalcer where "
            + "ObrCod = '" + Converter.fixString(sObra) + "' and "
            + "TpreCod = '" + Converter.fixString(sPresupuesto) + "' and "
            + "MedCerCod = " + NumberUtil.toString(iCertificacion);

            // Performs the query.
            read(sqlstmt);

        }
        /**
         * Borra las lineas por certificacion
         * @param sObrCod
         * @param sTPreCod
         * @param iMedCerCod
         */

        public void deleteByCertificacion(String sObrCod, String sTPreCod, int iMedCerCod)
        {
            // Builds the same three-key delete as FinalCerDataBase.deleteAll, but from parameters,
            // so no element needs its keys set. Rows already loaded in this container stay in it.
            String sqlstmt = "delete from finalcer";
            sqlstmt = sqlstmt + " where ObrCod = '" + Converter.fixString(sObrCod) + "'";
            sqlstmt = sqlstmt + " and TPreCod = '" + Converter.fixString(sTPreCod) + "'";
            sqlstmt = sqlstmt + " and MedCerCod = " + NumberUtil.toString(iMedCerCod);

            delete(sqlstmt);
        }
        /**
         * Filling this object
         */
        internal override void load(NotNullDataReader reader)
        {
            // The reader is advanced here, and each element's load only copies the current row, so
            // one new FinalCerDataBase is added per row. This method never clears the collection;
            // it only appends.
            while (reader.Read())
            {
                FinalCerDataBase finalCerDataBase = new FinalCerDataBase(dataBaseAccess);
                finalCerDataBase.load(reader);
                this.Add(finalCerDataBase);
            }
        }
        
        /**
         * Empties the table.
         */
        public override void truncate()
        {
            // Removes every row of finalcer, not only the ones held here.
            String sqlstmt = "truncate table finalcer";
            truncate(sqlstmt);
        }

        /// <summary>
        /// Inserts every row held.
        /// </summary>
        public void write()
        {
            // Issues one insert per held row, in enumeration order. If a row's write throws, the
            // loop stops and later rows are not attempted.
            foreach (FinalCerDataBase row in this)
            {
                row.write();
            }
        }
    }
}
