/*
 * Builds SQL text over the CABCERTI table, hands it to the inherited read, readPagination, readInt
 * and truncate helpers, and turns each result row into a CabCertiDataBase in load. The container
 * shares its dataBaseAccess with every row object it creates and with the
 * ObraPresDataBaseContainer used in getFacturasCertificacion. That method runs its query through
 * dataBaseAccess.executeQuery and returns string arrays instead of filling the container. It sums
 * certification amounts per centre and company, either by invoice or posting dates or by the
 * certificate date MEDCERFECH.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;

using System.Collections;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.PresupuestosObra.Presupuestos;

namespace VelvoRia.Persistence.PresupuestosObra.Mediciones
{
    public class CabCertiDataBaseContainer : GenericDataBaseContainer
    {
        /// <summary>
        /// The access object passed here is the one given to every CabCertiDataBase built in load
        /// and to the ObraPresDataBaseContainer built in getFacturasCertificacion.
        /// </summary>
        public CabCertiDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {}

        /**
         * Lee registros de la Cabecera de la certificacion.
         */
        public override void read()
        {
            // No filter and no ORDER BY, so the row order is whatever the database returns.
            string sql = "select * from cabcerti";
            read(sql);
        }

        /**
         * Retorna el número de mediciones para una obra y un presupuesto
         */
        public int countMedicionesByObraPresupuesto(string obrcod, string tprecod)
        {
            // Filters on both codes; readInt reads the count through the alias CANTIDAD, so the
            // alias and the column name passed below must stay identical.
            string sql = "select count(*) CANTIDAD from CABCERTI where ";
            sql += "OBRCOD = '" + Converter.fixString(obrcod) + "' ";
            sql += "and TPRECOD = '" + Converter.fixString(tprecod) + "'";
            return readInt(sql, "CANTIDAD", false);
        }

        /// <summary>
        /// Uses the same OBRCOD/TPRECOD filter as countMedicionesByObraPresupuesto, so that count
        /// covers the same set of rows this method pages through; begin and end are passed to
        /// readPagination unchanged.
        /// </summary>
        public void readMedicionesByObraPresupuestoPagination(string sObrCod, string sTPreCod, int begin, int end)
        {
            string sql = "select *  from cabcerti";
            sql += " where ObrCod  = '" + Converter.fixString(sObrCod) + "'";
            sql += " and  TPreCod = '" + Converter.fixString(sTPreCod) + "'";
            // Descending MedCerCod puts the highest codes on the first page.
            sql += " order by  MedCerCod desc ";
            this.readPagination(sql, begin, end);
        }


        /**
         * Lee registros de la cabecera de la certificación por descripción.
         */
        public void readByDesc(string searchText, int rows)
        {
            string sql = "select * from cabcerti";
            // An empty searchText leaves a whole-table select with no ORDER BY; a null searchText
            // throws here on Length.
            if (searchText.Length > 0)
            {
                // Both sides go through upper and translate, so accents and Ñ are ignored and the
                // '%' wrapping makes it a substring match; for example a search for "ano" becomes
                // '%ANO%' and matches a stored "Año" because that turns into "ANO".
                sql += " where translate(upper(OBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(TPreCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FinCerIvaL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FinCerRetL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(MAsiEmp),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(MAsiEje),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(MSerFac),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FinCerEE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FinCerSE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FinCerER),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FinCerSR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FinCerEAE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FinCerEjAE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FinCerEAR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FinCerEjAR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FinCeIvaCo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FinCeObs),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                // The ordering is only added in the filtered branch, so an unfiltered read stays
                // unordered.
                sql += " order by OBRCOD, MEDCERCOD desc";
            }
            // A rows value of zero or less means no limit; the limit is applied after the ORDER BY
            // is appended, so selectTopRows receives the complete statement.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        /**
         * Carga en el contenedor un conjunto de registros dado por un DataReader.
         */
        override internal void load(NotNullDataReader reader)
        {
            // Loops until the reader is exhausted, giving each row its own CabCertiDataBase that
            // reads the current row; the reader is not closed here.
            while (reader.Read())
            {
                CabCertiDataBase cabCerti = new CabCertiDataBase(this.dataBaseAccess);
                cabCerti.load(reader);
                this.Add(cabCerti);
            }
        }

        public override void truncate()
        {
            // Empties the whole table through the inherited truncate helper.
            string sql = "truncate table cabcerti";
            truncate(sql);
        }

        public void readByObraPresupuesto(string sObra, string sPresupuesto)
        {
            // Same filter and order as readMedicionesByObraPresupuestoPagination, but returns
            // every matching row at once.
            string sql = "select * from cabcerti where OBRCOD = '" + Util.Converter.fixString(sObra) + "' and TPRECOD = '" + Util.Converter.fixString(sPresupuesto) + "' order by MEDCERCOD desc";
            read(sql);
        }

        public void readByObra(string sObra)
        {
            string sql;
            // Unlike the other reads, this one orders by ascending MEDCERFECH rather than by
            // descending MEDCERCOD.
            sql = "SELECT * FROM CABCERTI WHERE OBRCOD = '" + Util.Converter.fixString(sObra) + "' ORDER BY MEDCERFECH";
            read(sql);
        }

        public void readCabCertiSearchPagination(string sObra, string sPresupuesto, string searchText, int begin, int end)
        {
            string sql = "select * from cabcerti ";
            // The two OR conditions are wrapped in parentheses so that the AND filter added below
            // applies to both; without them the AND would bind only to the TPRECOD test.
            sql += "    where (translate(upper(OBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            sql += "    or translate(upper(TPRECOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            // The obra filter is added only when sObra is not empty, and then TPRECOD is always
            // compared with sPresupuesto, even when that is empty; with an empty sObra,
            // sPresupuesto is ignored.
            if (!sObra.Equals(String.Empty))
                 sql += " and OBRCOD = '" + Util.Converter.fixString(sObra) + "' and TPRECOD = '" + Util.Converter.fixString(sPresupuesto) + "' ";
            
            sql += " order by MEDCERCOD desc";
            this.readPagination(sql, begin, end);
        }

       
        /// <summary>
        /// Returns one string[6] per centre and company pair. bContabilizados selects the date
        /// basis and joins, codCentroCostos restricts to one OBRCOD when it is not empty, and
        /// empresaCC is an optional comma-separated company list.
        /// </summary>
        public ArrayList getFacturasCertificacion(string codCentroCostos, DateTime fechaIni, DateTime fechaFin, bool bContabilizados, string empresaCC)
        {
            string sql = string.Empty;
            
            // True selects amounts whose linked FACREP or ASIENTOS dates fall in the range; false
            // sums CABCERTI amounts dated by MEDCERFECH.
            if (bContabilizados)
            {
                ObraPresDataBaseContainer opcont = new ObraPresDataBaseContainer(dataBaseAccess);
                // When this flag is true, the first three arms (the FACREP joins) add the RETT
                // columns to the IVAB amounts; the three IMFRA arms below never add them.
                bool bContabilizadosIvaDespuesRetencion = opcont.getRetencionEsAntesDeIVA(codCentroCostos);
                // The outer query fixes TIPO, CUENTA and DESCRIPCION as constants and sums IMPORTE
                // again over every arm of the union.
                sql = "SELECT 'OB' TIPO, CENTRO, EMPRESA, '' CUENTA, 'Certificaciones' DESCRIPCION, SUM(IMPORTE) SALDO FROM (";
                
                if (!bContabilizadosIvaDespuesRetencion)
                    sql += "SELECT OBRAS.OBREMP EMPRESA, TRIM(CABCERTI.OBRCOD) CENTRO, SUM(CABCERTI.FINCERIVAB) IMPORTE ";
                else
                    sql += "SELECT OBRAS.OBREMP EMPRESA, TRIM(CABCERTI.OBRCOD) CENTRO, SUM(CABCERTI.FINCERIVAB) + SUM(CABCERTI.FINCERRETT) IMPORTE ";

                //Para cuando se cambió la empresa de la factura
                sql += "FROM CABCERTI INNER JOIN OBRAS ON (CABCERTI.OBRCOD = OBRAS.OBRCOD) ";
                // The invoice number is converted with TO_CHAR and both sides are trimmed so that
                // a numeric MNROFAC can match the text FRNRO; series and company must match as
                // well.
                sql += "INNER JOIN FACREP ON (OBRAS.OBREMP = FACREP.EMIBCOD AND TRIM(TO_CHAR(CABCERTI.MNROFAC)) = TRIM(FACREP.FRNRO) AND ";
                sql += " CABCERTI.MSERFAC = FACREP.FRSER) ";
                sql += "WHERE ";
                // The optional centre test ends in AND, so the fixed FINCERIVAB condition that
                // follows always completes the WHERE clause.
                if (!codCentroCostos.Equals(string.Empty))
                    sql += "CABCERTI.OBRCOD = '" + Converter.fixString(codCentroCostos) + "' AND ";
                sql += "FINCERIVAB <> 0 ";
                // BETWEEN is inclusive at both ends, and the bounds are formatted by
                // DateUtil.getCompleteDateRepresentation.
                sql += "AND FRFECAST BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);
                // The inner arms group by the untrimmed OBRCOD while selecting it trimmed; the
                // outer GROUP BY CENTRO merges any rows whose codes differ only by padding.
                sql += " GROUP BY CABCERTI.OBRCOD, OBRAS.OBREMP ";
                // UNION ALL is needed because plain UNION would merge identical rows; if two arms
                // each returned company E1, centre C1 and 100, UNION would yield 100 instead of
                // 200.
                sql += " UNION ALL ";

                //Para cuando se cambió la empresa de la factura
                if (!bContabilizadosIvaDespuesRetencion)
                    sql += "SELECT FINCEREE EMPRESA, TRIM(CABCERTI.OBRCOD) CENTRO, SUM(FINCEIVABE) IMPORTE ";
                else
                    sql += "SELECT FINCEREE EMPRESA, TRIM(CABCERTI.OBRCOD) CENTRO, SUM(FINCEIVABE) + SUM(FINCERETTE) IMPORTE ";
                
                // This arm still joins OBRAS, but only to keep the same join shape; its company
                // comes from FINCEREE.
                sql += "FROM CABCERTI INNER JOIN OBRAS ON (CABCERTI.OBRCOD = OBRAS.OBRCOD) ";
                // The E arm matches FACREP on the E invoice company FINCEREE, and reports it as
                // EMPRESA.
                sql += "INNER JOIN FACREP ON (CABCERTI.FINCEREE = FACREP.EMIBCOD AND TRIM(TO_CHAR(CABCERTI.FINCERNE)) = TRIM(FACREP.FRNRO) AND CABCERTI.FINCERSE = FACREP.FRSER) ";
                sql += "WHERE ";
                if (!codCentroCostos.Equals(string.Empty))
                    sql += "CABCERTI.OBRCOD = '" + Converter.fixString(codCentroCostos) + "' AND ";
                sql += "FINCEIVABE <> 0 ";
                sql += "AND FRFECAST BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);
                sql += " GROUP BY CABCERTI.OBRCOD, FINCEREE ";
                sql += " UNION ALL ";

                //Para cuando se cambió la empresa de la factura
                if (!bContabilizadosIvaDespuesRetencion)
                    sql += "SELECT FINCERER EMPRESA, TRIM(OBRCOD) CENTRO, SUM(FINCEIVABR) IMPORTE ";
                else
                    sql += "SELECT FINCERER EMPRESA, TRIM(OBRCOD) CENTRO, SUM(FINCEIVABR) + SUM(FINCERETTR) IMPORTE ";
                
                // This R arm has no OBRAS join, so OBRCOD is unambiguous and left unqualified; it
                // matches FACREP on FINCERER, FINCERNR and FINCERSR.
                sql += "FROM CABCERTI INNER JOIN FACREP ON (CABCERTI.FINCERER = FACREP.EMIBCOD AND TRIM(TO_CHAR(CABCERTI.FINCERNR)) = TRIM(FACREP.FRNRO) AND CABCERTI.FINCERSR = FACREP.FRSER) ";
                sql += "WHERE ";
                if (!codCentroCostos.Equals(string.Empty))
                    sql += "OBRCOD = '" + Converter.fixString(codCentroCostos) + "' AND ";
                sql += "FINCEIVABR <> 0 ";
                sql += "AND FRFECAST BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);
                sql += " GROUP BY OBRCOD, FINCERER ";
                sql += " UNION ALL ";

                // From here the arms join IMFRA and ASIENTOS and filter on ASIENTOS.ASIFEC rather
                // than FRFECAST.
                sql += "SELECT OBRAS.OBREMP EMPRESA, TRIM(CABCERTI.OBRCOD) CENTRO, SUM(CABCERTI.FINCERIVAB) IMPORTE ";

                //Para cuando se cambió la empresa de la factura
                sql += "FROM CABCERTI INNER JOIN OBRAS ON (CABCERTI.OBRCOD = OBRAS.OBRCOD) ";
                // IMFRA is matched directly on company, series and number, without the TO_CHAR and
                // TRIM conversion used for FACREP.
                sql += "INNER JOIN IMFRA ON (OBRAS.OBREMP = IMFRA.EMIBCOD AND CABCERTI.MSERFAC = IMFRA.SERFIM AND CABCERTI.MNROFAC = IMFRA.NROFIM) ";
                // The posting is located through the three posting key columns stored on the
                // certificate.
                sql += "INNER JOIN ASIENTOS ON (ASIENTOS.ASIEMP = CABCERTI.MASIEMP AND ASIENTOS.ASIEJE = CABCERTI.MASIEJE AND ASIENTOS.ASINRO = CABCERTI.MASINRO) ";
                sql += "WHERE ";
                if (!codCentroCostos.Equals(string.Empty))
                    sql += "CABCERTI.OBRCOD = '" + Converter.fixString(codCentroCostos) + "' AND ";
                sql += "FINCERIVAB <> 0 ";
                // In SQL this test is also false when ESTFIM is NULL, so such rows are dropped
                // along with those marked 'S'.
                sql += "AND ESTFIM <> 'S' ";
                // A zero posting number excludes the certificate, so only rows with a posting
                // reach the date filter.
                sql += "AND MASINRO <> 0 ";                
                sql += "AND  ASIENTOS.ASIFEC BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);
                sql += " GROUP BY CABCERTI.OBRCOD, OBRAS.OBREMP ";
                sql += " UNION ALL ";

                sql += "SELECT FINCEREE EMPRESA, TRIM(OBRCOD) CENTRO, SUM(FINCEIVABE) IMPORTE ";

                //Para cuando se cambió la empresa de la factura
                sql += "FROM CABCERTI INNER JOIN IMFRA ON (CABCERTI.FINCEREE = IMFRA.EMIBCOD AND CABCERTI.FINCERSE = IMFRA.SERFIM AND CABCERTI.FINCERNE = IMFRA.NROFIM) ";
                sql += "INNER JOIN ASIENTOS ON (ASIENTOS.ASIEMP = CABCERTI.FINCEREAE AND ASIENTOS.ASIEJE = CABCERTI.FINCEREJAE AND ASIENTOS.ASINRO = CABCERTI.FINCERNAE) ";
                sql += "WHERE ";
                if (!codCentroCostos.Equals(string.Empty))
                    sql += "OBRCOD = '" + Converter.fixString(codCentroCostos) + "' AND ";
                sql += "FINCEIVABE <> 0 ";
                sql += "AND ESTFIM <> 'S' ";
                // Same zero-posting exclusion as MASINRO, using the E posting number.
                sql += "AND FINCERNAE <> 0 ";
                sql += "AND ASIENTOS.ASIFEC BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);
                sql += " GROUP BY OBRCOD, FINCEREE ";
                sql += " UNION ALL ";
               //Para cuando se cambió la empresa de la factura
                sql += "SELECT FINCERER EMPRESA, TRIM(OBRCOD) CENTRO, SUM(FINCEIVABR) IMPORTE  ";

                // The R arm mirrors the E arm, using the R series, number and posting columns.
                sql += "FROM CABCERTI INNER JOIN IMFRA ON (CABCERTI.FINCERER = IMFRA.EMIBCOD AND CABCERTI.FINCERSR = IMFRA.SERFIM AND CABCERTI.FINCERNR = IMFRA.NROFIM) ";
                sql += "INNER JOIN ASIENTOS ON (ASIENTOS.ASIEMP = CABCERTI.FINCEREAR AND ASIENTOS.ASIEJE = CABCERTI.FINCEREJAR AND ASIENTOS.ASINRO = CABCERTI.FINCERNAR) ";
                sql += "WHERE ";
                if (!codCentroCostos.Equals(string.Empty))
                    sql += "OBRCOD = '" + Converter.fixString(codCentroCostos) + "' AND ";
                sql += "FINCEIVABR <> 0 ";
                sql += "AND ESTFIM <> 'S' ";
                // Rows without an R posting number are skipped.
                sql += "AND FINCERNAR <> 0 ";
                sql += "AND  ASIENTOS.ASIFEC BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);

                sql += " GROUP BY OBRCOD, FINCERER ";
                // Closes the derived table that the outer SELECT sums over.
                sql += " ) ";
                // The company filter sits outside the union, so it applies to the EMPRESA of every
                // arm, including companies taken from FINCEREE and FINCERER.
                if (!empresaCC.Equals(string.Empty))
                    sql += " WHERE EMPRESA IN (" + toSqlInList(empresaCC) + ")";
                sql += " GROUP BY CENTRO, EMPRESA";
            }
            else
            {
                //Primero se recuperan las facturas de certificaciones no contabilizadas
                sql = "SELECT 'OB' TIPO, CENTRO, EMPRESA, '' CUENTA, 'Certificaciones' DESCRIPCION, SUM(IMPORTE) SALDO FROM ";
                sql += "( ";
                // In this branch OBRAS is joined only to supply OBREMP as the company; there is no
                // invoice or posting join.
                sql += "SELECT OBRAS.OBREMP EMPRESA, TRIM(CABCERTI.OBRCOD) CENTRO, SUM(CABCERTI.FINCERIVAB) IMPORTE ";

                //Para cuando se cambió la empresa de la factura
                sql += "FROM CABCERTI INNER JOIN OBRAS ON (CABCERTI.OBRCOD = OBRAS.OBRCOD) ";
              
                sql += "WHERE ";
                if (!codCentroCostos.Equals(string.Empty))
                    sql += "CABCERTI.OBRCOD = '" + Converter.fixString(codCentroCostos) + "' AND ";
                sql += "FINCERIVAB <> 0 ";
                sql += "AND MEDCERFECH BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);
                sql += " GROUP BY CABCERTI.OBRCOD, OBRAS.OBREMP ";
                sql += "UNION ALL ";

                //Para cuando se cambió la empresa de la factura
                sql += "SELECT FINCEREE EMPRESA, TRIM(OBRCOD) CENTRO, SUM(FINCEIVABE) IMPORTE ";
                // The E and R arms read CABCERTI alone, so any certificate with a nonzero amount
                // in the date range counts.
                sql += "FROM CABCERTI ";
                sql += "WHERE ";
                if (!codCentroCostos.Equals(string.Empty))
                    sql += "CABCERTI.OBRCOD = '" + Converter.fixString(codCentroCostos) + "' AND ";
                sql += "FINCEIVABE <> 0 ";
                sql += "AND MEDCERFECH BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);
                sql += " GROUP BY OBRCOD, FINCEREE ";
                sql += "UNION ALL ";

                sql += "SELECT FINCERER EMPRESA, TRIM(OBRCOD) CENTRO, SUM(FINCEIVABR) IMPORTE  ";
                sql += "FROM CABCERTI ";
                sql += "WHERE ";
                if (!codCentroCostos.Equals(string.Empty))
                    sql += "CABCERTI.OBRCOD = '" + Converter.fixString(codCentroCostos) + "' AND ";
                sql += "FINCEIVABR <> 0 ";
                sql += "AND MEDCERFECH BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);

                sql += " GROUP BY OBRCOD, FINCERER ";
                sql += ") ";
                // Same outer company filter as in the other branch.
                if (!empresaCC.Equals(string.Empty))
                    sql += " WHERE EMPRESA IN (" + toSqlInList(empresaCC) + ")";
                sql += " GROUP BY CENTRO, EMPRESA";
            }

            // Stays null unless a query is executed; both branches assign a non-empty SQL string.
            NotNullDataReader reader = null;
            ArrayList alCert = new ArrayList();

            //Se ejecuta la consulta.
            if (!sql.Equals(""))
            {
                // The query runs directly on dataBaseAccess, so this container's contents are not
                // changed.
                reader = dataBaseAccess.executeQuery(sql);

                // The finally block closes the reader even when reading a row throws.
                try
                {
                while (reader.Read())
                {
                    // Callers read the columns by position: TIPO, CENTRO, EMPRESA, CUENTA,
                    // DESCRIPCION, SALDO.
                    string[] cadena = new string[6];
                    cadena[0] = reader.GetString("TIPO");
                    cadena[1] = reader.GetString("CENTRO");
                    cadena[2] = reader.GetString("EMPRESA");
                    cadena[3] = reader.GetString("CUENTA");
                    cadena[4] = reader.GetString("DESCRIPCION");
                    // Decimal ToString uses the current culture, so 1234.5 becomes "1234,5" under
                    // a Spanish culture.
                    cadena[5] = reader.GetDecimal("SALDO").ToString();//se le pasa una string a la posición 5
                    alCert.Add(cadena);
                }
                }
                finally
                {
                    reader.Close();
                }
            }
            // An empty list means no rows matched.
            return alCert;
        }

        /// <summary>
        /// Splits on commas, trims each item, removes one surrounding pair of single quotes, passes
        /// it through Converter.fixString, then quotes it again; "01, '02'" yields '01','02' when
        /// fixString leaves those values unchanged.
        /// </summary>
        private static string toSqlInList(string lista)
        {
            StringBuilder sb = new StringBuilder();
            // Empty items are kept, so "A,,B" gives three entries, the middle one ''; commas
            // inside quotes still split.
            foreach (string item in lista.Split(','))
            {
                string valor = item.Trim();
                // The length check keeps a lone "'" from reaching Substring(1, -1), which would
                // throw.
                if (valor.Length >= 2 && valor.StartsWith("'") && valor.EndsWith("'"))
                    valor = valor.Substring(1, valor.Length - 2);
                // A comma is written only between items, never before the first.
                if (sb.Length > 0)
                    sb.Append(",");
                sb.Append("'").Append(Converter.fixString(valor)).Append("'");
            }
            return sb.ToString();
        }

        #region "consultas secundarias"
        /// <summary>
        /// Counts every certificate of an obra, whatever its TPRECOD.
        /// </summary>
        internal int countCertificacionesByObra(string obrcod)
        {
            string sql = "select count(*) CANTIDAD from CABCERTI where ";
            sql += "OBRCOD = '" + Converter.fixString(obrcod) + "' ";
            return readInt(sql, "CANTIDAD", false);
        }

        /// <summary>
        /// Same query as the public countMedicionesByObraPresupuesto, exposed to the assembly under
        /// another name.
        /// </summary>
        internal int countCertificacionesByObraPresupuesto(string obrcod, string tprecod)
        {
            string sql = "select count(*) CANTIDAD from CABCERTI where ";
            sql += "OBRCOD = '" + Converter.fixString(obrcod) + "' ";
            sql += "and TPRECOD = '" + Converter.fixString(tprecod) + "'";
            return readInt(sql, "CANTIDAD", false);
        }
        #endregion
    }
}
