/*
 * Loads sets of medcerti rows as MedCertiDataBase objects. Each query method builds a select and
 * hands it to the inherited read. load then turns the reader into one element per row, each
 * sharing this container's dataBaseAccess. The count method and truncate act on the table directly
 * and do not touch the collection.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System.Data.SqlClient;
using NumberUtil = VelvoRia.Utils.NumberUtil;

/**
 * MedCertiDataBaseContainer.
 */
namespace VelvoRia.Persistence.PresupuestosObra.Mediciones
{
    public class MedCertiDataBaseContainer : GenericDataBaseContainer
    {
        /**
         * This Bean is used to manage a set of certification measurements.
         * @param dataBaseAccess
         */
        public MedCertiDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
         
        }
        
        /**
         * Read all rows.
         */
        public override void read()
        {
            String sqlstmt = "select * from medcerti";
            read(sqlstmt);
        }
     

        /// <summary>
        /// Counts rows, that is lines, for ObrCod and TpreCod across every MedCerCod, aliasing
        /// count(*) as CANTIDAD so readInt can read it by name. Three certifications of four lines
        /// each give 12.
        /// </summary>
        public int countCertificacionesByObraPresupuesto(String obrcod, String tprecod) 
        {
            String sqlstmt = "select count(*) CANTIDAD from MEDCERTI where " ;
            sqlstmt = sqlstmt + "OBRCOD = '" + Converter.fixString(obrcod) + "' ";
            sqlstmt = sqlstmt + "and TPRECOD = '" + Converter.fixString(tprecod) + "'";

            return readInt(sqlstmt,"CANTIDAD",false);

        }
        /**
         * Read all rows by a searchText.
         */
        public void readByDesc(String searchText, int rows)
        {
            // All fields.
            String sqlstmt = "select * from medcerti";

            // Searches.
            if (searchText.Length > 0)
            {
                // Runs only for a non-empty searchText; a null one throws on Length. The four text
                // columns and the search text are upper-cased and have accented vowels and Ñ
                // replaced by plain letters. The conditions are joined by or, so any column
                // containing the text matches.
                sqlstmt += " where translate(upper(OBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
                    + "translate(upper('%" + Converter.fixString(searchText)
                    + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlstmt += " or translate(upper(TPreCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
                    + "translate(upper('%" + Converter.fixString(searchText)
                    + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlstmt += " or translate(upper(MedCerCapC),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
                    + "translate(upper('%" + Converter.fixString(searchText)
                    + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlstmt += " or translate(upper(MedCerDesC),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
                    + "translate(upper('%" + Converter.fixString(searchText)
                    + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

            }

            // Amount
            if (rows > 0)
            {
                // A positive rows value caps the result through DBFormatter.selectTopRows. Zero or
                // less leaves every match.
                sqlstmt = DBFormatter.selectTopRows(sqlstmt, rows);
            }

            // Performs the query.
            read(sqlstmt);
        }
     
        /**
         * Filling this object
         */
        internal override void load(NotNullDataReader reader)
        {
            // Advances the reader itself and appends one new element per row. This method never
            // clears the collection.
            while (reader.Read())
            {
                MedCertiDataBase medCertiDataBase = new MedCertiDataBase(dataBaseAccess);
                medCertiDataBase.load(reader);
                this.Add(medCertiDataBase);
            }
        }
        /**
        * Load medicions by Obra, Presupuesto y codigo de certificacion.
        * @param sObra
        * @param sPresupuesto
        * @param iCodCerti
        */
        public void readMedicionesCertificacion(String sObra, String sPresupuesto, int iCodCerti)
        {
            // Selects every line of one certification, with no filter on MedCerCapC or line
            // number.
            String sqlstmt = "select * from medcerti where "
            + "ObrCod = '" + Converter.fixString(sObra) + "' and "
            + "TpreCod = '" + Converter.fixString(sPresupuesto) + "' and "
            + "MedCerCod = " + NumberUtil.toString(iCodCerti);

            // Performs the query.
            read(sqlstmt);

        }
        
        /**
         * Empties the table.
         */
        public override void truncate()
        {
            // Empties the whole medcerti table, not just the rows held here.
            String sqlstmt = "truncate table medcerti";
            truncate(sqlstmt);
        }

        public void readMedicionesCertificacionByCapitulo(String sObra, String sPresupuesto, int iCodCertif, String sCapitulo)
        {
            // Narrows readMedicionesCertificacion to a single MedCerCapC.
            String sqlstmt = "select * from medcerti where "
                + "ObrCod = '" + Converter.fixString(sObra) + "' and "
                + "TpreCod = '" + Converter.fixString(sPresupuesto) + "' and "
                + "MedCerCod = " + NumberUtil.toString(iCodCertif) + " and "
                + "MedCerCapC = '" + Converter.fixString(sCapitulo) + "'";

            // Performs the query.
            read(sqlstmt);
        }

    }
}
