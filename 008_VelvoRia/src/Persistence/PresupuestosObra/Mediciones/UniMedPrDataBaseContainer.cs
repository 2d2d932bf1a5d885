/*
 * Loads sets of UNIMEDPR rows into a collection of UniMedPrDataBase elements. Each query method
 * builds SQL and hands it to an inherited read, and load turns each result row into one element
 * added to the container. readByDesc searches several text columns, readLineasMedicionProduccion
 * fetches the lines of one measurement number, and truncate empties the table.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Mediciones
{
    public class UniMedPrDataBaseContainer : GenericDataBaseContainer 
    {
        public UniMedPrDataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess) { }


        ////////////////////////////////////////////////////////////////////////////////////////////////
        // @Data Base Methods
        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public override void read()
        {
            String sQuery = "select * from unimedpr";
            read(sQuery);
        }
        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public void readByDesc(String searchText,int rows)
        {
            // An empty searchText leaves the query unfiltered, and searchText must not be null,
            // since Length is read on it. The ORs need no parentheses because they make up the
            // whole where clause, and translate strips accents on both sides, so 'josé' matches
            // 'JOSE'.
            String sQuery = "select * from unimedpr";
            if (searchText.Length > 0)
            {
                sQuery = sQuery +
                         " where translate(upper(ObrCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like " +
                         "translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sQuery = sQuery +
                         " or translate(upper(TPreCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like " +
                         "translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sQuery = sQuery +
                         " or translate(upper(MedProDes),'ÁÉÍÓÚÜÑ','AEIOUUN') like " +
                         "translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // A rows value of zero or less returns every match, and a positive value goes through
            // DBFormatter.selectTopRows to cap the result.
            if (rows > 0)
            {
                sQuery = DBFormatter.selectTopRows(sQuery,rows);
            }
            read(sQuery);
        }

        ///////////////////////////////////////////////////////////////////////////
        internal override void load(NotNullDataReader reader)
        {
            // Each Read advances to the next row, and a fresh element takes each one, so entries
            // share no field values. The loop ends when the rows run out.
            while (reader.Read())
            {
                UniMedPrDataBase d = new UniMedPrDataBase(dataBaseAccess);
                d.load(reader);
                Add(d);
            }
        }
        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public override void truncate()
        {
            // Removes every row of unimedpr, not only those loaded into this container.
            String sQuery = "truncate table unimedpr";
            truncate(sQuery);
        }
        ////////////////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////////////////////
        public void readLineasMedicionProduccion(string sObra, string sPresupesto,DateTime fecha,int iNumeroMedicion)
        {
            // Selects all lines under one obra, TPreCod, date and MedProLNum, the same group that
            // UniMedPrDataBase.deleteLineas removes.
            String sQuery = "select * from UNIMEDPR where " +
                            "ObrCod = '" + Converter.fixString(sObra) + "' and " +
                            "TpreCod = '" + Converter.fixString(sPresupesto) + "' and " +
                            "MedFecha = " + DateUtil.getDateRepresentation(fecha) + " and " +
                            "MedProLNum = " + NumberUtil.toString(iNumeroMedicion);
            read(sQuery, false);
        }
    }
}
